namespace ZalroDex.Planning.UserForm {
    /// <summary>
    ///   メインフレーム(FRM_Main)の宣言部分
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form, ZalroDex.Common.UserForm.IFormPrgBar {
        #region システム定義
        /// <summary>
        ///   コントロールの初期化
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPageLogin = new System.Windows.Forms.TabPage();
            this.btnLogin = new System.Windows.Forms.Button();
            this.grpBoxLogin = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.tabPageProfile = new System.Windows.Forms.TabPage();
            this.grpConfigMenu = new System.Windows.Forms.GroupBox();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btStartUpHvm = new System.Windows.Forms.Button();
            this.btnCompositionDetection = new System.Windows.Forms.Button();
            this.btnCompRefresh = new System.Windows.Forms.Button();
            this.btnCompositionDel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeCompositionSystem = new System.Windows.Forms.TreeView();
            this.dgvCompositionSystem = new System.Windows.Forms.DataGridView();
            this.tabPageLparConf = new System.Windows.Forms.TabPage();
            this.lparConfigPanel1 = new ZalroDex.LparConf.LPARConfigPanel();
            this.tabPageMonitor = new System.Windows.Forms.TabPage();
            this.gMonHvmList = new System.Windows.Forms.GroupBox();
            this.gSettings = new System.Windows.Forms.GroupBox();
            this.btSystemSetting = new System.Windows.Forms.Button();
            this.btMonLogManage = new System.Windows.Forms.Button();
            this.btMonSetIntvl = new System.Windows.Forms.Button();
            this.btMonDelHvm = new System.Windows.Forms.Button();
            this.gOpe = new System.Windows.Forms.GroupBox();
            this.btMonStart = new System.Windows.Forms.Button();
            this.btMonStop = new System.Windows.Forms.Button();
            this.btMonAddHvm = new System.Windows.Forms.Button();
            this.gViewer = new System.Windows.Forms.GroupBox();
            this.btHTFileView = new System.Windows.Forms.Button();
            this.btHTView = new System.Windows.Forms.Button();
            this.btRTView = new System.Windows.Forms.Button();
            this.dgvMonHvmList = new System.Windows.Forms.DataGridView();
            this.Target = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.HvmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HvmIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MonitorStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Interval = new System.Windows.Forms.DataGridViewButtonColumn();
            this.MonitorStart = new System.Windows.Forms.DataGridViewButtonDisableColumn();
            this.MonitorStop = new System.Windows.Forms.DataGridViewButtonDisableColumn();
            this.View = new System.Windows.Forms.DataGridViewButtonColumn();
            this.HistoryView = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Information = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LogManegement = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SystemManegement = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LogAutoClearEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogAutoBackUpEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogAutoAverageEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThresholdEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageViewer = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeSystem = new System.Windows.Forms.TreeView();
            this.dgvSystemConf = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnViewRefresh = new System.Windows.Forms.Button();
            this.cboSystem = new System.Windows.Forms.ComboBox();
            this.btnViewEdit = new System.Windows.Forms.Button();
            this.btnConfigList = new System.Windows.Forms.Button();
            this.btnConfigView = new System.Windows.Forms.Button();
            this.tabPageMigration = new System.Windows.Forms.TabPage();
            this.grpBoxMigrationHistory = new System.Windows.Forms.GroupBox();
            this.dgvMigraHistory = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultImg = new System.Windows.Forms.DataGridViewImageColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSrc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHisEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkHistoryList = new System.Windows.Forms.CheckBox();
            this.listViewMigraHitory = new System.Windows.Forms.ListView();
            this.grpBoxMigrationMenu = new System.Windows.Forms.GroupBox();
            this.btnSingleMigration = new System.Windows.Forms.Button();
            this.grpBoxExecute = new System.Windows.Forms.GroupBox();
            this.btnMigration = new System.Windows.Forms.Button();
            this.btnMultiMigration = new System.Windows.Forms.Button();
            this.btnRegisterWWN = new System.Windows.Forms.Button();
            this.btnSetMigraPath = new System.Windows.Forms.Button();
            this.grpBoxMode = new System.Windows.Forms.GroupBox();
            this.rbtnCMainte = new System.Windows.Forms.RadioButton();
            this.rbtnShutdown = new System.Windows.Forms.RadioButton();
            this.btnReverseMigration = new System.Windows.Forms.Button();
            this.btnScheduleMigration = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCMainte = new System.Windows.Forms.Button();
            this.NoJavaLabel = new System.Windows.Forms.Label();
            this.NoJavaPic = new System.Windows.Forms.PictureBox();
            this.tabPageSizing = new System.Windows.Forms.TabPage();
            this.grpBoxServerStatistics = new System.Windows.Forms.GroupBox();
            this.picStsStatus = new System.Windows.Forms.PictureBox();
            this.btnDoCollect = new System.Windows.Forms.Button();
            this.grpBoxCondition = new System.Windows.Forms.GroupBox();
            this.btnViewSizingCondition = new System.Windows.Forms.Button();
            this.btnViewSizingAlgorithm = new System.Windows.Forms.Button();
            this.grpBoxSrvDatfile = new System.Windows.Forms.GroupBox();
            this.btnCopyServerListRow = new System.Windows.Forms.Button();
            this.btnDelServerListRow = new System.Windows.Forms.Button();
            this.btnImportServerList = new System.Windows.Forms.Button();
            this.btnAddServerListRow = new System.Windows.Forms.Button();
            this.grpBoxSizing = new System.Windows.Forms.GroupBox();
            this.btnViewSizingResult = new System.Windows.Forms.Button();
            this.btnDoAddSizing = new System.Windows.Forms.Button();
            this.btnDoSizing = new System.Windows.Forms.Button();
            this.grpBoxServerGroup = new System.Windows.Forms.GroupBox();
            this.btnSaveServerGroup = new System.Windows.Forms.Button();
            this.btnSelectServerGroup = new System.Windows.Forms.Button();
            this.cmbServerGroup = new System.Windows.Forms.ComboBox();
            this.grpBoxSizingAction = new System.Windows.Forms.GroupBox();
            this.btnDeleteActionName = new System.Windows.Forms.Button();
            this.lblSizingActionName = new System.Windows.Forms.Label();
            this.cmbSizingActionName = new System.Windows.Forms.ComboBox();
            this.btnSelectActionName = new System.Windows.Forms.Button();
            this.btnSaveActionName = new System.Windows.Forms.Button();
            this.grpBoxServerGroupList = new System.Windows.Forms.GroupBox();
            this.grpBoxDispItm = new System.Windows.Forms.GroupBox();
            this.chkMemory = new System.Windows.Forms.CheckBox();
            this.chkCPU = new System.Windows.Forms.CheckBox();
            this.chkDisk = new System.Windows.Forms.CheckBox();
            this.chkNIC = new System.Windows.Forms.CheckBox();
            this.chkCnd = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.grpBoxBatchSetting = new System.Windows.Forms.GroupBox();
            this.btnViewNICDetail = new System.Windows.Forms.Button();
            this.btnViewDiskDetail = new System.Windows.Forms.Button();
            this.btnViewSeverGroup = new System.Windows.Forms.Button();
            this.spltCtrServerList = new System.Windows.Forms.SplitContainer();
            this.dtGrdVwServerGroupList = new System.Windows.Forms.DataGridView();
            this.btnDelDetailList = new System.Windows.Forms.Button();
            this.btnAddDetailList = new System.Windows.Forms.Button();
            this.lblDetailList = new System.Windows.Forms.Label();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.colSrvName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDispSrvName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNICName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNICBand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNICMaxUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNICAveUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiskGb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiskMaxUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiskAveUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAllRemove = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.tabPageFWUpdate = new System.Windows.Forms.TabPage();
            this.fW_UpdateStart_UC1 = new ZalroDex.FWUpdate.UC.FW_UpdateStart_UC();
            this.tabPageCloud = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ctrl_OpMenuHvmWeb = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.ctrl_OpMenuCloudTcpSetting = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.ctrl_OpMenuCloudService = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.ctrl_OpMenuCloud = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbServiceStatus = new System.Windows.Forms.Label();
            this.btnRLCUpdate = new System.Windows.Forms.Button();
            this.tabPageSolution = new System.Windows.Forms.TabPage();
            this.ctrl_OpMenuEasyStartHistory = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.ctrl_OpMenuEasyStart = new ZalroDex.LparOpe.Ctrl_OperationMenu();
            this.dtHvmInfoDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.folderBrowserDialogServerList = new System.Windows.Forms.FolderBrowserDialog();
            this.btnEnd = new System.Windows.Forms.Button();
            this.menuStripFormMain = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthorityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productActivationPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.getLogsGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.singleDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.packetDumpPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyDebuggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDebug = new System.Windows.Forms.ToolStripSeparator();
            this.folderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTestData = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonDisableColumn1 = new System.Windows.Forms.DataGridViewButtonDisableColumn();
            this.dataGridViewButtonDisableColumn2 = new System.Windows.Forms.DataGridViewButtonDisableColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ctxtMuStripServerList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageListViewer = new System.Windows.Forms.ImageList(this.components);
            this.imageListConfiguration = new System.Windows.Forms.ImageList(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.Main_StatusStrip = new System.Windows.Forms.StatusStrip();
            this.MainStatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.MainStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSplitter1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListStatistics = new System.Windows.Forms.ImageList(this.components);
            this.imgLstLevel = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabMain.SuspendLayout();
            this.tabPageLogin.SuspendLayout();
            this.grpBoxLogin.SuspendLayout();
            this.tabPageProfile.SuspendLayout();
            this.grpConfigMenu.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompositionSystem)).BeginInit();
            this.tabPageLparConf.SuspendLayout();
            this.tabPageMonitor.SuspendLayout();
            this.gMonHvmList.SuspendLayout();
            this.gSettings.SuspendLayout();
            this.gOpe.SuspendLayout();
            this.gViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonHvmList)).BeginInit();
            this.tabPageViewer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSystemConf)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPageMigration.SuspendLayout();
            this.grpBoxMigrationHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMigraHistory)).BeginInit();
            this.grpBoxMigrationMenu.SuspendLayout();
            this.grpBoxExecute.SuspendLayout();
            this.grpBoxMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoJavaPic)).BeginInit();
            this.tabPageSizing.SuspendLayout();
            this.grpBoxServerStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStsStatus)).BeginInit();
            this.grpBoxCondition.SuspendLayout();
            this.grpBoxSrvDatfile.SuspendLayout();
            this.grpBoxSizing.SuspendLayout();
            this.grpBoxServerGroup.SuspendLayout();
            this.grpBoxSizingAction.SuspendLayout();
            this.grpBoxServerGroupList.SuspendLayout();
            this.grpBoxDispItm.SuspendLayout();
            this.grpBoxBatchSetting.SuspendLayout();
            this.spltCtrServerList.Panel1.SuspendLayout();
            this.spltCtrServerList.Panel2.SuspendLayout();
            this.spltCtrServerList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGrdVwServerGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.tabPageFWUpdate.SuspendLayout();
            this.tabPageCloud.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabPageSolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtHvmInfoDataTableBindingSource)).BeginInit();
            this.menuStripFormMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.Main_StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabMain.Controls.Add(this.tabPageLogin);
            this.tabMain.Controls.Add(this.tabPageProfile);
            this.tabMain.Controls.Add(this.tabPageLparConf);
            this.tabMain.Controls.Add(this.tabPageMonitor);
            this.tabMain.Controls.Add(this.tabPageViewer);
            this.tabMain.Controls.Add(this.tabPageMigration);
            this.tabMain.Controls.Add(this.tabPageSizing);
            this.tabMain.Controls.Add(this.tabPageFWUpdate);
            this.tabMain.Controls.Add(this.tabPageCloud);
            this.tabMain.Controls.Add(this.tabPageSolution);
            this.tabMain.Location = new System.Drawing.Point(0, 60);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(788, 477);
            this.tabMain.TabIndex = 1;
            // 
            // tabPageLogin
            // 
            this.tabPageLogin.Controls.Add(this.btnLogin);
            this.tabPageLogin.Controls.Add(this.grpBoxLogin);
            this.tabPageLogin.Location = new System.Drawing.Point(4, 22);
            this.tabPageLogin.Name = "tabPageLogin";
            this.tabPageLogin.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLogin.Size = new System.Drawing.Size(780, 451);
            this.tabPageLogin.TabIndex = 0;
            this.tabPageLogin.Text = CAPTION_TABPAGE_LOGIN;
            this.tabPageLogin.UseVisualStyleBackColor = true;
            this.tabPageLogin.Click += new System.EventHandler(this.tabPageLogin_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(686, 416);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = CAPTION_TABPAGE_LOGIN;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // grpBoxLogin
            // 
            this.grpBoxLogin.Controls.Add(this.textBox1);
            this.grpBoxLogin.Controls.Add(this.txtUserID);
            this.grpBoxLogin.Controls.Add(this.lblPassword);
            this.grpBoxLogin.Controls.Add(this.lblUserID);
            this.grpBoxLogin.Location = new System.Drawing.Point(21, 24);
            this.grpBoxLogin.Name = "grpBoxLogin";
            this.grpBoxLogin.Size = new System.Drawing.Size(289, 88);
            this.grpBoxLogin.TabIndex = 0;
            this.grpBoxLogin.TabStop = false;
            this.grpBoxLogin.Text = CAPTION_TABPAGE_LOGIN;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(86, 52);
            this.textBox1.MaxLength = 32;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(165, 19);
            this.textBox1.TabIndex = 1;
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(86, NUMOF_DATATABLE_COLUMN);
            this.txtUserID.MaxLength = 32;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(165, 19);
            this.txtUserID.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(17, 55);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(60, 12);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password :";
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(16, 29);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(50, 12);
            this.lblUserID.TabIndex = 0;
            this.lblUserID.Text = "User ID :";
            // 
            // tabPageProfile
            // 
            this.tabPageProfile.Controls.Add(this.grpConfigMenu);
            this.tabPageProfile.Controls.Add(this.groupBox3);
            this.tabPageProfile.Location = new System.Drawing.Point(4, 22);
            this.tabPageProfile.Name = "tabPageProfile";
            this.tabPageProfile.Size = new System.Drawing.Size(780, 451);
            this.tabPageProfile.TabIndex = 5;
            this.tabPageProfile.Text = CAPTION_TABPAGE_COMPOSITION;
            this.tabPageProfile.UseVisualStyleBackColor = true;
            // 
            // grpConfigMenu
            // 
            this.grpConfigMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpConfigMenu.Controls.Add(this.btnRestore);
            this.grpConfigMenu.Controls.Add(this.btnBackup);
            this.grpConfigMenu.Controls.Add(this.btStartUpHvm);
            this.grpConfigMenu.Controls.Add(this.btnCompositionDetection);
            this.grpConfigMenu.Controls.Add(this.btnCompRefresh);
            this.grpConfigMenu.Controls.Add(this.btnCompositionDel);
            this.grpConfigMenu.Location = new System.Drawing.Point(7, 6);
            this.grpConfigMenu.Name = "grpConfigMenu";
            this.grpConfigMenu.Size = new System.Drawing.Size(768, 45);
            this.grpConfigMenu.TabIndex = 0;
            this.grpConfigMenu.TabStop = false;
            this.grpConfigMenu.Text = "Menu";
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(350, 14);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(87, 23);
            this.btnRestore.TabIndex = 3;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Visible = false;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(257, 14);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(87, 23);
            this.btnBackup.TabIndex = 2;
            this.btnBackup.Text = "Backup";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Visible = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btStartUpHvm
            // 
            this.btStartUpHvm.Location = new System.Drawing.Point(549, 14);
            this.btStartUpHvm.Name = "btStartUpHvm";
            this.btStartUpHvm.Size = new System.Drawing.Size(87, 23);
            this.btStartUpHvm.TabIndex = 3;
            this.btStartUpHvm.Text = "Startup HVM";
            this.btStartUpHvm.UseVisualStyleBackColor = true;
            this.btStartUpHvm.Visible = false;
            this.btStartUpHvm.Click += new System.EventHandler(this.btStartUpHvm_Click);
            // 
            // btnCompositionDetection
            // 
            this.btnCompositionDetection.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCompositionDetection.Location = new System.Drawing.Point(6, 14);
            this.btnCompositionDetection.Name = "btnCompositionDetection";
            this.btnCompositionDetection.Size = new System.Drawing.Size(87, 23);
            this.btnCompositionDetection.TabIndex = 0;
            this.btnCompositionDetection.Text = "Add";
            this.btnCompositionDetection.UseVisualStyleBackColor = true;
            this.btnCompositionDetection.Click += new System.EventHandler(this.btnCompositionDetection_Click);
            // 
            // btnCompRefresh
            // 
            this.btnCompRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompRefresh.Location = new System.Drawing.Point(642, 14);
            this.btnCompRefresh.Name = "btnCompRefresh";
            this.btnCompRefresh.Size = new System.Drawing.Size(120, 23);
            this.btnCompRefresh.TabIndex = 4;
            this.btnCompRefresh.Text = bt_UPDATE_TEXT;
            this.btnCompRefresh.UseVisualStyleBackColor = true;
            this.btnCompRefresh.Click += new System.EventHandler(this.btnCompRefresh_Click);
            // 
            // btnCompositionDel
            // 
            this.btnCompositionDel.Location = new System.Drawing.Point(99, 14);
            this.btnCompositionDel.Name = "btnCompositionDel";
            this.btnCompositionDel.Size = new System.Drawing.Size(87, 23);
            this.btnCompositionDel.TabIndex = 1;
            this.btnCompositionDel.Text = "Delete";
            this.btnCompositionDel.UseVisualStyleBackColor = true;
            this.btnCompositionDel.Click += new System.EventHandler(this.btnCompositionDel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.splitContainer2);
            this.groupBox3.Location = new System.Drawing.Point(7, 57);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(768, 389);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "System Configuration";
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 15);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeCompositionSystem);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgvCompositionSystem);
            this.splitContainer2.Size = new System.Drawing.Size(762, 371);
            this.splitContainer2.SplitterDistance = 258;
            this.splitContainer2.SplitterWidth = 10;
            this.splitContainer2.TabIndex = 5;
            // 
            // treeCompositionSystem
            // 
            this.treeCompositionSystem.CheckBoxes = true;
            this.treeCompositionSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeCompositionSystem.ItemHeight = 16;
            this.treeCompositionSystem.Location = new System.Drawing.Point(0, 0);
            this.treeCompositionSystem.Name = "treeCompositionSystem";
            this.treeCompositionSystem.ShowNodeToolTips = true;
            this.treeCompositionSystem.Size = new System.Drawing.Size(254, 367);
            this.treeCompositionSystem.TabIndex = 0;
            this.treeCompositionSystem.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeCompositionSystem_AfterCheck);
            this.treeCompositionSystem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeCompositionSystem_AfterSelect);
            // 
            // dgvCompositionSystem
            // 
            this.dgvCompositionSystem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.dgvCompositionSystem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCompositionSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCompositionSystem.Location = new System.Drawing.Point(0, 0);
            this.dgvCompositionSystem.Name = "dgvCompositionSystem";
            this.dgvCompositionSystem.RowTemplate.Height = 21;
            this.dgvCompositionSystem.Size = new System.Drawing.Size(490, 367);
            this.dgvCompositionSystem.TabIndex = 0;
            // 
            // tabPageLparConf
            // 
            this.tabPageLparConf.Controls.Add(this.lparConfigPanel1);
            this.tabPageLparConf.Location = new System.Drawing.Point(4, 22);
            this.tabPageLparConf.Name = "tabPageLparConf";
            this.tabPageLparConf.Size = new System.Drawing.Size(780, 451);
            this.tabPageLparConf.TabIndex = 6;
            this.tabPageLparConf.Text = "LPAR Configuration";
            this.tabPageLparConf.UseVisualStyleBackColor = true;
            // 
            // lparConfigPanel1
            // 
            this.lparConfigPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lparConfigPanel1.Location = new System.Drawing.Point(0, 0);
            this.lparConfigPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.lparConfigPanel1.Name = "lparConfigPanel1";
            this.lparConfigPanel1.Size = new System.Drawing.Size(780, 451);
            this.lparConfigPanel1.TabIndex = 0;
            // 
            // tabPageMonitor
            // 
            this.tabPageMonitor.Controls.Add(this.gMonHvmList);
            this.tabPageMonitor.Location = new System.Drawing.Point(4, 22);
            this.tabPageMonitor.Name = "tabPageMonitor";
            this.tabPageMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMonitor.Size = new System.Drawing.Size(780, 451);
            this.tabPageMonitor.TabIndex = 2;
            this.tabPageMonitor.Text = "Monitor";
            this.tabPageMonitor.UseVisualStyleBackColor = true;
            // 
            // gMonHvmList
            // 
            this.gMonHvmList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gMonHvmList.Controls.Add(this.gSettings);
            this.gMonHvmList.Controls.Add(this.btMonDelHvm);
            this.gMonHvmList.Controls.Add(this.gOpe);
            this.gMonHvmList.Controls.Add(this.btMonAddHvm);
            this.gMonHvmList.Controls.Add(this.gViewer);
            this.gMonHvmList.Controls.Add(this.dgvMonHvmList);
            this.gMonHvmList.Location = new System.Drawing.Point(3, 6);
            this.gMonHvmList.Name = "gMonHvmList";
            this.gMonHvmList.Size = new System.Drawing.Size(768, 440);
            this.gMonHvmList.TabIndex = 0;
            this.gMonHvmList.TabStop = false;
            this.gMonHvmList.Text = "HVM List";
            // 
            // gSettings
            // 
            this.gSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gSettings.Controls.Add(this.btSystemSetting);
            this.gSettings.Controls.Add(this.btMonLogManage);
            this.gSettings.Controls.Add(this.btMonSetIntvl);
            this.gSettings.Location = new System.Drawing.Point(661, 18);
            this.gSettings.Name = "gSettings";
            this.gSettings.Size = new System.Drawing.Size(100, 107);
            this.gSettings.TabIndex = 1;
            this.gSettings.TabStop = false;
            this.gSettings.Text = "List Operation";
            // 
            // btSystemSetting
            // 
            this.btSystemSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSystemSetting.Location = new System.Drawing.Point(6, 76);
            this.btSystemSetting.Name = "btSystemSetting";
            this.btSystemSetting.Size = new System.Drawing.Size(88, 23);
            this.btSystemSetting.TabIndex = 5;
            this.btSystemSetting.Text = "Threshold";
            this.btSystemSetting.UseVisualStyleBackColor = true;
            this.btSystemSetting.Click += new System.EventHandler(this.btSystemSetting_Click);
            // 
            // btMonLogManage
            // 
            this.btMonLogManage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMonLogManage.Location = new System.Drawing.Point(6, 47);
            this.btMonLogManage.Name = "btMonLogManage";
            this.btMonLogManage.Size = new System.Drawing.Size(88, 23);
            this.btMonLogManage.TabIndex = 4;
            this.btMonLogManage.Text = "Log Manage";
            this.btMonLogManage.UseVisualStyleBackColor = true;
            this.btMonLogManage.Click += new System.EventHandler(this.btMonLogManage_Click);
            // 
            // btMonSetIntvl
            // 
            this.btMonSetIntvl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMonSetIntvl.Location = new System.Drawing.Point(6, 18);
            this.btMonSetIntvl.Name = "btMonSetIntvl";
            this.btMonSetIntvl.Size = new System.Drawing.Size(88, 23);
            this.btMonSetIntvl.TabIndex = 2;
            this.btMonSetIntvl.Text = "Set Interval";
            this.btMonSetIntvl.UseVisualStyleBackColor = true;
            this.btMonSetIntvl.Click += new System.EventHandler(this.btSetIntvl_Click);
            // 
            // btMonDelHvm
            // 
            this.btMonDelHvm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMonDelHvm.Location = new System.Drawing.Point(667, 291);
            this.btMonDelHvm.Name = "btMonDelHvm";
            this.btMonDelHvm.Size = new System.Drawing.Size(88, 23);
            this.btMonDelHvm.TabIndex = 1;
            this.btMonDelHvm.Text = "Delete HVM";
            this.btMonDelHvm.UseVisualStyleBackColor = true;
            this.btMonDelHvm.Click += new System.EventHandler(this.btDelHvm_Click);
            // 
            // gOpe
            // 
            this.gOpe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gOpe.Controls.Add(this.btMonStart);
            this.gOpe.Controls.Add(this.btMonStop);
            this.gOpe.Location = new System.Drawing.Point(661, 146);
            this.gOpe.Name = "gOpe";
            this.gOpe.Size = new System.Drawing.Size(100, 81);
            this.gOpe.TabIndex = 2;
            this.gOpe.TabStop = false;
            this.gOpe.Text = "Monitor Action";
            // 
            // btMonStart
            // 
            this.btMonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMonStart.Location = new System.Drawing.Point(6, 18);
            this.btMonStart.Name = "btMonStart";
            this.btMonStart.Size = new System.Drawing.Size(88, 23);
            this.btMonStart.TabIndex = 0;
            this.btMonStart.Text = "Start";
            this.btMonStart.UseVisualStyleBackColor = true;
            this.btMonStart.Click += new System.EventHandler(this.btMonStart_Click);
            // 
            // btMonStop
            // 
            this.btMonStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMonStop.Location = new System.Drawing.Point(6, 47);
            this.btMonStop.Name = "btMonStop";
            this.btMonStop.Size = new System.Drawing.Size(88, 23);
            this.btMonStop.TabIndex = 1;
            this.btMonStop.Text = StopStr;
            this.btMonStop.UseVisualStyleBackColor = true;
            this.btMonStop.Click += new System.EventHandler(this.btMonStop_Click);
            // 
            // btMonAddHvm
            // 
            this.btMonAddHvm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMonAddHvm.Location = new System.Drawing.Point(667, 262);
            this.btMonAddHvm.Name = "btMonAddHvm";
            this.btMonAddHvm.Size = new System.Drawing.Size(88, 23);
            this.btMonAddHvm.TabIndex = 0;
            this.btMonAddHvm.Text = "Add HVM";
            this.btMonAddHvm.UseVisualStyleBackColor = true;
            this.btMonAddHvm.Click += new System.EventHandler(this.btAddHvm_Click);
            // 
            // gViewer
            // 
            this.gViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gViewer.Controls.Add(this.btHTFileView);
            this.gViewer.Controls.Add(this.btHTView);
            this.gViewer.Controls.Add(this.btRTView);
            this.gViewer.Location = new System.Drawing.Point(661, 321);
            this.gViewer.Name = "gViewer";
            this.gViewer.Size = new System.Drawing.Size(100, 113);
            this.gViewer.TabIndex = 3;
            this.gViewer.TabStop = false;
            this.gViewer.Text = "Graph Viewer";
            // 
            // btHTFileView
            // 
            this.btHTFileView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHTFileView.Location = new System.Drawing.Point(6, 78);
            this.btHTFileView.Name = "btHTFileView";
            this.btHTFileView.Size = new System.Drawing.Size(88, 23);
            this.btHTFileView.TabIndex = 2;
            this.btHTFileView.Text = "Use Backup";
            this.btHTFileView.UseVisualStyleBackColor = true;
            this.btHTFileView.Click += new System.EventHandler(this.btFromFileHTView_Click);
            // 
            // btHTView
            // 
            this.btHTView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHTView.Location = new System.Drawing.Point(6, 49);
            this.btHTView.Name = "btHTView";
            this.btHTView.Size = new System.Drawing.Size(88, 23);
            this.btHTView.TabIndex = 1;
            this.btHTView.Text = "History";
            this.btHTView.UseVisualStyleBackColor = true;
            this.btHTView.Click += new System.EventHandler(this.btHTView_Click);
            // 
            // btRTView
            // 
            this.btRTView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRTView.Location = new System.Drawing.Point(6, 18);
            this.btRTView.Name = "btRTView";
            this.btRTView.Size = new System.Drawing.Size(88, 23);
            this.btRTView.TabIndex = 0;
            this.btRTView.Text = "Realtime";
            this.btRTView.UseVisualStyleBackColor = true;
            this.btRTView.Click += new System.EventHandler(this.btRTView_Click);
            // 
            // dgvMonHvmList
            // 
            this.dgvMonHvmList.AllowUserToAddRows = false;
            this.dgvMonHvmList.AllowUserToDeleteRows = false;
            this.dgvMonHvmList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMonHvmList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvMonHvmList.BackgroundColor = System.Drawing.Color.White;
            this.dgvMonHvmList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMonHvmList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvMonHvmList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMonHvmList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Target,
            this.HvmName,
            this.HvmIP,
            this.MonitorStatus,
            this.Interval,
            this.MonitorStart,
            this.MonitorStop,
            this.View,
            this.HistoryView,
            this.Information,
            this.LogManegement,
            this.SystemManegement,
            this.LogAutoClearEnable,
            this.LogAutoBackUpEnable,
            this.LogAutoAverageEnable,
            this.ThresholdEnable});
            this.dgvMonHvmList.Location = new System.Drawing.Point(7, 18);
            this.dgvMonHvmList.Name = "dgvMonHvmList";
            this.dgvMonHvmList.RowHeadersVisible = false;
            this.dgvMonHvmList.RowTemplate.Height = 28;
            this.dgvMonHvmList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMonHvmList.Size = new System.Drawing.Size(649, 416);
            this.dgvMonHvmList.TabIndex = 0;
            this.dgvMonHvmList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvMonHvmList_SortCompare);
            this.dgvMonHvmList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMonHvmList_CellContentDoubleClick);
            this.dgvMonHvmList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvMonHvmList_RowsAdded);
            this.dgvMonHvmList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvMonHvmList_CellPainting);
            this.dgvMonHvmList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvMonHvmList_DataError);
            this.dgvMonHvmList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMonHvmList_DataBindingComplete);
            this.dgvMonHvmList.SelectionChanged += new System.EventHandler(this.dgvMonHvmList_SelectionChanged);
            this.dgvMonHvmList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMonHvmList_CellContentClick);
            // 
            // Target
            // 
            this.Target.Frozen = true;
            this.Target.HeaderText = "       ";
            this.Target.Name = "Target";
            this.Target.ToolTipText = "Select HVM.";
            this.Target.Width = 35;
            // 
            // HvmName
            // 
            this.HvmName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HvmName.HeaderText = "HVM ID";
            this.HvmName.Name = "HvmName";
            this.HvmName.ReadOnly = true;
            this.HvmName.ToolTipText = "Status for HVM ID.";
            this.HvmName.Width = 70;
            // 
            // HvmIP
            // 
            this.HvmIP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HvmIP.HeaderText = "HVM IP";
            this.HvmIP.Name = "HvmIP";
            this.HvmIP.ReadOnly = true;
            this.HvmIP.ToolTipText = "Status for HVM IP.";
            this.HvmIP.Width = 69;
            // 
            // MonitorStatus
            // 
            this.MonitorStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.MonitorStatus.HeaderText = "Status";
            this.MonitorStatus.Name = "MonitorStatus";
            this.MonitorStatus.ReadOnly = true;
            this.MonitorStatus.ToolTipText = "Status for Monitoring Status.";
            this.MonitorStatus.Width = 63;
            // 
            // Interval
            // 
            this.Interval.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            this.Interval.DefaultCellStyle = dataGridViewCellStyle2;
            this.Interval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Interval.HeaderText = "Interval (s)";
            this.Interval.Name = "Interval";
            this.Interval.ReadOnly = true;
            this.Interval.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Interval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Interval.ToolTipText = "Status for Interval Option.";
            this.Interval.Width = 86;
            // 
            // MonitorStart
            // 
            this.MonitorStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            this.MonitorStart.DefaultCellStyle = dataGridViewCellStyle3;
            this.MonitorStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MonitorStart.HeaderText = "Start Monitor";
            this.MonitorStart.Name = "MonitorStart";
            this.MonitorStart.ReadOnly = true;
            this.MonitorStart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MonitorStart.Text = "Start";
            this.MonitorStart.ToolTipText = "Monitoring Start.";
            this.MonitorStart.UseColumnTextForButtonValue = true;
            this.MonitorStart.Width = 78;
            // 
            // MonitorStop
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(3);
            this.MonitorStop.DefaultCellStyle = dataGridViewCellStyle5;
            this.MonitorStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MonitorStop.HeaderText = "Stop Monitor";
            this.MonitorStop.Name = "MonitorStop";
            this.MonitorStop.ReadOnly = true;
            this.MonitorStop.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MonitorStop.Text = StopStr;
            this.MonitorStop.ToolTipText = "Monitoring Stop.";
            this.MonitorStop.UseColumnTextForButtonValue = true;
            this.MonitorStop.Width = 76;
            // 
            // View
            // 
            this.View.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(3);
            this.View.DefaultCellStyle = dataGridViewCellStyle6;
            this.View.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.View.HeaderText = "Realtime View";
            this.View.Name = "View";
            this.View.ReadOnly = true;
            this.View.Text = "View";
            this.View.ToolTipText = "Open Realtime Viewer.";
            this.View.UseColumnTextForButtonValue = true;
            this.View.Width = 85;
            // 
            // HistoryView
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(3);
            this.HistoryView.DefaultCellStyle = dataGridViewCellStyle7;
            this.HistoryView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.HistoryView.HeaderText = "History View";
            this.HistoryView.Name = "HistoryView";
            this.HistoryView.ReadOnly = true;
            this.HistoryView.Text = "View";
            this.HistoryView.ToolTipText = "Open History Viewer.";
            this.HistoryView.UseColumnTextForButtonValue = true;
            this.HistoryView.Width = 77;
            // 
            // Information
            // 
            this.Information.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(3);
            this.Information.DefaultCellStyle = dataGridViewCellStyle9;
            this.Information.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Information.HeaderText = "Information";
            this.Information.Name = "Information";
            this.Information.ReadOnly = true;
            this.Information.Text = "Information";
            this.Information.ToolTipText = "Open Information.";
            this.Information.UseColumnTextForButtonValue = true;
            this.Information.Width = 68;
            // 
            // LogManegement
            // 
            this.LogManegement.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(3);
            this.LogManegement.DefaultCellStyle = dataGridViewCellStyle11;
            this.LogManegement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LogManegement.HeaderText = "Log Manage";
            this.LogManegement.Name = "LogManegement";
            this.LogManegement.ReadOnly = true;
            this.LogManegement.Text = "Log Manage";
            this.LogManegement.ToolTipText = "Open Log Manage.";
            this.LogManegement.UseColumnTextForButtonValue = true;
            this.LogManegement.Width = 72;
            // 
            // SystemManegement
            // 
            this.SystemManegement.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(3);
            this.SystemManegement.DefaultCellStyle = dataGridViewCellStyle12;
            this.SystemManegement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SystemManegement.HeaderText = "Threshold";
            this.SystemManegement.Name = "SystemManegement";
            this.SystemManegement.ReadOnly = true;
            this.SystemManegement.Text = "Threshold";
            this.SystemManegement.ToolTipText = "Open Threshold.";
            this.SystemManegement.UseColumnTextForButtonValue = true;
            this.SystemManegement.Width = 61;
            // 
            // LogAutoClearEnable
            // 
            this.LogAutoClearEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LogAutoClearEnable.DefaultCellStyle = dataGridViewCellStyle13;
            this.LogAutoClearEnable.HeaderText = "AutoClear";
            this.LogAutoClearEnable.Name = "LogAutoClearEnable";
            this.LogAutoClearEnable.ReadOnly = true;
            this.LogAutoClearEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LogAutoClearEnable.ToolTipText = "Status for History Auto Clear Option.";
            this.LogAutoClearEnable.Width = 62;
            // 
            // LogAutoBackUpEnable
            // 
            this.LogAutoBackUpEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LogAutoBackUpEnable.DefaultCellStyle = dataGridViewCellStyle14;
            this.LogAutoBackUpEnable.HeaderText = "AutoBackUp";
            this.LogAutoBackUpEnable.Name = "LogAutoBackUpEnable";
            this.LogAutoBackUpEnable.ReadOnly = true;
            this.LogAutoBackUpEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LogAutoBackUpEnable.ToolTipText = "Status for History Auto BackUp Option.";
            this.LogAutoBackUpEnable.Width = 75;
            // 
            // LogAutoAverageEnable
            // 
            this.LogAutoAverageEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LogAutoAverageEnable.DefaultCellStyle = dataGridViewCellStyle15;
            this.LogAutoAverageEnable.HeaderText = "AutoAverage";
            this.LogAutoAverageEnable.Name = "LogAutoAverageEnable";
            this.LogAutoAverageEnable.ReadOnly = true;
            this.LogAutoAverageEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LogAutoAverageEnable.ToolTipText = "Status for History Auto Average Option.";
            this.LogAutoAverageEnable.Width = 77;
            // 
            // ThresholdEnable
            // 
            this.ThresholdEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ThresholdEnable.DefaultCellStyle = dataGridViewCellStyle18;
            this.ThresholdEnable.HeaderText = "Threshold Check";
            this.ThresholdEnable.Name = "ThresholdEnable";
            this.ThresholdEnable.ReadOnly = true;
            this.ThresholdEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ThresholdEnable.ToolTipText = "Status for Threshold Check Enable.";
            this.ThresholdEnable.Width = 97;
            // 
            // tabPageViewer
            // 
            this.tabPageViewer.Controls.Add(this.groupBox2);
            this.tabPageViewer.Controls.Add(this.groupBox1);
            this.tabPageViewer.Controls.Add(this.btnViewEdit);
            this.tabPageViewer.Controls.Add(this.btnConfigList);
            this.tabPageViewer.Controls.Add(this.btnConfigView);
            this.tabPageViewer.Location = new System.Drawing.Point(4, 22);
            this.tabPageViewer.Name = "tabPageViewer";
            this.tabPageViewer.Size = new System.Drawing.Size(780, 451);
            this.tabPageViewer.TabIndex = 3;
            this.tabPageViewer.Text = CAPTION_TABPAGE_VIEWER;
            this.tabPageViewer.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.splitContainer1);
            this.groupBox2.Location = new System.Drawing.Point(7, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(768, 352);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "System Configuration";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 15);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeSystem);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvSystemConf);
            this.splitContainer1.Size = new System.Drawing.Size(762, 334);
            this.splitContainer1.SplitterDistance = 258;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 5;
            // 
            // treeSystem
            // 
            this.treeSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSystem.Location = new System.Drawing.Point(0, 0);
            this.treeSystem.Name = "treeSystem";
            this.treeSystem.ShowNodeToolTips = true;
            this.treeSystem.Size = new System.Drawing.Size(254, 330);
            this.treeSystem.TabIndex = 0;
            this.treeSystem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeSystem_AfterSelect);
            // 
            // dgvSystemConf
            // 
            this.dgvSystemConf.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.dgvSystemConf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSystemConf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSystemConf.Location = new System.Drawing.Point(0, 0);
            this.dgvSystemConf.Name = "dgvSystemConf";
            this.dgvSystemConf.RowTemplate.Height = 21;
            this.dgvSystemConf.Size = new System.Drawing.Size(490, 330);
            this.dgvSystemConf.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnViewRefresh);
            this.groupBox1.Controls.Add(this.cboSystem);
            this.groupBox1.Location = new System.Drawing.Point(7, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 45);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System List";
            // 
            // btnViewRefresh
            // 
            this.btnViewRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewRefresh.Location = new System.Drawing.Point(642, 14);
            this.btnViewRefresh.Name = "btnViewRefresh";
            this.btnViewRefresh.Size = new System.Drawing.Size(120, 23);
            this.btnViewRefresh.TabIndex = 1;
            this.btnViewRefresh.Text = bt_UPDATE_TEXT;
            this.btnViewRefresh.UseVisualStyleBackColor = true;
            this.btnViewRefresh.Click += new System.EventHandler(this.btnViewRefresh_Click);
            // 
            // cboSystem
            // 
            this.cboSystem.FormattingEnabled = true;
            this.cboSystem.Location = new System.Drawing.Point(6, 16);
            this.cboSystem.Name = "cboSystem";
            this.cboSystem.Size = new System.Drawing.Size(242, MAX_SHORTCUTMENU_DROPDOWNITEMS);
            this.cboSystem.TabIndex = 0;
            this.cboSystem.SelectedIndexChanged += new System.EventHandler(this.cboSystem_SelectedIndexChanged);
            // 
            // btnViewEdit
            // 
            this.btnViewEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewEdit.Location = new System.Drawing.Point(504, 416);
            this.btnViewEdit.Name = "btnViewEdit";
            this.btnViewEdit.Size = new System.Drawing.Size(87, 33);
            this.btnViewEdit.TabIndex = 3;
            this.btnViewEdit.Text = "Edit";
            this.btnViewEdit.UseVisualStyleBackColor = true;
            this.btnViewEdit.Click += new System.EventHandler(this.btnViewEdit_Click);
            // 
            // btnConfigList
            // 
            this.btnConfigList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigList.Location = new System.Drawing.Point(597, 416);
            this.btnConfigList.Name = "btnConfigList";
            this.btnConfigList.Size = new System.Drawing.Size(87, 33);
            this.btnConfigList.TabIndex = 4;
            this.btnConfigList.Text = "Config List";
            this.btnConfigList.UseVisualStyleBackColor = true;
            this.btnConfigList.Click += new System.EventHandler(this.btnConfigList_Click);
            // 
            // btnConfigView
            // 
            this.btnConfigView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigView.Location = new System.Drawing.Point(687, 416);
            this.btnConfigView.Name = "btnConfigView";
            this.btnConfigView.Size = new System.Drawing.Size(87, 33);
            this.btnConfigView.TabIndex = 5;
            this.btnConfigView.Text = "Config View";
            this.btnConfigView.UseVisualStyleBackColor = true;
            this.btnConfigView.Click += new System.EventHandler(this.btnViewNext_Click);
            // 
            // tabPageMigration
            // 
            this.tabPageMigration.Controls.Add(this.grpBoxMigrationHistory);
            this.tabPageMigration.Controls.Add(this.grpBoxMigrationMenu);
            this.tabPageMigration.Controls.Add(this.NoJavaLabel);
            this.tabPageMigration.Controls.Add(this.NoJavaPic);
            this.tabPageMigration.Location = new System.Drawing.Point(4, 22);
            this.tabPageMigration.Name = "tabPageMigration";
            this.tabPageMigration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMigration.Size = new System.Drawing.Size(780, 451);
            this.tabPageMigration.TabIndex = 4;
            this.tabPageMigration.Text = CAPTION_TABPAGE_MIGRATION;
            this.tabPageMigration.UseVisualStyleBackColor = true;
            // 
            // grpBoxMigrationHistory
            // 
            this.grpBoxMigrationHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxMigrationHistory.Controls.Add(this.dgvMigraHistory);
            this.grpBoxMigrationHistory.Controls.Add(this.chkHistoryList);
            this.grpBoxMigrationHistory.Controls.Add(this.listViewMigraHitory);
            this.grpBoxMigrationHistory.Location = new System.Drawing.Point(7, 123);
            this.grpBoxMigrationHistory.Name = "grpBoxMigrationHistory";
            this.grpBoxMigrationHistory.Size = new System.Drawing.Size(768, 323);
            this.grpBoxMigrationHistory.TabIndex = 4;
            this.grpBoxMigrationHistory.TabStop = false;
            this.grpBoxMigrationHistory.Text = "Migration History";
            // 
            // dgvMigraHistory
            // 
            this.dgvMigraHistory.AllowUserToAddRows = false;
            this.dgvMigraHistory.AllowUserToDeleteRows = false;
            this.dgvMigraHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMigraHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMigraHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colResultImg,
            this.colResult,
            this.colMethod,
            this.colSrc,
            this.colDst,
            this.colInfo,
            this.colDetail,
            this.colHisEntry});
            this.dgvMigraHistory.Location = new System.Drawing.Point(4, 40);
            this.dgvMigraHistory.MultiSelect = false;
            this.dgvMigraHistory.Name = "dgvMigraHistory";
            this.dgvMigraHistory.ReadOnly = true;
            this.dgvMigraHistory.RowHeadersVisible = false;
            this.dgvMigraHistory.RowTemplate.Height = 17;
            this.dgvMigraHistory.Size = new System.Drawing.Size(759, 279);
            this.dgvMigraHistory.StandardTab = true;
            this.dgvMigraHistory.TabIndex = 2;
            this.dgvMigraHistory.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMigraHistory_ColumnHeaderMouseClick);
            // 
            // colDate
            // 
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 120;
            // 
            // colResultImg
            // 
            this.colResultImg.HeaderText = "";
            this.colResultImg.Name = "colResultImg";
            this.colResultImg.ReadOnly = true;
            this.colResultImg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colResultImg.Width = 40;
            // 
            // colResult
            // 
            this.colResult.HeaderText = "Result";
            this.colResult.Name = "colResult";
            this.colResult.ReadOnly = true;
            this.colResult.Width = 80;
            // 
            // colMethod
            // 
            this.colMethod.HeaderText = "Mode";
            this.colMethod.Name = "colMethod";
            this.colMethod.ReadOnly = true;
            // 
            // colSrc
            // 
            this.colSrc.HeaderText = "Source";
            this.colSrc.Name = "colSrc";
            this.colSrc.ReadOnly = true;
            this.colSrc.Width = SIZE_SHORTCUTMENU_TEXTBOX_WIDTH;
            // 
            // colDst
            // 
            this.colDst.HeaderText = "Destination";
            this.colDst.Name = "colDst";
            this.colDst.ReadOnly = true;
            this.colDst.Width = SIZE_SHORTCUTMENU_TEXTBOX_WIDTH;
            // 
            // colInfo
            // 
            this.colInfo.HeaderText = "Information";
            this.colInfo.Name = "colInfo";
            this.colInfo.ReadOnly = true;
            this.colInfo.Width = 500;
            // 
            // colDetail
            // 
            this.colDetail.HeaderText = "Detail";
            this.colDetail.Name = "colDetail";
            this.colDetail.ReadOnly = true;
            this.colDetail.Width = 500;
            // 
            // colHisEntry
            // 
            this.colHisEntry.HeaderText = "Entry";
            this.colHisEntry.Name = "colHisEntry";
            this.colHisEntry.ReadOnly = true;
            this.colHisEntry.Visible = false;
            // 
            // chkHistoryList
            // 
            this.chkHistoryList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkHistoryList.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkHistoryList.AutoSize = true;
            this.chkHistoryList.Location = new System.Drawing.Point(641, 12);
            this.chkHistoryList.Name = "chkHistoryList";
            this.chkHistoryList.Size = new System.Drawing.Size(120, 22);
            this.chkHistoryList.TabIndex = 1;
            this.chkHistoryList.Text = "Show LPAR History ";
            this.chkHistoryList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkHistoryList.UseVisualStyleBackColor = true;
            this.chkHistoryList.CheckedChanged += new System.EventHandler(this.chkHistoryList_CheckedChanged);
            // 
            // listViewMigraHitory
            // 
            this.listViewMigraHitory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewMigraHitory.Location = new System.Drawing.Point(3, 18);
            this.listViewMigraHitory.Name = "listViewMigraHitory";
            this.listViewMigraHitory.Size = new System.Drawing.Size(300, 15);
            this.listViewMigraHitory.TabIndex = 0;
            this.listViewMigraHitory.UseCompatibleStateImageBehavior = false;
            this.listViewMigraHitory.Visible = false;
            // 
            // grpBoxMigrationMenu
            // 
            this.grpBoxMigrationMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxMigrationMenu.Controls.Add(this.btnSingleMigration);
            this.grpBoxMigrationMenu.Controls.Add(this.grpBoxExecute);
            this.grpBoxMigrationMenu.Controls.Add(this.grpBoxMode);
            this.grpBoxMigrationMenu.Controls.Add(this.btnReverseMigration);
            this.grpBoxMigrationMenu.Controls.Add(this.btnScheduleMigration);
            this.grpBoxMigrationMenu.Controls.Add(this.btnRefresh);
            this.grpBoxMigrationMenu.Controls.Add(this.btnCMainte);
            this.grpBoxMigrationMenu.Location = new System.Drawing.Point(7, 6);
            this.grpBoxMigrationMenu.Name = "grpBoxMigrationMenu";
            this.grpBoxMigrationMenu.Size = new System.Drawing.Size(768, 111);
            this.grpBoxMigrationMenu.TabIndex = 3;
            this.grpBoxMigrationMenu.TabStop = false;
            this.grpBoxMigrationMenu.Text = "Menu";
            // 
            // btnSingleMigration
            // 
            this.btnSingleMigration.Location = new System.Drawing.Point(321, 21);
            this.btnSingleMigration.Name = "btnSingleMigration";
            this.btnSingleMigration.Size = new System.Drawing.Size(133, 23);
            this.btnSingleMigration.TabIndex = 0;
            this.btnSingleMigration.Text = "Single Migration";
            this.btnSingleMigration.UseVisualStyleBackColor = true;
            this.btnSingleMigration.Visible = false;
            this.btnSingleMigration.Click += new System.EventHandler(this.btnSingleMigration_Click);
            // 
            // grpBoxExecute
            // 
            this.grpBoxExecute.Controls.Add(this.btnMigration);
            this.grpBoxExecute.Controls.Add(this.btnMultiMigration);
            this.grpBoxExecute.Controls.Add(this.btnRegisterWWN);
            this.grpBoxExecute.Controls.Add(this.btnSetMigraPath);
            this.grpBoxExecute.Location = new System.Drawing.Point(19, 54);
            this.grpBoxExecute.Name = "grpBoxExecute";
            this.grpBoxExecute.Size = new System.Drawing.Size(628, 48);
            this.grpBoxExecute.TabIndex = 1;
            this.grpBoxExecute.TabStop = false;
            this.grpBoxExecute.Text = "Migration Menu";
            // 
            // btnMigration
            // 
            this.btnMigration.Location = new System.Drawing.Point(12, 18);
            this.btnMigration.Name = "btnMigration";
            this.btnMigration.Size = new System.Drawing.Size(133, 23);
            this.btnMigration.TabIndex = 0;
            this.btnMigration.Text = CAPTION_TABPAGE_MIGRATION;
            this.btnMigration.UseVisualStyleBackColor = true;
            this.btnMigration.Click += new System.EventHandler(this.btnMigration_Click);
            // 
            // btnMultiMigration
            // 
            this.btnMultiMigration.Enabled = false;
            this.btnMultiMigration.Location = new System.Drawing.Point(169, 18);
            this.btnMultiMigration.Name = "btnMultiMigration";
            this.btnMultiMigration.Size = new System.Drawing.Size(133, 23);
            this.btnMultiMigration.TabIndex = 1;
            this.btnMultiMigration.Text = "Multi Migration";
            this.btnMultiMigration.UseVisualStyleBackColor = true;
            // 
            // btnRegisterWWN
            // 
            this.btnRegisterWWN.Location = new System.Drawing.Point(483, 18);
            this.btnRegisterWWN.Name = "btnRegisterWWN";
            this.btnRegisterWWN.Size = new System.Drawing.Size(133, 23);
            this.btnRegisterWWN.TabIndex = 3;
            this.btnRegisterWWN.Text = "Register WWN";
            this.btnRegisterWWN.UseVisualStyleBackColor = true;
            // 
            // btnSetMigraPath
            // 
            this.btnSetMigraPath.Location = new System.Drawing.Point(326, 18);
            this.btnSetMigraPath.Name = "btnSetMigraPath";
            this.btnSetMigraPath.Size = new System.Drawing.Size(133, 23);
            this.btnSetMigraPath.TabIndex = 2;
            this.btnSetMigraPath.Text = "Migration Path Setting";
            this.btnSetMigraPath.UseVisualStyleBackColor = true;
            // 
            // grpBoxMode
            // 
            this.grpBoxMode.Controls.Add(this.rbtnCMainte);
            this.grpBoxMode.Controls.Add(this.rbtnShutdown);
            this.grpBoxMode.Location = new System.Drawing.Point(19, 14);
            this.grpBoxMode.Name = "grpBoxMode";
            this.grpBoxMode.Size = new System.Drawing.Size(278, 34);
            this.grpBoxMode.TabIndex = 0;
            this.grpBoxMode.TabStop = false;
            this.grpBoxMode.Text = "Mode Selection";
            // 
            // rbtnCMainte
            // 
            this.rbtnCMainte.AutoSize = true;
            this.rbtnCMainte.Location = new System.Drawing.Point(119, 14);
            this.rbtnCMainte.Name = "rbtnCMainte";
            this.rbtnCMainte.Size = new System.Drawing.Size(147, 16);
            this.rbtnCMainte.TabIndex = 1;
            this.rbtnCMainte.Text = "Concurrent Maintenance";
            this.rbtnCMainte.UseVisualStyleBackColor = true;
            // 
            // rbtnShutdown
            // 
            this.rbtnShutdown.AutoSize = true;
            this.rbtnShutdown.Checked = true;
            this.rbtnShutdown.Location = new System.Drawing.Point(11, 14);
            this.rbtnShutdown.Name = "rbtnShutdown";
            this.rbtnShutdown.Size = new System.Drawing.Size(72, 16);
            this.rbtnShutdown.TabIndex = 0;
            this.rbtnShutdown.TabStop = true;
            this.rbtnShutdown.Text = "Shutdown";
            this.rbtnShutdown.UseVisualStyleBackColor = true;
            this.rbtnShutdown.CheckedChanged += new System.EventHandler(this.rbtnShutdown_CheckedChanged);
            // 
            // btnReverseMigration
            // 
            this.btnReverseMigration.Location = new System.Drawing.Point(529, 79);
            this.btnReverseMigration.Name = "btnReverseMigration";
            this.btnReverseMigration.Size = new System.Drawing.Size(133, 23);
            this.btnReverseMigration.TabIndex = 3;
            this.btnReverseMigration.Text = "Reverse Migration";
            this.btnReverseMigration.UseVisualStyleBackColor = true;
            this.btnReverseMigration.Visible = false;
            // 
            // btnScheduleMigration
            // 
            this.btnScheduleMigration.Enabled = false;
            this.btnScheduleMigration.Location = new System.Drawing.Point(529, 50);
            this.btnScheduleMigration.Name = "btnScheduleMigration";
            this.btnScheduleMigration.Size = new System.Drawing.Size(133, 23);
            this.btnScheduleMigration.TabIndex = 4;
            this.btnScheduleMigration.Text = "Scheduling Migration";
            this.btnScheduleMigration.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(641, 21);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(120, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = bt_UPDATE_TEXT;
            this.btnRefresh.UseVisualStyleBackColor = true;
            // 
            // btnCMainte
            // 
            this.btnCMainte.Enabled = false;
            this.btnCMainte.Location = new System.Drawing.Point(460, 21);
            this.btnCMainte.Name = "btnCMainte";
            this.btnCMainte.Size = new System.Drawing.Size(157, 23);
            this.btnCMainte.TabIndex = 1;
            this.btnCMainte.Text = "CMainte";
            this.btnCMainte.UseVisualStyleBackColor = true;
            this.btnCMainte.Visible = false;
            // 
            // NoJavaLabel
            // 
            this.NoJavaLabel.BackColor = System.Drawing.SystemColors.Control;
            this.NoJavaLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NoJavaLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.NoJavaLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NoJavaLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.NoJavaLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.NoJavaLabel.Location = new System.Drawing.Point(0, 0);
            this.NoJavaLabel.Margin = new System.Windows.Forms.Padding(0);
            this.NoJavaLabel.Name = "NoJavaLabel";
            this.NoJavaLabel.Size = new System.Drawing.Size(0, 0);
            this.NoJavaLabel.TabIndex = 3;
            this.NoJavaLabel.Text = "Waring; Java Not Found\r\n\r\nMigration can't be performed because the java is not installed.\r\nPlease install java in order to perform Migration.";
            this.NoJavaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NoJavaPic
            // 
            this.NoJavaPic.BackColor = System.Drawing.SystemColors.Control;
            this.NoJavaPic.Location = new System.Drawing.Point(0, 0);
            this.NoJavaPic.Margin = new System.Windows.Forms.Padding(0);
            this.NoJavaPic.Name = "NoJavaPic";
            this.NoJavaPic.Size = new System.Drawing.Size(0, 0);
            this.NoJavaPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NoJavaPic.TabIndex = 4;
            this.NoJavaPic.TabStop = false;
            // 
            // tabPageSizing
            // 
            this.tabPageSizing.Controls.Add(this.grpBoxServerStatistics);
            this.tabPageSizing.Controls.Add(this.grpBoxCondition);
            this.tabPageSizing.Controls.Add(this.grpBoxSrvDatfile);
            this.tabPageSizing.Controls.Add(this.grpBoxSizing);
            this.tabPageSizing.Controls.Add(this.grpBoxServerGroup);
            this.tabPageSizing.Controls.Add(this.grpBoxSizingAction);
            this.tabPageSizing.Controls.Add(this.grpBoxServerGroupList);
            this.tabPageSizing.Location = new System.Drawing.Point(4, 22);
            this.tabPageSizing.Name = "tabPageSizing";
            this.tabPageSizing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSizing.Size = new System.Drawing.Size(780, 451);
            this.tabPageSizing.TabIndex = 1;
            this.tabPageSizing.Text = "tabPage2";
            this.tabPageSizing.UseVisualStyleBackColor = true;
            // 
            // grpBoxServerStatistics
            // 
            this.grpBoxServerStatistics.Controls.Add(this.picStsStatus);
            this.grpBoxServerStatistics.Controls.Add(this.btnDoCollect);
            this.grpBoxServerStatistics.Location = new System.Drawing.Point(478, 6);
            this.grpBoxServerStatistics.Name = "grpBoxServerStatistics";
            this.grpBoxServerStatistics.Size = new System.Drawing.Size(128, 39);
            this.grpBoxServerStatistics.TabIndex = 4;
            this.grpBoxServerStatistics.TabStop = false;
            this.grpBoxServerStatistics.Text = "Server Statistics";
            // 
            // picStsStatus
            // 
            this.picStsStatus.Location = new System.Drawing.Point(16, 16);
            this.picStsStatus.Name = "picStsStatus";
            this.picStsStatus.Size = new System.Drawing.Size(16, 16);
            this.picStsStatus.TabIndex = 2;
            this.picStsStatus.TabStop = false;
            // 
            // btnDoCollect
            // 
            this.btnDoCollect.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDoCollect.Location = new System.Drawing.Point(40, 12);
            this.btnDoCollect.Name = "btnDoCollect";
            this.btnDoCollect.Size = new System.Drawing.Size(76, 23);
            this.btnDoCollect.TabIndex = 1;
            this.btnDoCollect.Text = "Setting";
            this.btnDoCollect.UseVisualStyleBackColor = true;
            this.btnDoCollect.Click += new System.EventHandler(this.btnDoCollect_Click);
            // 
            // grpBoxCondition
            // 
            this.grpBoxCondition.Controls.Add(this.btnViewSizingCondition);
            this.grpBoxCondition.Controls.Add(this.btnViewSizingAlgorithm);
            this.grpBoxCondition.Enabled = false;
            this.grpBoxCondition.Location = new System.Drawing.Point(273, 51);
            this.grpBoxCondition.Name = "grpBoxCondition";
            this.grpBoxCondition.Size = new System.Drawing.Size(177, 48);
            this.grpBoxCondition.TabIndex = 2;
            this.grpBoxCondition.TabStop = false;
            this.grpBoxCondition.Text = "Condition";
            // 
            // btnViewSizingCondition
            // 
            this.btnViewSizingCondition.Location = new System.Drawing.Point(8, 17);
            this.btnViewSizingCondition.Name = "btnViewSizingCondition";
            this.btnViewSizingCondition.Size = new System.Drawing.Size(76, 23);
            this.btnViewSizingCondition.TabIndex = 0;
            this.btnViewSizingCondition.Text = "Dest Blade";
            this.btnViewSizingCondition.UseVisualStyleBackColor = true;
            this.btnViewSizingCondition.Click += new System.EventHandler(this.btnViewSizingCondition_Click);
            // 
            // btnViewSizingAlgorithm
            // 
            this.btnViewSizingAlgorithm.Location = new System.Drawing.Point(89, 17);
            this.btnViewSizingAlgorithm.Name = "btnViewSizingAlgorithm";
            this.btnViewSizingAlgorithm.Size = new System.Drawing.Size(76, 23);
            this.btnViewSizingAlgorithm.TabIndex = 1;
            this.btnViewSizingAlgorithm.Text = "Resource";
            this.btnViewSizingAlgorithm.UseVisualStyleBackColor = true;
            this.btnViewSizingAlgorithm.Click += new System.EventHandler(this.btnViewSizingAlgorithm_Click);
            // 
            // grpBoxSrvDatfile
            // 
            this.grpBoxSrvDatfile.Controls.Add(this.btnCopyServerListRow);
            this.grpBoxSrvDatfile.Controls.Add(this.btnDelServerListRow);
            this.grpBoxSrvDatfile.Controls.Add(this.btnImportServerList);
            this.grpBoxSrvDatfile.Controls.Add(this.btnAddServerListRow);
            this.grpBoxSrvDatfile.Enabled = false;
            this.grpBoxSrvDatfile.Location = new System.Drawing.Point(6, 51);
            this.grpBoxSrvDatfile.Name = "grpBoxSrvDatfile";
            this.grpBoxSrvDatfile.Size = new System.Drawing.Size(260, 48);
            this.grpBoxSrvDatfile.TabIndex = 1;
            this.grpBoxSrvDatfile.TabStop = false;
            this.grpBoxSrvDatfile.Text = "Server Datafile";
            // 
            // btnCopyServerListRow
            // 
            this.btnCopyServerListRow.Enabled = false;
            this.btnCopyServerListRow.Location = new System.Drawing.Point(196, 17);
            this.btnCopyServerListRow.Name = "btnCopyServerListRow";
            this.btnCopyServerListRow.Size = new System.Drawing.Size(55, 23);
            this.btnCopyServerListRow.TabIndex = 3;
            this.btnCopyServerListRow.Text = "Copy";
            this.btnCopyServerListRow.UseVisualStyleBackColor = true;
            this.btnCopyServerListRow.Click += new System.EventHandler(this.btnCopyServerListRow_Click);
            // 
            // btnDelServerListRow
            // 
            this.btnDelServerListRow.Enabled = false;
            this.btnDelServerListRow.Location = new System.Drawing.Point(135, 17);
            this.btnDelServerListRow.Name = "btnDelServerListRow";
            this.btnDelServerListRow.Size = new System.Drawing.Size(55, 23);
            this.btnDelServerListRow.TabIndex = 2;
            this.btnDelServerListRow.Text = "Delete";
            this.btnDelServerListRow.UseVisualStyleBackColor = true;
            this.btnDelServerListRow.Click += new System.EventHandler(this.btnDelServerListRow_Click);
            // 
            // btnImportServerList
            // 
            this.btnImportServerList.Location = new System.Drawing.Point(12, 17);
            this.btnImportServerList.Name = "btnImportServerList";
            this.btnImportServerList.Size = new System.Drawing.Size(55, 23);
            this.btnImportServerList.TabIndex = 0;
            this.btnImportServerList.Text = "Import";
            this.btnImportServerList.UseVisualStyleBackColor = true;
            this.btnImportServerList.Click += new System.EventHandler(this.btnImportServerList_Click);
            // 
            // btnAddServerListRow
            // 
            this.btnAddServerListRow.Location = new System.Drawing.Point(73, 17);
            this.btnAddServerListRow.Name = "btnAddServerListRow";
            this.btnAddServerListRow.Size = new System.Drawing.Size(55, 23);
            this.btnAddServerListRow.TabIndex = 1;
            this.btnAddServerListRow.Text = "Add";
            this.btnAddServerListRow.UseVisualStyleBackColor = true;
            this.btnAddServerListRow.Click += new System.EventHandler(this.btnAddServerListRow_Click);
            // 
            // grpBoxSizing
            // 
            this.grpBoxSizing.Controls.Add(this.btnViewSizingResult);
            this.grpBoxSizing.Controls.Add(this.btnDoAddSizing);
            this.grpBoxSizing.Controls.Add(this.btnDoSizing);
            this.grpBoxSizing.Enabled = false;
            this.grpBoxSizing.Location = new System.Drawing.Point(457, 51);
            this.grpBoxSizing.Name = "grpBoxSizing";
            this.grpBoxSizing.Size = new System.Drawing.Size(180, 48);
            this.grpBoxSizing.TabIndex = 3;
            this.grpBoxSizing.TabStop = false;
            this.grpBoxSizing.Text = CAPTION_TABPAGE_SIZING;
            // 
            // btnViewSizingResult
            // 
            this.btnViewSizingResult.Location = new System.Drawing.Point(93, 17);
            this.btnViewSizingResult.Name = "btnViewSizingResult";
            this.btnViewSizingResult.Size = new System.Drawing.Size(76, 23);
            this.btnViewSizingResult.TabIndex = 1;
            this.btnViewSizingResult.Text = "Result";
            this.btnViewSizingResult.UseVisualStyleBackColor = true;
            this.btnViewSizingResult.Click += new System.EventHandler(this.btnViewSizingResult_Click);
            // 
            // btnDoAddSizing
            // 
            this.btnDoAddSizing.Enabled = false;
            this.btnDoAddSizing.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDoAddSizing.Location = new System.Drawing.Point(73, 25);
            this.btnDoAddSizing.Name = "btnDoAddSizing";
            this.btnDoAddSizing.Size = new System.Drawing.Size(76, 23);
            this.btnDoAddSizing.TabIndex = 3;
            this.btnDoAddSizing.Text = "Add Sizing";
            this.btnDoAddSizing.UseVisualStyleBackColor = true;
            this.btnDoAddSizing.Visible = false;
            this.btnDoAddSizing.Click += new System.EventHandler(this.btnDoAddSizing_Click);
            // 
            // btnDoSizing
            // 
            this.btnDoSizing.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDoSizing.Location = new System.Drawing.Point(10, 17);
            this.btnDoSizing.Name = "btnDoSizing";
            this.btnDoSizing.Size = new System.Drawing.Size(76, 23);
            this.btnDoSizing.TabIndex = 0;
            this.btnDoSizing.Text = CAPTION_TABPAGE_SIZING;
            this.btnDoSizing.UseVisualStyleBackColor = true;
            this.btnDoSizing.Click += new System.EventHandler(this.btnDoSizing_Click);
            // 
            // grpBoxServerGroup
            // 
            this.grpBoxServerGroup.Controls.Add(this.btnSaveServerGroup);
            this.grpBoxServerGroup.Controls.Add(this.btnSelectServerGroup);
            this.grpBoxServerGroup.Controls.Add(this.cmbServerGroup);
            this.grpBoxServerGroup.Location = new System.Drawing.Point(14, 467);
            this.grpBoxServerGroup.Name = "grpBoxServerGroup";
            this.grpBoxServerGroup.Size = new System.Drawing.Size(617, 48);
            this.grpBoxServerGroup.TabIndex = 1;
            this.grpBoxServerGroup.TabStop = false;
            this.grpBoxServerGroup.Text = CAPTION_GROUPLIST_SERVERGROUP;
            this.grpBoxServerGroup.Visible = false;
            // 
            // btnSaveServerGroup
            // 
            this.btnSaveServerGroup.Location = new System.Drawing.Point(383, 16);
            this.btnSaveServerGroup.Name = "btnSaveServerGroup";
            this.btnSaveServerGroup.Size = new System.Drawing.Size(75, 23);
            this.btnSaveServerGroup.TabIndex = 2;
            this.btnSaveServerGroup.Text = "Save";
            this.btnSaveServerGroup.UseVisualStyleBackColor = true;
            this.btnSaveServerGroup.Click += new System.EventHandler(this.btnSaveServerGroup_Click);
            // 
            // btnSelectServerGroup
            // 
            this.btnSelectServerGroup.Location = new System.Drawing.Point(302, 16);
            this.btnSelectServerGroup.Name = "btnSelectServerGroup";
            this.btnSelectServerGroup.Size = new System.Drawing.Size(75, 23);
            this.btnSelectServerGroup.TabIndex = 1;
            this.btnSelectServerGroup.Text = "Select";
            this.btnSelectServerGroup.UseVisualStyleBackColor = true;
            this.btnSelectServerGroup.Click += new System.EventHandler(this.btnSelectServerGroup_Click);
            // 
            // cmbServerGroup
            // 
            this.cmbServerGroup.FormattingEnabled = true;
            this.cmbServerGroup.Location = new System.Drawing.Point(18, 19);
            this.cmbServerGroup.MaxLength = 32;
            this.cmbServerGroup.Name = "cmbServerGroup";
            this.cmbServerGroup.Size = new System.Drawing.Size(278, MAX_SHORTCUTMENU_DROPDOWNITEMS);
            this.cmbServerGroup.TabIndex = 0;
            // 
            // grpBoxSizingAction
            // 
            this.grpBoxSizingAction.Controls.Add(this.btnDeleteActionName);
            this.grpBoxSizingAction.Controls.Add(this.lblSizingActionName);
            this.grpBoxSizingAction.Controls.Add(this.cmbSizingActionName);
            this.grpBoxSizingAction.Controls.Add(this.btnSelectActionName);
            this.grpBoxSizingAction.Controls.Add(this.btnSaveActionName);
            this.grpBoxSizingAction.Location = new System.Drawing.Point(6, 6);
            this.grpBoxSizingAction.Name = "grpBoxSizingAction";
            this.grpBoxSizingAction.Size = new System.Drawing.Size(466, 39);
            this.grpBoxSizingAction.TabIndex = 0;
            this.grpBoxSizingAction.TabStop = false;
            this.grpBoxSizingAction.Text = "Project";
            // 
            // btnDeleteActionName
            // 
            this.btnDeleteActionName.Enabled = false;
            this.btnDeleteActionName.Location = new System.Drawing.Point(405, 12);
            this.btnDeleteActionName.Name = "btnDeleteActionName";
            this.btnDeleteActionName.Size = new System.Drawing.Size(55, 23);
            this.btnDeleteActionName.TabIndex = 4;
            this.btnDeleteActionName.Text = "Delete";
            this.btnDeleteActionName.UseVisualStyleBackColor = true;
            this.btnDeleteActionName.Click += new System.EventHandler(this.btnDeleteActionName_Click);
            // 
            // lblSizingActionName
            // 
            this.lblSizingActionName.Location = new System.Drawing.Point(6, 16);
            this.lblSizingActionName.Name = "lblSizingActionName";
            this.lblSizingActionName.Size = new System.Drawing.Size(43, MAX_SHORTCUTMENU_DROPDOWNITEMS);
            this.lblSizingActionName.TabIndex = 0;
            this.lblSizingActionName.Text = "Name :";
            // 
            // cmbSizingActionName
            // 
            this.cmbSizingActionName.FormattingEnabled = true;
            this.cmbSizingActionName.Location = new System.Drawing.Point(55, 13);
            this.cmbSizingActionName.Name = "cmbSizingActionName";
            this.cmbSizingActionName.Size = new System.Drawing.Size(205, MAX_SHORTCUTMENU_DROPDOWNITEMS);
            this.cmbSizingActionName.TabIndex = 1;
            this.cmbSizingActionName.SelectedIndexChanged += new System.EventHandler(this.cmbSizingActionName_SelectedIndexChanged);
            this.cmbSizingActionName.TextChanged += new System.EventHandler(this.cmbSizingActionName_TextChanged);
            // 
            // btnSelectActionName
            // 
            this.btnSelectActionName.Enabled = false;
            this.btnSelectActionName.Location = new System.Drawing.Point(268, 12);
            this.btnSelectActionName.Name = "btnSelectActionName";
            this.btnSelectActionName.Size = new System.Drawing.Size(55, 23);
            this.btnSelectActionName.TabIndex = 2;
            this.btnSelectActionName.Text = "Select";
            this.btnSelectActionName.UseVisualStyleBackColor = true;
            this.btnSelectActionName.Click += new System.EventHandler(this.btnSelectActionName_Click);
            // 
            // btnSaveActionName
            // 
            this.btnSaveActionName.Enabled = false;
            this.btnSaveActionName.Location = new System.Drawing.Point(329, 12);
            this.btnSaveActionName.Name = "btnSaveActionName";
            this.btnSaveActionName.Size = new System.Drawing.Size(55, 23);
            this.btnSaveActionName.TabIndex = 3;
            this.btnSaveActionName.Text = "Save";
            this.btnSaveActionName.UseVisualStyleBackColor = true;
            this.btnSaveActionName.Click += new System.EventHandler(this.btnSaveActionName_Click);
            // 
            // grpBoxServerGroupList
            // 
            this.grpBoxServerGroupList.Controls.Add(this.grpBoxDispItm);
            this.grpBoxServerGroupList.Controls.Add(this.grpBoxBatchSetting);
            this.grpBoxServerGroupList.Controls.Add(this.spltCtrServerList);
            this.grpBoxServerGroupList.Controls.Add(this.btnAllRemove);
            this.grpBoxServerGroupList.Controls.Add(this.btnAllSelect);
            this.grpBoxServerGroupList.Enabled = false;
            this.grpBoxServerGroupList.Location = new System.Drawing.Point(6, 105);
            this.grpBoxServerGroupList.Name = "grpBoxServerGroupList";
            this.grpBoxServerGroupList.Size = new System.Drawing.Size(768, 341);
            this.grpBoxServerGroupList.TabIndex = 4;
            this.grpBoxServerGroupList.TabStop = false;
            this.grpBoxServerGroupList.Text = CAPTION_GROUPLIST_SERVERLIST;
            // 
            // grpBoxDispItm
            // 
            this.grpBoxDispItm.Controls.Add(this.chkMemory);
            this.grpBoxDispItm.Controls.Add(this.chkCPU);
            this.grpBoxDispItm.Controls.Add(this.chkDisk);
            this.grpBoxDispItm.Controls.Add(this.chkNIC);
            this.grpBoxDispItm.Controls.Add(this.chkCnd);
            this.grpBoxDispItm.Controls.Add(this.chkAll);
            this.grpBoxDispItm.Location = new System.Drawing.Point(8, 15);
            this.grpBoxDispItm.Name = "grpBoxDispItm";
            this.grpBoxDispItm.Size = new System.Drawing.Size(437, 39);
            this.grpBoxDispItm.TabIndex = 0;
            this.grpBoxDispItm.TabStop = false;
            this.grpBoxDispItm.Text = "Display Item";
            // 
            // chkMemory
            // 
            this.chkMemory.AutoSize = true;
            this.chkMemory.Checked = true;
            this.chkMemory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMemory.Location = new System.Drawing.Point(208, 17);
            this.chkMemory.Name = "chkMemory";
            this.chkMemory.Size = new System.Drawing.Size(71, 16);
            this.chkMemory.TabIndex = 3;
            this.chkMemory.Text = "Mem Info";
            this.chkMemory.UseVisualStyleBackColor = true;
            this.chkMemory.CheckedChanged += new System.EventHandler(this.chkMemory_CheckedChanged);
            // 
            // chkCPU
            // 
            this.chkCPU.AutoSize = true;
            this.chkCPU.Checked = true;
            this.chkCPU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCPU.Location = new System.Drawing.Point(131, 17);
            this.chkCPU.Name = "chkCPU";
            this.chkCPU.Size = new System.Drawing.Size(70, 16);
            this.chkCPU.TabIndex = 2;
            this.chkCPU.Text = "CPU Info";
            this.chkCPU.UseVisualStyleBackColor = true;
            this.chkCPU.CheckedChanged += new System.EventHandler(this.chkCPU_CheckedChanged);
            // 
            // chkDisk
            // 
            this.chkDisk.AutoSize = true;
            this.chkDisk.Checked = true;
            this.chkDisk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisk.Location = new System.Drawing.Point(359, 17);
            this.chkDisk.Name = "chkDisk";
            this.chkDisk.Size = new System.Drawing.Size(70, 16);
            this.chkDisk.TabIndex = 5;
            this.chkDisk.Text = "Disk Info";
            this.chkDisk.UseVisualStyleBackColor = true;
            this.chkDisk.CheckedChanged += new System.EventHandler(this.chkDisk_CheckedChanged);
            // 
            // chkNIC
            // 
            this.chkNIC.AutoSize = true;
            this.chkNIC.Checked = true;
            this.chkNIC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNIC.Location = new System.Drawing.Point(286, 17);
            this.chkNIC.Name = "chkNIC";
            this.chkNIC.Size = new System.Drawing.Size(66, 16);
            this.chkNIC.TabIndex = 4;
            this.chkNIC.Text = "NIC Info";
            this.chkNIC.UseVisualStyleBackColor = true;
            this.chkNIC.CheckedChanged += new System.EventHandler(this.chkNIC_CheckedChanged);
            // 
            // chkCnd
            // 
            this.chkCnd.AutoSize = true;
            this.chkCnd.Checked = true;
            this.chkCnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCnd.Location = new System.Drawing.Point(54, 17);
            this.chkCnd.Name = "chkCnd";
            this.chkCnd.Size = new System.Drawing.Size(72, 16);
            this.chkCnd.TabIndex = 1;
            this.chkCnd.Text = "Condition";
            this.chkCnd.UseVisualStyleBackColor = true;
            this.chkCnd.CheckedChanged += new System.EventHandler(this.chkCnd_CheckedChanged);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(10, 17);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(38, 16);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // grpBoxBatchSetting
            // 
            this.grpBoxBatchSetting.Controls.Add(this.btnViewNICDetail);
            this.grpBoxBatchSetting.Controls.Add(this.btnViewDiskDetail);
            this.grpBoxBatchSetting.Controls.Add(this.btnViewSeverGroup);
            this.grpBoxBatchSetting.Location = new System.Drawing.Point(451, 15);
            this.grpBoxBatchSetting.Name = "grpBoxBatchSetting";
            this.grpBoxBatchSetting.Size = new System.Drawing.Size(207, 39);
            this.grpBoxBatchSetting.TabIndex = 1;
            this.grpBoxBatchSetting.TabStop = false;
            this.grpBoxBatchSetting.Text = "Settings";
            // 
            // btnViewNICDetail
            // 
            this.btnViewNICDetail.Location = new System.Drawing.Point(73, 12);
            this.btnViewNICDetail.Name = "btnViewNICDetail";
            this.btnViewNICDetail.Size = new System.Drawing.Size(56, 23);
            this.btnViewNICDetail.TabIndex = 1;
            this.btnViewNICDetail.Text = "NIC";
            this.btnViewNICDetail.UseVisualStyleBackColor = true;
            this.btnViewNICDetail.Click += new System.EventHandler(this.btnViewNICDetail_Click);
            // 
            // btnViewDiskDetail
            // 
            this.btnViewDiskDetail.Location = new System.Drawing.Point(135, 12);
            this.btnViewDiskDetail.Name = "btnViewDiskDetail";
            this.btnViewDiskDetail.Size = new System.Drawing.Size(56, 23);
            this.btnViewDiskDetail.TabIndex = 2;
            this.btnViewDiskDetail.Text = "Disk";
            this.btnViewDiskDetail.UseVisualStyleBackColor = true;
            this.btnViewDiskDetail.Click += new System.EventHandler(this.btnViewDiskDetail_Click);
            // 
            // btnViewSeverGroup
            // 
            this.btnViewSeverGroup.Location = new System.Drawing.Point(11, 12);
            this.btnViewSeverGroup.Name = "btnViewSeverGroup";
            this.btnViewSeverGroup.Size = new System.Drawing.Size(56, 23);
            this.btnViewSeverGroup.TabIndex = 0;
            this.btnViewSeverGroup.Text = "Group";
            this.btnViewSeverGroup.UseVisualStyleBackColor = true;
            this.btnViewSeverGroup.Click += new System.EventHandler(this.btnViewSeverGroup_Click);
            // 
            // spltCtrServerList
            // 
            this.spltCtrServerList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spltCtrServerList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spltCtrServerList.Location = new System.Drawing.Point(6, 63);
            this.spltCtrServerList.Name = "spltCtrServerList";
            this.spltCtrServerList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltCtrServerList.Panel1
            // 
            this.spltCtrServerList.Panel1.Controls.Add(this.dtGrdVwServerGroupList);
            // 
            // spltCtrServerList.Panel2
            // 
            this.spltCtrServerList.Panel2.Controls.Add(this.btnDelDetailList);
            this.spltCtrServerList.Panel2.Controls.Add(this.btnAddDetailList);
            this.spltCtrServerList.Panel2.Controls.Add(this.lblDetailList);
            this.spltCtrServerList.Panel2.Controls.Add(this.dgvDetail);
            this.spltCtrServerList.Size = new System.Drawing.Size(756, 272);
            this.spltCtrServerList.SplitterDistance = 120;
            this.spltCtrServerList.TabIndex = 8;
            // 
            // dtGrdVwServerGroupList
            // 
            this.dtGrdVwServerGroupList.AllowDrop = true;
            this.dtGrdVwServerGroupList.AllowUserToAddRows = false;
            this.dtGrdVwServerGroupList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtGrdVwServerGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtGrdVwServerGroupList.Location = new System.Drawing.Point(0, 0);
            this.dtGrdVwServerGroupList.Name = "dtGrdVwServerGroupList";
            this.dtGrdVwServerGroupList.RowTemplate.Height = 21;
            this.dtGrdVwServerGroupList.Size = new System.Drawing.Size(752, 116);
            this.dtGrdVwServerGroupList.TabIndex = 0;
            this.dtGrdVwServerGroupList.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dtGrdVwServerGroupList_CellContextMenuStripNeeded);
            this.dtGrdVwServerGroupList.DragOver += new System.Windows.Forms.DragEventHandler(this.dtGrdVwServerGroupList_DragOver);
            this.dtGrdVwServerGroupList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dtGrdVwServerGroupList_CellPainting);
            this.dtGrdVwServerGroupList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dtGrdVwServerGroupList_DataError);
            this.dtGrdVwServerGroupList.SelectionChanged += new System.EventHandler(this.dtGrdVwServerGroupList_SelectionChanged);
            this.dtGrdVwServerGroupList.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtGrdVwServerGroupList_DragDrop);
            this.dtGrdVwServerGroupList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtGrdVwServerGroupList_CellContentClick);
            // 
            // btnDelDetailList
            // 
            this.btnDelDetailList.Enabled = false;
            this.btnDelDetailList.Location = new System.Drawing.Point(161, 6);
            this.btnDelDetailList.Name = "btnDelDetailList";
            this.btnDelDetailList.Size = new System.Drawing.Size(55, 23);
            this.btnDelDetailList.TabIndex = 2;
            this.btnDelDetailList.Text = "Delete";
            this.btnDelDetailList.UseVisualStyleBackColor = true;
            this.btnDelDetailList.Click += new System.EventHandler(this.btnDelDetailList_Click);
            // 
            // btnAddDetailList
            // 
            this.btnAddDetailList.Location = new System.Drawing.Point(100, 6);
            this.btnAddDetailList.Name = "btnAddDetailList";
            this.btnAddDetailList.Size = new System.Drawing.Size(55, 23);
            this.btnAddDetailList.TabIndex = 1;
            this.btnAddDetailList.Text = "Add";
            this.btnAddDetailList.UseVisualStyleBackColor = true;
            this.btnAddDetailList.Click += new System.EventHandler(this.btnAddDetailList_Click);
            // 
            // lblDetailList
            // 
            this.lblDetailList.AutoSize = true;
            this.lblDetailList.Location = new System.Drawing.Point(10, 11);
            this.lblDetailList.Name = "lblDetailList";
            this.lblDetailList.Size = new System.Drawing.Size(85, 12);
            this.lblDetailList.TabIndex = 0;
            this.lblDetailList.Text = "I/O Detail List :";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrvName,
            this.colDispSrvName,
            this.colNICName,
            this.colNICBand,
            this.colNICMaxUsage,
            this.colNICAveUsage,
            this.colDiskName,
            this.colDiskGb,
            this.colDiskMaxUsage,
            this.colDiskAveUsage});
            this.dgvDetail.Location = new System.Drawing.Point(0, 32);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.RowTemplate.Height = 21;
            this.dgvDetail.Size = new System.Drawing.Size(752, 114);
            this.dgvDetail.TabIndex = 3;
            this.dgvDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellValueChanged);
            // 
            // colSrvName
            // 
            this.colSrvName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSrvName.Frozen = true;
            this.colSrvName.HeaderText = "SrvName";
            this.colSrvName.Name = "colSrvName";
            this.colSrvName.ReadOnly = true;
            this.colSrvName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSrvName.Visible = false;
            this.colSrvName.Width = 128;
            // 
            // colDispSrvName
            // 
            this.colDispSrvName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDispSrvName.Frozen = true;
            this.colDispSrvName.HeaderText = "SrvName";
            this.colDispSrvName.Name = "colDispSrvName";
            this.colDispSrvName.ReadOnly = true;
            this.colDispSrvName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNICName
            // 
            this.colNICName.HeaderText = "NicName";
            this.colNICName.Name = "colNICName";
            this.colNICName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNICBand
            // 
            this.colNICBand.HeaderText = "NicBand";
            this.colNICBand.Name = "colNICBand";
            this.colNICBand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNICMaxUsage
            // 
            this.colNICMaxUsage.HeaderText = "NicMax";
            this.colNICMaxUsage.Name = "colNICMaxUsage";
            this.colNICMaxUsage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNICAveUsage
            // 
            this.colNICAveUsage.HeaderText = "NicAve";
            this.colNICAveUsage.Name = "colNICAveUsage";
            this.colNICAveUsage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDiskName
            // 
            this.colDiskName.HeaderText = "DiskName";
            this.colDiskName.Name = "colDiskName";
            this.colDiskName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDiskGb
            // 
            this.colDiskGb.HeaderText = "DiskGb";
            this.colDiskGb.Name = "colDiskGb";
            this.colDiskGb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDiskMaxUsage
            // 
            this.colDiskMaxUsage.HeaderText = "DiskAve";
            this.colDiskMaxUsage.Name = "colDiskMaxUsage";
            this.colDiskMaxUsage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDiskAveUsage
            // 
            this.colDiskAveUsage.HeaderText = "DiskAve";
            this.colDiskAveUsage.Name = "colDiskAveUsage";
            this.colDiskAveUsage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnAllRemove
            // 
            this.btnAllRemove.Location = new System.Drawing.Point(675, 39);
            this.btnAllRemove.Name = "btnAllRemove";
            this.btnAllRemove.Size = new System.Drawing.Size(75, 23);
            this.btnAllRemove.TabIndex = 4;
            this.btnAllRemove.Text = "Not Select";
            this.btnAllRemove.UseVisualStyleBackColor = true;
            this.btnAllRemove.Visible = false;
            this.btnAllRemove.Click += new System.EventHandler(this.btnAllRemove_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Location = new System.Drawing.Point(675, 18);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(75, 23);
            this.btnAllSelect.TabIndex = 3;
            this.btnAllSelect.Text = "All Select";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Visible = false;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // tabPageFWUpdate
            // 
            this.tabPageFWUpdate.Controls.Add(this.fW_UpdateStart_UC1);
            this.tabPageFWUpdate.Location = new System.Drawing.Point(4, 22);
            this.tabPageFWUpdate.Name = "tabPageFWUpdate";
            this.tabPageFWUpdate.Size = new System.Drawing.Size(780, 451);
            this.tabPageFWUpdate.TabIndex = 7;
            this.tabPageFWUpdate.Text = "F/W Update";
            this.tabPageFWUpdate.UseVisualStyleBackColor = true;
            // 
            // fW_UpdateStart_UC1
            // 
            this.fW_UpdateStart_UC1.BackColor = System.Drawing.Color.Transparent;
            this.fW_UpdateStart_UC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fW_UpdateStart_UC1.Location = new System.Drawing.Point(0, 0);
            this.fW_UpdateStart_UC1.Margin = new System.Windows.Forms.Padding(4);
            this.fW_UpdateStart_UC1.Name = "fW_UpdateStart_UC1";
            this.fW_UpdateStart_UC1.Size = new System.Drawing.Size(780, 451);
            this.fW_UpdateStart_UC1.TabIndex = 0;
            // 
            // tabPageCloud
            // 
            this.tabPageCloud.Controls.Add(this.groupBox5);
            this.tabPageCloud.Controls.Add(this.groupBox4);
            this.tabPageCloud.Location = new System.Drawing.Point(4, 22);
            this.tabPageCloud.Name = "tabPageCloud";
            this.tabPageCloud.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCloud.Size = new System.Drawing.Size(780, 451);
            this.tabPageCloud.TabIndex = 9;
            this.tabPageCloud.Text = CAPTION_TABPAGE_CLOUD;
            this.tabPageCloud.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.ctrl_OpMenuHvmWeb);
            this.groupBox5.Controls.Add(this.ctrl_OpMenuCloudTcpSetting);
            this.groupBox5.Controls.Add(this.ctrl_OpMenuCloudService);
            this.groupBox5.Controls.Add(this.ctrl_OpMenuCloud);
            this.groupBox5.Location = new System.Drawing.Point(8, 57);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(763, 384);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Remote LPAR Control Menu";
            // 
            // ctrl_OpMenuHvmWeb
            // 
            this.ctrl_OpMenuHvmWeb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OpMenuHvmWeb.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OpMenuHvmWeb.ButtonFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OpMenuHvmWeb.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OpMenuHvmWeb.ButtonImage = null;
            this.ctrl_OpMenuHvmWeb.ButtonText = "HVM Web System Setting";
            this.ctrl_OpMenuHvmWeb.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OpMenuHvmWeb.Location = new System.Drawing.Point(8, 268);
            this.ctrl_OpMenuHvmWeb.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OpMenuHvmWeb.Message = "";
            this.ctrl_OpMenuHvmWeb.Name = "ctrl_OpMenuHvmWeb";
            this.ctrl_OpMenuHvmWeb.Size = new System.Drawing.Size(560, 75);
            this.ctrl_OpMenuHvmWeb.TabIndex = 3;
            this.ctrl_OpMenuHvmWeb.Title = "";
            this.ctrl_OpMenuHvmWeb.Visible = false;
            // 
            // ctrl_OpMenuCloudTcpSetting
            // 
            this.ctrl_OpMenuCloudTcpSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OpMenuCloudTcpSetting.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OpMenuCloudTcpSetting.ButtonFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OpMenuCloudTcpSetting.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OpMenuCloudTcpSetting.ButtonImage = null;
            this.ctrl_OpMenuCloudTcpSetting.ButtonText = "Setting";
            this.ctrl_OpMenuCloudTcpSetting.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OpMenuCloudTcpSetting.Location = new System.Drawing.Point(7, 19);
            this.ctrl_OpMenuCloudTcpSetting.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OpMenuCloudTcpSetting.Message = "";
            this.ctrl_OpMenuCloudTcpSetting.Name = "ctrl_OpMenuCloudTcpSetting";
            this.ctrl_OpMenuCloudTcpSetting.Size = new System.Drawing.Size(560, 75);
            this.ctrl_OpMenuCloudTcpSetting.TabIndex = 0;
            this.ctrl_OpMenuCloudTcpSetting.Title = "";
            // 
            // ctrl_OpMenuCloudService
            // 
            this.ctrl_OpMenuCloudService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OpMenuCloudService.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OpMenuCloudService.ButtonFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OpMenuCloudService.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OpMenuCloudService.ButtonImage = null;
            this.ctrl_OpMenuCloudService.ButtonText = "Service Status";
            this.ctrl_OpMenuCloudService.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OpMenuCloudService.Location = new System.Drawing.Point(8, 185);
            this.ctrl_OpMenuCloudService.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OpMenuCloudService.Message = "";
            this.ctrl_OpMenuCloudService.Name = "ctrl_OpMenuCloudService";
            this.ctrl_OpMenuCloudService.Size = new System.Drawing.Size(560, 75);
            this.ctrl_OpMenuCloudService.TabIndex = 2;
            this.ctrl_OpMenuCloudService.Title = "";
            // 
            // ctrl_OpMenuCloud
            // 
            this.ctrl_OpMenuCloud.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OpMenuCloud.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OpMenuCloud.ButtonFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OpMenuCloud.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OpMenuCloud.ButtonImage = null;
            this.ctrl_OpMenuCloud.ButtonText = "Edit User";
            this.ctrl_OpMenuCloud.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OpMenuCloud.Location = new System.Drawing.Point(8, 102);
            this.ctrl_OpMenuCloud.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OpMenuCloud.Message = "";
            this.ctrl_OpMenuCloud.Name = "ctrl_OpMenuCloud";
            this.ctrl_OpMenuCloud.Size = new System.Drawing.Size(560, 75);
            this.ctrl_OpMenuCloud.TabIndex = 1;
            this.ctrl_OpMenuCloud.Title = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.pictureBox4);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.lbServiceStatus);
            this.groupBox4.Controls.Add(this.btnRLCUpdate);
            this.groupBox4.Location = new System.Drawing.Point(8, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(763, 45);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Menu";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(54, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 11;
            this.pictureBox4.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "Status:";
            // 
            // lbServiceStatus
            // 
            this.lbServiceStatus.AutoSize = true;
            this.lbServiceStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbServiceStatus.Location = new System.Drawing.Point(84, 15);
            this.lbServiceStatus.Name = "lbServiceStatus";
            this.lbServiceStatus.Size = new System.Drawing.Size(44, 16);
            this.lbServiceStatus.TabIndex = 10;
            this.lbServiceStatus.Text = StopStr;
            // 
            // btnRLCUpdate
            // 
            this.btnRLCUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRLCUpdate.Location = new System.Drawing.Point(637, 14);
            this.btnRLCUpdate.Name = "btnRLCUpdate";
            this.btnRLCUpdate.Size = new System.Drawing.Size(120, 23);
            this.btnRLCUpdate.TabIndex = 0;
            this.btnRLCUpdate.Text = bt_UPDATE_TEXT;
            this.btnRLCUpdate.UseVisualStyleBackColor = true;
            this.btnRLCUpdate.Click += new System.EventHandler(this.btnRLCUpdate_Click);
            // 
            // tabPageSolution
            // 
            this.tabPageSolution.Controls.Add(this.ctrl_OpMenuEasyStartHistory);
            this.tabPageSolution.Controls.Add(this.ctrl_OpMenuEasyStart);
            this.tabPageSolution.Location = new System.Drawing.Point(4, 22);
            this.tabPageSolution.Name = "tabPageSolution";
            this.tabPageSolution.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSolution.Size = new System.Drawing.Size(780, 451);
            this.tabPageSolution.TabIndex = 8;
            this.tabPageSolution.Text = "tabPage1";
            this.tabPageSolution.UseVisualStyleBackColor = true;
            // 
            // ctrl_OpMenuEasyStartHistory
            // 
            this.ctrl_OpMenuEasyStartHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OpMenuEasyStartHistory.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OpMenuEasyStartHistory.ButtonFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OpMenuEasyStartHistory.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OpMenuEasyStartHistory.ButtonImage = null;
            this.ctrl_OpMenuEasyStartHistory.ButtonText = "Easy Start History";
            this.ctrl_OpMenuEasyStartHistory.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OpMenuEasyStartHistory.Location = new System.Drawing.Point(9, 103);
            this.ctrl_OpMenuEasyStartHistory.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OpMenuEasyStartHistory.Message = "";
            this.ctrl_OpMenuEasyStartHistory.Name = "ctrl_OpMenuEasyStartHistory";
            this.ctrl_OpMenuEasyStartHistory.Size = new System.Drawing.Size(400, 83);
            this.ctrl_OpMenuEasyStartHistory.TabIndex = 6;
            this.ctrl_OpMenuEasyStartHistory.Title = "";
            this.ctrl_OpMenuEasyStartHistory.Selected += new System.EventHandler(this.ctrl_OpMenuEasyStartHistory_Selected);
            // 
            // ctrl_OpMenuEasyStart
            // 
            this.ctrl_OpMenuEasyStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrl_OpMenuEasyStart.ButtonBackColor = System.Drawing.Color.Yellow;
            this.ctrl_OpMenuEasyStart.ButtonFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrl_OpMenuEasyStart.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.ctrl_OpMenuEasyStart.ButtonImage = null;
            this.ctrl_OpMenuEasyStart.ButtonText = "Easy Start";
            this.ctrl_OpMenuEasyStart.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrl_OpMenuEasyStart.Location = new System.Drawing.Point(9, 16);
            this.ctrl_OpMenuEasyStart.Margin = new System.Windows.Forms.Padding(4);
            this.ctrl_OpMenuEasyStart.Message = "";
            this.ctrl_OpMenuEasyStart.Name = "ctrl_OpMenuEasyStart";
            this.ctrl_OpMenuEasyStart.Size = new System.Drawing.Size(400, 83);
            this.ctrl_OpMenuEasyStart.TabIndex = 5;
            this.ctrl_OpMenuEasyStart.Title = "";
            this.ctrl_OpMenuEasyStart.Selected += new System.EventHandler(this.ctrl_OpMenuEasyStart_Load);
            // 
            // btnEnd
            // 
            this.btnEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnd.Location = new System.Drawing.Point(1507, 1115);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(75, 23);
            this.btnEnd.TabIndex = 1;
            this.btnEnd.Text = "Exit";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Visible = false;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // menuStripFormMain
            // 
            this.menuStripFormMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuStripFormMain.AutoSize = false;
            this.menuStripFormMain.BackColor = System.Drawing.SystemColors.ControlLight;
            this.menuStripFormMain.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStripFormMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.settingToolStripMenuItem,
            this.helpHToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.menuStripFormMain.Location = new System.Drawing.Point(0, 30);
            this.menuStripFormMain.Name = "menuStripFormMain";
            this.menuStripFormMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStripFormMain.Size = new System.Drawing.Size(788, 27);
            this.menuStripFormMain.TabIndex = 0;
            this.menuStripFormMain.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitXToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(57, 23);
            this.fileFToolStripMenuItem.Text = "File(F)";
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            this.exitXToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.exitXToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exitXToolStripMenuItem.Text = "Exit(X)";
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionToolStripMenuItem,
            this.SecurityToolStripMenuItem,
            this.AuthorityToolStripMenuItem});
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(80, 23);
            this.settingToolStripMenuItem.Text = "Setting(S)";
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.optionToolStripMenuItem.Text = "Option(O)";
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // SecurityToolStripMenuItem
            // 
            this.SecurityToolStripMenuItem.Name = "SecurityToolStripMenuItem";
            this.SecurityToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.SecurityToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.SecurityToolStripMenuItem.Text = "Security";
            this.SecurityToolStripMenuItem.Click += new System.EventHandler(this.SecurityToolStripMenuItem_Click);
            // 
            // AuthorityToolStripMenuItem
            // 
            this.AuthorityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NormalToolStripMenuItem,
            this.ReferenceToolStripMenuItem});
            this.AuthorityToolStripMenuItem.Name = "AuthorityToolStripMenuItem";
            this.AuthorityToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.AuthorityToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.AuthorityToolStripMenuItem.Text = "Operation Mode";
            // 
            // NormalToolStripMenuItem
            // 
            this.NormalToolStripMenuItem.Checked = true;
            this.NormalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.NormalToolStripMenuItem.Name = "NormalToolStripMenuItem";
            this.NormalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt)));
            this.NormalToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.NormalToolStripMenuItem.Text = "Normal";
            this.NormalToolStripMenuItem.Click += new System.EventHandler(this.NormalToolStripMenuItem_Click);
            // 
            // ReferenceToolStripMenuItem
            // 
            this.ReferenceToolStripMenuItem.Name = "ReferenceToolStripMenuItem";
            this.ReferenceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt)));
            this.ReferenceToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.ReferenceToolStripMenuItem.Text = "Reference";
            this.ReferenceToolStripMenuItem.Click += new System.EventHandler(this.ReferenceToolStripMenuItem_Click);
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productActivationPToolStripMenuItem,
            this.toolStripSeparator1,
            this.getLogsGToolStripMenuItem,
            this.toolStripMenuItem10,
            this.toolStripMenuItem9,
            this.aboutAToolStripMenuItem});
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            this.helpHToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt)));
            this.helpHToolStripMenuItem.Size = new System.Drawing.Size(65, 23);
            this.helpHToolStripMenuItem.Text = "Help(H)";
            // 
            // productActivationPToolStripMenuItem
            // 
            this.productActivationPToolStripMenuItem.Name = "productActivationPToolStripMenuItem";
            this.productActivationPToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Alt)));
            this.productActivationPToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.productActivationPToolStripMenuItem.Text = "Product Activation(P)";
            this.productActivationPToolStripMenuItem.Click += new System.EventHandler(this.productActivationPToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.MediumBlue;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(284, 6);
            // 
            // getLogsGToolStripMenuItem
            // 
            this.getLogsGToolStripMenuItem.Name = "getLogsGToolStripMenuItem";
            this.getLogsGToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt)));
            this.getLogsGToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.getLogsGToolStripMenuItem.Text = "Get Technical Information(T)";
            this.getLogsGToolStripMenuItem.Click += new System.EventHandler(this.getLogsGToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleDToolStripMenuItem,
            this.multiMToolStripMenuItem,
            this.packetDumpPToolStripMenuItem});
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(287, 22);
            this.toolStripMenuItem10.Text = "Trouble";
            // 
            // singleDToolStripMenuItem
            // 
            this.singleDToolStripMenuItem.Name = "singleDToolStripMenuItem";
            this.singleDToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Alt)));
            this.singleDToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.singleDToolStripMenuItem.Text = "Single(D)";
            this.singleDToolStripMenuItem.Click += new System.EventHandler(this.getHVMDateToolStripMenuItem_Click);
            // 
            // multiMToolStripMenuItem
            // 
            this.multiMToolStripMenuItem.Name = "multiMToolStripMenuItem";
            this.multiMToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt)));
            this.multiMToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.multiMToolStripMenuItem.Text = "Multi(M)";
            this.multiMToolStripMenuItem.Click += new System.EventHandler(this.getHVMDateMultiToolStripMenuItem_Click);
            // 
            // packetDumpPToolStripMenuItem
            // 
            this.packetDumpPToolStripMenuItem.Name = "packetDumpPToolStripMenuItem";
            this.packetDumpPToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Alt)));
            this.packetDumpPToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.packetDumpPToolStripMenuItem.Text = "Packet(L)";
            this.packetDumpPToolStripMenuItem.Click += new System.EventHandler(this.packetDumpPToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(284, 6);
            // 
            // aboutAToolStripMenuItem
            // 
            this.aboutAToolStripMenuItem.Name = "aboutAToolStripMenuItem";
            this.aboutAToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.aboutAToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.aboutAToolStripMenuItem.Text = "About(A)";
            this.aboutAToolStripMenuItem.Click += new System.EventHandler(this.aboutAToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugWindowToolStripMenuItem,
            this.propertyDebuggerToolStripMenuItem,
            this.toolStripSeparatorDebug,
            this.folderToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(57, 23);
            this.debugToolStripMenuItem.Text = "Debug";
            this.debugToolStripMenuItem.Visible = false;
            // 
            // debugWindowToolStripMenuItem
            // 
            this.debugWindowToolStripMenuItem.Name = "debugWindowToolStripMenuItem";
            this.debugWindowToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.debugWindowToolStripMenuItem.Text = "Debug Window";
            this.debugWindowToolStripMenuItem.Visible = false;
            this.debugWindowToolStripMenuItem.Click += new System.EventHandler(this.debugWindowToolStripMenuItem_Click);
            // 
            // propertyDebuggerToolStripMenuItem
            // 
            this.propertyDebuggerToolStripMenuItem.Name = "propertyDebuggerToolStripMenuItem";
            this.propertyDebuggerToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.propertyDebuggerToolStripMenuItem.Text = "Property Debugger";
            this.propertyDebuggerToolStripMenuItem.Visible = false;
            this.propertyDebuggerToolStripMenuItem.Click += new System.EventHandler(this.propertyDebuggerToolStripMenuItem_Click);
            // 
            // toolStripSeparatorDebug
            // 
            this.toolStripSeparatorDebug.Name = "toolStripSeparatorDebug";
            this.toolStripSeparatorDebug.Size = new System.Drawing.Size(183, 6);
            // 
            // folderToolStripMenuItem
            // 
            this.folderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLog,
            this.toolStripMenuItemTestData});
            this.folderToolStripMenuItem.Name = "folderToolStripMenuItem";
            this.folderToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.folderToolStripMenuItem.Text = "Folder";
            this.folderToolStripMenuItem.Visible = false;
            // 
            // toolStripMenuItemLog
            // 
            this.toolStripMenuItemLog.Name = "toolStripMenuItemLog";
            this.toolStripMenuItemLog.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemLog.Text = "Log";
            this.toolStripMenuItemLog.Click += new System.EventHandler(this.toolStripMenuItemLog_Click);
            // 
            // toolStripMenuItemTestData
            // 
            this.toolStripMenuItemTestData.Name = "toolStripMenuItemTestData";
            this.toolStripMenuItemTestData.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemTestData.Text = "Test Data";
            this.toolStripMenuItemTestData.Click += new System.EventHandler(this.toolStripMenuItemTestData_Click);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewButtonColumn1.DataPropertyName = "Interval";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.Padding = new System.Windows.Forms.Padding(3);
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewButtonColumn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataGridViewButtonColumn1.HeaderText = "Interval (s)";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewButtonDisableColumn1
            // 
            this.dataGridViewButtonDisableColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Padding = new System.Windows.Forms.Padding(3);
            this.dataGridViewButtonDisableColumn1.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewButtonDisableColumn1.HeaderText = "Start Monitor";
            this.dataGridViewButtonDisableColumn1.Name = "dataGridViewButtonDisableColumn1";
            this.dataGridViewButtonDisableColumn1.ReadOnly = true;
            this.dataGridViewButtonDisableColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonDisableColumn1.Text = "Start";
            this.dataGridViewButtonDisableColumn1.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonDisableColumn2
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.Padding = new System.Windows.Forms.Padding(3);
            this.dataGridViewButtonDisableColumn2.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewButtonDisableColumn2.HeaderText = "Stop Monitor";
            this.dataGridViewButtonDisableColumn2.Name = "dataGridViewButtonDisableColumn2";
            this.dataGridViewButtonDisableColumn2.ReadOnly = true;
            this.dataGridViewButtonDisableColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonDisableColumn2.Text = StopStr;
            this.dataGridViewButtonDisableColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonDisableColumn2.Width = 76;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.Padding = new System.Windows.Forms.Padding(3);
            this.dataGridViewButtonColumn2.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewButtonColumn2.HeaderText = "RT View";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.ReadOnly = true;
            this.dataGridViewButtonColumn2.Text = "View";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn3
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.Padding = new System.Windows.Forms.Padding(3);
            this.dataGridViewButtonColumn3.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewButtonColumn3.HeaderText = "Hist View";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.ReadOnly = true;
            this.dataGridViewButtonColumn3.Text = "View";
            this.dataGridViewButtonColumn3.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn3.Width = 61;
            // 
            // dataGridViewButtonColumn4
            // 
            this.dataGridViewButtonColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.Padding = new System.Windows.Forms.Padding(3);
            this.dataGridViewButtonColumn4.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewButtonColumn4.HeaderText = "Information";
            this.dataGridViewButtonColumn4.Name = "dataGridViewButtonColumn4";
            this.dataGridViewButtonColumn4.ReadOnly = true;
            this.dataGridViewButtonColumn4.Text = "Information";
            this.dataGridViewButtonColumn4.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn5
            // 
            this.dataGridViewButtonColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.Padding = new System.Windows.Forms.Padding(3);
            this.dataGridViewButtonColumn5.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewButtonColumn5.HeaderText = "Log Manege";
            this.dataGridViewButtonColumn5.Name = "dataGridViewButtonColumn5";
            this.dataGridViewButtonColumn5.ReadOnly = true;
            this.dataGridViewButtonColumn5.Text = "Log Manege";
            this.dataGridViewButtonColumn5.UseColumnTextForButtonValue = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(796, 33);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(438, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(350, 33);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(300, 33);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // ctxtMuStripServerList
            // 
            this.ctxtMuStripServerList.Name = "ctxtMuStripServerList";
            this.ctxtMuStripServerList.ShowImageMargin = false;
            this.ctxtMuStripServerList.Size = new System.Drawing.Size(36, 4);
            // 
            // imageListViewer
            // 
            this.imageListViewer.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListViewer.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListViewer.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListConfiguration
            // 
            this.imageListConfiguration.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListConfiguration.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListConfiguration.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem1.Size = new System.Drawing.Size(51, MAX_SHORTCUTMENU_DROPDOWNITEMS);
            this.toolStripMenuItem1.Text = "File(F)";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem2.Text = "Exit(X)";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem3.Size = new System.Drawing.Size(68, MAX_SHORTCUTMENU_DROPDOWNITEMS);
            this.toolStripMenuItem3.Text = "Setting(S)";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem4.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem4.Text = "Option(O)";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem5.Size = new System.Drawing.Size(56, MAX_SHORTCUTMENU_DROPDOWNITEMS);
            this.toolStripMenuItem5.Text = "Help(H)";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem6.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem6.Text = "About(A)";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem7.Size = new System.Drawing.Size(51, MAX_SHORTCUTMENU_DROPDOWNITEMS);
            this.toolStripMenuItem7.Text = "File(F)";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem8.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem8.Text = "Exit(X)";
            // 
            // Main_StatusStrip
            // 
            this.Main_StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainStatusProgressBar,
            this.MainStatusLabel1,
            this.toolStripStatusSplitter1,
            this.toolStripStatusLabel1});
            this.Main_StatusStrip.Location = new System.Drawing.Point(0, 540);
            this.Main_StatusStrip.Name = "Main_StatusStrip";
            this.Main_StatusStrip.Size = new System.Drawing.Size(788, 22);
            this.Main_StatusStrip.TabIndex = 2;
            this.Main_StatusStrip.Text = "statusStrip1";
            // 
            // MainStatusProgressBar
            // 
            this.MainStatusProgressBar.Name = "MainStatusProgressBar";
            this.MainStatusProgressBar.Size = new System.Drawing.Size(100, 17);
            this.MainStatusProgressBar.Visible = false;
            // 
            // MainStatusLabel1
            // 
            this.MainStatusLabel1.Name = "MainStatusLabel1";
            this.MainStatusLabel1.Size = new System.Drawing.Size(MAX_SHORTCUTMENU_DROPDOWNITEMS, 18);
            this.MainStatusLabel1.Text = "   ";
            this.MainStatusLabel1.Visible = false;
            // 
            // toolStripStatusSplitter1
            // 
            this.toolStripStatusSplitter1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusSplitter1.Name = "toolStripStatusSplitter1";
            this.toolStripStatusSplitter1.Size = new System.Drawing.Size(743, 17);
            this.toolStripStatusSplitter1.Spring = true;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(30, 17);
            this.toolStripStatusLabel1.Text = "     ";
            // 
            // imageListStatistics
            // 
            this.imageListStatistics.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListStatistics.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListStatistics.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgLstLevel
            // 
            this.imgLstLevel.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgLstLevel.ImageSize = new System.Drawing.Size(16, 16);
            this.imgLstLevel.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 562);
            this.Controls.Add(this.menuStripFormMain);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.Main_StatusStrip);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripFormMain;
            this.Name = "FormMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Main - Virtage Utility";
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.tabMain.ResumeLayout(false);
            this.tabPageLogin.ResumeLayout(false);
            this.grpBoxLogin.ResumeLayout(false);
            this.grpBoxLogin.PerformLayout();
            this.tabPageProfile.ResumeLayout(false);
            this.grpConfigMenu.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompositionSystem)).EndInit();
            this.tabPageLparConf.ResumeLayout(false);
            this.tabPageMonitor.ResumeLayout(false);
            this.gMonHvmList.ResumeLayout(false);
            this.gSettings.ResumeLayout(false);
            this.gOpe.ResumeLayout(false);
            this.gViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonHvmList)).EndInit();
            this.tabPageViewer.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSystemConf)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabPageMigration.ResumeLayout(false);
            this.grpBoxMigrationHistory.ResumeLayout(false);
            this.grpBoxMigrationHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMigraHistory)).EndInit();
            this.grpBoxMigrationMenu.ResumeLayout(false);
            this.grpBoxExecute.ResumeLayout(false);
            this.grpBoxMode.ResumeLayout(false);
            this.grpBoxMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoJavaPic)).EndInit();
            this.tabPageSizing.ResumeLayout(false);
            this.grpBoxServerStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStsStatus)).EndInit();
            this.grpBoxCondition.ResumeLayout(false);
            this.grpBoxSrvDatfile.ResumeLayout(false);
            this.grpBoxSizing.ResumeLayout(false);
            this.grpBoxServerGroup.ResumeLayout(false);
            this.grpBoxSizingAction.ResumeLayout(false);
            this.grpBoxServerGroupList.ResumeLayout(false);
            this.grpBoxDispItm.ResumeLayout(false);
            this.grpBoxDispItm.PerformLayout();
            this.grpBoxBatchSetting.ResumeLayout(false);
            this.spltCtrServerList.Panel1.ResumeLayout(false);
            this.spltCtrServerList.Panel2.ResumeLayout(false);
            this.spltCtrServerList.Panel2.PerformLayout();
            this.spltCtrServerList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGrdVwServerGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.tabPageFWUpdate.ResumeLayout(false);
            this.tabPageCloud.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabPageSolution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtHvmInfoDataTableBindingSource)).EndInit();
            this.menuStripFormMain.ResumeLayout(false);
            this.menuStripFormMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.Main_StatusStrip.ResumeLayout(false);
            this.Main_StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
