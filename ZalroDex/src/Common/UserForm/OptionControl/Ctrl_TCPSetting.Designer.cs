namespace ZalroDex.Common.UserForm.OptionControl
{
    partial class Ctrl_TCPSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtMaxUserCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.pbListenPort = new System.Windows.Forms.PictureBox();
            this.lblListenPort = new System.Windows.Forms.Label();
            this.txtTcpPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cbTcpColudEnable = new System.Windows.Forms.CheckBox();
            this.pbMigMemTransferEnable = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pbTimeout = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTcpTimeout = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbAssign = new System.Windows.Forms.RadioButton();
            this.txtTcpIpAddr2 = new System.Windows.Forms.TextBox();
            this.txtTcpIpAddr4 = new System.Windows.Forms.TextBox();
            this.txtTcpIpAddr1 = new System.Windows.Forms.TextBox();
            this.txtTcpIpAddr3 = new System.Windows.Forms.TextBox();
            this.pbIpAll = new System.Windows.Forms.PictureBox();
            this.pbIpSelect = new System.Windows.Forms.PictureBox();
            this.pbServerIpAddr1 = new System.Windows.Forms.PictureBox();
            this.pbServerIpAddr2 = new System.Windows.Forms.PictureBox();
            this.pbServerIpAddr3 = new System.Windows.Forms.PictureBox();
            this.pbServerIpAddr4 = new System.Windows.Forms.PictureBox();
            this.pbEventCount = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMaxEventCount = new System.Windows.Forms.TextBox();
            this.lblMaxEveCnt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbListenPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigMemTransferEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIpAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIpSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEventCount)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "Max Session Count :";
            // 
            // txtMaxUserCount
            // 
            this.txtMaxUserCount.Location = new System.Drawing.Point(166, 72);
            this.txtMaxUserCount.MaxLength = 4;
            this.txtMaxUserCount.Name = "txtMaxUserCount";
            this.txtMaxUserCount.Size = new System.Drawing.Size(53, 19);
            this.txtMaxUserCount.TabIndex = 7;
            this.txtMaxUserCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxUserCount.TextChanged += new System.EventHandler(this.txtMaxUserCount_TextChanged);
            this.txtMaxUserCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumericalValue_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(225, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "( 1 - 256 Def:1 )";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.MediumBlue;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(444, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "  TCP Setting";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbMax
            // 
            this.pbMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMax.Location = new System.Drawing.Point(3, 73);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new System.Drawing.Size(16, 16);
            this.pbMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMax.TabIndex = 20;
            this.pbMax.TabStop = false;
            // 
            // pbListenPort
            // 
            this.pbListenPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbListenPort.Location = new System.Drawing.Point(3, 48);
            this.pbListenPort.Name = "pbListenPort";
            this.pbListenPort.Size = new System.Drawing.Size(16, 16);
            this.pbListenPort.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbListenPort.TabIndex = 24;
            this.pbListenPort.TabStop = false;
            // 
            // lblListenPort
            // 
            this.lblListenPort.AutoSize = true;
            this.lblListenPort.Location = new System.Drawing.Point(225, 51);
            this.lblListenPort.Name = "lblListenPort";
            this.lblListenPort.Size = new System.Drawing.Size(143, 12);
            this.lblListenPort.TabIndex = 5;
            this.lblListenPort.Text = "( 1024 - 65535 Def:20660 )";
            // 
            // txtTcpPort
            // 
            this.txtTcpPort.Location = new System.Drawing.Point(166, 47);
            this.txtTcpPort.MaxLength = 5;
            this.txtTcpPort.Name = "txtTcpPort";
            this.txtTcpPort.Size = new System.Drawing.Size(53, 19);
            this.txtTcpPort.TabIndex = 4;
            this.txtTcpPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTcpPort.TextChanged += new System.EventHandler(this.txtListenPort_TextChanged);
            this.txtTcpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumericalValue_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "TCP Server Port :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(225, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(186, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "( クラウドサービスを使用する Def:OFF)";
            // 
            // cbTcpColudEnable
            // 
            this.cbTcpColudEnable.AutoSize = true;
            this.cbTcpColudEnable.Location = new System.Drawing.Point(166, 28);
            this.cbTcpColudEnable.Name = "cbTcpColudEnable";
            this.cbTcpColudEnable.Size = new System.Drawing.Size(15, 14);
            this.cbTcpColudEnable.TabIndex = 1;
            this.cbTcpColudEnable.UseVisualStyleBackColor = true;
            // 
            // pbMigMemTransferEnable
            // 
            this.pbMigMemTransferEnable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigMemTransferEnable.Location = new System.Drawing.Point(3, 25);
            this.pbMigMemTransferEnable.Name = "pbMigMemTransferEnable";
            this.pbMigMemTransferEnable.Size = new System.Drawing.Size(16, 16);
            this.pbMigMemTransferEnable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigMemTransferEnable.TabIndex = 52;
            this.pbMigMemTransferEnable.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "Cloud Service :";
            // 
            // pbTimeout
            // 
            this.pbTimeout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbTimeout.Location = new System.Drawing.Point(3, 98);
            this.pbTimeout.Name = "pbTimeout";
            this.pbTimeout.Size = new System.Drawing.Size(16, 16);
            this.pbTimeout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTimeout.TabIndex = 56;
            this.pbTimeout.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(225, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "( 0 - 1440 min. Def:5 )";
            // 
            // txtTcpTimeout
            // 
            this.txtTcpTimeout.Location = new System.Drawing.Point(166, 97);
            this.txtTcpTimeout.MaxLength = 4;
            this.txtTcpTimeout.Name = "txtTcpTimeout";
            this.txtTcpTimeout.Size = new System.Drawing.Size(53, 19);
            this.txtTcpTimeout.TabIndex = 10;
            this.txtTcpTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTcpTimeout.TextChanged += new System.EventHandler(this.txtTcpTimeout_TextChanged);
            this.txtTcpTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumericalValue_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 101);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(127, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "Session TimeOut Limit :";
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(22, 149);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(162, 16);
            this.rbAll.TabIndex = 12;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "全てのIP Addressを許可する";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbAssign
            // 
            this.rbAssign.AutoSize = true;
            this.rbAssign.Location = new System.Drawing.Point(22, 174);
            this.rbAssign.Name = "rbAssign";
            this.rbAssign.Size = new System.Drawing.Size(185, 16);
            this.rbAssign.TabIndex = 13;
            this.rbAssign.TabStop = true;
            this.rbAssign.Text = "指定したIP Addressのみ許可する";
            this.rbAssign.UseVisualStyleBackColor = true;
            this.rbAssign.CheckedChanged += new System.EventHandler(this.rbAssign_CheckedChanged);
            // 
            // txtTcpIpAddr2
            // 
            this.txtTcpIpAddr2.Location = new System.Drawing.Point(249, 197);
            this.txtTcpIpAddr2.MaxLength = 15;
            this.txtTcpIpAddr2.Name = "txtTcpIpAddr2";
            this.txtTcpIpAddr2.ReadOnly = true;
            this.txtTcpIpAddr2.Size = new System.Drawing.Size(76, 19);
            this.txtTcpIpAddr2.TabIndex = 15;
            this.txtTcpIpAddr2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTcpIpAddr2.TextChanged += new System.EventHandler(this.txtTcpIpAddr_TextChanged);
            this.txtTcpIpAddr2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerIp_KeyPress);
            // 
            // txtTcpIpAddr4
            // 
            this.txtTcpIpAddr4.Location = new System.Drawing.Point(249, 247);
            this.txtTcpIpAddr4.MaxLength = 15;
            this.txtTcpIpAddr4.Name = "txtTcpIpAddr4";
            this.txtTcpIpAddr4.ReadOnly = true;
            this.txtTcpIpAddr4.Size = new System.Drawing.Size(76, 19);
            this.txtTcpIpAddr4.TabIndex = 17;
            this.txtTcpIpAddr4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTcpIpAddr4.TextChanged += new System.EventHandler(this.txtTcpIpAddr_TextChanged);
            this.txtTcpIpAddr4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerIp_KeyPress);
            // 
            // txtTcpIpAddr1
            // 
            this.txtTcpIpAddr1.Location = new System.Drawing.Point(249, 172);
            this.txtTcpIpAddr1.MaxLength = 15;
            this.txtTcpIpAddr1.Name = "txtTcpIpAddr1";
            this.txtTcpIpAddr1.ReadOnly = true;
            this.txtTcpIpAddr1.Size = new System.Drawing.Size(76, 19);
            this.txtTcpIpAddr1.TabIndex = 14;
            this.txtTcpIpAddr1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTcpIpAddr1.TextChanged += new System.EventHandler(this.txtTcpIpAddr_TextChanged);
            this.txtTcpIpAddr1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerIp_KeyPress);
            // 
            // txtTcpIpAddr3
            // 
            this.txtTcpIpAddr3.Location = new System.Drawing.Point(249, 222);
            this.txtTcpIpAddr3.MaxLength = 15;
            this.txtTcpIpAddr3.Name = "txtTcpIpAddr3";
            this.txtTcpIpAddr3.ReadOnly = true;
            this.txtTcpIpAddr3.Size = new System.Drawing.Size(76, 19);
            this.txtTcpIpAddr3.TabIndex = 16;
            this.txtTcpIpAddr3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTcpIpAddr3.TextChanged += new System.EventHandler(this.txtTcpIpAddr_TextChanged);
            this.txtTcpIpAddr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerIp_KeyPress);
            // 
            // pbIpAll
            // 
            this.pbIpAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbIpAll.Location = new System.Drawing.Point(3, 148);
            this.pbIpAll.Name = "pbIpAll";
            this.pbIpAll.Size = new System.Drawing.Size(16, 16);
            this.pbIpAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIpAll.TabIndex = 63;
            this.pbIpAll.TabStop = false;
            // 
            // pbIpSelect
            // 
            this.pbIpSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbIpSelect.Location = new System.Drawing.Point(3, 174);
            this.pbIpSelect.Name = "pbIpSelect";
            this.pbIpSelect.Size = new System.Drawing.Size(16, 16);
            this.pbIpSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIpSelect.TabIndex = 64;
            this.pbIpSelect.TabStop = false;
            // 
            // pbServerIpAddr1
            // 
            this.pbServerIpAddr1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbServerIpAddr1.Location = new System.Drawing.Point(227, 173);
            this.pbServerIpAddr1.Name = "pbServerIpAddr1";
            this.pbServerIpAddr1.Size = new System.Drawing.Size(16, 16);
            this.pbServerIpAddr1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbServerIpAddr1.TabIndex = 65;
            this.pbServerIpAddr1.TabStop = false;
            // 
            // pbServerIpAddr2
            // 
            this.pbServerIpAddr2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbServerIpAddr2.Location = new System.Drawing.Point(227, 199);
            this.pbServerIpAddr2.Name = "pbServerIpAddr2";
            this.pbServerIpAddr2.Size = new System.Drawing.Size(16, 16);
            this.pbServerIpAddr2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbServerIpAddr2.TabIndex = 66;
            this.pbServerIpAddr2.TabStop = false;
            // 
            // pbServerIpAddr3
            // 
            this.pbServerIpAddr3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbServerIpAddr3.Location = new System.Drawing.Point(227, 224);
            this.pbServerIpAddr3.Name = "pbServerIpAddr3";
            this.pbServerIpAddr3.Size = new System.Drawing.Size(16, 16);
            this.pbServerIpAddr3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbServerIpAddr3.TabIndex = 67;
            this.pbServerIpAddr3.TabStop = false;
            // 
            // pbServerIpAddr4
            // 
            this.pbServerIpAddr4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbServerIpAddr4.Location = new System.Drawing.Point(227, 249);
            this.pbServerIpAddr4.Name = "pbServerIpAddr4";
            this.pbServerIpAddr4.Size = new System.Drawing.Size(16, 16);
            this.pbServerIpAddr4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbServerIpAddr4.TabIndex = 68;
            this.pbServerIpAddr4.TabStop = false;
            // 
            // pbEventCount
            // 
            this.pbEventCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbEventCount.Location = new System.Drawing.Point(3, 123);
            this.pbEventCount.Name = "pbEventCount";
            this.pbEventCount.Size = new System.Drawing.Size(16, 16);
            this.pbEventCount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEventCount.TabIndex = 72;
            this.pbEventCount.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(225, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 12);
            this.label4.TabIndex = 71;
            this.label4.Text = "( 50 - 1000 Def:100 )";
            // 
            // txtMaxEventCount
            // 
            this.txtMaxEventCount.Location = new System.Drawing.Point(166, 122);
            this.txtMaxEventCount.MaxLength = 4;
            this.txtMaxEventCount.Name = "txtMaxEventCount";
            this.txtMaxEventCount.Size = new System.Drawing.Size(53, 19);
            this.txtMaxEventCount.TabIndex = 70;
            this.txtMaxEventCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxEventCount.TextChanged += new System.EventHandler(this.txtMaxEventCount_TextChanged);
            this.txtMaxEventCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumericalValue_KeyPress);
            // 
            // lblMaxEveCnt
            // 
            this.lblMaxEveCnt.AutoSize = true;
            this.lblMaxEveCnt.Location = new System.Drawing.Point(20, 126);
            this.lblMaxEveCnt.Name = "lblMaxEveCnt";
            this.lblMaxEveCnt.Size = new System.Drawing.Size(121, 12);
            this.lblMaxEveCnt.TabIndex = 69;
            this.lblMaxEveCnt.Text = "Max Event Log Count :";
            // 
            // Ctrl_TCPSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pbEventCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMaxEventCount);
            this.Controls.Add(this.lblMaxEveCnt);
            this.Controls.Add(this.pbServerIpAddr4);
            this.Controls.Add(this.pbServerIpAddr3);
            this.Controls.Add(this.pbServerIpAddr2);
            this.Controls.Add(this.pbServerIpAddr1);
            this.Controls.Add(this.pbIpSelect);
            this.Controls.Add(this.pbIpAll);
            this.Controls.Add(this.txtTcpIpAddr3);
            this.Controls.Add(this.txtTcpIpAddr1);
            this.Controls.Add(this.txtTcpIpAddr4);
            this.Controls.Add(this.txtTcpIpAddr2);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.rbAssign);
            this.Controls.Add(this.pbTimeout);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTcpTimeout);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cbTcpColudEnable);
            this.Controls.Add(this.pbMigMemTransferEnable);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.pbListenPort);
            this.Controls.Add(this.lblListenPort);
            this.Controls.Add(this.txtTcpPort);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pbMax);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMaxUserCount);
            this.Controls.Add(this.label1);
            this.Name = "Ctrl_TCPSetting";
            this.Size = new System.Drawing.Size(450, 350);
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbListenPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigMemTransferEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIpAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIpSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIpAddr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEventCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMaxUserCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbMax;
        private System.Windows.Forms.PictureBox pbListenPort;
        private System.Windows.Forms.Label lblListenPort;
        private System.Windows.Forms.TextBox txtTcpPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox cbTcpColudEnable;
        private System.Windows.Forms.PictureBox pbMigMemTransferEnable;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox pbTimeout;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTcpTimeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbAssign;
        private System.Windows.Forms.TextBox txtTcpIpAddr2;
        private System.Windows.Forms.TextBox txtTcpIpAddr4;
        private System.Windows.Forms.TextBox txtTcpIpAddr1;
        private System.Windows.Forms.TextBox txtTcpIpAddr3;
        private System.Windows.Forms.PictureBox pbIpAll;
        private System.Windows.Forms.PictureBox pbIpSelect;
        private System.Windows.Forms.PictureBox pbServerIpAddr1;
        private System.Windows.Forms.PictureBox pbServerIpAddr2;
        private System.Windows.Forms.PictureBox pbServerIpAddr3;
        private System.Windows.Forms.PictureBox pbServerIpAddr4;
        private System.Windows.Forms.PictureBox pbEventCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMaxEventCount;
        private System.Windows.Forms.Label lblMaxEveCnt;
    }
}
