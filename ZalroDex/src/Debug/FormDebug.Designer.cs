namespace ZalroDex.Debug
{
    partial class FormDebug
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
            this.tabDebug = new System.Windows.Forms.TabControl();
            this.tabCloud = new System.Windows.Forms.TabPage();
            this.tabNtp = new System.Windows.Forms.TabPage();
            this.tabHvmApi = new System.Windows.Forms.TabPage();
            this.tabCookie = new System.Windows.Forms.TabPage();
            this.tabMonitor = new System.Windows.Forms.TabPage();
            this.クラウドユーザ = new System.Windows.Forms.TextBox();
            this.クラウドパスワード = new System.Windows.Forms.TextBox();
            this.ユーザ1 = new System.Windows.Forms.TextBox();
            this.クラウドユーザ全取得 = new System.Windows.Forms.Button();
            this.クラウドユーザ追加登録削除 = new System.Windows.Forms.Button();
            this.ユーザ削除 = new System.Windows.Forms.Button();
            this.重複HVM名取得 = new System.Windows.Forms.Button();
            this.ヒストリー全登録 = new System.Windows.Forms.Button();
            this.cmbHvmIp = new System.Windows.Forms.ComboBox();
            this.btnReflesh = new System.Windows.Forms.Button();
            this.chkImport = new System.Windows.Forms.CheckBox();
            this.txtImport = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.txtNTP = new System.Windows.Forms.TextBox();
            this.txtSrv1 = new System.Windows.Forms.TextBox();
            this.txtSrv2 = new System.Windows.Forms.TextBox();
            this.txtTimeZone = new System.Windows.Forms.TextBox();
            this.btnNTPSetting = new System.Windows.Forms.Button();
            this.btnProcessView = new System.Windows.Forms.Button();
            this.btnIroIro = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.cmbHvmIpH = new System.Windows.Forms.ComboBox();
            this.btnRefleshH = new System.Windows.Forms.Button();
            this.cmbProtocolH = new System.Windows.Forms.ComboBox();
            this.chkVefiryH = new System.Windows.Forms.CheckBox();
            this.chkAutoLoginH = new System.Windows.Forms.CheckBox();
            this.txtUserH = new System.Windows.Forms.TextBox();
            this.txtPassH = new System.Windows.Forms.TextBox();
            this.txtFileUserH = new System.Windows.Forms.TextBox();
            this.cmbCmdH = new System.Windows.Forms.ComboBox();
            this.btnExecuteH = new System.Windows.Forms.Button();
            this.lblCmdH = new System.Windows.Forms.Label();
            this.dgvParams = new System.Windows.Forms.DataGridView();
            this.txtResultH = new System.Windows.Forms.TextBox();
            this.btnOpenLogFolderH = new System.Windows.Forms.Button();
            this.btnOpenTestFolderH = new System.Windows.Forms.Button();
            this.textSetCookie = new System.Windows.Forms.TextBox();
            this.btSetUTCookie = new System.Windows.Forms.Button();
            this.btCookieAnalyse = new System.Windows.Forms.Button();
            this.textCookieResult = new System.Windows.Forms.TextBox();
            this.txtMonPath = new System.Windows.Forms.TextBox();
            this.btPathSelect = new System.Windows.Forms.Button();
            this.txtOutputMonDir = new System.Windows.Forms.TextBox();
            this.btMonOutputDir = new System.Windows.Forms.Button();
            this.btMonGo = new System.Windows.Forms.Button();
            this.btMonStop = new System.Windows.Forms.Button();
            this.lblCloudUser = new System.Windows.Forms.Label();
            this.lblCloudPass = new System.Windows.Forms.Label();
            this.lblRemoveUser = new System.Windows.Forms.Label();
            this.lblHvmIp = new System.Windows.Forms.Label();
            this.lblNTP = new System.Windows.Forms.Label();
            this.lblSrv1 = new System.Windows.Forms.Label();
            this.lblSrv2 = new System.Windows.Forms.Label();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.lblHvmIpH = new System.Windows.Forms.Label();
            this.lblProtocolH = new System.Windows.Forms.Label();
            this.lblUserH = new System.Windows.Forms.Label();
            this.lblPassH = new System.Windows.Forms.Label();
            this.lblFileUserH = new System.Windows.Forms.Label();
            this.lblCommandH = new System.Windows.Forms.Label();
            this.lblMonPath = new System.Windows.Forms.Label();
            this.lblMonOutput = new System.Windows.Forms.Label();
            this.clmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmInput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabDebug.SuspendLayout();
            this.tabCloud.SuspendLayout();
            this.tabNtp.SuspendLayout();
            this.tabHvmApi.SuspendLayout();
            this.tabCookie.SuspendLayout();
            this.tabMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).BeginInit();
            this.SuspendLayout();
            // 
            // tabDebug
            // 
            this.tabDebug.Controls.Add(this.tabCloud);
            this.tabDebug.Controls.Add(this.tabNtp);
            this.tabDebug.Controls.Add(this.tabHvmApi);
            this.tabDebug.Controls.Add(this.tabCookie);
            this.tabDebug.Controls.Add(this.tabMonitor);
            this.tabDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDebug.Location = new System.Drawing.Point(0, 0);
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.SelectedIndex = 0;
            this.tabDebug.Size = new System.Drawing.Size(576, 466);
            this.tabDebug.TabIndex = 0;
            // 
            // tabCloud
            // 
            this.tabCloud.Controls.Add(this.クラウドユーザ);
            this.tabCloud.Controls.Add(this.クラウドパスワード);
            this.tabCloud.Controls.Add(this.ユーザ1);
            this.tabCloud.Controls.Add(this.クラウドユーザ全取得);
            this.tabCloud.Controls.Add(this.クラウドユーザ追加登録削除);
            this.tabCloud.Controls.Add(this.ユーザ削除);
            this.tabCloud.Controls.Add(this.重複HVM名取得);
            this.tabCloud.Controls.Add(this.ヒストリー全登録);
            this.tabCloud.Controls.Add(this.lblCloudUser);
            this.tabCloud.Controls.Add(this.lblCloudPass);
            this.tabCloud.Controls.Add(this.lblRemoveUser);
            this.tabCloud.Location = new System.Drawing.Point(4, 22);
            this.tabCloud.Name = "tabCloud";
            this.tabCloud.Padding = new System.Windows.Forms.Padding(3);
            this.tabCloud.Size = new System.Drawing.Size(568, 440);
            this.tabCloud.Text = "Cloud";
            this.tabCloud.UseVisualStyleBackColor = true;
            // 
            // tabNtp
            // 
            this.tabNtp.Controls.Add(this.cmbHvmIp);
            this.tabNtp.Controls.Add(this.btnReflesh);
            this.tabNtp.Controls.Add(this.chkImport);
            this.tabNtp.Controls.Add(this.txtImport);
            this.tabNtp.Controls.Add(this.btnImport);
            this.tabNtp.Controls.Add(this.txtNTP);
            this.tabNtp.Controls.Add(this.txtSrv1);
            this.tabNtp.Controls.Add(this.txtSrv2);
            this.tabNtp.Controls.Add(this.txtTimeZone);
            this.tabNtp.Controls.Add(this.btnNTPSetting);
            this.tabNtp.Controls.Add(this.btnProcessView);
            this.tabNtp.Controls.Add(this.btnIroIro);
            this.tabNtp.Controls.Add(this.txtResult);
            this.tabNtp.Controls.Add(this.lblHvmIp);
            this.tabNtp.Controls.Add(this.lblNTP);
            this.tabNtp.Controls.Add(this.lblSrv1);
            this.tabNtp.Controls.Add(this.lblSrv2);
            this.tabNtp.Controls.Add(this.lblTimeZone);
            this.tabNtp.Location = new System.Drawing.Point(4, 22);
            this.tabNtp.Name = "tabNtp";
            this.tabNtp.Padding = new System.Windows.Forms.Padding(3);
            this.tabNtp.Size = new System.Drawing.Size(568, 440);
            this.tabNtp.Text = "HVM Time";
            this.tabNtp.UseVisualStyleBackColor = true;
            // 
            // tabHvmApi
            // 
            this.tabHvmApi.Controls.Add(this.cmbHvmIpH);
            this.tabHvmApi.Controls.Add(this.btnRefleshH);
            this.tabHvmApi.Controls.Add(this.cmbProtocolH);
            this.tabHvmApi.Controls.Add(this.chkVefiryH);
            this.tabHvmApi.Controls.Add(this.chkAutoLoginH);
            this.tabHvmApi.Controls.Add(this.txtUserH);
            this.tabHvmApi.Controls.Add(this.txtPassH);
            this.tabHvmApi.Controls.Add(this.txtFileUserH);
            this.tabHvmApi.Controls.Add(this.cmbCmdH);
            this.tabHvmApi.Controls.Add(this.btnExecuteH);
            this.tabHvmApi.Controls.Add(this.lblCmdH);
            this.tabHvmApi.Controls.Add(this.dgvParams);
            this.tabHvmApi.Controls.Add(this.txtResultH);
            this.tabHvmApi.Controls.Add(this.btnOpenLogFolderH);
            this.tabHvmApi.Controls.Add(this.btnOpenTestFolderH);
            this.tabHvmApi.Controls.Add(this.lblHvmIpH);
            this.tabHvmApi.Controls.Add(this.lblProtocolH);
            this.tabHvmApi.Controls.Add(this.lblUserH);
            this.tabHvmApi.Controls.Add(this.lblPassH);
            this.tabHvmApi.Controls.Add(this.lblFileUserH);
            this.tabHvmApi.Controls.Add(this.lblCommandH);
            this.tabHvmApi.Location = new System.Drawing.Point(4, 22);
            this.tabHvmApi.Name = "tabHvmApi";
            this.tabHvmApi.Padding = new System.Windows.Forms.Padding(3);
            this.tabHvmApi.Size = new System.Drawing.Size(568, 440);
            this.tabHvmApi.Text = "HVM API";
            this.tabHvmApi.UseVisualStyleBackColor = true;
            // 
            // tabCookie
            // 
            this.tabCookie.Controls.Add(this.textSetCookie);
            this.tabCookie.Controls.Add(this.btSetUTCookie);
            this.tabCookie.Controls.Add(this.btCookieAnalyse);
            this.tabCookie.Controls.Add(this.textCookieResult);
            this.tabCookie.Location = new System.Drawing.Point(4, 22);
            this.tabCookie.Name = "tabCookie";
            this.tabCookie.Padding = new System.Windows.Forms.Padding(3);
            this.tabCookie.Size = new System.Drawing.Size(568, 440);
            this.tabCookie.Text = "Cookie";
            this.tabCookie.UseVisualStyleBackColor = true;
            // 
            // tabMonitor
            // 
            this.tabMonitor.Controls.Add(this.txtMonPath);
            this.tabMonitor.Controls.Add(this.btPathSelect);
            this.tabMonitor.Controls.Add(this.txtOutputMonDir);
            this.tabMonitor.Controls.Add(this.btMonOutputDir);
            this.tabMonitor.Controls.Add(this.btMonGo);
            this.tabMonitor.Controls.Add(this.btMonStop);
            this.tabMonitor.Controls.Add(this.lblMonPath);
            this.tabMonitor.Controls.Add(this.lblMonOutput);
            this.tabMonitor.Location = new System.Drawing.Point(4, 22);
            this.tabMonitor.Name = "tabMonitor";
            this.tabMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabMonitor.Size = new System.Drawing.Size(568, 440);
            this.tabMonitor.Text = "Monitoring";
            this.tabMonitor.UseVisualStyleBackColor = true;
            // 
            // クラウドユーザ
            // 
            this.クラウドユーザ.Location = new System.Drawing.Point(110, 12);
            this.クラウドユーザ.Name = "クラウドユーザ";
            this.クラウドユーザ.Size = new System.Drawing.Size(160, 19);
            this.クラウドユーザ.TabIndex = 0;
            // 
            // クラウドパスワード
            // 
            this.クラウドパスワード.Location = new System.Drawing.Point(110, 37);
            this.クラウドパスワード.Name = "クラウドパスワード";
            this.クラウドパスワード.Size = new System.Drawing.Size(160, 19);
            this.クラウドパスワード.TabIndex = 1;
            // 
            // ユーザ1
            // 
            this.ユーザ1.Location = new System.Drawing.Point(110, 62);
            this.ユーザ1.Name = "ユーザ1";
            this.ユーザ1.Size = new System.Drawing.Size(160, 19);
            this.ユーザ1.TabIndex = 2;
            // 
            // クラウドユーザ全取得
            // 
            this.クラウドユーザ全取得.Location = new System.Drawing.Point(290, 10);
            this.クラウドユーザ全取得.Name = "クラウドユーザ全取得";
            this.クラウドユーザ全取得.Size = new System.Drawing.Size(200, 23);
            this.クラウドユーザ全取得.TabIndex = 3;
            this.クラウドユーザ全取得.Text = "Get All Cloud Users";
            this.クラウドユーザ全取得.UseVisualStyleBackColor = true;
            this.クラウドユーザ全取得.Click += new System.EventHandler(this.クラウドユーザ全取得_Click);
            // 
            // クラウドユーザ追加登録削除
            // 
            this.クラウドユーザ追加登録削除.Location = new System.Drawing.Point(290, 35);
            this.クラウドユーザ追加登録削除.Name = "クラウドユーザ追加登録削除";
            this.クラウドユーザ追加登録削除.Size = new System.Drawing.Size(200, 23);
            this.クラウドユーザ追加登録削除.TabIndex = 4;
            this.クラウドユーザ追加登録削除.Text = "Add Cloud User";
            this.クラウドユーザ追加登録削除.UseVisualStyleBackColor = true;
            this.クラウドユーザ追加登録削除.Click += new System.EventHandler(this.クラウドユーザ追加登録削除_Click);
            // 
            // ユーザ削除
            // 
            this.ユーザ削除.Location = new System.Drawing.Point(290, 60);
            this.ユーザ削除.Name = "ユーザ削除";
            this.ユーザ削除.Size = new System.Drawing.Size(200, 23);
            this.ユーザ削除.TabIndex = 5;
            this.ユーザ削除.Text = "Remove Cloud User";
            this.ユーザ削除.UseVisualStyleBackColor = true;
            this.ユーザ削除.Click += new System.EventHandler(this.ユーザ削除_Click);
            // 
            // 重複HVM名取得
            // 
            this.重複HVM名取得.Location = new System.Drawing.Point(290, 85);
            this.重複HVM名取得.Name = "重複HVM名取得";
            this.重複HVM名取得.Size = new System.Drawing.Size(200, 23);
            this.重複HVM名取得.TabIndex = 6;
            this.重複HVM名取得.Text = "Get Repeated LPAR Names";
            this.重複HVM名取得.UseVisualStyleBackColor = true;
            this.重複HVM名取得.Click += new System.EventHandler(this.重複HVM名取得_Click);
            // 
            // ヒストリー全登録
            // 
            this.ヒストリー全登録.Location = new System.Drawing.Point(290, 110);
            this.ヒストリー全登録.Name = "ヒストリー全登録";
            this.ヒストリー全登録.Size = new System.Drawing.Size(200, 23);
            this.ヒストリー全登録.TabIndex = 7;
            this.ヒストリー全登録.Text = "Register Sample History";
            this.ヒストリー全登録.UseVisualStyleBackColor = true;
            this.ヒストリー全登録.Click += new System.EventHandler(this.ヒストリー全登録_Click);
            // 
            // cmbHvmIp
            // 
            this.cmbHvmIp.Location = new System.Drawing.Point(110, 12);
            this.cmbHvmIp.Name = "cmbHvmIp";
            this.cmbHvmIp.Size = new System.Drawing.Size(160, 20);
            this.cmbHvmIp.TabIndex = 8;
            // 
            // btnReflesh
            // 
            this.btnReflesh.Location = new System.Drawing.Point(280, 10);
            this.btnReflesh.Name = "btnReflesh";
            this.btnReflesh.Size = new System.Drawing.Size(90, 23);
            this.btnReflesh.TabIndex = 9;
            this.btnReflesh.Text = "Refresh";
            this.btnReflesh.UseVisualStyleBackColor = true;
            this.btnReflesh.Click += new System.EventHandler(this.btnReflesh_Click);
            // 
            // chkImport
            // 
            this.chkImport.AutoSize = true;
            this.chkImport.Location = new System.Drawing.Point(12, 40);
            this.chkImport.Name = "chkImport";
            this.chkImport.Size = new System.Drawing.Size(90, 16);
            this.chkImport.TabIndex = 10;
            this.chkImport.Text = "Time Import";
            this.chkImport.UseVisualStyleBackColor = true;
            this.chkImport.CheckedChanged += new System.EventHandler(this.chkImport_CheckedChanged);
            // 
            // txtImport
            // 
            this.txtImport.Enabled = false;
            this.txtImport.Location = new System.Drawing.Point(110, 38);
            this.txtImport.Name = "txtImport";
            this.txtImport.Size = new System.Drawing.Size(160, 19);
            this.txtImport.TabIndex = 11;
            // 
            // btnImport
            // 
            this.btnImport.Enabled = false;
            this.btnImport.Location = new System.Drawing.Point(280, 36);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 23);
            this.btnImport.TabIndex = 12;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // txtNTP
            // 
            this.txtNTP.Location = new System.Drawing.Point(110, 64);
            this.txtNTP.Name = "txtNTP";
            this.txtNTP.Size = new System.Drawing.Size(160, 19);
            this.txtNTP.TabIndex = 13;
            // 
            // txtSrv1
            // 
            this.txtSrv1.Location = new System.Drawing.Point(110, 89);
            this.txtSrv1.Name = "txtSrv1";
            this.txtSrv1.Size = new System.Drawing.Size(160, 19);
            this.txtSrv1.TabIndex = 14;
            // 
            // txtSrv2
            // 
            this.txtSrv2.Location = new System.Drawing.Point(110, 114);
            this.txtSrv2.Name = "txtSrv2";
            this.txtSrv2.Size = new System.Drawing.Size(160, 19);
            this.txtSrv2.TabIndex = 15;
            // 
            // txtTimeZone
            // 
            this.txtTimeZone.Location = new System.Drawing.Point(110, 139);
            this.txtTimeZone.Name = "txtTimeZone";
            this.txtTimeZone.Size = new System.Drawing.Size(160, 19);
            this.txtTimeZone.TabIndex = 16;
            // 
            // btnNTPSetting
            // 
            this.btnNTPSetting.Location = new System.Drawing.Point(280, 137);
            this.btnNTPSetting.Name = "btnNTPSetting";
            this.btnNTPSetting.Size = new System.Drawing.Size(90, 23);
            this.btnNTPSetting.TabIndex = 17;
            this.btnNTPSetting.Text = "NTP Setting";
            this.btnNTPSetting.UseVisualStyleBackColor = true;
            this.btnNTPSetting.Click += new System.EventHandler(this.btnNTPSetting_Click);
            // 
            // btnProcessView
            // 
            this.btnProcessView.Location = new System.Drawing.Point(380, 10);
            this.btnProcessView.Name = "btnProcessView";
            this.btnProcessView.Size = new System.Drawing.Size(90, 23);
            this.btnProcessView.TabIndex = 18;
            this.btnProcessView.Text = "Process View";
            this.btnProcessView.UseVisualStyleBackColor = true;
            this.btnProcessView.Click += new System.EventHandler(this.btnProcessView_Click);
            // 
            // btnIroIro
            // 
            this.btnIroIro.Location = new System.Drawing.Point(380, 36);
            this.btnIroIro.Name = "btnIroIro";
            this.btnIroIro.Size = new System.Drawing.Size(90, 23);
            this.btnIroIro.TabIndex = 19;
            this.btnIroIro.Text = "HBA F/W Check";
            this.btnIroIro.UseVisualStyleBackColor = true;
            this.btnIroIro.Click += new System.EventHandler(this.btnIroIro_Click);
            // 
            // txtResult
            // 
            this.txtResult.Multiline = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.ReadOnly = true;
            this.txtResult.Location = new System.Drawing.Point(12, 170);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(540, 260);
            this.txtResult.TabIndex = 20;
            // 
            // cmbHvmIpH
            // 
            this.cmbHvmIpH.Location = new System.Drawing.Point(110, 12);
            this.cmbHvmIpH.Name = "cmbHvmIpH";
            this.cmbHvmIpH.Size = new System.Drawing.Size(160, 20);
            this.cmbHvmIpH.TabIndex = 21;
            // 
            // btnRefleshH
            // 
            this.btnRefleshH.Location = new System.Drawing.Point(280, 10);
            this.btnRefleshH.Name = "btnRefleshH";
            this.btnRefleshH.Size = new System.Drawing.Size(90, 23);
            this.btnRefleshH.TabIndex = 22;
            this.btnRefleshH.Text = "Refresh";
            this.btnRefleshH.UseVisualStyleBackColor = true;
            this.btnRefleshH.Click += new System.EventHandler(this.btnRefleshH_Click);
            // 
            // cmbProtocolH
            // 
            this.cmbProtocolH.Items.AddRange(new object[] { "auto", "force4byte", "force8byte", "udp", "tcp", "tls" });
            this.cmbProtocolH.Location = new System.Drawing.Point(110, 38);
            this.cmbProtocolH.Name = "cmbProtocolH";
            this.cmbProtocolH.Size = new System.Drawing.Size(160, 20);
            this.cmbProtocolH.TabIndex = 23;
            this.cmbProtocolH.Text = "auto";
            // 
            // chkVefiryH
            // 
            this.chkVefiryH.AutoSize = true;
            this.chkVefiryH.Location = new System.Drawing.Point(280, 40);
            this.chkVefiryH.Name = "chkVefiryH";
            this.chkVefiryH.Size = new System.Drawing.Size(90, 16);
            this.chkVefiryH.TabIndex = 24;
            this.chkVefiryH.Text = "Verify";
            this.chkVefiryH.UseVisualStyleBackColor = true;
            // 
            // chkAutoLoginH
            // 
            this.chkAutoLoginH.AutoSize = true;
            this.chkAutoLoginH.Location = new System.Drawing.Point(380, 40);
            this.chkAutoLoginH.Name = "chkAutoLoginH";
            this.chkAutoLoginH.Size = new System.Drawing.Size(90, 16);
            this.chkAutoLoginH.TabIndex = 25;
            this.chkAutoLoginH.Text = "Auto Login";
            this.chkAutoLoginH.UseVisualStyleBackColor = true;
            // 
            // txtUserH
            // 
            this.txtUserH.Location = new System.Drawing.Point(110, 64);
            this.txtUserH.Name = "txtUserH";
            this.txtUserH.Size = new System.Drawing.Size(160, 19);
            this.txtUserH.TabIndex = 26;
            // 
            // txtPassH
            // 
            this.txtPassH.UseSystemPasswordChar = true;
            this.txtPassH.Location = new System.Drawing.Point(110, 89);
            this.txtPassH.Name = "txtPassH";
            this.txtPassH.Size = new System.Drawing.Size(160, 19);
            this.txtPassH.TabIndex = 27;
            // 
            // txtFileUserH
            // 
            this.txtFileUserH.Location = new System.Drawing.Point(110, 114);
            this.txtFileUserH.Name = "txtFileUserH";
            this.txtFileUserH.Size = new System.Drawing.Size(160, 19);
            this.txtFileUserH.TabIndex = 28;
            // 
            // cmbCmdH
            // 
            this.cmbCmdH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCmdH.Location = new System.Drawing.Point(110, 139);
            this.cmbCmdH.Name = "cmbCmdH";
            this.cmbCmdH.Size = new System.Drawing.Size(260, 20);
            this.cmbCmdH.TabIndex = 29;
            this.cmbCmdH.SelectedIndexChanged += new System.EventHandler(this.cmbCmdH_SelectedIndexChanged);
            // 
            // btnExecuteH
            // 
            this.btnExecuteH.Location = new System.Drawing.Point(380, 137);
            this.btnExecuteH.Name = "btnExecuteH";
            this.btnExecuteH.Size = new System.Drawing.Size(90, 23);
            this.btnExecuteH.TabIndex = 30;
            this.btnExecuteH.Text = "Execute";
            this.btnExecuteH.UseVisualStyleBackColor = true;
            this.btnExecuteH.Click += new System.EventHandler(this.btnExecuteH_Click);
            // 
            // lblCmdH
            // 
            this.lblCmdH.AutoSize = false;
            this.lblCmdH.Location = new System.Drawing.Point(12, 165);
            this.lblCmdH.Name = "lblCmdH";
            this.lblCmdH.Size = new System.Drawing.Size(540, 16);
            this.lblCmdH.TabIndex = 31;
            // 
            // dgvParams
            // 
            this.dgvParams.AllowUserToAddRows = false;
            this.dgvParams.AllowUserToDeleteRows = false;
            this.dgvParams.RowHeadersVisible = false;
            this.dgvParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.clmType, this.clmName, this.clmInput });
            this.dgvParams.Location = new System.Drawing.Point(12, 185);
            this.dgvParams.Name = "dgvParams";
            this.dgvParams.Size = new System.Drawing.Size(540, 120);
            this.dgvParams.TabIndex = 32;
            // 
            // txtResultH
            // 
            this.txtResultH.Multiline = true;
            this.txtResultH.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResultH.ReadOnly = true;
            this.txtResultH.Location = new System.Drawing.Point(12, 312);
            this.txtResultH.Name = "txtResultH";
            this.txtResultH.Size = new System.Drawing.Size(540, 90);
            this.txtResultH.TabIndex = 33;
            // 
            // btnOpenLogFolderH
            // 
            this.btnOpenLogFolderH.Location = new System.Drawing.Point(12, 408);
            this.btnOpenLogFolderH.Name = "btnOpenLogFolderH";
            this.btnOpenLogFolderH.Size = new System.Drawing.Size(130, 23);
            this.btnOpenLogFolderH.TabIndex = 34;
            this.btnOpenLogFolderH.Text = "Open Log Folder";
            this.btnOpenLogFolderH.UseVisualStyleBackColor = true;
            this.btnOpenLogFolderH.Click += new System.EventHandler(this.btnOpenLogFolderH_Click);
            // 
            // btnOpenTestFolderH
            // 
            this.btnOpenTestFolderH.Location = new System.Drawing.Point(150, 408);
            this.btnOpenTestFolderH.Name = "btnOpenTestFolderH";
            this.btnOpenTestFolderH.Size = new System.Drawing.Size(130, 23);
            this.btnOpenTestFolderH.TabIndex = 35;
            this.btnOpenTestFolderH.Text = "Open TestData Folder";
            this.btnOpenTestFolderH.UseVisualStyleBackColor = true;
            this.btnOpenTestFolderH.Click += new System.EventHandler(this.btnOpenTestFolderH_Click);
            // 
            // textSetCookie
            // 
            this.textSetCookie.Multiline = true;
            this.textSetCookie.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textSetCookie.Location = new System.Drawing.Point(12, 12);
            this.textSetCookie.Name = "textSetCookie";
            this.textSetCookie.Size = new System.Drawing.Size(540, 180);
            this.textSetCookie.TabIndex = 36;
            // 
            // btSetUTCookie
            // 
            this.btSetUTCookie.Location = new System.Drawing.Point(12, 198);
            this.btSetUTCookie.Name = "btSetUTCookie";
            this.btSetUTCookie.Size = new System.Drawing.Size(130, 23);
            this.btSetUTCookie.TabIndex = 37;
            this.btSetUTCookie.Text = "Sample Set-Cookie";
            this.btSetUTCookie.UseVisualStyleBackColor = true;
            this.btSetUTCookie.Click += new System.EventHandler(this.btSetUTCookie_Click);
            // 
            // btCookieAnalyse
            // 
            this.btCookieAnalyse.Location = new System.Drawing.Point(150, 198);
            this.btCookieAnalyse.Name = "btCookieAnalyse";
            this.btCookieAnalyse.Size = new System.Drawing.Size(130, 23);
            this.btCookieAnalyse.TabIndex = 38;
            this.btCookieAnalyse.Text = "Analyse";
            this.btCookieAnalyse.UseVisualStyleBackColor = true;
            this.btCookieAnalyse.Click += new System.EventHandler(this.btCookieAnalyse_Click);
            // 
            // textCookieResult
            // 
            this.textCookieResult.Multiline = true;
            this.textCookieResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textCookieResult.ReadOnly = true;
            this.textCookieResult.Location = new System.Drawing.Point(12, 228);
            this.textCookieResult.Name = "textCookieResult";
            this.textCookieResult.Size = new System.Drawing.Size(540, 200);
            this.textCookieResult.TabIndex = 39;
            // 
            // txtMonPath
            // 
            this.txtMonPath.Location = new System.Drawing.Point(110, 12);
            this.txtMonPath.Name = "txtMonPath";
            this.txtMonPath.Size = new System.Drawing.Size(340, 19);
            this.txtMonPath.TabIndex = 40;
            // 
            // btPathSelect
            // 
            this.btPathSelect.Location = new System.Drawing.Point(460, 10);
            this.btPathSelect.Name = "btPathSelect";
            this.btPathSelect.Size = new System.Drawing.Size(90, 23);
            this.btPathSelect.TabIndex = 41;
            this.btPathSelect.Text = "...";
            this.btPathSelect.UseVisualStyleBackColor = true;
            this.btPathSelect.Click += new System.EventHandler(this.btPathSelect_Click);
            // 
            // txtOutputMonDir
            // 
            this.txtOutputMonDir.Location = new System.Drawing.Point(110, 38);
            this.txtOutputMonDir.Name = "txtOutputMonDir";
            this.txtOutputMonDir.Size = new System.Drawing.Size(340, 19);
            this.txtOutputMonDir.TabIndex = 42;
            // 
            // btMonOutputDir
            // 
            this.btMonOutputDir.Location = new System.Drawing.Point(460, 36);
            this.btMonOutputDir.Name = "btMonOutputDir";
            this.btMonOutputDir.Size = new System.Drawing.Size(90, 23);
            this.btMonOutputDir.TabIndex = 43;
            this.btMonOutputDir.Text = "...";
            this.btMonOutputDir.UseVisualStyleBackColor = true;
            this.btMonOutputDir.Click += new System.EventHandler(this.btMonOutputDir_Click);
            // 
            // btMonGo
            // 
            this.btMonGo.Location = new System.Drawing.Point(110, 66);
            this.btMonGo.Name = "btMonGo";
            this.btMonGo.Size = new System.Drawing.Size(90, 23);
            this.btMonGo.TabIndex = 44;
            this.btMonGo.Text = "Go";
            this.btMonGo.UseVisualStyleBackColor = true;
            this.btMonGo.Click += new System.EventHandler(this.btMonGo_Click);
            // 
            // btMonStop
            // 
            this.btMonStop.Location = new System.Drawing.Point(210, 66);
            this.btMonStop.Name = "btMonStop";
            this.btMonStop.Size = new System.Drawing.Size(90, 23);
            this.btMonStop.TabIndex = 45;
            this.btMonStop.Text = "Stop";
            this.btMonStop.UseVisualStyleBackColor = true;
            this.btMonStop.Click += new System.EventHandler(this.btMonStop_Click);
            // 
            // clmType
            // 
            this.clmType.HeaderText = "Type";
            this.clmType.Name = "clmType";
            this.clmType.ReadOnly = true;
            this.clmType.Width = 150;
            // 
            // clmName
            // 
            this.clmName.HeaderText = "Name";
            this.clmName.Name = "clmName";
            this.clmName.ReadOnly = true;
            this.clmName.Width = 150;
            // 
            // clmInput
            // 
            this.clmInput.HeaderText = "Input";
            this.clmInput.Name = "clmInput";
            this.clmInput.Width = 230;
            // 
            // lblCloudUser
            // 
            this.lblCloudUser.AutoSize = true;
            this.lblCloudUser.Location = new System.Drawing.Point(12, 15);
            this.lblCloudUser.Name = "lblCloudUser";
            this.lblCloudUser.Text = "Cloud User :";
            // 
            // lblCloudPass
            // 
            this.lblCloudPass.AutoSize = true;
            this.lblCloudPass.Location = new System.Drawing.Point(12, 40);
            this.lblCloudPass.Name = "lblCloudPass";
            this.lblCloudPass.Text = "Password :";
            // 
            // lblRemoveUser
            // 
            this.lblRemoveUser.AutoSize = true;
            this.lblRemoveUser.Location = new System.Drawing.Point(12, 65);
            this.lblRemoveUser.Name = "lblRemoveUser";
            this.lblRemoveUser.Text = "Remove User :";
            // 
            // lblHvmIp
            // 
            this.lblHvmIp.AutoSize = true;
            this.lblHvmIp.Location = new System.Drawing.Point(12, 15);
            this.lblHvmIp.Name = "lblHvmIp";
            this.lblHvmIp.Text = "HVM IP :";
            // 
            // lblNTP
            // 
            this.lblNTP.AutoSize = true;
            this.lblNTP.Location = new System.Drawing.Point(12, 67);
            this.lblNTP.Name = "lblNTP";
            this.lblNTP.Text = "NTP :";
            // 
            // lblSrv1
            // 
            this.lblSrv1.AutoSize = true;
            this.lblSrv1.Location = new System.Drawing.Point(12, 92);
            this.lblSrv1.Name = "lblSrv1";
            this.lblSrv1.Text = "NTP Server1 :";
            // 
            // lblSrv2
            // 
            this.lblSrv2.AutoSize = true;
            this.lblSrv2.Location = new System.Drawing.Point(12, 117);
            this.lblSrv2.Name = "lblSrv2";
            this.lblSrv2.Text = "NTP Server2 :";
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.AutoSize = true;
            this.lblTimeZone.Location = new System.Drawing.Point(12, 142);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Text = "Time Zone :";
            // 
            // lblHvmIpH
            // 
            this.lblHvmIpH.AutoSize = true;
            this.lblHvmIpH.Location = new System.Drawing.Point(12, 15);
            this.lblHvmIpH.Name = "lblHvmIpH";
            this.lblHvmIpH.Text = "HVM IP :";
            // 
            // lblProtocolH
            // 
            this.lblProtocolH.AutoSize = true;
            this.lblProtocolH.Location = new System.Drawing.Point(12, 41);
            this.lblProtocolH.Name = "lblProtocolH";
            this.lblProtocolH.Text = "Protocol :";
            // 
            // lblUserH
            // 
            this.lblUserH.AutoSize = true;
            this.lblUserH.Location = new System.Drawing.Point(12, 67);
            this.lblUserH.Name = "lblUserH";
            this.lblUserH.Text = "User ID :";
            // 
            // lblPassH
            // 
            this.lblPassH.AutoSize = true;
            this.lblPassH.Location = new System.Drawing.Point(12, 92);
            this.lblPassH.Name = "lblPassH";
            this.lblPassH.Text = "Password :";
            // 
            // lblFileUserH
            // 
            this.lblFileUserH.AutoSize = true;
            this.lblFileUserH.Location = new System.Drawing.Point(12, 117);
            this.lblFileUserH.Name = "lblFileUserH";
            this.lblFileUserH.Text = "File User :";
            // 
            // lblCommandH
            // 
            this.lblCommandH.AutoSize = true;
            this.lblCommandH.Location = new System.Drawing.Point(12, 142);
            this.lblCommandH.Name = "lblCommandH";
            this.lblCommandH.Text = "Command :";
            // 
            // lblMonPath
            // 
            this.lblMonPath.AutoSize = true;
            this.lblMonPath.Location = new System.Drawing.Point(12, 15);
            this.lblMonPath.Name = "lblMonPath";
            this.lblMonPath.Text = "Log Folder :";
            // 
            // lblMonOutput
            // 
            this.lblMonOutput.AutoSize = true;
            this.lblMonOutput.Location = new System.Drawing.Point(12, 41);
            this.lblMonOutput.Name = "lblMonOutput";
            this.lblMonOutput.Text = "Output Folder :";
            // 
            // FormDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 466);
            this.Controls.Add(this.tabDebug);
            this.Name = "FormDebug";
            this.Text = "Debug";
            this.tabDebug.ResumeLayout(false);
            this.tabCloud.ResumeLayout(false);
            this.tabCloud.PerformLayout();
            this.tabNtp.ResumeLayout(false);
            this.tabNtp.PerformLayout();
            this.tabHvmApi.ResumeLayout(false);
            this.tabHvmApi.PerformLayout();
            this.tabCookie.ResumeLayout(false);
            this.tabCookie.PerformLayout();
            this.tabMonitor.ResumeLayout(false);
            this.tabMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabDebug;
        private System.Windows.Forms.TabPage tabCloud;
        private System.Windows.Forms.TabPage tabNtp;
        private System.Windows.Forms.TabPage tabHvmApi;
        private System.Windows.Forms.TabPage tabCookie;
        private System.Windows.Forms.TabPage tabMonitor;
        private System.Windows.Forms.TextBox クラウドユーザ;
        private System.Windows.Forms.TextBox クラウドパスワード;
        private System.Windows.Forms.TextBox ユーザ1;
        private System.Windows.Forms.Button クラウドユーザ全取得;
        private System.Windows.Forms.Button クラウドユーザ追加登録削除;
        private System.Windows.Forms.Button ユーザ削除;
        private System.Windows.Forms.Button 重複HVM名取得;
        private System.Windows.Forms.Button ヒストリー全登録;
        private System.Windows.Forms.ComboBox cmbHvmIp;
        private System.Windows.Forms.Button btnReflesh;
        private System.Windows.Forms.CheckBox chkImport;
        private System.Windows.Forms.TextBox txtImport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.TextBox txtNTP;
        private System.Windows.Forms.TextBox txtSrv1;
        private System.Windows.Forms.TextBox txtSrv2;
        private System.Windows.Forms.TextBox txtTimeZone;
        private System.Windows.Forms.Button btnNTPSetting;
        private System.Windows.Forms.Button btnProcessView;
        private System.Windows.Forms.Button btnIroIro;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.ComboBox cmbHvmIpH;
        private System.Windows.Forms.Button btnRefleshH;
        private System.Windows.Forms.ComboBox cmbProtocolH;
        private System.Windows.Forms.CheckBox chkVefiryH;
        private System.Windows.Forms.CheckBox chkAutoLoginH;
        private System.Windows.Forms.TextBox txtUserH;
        private System.Windows.Forms.TextBox txtPassH;
        private System.Windows.Forms.TextBox txtFileUserH;
        private System.Windows.Forms.ComboBox cmbCmdH;
        private System.Windows.Forms.Button btnExecuteH;
        private System.Windows.Forms.Label lblCmdH;
        private System.Windows.Forms.DataGridView dgvParams;
        private System.Windows.Forms.TextBox txtResultH;
        private System.Windows.Forms.Button btnOpenLogFolderH;
        private System.Windows.Forms.Button btnOpenTestFolderH;
        private System.Windows.Forms.TextBox textSetCookie;
        private System.Windows.Forms.Button btSetUTCookie;
        private System.Windows.Forms.Button btCookieAnalyse;
        private System.Windows.Forms.TextBox textCookieResult;
        private System.Windows.Forms.TextBox txtMonPath;
        private System.Windows.Forms.Button btPathSelect;
        private System.Windows.Forms.TextBox txtOutputMonDir;
        private System.Windows.Forms.Button btMonOutputDir;
        private System.Windows.Forms.Button btMonGo;
        private System.Windows.Forms.Button btMonStop;
        private System.Windows.Forms.Label lblCloudUser;
        private System.Windows.Forms.Label lblCloudPass;
        private System.Windows.Forms.Label lblRemoveUser;
        private System.Windows.Forms.Label lblHvmIp;
        private System.Windows.Forms.Label lblNTP;
        private System.Windows.Forms.Label lblSrv1;
        private System.Windows.Forms.Label lblSrv2;
        private System.Windows.Forms.Label lblTimeZone;
        private System.Windows.Forms.Label lblHvmIpH;
        private System.Windows.Forms.Label lblProtocolH;
        private System.Windows.Forms.Label lblUserH;
        private System.Windows.Forms.Label lblPassH;
        private System.Windows.Forms.Label lblFileUserH;
        private System.Windows.Forms.Label lblCommandH;
        private System.Windows.Forms.Label lblMonPath;
        private System.Windows.Forms.Label lblMonOutput;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmInput;
    }
}
