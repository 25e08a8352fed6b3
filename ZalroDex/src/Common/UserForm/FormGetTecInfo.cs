/*
 * Runs a dialog that collects diagnostic output into a new timestamped folder: an HVM dump and
 * system logs for each target, and one technical-information run of the external VirtGetLogs.exe.
 * The caller sets targets and the state of each item through the properties, and each setter
 * rebuilds the target label or the check list. Execute builds one CThreadManageGTI per target,
 * plus a separate one for technical information, and hands them to ProcGTIforMig. ProcGTIforMig
 * starts one background thread per target and polls them from the UI thread with
 * Application.DoEvents until all finish, the user cancels or a time budget runs out. It then runs
 * the external tool on another thread and polls it the same way. Worker threads and the UI share
 * the lstTM entries under LockTMAccess, and StopRequest (set by Cancel, Close and form closing) is
 * turned into DoStop on each entry's StopReq before StopThread waits for the threads and aborts
 * any still alive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.IO;
using ZalroDex.Common.VirtProcess;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Common.UserForm;
using ZalroDex.Migration.Function;

namespace ZalroDex.Common.UserForm
{
    /// <summary>
    /// Get Technical Information for Migration
    /// </summary>
    public partial class FormGetTecInfo : Form
    {
        //==========================================================================
        // 定数
        //==========================================================================
        private const string STR_DEF_WINDOWTITLE = "Get Technical Information for Migration"; // Default Window title
        /// <summary>
        /// Group box captions are reapplied in the constructor, replacing the text set in
        /// InitializeComponent.
        /// </summary>
        private const string STR_TARGETS_GRPBOX_TITLE = "Targets";
        private const string STR_ITEM_GRPBOX_TITLE = "Items";
        /// <summary>
        /// Each STR_ITEM_* string is used as the check list text, as the command name stored in
        /// CThreadManageGTI.lstCmds, as a key of dicTimeout and as a case label in
        /// chkListBoxMenu_ItemCheck and the worker switch, so renaming one changes all of these
        /// together.
        /// </summary>
        private const string STR_ITEM_TecInfo = "Technical Information";
        private const string STR_ITEM_HvmDump = "HVM Dump";
        private const string STR_ITEM_SysLogs = "System Logs";
        /// <summary>
        /// Shown as the description inside the folder browser that Execute opens.
        /// </summary>
        private const string STR_FOLDERDLG_TITLE = "Specify a folder to output files.";
        /// <summary>
        /// Heading of the failure table that Execute shows when ProcGTIforMig does not return
        /// success.
        /// </summary>
        private const string STR_RESULTDLG_MSG = "The errors listed in the following table have occurred.";
        /// <summary>
        /// Column titles of that failure table, in the order of each row: target, command name,
        /// result text.
        /// </summary>
        private const string STR_RESULTDLG_CLMTITLE_Trg = "Target";
        private const string STR_RESULTDLG_CLMTITLE_Cmd = "Action";
        private const string STR_RESULTDLG_CLMTITLE_Rlt = "Result";
        // スレッドが終了するまでの最大待機時間(デフォルト：オフセット)[ms]
        private const int INT_DEF_THREAD_MAXWAITTIME = 10000; //10sec
        // 出力フォルダ名
        private const string STR_FOLDER_ROOT_PRE = "GetTechInfo_";

        //==========================================================================
        // 列挙
        //==========================================================================
        public enum CheckType
        {
            /// <summary>
            /// Checked is the first member and so has value 0, which makes isTecInfo, isHvmDump and
            /// isSysLogs start as Checked; the constructor's InitItemList therefore adds all three
            /// items ticked.
            /// </summary>
            Checked,       // チェックあり
            Unchecked,     // チェックなし
            /// <summary>
            /// Invisible removes the item from the check list, and Execute then treats that item as
            /// not selected.
            /// </summary>
            Invisible      // 非表示
        }

        //==========================================================================
        // アクセサ(プロパティ)
        //==========================================================================
        /// <summary>
        /// Technical Information
        /// </summary>
        public CheckType TechnicalInformation
        {
            // Every getter and setter below reads or writes its backing field under LockPropObj,
            // so worker code and the UI thread see a consistent value.
            get
            {
                CheckType rtn;
                lock (LockPropObj)
                {
                    rtn = isTecInfo;
                }
                return rtn;
            }
            set
            {
                lock (LockPropObj)
                {
                    isTecInfo = value;
                    // Rebuilds the check list so the item appears, disappears or changes its tick
                    // to match the new value.
                    InitItemList();
                }
            }
        }

        /// <summary>
        /// HVM Dump
        /// </summary>
        public CheckType HvmDump
        {
            get
            {
                CheckType rtn;
                lock (LockPropObj)
                {
                    rtn = isHvmDump;
                }
                return rtn;
            }
            set
            {
                lock (LockPropObj)
                {
                    isHvmDump = value;
                }
                // InitItemList runs after the lock is released and touches all three items, not
                // only this one.
                InitItemList();
            }
        }

        /// <summary>
        /// System Logs
        /// </summary>
        public CheckType SystemLogs
        {
            get
            {
                CheckType rtn;
                lock (LockPropObj)
                {
                    rtn = isSysLogs;
                }
                return rtn;
            }
            set
            {
                lock (LockPropObj)
                {
                    isSysLogs = value;
                }
                InitItemList();
            }
        }

        /// <summary>
        /// Target List
        /// </summary>
        public List<string> ListTargets
        {
            get
            {
                List<string> rtn;
                lock (LockPropObj)
                {
                    // Callers get the CloneList result rather than the lstTargets field, so
                    // changing the returned list does not alter the targets Execute will use.
                    rtn = lstTargets.CloneList();
                }
                return rtn;
            }
            set
            {
                lock (LockPropObj)
                {
                    lstTargets.Clear();
                    // A null value leaves the target list empty after the Clear above instead of
                    // failing.
                    if (value != null)
                    {
                        lstTargets = value.CloneList();
                    }
                }
                // Recomputes the target label and may enlarge the form to fit the new lines.
                InitTarget();
            }
        }

        /// <summary>
        /// Stop Request
        /// </summary>
        /// <remarks>
        /// Cancelボタンを押したあとと、終了するときにセットすること
        /// </remarks>
        public bool StopRequest
        {
            get
            {
                bool rtn;
                lock (LockPropObj)
                {
                    // Polled by the wait loops in ProcGTIforMig; ProcGTIforMig resets it to false
                    // at the start of each run so that an earlier cancel does not stop the next
                    // one.
                    rtn = isStop;
                }
                return rtn;
            }
            set
            {
                lock (LockPropObj)
                {
                    isStop = value;
                }
            }
        }

        /// <summary>
        /// Window Title
        /// </summary>
        public string WindowTitel
        {
            get
            {
                string rtn;
                lock (LockPropObj)
                {
                    rtn = title;
                }
                return rtn;
            }
            set
            {
                lock (LockPropObj)
                {
                    // A null title is ignored, keeping both the stored title and the form caption
                    // as they were.
                    if (value != null)
                    {
                        title = value;
                        this.Text = title;
                    }
                }
            }
        }

        /// <summary>
        /// Back Color 色あり(グラデーション)/色なし(デフォルト状態のまま変更しない)
        /// </summary>
        public bool IsBKGradation
        {
            get
            {
                bool rtn;
                lock (LockPropObj)
                {
                    rtn = isBKGradation;
                }
                return rtn;
            }
            set
            {
                lock (LockPropObj)
                {
                    isBKGradation = value;
                    // Only the check list colour changes here; the form background itself is
                    // painted in OnPaintBackground, which reads this flag each time.
                    if (value)
                    {
                        chkListBoxMenu.BackColor = GradationBKColor2;
                    }
                    else
                    {
                        chkListBoxMenu.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Targets Text List
        /// </summary>
        public List<string> ListTargetsText
        {
            get
            {
                List<string> rtn;
                lock (LockPropObj)
                {
                    // ListTargetsText, when not empty, replaces ListTargets as the text shown in
                    // the target label; Execute still runs only on ListTargets.
                    rtn = lstTargetsText.CloneList();
                }
                return rtn;
            }
            set
            {
                lock (LockPropObj)
                {
                    lstTargetsText.Clear();
                    if (value != null)
                    {
                        lstTargetsText = value.CloneList();
                    }
                }
                InitTarget();
            }
        }



        //==========================================================================
        // 変数
        //==========================================================================
        private readonly object LockPropObj = new object();
        /// <summary>
        /// Guards lstTM and the IsUse flags, results and thread references inside its entries,
        /// which the worker threads and the UI thread both change; it is separate from LockPropObj
        /// so that property access is not held up by that work.
        /// </summary>
        private readonly object LockTMAccess = new object();
        private List<string> lstTargets = new List<string>();
        private List<string> lstTargetsText = new List<string>();
        private string title = STR_DEF_WINDOWTITLE;
        private CheckType isTecInfo;
        private CheckType isHvmDump;
        private CheckType isSysLogs;
        /// <summary>
        /// Set from the chosen folder in Execute and always ending in a backslash before
        /// ProcGTIforMig appends the run folder name.
        /// </summary>
        private string outputPath = ".\\";
        /// <summary>
        /// Replaced at the start of each Execute; StopThread and the failure table both read it, so
        /// it holds only the current run's entries.
        /// </summary>
        private List<CThreadManageGTI> lstTM = new List<CThreadManageGTI>(); // スレッド管理

        private bool isStop = false;
        private bool isBKGradation = true;
        /// <summary>
        /// Both gradient ends are White here, so the gradient painted in OnPaintBackground looks
        /// like a plain white background.
        /// </summary>
        private Color GradationBKColor1 = Color.White;
        private Color GradationBKColor2 = Color.White;
        /// <summary>
        /// Back Gradations mode
        /// </summary>
        private LinearGradientMode GradientMode = LinearGradientMode.Vertical;

        /// <summary>
        /// タイムアウト時間
        /// </summary>
        private Dictionary<string, int> dicTimeout;

        /// <summary>
        /// タイムアウトオフセット[ms]
        /// </summary>
        private int TotalTimeout_Offset;
        /// <summary>
        /// HVM Dumpのタイムアウト[ms]
        /// </summary>
        private int TotalTimeout_HvmDmp;
        /// <summary>
        /// System Logsのタイムアウト[ms]
        /// </summary>
        private int TotalTimeout_SysLog;
        /// <summary>
        /// Technical Informationのタイムアウト
        /// </summary>
        private int TotalTimeout_TechInfo;

        //==========================================================================
        // メソッド
        //==========================================================================
        #region 初期化
        #region コンストラクタ
        /// <summary>
        /// Get Technical Information for Migration
        /// </summary>
        public FormGetTecInfo()
        {
            InitializeComponent();

            // Runs before any property is set, so all three items start ticked, because the enum
            // fields default to Checked.
            InitItemList();

            VirtMigrationFunction mgrFnc = new VirtMigrationFunction();

            // Offset of 10,000 ms added to the longest per-target total when ProcGTIforMig
            // computes its overall wait budget.
            this.TotalTimeout_Offset = INT_DEF_THREAD_MAXWAITTIME; // ms
            // 20 * 60 * 1000 = 1,200,000 ms, the value both put into dicTimeout and passed
            // directly to GetHvmDump.
            this.TotalTimeout_HvmDmp = 20 * 60 * 1000; // ms  20min
            // GetHvmShTO() is scaled by 1000 to milliseconds; for example, a return of 300 gives
            // 300,000 ms.
            this.TotalTimeout_SysLog = mgrFnc.GetHvmShTO() * 1000; // ms
            // Stored without any scaling and later passed, through ctmNavi.lstTotalTimeout, to the
            // VirtProcess constructor for the external tool.
            this.TotalTimeout_TechInfo = (int)VirtInitialValue.GetIntInitialValue("TechInfoExitTime", 600);

            // Maps each command name to its timeout; Execute looks up every command here and uses
            // 0 for any name not found.
            this.dicTimeout = new Dictionary<string, int>();
            this.dicTimeout.Add(STR_ITEM_HvmDump, TotalTimeout_HvmDmp);
            this.dicTimeout.Add(STR_ITEM_SysLogs, TotalTimeout_SysLog);
            this.dicTimeout.Add(STR_ITEM_TecInfo, TotalTimeout_TechInfo);

            // Applies the default title, since the title field starts as STR_DEF_WINDOWTITLE.
            this.Text = WindowTitel;
            grpBoxTarget.Text = STR_TARGETS_GRPBOX_TITLE;
            grpBoxItmes.Text = STR_ITEM_GRPBOX_TITLE;
            chkListBoxMenu.BackColor = GradationBKColor2;
        }
        #endregion 

        #region 対象IP表示エリアの位置とサイズ決定
        /// <summary>
        /// 対象IP表示エリアの位置とサイズ決定
        /// </summary>
        private void InitTarget()
        {
            // Records the label height before the text changes, so the form height is adjusted
            // only by the difference the new text makes.
            int height = lblTargets.Height;
            // Width available inside the group box, with the label's left margin kept on both
            // sides; with the designer values, 270 - 2 * 8 = 254.
            int grpWidth = grpBoxTarget.Width - (lblTargets.Left * 2);
            lblTargets.Text = "";

            List<string> trgt = null;
            // Display text takes precedence when present; otherwise the raw target list is shown.
            if (null == lstTargetsText || lstTargetsText.Count < 1)
            {
                trgt = this.ListTargets;
            }
            else
            {
                trgt = this.ListTargetsText;
            }

            bool bFirst = true;
            // Joins the entries with line breaks and no trailing break; the label is AutoSize, so
            // its width and height follow the text.
            trgt.ForEach(x =>
            {
                if (bFirst)
                {
                    bFirst = false;
                    lblTargets.Text += x;
                }
                else
                {
                    lblTargets.Text += Environment.NewLine + x;
                }
            });

            // Grows the form only by the amount the label overflows: a label 300 wide against 254
            // available adds 46 to the width, and a height change from 12 to 36 adds 24. The
            // target group box is anchored on all sides, so it stretches with the form.
            this.Size = new System.Drawing.Size(this.Width + ((lblTargets.Width - grpWidth) > 0 ? lblTargets.Width - grpWidth : 0), this.Height + (lblTargets.Height - height));
        }
        #endregion

        #region 各項目のリストの位置とサイズ決定
        /// <summary>
        /// 各項目のリストの位置とサイズ決定
        /// </summary>
        private void InitItemList()
        {
            int index;
            // Each item is found by its text; the three blocks below run in the same way for
            // Technical Information, HVM Dump and System Logs.
            index = chkListBoxMenu.Items.IndexOf(STR_ITEM_TecInfo);
            switch (this.isTecInfo)
            {
                case CheckType.Unchecked:
                case CheckType.Checked:
                    if (index < 0)
                    {
                        // Items are appended at the end, so the list order follows the order in
                        // which items became visible.
                        chkListBoxMenu.Items.Add(STR_ITEM_TecInfo, (this.isTecInfo == CheckType.Checked) ? true : false);
                    }
                    else
                    {
                        // SetItemChecked raises ItemCheck, and chkListBoxMenu_ItemCheck writes the
                        // same state back into the field and re-evaluates the Execute button.
                        chkListBoxMenu.SetItemChecked(index, (this.isTecInfo == CheckType.Checked) ? true : false);
                    }
                    break;
                case CheckType.Invisible:
                default:
                    if (0 <= index)
                    {
                        // Invisible, and any value outside the enum, removes the item, so it can
                        // no longer be ticked.
                        chkListBoxMenu.Items.RemoveAt(index);
                    }
                    break;
            }
            index = chkListBoxMenu.Items.IndexOf(STR_ITEM_HvmDump);
            switch (this.isHvmDump)
            {
                case CheckType.Unchecked:
                case CheckType.Checked:
                    if (index < 0)
                    {
                        chkListBoxMenu.Items.Add(STR_ITEM_HvmDump, (this.isHvmDump == CheckType.Checked) ? true : false);
                    }
                    else
                    {
                        chkListBoxMenu.SetItemChecked(index, (this.isHvmDump == CheckType.Checked) ? true : false);
                    }
                    break;
                case CheckType.Invisible:
                default:
                    if (0 <= index)
                    {
                        chkListBoxMenu.Items.RemoveAt(index);
                    }
                    break;
            }
            index = chkListBoxMenu.Items.IndexOf(STR_ITEM_SysLogs);
            switch (this.isSysLogs)
            {
                case CheckType.Unchecked:
                case CheckType.Checked:
                    if (index < 0)
                    {
                        chkListBoxMenu.Items.Add(STR_ITEM_SysLogs, (this.isSysLogs == CheckType.Checked) ? true : false);
                    }
                    else
                    {
                        chkListBoxMenu.SetItemChecked(index, (this.isSysLogs == CheckType.Checked) ? true : false);
                    }
                    break;
                case CheckType.Invisible:
                default:
                    if (0 <= index)
                    {
                        chkListBoxMenu.Items.RemoveAt(index);
                    }
                    break;
            }
            chkListBoxMenu.Refresh();
        }
        #endregion 

        #region [Execute]ボタン押下可不可判定
        /// <summary>
        /// [Execute]ボタン押下可不可判定
        /// </summary>
        private void InitExecuteEnable()
        {
            // Execute is enabled when at least one of the three items is Checked; Invisible and
            // Unchecked both count as not selected.
            this.btnExecute.Enabled = (this.HvmDump == CheckType.Checked) || (this.SystemLogs == CheckType.Checked) ||
                                      (this.TechnicalInformation == CheckType.Checked);
        }
        #endregion
        #endregion

        #region イベント

        #region [Execute]ボタン押下時
        /// <summary>
        /// [Execute]ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Returns early when the event did not come from a Button, because btn.Text is used
            // for logging.
            Button btn = sender as Button;
            if (btn == null) return;

            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, btn.Text);

            try
            {
                // Locks the inputs and swaps Execute for Cancel while work runs; the finally block
                // below restores them on every exit, including when the folder dialog is
                // cancelled.
                grpBoxTarget.Enabled = false;
                grpBoxItmes.Enabled = false;
                btnClose.Enabled = false;
                btnCancel.Visible = true;
                btnExecute.Visible = false;

                //------------------------------------------------------------------
                // [Output folder]
                //------------------------------------------------------------------
                HelpRecordContents HelpRecCont = new HelpRecordContents();
                // Loads the saved settings, which hold the folder used last time, to preselect it
                // in the folder browser.
                VirtResult ret = ZalroDex.Common.VirtSaveOperation.ReadValue(out HelpRecCont);
                if (ret != VirtResult.SUCCESS)
                {
                    VirtErrInfo errInfo = new VirtErrInfo(
                        0x10002001UL,
                        eErrLevel.warn,
                        new object[0],
                        new object[0]);
                    FormMessage.ShowDialog(this, "Failed to load folder path specified last time.", errInfo);
                    // When the saved settings cannot be read, the desktop folder is preselected
                    // instead, after a warning.
                    folderBrowserDialogGTI.SelectedPath = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                else
                {
                    // A remembered folder that no longer exists also falls back to the desktop.
                    if (Directory.Exists(HelpRecCont.GetTechInfoPath))
                    {
                        folderBrowserDialogGTI.SelectedPath = HelpRecCont.GetTechInfoPath;
                    }
                    else
                    {
                        folderBrowserDialogGTI.SelectedPath = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }
                }

                folderBrowserDialogGTI.Description = STR_FOLDERDLG_TITLE;
                DialogResult dgrt = folderBrowserDialogGTI.ShowDialog(this);
                // Any result other than OK ends the click without running anything; the finally
                // block still resets the buttons.
                if (dgrt != DialogResult.OK)
                {
                    return;
                }

                // Stores the new folder in the settings; a failure here or in WriteToFile only
                // shows a warning, and the run continues.
                HelpRecCont.GetTechInfoPath = folderBrowserDialogGTI.SelectedPath;
                ret = ZalroDex.Common.VirtSaveOperation.WriteValue(HelpRecCont);
                if (ret != VirtResult.SUCCESS)
                {
                    VirtErrInfo error = new VirtErrInfo(
                        0x10002002UL,
                        eErrLevel.warn,
                        new object[0]);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", error);
                }

                // WriteValue changes the stored settings; WriteToFile is what saves them to disk,
                // so both calls are needed.
                ret = ZalroDex.Common.VirtSaveOperation.WriteToFile();
                if (ret != VirtResult.SUCCESS)
                {
                    VirtErrInfo error = new VirtErrInfo(
                        0x10002004UL,
                        eErrLevel.warn,
                        new object[0]);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", error);
                }

                this.Cursor = Cursors.WaitCursor;

                // An empty selection falls back to the relative path ".\\".
                this.outputPath = folderBrowserDialogGTI.SelectedPath;
                if (string.IsNullOrEmpty(this.outputPath))
                {
                    this.outputPath = ".\\";
                }
                // Adds a trailing backslash when missing, so ProcGTIforMig can join the run folder
                // name directly to the path.
                if (this.outputPath.Substring(this.outputPath.Length - 1, 1) != "\\")
                {
                    this.outputPath += "\\";
                }

                List<string> lstTrgt = this.ListTargets;
                // Reads the fields directly; an item counts as selected only when it is Checked.
                bool bHvmDump = (this.isHvmDump != CheckType.Invisible && this.isHvmDump != CheckType.Unchecked);
                bool bSysLogs = (this.isSysLogs != CheckType.Invisible && this.isSysLogs != CheckType.Unchecked );
                bool bTecInfo = (this.isTecInfo != CheckType.Invisible && this.isTecInfo != CheckType.Unchecked);

                lock (LockTMAccess)
                {
                    // Drops the previous run's entries under the lock, so StopThread and the
                    // failure table see only this run.
                    lstTM.Clear();
                    lstTM = null;
                    lstTM = new List<CThreadManageGTI>();
                }
                CThreadManageGTI ctmNavi = null;

                // Target entries are created only when there is at least one target and HVM Dump
                // or System Logs is selected; otherwise lstTM stays empty and the target phase is
                // skipped.
                if (null != lstTrgt && lstTrgt.Count > 0)
                {
                    if (bHvmDump || bSysLogs)
                    {
                        // ターゲット分ループ
                        foreach (string target in lstTrgt)
                        {
                            // An item that is not selected is passed as null in the command array;
                            // each entry carries its target, its commands and their results.
                            CThreadManageGTI ctm = new CThreadManageGTI(target,
                                new string[]{(bHvmDump ? STR_ITEM_HvmDump : null), 
                                             (bSysLogs ? STR_ITEM_SysLogs : null)});
                            // Adds one timeout per command in lstCmds, in the same order, so
                            // ProcGTIforMig can sum them per target.
                            ctm.lstCmds.ForEach(x => { 
                                ctm.lstTotalTimeout.Add( dicTimeout.ContainsKey(x) ? dicTimeout[x] : 0 );
                            });
                            lock (LockTMAccess)
                            {
                                this.lstTM.Add(ctm);
                            }
                        }
                    }
                }
                // Technical information runs once, regardless of target count, under the fixed
                // name "Navi"; it is not added to lstTM, so StopThread does not wait on it.
                if (bTecInfo)
                {
                    ctmNavi = new CThreadManageGTI("Navi", new string[] { STR_ITEM_TecInfo });
                    ctmNavi.lstTotalTimeout.Add( dicTimeout.ContainsKey(STR_ITEM_TecInfo) ? dicTimeout[STR_ITEM_TecInfo] : 0 );
                }

                //------------------------------------------------------------------
                // 並列処理
                //------------------------------------------------------------------
                VirtResult rtn = ProcGTIforMig(this.lstTM, ctmNavi, this.outputPath);
                // The run finishes synchronously on the UI thread, since ProcGTIforMig keeps the
                // form responsive with DoEvents while it waits.
                VirtLog.OpeTrace(LogLevel.Info, "ProcGTIforMig() Result={0}", rtn);

                //------------------------------------------------------------------
                // 結果表示
                //------------------------------------------------------------------
                if (VirtResultExtension.isSuccess(rtn))
                {
                    // A success result shows a message box and skips the failure table.
                    FormMessage.ShowDialog(this, this.title, VirtErrInfo.Success, 0);
                }
                else
                {
                    // Builds one row per failed command: target, command name and result text.
                    List<string[]> errArray = new List<string[]>();
                    for (int i = 0; i < this.lstTM.Count; i++)
                    {
                        // Only entries a worker thread has claimed (IsUse) are listed.
                        if (this.lstTM[i].IsUse)
                        {
                            for(int j = 0; j < this.lstTM[i].lstCmds.Count; j++)
                            {
                                if (!VirtResultExtension.isSuccess(this.lstTM[i].lstResult[j]))
                                {
                                    string[] array = { this.lstTM[i].target, 
                                                       this.lstTM[i].lstCmds[j], 
                                                       this.lstTM[i].lstResult[j].ToString() };
                                    errArray.Add(array);
                                }
                            }
                        }
                    }
                    // Technical information failures are added last, under a fixed target name.
                    if (ctmNavi != null)
                    {
                        for (int i = 0; i < ctmNavi.lstCmds.Count; i++)
                        {
                            if (!VirtResultExtension.isSuccess(ctmNavi.lstResult[i]))
                            {
                                string[] array = { "Virtage Navigator",
                                                   ctmNavi.lstCmds[i], 
                                                   ctmNavi.lstResult[i].ToString() };
                                errArray.Add(array);
                            }
                        }
                    }
                    // The OK-only dialog shows the rows under the three column titles, with the
                    // overall result in its second label.
                    FormOkCancelDialog fd = new FormOkCancelDialog(errArray, 0, MessageBoxButtons.OK, 
                            this,
                            new String[] {STR_RESULTDLG_CLMTITLE_Trg
                                         ,STR_RESULTDLG_CLMTITLE_Cmd
                                         ,STR_RESULTDLG_CLMTITLE_Rlt});
                    fd.Text = this.title;
                    fd.label1.Text = STR_RESULTDLG_MSG;
                    fd.label2.Text = "Method Return : " + rtn.ToString();
                    fd.icon = SystemIcons.Warning.ToBitmap();
                    fd.TopMost = true;
                    fd.ShowDialog(this);
                    fd.Dispose();
                    fd = null;
                }

                // The form closes after results are shown, whether the run succeeded or not;
                // FormClosing then runs StopThread.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, leaving the form open with its controls
                // restored by the finally block.
                VirtLog.ExceptionTrace(ex, "FormGetTecInfo.btnExecute_Click()");
            }
            finally
            {
                // Runs on every exit, including the early return after the folder dialog and the
                // path after Close.
                this.Cursor = Cursors.Default;
                grpBoxTarget.Enabled = true;
                grpBoxItmes.Enabled = true;
                btnExecute.Visible = true;
                btnClose.Enabled = true;
                btnCancel.Visible = false;

                VirtLog.OpeTrace(LogLevel.Info, "{0} - {1} Button Proc : End", this.Text, btn.Text);
            }
        }
        #endregion 

        #region [Cancel]ボタン押下時のイベント
        /// <summary>
        /// [Cancel]ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button is shown only while Execute runs, so this handler is reached
            // re-entrantly from Application.DoEvents inside the wait loops of ProcGTIforMig.
            Button btn = sender as Button;
            if (btn == null) return;

            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, btn.Text);

            // The wait loops check StopRequest on their next pass, set DoStop on the running work
            // and return PROCESS_USER_CANCEL.
            this.StopRequest = true;
            DialogResult = DialogResult.Abort;
        }
        #endregion 

        #region [Close]ボタン押下時のイベント
        /// <summary>
        /// [Close]ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null) return;

            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, btn.Text);

            // Sets the stop flag before the form closes, so any polling loop still running sees
            // the request.
            this.StopRequest = true;

            chkListBoxMenu.Items.Clear();
            chkListBoxMenu.Dispose();

            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion 

        #region CheckedListBoxの項目のチェック状態が変更時
        /// <summary>
        /// CheckedListBoxの項目のチェック状態が変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkListBoxMenu_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int intIdx = e.Index;
            // ItemCheck fires before the check state changes, so the new state is taken from
            // e.NewValue rather than from the list.
            CheckType ChkType = (e.NewValue == CheckState.Checked) ? CheckType.Checked : CheckType.Unchecked;

            // Writes the fields directly instead of through the properties, because the property
            // setters call InitItemList, which calls SetItemChecked and would raise this event
            // again.
            switch ((string)chkListBoxMenu.Items[intIdx])
            {
                case STR_ITEM_HvmDump:
                    this.isHvmDump = ChkType;
                    break;
                case STR_ITEM_SysLogs:
                    this.isSysLogs = ChkType;
                    break;
                case STR_ITEM_TecInfo:
                    this.isTecInfo = ChkType;
                    break;
                default:
                    break;
            }
            // Execute is re-evaluated after each tick so it stays disabled while nothing is
            // selected.
            InitExecuteEnable();
        }
        #endregion 

        #region 本フォームの描画が完了したときにforming()が返るイベント
        /// <summary>
        /// 本フォームの描画が完了したときにforming()が返るイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormGetTecInfo_Shown(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, this.title + " Shown");

            // Repaints the list and sets the Execute button once the form is on screen, after the
            // caller has applied its properties.
            chkListBoxMenu.Refresh();

            InitExecuteEnable();
        }
        #endregion 

        #region フォームが閉じられるときのイベント
        /// <summary>
        /// フォームが閉じられるときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormGetTecInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Closing : CloseReason={1}", this.WindowTitel, e.CloseReason);
            // Sets StopRequest, then stops the worker threads with 1 ms polling; StopThread
            // returns at once when no run has filled lstTM.
            this.StopRequest = true;
            StopThread(1);
        }
        #endregion 

        #region Virt色付け処理
        /// <summary>
        /// Virt画面の背景のグラデーションを実現する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // With gradation off, the normal background painting is used.
            if (!IsBKGradation)
            {
                base.OnPaintBackground(e);
                return;
            }

            Rectangle rec = this.ClientRectangle;

            // Gives up on the gradient for an empty client area, for example when minimised,
            // because LinearGradientBrush does not accept a zero-width or zero-height rectangle.
            if (rec.Width < 1 || rec.Height < 1)
            {
                base.OnPaintBackground(e);
                return;
            }

            // The brush is disposed after each paint because it holds a GDI+ resource.
            using (LinearGradientBrush BackBrush = new LinearGradientBrush(rec, GradationBKColor1, GradationBKColor2, GradientMode))
            {
                e.Graphics.FillRectangle(BackBrush, rec);
            }
        }
        #endregion 
        #endregion 

        #region (private) スレッド起動
        /// <summary>
        /// ProcGTIforMig()
        /// </summary>
        /// <param name="lstHvms">List: CThreadManageGTI</param>
        /// <returns>処理結果</returns>
        private VirtResult ProcGTIforMig(List<CThreadManageGTI> lstHvms, CThreadManageGTI ctmNavi, string Path)
        {
            VirtLog.OpeTrace(LogLevel.Info,
                "ProcGTIforMig() Start --->");

            VirtHvmConfFunction vhf = new VirtHvmConfFunction();
            VirtViewerFunction vvf = new VirtViewerFunction();

            // The start time stamps both the run folder name and every output file name, so all
            // files of one run share it.
            DateTime StartTime = System.DateTime.Now;
            this.toolStripProgressBarGTI.Visible = true;
            // Clears any stop request left over from an earlier run before the loops start polling
            // it.
            StopRequest = false;

            // Run folder is the chosen path, the prefix and the 14-digit start time, ending in a
            // backslash.
            string folder = Path + STR_FOLDER_ROOT_PRE + StartTime.ToString("yyyyMMddHHmmss") + "\\";
            int pgbrCnt = 2; // フォルダ作成時と完了時をオフセットしておく

            //----------------------------------------
            // タイムアウト時間計算 ＆ ログ用データ生成
            //----------------------------------------
            int TimeoutOffset = TotalTimeout_Offset;
            int TotalHvmTimeout = 0;
            List<string> lstLog = new List<string>();
            if (null != lstHvms && lstHvms.Count > 0)
            {
                foreach (CThreadManageGTI lHvm in lstHvms)
                {
                    if (null != lHvm.lstCmds)
                    {
                        // Each command adds one progress step; for example, two targets with two
                        // commands each plus technical information gives 2 + 4 + 1 = 7 as the bar
                        // maximum.
                        pgbrCnt += lHvm.lstCmds.Count;
                        // Targets run in parallel, so only the largest per-target sum is added to
                        // the budget: sums of 1,500,000 and 300,000 ms give a wait limit of 10,000
                        // + 1,500,000 = 1,510,000 ms. Technical information is not part of this
                        // budget.
                        int nowTotal = lHvm.lstTotalTimeout.Sum();
                        if (TotalHvmTimeout < nowTotal)
                        {
                            TotalHvmTimeout = nowTotal;
                        }
                        // Collects command names for the log line only; with several targets a
                        // name appears once per target.
                        lstLog.SaftyAdd(lHvm.lstCmds);
                    }
                }
                TimeoutOffset += TotalHvmTimeout;
            }
            if (null != ctmNavi && null != ctmNavi.lstCmds)
            {
                pgbrCnt += ctmNavi.lstCmds.Count;
                lstLog.SaftyAdd(ctmNavi.lstCmds);
            }

            //----------------------------------------
            // ログ出力
            //----------------------------------------
            string log = "ProcGTIforMig() - [Target] ";
            lstHvms.ForEach(x => { log += x.target + ", "; });
            // Strips the final ", " separator, and does so again after the command list below, so
            // the log line has no trailing comma.
            if (log.Substring(log.Length - 2, 2).Equals(", ")) { log = log.Substring(0, log.Length - 2); }
            log += " [Command] ";
            lstLog.ForEach(x => { log += x + ", "; });
            if (log.Substring(log.Length - 2, 2).Equals(", ")) { log = log.Substring(0, log.Length - 2); }
            log += " [Path] \"" + Path + "\"";
            VirtLog.OpeTrace(LogLevel.Info, log);

            //----------------------------------------
            // プログレスバー初期化
            //----------------------------------------
            this.toolStripProgressBarGTI.Maximum = pgbrCnt;
            this.toolStripProgressBarGTI.Minimum = 0;
            // The bar restarts at 1 after the maximum is set; the workers and the technical
            // information loop then increase pgbrCnt as commands finish.
            pgbrCnt = 1;
            this.toolStripProgressBarGTI.Value = pgbrCnt;
            String ProgTxt = "";

            try
            {
                //------------------------------------------------------------------
                // HVM Dump & Systen Logs
                //------------------------------------------------------------------
                if (null != lstHvms && lstHvms.Count > 0)
                {
                    try
                    {
                        //-----------------------------
                        // ターゲット分ループ
                        //-----------------------------
                        foreach (var HvmIp in lstHvms)
                        {
                            //-----------------------------
                            // スレッド起動
                            //-----------------------------
                            ThreadStart ts = delegate()
                            {
                                CThreadManageGTI ctm = null;
                                VirtErrInfo error;
                                VirtResult rtn = VirtResult.SUCCESS;
                                string trg = "";
                                try
                                {
                                    lock (LockTMAccess)
                                    {
                                        // Claims the first entry not yet in use, so with N entries
                                        // and N threads each entry is processed by exactly one
                                        // thread.
                                        ctm = lstHvms.Find(x => x.IsUse == false);
                                        if (null == ctm)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Error, "ProcGTIforMig (in delegate) Error - Target not found");
                                            rtn = VirtResult.NOT_FOUND;
                                            return;
                                        }

                                        ctm.IsUse = true;
                                        trg = ctm.target;
                                    }

                                    //-----------------------------
                                    // HvmIdゲット
                                    //-----------------------------
                                    CHvmData hvmdata;
                                    // Fetches the HVM data whose HvmID names the output files; on
                                    // an error the thread returns, and the finally block records
                                    // rtn for the entry.
                                    rtn = vvf.GetHvmDataAll("", trg, out hvmdata);
                                    if (VirtResultExtension.isError(rtn))
                                    {
                                        VirtLog.OpeTrace(LogLevel.Error, "VirtViewerFunction.GetHvmDataAll() failed : rtn={0}, HvmIp={1}", rtn, trg);
                                        return;
                                    }

                                    //-----------------------------
                                    // コマンド分のループ
                                    //-----------------------------
                                    foreach (var cmd in ctm.lstCmds)
                                    {
                                        switch (cmd)
                                        {
                                            #region HVM_Dump
                                            case STR_ITEM_HvmDump:
                                                // Marks the command as PROCESSING before the call,
                                                // so the UI wait loop counts this target as still
                                                // working.
                                                ctm.SetResult(cmd, VirtResult.PROCESSING);
                                                ProgTxt = trg + " : HVM Dump excuting...";
                                                string OutPathHvmDmp = folder + StartTime.ToString("yyyyMMddHHmmss") + "_" + hvmdata.HvmID + "_HVMDMP.gz";
                                                // The same StopReq object that the UI thread sets
                                                // DoStop on is passed in, which is how a cancel or
                                                // timeout reaches a running dump.
                                                rtn = vhf.GetHvmDump(trg, OutPathHvmDmp, 
                                                                     TotalTimeout_HvmDmp,
                                                                     out error, ctm.StopReq);

                                                break;
                                            #endregion

                                            #region System_Logs
                                            case STR_ITEM_SysLogs:
                                                ctm.SetResult(cmd, VirtResult.PROCESSING);
                                                ProgTxt = trg + " : System Logs excuting...";
                                                // Output file: the run folder, then the start time,
                                                // "_", the HvmID and "_SYSLOG.txt"; the dump above
                                                // follows the same pattern ending in "_HVMDMP.gz".
                                                string OutPathSysLog = folder + StartTime.ToString("yyyyMMddHHmmss") + "_" + hvmdata.HvmID + "_SYSLOG.txt";
                                                rtn = vhf.GetSystemLogs(trg, ZalroDex.Adapter.HVM.GetSysLogType.sys,
                                                                        OutPathSysLog, 
                                                                        out error,
                                                                        ctm.StopReq);
                                                break;
                                            #endregion 

                                            default:
                                                // A command name matching no case, for example a
                                                // null entry for an unselected item, is skipped
                                                // without recording a result or moving the progress
                                                // bar.
                                                continue;
                                        }

                                        //-----------------------------
                                        // 各コマンドの結果を保持
                                        //-----------------------------
                                        lock (LockTMAccess)
                                        {
                                            // Stores the result of this command under the lock,
                                            // since the UI thread reads the results while polling.
                                            ctm.SetResult(cmd, rtn);
                                        }

                                        // pgbrCnt is a local of ProcGTIforMig shared with this
                                        // delegate; the UI wait loop copies it into the progress
                                        // bar.
                                        pgbrCnt++;
                                        // Checks for a stop request after each finished command,
                                        // so remaining commands of this target are not started.
                                        if (ctm.StopReq != null && ctm.StopReq.DoStop)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Warning,
                                                "ProcGTIforMig (in delegate) Canceled : HvmIp={0}",
                                                trg);
                                            rtn = VirtResult.PROCESS_USER_CANCEL;
                                            return;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    VirtLog.ExceptionTrace(ex, "ProcGTIforMig (in delegate) : HvmIp=" + trg);
                                    rtn = VirtResult.EXCEPTION;
                                }
                                finally
                                {
                                    lock (LockTMAccess)
                                    {
                                        if (null != ctm)
                                        {
                                            // Hands the final rtn to
                                            // SetResultInNotStartedAndProgress on every exit path,
                                            // including NOT_FOUND, data errors, cancels and
                                            // exceptions.
                                            ctm.SetResultInNotStartedAndProgress(rtn);
                                        }
                                    }
                                }
                            };

                            //--------------------------------------------------
                            // 各ターゲットの結果ディクショナリに各ターゲットを登録&
                            // 各ターゲットのスレッド起動
                            //--------------------------------------------------
#pragma warning disable 168 // 警告 CS0168 を無効にする
                            try
                            {
                                Thread th = new Thread(ts);
                                // Background threads do not keep the process alive if the
                                // application exits while a collection is running.
                                th.IsBackground = true;
                                th.Name = "GetTechInfo for Migragion : HvmIp=" + HvmIp.target;
                                lock (this.LockTMAccess)
                                {
                                    // スレッドが終了するときにアクセスしているオブジェクトがあると困るので、管理クラスにもスレッドインスタンスを保持しておく
                                    CThreadManageGTI ctm = lstHvms.Find(x => x.target == HvmIp.target);
                                    if (ctm != null)
                                    {
                                        // Keeps the Thread object on the entry so StopThread can
                                        // check IsAlive and abort it later.
                                        ctm.th = th;
                                    }
                                }
                                th.Start(); // スレッド起動
                            }
                            catch (Exception ex) // スレッドが起動できないときの処理
                            {
                                VirtLog.ExceptionTrace(ex, "ProcGTIforMig  (in thread start)");
                                VirtLog.OpeTrace(LogLevel.Error, "ProcGTIforMig (in thread start) Error : rtn={0}",
                                		VirtResult.EXCEPTION );
                                lock (this.LockTMAccess)
                                {
                                    CThreadManageGTI ctm = lstHvms.Find(x => x.target == HvmIp.target);
                                    if (ctm != null)
                                    {
                                        ctm.SetResultInNotStartedAndProgress(VirtResult.EXCEPTION);
                                    }
                                }
                                // Returning here still runs the finally block below, whose
                                // StopThread(100) stops threads already started for earlier
                                // targets.
                                return VirtResult.EXCEPTION;
                            }
#pragma warning restore 168
                        }
                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        bool isRoop = true;
                        while (isRoop)
                        {
                            // A cancel, or VirtOpeStatus.FormClosed, sets DoStop on every entry
                            // and returns at once; the finally block then waits for the threads to
                            // end.
                            if (this.StopRequest || VirtOpeStatus.FormClosed)
                            {
                                lock (this.LockTMAccess)
                                {
                                    lstHvms.ForEach(x =>
                                    {
                                        x.StopReq.DoStop = true;
                                    });
                                }
                                VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                                VirtLog.OpeTrace(LogLevel.Info,
                                                "ProcGTIforMig (in Thread wait) Abort : rtn={0}",
                                                VirtResult.PROCESS_USER_CANCEL);
                                return VirtResult.PROCESS_USER_CANCEL;
                            }
                            long etime = sw.ElapsedMilliseconds;
                            // Once elapsed time passes the budget, every entry is told to stop,
                            // and the result is PROCESS_TIMEOUT regardless of what has finished.
                            if (etime > TimeoutOffset)  // タイムアウトの場合
                            {
                                lock (LockTMAccess)
                                {
                                    lstHvms.ForEach(x => {
                                        x.StopReq.DoStop = true;
                                    });
                                }
                                VirtLog.OpeTrace(LogLevel.Error, 
                                                "ProcGTIforMig (in Thread wait) Error - Timeout : TimeoutTime={0}[ms], Elapsed={1}[ms]",
                                                TimeoutOffset, etime);
                                return VirtResult.PROCESS_TIMEOUT;
                            }

                            bool existProcess = false;
                            lock (LockTMAccess)
                            {
                                // The loop continues while any entry reports
                                // IsNoStartAndProcessing; when none does, all threads are done.
                                existProcess = lstHvms.Exists(x => x.IsNoStartAndProcessing());
                                // 全ターゲットの進行フラグが立っていなければ、ループを抜ける
                            }
                            if (!existProcess)
                            {
                                //------------------------------------------------------------------
                                // スレッドが全て完了したらここまでくる。
                                //------------------------------------------------------------------
                                isRoop = false;
                                break;
                            }

                            // The bar value is set only while it stays below the maximum, so it
                            // never reaches full during the run.
                            if (this.toolStripProgressBarGTI.Maximum > pgbrCnt)
                            {
                                this.toolStripProgressBarGTI.Value = pgbrCnt;
                            }
                            this.toolStripStatusLabelGTI.Text = ProgTxt;

                            // Pumps messages so the form repaints and a Cancel click can set
                            // StopRequest, then sleeps 100 ms between polls.
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                        }

                        //------------------------------------------------------------------
                        // エラー判定
                        //------------------------------------------------------------------
                        {
                            VirtResult rtnErr = VirtResult.SUCCESS;
                            lock (LockTMAccess)
                            {
                                // Only the first entry with an error decides the returned result;
                                // the failure table in Execute lists all failures.
                                CThreadManageGTI ctmErr = lstHvms.Find(x => x.IsError() == true);
                                if (null != ctmErr)
                                {
                                    rtnErr = ctmErr.GetErrorResult();
                                }
                            }
                            if (VirtResultExtension.isError(rtnErr))
                            {
                                VirtLog.OpeTrace(LogLevel.Error, "ProcGTIforMig (in Hvms proc) Error : rtn={0}", rtnErr);
                                return rtnErr;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        VirtLog.ExceptionTrace(ex, "ProcGTIforMig (in HvmDump & SysLogs)");
                        VirtLog.OpeTrace(LogLevel.Error, "ProcGTIforMig (in Hvms proc) Error : rtn={0}",
                                        VirtResult.EXCEPTION);
                        return VirtResult.EXCEPTION;
                    }
                    finally
                    {
                        // Runs on every exit from the target phase, including cancel, timeout and
                        // error returns, waiting for the threads with 100 ms polling.
                        StopThread(100);
                    }
                    VirtLog.OpeTrace(LogLevel.Info,
                                    "ProcGTIforMig (in Hvms proc) Success");
                }

                //------------------------------------------------------------------
                // Technical Information
                //------------------------------------------------------------------
                if (null != ctmNavi && null != ctmNavi.lstCmds)
                {
                    for (int i=0; i<ctmNavi.lstCmds.Count; i++)
                    {
                        // Only the technical information command is handled here; any other name
                        // in ctmNavi is skipped.
                        if (ctmNavi.lstCmds[i] != STR_ITEM_TecInfo)
                        {
                            continue;
                        }
                        string Out = "";        // 処理結果
                        string Err = "";        // 処理結果
                        VirtResult Sta = VirtResult.SUCCESS; // エラー情報
                        // Uses the timeout stored for this command, from dicTimeout, as the
                        // VirtProcess limit.
                        int timeout = ctmNavi.lstTotalTimeout[i];
                        pgbrCnt++;
                        if (this.toolStripProgressBarGTI.Maximum > pgbrCnt)
                        {
                            this.toolStripProgressBarGTI.Value = pgbrCnt;
                        }
                        this.toolStripStatusLabelGTI.Text = "Technical Information excuting...";
                        // Marked PROCESSING so that, if the run stops here, Execute lists this
                        // command as not successful.
                        ctmNavi.lstResult[i] = VirtResult.PROCESSING;
                        try
                        {
                            // The external tool is expected in the application's own directory.
                            string Exe = VirtLib.GetExeDir() + "\\VirtGetLogs.exe";
                            string Arg = "";
                            string outFolder = folder;
                            // Removes the trailing backslash before quoting, because a backslash
                            // directly before the closing quote would escape that quote under
                            // standard Windows argument parsing.
                            if (outFolder.EndsWith("\\"))
                            {
                                outFolder = outFolder.Substring(0, outFolder.Length - 1);
                            }
                            Arg = "/F:\"" + outFolder + "\"";
                            var mrw = new VirtMigrationRegistWWNFunction();
                            string stonaviPath = mrw.GetStoNaviPath();
                            // The path from GetStoNaviPath is passed quoted after /S:, next to the
                            // output folder after /F:.
                            Arg = Arg + " /S:\"" + stonaviPath + "\"";

                            ZalroDex.Common.VirtProcess.VirtProcess vp = new ZalroDex.Common.VirtProcess.VirtProcess(timeout); 
                            bool busy = true;
                            VirtLog.OpeTrace(LogLevel.Info, 
                                            "Technical Information Execute.");

                            ThreadStart ts = delegate()
                            {
                                try
                                {
                                    // Runs the tool synchronously on this worker thread, with
                                    // ctmNavi.StopReq able to end it; Out, Err and Sta are locals
                                    // shared with the UI thread.
                                    Sta = vp.ExecuteProcessSync(Exe, Arg, out Out, out Err, ctmNavi.StopReq);
                                    // Exceptionメッセージがあったら、返却値をエラーにする
                                    // こうしないと、ミグレーション失敗のときには何が原因で失敗したのかわからないため。
                                    int index;
                                    string fined = "[Exception Message ]";
                                    // Only a marker after position 0 counts. The text after the
                                    // marker, up to the next CRLF, replaces Out, and the status
                                    // becomes EXCEPTION. If no CRLF follows,
                                    // Substring throws and the catch below sets
                                    // EXCEPTION.
                                    index = Out.IndexOf(fined);
                                    if (index > 0)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Error, Out);
                                        Out = Out.Substring(index + fined.Length);
                                        index = Out.IndexOf("\r\n");
                                        Out = Out.Substring(0, index);
                                        Sta = VirtResult.EXCEPTION;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    VirtLog.ExceptionTrace(ex, "ProcGTIforMig (in delegate) : Technical Information");
                                    Sta = VirtResult.EXCEPTION;
                                }
                                finally
                                {
                                    // Cleared in finally, so the UI loop stops waiting whether the
                                    // tool succeeded, failed or threw.
                                    busy = false;    // 親スレッドに終了を知らせる
                                }
                            };

                            // 別スレッド起動
                            Thread th = new Thread(ts);
                            // The tool runs on its own thread so that the UI thread can keep
                            // pumping messages and watch for a cancel.
                            th.IsBackground = true;
                            th.Name = "Technical Information Execute";
                            th.Start();
                            // 終了まで待機
                            while (busy)
                            {
                                // Polls every 1 ms with DoEvents until the worker clears busy or a
                                // stop is requested.
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                                if (this.StopRequest || VirtOpeStatus.FormClosed)
                                {
                                    VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                                    if (null != ctmNavi.StopReq)
                                    {
                                        // Asks the process runner to stop, then allows one second
                                        // before checking whether the thread has ended.
                                        ctmNavi.StopReq.DoStop = true;
                                    }
                                    System.Threading.Thread.Sleep(1000); // 終了するのを待つ

                                    if (th.IsAlive)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Warning, 
                                            "Thread(Process) Abort! - in ProcGTIforMig() : ID={0:X8}[h], Name={1}",
                                            th.ManagedThreadId, th.Name);
                                        // A thread still alive after that second is aborted, and
                                        // the result becomes PROCESS_USER_CANCEL.
                                        th.Abort();
                                    }

                                    VirtLog.OpeTrace(LogLevel.Info,
                                                    "ProcGTIforMig (in Process wait) Abort : rtn={0}",
                                                    VirtResult.PROCESS_USER_CANCEL);
                                    Sta = VirtResult.PROCESS_USER_CANCEL;
                                    busy = true;
                                    break;
                                }
                                if (this.toolStripProgressBarGTI.Maximum > pgbrCnt)
                                {
                                    this.toolStripProgressBarGTI.Value = pgbrCnt;
                                }
                            }

                            // Any error status ends ProcGTIforMig here; the finally block below
                            // still stores Sta in lstResult.
                            if (VirtResultExtension.isError(Sta))
                            {
                                return Sta; // あらかじめ決められた終了コードならリターン
                            }
                        }
                        catch (Exception ex)
                        {
                            VirtLog.ExceptionTrace(ex, "ProcGTIforMig (in GetTechInfo)");
                            Sta = VirtResult.EXCEPTION;
                            return Sta;
                        }
                        finally
                        {
                            // Stores the final status on every exit path, including the returns
                            // above, so Execute can show it in the failure table.
                            ctmNavi.lstResult[i] = Sta;
                            if (VirtResultExtension.isSuccess(Sta))
                            {
                                VirtLog.OpeTrace(LogLevel.Info,
                                                "ProcGTIforMig (in GetTechInfo) Success");
                            }
                            else
                            {
                                VirtLog.OpeTrace(LogLevel.Info,
                                                "ProcGTIforMig (in GetTechInfo) Error : rtn={0}",
                                                Sta.ToString());
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs after every exit, including early returns; it takes one last progress step,
                // sets the status text to "end" and hides the bar.
                pgbrCnt++;
                if (this.toolStripProgressBarGTI.Maximum > pgbrCnt)
                {
                    this.toolStripProgressBarGTI.Value = pgbrCnt;
                }
                this.toolStripStatusLabelGTI.Text = "end";
                this.toolStripProgressBarGTI.Visible = false;

                VirtLog.OpeTrace(LogLevel.Info,
                                "ProcGTIforMig() End  <---");
            }

            // Reached only when the target phase found no error and the technical information step
            // did not return early.
            return VirtResult.SUCCESS;
        }
        #endregion

        #region 各呼び出し先にスレッドストップ依頼を出し、それぞれの処理が終了するまで待機
        /// <summary>
        /// 各呼び出し先にスレッドストップ依頼を出し、それぞれの処理が終了するまで待機
        /// </summary>
        /// <param name="SleepInterval">待機時間[ms]</param>
        private void StopThread(int SleepInterval)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "Call FormGetTecInfo.StopThread()");
                // Nothing to stop when no run has filled lstTM, for example when the form closes
                // without Execute.
                if (null == this.lstTM || this.lstTM.Count < 1)
                {
                    return;
                }
                // Sets DoStop on every entry first, so all threads are asked to stop before any
                // waiting begins.
                lock (this.LockTMAccess)
                {
                    this.lstTM.ForEach(x =>
                    {
                        if (null != x.StopReq)
                        {
                            x.StopReq.DoStop = true;
                        }
                    });
                }

                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Starts at 1 so the loop runs at least once; each pass recounts the threads still
                // alive.
                int residue = 1;
                while (0 < residue)
                {
                    bool timeup = false;
                    // Threads get 10,000 ms to end after DoStop; after that, each thread still
                    // alive is aborted in a single final pass.
                    if (sw.ElapsedMilliseconds > 10000)
                        timeup = true;

                    residue = 0;
                    lock (this.LockTMAccess)
                    {
                        foreach (var tm in this.lstTM)
                        {
                            // While time remains, a live thread only adds to the count; the loop
                            // repeats until the count is 0.
                            if (tm.th.IsAlive)
                            {
                                if (!timeup)
                                {
                                    residue++;
                                }
                                else
                                {
                                    VirtLog.OpeTrace(LogLevel.Warning, "Thread Abort! - in FormGetTecInfo.StopThread() : ID={0:X8}[h], Name={1}",
                                        tm.th.ManagedThreadId, tm.th.Name);
                                    tm.th.Abort();
                                }
                            }
                        }
                    }
                    // The pass that aborted the remaining threads ends the loop without waiting
                    // further.
                    if (timeup)
                    {
                        break;
                    }
                    Application.DoEvents();
                    // Pumps messages between checks so the form stays responsive; the interval
                    // comes from the caller (1 ms on closing, 100 ms after a run).
                    System.Threading.Thread.Sleep(SleepInterval);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormGetTecInfo.StopThread()");
            }
            finally
            {
                VirtLog.OpeTrace(LogLevel.Info, "Return FormGetTecInfo.StopThread()");
            }
        }
        #endregion
    }
}
