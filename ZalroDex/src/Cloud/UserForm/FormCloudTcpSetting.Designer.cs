namespace ZalroDex.Cloud.UserForm
{
    partial class FormCloudTcpSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCloudTcpSetting));
            this.pbListenPort = new System.Windows.Forms.PictureBox();
            this.lblListenPort = new System.Windows.Forms.Label();
            this.txtTcpPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pbServerIpAddr4 = new System.Windows.Forms.PictureBox();
            this.pbServerIpAddr3 = new System.Windows.Forms.PictureBox();
            this.pbServerIpAddr2 = new System.Windows.Forms.PictureBox();
            this.pbServerIpAddr1 = new System.Windows.Forms.PictureBox();
            this.txtTcpIpAddr3 = new System.Windows.Forms.TextBox();
            this.txtTcpIpAddr1 = new System.Windows.Forms.TextBox();
            this.txtTcpIpAddr4 = new System.Windows.Forms.TextBox();
            this.txtTcpIpAddr2 = new System.Windows.Forms.TextBox();
            this.pbTimeout = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTcpTimeout = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMaxUserCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btShow = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbListenPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbListenPort
            // 
            this.pbListenPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbListenPort.Location = new System.Drawing.Point(12, 28);
            this.pbListenPort.Name = "pbListenPort";
            this.pbListenPort.Size = new System.Drawing.Size(16, 16);
            this.pbListenPort.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbListenPort.TabIndex = 89;
            this.pbListenPort.TabStop = false;
            // 
            // lblListenPort
            // 
            this.lblListenPort.AutoSize = true;
            this.lblListenPort.Location = new System.Drawing.Point(291, 30);
            this.lblListenPort.Name = "lblListenPort";
            this.lblListenPort.Size = new System.Drawing.Size(143, 12);
            this.lblListenPort.TabIndex = 3;

            this.lblListenPort.Text = "( 1024 - 65535 Def:20660 )";
            // 
            // txtTcpPort
            // 
            this.txtTcpPort.Location = new System.Drawing.Point(202, 27);
            this.txtTcpPort.MaxLength = 5;
            this.txtTcpPort.Name = "txtTcpPort";
            this.txtTcpPort.Size = new System.Drawing.Size(86, 19);
            this.txtTcpPort.TabIndex = 2;
            this.txtTcpPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTcpPort.TextChanged += new System.EventHandler(this.txtListenPort_TextChanged);
            this.txtTcpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumericalValue_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "TCP Server Port :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 12);
            this.label3.TabIndex = 4;

            this.label3.Text = "Web Server IP Address1 :";
            // 
            // pbServerIpAddr4
            // 
            this.pbServerIpAddr4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbServerIpAddr4.Location = new System.Drawing.Point(12, 136);
            this.pbServerIpAddr4.Name = "pbServerIpAddr4";
            this.pbServerIpAddr4.Size = new System.Drawing.Size(16, 16);
            this.pbServerIpAddr4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbServerIpAddr4.TabIndex = 110;
            this.pbServerIpAddr4.TabStop = false;
            // 
            // pbServerIpAddr3
            // 
            this.pbServerIpAddr3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbServerIpAddr3.Location = new System.Drawing.Point(12, 109);
            this.pbServerIpAddr3.Name = "pbServerIpAddr3";
            this.pbServerIpAddr3.Size = new System.Drawing.Size(16, 16);
            this.pbServerIpAddr3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbServerIpAddr3.TabIndex = 109;
            this.pbServerIpAddr3.TabStop = false;
            // 
            // pbServerIpAddr2
            // 
            this.pbServerIpAddr2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbServerIpAddr2.Location = new System.Drawing.Point(12, 82);
            this.pbServerIpAddr2.Name = "pbServerIpAddr2";
            this.pbServerIpAddr2.Size = new System.Drawing.Size(16, 16);
            this.pbServerIpAddr2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbServerIpAddr2.TabIndex = 108;
            this.pbServerIpAddr2.TabStop = false;
            // 
            // pbServerIpAddr1
            // 
            this.pbServerIpAddr1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbServerIpAddr1.Location = new System.Drawing.Point(12, 55);
            this.pbServerIpAddr1.Name = "pbServerIpAddr1";
            this.pbServerIpAddr1.Size = new System.Drawing.Size(16, 16);
            this.pbServerIpAddr1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbServerIpAddr1.TabIndex = 107;
            this.pbServerIpAddr1.TabStop = false;
            // 
            // txtTcpIpAddr3
            // 
            this.txtTcpIpAddr3.Location = new System.Drawing.Point(202, 108);
            this.txtTcpIpAddr3.MaxLength = 15;
            this.txtTcpIpAddr3.Name = "txtTcpIpAddr3";
            this.txtTcpIpAddr3.Size = new System.Drawing.Size(86, 19);
            this.txtTcpIpAddr3.TabIndex = 9;
            this.txtTcpIpAddr3.TextChanged += new System.EventHandler(this.txtTcpIpAddr_TextChanged);
            this.txtTcpIpAddr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerIp_KeyPress);
            // 
            // txtTcpIpAddr1
            // 
            this.txtTcpIpAddr1.Location = new System.Drawing.Point(202, 54);
            this.txtTcpIpAddr1.MaxLength = 15;
            this.txtTcpIpAddr1.Name = "txtTcpIpAddr1";
            this.txtTcpIpAddr1.Size = new System.Drawing.Size(86, 19);
            this.txtTcpIpAddr1.TabIndex = 5;
            this.txtTcpIpAddr1.TextChanged += new System.EventHandler(this.txtTcpIpAddr_TextChanged);
            this.txtTcpIpAddr1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerIp_KeyPress);
            // 
            // txtTcpIpAddr4
            // 
            this.txtTcpIpAddr4.Location = new System.Drawing.Point(202, 135);
            this.txtTcpIpAddr4.MaxLength = 15;
            this.txtTcpIpAddr4.Name = "txtTcpIpAddr4";
            this.txtTcpIpAddr4.Size = new System.Drawing.Size(86, 19);
            this.txtTcpIpAddr4.TabIndex = 11;
            this.txtTcpIpAddr4.TextChanged += new System.EventHandler(this.txtTcpIpAddr_TextChanged);
            this.txtTcpIpAddr4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerIp_KeyPress);
            // 
            // txtTcpIpAddr2
            // 
            this.txtTcpIpAddr2.Location = new System.Drawing.Point(202, 81);
            this.txtTcpIpAddr2.MaxLength = 15;
            this.txtTcpIpAddr2.Name = "txtTcpIpAddr2";
            this.txtTcpIpAddr2.Size = new System.Drawing.Size(86, 19);
            this.txtTcpIpAddr2.TabIndex = 7;
            this.txtTcpIpAddr2.TextChanged += new System.EventHandler(this.txtTcpIpAddr_TextChanged);
            this.txtTcpIpAddr2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerIp_KeyPress);
            // 
            // pbTimeout
            // 
            this.pbTimeout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbTimeout.Location = new System.Drawing.Point(12, 214);
            this.pbTimeout.Name = "pbTimeout";
            this.pbTimeout.Size = new System.Drawing.Size(16, 16);
            this.pbTimeout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTimeout.TabIndex = 108;
            this.pbTimeout.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(291, 216);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 12);
            this.label5.TabIndex = 18;

            this.label5.Text = "( 1 - 1440 min. Def:1 )";
            // 
            // txtTcpTimeout
            // 
            this.txtTcpTimeout.Location = new System.Drawing.Point(202, 213);
            this.txtTcpTimeout.MaxLength = 4;
            this.txtTcpTimeout.Name = "txtTcpTimeout";
            this.txtTcpTimeout.Size = new System.Drawing.Size(86, 19);
            this.txtTcpTimeout.TabIndex = 17;
            this.txtTcpTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTcpTimeout.TextChanged += new System.EventHandler(this.txtTcpTimeout_TextChanged);
            this.txtTcpTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumericalValue_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(31, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "TimeOut :";
            // 
            // pbMax
            // 
            this.pbMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMax.Location = new System.Drawing.Point(12, 186);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new System.Drawing.Size(16, 16);
            this.pbMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMax.TabIndex = 107;
            this.pbMax.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(291, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "( 1 - 256 Def:256 )";
            // 
            // txtMaxUserCount
            // 
            this.txtMaxUserCount.Location = new System.Drawing.Point(202, 186);
            this.txtMaxUserCount.MaxLength = 3;
            this.txtMaxUserCount.Name = "txtMaxUserCount";
            this.txtMaxUserCount.Size = new System.Drawing.Size(86, 19);
            this.txtMaxUserCount.TabIndex = 14;
            this.txtMaxUserCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxUserCount.TextChanged += new System.EventHandler(this.txtMaxUserCount_TextChanged);
            this.txtMaxUserCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumericalValue_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "Max No. of Users :";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label8.BackColor = System.Drawing.Color.MediumBlue;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(1, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(446, 19);
            this.label8.TabIndex = 0;
            this.label8.Text = "  Web Server Connection";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label4.BackColor = System.Drawing.Color.MediumBlue;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(1, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(446, 19);
            this.label4.TabIndex = 12;
            this.label4.Text = "  Web Application Setting";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label9.BackColor = System.Drawing.Color.MediumBlue;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(1, 247);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(446, 19);
            this.label9.TabIndex = 19;

            this.label9.Text = "  HVM Web System Setting";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btShow
            // 
            this.btShow.Location = new System.Drawing.Point(202, 276);
            this.btShow.Name = "btShow";
            this.btShow.Size = new System.Drawing.Size(75, 23);
            this.btShow.TabIndex = 21;
            this.btShow.Text = "Show";
            this.btShow.UseVisualStyleBackColor = true;
            this.btShow.Click += new System.EventHandler(this.btShow_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 281);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "User ID and Password :";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.Location = new System.Drawing.Point(363, 344);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 23;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btOK.Location = new System.Drawing.Point(282, 344);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 22;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(31, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "Web Server IP Address2 :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(31, 111);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "Web Server IP Address3 :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(31, 138);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(135, 12);
            this.label13.TabIndex = 10;
            this.label13.Text = "Web Server IP Address4 :";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FormCloudTcpSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 379);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btShow);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pbServerIpAddr4);
            this.Controls.Add(this.pbServerIpAddr3);
            this.Controls.Add(this.pbTimeout);
            this.Controls.Add(this.pbServerIpAddr2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pbServerIpAddr1);
            this.Controls.Add(this.txtTcpTimeout);
            this.Controls.Add(this.txtTcpIpAddr3);
            this.Controls.Add(this.pbMax);
            this.Controls.Add(this.txtTcpIpAddr1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtTcpIpAddr4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTcpIpAddr2);
            this.Controls.Add(this.txtMaxUserCount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTcpPort);
            this.Controls.Add(this.pbListenPort);
            this.Controls.Add(this.lblListenPort);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCloudTcpSetting";

            this.Text = "Remote LPAR Control Setting";
            ((System.ComponentModel.ISupportInitialize)(this.pbListenPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbListenPort;
        private System.Windows.Forms.Label lblListenPort;
        private System.Windows.Forms.TextBox txtTcpPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbServerIpAddr4;
        private System.Windows.Forms.PictureBox pbServerIpAddr3;
        private System.Windows.Forms.PictureBox pbServerIpAddr2;
        private System.Windows.Forms.PictureBox pbServerIpAddr1;
        private System.Windows.Forms.TextBox txtTcpIpAddr3;
        private System.Windows.Forms.TextBox txtTcpIpAddr1;
        private System.Windows.Forms.TextBox txtTcpIpAddr4;
        private System.Windows.Forms.TextBox txtTcpIpAddr2;
        private System.Windows.Forms.PictureBox pbTimeout;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTcpTimeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pbMax;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMaxUserCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btShow;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
