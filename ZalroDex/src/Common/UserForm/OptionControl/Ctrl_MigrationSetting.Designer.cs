namespace ZalroDex.Common.UserForm.OptionControl
{
    partial class Ctrl_MigrationSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtMmsStatus = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btMmsRestart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMmsPort = new System.Windows.Forms.TextBox();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.btMmsStop = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pbMmsPort = new System.Windows.Forms.PictureBox();
            this.txtMmsErr = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbMmsPort)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMmsStatus
            // 
            this.txtMmsStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMmsStatus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMmsStatus.Location = new System.Drawing.Point(107, 38);
            this.txtMmsStatus.Name = "txtMmsStatus";
            this.txtMmsStatus.ReadOnly = true;
            this.txtMmsStatus.Size = new System.Drawing.Size(89, 12);
            this.txtMmsStatus.TabIndex = 2;
            this.txtMmsStatus.Text = "UnKnown";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Status:";
            // 
            // btMmsRestart
            // 
            this.btMmsRestart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMmsRestart.Location = new System.Drawing.Point(366, 62);
            this.btMmsRestart.Name = "btMmsRestart";
            this.btMmsRestart.Size = new System.Drawing.Size(75, 23);
            this.btMmsRestart.TabIndex = 6;
            this.btMmsRestart.Text = "Restart";
            this.btMmsRestart.UseVisualStyleBackColor = true;
            this.btMmsRestart.Click += new System.EventHandler(this.btMmsRestart_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "Migration Service Port:";
            // 
            // txtMmsPort
            // 
            this.txtMmsPort.Location = new System.Drawing.Point(147, 155);
            this.txtMmsPort.MaxLength = 5;
            this.txtMmsPort.Name = "txtMmsPort";
            this.txtMmsPort.Size = new System.Drawing.Size(53, 19);
            this.txtMmsPort.TabIndex = 9;
            this.txtMmsPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMmsPort.TextChanged += new System.EventHandler(this.txtMmsPort_TextChanged);
            this.txtMmsPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMmsPort_KeyPress);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // btMmsStop
            // 
            this.btMmsStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMmsStop.Location = new System.Drawing.Point(366, 33);
            this.btMmsStop.Name = "btMmsStop";
            this.btMmsStop.Size = new System.Drawing.Size(75, 23);
            this.btMmsStop.TabIndex = 5;
            this.btMmsStop.Text = "Stop";
            this.btMmsStop.UseVisualStyleBackColor = true;
            this.btMmsStop.Click += new System.EventHandler(this.btMmsStop_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.MediumBlue;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(444, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "  Migration Service Configuration";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.MediumBlue;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(444, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "  Migration Service Status";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(206, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "( 1 - 65535 . Def:23400 )";
            // 
            // pbMmsPort
            // 
            this.pbMmsPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMmsPort.Location = new System.Drawing.Point(3, 155);
            this.pbMmsPort.Name = "pbMmsPort";
            this.pbMmsPort.Size = new System.Drawing.Size(16, 16);
            this.pbMmsPort.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMmsPort.TabIndex = 19;
            this.pbMmsPort.TabStop = false;
            // 
            // txtMmsErr
            // 
            this.txtMmsErr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMmsErr.BackColor = System.Drawing.SystemColors.Window;
            this.txtMmsErr.Location = new System.Drawing.Point(107, 59);
            this.txtMmsErr.Multiline = true;
            this.txtMmsErr.Name = "txtMmsErr";
            this.txtMmsErr.ReadOnly = true;
            this.txtMmsErr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMmsErr.Size = new System.Drawing.Size(230, 61);
            this.txtMmsErr.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "Error Message:";
            // 
            // Ctrl_MigrationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMmsErr);
            this.Controls.Add(this.pbMmsPort);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btMmsStop);
            this.Controls.Add(this.txtMmsPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btMmsRestart);
            this.Controls.Add(this.txtMmsStatus);
            this.Controls.Add(this.label1);
            this.Name = "Ctrl_MigrationSetting";
            this.Size = new System.Drawing.Size(450, 350);
            this.Load += new System.EventHandler(this.Ctrl_MigrationSetting_Load);
            this.VisibleChanged += new System.EventHandler(this.Ctrl_MigrationSetting_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbMmsPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtMmsStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btMmsRestart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMmsPort;
        private System.Windows.Forms.Button btMmsStop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pbMmsPort;
        private System.Windows.Forms.TextBox txtMmsErr;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Timer refreshTimer;
    }
}
