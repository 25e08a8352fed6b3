namespace ZalroDex.Common.UserForm.OptionControl
{
    partial class Ctrl_OtherCompo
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPathSSH = new System.Windows.Forms.Label();
            this.txtSSHPath = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btOpen = new System.Windows.Forms.Button();
            this.pbSSHPath = new System.Windows.Forms.PictureBox();
            this.pbTeraterm = new System.Windows.Forms.PictureBox();
            this.btTeraterm = new System.Windows.Forms.Button();
            this.txtTeraterm = new System.Windows.Forms.TextBox();
            this.lblPathTerm = new System.Windows.Forms.Label();
            this.lblTitleSSH = new System.Windows.Forms.Label();
            this.lblTitleTerm = new System.Windows.Forms.Label();
            this.lblTitleRKVM = new System.Windows.Forms.Label();
            this.txtRKvm = new System.Windows.Forms.TextBox();
            this.lblPathRKVM = new System.Windows.Forms.Label();
            this.txtRKvmVer = new System.Windows.Forms.TextBox();
            this.lblVerRKVM = new System.Windows.Forms.Label();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.cbTeratermSetting = new System.Windows.Forms.CheckBox();
            this.lblPathAuth = new System.Windows.Forms.Label();
            this.txtAuthPath = new System.Windows.Forms.TextBox();
            this.btnAuth = new System.Windows.Forms.Button();
            this.pbAuth = new System.Windows.Forms.PictureBox();
            this.lblTitleAuth = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbSSHPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTeraterm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAuth)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPathSSH
            // 
            this.lblPathSSH.AutoSize = true;
            this.lblPathSSH.Location = new System.Drawing.Point(20, 41);
            this.lblPathSSH.Name = "lblPathSSH";
            this.lblPathSSH.Size = new System.Drawing.Size(30, 12);
            this.lblPathSSH.TabIndex = 1;
            this.lblPathSSH.Text = "Path:";
            // 
            // txtSSHPath
            // 
            this.txtSSHPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSSHPath.Location = new System.Drawing.Point(56, 38);
            this.txtSSHPath.Name = "txtSSHPath";
            this.txtSSHPath.Size = new System.Drawing.Size(310, 19);
            this.txtSSHPath.TabIndex = 2;
            this.txtSSHPath.TextChanged += new System.EventHandler(this.txtSSHPath_TextChanged);
            this.txtSSHPath.Leave += new System.EventHandler(this.txtSSHPath_Leave);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // btOpen
            // 
            this.btOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOpen.Location = new System.Drawing.Point(372, 36);
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new System.Drawing.Size(75, 23);
            this.btOpen.TabIndex = 3;
            this.btOpen.Text = "Open";
            this.btOpen.UseVisualStyleBackColor = true;
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // pbSSHPath
            // 
            this.pbSSHPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbSSHPath.Location = new System.Drawing.Point(3, 38);
            this.pbSSHPath.Name = "pbSSHPath";
            this.pbSSHPath.Size = new System.Drawing.Size(16, 16);
            this.pbSSHPath.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSSHPath.TabIndex = 21;
            this.pbSSHPath.TabStop = false;
            // 
            // pbTeraterm
            // 
            this.pbTeraterm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbTeraterm.Location = new System.Drawing.Point(3, 107);
            this.pbTeraterm.Name = "pbTeraterm";
            this.pbTeraterm.Size = new System.Drawing.Size(16, 16);
            this.pbTeraterm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTeraterm.TabIndex = 25;
            this.pbTeraterm.TabStop = false;
            // 
            // btTeraterm
            // 
            this.btTeraterm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTeraterm.Location = new System.Drawing.Point(372, 104);
            this.btTeraterm.Name = "btTeraterm";
            this.btTeraterm.Size = new System.Drawing.Size(75, 23);
            this.btTeraterm.TabIndex = 7;
            this.btTeraterm.Text = "Open";
            this.btTeraterm.UseVisualStyleBackColor = true;
            this.btTeraterm.Click += new System.EventHandler(this.btTeraterm_Click);
            // 
            // txtTeraterm
            // 
            this.txtTeraterm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTeraterm.Location = new System.Drawing.Point(56, 107);
            this.txtTeraterm.Name = "txtTeraterm";
            this.txtTeraterm.Size = new System.Drawing.Size(310, 19);
            this.txtTeraterm.TabIndex = 6;
            this.txtTeraterm.TextChanged += new System.EventHandler(this.txtTeraterm_TextChanged);
            this.txtTeraterm.Leave += new System.EventHandler(this.txtTeraterm_Leave);
            // 
            // lblPathTerm
            // 
            this.lblPathTerm.AutoSize = true;
            this.lblPathTerm.Location = new System.Drawing.Point(20, 110);
            this.lblPathTerm.Name = "lblPathTerm";
            this.lblPathTerm.Size = new System.Drawing.Size(30, 12);
            this.lblPathTerm.TabIndex = 5;
            this.lblPathTerm.Text = "Path:";
            // 
            // lblTitleSSH
            // 
            this.lblTitleSSH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitleSSH.BackColor = System.Drawing.Color.MediumBlue;
            this.lblTitleSSH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitleSSH.ForeColor = System.Drawing.Color.White;
            this.lblTitleSSH.Location = new System.Drawing.Point(3, 3);
            this.lblTitleSSH.Name = "lblTitleSSH";
            this.lblTitleSSH.Size = new System.Drawing.Size(444, 19);
            this.lblTitleSSH.TabIndex = 0;
            this.lblTitleSSH.Text = "  SSH Component Setting";
            this.lblTitleSSH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleTerm
            // 
            this.lblTitleTerm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitleTerm.BackColor = System.Drawing.Color.MediumBlue;
            this.lblTitleTerm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitleTerm.ForeColor = System.Drawing.Color.White;
            this.lblTitleTerm.Location = new System.Drawing.Point(3, 72);
            this.lblTitleTerm.Name = "lblTitleTerm";
            this.lblTitleTerm.Size = new System.Drawing.Size(444, 19);
            this.lblTitleTerm.TabIndex = 4;
            this.lblTitleTerm.Text = "  Terminal Application Setting";
            this.lblTitleTerm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleRKVM
            // 
            this.lblTitleRKVM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitleRKVM.BackColor = System.Drawing.Color.MediumBlue;
            this.lblTitleRKVM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitleRKVM.ForeColor = System.Drawing.Color.White;
            this.lblTitleRKVM.Location = new System.Drawing.Point(3, 141);
            this.lblTitleRKVM.Name = "lblTitleRKVM";
            this.lblTitleRKVM.Size = new System.Drawing.Size(444, 19);
            this.lblTitleRKVM.TabIndex = 8;
            this.lblTitleRKVM.Text = "  R-KVM Application (ReClient)";
            this.lblTitleRKVM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRKvm
            // 
            this.txtRKvm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRKvm.Location = new System.Drawing.Point(56, 176);
            this.txtRKvm.Name = "txtRKvm";
            this.txtRKvm.ReadOnly = true;
            this.txtRKvm.Size = new System.Drawing.Size(310, 19);
            this.txtRKvm.TabIndex = 10;
            // 
            // lblPathRKVM
            // 
            this.lblPathRKVM.AutoSize = true;
            this.lblPathRKVM.Location = new System.Drawing.Point(20, 179);
            this.lblPathRKVM.Name = "lblPathRKVM";
            this.lblPathRKVM.Size = new System.Drawing.Size(30, 12);
            this.lblPathRKVM.TabIndex = 9;
            this.lblPathRKVM.Text = "Path:";
            // 
            // txtRKvmVer
            // 
            this.txtRKvmVer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRKvmVer.Location = new System.Drawing.Point(90, 201);
            this.txtRKvmVer.Name = "txtRKvmVer";
            this.txtRKvmVer.ReadOnly = true;
            this.txtRKvmVer.Size = new System.Drawing.Size(276, 19);
            this.txtRKvmVer.TabIndex = 12;
            // 
            // lblVerRKVM
            // 
            this.lblVerRKVM.AutoSize = true;
            this.lblVerRKVM.Location = new System.Drawing.Point(20, 204);
            this.lblVerRKVM.Name = "lblVerRKVM";
            this.lblVerRKVM.Size = new System.Drawing.Size(46, 12);
            this.lblVerRKVM.TabIndex = 11;
            this.lblVerRKVM.Text = "Version:";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.RestoreDirectory = true;
            // 
            // cbTeratermSetting
            // 
            this.cbTeratermSetting.AutoSize = true;
            this.cbTeratermSetting.Location = new System.Drawing.Point(302, 331);
            this.cbTeratermSetting.Name = "cbTeratermSetting";
            this.cbTeratermSetting.Size = new System.Drawing.Size(145, 16);
            this.cbTeratermSetting.TabIndex = 17;
            this.cbTeratermSetting.Text = "Use recommend setting";
            this.cbTeratermSetting.UseVisualStyleBackColor = true;
            this.cbTeratermSetting.Visible = false;
            // 
            // lblPathAuth
            // 
            this.lblPathAuth.AutoSize = true;
            this.lblPathAuth.Location = new System.Drawing.Point(20, 273);
            this.lblPathAuth.Name = "lblPathAuth";
            this.lblPathAuth.Size = new System.Drawing.Size(30, 12);
            this.lblPathAuth.TabIndex = 14;
            this.lblPathAuth.Text = "Path:";
            // 
            // txtAuthPath
            // 
            this.txtAuthPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuthPath.Location = new System.Drawing.Point(56, 270);
            this.txtAuthPath.Name = "txtAuthPath";
            this.txtAuthPath.Size = new System.Drawing.Size(310, 19);
            this.txtAuthPath.TabIndex = 15;
            this.txtAuthPath.TextChanged += new System.EventHandler(this.txtAuthPath_TextChanged);
            this.txtAuthPath.Leave += new System.EventHandler(this.txtAuthPath_Leave);
            // 
            // btnAuth
            // 
            this.btnAuth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAuth.Location = new System.Drawing.Point(372, 268);
            this.btnAuth.Name = "btnAuth";
            this.btnAuth.Size = new System.Drawing.Size(75, 23);
            this.btnAuth.TabIndex = 16;
            this.btnAuth.Text = "Open";
            this.btnAuth.UseVisualStyleBackColor = true;
            this.btnAuth.Click += new System.EventHandler(this.btnAuth_Click);
            // 
            // pbAuth
            // 
            this.pbAuth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbAuth.Location = new System.Drawing.Point(3, 270);
            this.pbAuth.Name = "pbAuth";
            this.pbAuth.Size = new System.Drawing.Size(16, 16);
            this.pbAuth.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAuth.TabIndex = 21;
            this.pbAuth.TabStop = false;
            // 
            // lblTitleAuth
            // 
            this.lblTitleAuth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitleAuth.BackColor = System.Drawing.Color.MediumBlue;
            this.lblTitleAuth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitleAuth.ForeColor = System.Drawing.Color.White;
            this.lblTitleAuth.Location = new System.Drawing.Point(3, 235);
            this.lblTitleAuth.Name = "lblTitleAuth";
            this.lblTitleAuth.Size = new System.Drawing.Size(444, 19);
            this.lblTitleAuth.TabIndex = 13;
            this.lblTitleAuth.Text = "  Authentication Information File Setting";
            this.lblTitleAuth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Ctrl_OtherCompo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbTeratermSetting);
            this.Controls.Add(this.txtRKvmVer);
            this.Controls.Add(this.lblVerRKVM);
            this.Controls.Add(this.lblTitleRKVM);
            this.Controls.Add(this.txtRKvm);
            this.Controls.Add(this.lblPathRKVM);
            this.Controls.Add(this.lblTitleTerm);
            this.Controls.Add(this.lblTitleAuth);
            this.Controls.Add(this.lblTitleSSH);
            this.Controls.Add(this.pbTeraterm);
            this.Controls.Add(this.btTeraterm);
            this.Controls.Add(this.txtTeraterm);
            this.Controls.Add(this.pbAuth);
            this.Controls.Add(this.lblPathTerm);
            this.Controls.Add(this.btnAuth);
            this.Controls.Add(this.pbSSHPath);
            this.Controls.Add(this.txtAuthPath);
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.lblPathAuth);
            this.Controls.Add(this.txtSSHPath);
            this.Controls.Add(this.lblPathSSH);
            this.Name = "Ctrl_OtherCompo";
            this.Size = new System.Drawing.Size(450, 350);
            ((System.ComponentModel.ISupportInitialize)(this.pbSSHPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTeraterm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAuth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPathSSH;
        private System.Windows.Forms.TextBox txtSSHPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btOpen;
        private System.Windows.Forms.PictureBox pbSSHPath;
        private System.Windows.Forms.PictureBox pbTeraterm;
        private System.Windows.Forms.Button btTeraterm;
        private System.Windows.Forms.TextBox txtTeraterm;
        private System.Windows.Forms.Label lblPathTerm;
        private System.Windows.Forms.Label lblTitleSSH;
        private System.Windows.Forms.Label lblTitleTerm;
        private System.Windows.Forms.Label lblTitleRKVM;
        private System.Windows.Forms.TextBox txtRKvm;
        private System.Windows.Forms.Label lblPathRKVM;
        private System.Windows.Forms.TextBox txtRKvmVer;
        private System.Windows.Forms.Label lblVerRKVM;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.CheckBox cbTeratermSetting;
        private System.Windows.Forms.Label lblPathAuth;
        private System.Windows.Forms.TextBox txtAuthPath;
        private System.Windows.Forms.Button btnAuth;
        private System.Windows.Forms.PictureBox pbAuth;
        private System.Windows.Forms.Label lblTitleAuth;
    }
}
