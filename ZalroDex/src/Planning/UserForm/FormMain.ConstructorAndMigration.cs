/*
 * Builds the main window and runs its shared update flow, menus, profile tab, migration buttons
 * and remote LPAR control tab. StartUpdate runs one HVM refresh at a time on a background thread;
 * CancelUpdate sets the stop request that thread holds. NotifyUpdate tells the tab that asked for
 * the update about each phase: 0 at start, 1 at completion on the UI thread, 2 on cancel.
 * updateThread, updateStopReq and updateType hold the running update's state. Closing the window
 * cancels the update, detaches the monitor's static events, stops every monitored address and
 * saves configuration and datasets, in that order. A one-second timer refreshes the cloud service
 * status only while its tab is selected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Cloud.Common;
using ZalroDex.Cloud.Function;
using ZalroDex.Cloud.UserForm;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Common.VirtLicense;
using ZalroDex.Debug;
using ZalroDex.HvmSecurity.UserForm;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Monitoring.Function.VirtFunction;
using ZalroDex.Monitoring.UserForm;
using ZalroDex.Planning.Function;
using ZalroDex.Resource;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Planning.UserForm
{
    /// <summary>
    /// メイン画面：生成、更新処理、メニュー、ログイン、プロファイルタブ、リモートLPAR制御タブ
    /// </summary>
    public partial class FormMain : Form, IFormPrgBar
    {
        #region Static

        /// <summary>起動中のメイン画面</summary>
        public static FormMain fMain;

        /// <summary>Viewer共通処理</summary>
        public static ViewerCommon ViewCom = new ViewerCommon();

        #endregion

        #region Const

        // サーバ一覧の列グループの背景色
        private static readonly Color COLOR_SERVERLIST_CONDITION = Color.FromArgb(255, 255, 224);
        private static readonly Color COLOR_SERVERLIST_CPU = Color.FromArgb(224, 255, 224);
        private static readonly Color COLOR_SERVERLIST_MEMORY = Color.FromArgb(224, 240, 255);
        private static readonly Color COLOR_SERVERLIST_NIC = Color.FromArgb(255, 232, 224);
        private static readonly Color COLOR_SERVERLIST_HBA = Color.FromArgb(240, 224, 255);

        // 詳細一覧の行の背景色（サーバごとに交互）
        private static readonly Color COLOR_DETAILLIST_FIRST = Color.White;
        private static readonly Color COLOR_DETAILLIST_SECOND = Color.FromArgb(240, 240, 240);

        // 同時に開けるグラフ画面の上限メッセージ
        private const string MSG_RT_OVER_TITLE = "Real-time Graph";
        private const string MSG_RT_OVER_MSG = "No more real-time graph windows can be opened (at most 5).";
        private const string MSG_RTM_OVER_TITLE = "Real-time Graph (Multi)";
        private const string MSG_RTM_OVER_MSG = "No more multi real-time graph windows can be opened (at most 1).";
        private const string MSG_HT_OVER_TITLE = "History Graph";
        private const string MSG_HT_OVER_MSG = "No more history graph windows can be opened (at most 5).";

        // プロファイルタブのバックアップファイル
        private const string PROFILE_BACKUP_FILTER = "Profile backup (*.zip)|*.zip";

        #endregion

        #region Variable

        // 性能監視
        private VirtMonitorFunction fnc = new VirtMonitorFunction();
        /// <summary>
        /// Keyed by monitored address; FormMain_FormClosing stops monitoring for each key.
        /// </summary>
        private Dictionary<string, DataGridViewRow> dgvDic = new Dictionary<string, DataGridViewRow>();
        private List<FormGraphView> RTV_List = new List<FormGraphView>();
        private List<FormGraphView> HTV_List = new List<FormGraphView>();
        private List<FormGraphViewRealTimeMulti> RTVM_List = new List<FormGraphViewRealTimeMulti>();
        private List<FormMonitorInfo> OPV_List = new List<FormMonitorInfo>();
        private List<FormMonitorSystemManage> SMV_List = new List<FormMonitorSystemManage>();
        private List<string> SysMngViewIpList = new List<string>();

        // サイジング
        public VirtSizingFunction VirtFunc = new VirtSizingFunction();

        // Viewer
        private VirtViewerFunction VFnc = new VirtViewerFunction();
        private List<CSystemData> cSysList = new List<CSystemData>();

        // 移行履歴一覧の排他
        private object syncDgvHistory = new object();

        // 更新処理
        private Thread updateThread = null;
        private VirtStopReq updateStopReq = null;
        private eUpdateType updateType;

        // ViewerをUIスレッドで初期化するためのデリゲート
        private delegate VirtResult deliInitializeViewer();

        #endregion

        #region Constructor

        public FormMain()
        {
            // The static field is assigned before the controls are built, so it already refers to
            // this window during the rest of construction.
            fMain = this;
            InitializeComponent();
            tabPageSizing.Text = CAPTION_TABPAGE_SIZING;
            tabPageSolution.Text = CAPTION_TABPAGE_SOLUTION;

            // Designerで結び付けていないリモートLPAR制御タブの操作
            ctrl_OpMenuCloud.Selected += ctrl_OpMenuCloud_Selected;
            ctrl_OpMenuCloudService.Selected += ctrl_OpMenuCloudService_Selected;
            ctrl_OpMenuCloudTcpSetting.Selected += ctrl_OpMenuCloudTcpSetting_Selected;
            btnMultiMigration.Click += btnMultiMigration_Click;
            btnSetMigraPath.Click += btnSetMigraPath_Click;
            btnRegisterWWN.Click += btnRegisterWWN_Click;
            btnRefresh.Click += btnRefresh_Click;

            CheckTmpFolder();
            InitializeViewer();
            InitializeMonitor();
            RefreshMonitor();
            InitializeFWUpdate();
            // The profile tree is built last, after the viewer, monitor and firmware-update
            // set-ups have run.
            RefreshProfile();
        }

        #endregion

        #region 更新処理（Viewer / Migration / LPAR構成）

        /// <summary>
        /// 全システムのHVM情報更新を開始します。
        /// </summary>
        public void StartUpdate(eUpdateType type)
        {
            // The empty name means all systems, the same as passing the "All configuration" root
            // name.
            StartUpdate("", type);
        }

        /// <summary>
        /// 指定システム（空文字列は全システム）のHVM情報更新を別スレッドで開始します。
        /// </summary>
        public void StartUpdate(string SystemName, eUpdateType type)
        {
            VirtLog.OpeTrace(LogLevel.Debug, "start [" + SystemName + "][" + type + "]");
            // Only one update runs at a time: a second request is logged and dropped, even for
            // another tab, and that tab gets no notification.
            if (updateThread != null && updateThread.IsAlive)
            {
                VirtLog.OpeTrace(LogLevel.Debug, "return (update running)");
                return;
            }

            updateType = type;
            // A new stop request for each run. The thread captures the local copy, so it keeps its
            // own request even if the field is replaced by a later run.
            updateStopReq = new VirtStopReq();
            NotifyUpdate(type, 0);

            // The profile tree's root caption "All configuration" is mapped to the empty name,
            // which the refresh treats as every system.
            string sys = (SystemName == "All configuration") ? "" : SystemName;
            VirtStopReq stopReq = updateStopReq;
            updateThread = new Thread(() =>
            {
                try
                {
                    VFnc.HvmRefreshSystem(sys, stopReq);
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex);
                }
                finally
                {
                    // The worker thread must not touch controls, so completion is posted to the UI
                    // thread with BeginInvoke; it is skipped when the window is already disposed,
                    // where BeginInvoke would throw.
                    if (!IsDisposed)
                    {
                        // Phase 1 is sent even after a cancel, so a cancelled update shows phase 2
                        // and then phase 1 when the thread ends. For the profile tab this first
                        // disables the button and later re-enables it and rebuilds the tree.
                        BeginInvoke((MethodInvoker)(() => NotifyUpdate(type, 1)));
                    }
                }
            });
            // A background thread does not keep the process alive after the main window closes.
            updateThread.IsBackground = true;
            updateThread.Start();
            VirtLog.OpeTrace(LogLevel.Debug, "return");
        }

        /// <summary>
        /// 実行中の更新を取り消します。
        /// </summary>
        public void CancelUpdate()
        {
            VirtLog.OpeTrace(LogLevel.Debug, "start");
            if (updateThread != null && updateThread.IsAlive && updateStopReq != null)
            {
                // Only the flag is set; the thread ends when HvmRefreshSystem, which received this
                // request, acts on it. The cancel notice goes out at once.
                updateStopReq.DoStop = true;
                NotifyUpdate(updateType, 2);
            }
            VirtLog.OpeTrace(LogLevel.Debug, "return");
        }

        /// <summary>
        /// 更新の開始(0)・完了(1)・取消(2)を対象タブに伝えます。
        /// </summary>
        private void NotifyUpdate(eUpdateType type, int phase)
        {
            // Each update type routes the phase to its own tab. Any phase other than 0 or 1 is
            // treated as a cancel.
            switch (type)
            {
                case eUpdateType.Viewer:
                    if (phase == 0) UpdateStartViewer(); else if (phase == 1) UpdateCompleteViewer(); else UpdateCancelViewer();
                    break;
                case eUpdateType.Migration:
                    if (phase == 0) UpdateStartMigration(); else if (phase == 1) UpdateCompleteMigration(); else UpdateCancelMigration();
                    break;
                case eUpdateType.LparConfig:
                    if (phase == 0) lparConfigPanel1.UpdateStartHandler(); else if (phase == 1) lparConfigPanel1.UpdateCompleteHandler(); else lparConfigPanel1.UpdateCancelHandler();
                    break;
                case eUpdateType.Profile:
                    // The profile button shows the cancel caption while running and is disabled
                    // after a cancel until the thread ends; btnCompRefresh_Click relies on this
                    // caption to choose between starting and cancelling.
                    btnCompRefresh.Text = (phase == 0) ? bt_UPDATECANCEL_TEXT : bt_UPDATE_TEXT;
                    btnCompRefresh.Enabled = (phase != 2);
                    if (phase == 1) RefreshProfile();
                    break;
            }
        }

        /// <summary>
        /// システム編集後、LPAR構成タブのシステム一覧を更新します。
        /// </summary>
        public void RefLparConf()
        {
            lparConfigPanel1.Initialize();
        }

        #endregion

        #region Migration

        /// <summary>
        /// 移行タブのボタン状態を、更新中・ライセンス・操作モードから決めます。
        /// </summary>
        private void SetMigraBtnEnable()
        {
            // Migration actions need a migration license, btnRefresh showing its idle update
            // caption, and an operation mode other than read-only. The refresh button itself
            // depends only on the license.
            bool enable = VirtLicense.isMigrationEnable()
                && btnRefresh.Text == bt_UPDATE_TEXT
                && VirtGlobal.VNaviMode != VNaviOperationMode.ReadOnly;
            btnMigration.Enabled = enable;
            btnSingleMigration.Enabled = enable;
            btnMultiMigration.Enabled = enable;
            btnCMainte.Enabled = enable;
            btnReverseMigration.Enabled = enable;
            btnScheduleMigration.Enabled = enable;
            btnSetMigraPath.Enabled = enable;
            btnRegisterWWN.Enabled = enable;
            btnRefresh.Enabled = VirtLicense.isMigrationEnable();
        }

        /// <summary>
        /// ストレージ管理CLIのインストールパスが設定され、存在するかを調べます。
        /// </summary>
        private VirtErrInfo CheckStorageNaviPathSetting()
        {
            // Returns an error for an empty setting and another, carrying the path, for a folder
            // that does not exist; only then does it return success.
            string path = VirtLib.GetStorageNavigatorPath();
            if (string.IsNullOrEmpty(path))
            {
                return new VirtErrInfo(ERR_NOINPUT_STONAVIPATH, eErrLevel.err);
            }
            if (!Directory.Exists(path))
            {
                return new VirtErrInfo(ERR_INVALID_STONAVIPATH, eErrLevel.err, path);
            }
            return VirtErrInfo.Success;
        }

        /// <summary>
        /// 移行履歴を読み込み、一覧に表示します。
        /// </summary>
        public void LoadMigrationHistory()
        {
            // Callers on other threads are moved to the UI thread with a blocking Invoke, because
            // the history grid is a control.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)LoadMigrationHistory);
                return;
            }
            // The lock makes loads into the history grid run one at a time.
            lock (syncDgvHistory)
            {
                VirtMigrationFunction migra = new VirtMigrationFunction();
                migra.LoadMigrationHistory(dgvMigraHistory, imgLstLevel, chkHistoryList.Checked);
            }
        }

        /// <summary>
        /// 移行種別（シャットダウン／コンカレントメンテナンス）の選択を反映します。
        /// </summary>
        public void ReflectChangeMigraType()
        {
            SetMigraBtnEnable();
        }

        /// <summary>
        /// 移行実行ボタン：選択中の種別の移行画面を開きます。
        /// </summary>
        private void btnMigration_Click(object sender, EventArgs e)
        {
            // The concurrent maintenance radio button chooses the maintenance screen; otherwise
            // the single migration screen opens.
            if (rbtnCMainte.Checked)
            {
                btnCMainte_Click(sender, e);
            }
            else
            {
                btnSingleMigration_Click(sender, e);
            }
        }

        #endregion

        #region IFormPrgBar

        // メイン画面の進捗表示（マーキー）は中断できないため、取消は実行中の更新の取消とする
        public bool CancelPrgBar()
        {
            // Returning true lets the progress display close even though only the update is
            // cancelled.
            CancelUpdate();
            return true;
        }

        public bool ClosingPrgBar()
        {
            return true;
        }

        public string SuspendOrResume_PrgBar()
        {
            return "";
        }

        #endregion

        #region Form / Menu

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Javaが無い環境では移行が使えないことを表示する
            bool java = VirtLib.isJavaExist();
            // The Java warning picture and label are shown only when VirtLib finds no Java.
            NoJavaPic.Visible = !java;
            NoJavaLabel.Visible = !java;
            ReflectVNaviOpeMode(VirtGlobal.VNaviMode);
            SetMigraBtnEnable();
            // The sizing tab is usable only with a sizing license.
            tabPageSizing.Enabled = VirtLicense.isSizingEnable();
            LoadMigrationHistory();
            // Starts the one-second timer that refreshes the cloud service status.
            timer1.Interval = 1000;
            timer1.Start();
            txtUserID.Focus();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops first, so no status refresh runs during shutdown; the running update
            // is then asked to stop.
            timer1.Stop();
            CancelUpdate();

            // InitializeMonitor subscribed to the monitor's static events; a closed window takes no more updates
            VirtMonitorFunction.MonAddUpdate -= MonitorAddUpdate;
            VirtMonitorFunction.MonDelUpdate -= MonitorDelUpdate;
            VirtMonitorFunction.MonStatUpdate -= MonitorStatusUpdate;
            VirtMonitorFunction.MonIntervalUpdate -= MonitorIntervalUpdate;
            VirtMonitorFunction.MonClearUpdate -= MonitorClearUpdate;
            VirtMonitorFunction.MonBkupUpdate -= MonitorBkupUpdate;
            VirtMonitorFunction.MonAveUpdate -= MonitorAveUpdate;
            VirtMonitorFunction.MonThreUpdate -= MonitorThresholdUpdate;
            VirtMonitorFunction.MonViewHvmUpdate -= MonitorViewHvmUpdate;
            VirtMonitorFunction.MonThreMesUpdate -= MonitorThreMesUpdate;

            // 監視を止めてから、保持している構成を保存する
            foreach (string ip in dgvDic.Keys.ToList())
            {
                fnc.MonitorStopStateChange(ip);
                fnc.MonitorStop(ip);
            }
            // Saved after monitoring has stopped, so the stored configuration and datasets reflect
            // the final state.
            CResource.GetInstance.SaveSystemConfig();
            CResource.GetInstance.SaveDataSets();
            VirtLog.OpeTrace(LogLevel.Info, "End Application");
        }

        private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only a non-blank, trimmed user ID is needed; it becomes the global login user and
            // the window switches to the profile tab.
            string user = txtUserID.Text.Trim();
            if (string.IsNullOrEmpty(user))
            {
                MessageBox.Show(this, "Enter the user ID.", Properties.Resources.MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUserID.Focus();
                return;
            }
            VirtGlobal.LoginUser = user;
            VirtLog.OpeTrace(LogLevel.Info, "Login [" + user + "]");
            tabMain.SelectedTab = tabPageProfile;
        }

        private void tabPageLogin_Click(object sender, EventArgs e)
        {
        }

        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormUtilityOptions frm = new FormUtilityOptions())
            {
                frm.ShowDialog(this);
            }
        }

        private void SecurityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormHvmSecuritySettings frm = new FormHvmSecuritySettings(true))
            {
                frm.ShowDialog(this);
            }
        }

        private void NormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReflectVNaviOpeMode(VNaviOperationMode.Normal);
        }

        private void ReferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReflectVNaviOpeMode(VNaviOperationMode.ReadOnly);
        }

        /// <summary>
        /// 操作モードを設定し、各タブとメニューに反映します。
        /// </summary>
        private void ReflectVNaviOpeMode(VNaviOperationMode mode)
        {
            // The mode is stored globally first, then the menu check marks, the viewer tab and the
            // migration buttons follow it.
            VirtGlobal.VNaviMode = mode;
            NormalToolStripMenuItem.Checked = (mode == VNaviOperationMode.Normal);
            ReferenceToolStripMenuItem.Checked = (mode == VNaviOperationMode.ReadOnly);
            ReflectVNaviOpeModeViewer(mode);
            SetMigraBtnEnable();
        }

        private void aboutAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, Application.ProductName + "  Version " + Application.ProductVersion, "About",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void productActivationPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ライセンスキーの入力は受け付けない（ライセンス状態の表示のみ）
            string msg = "Viewer: " + Licensed(VirtLicense.isViewerEnable())
                + "\nSizing: " + Licensed(VirtLicense.isSizingEnable())
                + "\nMigration: " + Licensed(VirtLicense.isMigrationEnable())
                + "\nRemote LPAR Control: " + Licensed(VirtLicense.isRemoteLparControl());
            MessageBox.Show(this, msg, "Product Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static string Licensed(bool b)
        {
            return b ? "licensed" : "not licensed";
        }

        private void getLogsGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormGetTecInfo frm = new FormGetTecInfo())
            {
                // 登録済みの全HVMを採取対象にする
                List<CHvmData> hvms;
                // An empty filter returns every registered HVM, and their IP addresses become the
                // collection targets.
                VFnc.GetHvmList(out hvms, "");
                frm.ListTargets = hvms.Select(h => h.HvmIP).ToList();
                frm.ShowDialog(this);
            }
        }

        private void getHVMDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormGetHvmData frm = new FormGetHvmData(VFnc))
            {
                frm.ShowDialog(this);
            }
        }

        private void getHVMDateMultiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormGetHvmDataMulti frm = new FormGetHvmDataMulti())
            {
                frm.ShowDialog(this);
            }
        }

        private void packetDumpPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormPacketDump frm = new FormPacketDump(VFnc))
            {
                frm.ShowDialog(this);
            }
        }

        private void debugWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormDebug().Show(this);
        }

        private void propertyDebuggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormTCPTest().Show(this);
        }

        private void toolStripMenuItemLog_Click(object sender, EventArgs e)
        {
            // The log folder is one level above the executable's folder.
            OpenFolder(Path.GetFullPath(Path.Combine(VirtLib.GetExeDir(), "..", "Log")));
        }

        private void toolStripMenuItemTestData_Click(object sender, EventArgs e)
        {
            OpenFolder(Path.GetFullPath(Path.Combine(VirtLib.GetExeDir(), "..", "TmpData")));
        }

        private void OpenFolder(string path)
        {
            // Created first so Process.Start always opens an existing folder, even on first use.
            Directory.CreateDirectory(path);
            Process.Start(path);
        }

        #endregion

        #region Profile

        /// <summary>
        /// プロファイルタブのシステムツリーを作り直します。
        /// </summary>
        private void RefreshProfile()
        {
            // "All configuration" is the root caption that StartUpdate maps to all systems.
            ViewCom.CreateTree(treeCompositionSystem, "All configuration", CreateTreeFlags.UpdateFail);
        }

        private void btnCompositionDetection_Click(object sender, EventArgs e)
        {
            // HVMを検出して構成に登録する
            string ip;
            using (FormInputBox frm = new FormInputBox(btnCompositionDetection.Text, "HVM IP Address"))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                ip = frm.InputText.Trim();
            }
            // The address is checked before any discovery; an invalid entry only shows a warning.
            if (!VirtLib.isValidIP(ip))
            {
                MessageBox.Show(this, "Enter a valid IP address.", btnCompositionDetection.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string errMsg;
            CHvmUpdateInfo info;
            // The wait cursor covers the blocking discovery call on the UI thread.
            Cursor = Cursors.WaitCursor;
            VirtResult ret = CResource.GetInstance.HvmDiscovery(ip, VirtLib.GetHvmShSrcIp(), VirtLib.GetHvmShTO(), false, true,
                out errMsg, out info, new VirtStopReq(), VirtLib.GetHvmAdpSecureSettings(ip));
            Cursor = Cursors.Default;
            VirtLog.OpeTrace(LogLevel.Info, "Add HVM [{0}] Result={1} {2}", ip, ret, errMsg);
            // On failure the result code and error text are shown and the tree stays unchanged; on
            // success both the profile tree and the viewer are rebuilt.
            if (ret != VirtResult.SUCCESS)
            {
                MessageBox.Show(this, ret + "\n" + errMsg, btnCompositionDetection.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RefreshProfile();
            InitializeViewer();
        }

        private void btnCompRefresh_Click(object sender, EventArgs e)
        {
            // The caption set by NotifyUpdate tells whether an update is idle, so the same button
            // starts a profile update or cancels the running one.
            if (btnCompRefresh.Text == bt_UPDATE_TEXT)
            {
                StartUpdate(eUpdateType.Profile);
            }
            else
            {
                CancelUpdate();
            }
        }

        private void btnCompositionDel_Click(object sender, EventArgs e)
        {
            TreeNode node = treeCompositionSystem.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (MessageBox.Show(this, "Delete [" + node.Text + "] from the configuration?", Properties.Resources.MSG_TITLE,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            VirtTreeNode vn = node as VirtTreeNode;
            // HVM nodes are removed by their node name through CResource; any other node is
            // removed as a system by its text. The result is only logged, and the tree and viewer
            // are rebuilt in either case.
            if (vn != null && vn.NodeType == VirtTreeNodeType.HVM)
            {
                string errMsg;
                VirtResult ret = CResource.GetInstance.RemoveHvm(node.Name, out errMsg);
                VirtLog.OpeTrace(LogLevel.Info, "Delete HVM [{0}] Result={1} {2}", node.Name, ret, errMsg);
            }
            else
            {
                VFnc.RemoveSystem(node.Text);
            }
            RefreshProfile();
            InitializeViewer();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = PROFILE_BACKUP_FILTER })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The current configuration is saved before compressing, so the backup holds
                    // the in-memory state.
                    CResource.GetInstance.SaveSystemConfig();
                    VirtLib.CompressFile(CResource.getLocalPath(), dlg.FileName);
                }
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = PROFILE_BACKUP_FILTER })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The archive is unpacked over the local data folder, then the data is
                    // reloaded and both the tree and the viewer are rebuilt from it.
                    VirtLib.DecompressFile(dlg.FileName, CResource.getLocalPath());
                    CResource.GetInstance.LoadData();
                    RefreshProfile();
                    InitializeViewer();
                }
            }
        }

        private void btStartUpHvm_Click(object sender, EventArgs e)
        {
            using (ZalroDex.Configuration.SetUpHvm.FormSetUpHvmMain frm = new ZalroDex.Configuration.SetUpHvm.FormSetUpHvmMain())
            {
                frm.ShowDialog(this);
            }
        }

        private void treeCompositionSystem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Row adding is turned off before the grid is filled with the selected node's details.
            dgvCompositionSystem.AllowUserToAddRows = false;
            ViewCom.SelectNodeDetails(dgvCompositionSystem, e.Node);
        }

        private void treeCompositionSystem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            ViewCom.TreeCheckON_OFF(e.Node);
        }

        #endregion

        #region Remote LPAR Control / Solution

        private void btnRLCUpdate_Click(object sender, EventArgs e)
        {
            ShowCloudServiceStatus();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The status service is polled only while the cloud tab is shown.
            if (tabMain.SelectedTab == tabPageCloud)
            {
                ShowCloudServiceStatus();
            }
        }

        private void ShowCloudServiceStatus()
        {
            lbServiceStatus.Text = new VirtCloudFunction().isCloudServiceStarted().ToString();
        }

        private void ctrl_OpMenuCloud_Selected(object sender, EventArgs e)
        {
            // The user form is kept and reused until it is disposed, because it is shown without a
            // using block.
            if (fcu == null || fcu.IsDisposed)
            {
                fcu = new FormCloudUser();
            }
            fcu.ShowDialog(this);
        }

        private void ctrl_OpMenuCloudService_Selected(object sender, EventArgs e)
        {
            if (fcs == null || fcs.IsDisposed)
            {
                fcs = new FormCloudStatus();
            }
            fcs.ShowDialog(this);
            // The status label is refreshed after the dialog closes, since the dialog may have
            // started or stopped the service.
            ShowCloudServiceStatus();
        }

        private void ctrl_OpMenuCloudTcpSetting_Selected(object sender, EventArgs e)
        {
            using (FormCloudTcpSetting frm = new FormCloudTcpSetting())
            {
                frm.ShowDialog(this);
            }
        }

        private void ctrl_OpMenuEasyStart_Load(object sender, EventArgs e)
        {
            using (ZalroDex.Configuration.EasyStart.FormEasyStartMain frm = new ZalroDex.Configuration.EasyStart.FormEasyStartMain())
            {
                frm.ShowDialog(this);
            }
        }

        private void ctrl_OpMenuEasyStartHistory_Selected(object sender, EventArgs e)
        {
            using (ZalroDex.Configuration.EasyStart.FormEasyStartHistory frm = new ZalroDex.Configuration.EasyStart.FormEasyStartHistory())
            {
                frm.ShowDialog(this);
            }
        }

        #endregion
    }
}
