namespace ZalroDex.Common.UserForm.OptionControl
{
    partial class Ctrl_MigrationOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMigOsShutWaitTimeOut = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pbMigOsShutWaitTimeOut = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSNMTO = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btOpen = new System.Windows.Forms.Button();
            this.txtSNMPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pbMigStoNaviTimeOut = new System.Windows.Forms.PictureBox();
            this.pbSNMPath = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMigHbaLoginTimeOut = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pbMigHbaLoginTimeOut = new System.Windows.Forms.PictureBox();
            this.pbMigHbaLoginDelayTime = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMigHbaLoginDelayTime = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pbMigHbaLogoutDelayTime = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMigHbaLogoutDelayTime = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pbMigMemTransferTime = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMigMemTransferTime = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.pbMigMemTransferEnable = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbMigMemTransferEnable = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.pbMigHbaRetryCount = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtMigHbaRetryCount = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.pbMigHbaRetryInterval = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtMigHbaRetryInterval = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigOsShutWaitTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigStoNaviTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSNMPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaLoginTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaLoginDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaLogoutDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigMemTransferTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigMemTransferEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaRetryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaRetryInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.MediumBlue;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(444, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "  OS Shutdown Setting";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(225, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "( 1-60 min. Def:5 )";
            // 
            // txtMigOsShutWaitTimeOut
            // 
            this.txtMigOsShutWaitTimeOut.Location = new System.Drawing.Point(166, 33);
            this.txtMigOsShutWaitTimeOut.MaxLength = 4;
            this.txtMigOsShutWaitTimeOut.Name = "txtMigOsShutWaitTimeOut";
            this.txtMigOsShutWaitTimeOut.Size = new System.Drawing.Size(53, 19);
            this.txtMigOsShutWaitTimeOut.TabIndex = 2;
            this.txtMigOsShutWaitTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMigOsShutWaitTimeOut.TextChanged += new System.EventHandler(this.txtMigOsShutWaitTimeOut_TextChanged);
            this.txtMigOsShutWaitTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMigOsShutWaitTimeOut_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "TimeOut Limit :";
            // 
            // pbMigOsShutWaitTimeOut
            // 
            this.pbMigOsShutWaitTimeOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigOsShutWaitTimeOut.Location = new System.Drawing.Point(3, 33);
            this.pbMigOsShutWaitTimeOut.Name = "pbMigOsShutWaitTimeOut";
            this.pbMigOsShutWaitTimeOut.Size = new System.Drawing.Size(16, 16);
            this.pbMigOsShutWaitTimeOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigOsShutWaitTimeOut.TabIndex = 24;
            this.pbMigOsShutWaitTimeOut.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.MediumBlue;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 303);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(444, 19);
            this.label4.TabIndex = 27;
            this.label4.Text = "  Storage Navigator Modular Setting";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 337);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 28;
            this.label5.Text = "TimeOut Limit :";
            // 
            // txtSNMTO
            // 
            this.txtSNMTO.Location = new System.Drawing.Point(166, 331);
            this.txtSNMTO.MaxLength = 4;
            this.txtSNMTO.Name = "txtSNMTO";
            this.txtSNMTO.Size = new System.Drawing.Size(53, 19);
            this.txtSNMTO.TabIndex = 29;
            this.txtSNMTO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSNMTO.TextChanged += new System.EventHandler(this.txtSNMTO_TextChanged);
            this.txtSNMTO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNMTO_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(225, 335);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = "( 1-3600 sec. Def:30 )";
            // 
            // btOpen
            // 
            this.btOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOpen.Location = new System.Drawing.Point(371, 363);
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new System.Drawing.Size(75, 23);
            this.btOpen.TabIndex = 33;
            this.btOpen.Text = "Open";
            this.btOpen.UseVisualStyleBackColor = true;
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // txtSNMPath
            // 
            this.txtSNMPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSNMPath.Location = new System.Drawing.Point(61, 365);
            this.txtSNMPath.Name = "txtSNMPath";
            this.txtSNMPath.Size = new System.Drawing.Size(306, 19);
            this.txtSNMPath.TabIndex = 32;
            this.txtSNMPath.TextChanged += new System.EventHandler(this.txtSNMPath_TextChanged);
            this.txtSNMPath.Leave += new System.EventHandler(this.txtSNMPath_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 368);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 12);
            this.label7.TabIndex = 31;
            this.label7.Text = "Path :";
            // 
            // pbMigStoNaviTimeOut
            // 
            this.pbMigStoNaviTimeOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigStoNaviTimeOut.Location = new System.Drawing.Point(4, 334);
            this.pbMigStoNaviTimeOut.Name = "pbMigStoNaviTimeOut";
            this.pbMigStoNaviTimeOut.Size = new System.Drawing.Size(16, 16);
            this.pbMigStoNaviTimeOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigStoNaviTimeOut.TabIndex = 32;
            this.pbMigStoNaviTimeOut.TabStop = false;
            // 
            // pbSNMPath
            // 
            this.pbSNMPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbSNMPath.Location = new System.Drawing.Point(4, 365);
            this.pbSNMPath.Name = "pbSNMPath";
            this.pbSNMPath.Size = new System.Drawing.Size(16, 16);
            this.pbSNMPath.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSNMPath.TabIndex = 33;
            this.pbSNMPath.TabStop = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.MediumBlue;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(3, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(444, 19);
            this.label8.TabIndex = 4;
            this.label8.Text = "  Storage Login Setting";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "TimeOut Limit :";
            // 
            // txtMigHbaLoginTimeOut
            // 
            this.txtMigHbaLoginTimeOut.Location = new System.Drawing.Point(166, 92);
            this.txtMigHbaLoginTimeOut.MaxLength = 4;
            this.txtMigHbaLoginTimeOut.Name = "txtMigHbaLoginTimeOut";
            this.txtMigHbaLoginTimeOut.Size = new System.Drawing.Size(53, 19);
            this.txtMigHbaLoginTimeOut.TabIndex = 6;
            this.txtMigHbaLoginTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMigHbaLoginTimeOut.TextChanged += new System.EventHandler(this.txtMigHbaLoginTimeOut_TextChanged);
            this.txtMigHbaLoginTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMigHbaLoginTimeOut_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(225, 95);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(123, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "( 60-1200 sec. Def:60 )";
            // 
            // pbMigHbaLoginTimeOut
            // 
            this.pbMigHbaLoginTimeOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigHbaLoginTimeOut.Location = new System.Drawing.Point(3, 92);
            this.pbMigHbaLoginTimeOut.Name = "pbMigHbaLoginTimeOut";
            this.pbMigHbaLoginTimeOut.Size = new System.Drawing.Size(16, 16);
            this.pbMigHbaLoginTimeOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigHbaLoginTimeOut.TabIndex = 24;
            this.pbMigHbaLoginTimeOut.TabStop = false;
            // 
            // pbMigHbaLoginDelayTime
            // 
            this.pbMigHbaLoginDelayTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigHbaLoginDelayTime.Location = new System.Drawing.Point(3, 117);
            this.pbMigHbaLoginDelayTime.Name = "pbMigHbaLoginDelayTime";
            this.pbMigHbaLoginDelayTime.Size = new System.Drawing.Size(16, 16);
            this.pbMigHbaLoginDelayTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigHbaLoginDelayTime.TabIndex = 37;
            this.pbMigHbaLoginDelayTime.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(225, 119);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "( 0-60 sec. Def:3 )";
            // 
            // txtMigHbaLoginDelayTime
            // 
            this.txtMigHbaLoginDelayTime.Location = new System.Drawing.Point(166, 116);
            this.txtMigHbaLoginDelayTime.MaxLength = 2;
            this.txtMigHbaLoginDelayTime.Name = "txtMigHbaLoginDelayTime";
            this.txtMigHbaLoginDelayTime.Size = new System.Drawing.Size(53, 19);
            this.txtMigHbaLoginDelayTime.TabIndex = 9;
            this.txtMigHbaLoginDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMigHbaLoginDelayTime.TextChanged += new System.EventHandler(this.txtMigHbaLoginDelayTime_TextChanged);
            this.txtMigHbaLoginDelayTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMigValue_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 119);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "Login Delay Time :";
            // 
            // pbMigHbaLogoutDelayTime
            // 
            this.pbMigHbaLogoutDelayTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigHbaLogoutDelayTime.Location = new System.Drawing.Point(3, 142);
            this.pbMigHbaLogoutDelayTime.Name = "pbMigHbaLogoutDelayTime";
            this.pbMigHbaLogoutDelayTime.Size = new System.Drawing.Size(16, 16);
            this.pbMigHbaLogoutDelayTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigHbaLogoutDelayTime.TabIndex = 41;
            this.pbMigHbaLogoutDelayTime.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(225, 144);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 12);
            this.label13.TabIndex = 13;
            this.label13.Text = "( 0-60 sec. Def:3 )";
            // 
            // txtMigHbaLogoutDelayTime
            // 
            this.txtMigHbaLogoutDelayTime.Location = new System.Drawing.Point(166, 141);
            this.txtMigHbaLogoutDelayTime.MaxLength = 2;
            this.txtMigHbaLogoutDelayTime.Name = "txtMigHbaLogoutDelayTime";
            this.txtMigHbaLogoutDelayTime.Size = new System.Drawing.Size(53, 19);
            this.txtMigHbaLogoutDelayTime.TabIndex = 12;
            this.txtMigHbaLogoutDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMigHbaLogoutDelayTime.TextChanged += new System.EventHandler(this.txtMigHbaLogoutDelayTime_TextChanged);
            this.txtMigHbaLogoutDelayTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMigValue_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 144);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "Logout Delay Time :";
            // 
            // pbMigMemTransferTime
            // 
            this.pbMigMemTransferTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigMemTransferTime.Location = new System.Drawing.Point(3, 249);
            this.pbMigMemTransferTime.Name = "pbMigMemTransferTime";
            this.pbMigMemTransferTime.Size = new System.Drawing.Size(16, 16);
            this.pbMigMemTransferTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigMemTransferTime.TabIndex = 46;
            this.pbMigMemTransferTime.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(225, 252);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(135, 12);
            this.label15.TabIndex = 23;
            this.label15.Text = "( 900-3600 sec. Def:900 )";
            // 
            // txtMigMemTransferTime
            // 
            this.txtMigMemTransferTime.Location = new System.Drawing.Point(166, 249);
            this.txtMigMemTransferTime.MaxLength = 4;
            this.txtMigMemTransferTime.Name = "txtMigMemTransferTime";
            this.txtMigMemTransferTime.Size = new System.Drawing.Size(53, 19);
            this.txtMigMemTransferTime.TabIndex = 22;
            this.txtMigMemTransferTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMigMemTransferTime.TextChanged += new System.EventHandler(this.txtMigMemTransferTime_TextChanged);
            this.txtMigMemTransferTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMigValue_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 252);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 12);
            this.label16.TabIndex = 21;
            this.label16.Text = "TimeOut Limit :";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.BackColor = System.Drawing.Color.MediumBlue;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(3, 219);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(444, 19);
            this.label17.TabIndex = 20;
            this.label17.Text = "  Memory Transfer";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbMigMemTransferEnable
            // 
            this.pbMigMemTransferEnable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigMemTransferEnable.Location = new System.Drawing.Point(3, 271);
            this.pbMigMemTransferEnable.Name = "pbMigMemTransferEnable";
            this.pbMigMemTransferEnable.Size = new System.Drawing.Size(16, 16);
            this.pbMigMemTransferEnable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigMemTransferEnable.TabIndex = 48;
            this.pbMigMemTransferEnable.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 274);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 12);
            this.label18.TabIndex = 24;
            this.label18.Text = "VRAM Transfer :";
            // 
            // cbMigMemTransferEnable
            // 
            this.cbMigMemTransferEnable.AutoSize = true;
            this.cbMigMemTransferEnable.Checked = true;
            this.cbMigMemTransferEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMigMemTransferEnable.Location = new System.Drawing.Point(166, 274);
            this.cbMigMemTransferEnable.Name = "cbMigMemTransferEnable";
            this.cbMigMemTransferEnable.Size = new System.Drawing.Size(15, 14);
            this.cbMigMemTransferEnable.TabIndex = 25;
            this.cbMigMemTransferEnable.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(225, 274);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(176, 12);
            this.label19.TabIndex = 26;
            this.label19.Text = "( Transfer data in VRAM Def:ON)";
            // 
            // pbMigHbaRetryCount
            // 
            this.pbMigHbaRetryCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigHbaRetryCount.Location = new System.Drawing.Point(3, 167);
            this.pbMigHbaRetryCount.Name = "pbMigHbaRetryCount";
            this.pbMigHbaRetryCount.Size = new System.Drawing.Size(16, 16);
            this.pbMigHbaRetryCount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigHbaRetryCount.TabIndex = 54;
            this.pbMigHbaRetryCount.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(225, 169);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(109, 12);
            this.label20.TabIndex = 16;
            this.label20.Text = "( 0-10 count. Def:0 )";
            // 
            // txtMigHbaRetryCount
            // 
            this.txtMigHbaRetryCount.Location = new System.Drawing.Point(166, 166);
            this.txtMigHbaRetryCount.MaxLength = 2;
            this.txtMigHbaRetryCount.Name = "txtMigHbaRetryCount";
            this.txtMigHbaRetryCount.Size = new System.Drawing.Size(53, 19);
            this.txtMigHbaRetryCount.TabIndex = 15;
            this.txtMigHbaRetryCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMigHbaRetryCount.TextChanged += new System.EventHandler(this.txtMigHbaRetryCount_TextChanged);
            this.txtMigHbaRetryCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMigValue_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 169);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(73, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "Retry Count :";
            // 
            // pbMigHbaRetryInterval
            // 
            this.pbMigHbaRetryInterval.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbMigHbaRetryInterval.Location = new System.Drawing.Point(3, 192);
            this.pbMigHbaRetryInterval.Name = "pbMigHbaRetryInterval";
            this.pbMigHbaRetryInterval.Size = new System.Drawing.Size(16, 16);
            this.pbMigHbaRetryInterval.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMigHbaRetryInterval.TabIndex = 58;
            this.pbMigHbaRetryInterval.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(225, 194);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 12);
            this.label22.TabIndex = 19;
            this.label22.Text = "( 1-60 sec. Def:10 )";
            // 
            // txtMigHbaRetryInterval
            // 
            this.txtMigHbaRetryInterval.Location = new System.Drawing.Point(166, 191);
            this.txtMigHbaRetryInterval.MaxLength = 2;
            this.txtMigHbaRetryInterval.Name = "txtMigHbaRetryInterval";
            this.txtMigHbaRetryInterval.Size = new System.Drawing.Size(53, 19);
            this.txtMigHbaRetryInterval.TabIndex = 18;
            this.txtMigHbaRetryInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMigHbaRetryInterval.TextChanged += new System.EventHandler(this.txtMigHbaRetryInterval_TextChanged);
            this.txtMigHbaRetryInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMigValue_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 194);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(81, 12);
            this.label23.TabIndex = 17;
            this.label23.Text = "Retry Interval :";
            // 
            // Ctrl_MigrationOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pbMigHbaRetryInterval);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtMigHbaRetryInterval);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.pbMigHbaRetryCount);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtMigHbaRetryCount);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cbMigMemTransferEnable);
            this.Controls.Add(this.pbMigMemTransferEnable);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.pbMigMemTransferTime);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtMigMemTransferTime);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.pbMigHbaLogoutDelayTime);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtMigHbaLogoutDelayTime);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.pbMigHbaLoginDelayTime);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtMigHbaLoginDelayTime);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.pbSNMPath);
            this.Controls.Add(this.pbMigStoNaviTimeOut);
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.txtSNMPath);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSNMTO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pbMigHbaLoginTimeOut);
            this.Controls.Add(this.pbMigOsShutWaitTimeOut);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtMigHbaLoginTimeOut);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtMigOsShutWaitTimeOut);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "Ctrl_MigrationOption";
            this.Size = new System.Drawing.Size(450, 410);
            ((System.ComponentModel.ISupportInitialize)(this.pbMigOsShutWaitTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigStoNaviTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSNMPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaLoginTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaLoginDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaLogoutDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigMemTransferTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigMemTransferEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaRetryCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMigHbaRetryInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbMigOsShutWaitTimeOut;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMigOsShutWaitTimeOut;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSNMTO;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btOpen;
        private System.Windows.Forms.TextBox txtSNMPath;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pbMigStoNaviTimeOut;
        private System.Windows.Forms.PictureBox pbSNMPath;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMigHbaLoginTimeOut;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbMigHbaLoginTimeOut;
        private System.Windows.Forms.PictureBox pbMigHbaLoginDelayTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMigHbaLoginDelayTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pbMigHbaLogoutDelayTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtMigHbaLogoutDelayTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pbMigMemTransferTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtMigMemTransferTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pbMigMemTransferEnable;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cbMigMemTransferEnable;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PictureBox pbMigHbaRetryCount;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtMigHbaRetryCount;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox pbMigHbaRetryInterval;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtMigHbaRetryInterval;
        private System.Windows.Forms.Label label23;
    }
}
