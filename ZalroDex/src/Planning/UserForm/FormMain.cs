/*
 * Sets up and drives the viewer tab of the main window and declares the constants, state fields
 * and controls the window uses. InitializeViewer may be called from any thread and marshals itself
 * onto the UI thread. It probes the Nevron diagram library, enables or disables the viewer
 * buttons, replaces the configuration grid and fills the system combo box. Picking a system in the
 * combo box builds the configuration tree and clears the grid, and picking a tree node then fills
 * the grid with that node's details. The remaining buttons open the profile, viewer and
 * system-edit windows, reusing an open instance where one exists, or start and cancel an update.
 * These handlers share CCreateobj, dgvSystemConf and the current cboSystem.Text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Management;
using ZalroDex.Cloud.Common;
using ZalroDex.Cloud.UserForm;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Common.VirtLicense;
using ZalroDex.FWUpdate;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using static ZalroDex.Viewer.ViewerInfo;
using ZalroDex.Viewer.UserForm;
using ZalroDex.Migration.UserForm;
using ZalroDex.LparConf;


namespace ZalroDex.Planning.UserForm
{
    public partial class FormMain : Form, IFormPrgBar
    {
        #region Private Const

        /// <summary>
        /// Fixed per-kind count limits, kept as compile-time constants so they cannot change at run
        /// time.
        /// </summary>
        private const int RTVM_OPEN_MAX = 1;
        private const int RTV_OPEN_MAX = 5;
        private const int HTV_OPEN_MAX = 5;
        private const int LMV_OPEN_MAX = 2;
        private const int SMV_OPEN_MAX = 2;

        // Monitoring Status
        private const string RunStr = "Run";
        /// <summary>
        /// Monitoring status captions; "Run(Fail)" keeps the running word so it reads as a failure
        /// that happened while monitoring was still running, unlike the two Stop forms.
        /// </summary>
        private const string FailStr = "Run(Fail)";
        private const string ErrorStr = "Stop(Error)";
        private const string StopStr = "Stop";

        // GroupCaption
        private const string CAPTION_GROUPLIST_SERVERGROUP = "Server Group";
        /// <summary>
        /// Captions for the server group and server list group boxes.
        /// </summary>
        private const string CAPTION_GROUPLIST_SERVERLIST = "Server List";

        // Const number
        private const int NUMOF_DATATABLE_COLUMN = 26;

        //Dummy Servergroup name
        private const string DUMMY_SERVERGROUP_NAME = "";

        // Const shortcutmenu
        private const int MAX_SHORTCUTMENU_DROPDOWNITEMS = 20;
        /// <summary>
        /// Pixel widths used when laying out the shortcut menu's drop-down list and text box.
        /// </summary>
        private const int SIZE_SHORTCUTMENU_DROPDOWNLIST_WIDTH = 150;
        private const int SIZE_SHORTCUTMENU_TEXTBOX_WIDTH = 200;

        // const. caption of tabpage
        public const string CAPTION_TABPAGE_LOGIN = "Login";
        public const string CAPTION_TABPAGE_SIZING = "Sizing";
        public const string CAPTION_TABPAGE_MONITOR = "Monitoring";
        public const string CAPTION_TABPAGE_VIEWER = "Viewer";
        public const string CAPTION_TABPAGE_MIGRATION = "Migration";
        public const string CAPTION_TABPAGE_COMPOSITION = "Profile";
        public const string CAPTION_TABPAGE_SOLUTION = "Solution";
        public const string CAPTION_TABPAGE_CLOUD = "Remote LPAR Control";

        // update button text
        public const string bt_UPDATE_TEXT = "Update";
        /// <summary>
        /// The refresh button's caption also holds its state: btnViewRefresh_Click starts an update
        /// while the text equals "Update" and cancels it for any other text, such as "Update
        /// Cancel".
        /// </summary>
        public const string bt_UPDATECANCEL_TEXT = "Update Cancel";

        // status image key define 
        private const string IMG_KEY_SUCCESS = "imgKeySuccess";
        /// <summary>
        /// Image keys that select the success, warning, error or unknown icon from an image list.
        /// </summary>
        private const string IMG_KEY_WARNING = "imgKeyWarning";
        private const string IMG_KEY_ERROR = "imgKeyError";
        private const string IMG_KEY_UNKNOWN = "imgKeyUnknown";

        // error codes
        private const int ERR_NOINPUT_STONAVIPATH = 0x66000001;
        /// <summary>
        /// Error codes for a missing or invalid path input and an invalid command.
        /// </summary>
        private const int ERR_INVALID_STONAVIPATH = 0x66000002;
        private const int ERR_INVALID_COMMAND = 0x66000044;

        #endregion

        #region Private Variable

        // Form instance
        private ZalroDex.Viewer.UserForm.FormSystemEdit frmsysEdit;
        /// <summary>
        /// Kept so btnConfigList_Click can bring the existing profile window forward instead of
        /// opening a second one while it is not disposed.
        /// </summary>
        private ZalroDex.Viewer.UserForm.FormProfile formProfile;
        /// <summary>
        /// The viewer window most recently opened by btnViewNext_Click, which also registers it in
        /// CCreateobj.FormViewer_S.
        /// </summary>
        private ZalroDex.Viewer.UserForm.FormViewer formMainViewer;
        /// <summary>
        /// Shared object passed to the viewer and system-edit windows; it is set to null when the
        /// Nevron probe fails and is created again by InitializeViewer if it is still null after a
        /// successful probe.
        /// </summary>
        public CreateObj CCreateobj;
        private FormSelectSizingResource frmSelSzgRsrc;
        private bool IsSelectedAllTrgtSrv;

        // SSHInc libray use 
        public bool SshDllNotFound;

        // sizing result chart
        public FormSizingResultChart frmSzgRltChart;
        private FormServerStatisticMain serverst;

        // Icon status
        System.Windows.Forms.ToolTip IconStatus = new System.Windows.Forms.ToolTip();

        // closing form
        public bool ForceClose = false;

        // selected file name on server list box
        private SelectedActionInfo selectedActionInfo = new SelectedActionInfo();
        /// <summary>
        /// Data sets loaded by InitializeViewer from ViewCom.VFnc.GetDataSets each time the viewer
        /// is initialised.
        /// </summary>
        private List<DataSet> lst;

        // from sizing condition
        private FormInputSizingCondition fmInputSzgCdt = null;

        // from sizing result
        private FormSizingResult frmSzgResult = null;
        /// <summary>
        /// Index of the previously selected tab, starting at the first tab.
        /// </summary>
        private int BeforeTab = 0;
        /// <summary>
        /// Stored width and height, both starting at zero.
        /// </summary>
        private int w = 0, h = 0;


        // Dataset column index
        private int ClmId_Target;
        /// <summary>
        /// Column indexes into the monitoring grid's data table, one for each column kind.
        /// </summary>
        private int ClmId_HvmName;
        private int ClmId_HvmIp;
        private int ClmId_Status;
        private int ClmId_Intval;
        private int ClmId_MonStart;
        private int ClmId_MonStop;
        private int ClmId_View;
        private int ClmId_HistoryView;
        private int ClmId_Info;
        private int ClmId_LogMng;
        private int ClmId_SysMng;
        private int ClmId_AutoClear;
        private int ClmId_AutoBkup;
        private int ClmId_AutoAve;
        private int ClmId_Threshold;

        // Monitoring state
        private bool selectAll;
        /// <summary>
        /// Monitoring state: a flag for a stop in progress and separate counts of stopped, running,
        /// failed and errored targets.
        /// </summary>
        private bool monitorStoppingFlg;
        private int StopMonCnt;
        private int RunMonCnt;
        private int FailMonCnt;
        private int ErrorMonCnt;
        private bool refreshFlg;

        // Cloud
        FormCloudDeleteUser fcdu;
        FormCloudUser fcu;
        private FormCloudStatus fcs;


        // Migration
        FormMigrationMain frmMigraForSingle = null;
        private FormMigrationPolicyMain frmMigraPolicy = null;
        FormMigrationHistory fmMigraHis = null;
        private FormMigrationMain frmMigraForReverse = null;
        private FormMigrationPath frmMigraPath = null;
        private FormMigrationMain frmMigraForCMainte = null;
        private FormMigrationRegistWWN frmRegisterWWN = null;
        #endregion

        #region Controls

        /// <summary>
        /// Designer-owned container for components that need disposing together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabMain;
        private TabPage tabPageLogin;
        private TabPage tabPageSizing;
        private GroupBox grpBoxServerGroupList;
        private DataGridView dtGrdVwServerGroupList;
        private GroupBox grpBoxServerGroup;
        private Button btnDoSizing;
        private ComboBox cmbServerGroup;
        private Button btnSelectServerGroup;
        private Button btnSaveServerGroup;
        private Button btnImportServerList;
        private FolderBrowserDialog folderBrowserDialogServerList;
        private Button btnAddServerListRow;
        private GroupBox grpBoxLogin;
        private TextBox txtUserID;
        private Label lblUserID;
        private Button btnLogin;
        private TextBox textBox1;
        private Label lblPassword;
        private GroupBox grpBoxSizingAction;
        private Button btnSelectActionName;
        private ComboBox cmbSizingActionName;
        private Label lblSizingActionName;
        private TabPage tabPageMonitor;
        private Button btnEnd;
        private Button btnSaveActionName;
        private Button btnDeleteActionName;
        private GroupBox grpBoxSizing;
        private Button btnViewSizingResult;
        private Button btnViewSizingCondition;
        private Button btnAllSelect;
        private Button btnAllRemove;
        private BindingSource dtHvmInfoDataTableBindingSource;
        private GroupBox gMonHvmList;
        private GroupBox gSettings;
        private Button btMonSetIntvl;
        private Button btMonDelHvm;
        private Button btMonAddHvm;
        private GroupBox gOpe;
        private Button btMonStart;
        private Button btMonStop;
        private GroupBox gViewer;
        private Button btHTFileView;
        private Button btHTView;
        private Button btRTView;
        private DataGridView dgvMonHvmList;
        private MenuStrip menuStripFormMain;
        private ToolStripMenuItem fileFToolStripMenuItem;
        private ToolStripMenuItem exitXToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private ToolStripMenuItem aboutAToolStripMenuItem;
        private Button btMonLogManage;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewButtonDisableColumn dataGridViewButtonDisableColumn1;
        private DataGridViewButtonDisableColumn dataGridViewButtonDisableColumn2;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private DataGridViewButtonColumn dataGridViewButtonColumn3;
        private DataGridViewButtonColumn dataGridViewButtonColumn4;
        private DataGridViewButtonColumn dataGridViewButtonColumn5;
        private Button btnViewSeverGroup;
        private Button btnViewNICDetail;
        private Button btnViewDiskDetail;
        private Button btnViewSizingAlgorithm;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private TabPage tabPageViewer;
        private Button btnViewEdit;
        private Button btnConfigView;
        private SplitContainer spltCtrServerList;
        private DataGridView dgvDetail;
        private GroupBox grpBoxBatchSetting;
        private GroupBox grpBoxDispItm;
        private CheckBox chkMemory;
        private CheckBox chkCPU;
        private CheckBox chkDisk;
        private CheckBox chkNIC;
        private CheckBox chkCnd;
        private CheckBox chkAll;
        private GroupBox grpBoxCondition;
        private GroupBox grpBoxSrvDatfile;
        private Button btnDelServerListRow;
        private Button btnCopyServerListRow;
        private Button btnDelDetailList;
        private Button btnAddDetailList;
        private Label lblDetailList;
        private Button btnDoAddSizing;
        private GroupBox groupBox2;
        private DataGridView dgvSystemConf;
        private GroupBox groupBox1;
        private ComboBox cboSystem;
        private DataGridViewTextBoxColumn colSrvName;
        private DataGridViewTextBoxColumn colDispSrvName;
        private DataGridViewTextBoxColumn colNICName;
        private DataGridViewTextBoxColumn colNICBand;
        private DataGridViewTextBoxColumn colNICMaxUsage;
        private DataGridViewTextBoxColumn colNICAveUsage;
        private DataGridViewTextBoxColumn colDiskName;
        private DataGridViewTextBoxColumn colDiskGb;
        private DataGridViewTextBoxColumn colDiskMaxUsage;
        private DataGridViewTextBoxColumn colDiskAveUsage;
        private ContextMenuStrip ctxtMuStripServerList;
        private TabPage tabPageMigration;
        private Button btnSingleMigration;
        private TreeView treeSystem;
        private SplitContainer splitContainer1;
        private TabPage tabPageProfile;
        private GroupBox groupBox3;
        private SplitContainer splitContainer2;
        private TreeView treeCompositionSystem;
        private DataGridView dgvCompositionSystem;
        private Button btnCompositionDetection;
        private Button btnCompositionDel;
        private Button btnRefresh;
        private Button btnMultiMigration;
        private GroupBox grpBoxMigrationMenu;
        private Button btnScheduleMigration;
        private GroupBox grpBoxMigrationHistory;
        private ListView listViewMigraHitory;
        private Button btSystemSetting;
        private ToolStripMenuItem settingToolStripMenuItem;
        private Button btnConfigList;
        private Button btnViewRefresh;
        private Button btnCompRefresh;
        private ToolStripMenuItem optionToolStripMenuItem;
        private GroupBox grpConfigMenu;
        private ImageList imageListViewer;
        private ImageList imageListConfiguration;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private StatusStrip Main_StatusStrip;
        private ToolStripProgressBar MainStatusProgressBar;
        private ToolStripMenuItem productActivationPToolStripMenuItem;
        private ToolStripStatusLabel MainStatusLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private CheckBox chkHistoryList;
        private DataGridView dgvMigraHistory;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusSplitter1;
        private GroupBox grpBoxServerStatistics;
        private Button btnDoCollect;
        private ImageList imageListStatistics;
        private PictureBox picStsStatus;
        private DataGridViewCheckBoxColumn Target;
        private DataGridViewTextBoxColumn HvmName;
        private DataGridViewTextBoxColumn HvmIP;
        private DataGridViewTextBoxColumn MonitorStatus;
        private DataGridViewButtonColumn Interval;
        private DataGridViewButtonDisableColumn MonitorStart;
        private DataGridViewButtonDisableColumn MonitorStop;
        private DataGridViewButtonColumn View;
        private DataGridViewButtonColumn HistoryView;
        private DataGridViewButtonColumn Information;
        private DataGridViewButtonColumn LogManegement;
        private DataGridViewButtonColumn SystemManegement;
        private DataGridViewTextBoxColumn LogAutoClearEnable;
        private DataGridViewTextBoxColumn LogAutoBackUpEnable;
        private DataGridViewTextBoxColumn LogAutoAverageEnable;
        private DataGridViewTextBoxColumn ThresholdEnable;
        private TabPage tabPageLparConf;
        private ZalroDex.LparConf.LPARConfigPanel lparConfigPanel1;
        private Button btStartUpHvm;
        private ToolStripMenuItem getLogsGToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem9;
        private TabPage tabPageFWUpdate;
        private ZalroDex.FWUpdate.UC.FW_UpdateStart_UC fW_UpdateStart_UC1;
        private TabPage tabPageSolution;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OpMenuEasyStart;
        private Button btnReverseMigration;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OpMenuEasyStartHistory;
        private PictureBox NoJavaPic;
        public Label NoJavaLabel;
        private Button btnSetMigraPath;
        private Button btnCMainte;
        private Button btnRestore;
        private Button btnBackup;
        private ImageList imgLstLevel;
        private GroupBox grpBoxExecute;
        private GroupBox grpBoxMode;
        private RadioButton rbtnCMainte;
        private RadioButton rbtnShutdown;
        private Button btnMigration;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewImageColumn colResultImg;
        private DataGridViewTextBoxColumn colResult;
        private DataGridViewTextBoxColumn colMethod;
        private DataGridViewTextBoxColumn colSrc;
        private DataGridViewTextBoxColumn colDst;
        private DataGridViewTextBoxColumn colInfo;
        private DataGridViewTextBoxColumn colDetail;
        private DataGridViewTextBoxColumn colHisEntry;
        private Button btnRegisterWWN;
        private ToolStripMenuItem AuthorityToolStripMenuItem;
        private ToolStripMenuItem ReferenceToolStripMenuItem;
        private ToolStripMenuItem NormalToolStripMenuItem;
        private ToolStripMenuItem debugToolStripMenuItem;
        private ToolStripMenuItem debugWindowToolStripMenuItem;
        private ToolStripMenuItem propertyDebuggerToolStripMenuItem;
        private TabPage tabPageCloud;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OpMenuCloudService;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OpMenuCloud;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OpMenuHvmWeb;
        private ZalroDex.LparOpe.Ctrl_OperationMenu ctrl_OpMenuCloudTcpSetting;
        private GroupBox groupBox4;
        private Button btnRLCUpdate;
        private GroupBox groupBox5;
        private PictureBox pictureBox4;
        private Label label1;
        private Label lbServiceStatus;
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem singleDToolStripMenuItem;
        private ToolStripMenuItem multiMToolStripMenuItem;
        private ToolStripMenuItem packetDumpPToolStripMenuItem;
        private ToolStripMenuItem SecurityToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorDebug;
        private ToolStripMenuItem folderToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemLog;
        private ToolStripMenuItem toolStripMenuItemTestData;

        #endregion

        #region Viewer

        /// <summary>
        /// Returns SUCCESS at once when the viewer license is not enabled and NOT_READY when the
        /// Nevron probe throws; otherwise it rebuilds the viewer tab and returns zero.
        /// </summary>
        public VirtResult InitializeViewer()
        {

            // Controls may only be touched on their creating thread, so a call from another thread
            // is re-run through Invoke and its result is returned to the caller.
            if (InvokeRequired)
            {
                return (VirtResult)Invoke(new deliInitializeViewer(InitializeViewer));
            }
            // Without a viewer license the tab is left exactly as it is and the call still reports
            // success.
            if (!VirtLicense.isViewerEnable())
            {
                return VirtResult.SUCCESS;
            }
            try
            {
                // The probe's return value is not examined here; only an exception that escapes
                // the call leads to the NOT_READY path below.
                CheckNeveron();
            }
            catch (Exception ex)
            {
                // The warning goes to the shared status label, so it is shown only while the
                // viewer tab is the selected tab and does not overwrite another tab's status.
                if (tabMain.SelectedTab == tabPageViewer)
                {
                    toolStripStatusLabel1.Text = "Necessary Component Not Found";
                    toolStripStatusLabel1.Image = SystemIcons.Warning.ToBitmap();
                }
                // Clearing CCreateobj and disabling all four viewer buttons keeps every viewer
                // action out of reach until a later call succeeds.
                CCreateobj = null;
                btnConfigView.Enabled = false;
                btnConfigList.Enabled = false;
                btnViewEdit.Enabled = false;
                btnViewRefresh.Enabled = false;
                VirtLog.ExceptionTrace(ex);
                return VirtResult.NOT_READY;
            }
            // A successful probe clears any earlier warning text and icon and re-enables the four
            // buttons disabled on failure.
            toolStripStatusLabel1.Text = "     ";
            toolStripStatusLabel1.Image = null;
            btnConfigView.Enabled = true;
            btnConfigList.Enabled = true;
            btnViewEdit.Enabled = true;
            btnViewRefresh.Enabled = true;
            // RefreshViewer swaps in a new grid, so it must run before the ReadOnly setting below;
            // otherwise that setting would land on the disposed grid.
            RefreshViewer();

            // ViewCom.OutFile is filled through the out parameter from the file at
            // ViewerCommon.OUTFILE_PATH.
            ViewCom.OutFileRead(ViewerCommon.OUTFILE_PATH, out ViewCom.OutFile);
            // An existing CCreateobj is kept, so open viewer windows that hold it keep their
            // reference across repeated initialisation.
            if (CCreateobj == null)
            {
                CCreateobj = new CreateObj();
            }

            // DataGridViewの編集をできないようにする
            dgvSystemConf.ReadOnly = true;

            // システム一覧の設定
            ViewCom.VFnc.GetSystemList(out cSysList);
            // With DropDownList the user can only choose listed names, which is why the text
            // restored below is first checked against the list.
            cboSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            // Tree画像読み込み
            ViewCom.SetTreeViewIcon(imageListViewer, treeSystem);

            // The previous selection is saved before the items are rebuilt, so a refresh keeps the
            // user on the same system.
            string selCborText = cboSystem.Text;
            // An empty selection, as on the first call, defaults to the all-configurations entry.
            if (String.IsNullOrEmpty(selCborText))
            {
                // All configuration
                selCborText = "All configuration";
            }
            // システム名コンボボックスの設定
            cboSystem.Items.Clear();
            // A system that carries the all-configurations name itself is skipped so the entry
            // appears only once, always last.
            foreach (CSystemData cSys in cSysList)
            {
                if (cSys.SystemName != "All configuration")
                {
                    cboSystem.Items.Add(cSys.SystemName);
                }
            }
            // Example: systems "A" and "B" give the items A, B, "All configuration" in that order.
            cboSystem.Items.Add("All configuration");

            // If the saved name is gone, for example because the system was deleted since the last
            // refresh, the selection falls back to the all-configurations entry instead of being
            // left empty.
            if (cboSystem.Items.IndexOf(selCborText) == -1)
            {
                cboSystem.Text = "All configuration";
            }
            else
            {
                cboSystem.Text = selCborText;
            }
            {
                // Replaces the field with freshly loaded data sets; the names collected below are
                // local to this block.
                lst = ViewCom.VFnc.GetDataSets();

                // 画面名の文字列が格納されたString型のListを作る
                var dataNames = new List<string>();
                foreach (var ds in lst)
                {
                    dataNames.Add(ds.DataSetName);
                }
                dataNames.Sort();
            }

            // Applies the current operation mode last, after the buttons have been re-enabled, so
            // read-only mode can still hide the edit button.
            ReflectVNaviOpeModeViewer(VirtGlobal.VNaviMode);
            // Zero is returned here as the success value, where the early return above uses
            // VirtResult.SUCCESS.
            return 0;
        }




        /// <summary>
        /// Necveronライブラリチェック
        /// </summary>
        private VirtResult CheckNeveron()
        {
            // Constructing an NGroup is used as a presence test: if the Nevron library cannot be
            // loaded the constructor throws.
            try
            {
                // 落ちることを承知で無理やりNeveronを生成してみます
                Nevron.Diagram.NGroup view = new Nevron.Diagram.NGroup();
                // The new object is discarded; reaching this line shows the library loaded.
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // On failure the shared CCreateobj is also cleared, matching the cleanup
                // InitializeViewer does in its own catch block.
                VirtLog.ExceptionTrace(ex);
                CCreateobj = null;
                return VirtResult.NOT_READY;
            }
        }

        /// <summary>
        /// Viewer画面更新
        /// </summary>
        public void RefreshViewer()
        {
            // ビューア画面更新
            try
            {
                // A new grid with the same name, docking, size and row height as the designer
                // grid, so it fills the right panel of splitContainer1 in the same way; no event
                // handlers are attached to it in this method.
                DataGridView dgvNew = new DataGridView();
                dgvNew.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
                dgvNew.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgvNew.Dock = DockStyle.Fill;
                dgvNew.Location = new Point(0, 0);
                dgvNew.Name = "dgvSystemConf";
                dgvNew.RowTemplate.Height = 21;
                dgvNew.Size = new Size(489, 326);
                dgvNew.TabIndex = 0;

                // The old grid is taken out of the panel and disposed before its replacement is
                // added, so only one grid sits in the panel and the old one's window handle is
                // released.
                if (dgvSystemConf != null)
                {
                    splitContainer1.Panel2.Controls.Remove(dgvSystemConf);
                    dgvSystemConf.Dispose();
                    dgvSystemConf = null;
                }
                // The field is pointed at the new grid, so every later handler that uses
                // dgvSystemConf works on this instance.
                dgvSystemConf = dgvNew;
                splitContainer1.Panel2.Controls.Add(dgvSystemConf);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                // If an exception is thrown partway through, the method only logs it.
                return;
            }
        }

        /// <summary>
        /// Responds to a new system choice by rebuilding the tree and resetting the grid;
        /// treeSystem_AfterSelect fills the grid again once a node is picked.
        /// </summary>
        private void cboSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 選択されているシステム名を取得
                string strSystemName;
                strSystemName = cboSystem.Text;

                // An empty name clears the tree and grid and disables both configuration buttons,
                // because there is no system to show.
                if (strSystemName == "")
                {
                    // Edit is only re-enabled while the status progress bar is hidden, so a
                    // selection change made while it is showing cannot bring the button back.
                    if (!MainStatusProgressBar.Visible) btnViewEdit.Enabled = true;
                    btnConfigView.Enabled = false;
                    btnConfigList.Enabled = false;
                    dgvSystemConf.Columns.Clear();
                    dgvSystemConf.Rows.Clear();
                    treeSystem.Nodes.Clear();
                    return;
                }

                // 構成ツリーを表示する
                ViewCom.CreateTree(treeSystem, strSystemName, ZalroDex.Viewer.CreateTreeFlags.UpdateFail);

                // Same progress-bar rule as the empty-name case above.
                if (!MainStatusProgressBar.Visible) btnViewEdit.Enabled = true;

                List<CChassisData> lstChassisData;
                // The configuration buttons depend on chassis data: for example zero chassis
                // disables both, and one or more enables both.
                VFnc.GetChassisList(strSystemName, out lstChassisData);
                if (lstChassisData.Count > 0)
                {
                    btnConfigView.Enabled = true;
                    btnConfigList.Enabled = true;
                }
                else
                {
                    btnConfigView.Enabled = false;
                    btnConfigList.Enabled = false;
                }

                // DatagridViewの構成を初期化する
                dgvSystemConf.Columns.Clear();
                dgvSystemConf.Rows.Clear();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        private void btnConfigList_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared form number is set to "01" before the profile window is built;
                // btnViewNext_Click sets "00" for the viewer window.
                ViewCom.ViewformNo = "01";

                // A live profile window is reused as it is; it keeps the system name it was
                // created with, even if cboSystem has changed since then.
                if (formProfile == null || formProfile.IsDisposed)
                {
                    // Configurationリストボタンの場合⇒構成のみ表示する
                    formProfile = new FormProfile(cboSystem.Text);
                }
                formProfile.Show();
                formProfile.Select();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        private void btnViewNext_Click(object sender, EventArgs e)
        {
            try
            {
                ViewCom.ViewformNo = "00";

                // ビューア起動済みの場合⇒ビューアを全て閉じる
                if (CCreateobj.FormViewer_S != null && !CCreateobj.FormViewer_S.IsDisposed)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to close the current window and open a new window?", "Confirmation", MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        CCreateobj.FormViewer_S.Close();
                    }
                    else
                    {
                        CCreateobj.FormViewer_S.Activate();
                        return;
                    }
                }

                // Viewer画面を開く
                CUser oCUser = new CUser();
                // oCUser is filled through the out parameter from the local data of the chosen
                // system before the viewer is built.
                ViewCom.CreateLocalDataSys(cboSystem.Text, out oCUser);
                formMainViewer = new FormViewer(cboSystem.Text, CCreateobj, "00", oCUser);
                // Recording the new window lets the next click find it and ask before replacing
                // it.
                CCreateobj.FormViewer_S = formMainViewer;
                formMainViewer.Show();
                formMainViewer.Select();
                CCreateobj.FormViewer_S.Activate();

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        private void btnViewEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // システム編集フォームを開く
                if (frmsysEdit == null || frmsysEdit.IsDisposed)
                {
                    // A live edit window is reused; a new one is built only when none exists or
                    // the previous one has been disposed.
                    frmsysEdit = new ZalroDex.Viewer.UserForm.FormSystemEdit(CCreateobj, ViewCom.VFnc, cboSystem.Text);
                }
                // 親フォームのセット
                frmsysEdit.Owner = this;

                frmsysEdit.Show();
                frmsysEdit.Select();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Shows the details of the selected tree node in the configuration grid.
        /// </summary>
        private void treeSystem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The data source is cleared first, because clearing the rows of a data-bound grid
                // throws.
                dgvSystemConf.DataSource = null;
                dgvSystemConf.Rows.Clear();
                dgvSystemConf.Columns.Clear();
                dgvSystemConf.AllowUserToAddRows = false;
                dgvSystemConf.AllowUserToDeleteRows = false;
                // Columns and rows are sized to fit all cells so each detail value is shown in
                // full.
                dgvSystemConf.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgvSystemConf.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                // Fills the grid from the selected node and the system chosen in cboSystem.
                ViewCom.SelectNodeDetails(dgvSystemConf, e.Node, cboSystem.Text);

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// VNaviの稼動モードを画面に反映する(Viewer)
        /// </summary>
        /// <param name="mode">VNaviの稼動モード</param>
        public void ReflectVNaviOpeModeViewer(VNaviOperationMode mode)
        {
            // InitializeViewer calls this with VirtGlobal.VNaviMode each time the viewer is
            // initialised.
            switch (mode)
            {
                // Read-only (viewer) mode hides the edit button. Any other mode is treated
                // as normal mode and shows it.
                case VNaviOperationMode.ReadOnly:
                    // ビューアは、編集・アップデート系ボタンは非表示にする
                    btnViewEdit.Visible = false;
                    break;
                case VNaviOperationMode.Normal:
                default:
                    btnViewEdit.Visible = true;
                    break;
            }

            // The level is three steps above Debug, so this trace appears only when tracing is
            // that detailed.
            VirtLog.OpeTrace(LogLevel.Debug + 3, "FormMain(Viewer) - Reflect VNaviOperationMode : Mode={0}", mode.ToString());

        }

        #endregion

        #region Object Event Method

        /// <summary>
        /// One button both starts and cancels an update; its caption decides which.
        /// </summary>
        private void btnViewRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a Button, bt is null and the next line throws; with only a
                // finally block here, the exception goes on to the caller after the closing trace
                // is written.
                Button bt = sender as Button;
                VirtLog.OpeTrace(LogLevel.Debug + 3, "start [" + bt.Text + "]");
                // Only the exact "Update" caption starts an update; any other caption, such as
                // "Update Cancel", cancels it.
                if (bt.Text == bt_UPDATE_TEXT)
                {
                    // The update is started for the system selected in cboSystem, with the viewer
                    // as its update type.
                    StartUpdate(cboSystem.Text, eUpdateType.Viewer);

                }
                else
                {
                    CancelUpdate();
                }
            }
            finally
            {
                // Runs on every path, so each start trace is paired with a closing trace even when
                // an exception is thrown.
                VirtLog.OpeTrace(LogLevel.Debug + 3, "return");
            }
        }

        #endregion
    }
}
