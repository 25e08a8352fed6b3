/*
 * Collects the program's calls to the migration management service, to HvmSh and to guest OS
 * connections in one object that holds no per-instance state. Service calls create a new
 * MigrationAdapter each time, return its code and hand the adapter out through ope. HvmSh calls
 * run on a background thread from StartThread, return SUCCESS at once and deliver the real result
 * only through the handler, on that worker thread. Migration options sit in static fields shared
 * by every instance and are read from VirtInitialValue when the type is initialized. The migration
 * monitor keeps static tables and one thread per HVM IP under MonLock, and readers get copies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Adapter.HVM;
using ZalroDex.Adapter.OS;
using ZalroDex.Adapter.Migration;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.Function
{
    /// <summary>
    /// マイグレーション機能の共通Function
    /// 移行管理サービス(MigrationAdapter)・HvmSh(HVMAdapter)・OS接続(OSAdapter)の呼出しをまとめる。
    /// 非同期処理は ハンドラで結果を通知し、out object で処理中のオブジェクトを返す。
    /// </summary>
    public class VirtMigrationFunction
    {
        #region マイグレーションオプション(設定値)
        /// <summary>
        /// When no initial value is set, the default is 900 * 1000 = 900000. Like the other static
        /// fields here, it is read once and afterwards changed only by the setters in the options
        /// region, which do not save it.
        /// </summary>
        private static int s_MigTimeout = (int)VirtInitialValue.GetIntInitialValue("MigTimeout", 900 * 1000);
        // OSシャットダウン待ちのタイムアウト[分] (オプション画面は1～60分、"OS Shutdown WaitTime"[ms]は別の待ち時間)
        private static int s_MigOsShutWaitTimeOut = (int)VirtInitialValue.GetIntInitialValue("MigOsShutWaitTimeOut", 10);
        private static int s_MigHbaLoginTimeOut = (int)VirtInitialValue.GetIntInitialValue("MigHbaLoginTimeOut", 60);
        private static int s_MigHbaLoginDelayTime = (int)VirtInitialValue.GetIntInitialValue("MigHbaLoginDelayTime", 0);
        private static int s_MigHbaLogoutDelayTime = (int)VirtInitialValue.GetIntInitialValue("MigHbaLogoutDelayTime", 0);
        private static int s_MigSCSICmdRetryCount = (int)VirtInitialValue.GetIntInitialValue("MigSCSICmdRetryCount", 0);
        private static int s_MigSCSICmdRetryInterval = (int)VirtInitialValue.GetIntInitialValue("MigSCSICmdRetryInterval", 1);
        private static bool s_MigIsVRAMTrans = VirtInitialValue.GetBoolInitialValue("MigIsVRAMTrans", false);
        #endregion

        #region 内部処理
        /// <summary>HvmSh呼出し用アダプタを生成する</summary>
        private HVMAdapter NewHvmAdapter(string SrcIp)
        {
            // A new adapter is built on every call with the current HvmShTimeOut, so a change made
            // through SetHvmShTO applies from the next call on.
            return new HVMAdapter(CResource.option.HvmShTimeOut, SrcIp);
        }

        /// <summary>移行管理サービス呼出し用アダプタを生成する</summary>
        private MigrationAdapter NewMigrationAdapter()
        {
            // Each adapter wraps the single shared mms object from CResource.
            return new MigrationAdapter(CResource.GetInstance.mms);
        }

        /// <summary>
        /// 処理を別スレッドで実行し、スレッドを返す
        /// </summary>
        private Thread StartThread(string name, ThreadStart proc)
        {
            // An exception from proc is caught and logged under MigChk with the given name, so the
            // thread ends quietly and a handler that proc would have called is never called.
            Thread th = new Thread(() =>
            {
                try
                {
                    proc();
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(LogType.MigChk, ex, "VirtMigrationFunction::" + name);
                }
            });
            // As a background thread it does not keep the process alive when the application
            // exits.
            th.IsBackground = true;
            th.Name = name;
            th.Start();
            return th;
        }
        #endregion

        #region 移行管理サービス
        /// <summary>管理対象LPAR一覧(全HVM)を取得する</summary>
        public uint GetMngListAll(GetMigrationLparListHandler handler, out object ope)
        {
            MigrationAdapter adp = NewMigrationAdapter();
            ope = adp;
            // ope receives the adapter doing the work; the returned code is whatever the adapter's
            // call returns.
            return adp.GetMngListAll(handler);
        }

        /// <summary>管理対象LPAR一覧(指定HVM)を取得する</summary>
        public uint GetMngListHVM(string HvmIp, GetMigrationLparListHandler handler, out object ope)
        {
            MigrationAdapter adp = NewMigrationAdapter();
            ope = adp;
            return adp.GetMngListHVM(HvmIp, handler);
        }

        /// <summary>マイグレーションを実行する</summary>
        public uint DoMigration(MigrationRequest req, MigrationStatusHandler handler, out object ope)
        {
            MigrationAdapter adp = NewMigrationAdapter();
            ope = adp;
            return adp.DoMigration(req, handler);
        }

        /// <summary>マイグレーションを実行する</summary>
        public uint DoMigration(MigrationRequest req, MigrationStatusHandler handler)
        {
            object ope;
            // This overload throws the adapter away, so the caller keeps no handle on the running
            // migration.
            return DoMigration(req, handler, out ope);
        }

        /// <summary>LPARの復旧を実行する</summary>
        public uint DoRecovery(string HvmIp, int LparNo, MigrationRecoveryStatusHandler handler, out object ope)
        {
            MigrationAdapter adp = NewMigrationAdapter();
            ope = adp;
            return adp.DoRecovery(HvmIp, LparNo, handler);
        }

        /// <summary>LPARの復旧を実行する</summary>
        public uint DoRecovery(string HvmIp, int LparNo, MigrationRecoveryStatusHandler handler)
        {
            object ope;
            return DoRecovery(HvmIp, LparNo, handler, out ope);
        }

        /// <summary>
        /// ステージ文字列("0x0012:copy")からステージコードを取得する。取得できない場合は0。
        /// </summary>
        public int GetMigrationStageCode(string Stage)
        {
            if (string.IsNullOrEmpty(Stage))
            {
                return 0;
            }
            // For "0x0012:copy", splitting at ':' gives "0x0012", the prefix is dropped to "0012",
            // and hex parsing gives 18; "12" without the prefix also gives 18 because parsing is
            // always hex.
            string code = Stage.Split(':')[0].Trim();
            if (code.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                code = code.Substring(2);
            }
            int value;
            // Text with no hex digits, such as "copy", or more than eight digits fails and gives
            // 0, the same value as an empty stage; "FFFFFFFF" parses as -1.
            if (!int.TryParse(code, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return 0;
            }
            return value;
        }

        /// <summary>MMSの状態を取得する</summary>
        public uint MmsStatus(out eMmsStatus status, out string ErrMsg)
        {
            return CResource.GetInstance.mms.Status(out status, out ErrMsg);
        }

        /// <summary>MMSを再起動する</summary>
        public uint MmsReStart()
        {
            return CResource.GetInstance.mms.ReStart();
        }

        /// <summary>MMSを停止する</summary>
        public uint MmsStop()
        {
            return CResource.GetInstance.mms.Stop();
        }

        /// <summary>MMSの待受けポートを取得する</summary>
        public int GetMmsPort()
        {
            MmsConfigInfo info;
            // The return code of GetMmsConfig is not checked: the port is 0 when info is null or
            // its text is not an integer (for example "" gives 0, "8080" gives 8080).
            CResource.GetInstance.mms.GetMmsConfig(out info);
            int port = 0;
            if (info != null)
            {
                int.TryParse(info.port, out port);
            }
            return port;
        }

        /// <summary>MMSの待受けポートを設定する</summary>
        public uint SetMmsPort(string PortNo)
        {
            return CResource.GetInstance.mms.SetPortToConfig(PortNo);
        }

        /// <summary>MMSのバインドIPを設定する</summary>
        public uint SetMmsBindIP(string BindIp)
        {
            MmsConfigInfo info;
            // The whole config is read first and only bindIp is changed, so the other settings are
            // written back as they were; if the read fails, its code is returned and nothing is
            // written.
            uint ret = CResource.GetInstance.mms.GetMmsConfig(out info);
            if (ret != 0)
            {
                return ret;
            }
            info.bindIp = BindIp;
            return CResource.GetInstance.mms.SetMmsConfig(info);
        }
        #endregion

        #region HvmSh
        /// <summary>LPAR状態を取得する</summary>
        public VirtResult CheckLparStatus(string HvmIp, int LparNo, string SrcIp, CheckLparStatusHandlerOld handler)
        {
            // Both overloads return SUCCESS before the status is known and give no handle on the
            // thread; this older handler gets no error message.
            StartThread("CheckLparStatus", () =>
            {
                ELparStatus status;
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).GetLparStatus(HvmIp, LparNo, SrcIp, out status, out ErrMsg);
                handler(r, status);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>LPAR状態を取得する</summary>
        public VirtResult CheckLparStatus(string HvmIp, int LparNo, string SrcIp, CheckLparStatusHandler handler)
        {
            StartThread("CheckLparStatus", () =>
            {
                ELparStatus status;
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).GetLparStatus(HvmIp, LparNo, SrcIp, out status, out ErrMsg);
                handler(r, status, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>HVMの自動シャットダウン設定を取得する</summary>
        public VirtResult GetHvmAutoShutdown(string HvmIp, string SrcIp, GetHvmAutoShutdownHandler handler, out object ope)
        {
            // ope receives the worker Thread; this is the same for every HvmSh method here that
            // has an ope parameter.
            ope = StartThread("GetHvmAutoShutdown", () =>
            {
                bool value;
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).GetHvmAutoShutdown(HvmIp, SrcIp, out value, out ErrMsg);
                handler(r, value, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>HVMの自動シャットダウン設定を変更する</summary>
        public VirtResult SetHvmAutoShutdown(string HvmIp, string SrcIp, bool value, HvmOpeCompleteHandler handler, out object ope)
        {
            ope = StartThread("SetHvmAutoShutdown", () =>
            {
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).SetHvmAutoShutdown(HvmIp, SrcIp, value, out ErrMsg);
                handler(r, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>最後の稼働LPARかを取得する</summary>
        public VirtResult isLastActLpar(string HvmIp, int LparNo, string SrcIp, HvmOpeBooleanHandler handler, out object ope)
        {
            ope = StartThread("isLastActLpar", () =>
            {
                bool result;
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).isLastActLpar(HvmIp, LparNo, SrcIp, out result, out ErrMsg);
                handler(r, result, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>LPARのマイグレーションタイムアウトを設定する</summary>
        public VirtResult SetLparMigTimeOut(string HvmIp, string SrcIp, int LparNo, int MigTimeOut, HvmOpeCompleteHandler handler, out object ope)
        {
            ope = StartThread("SetLparMigTimeOut", () =>
            {
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).SetLparMigTimeOut(HvmIp, SrcIp, LparNo, MigTimeOut, out ErrMsg);
                handler(r, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>HBAサポートチェックを設定する</summary>
        public VirtResult SetMigHbaSupporttCheck(string HvmIp, string SrcIp, bool value, HvmOpeCompleteHandler handler, out object ope)
        {
            ope = StartThread("SetMigHbaSupporttCheck", () =>
            {
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).SetMigHbaSupportCheck(HvmIp, SrcIp, value, out ErrMsg);
                handler(r, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>HBAログインタイムアウトを設定する</summary>
        public VirtResult SetMigHbaLoginTimeOut(string HvmIp, string SrcIp, int TimeOut, HvmOpeCompleteHandler handler, out object ope)
        {
            ope = StartThread("SetMigHbaLoginTimeOut", () =>
            {
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).SetMigHbaLoginTimeOut(HvmIp, SrcIp, TimeOut, out ErrMsg);
                handler(r, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>HBAオプション(ログイン/ログアウト遅延、SCSIリトライ)を設定する</summary>
        public VirtResult SetMigOptions(string HvmIp, string SrcIp, int LoginDelay, int LogoutDelay, int RetryCount, int RetryInterval,
            HvmOpeCompleteHandler handler, out object ope)
        {
            ope = StartThread("SetMigOptions", () =>
            {
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).SetMigOptions(HvmIp, SrcIp, LoginDelay, LogoutDelay, RetryCount, RetryInterval, out ErrMsg);
                handler(r, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>VRAM転送を設定する</summary>
        public VirtResult SetMigHbaVramTransferEnable(string HvmIp, string SrcIp, bool Enable, HvmOpeCompleteHandler handler, out object ope)
        {
            ope = StartThread("SetMigHbaVramTransferEnable", () =>
            {
                string ErrMsg;
                VirtResult r = NewHvmAdapter(SrcIp).SetMigVramTransferSetting(HvmIp, SrcIp, Enable, out ErrMsg);
                handler(r, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }

        /// <summary>実行中のマイグレーションをキャンセルする</summary>
        public VirtResult OprLparMigCancel(string HvmIp, string SrcIp, int LparNo, HvmOpeCompleteHandler handler, out object ope)
        {
            ope = StartThread("OprLparMigCancel", () =>
            {
                string ErrMsg;
                int iAccept;
                // The HVM's accept value in iAccept is dropped; the handler sees only the result
                // and the message.
                VirtResult r = NewHvmAdapter(SrcIp).OprLparMigCancel(HvmIp, SrcIp, LparNo, out ErrMsg, out iAccept);
                handler(r, ErrMsg);
            });
            return VirtResult.SUCCESS;
        }
        #endregion

        #region OS
        /// <summary>ゲストOSへ接続(シャットダウン等)する</summary>
        public OsConnectResult DoOsConnect(OSAdapter.TargetInfo info, OsConnectHandler handler, out object ope)
        {
            // The adapter gets the handler and is started at once; Success is returned whatever
            // happens after Start, and ope is the adapter.
            OSAdapter adp = new OSAdapter(info, handler);
            ope = adp;
            adp.Start();
            return OsConnectResult.Success;
        }
        #endregion

        #region オプション
        public int GetHvmShTO() { return CResource.option.HvmShTimeOut; }
        /// <summary>
        /// SetHvmShTO and SetHvmShSrcIp ignore the result of SaveToFile, while SetSshExePath
        /// returns it.
        /// </summary>
        public void SetHvmShTO(int TimeOut) { CResource.option.HvmShTimeOut = TimeOut; CResource.option.SaveToFile(); }
        public string GetHvmShSrcIp() { return CResource.option.HvmShSrcIp; }
        public void SetHvmShSrcIp(string SrcIp) { CResource.option.HvmShSrcIp = SrcIp; CResource.option.SaveToFile(); }
        public string GetSshExePath() { return CResource.option.SshExePath; }
        public VirtResult SetSshExePath(string path) { CResource.option.SshExePath = path; return CResource.option.SaveToFile(); }

        public int GetMigTimeout() { return s_MigTimeout; }
        /// <summary>
        /// Each double setter truncates toward zero (1.9 becomes 1), always returns SUCCESS and
        /// changes only the static field for the running process.
        /// </summary>
        public VirtResult SetMigTimeout(double value) { s_MigTimeout = (int)value; return VirtResult.SUCCESS; }
        public int GetMigOsShutWaitTimeOut() { return s_MigOsShutWaitTimeOut; }
        public VirtResult SetMigOsShutWaitTimeOut(double value) { s_MigOsShutWaitTimeOut = (int)value; return VirtResult.SUCCESS; }
        public int GetMigHbaLoginTimeOut() { return s_MigHbaLoginTimeOut; }
        public VirtResult SetMigHbaLoginTimeOut(double value) { s_MigHbaLoginTimeOut = (int)value; return VirtResult.SUCCESS; }
        public int GetMigHbaLoginDelayTime() { return s_MigHbaLoginDelayTime; }
        public VirtResult SetMigHbaLoginDelayTime(double value) { s_MigHbaLoginDelayTime = (int)value; return VirtResult.SUCCESS; }
        public int GetMigHbaLogoutDelayTime() { return s_MigHbaLogoutDelayTime; }
        public VirtResult SetMigHbaLogoutDelayTime(double value) { s_MigHbaLogoutDelayTime = (int)value; return VirtResult.SUCCESS; }
        public int GetMigSCSICmdRetryCount() { return s_MigSCSICmdRetryCount; }
        public VirtResult SetMigSCSICmdRetryCount(double value) { s_MigSCSICmdRetryCount = (int)value; return VirtResult.SUCCESS; }
        public int GetMigSCSICmdRetryInterval() { return s_MigSCSICmdRetryInterval; }
        public VirtResult SetMigSCSICmdRetryInterval(double value) { s_MigSCSICmdRetryInterval = (int)value; return VirtResult.SUCCESS; }
        public bool GetMigIsVRAMTrans() { return s_MigIsVRAMTrans; }
        public VirtResult SetMigIsVRAMTrans(bool value) { s_MigIsVRAMTrans = value; return VirtResult.SUCCESS; }
        #endregion

        #region 移行履歴
        /// <summary>
        /// イベント履歴ファイルから移行履歴を読み込み、一覧に表示する(新しい順)
        /// </summary>
        /// <param name="dgv">表示先(列が無ければ作成する)</param>
        /// <param name="imgLevel">レベルアイコン(未使用時は空)</param>
        /// <param name="bAll">true:全件、false:最新100件</param>
        public VirtResult LoadMigrationHistory(System.Windows.Forms.DataGridView dgv, System.Windows.Forms.ImageList imgLevel, bool bAll)
        {
            List<VirtEventHistoryEntry> lst = new List<VirtEventHistoryEntry>();
            try
            {
                // A missing history file leaves lst empty, so the grid is cleared and SUCCESS is
                // returned; a read or deserialize error returns INVALID_DATA before the grid is
                // touched.
                string file = VirtLib.GetFullPathByExeDir(VirtEventHistory.HistoryFile);
                if (System.IO.File.Exists(file))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(file))
                    {
                        lst = (List<VirtEventHistoryEntry>)new System.Xml.Serialization.XmlSerializer(typeof(List<VirtEventHistoryEntry>)).Deserialize(sr);
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(LogType.MigChk, ex, "VirtMigrationFunction::LoadMigrationHistory()");
                return VirtResult.INVALID_DATA;
            }
            List<VirtEventHistoryEntry> mig = lst.FindAll(x => x.FncType == FunctionType.Migration);
            // Sorts newest first by EventTime; List.Sort is not stable, so entries with equal
            // times may appear in any order.
            mig.Sort((a, b) => b.EventTime.CompareTo(a.EventTime));
            if (!bAll && mig.Count > 100)
            {
                // For example, 250 migration entries with bAll false leave the 100 newest.
                mig = mig.GetRange(0, 100);
            }
            // Columns are created only on an empty grid; a grid that already has columns keeps its
            // own.
            if (dgv.Columns.Count == 0)
            {
                dgv.Columns.Add("colTime", "Time");
                dgv.Columns.Add("colLevel", "Level");
                dgv.Columns.Add("colMessage", "Message");
            }
            dgv.Rows.Clear();
            foreach (VirtEventHistoryEntry e in mig)
            {
                int idx = dgv.Rows.Add();
                System.Windows.Forms.DataGridViewRow row = dgv.Rows[idx];
                row.Tag = e;
                // A grid that has colResultImg must also have colDate, colResult, colMethod,
                // colSrc, colDst, colInfo and colDetail, or the named-cell lookups below throw.
                if (dgv.Columns.Contains("colResultImg"))
                {
                    // 主画面の移行履歴一覧 (名前付きの列、結果はアイコン列と文字列)
                    CMigrationHistoryEntry m = e as CMigrationHistoryEntry;
                    // The level's integer value divided by 10, minus 1, picks the icon: 20 gives
                    // index 1, values below 10 give a negative index, and an index past the list
                    // gives no image.
                    int img = (int)e.EvenLevel / 10 - 1;
                    row.Cells["colDate"].Value = e.EventTime.ToString("yyyy/MM/dd HH:mm:ss");
                    row.Cells["colResultImg"].Value = (imgLevel != null && img >= 0 && img < imgLevel.Images.Count) ? imgLevel.Images[img] : null;
                    row.Cells["colResult"].Value = e.EvenLevel.ToString();
                    // Entries that are not CMigrationHistoryEntry get empty method, source and
                    // destination cells.
                    row.Cells["colMethod"].Value = (m != null) ? m.GetMigraType() : "";
                    row.Cells["colSrc"].Value = (m != null) ? m.SrcHvmIp + " #" + m.SrcLparNo : "";
                    row.Cells["colDst"].Value = (m != null) ? m.DstHvmIp + " #" + m.DstLparNo : "";
                    row.Cells["colInfo"].Value = e.GetHeaderMessage();
                    row.Cells["colDetail"].Value = e.GetDetailMessage();
                    continue;
                }
                // Grids without the named columns are filled by position: time in column 0, then
                // level and header message only if those columns exist.
                row.Cells[0].Value = e.EventTime.ToString("yyyy/MM/dd HH:mm:ss");
                if (dgv.Columns.Count > 1)
                {
                    row.Cells[1].Value = e.EvenLevel.ToString();
                }
                if (dgv.Columns.Count > 2)
                {
                    row.Cells[2].Value = e.GetHeaderMessage();
                }
            }
            return VirtResult.SUCCESS;
        }
        #endregion

        #region Migration Monitor
        /// <summary>
        /// Guards every monitor static below, both for the monitor threads and for the public
        /// getters and setters.
        /// </summary>
        private static readonly object MonLock = new object();
        /// <summary>
        /// Keyed by HVM IP; a key being present is the signal for that IP's thread to keep
        /// sampling.
        /// </summary>
        private static Dictionary<string, Thread> MonThreads = new Dictionary<string, Thread>();
        /// <summary>
        /// Set to "Run" by each start and back to "Stop" only when the last key is removed.
        /// </summary>
        private static string MonStatus = "Stop";
        /// <summary>
        /// Sleep time between samples, in milliseconds as Thread.Sleep takes it.
        /// </summary>
        private static int MonInterval = 1000;
        /// <summary>
        /// Row cap for each monitor table; rows over the cap are dropped from the front, oldest
        /// first.
        /// </summary>
        private static int MonFileMaxCnt = 100;
        /// <summary>
        /// These tables are shared by every monitored HVM, so samples from different IPs
        /// interleave; only DtMap records which HVM and LPAR a row came from.
        /// </summary>
        private static DataTable DtAll = NewMonTable("SEND_RATE", "SEND_SIZE", "DIRTY_SIZE", "LAST_SIZE", "ITE_CNT");
        private static DataTable DtDirty = NewMonTable("DIRTY_SIZE");
        private static DataTable DtSend = NewMonTable("SEND_RATE");
        private static DataTable DtMap = NewMapTable();

        /// <summary>監視表: 先頭列"Time"(グラフのX軸)と数値列</summary>
        private static DataTable NewMonTable(params string[] columns)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Time", typeof(DateTime));
            foreach (string c in columns)
            {
                dt.Columns.Add(c, typeof(double));
            }
            return dt;
        }

        /// <summary>LPAR毎の移行状態の表(ダーティメモリマップ画面)</summary>
        private static DataTable NewMapTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Time", typeof(DateTime));
            dt.Columns.Add("HvmIp", typeof(string));
            dt.Columns.Add("LparNo", typeof(int));
            dt.Columns.Add("MigMainStatus", typeof(string));
            dt.Columns.Add("MigSubStatus", typeof(string));
            dt.Columns.Add("MigExecStage", typeof(string));
            return dt;
        }

        /// <summary>監視状態("Run"/"Stop")</summary>
        public string GetMigMonStatus() { lock (MonLock) { return MonStatus; } }
        public void SetInterval(int interval) { lock (MonLock) { MonInterval = interval; } }
        public void SetFileMaxCnt(int cnt) { lock (MonLock) { MonFileMaxCnt = cnt; } }
        /// <summary>
        /// Copy returns a snapshot with its rows, so callers can read it outside the lock while the
        /// monitor keeps adding rows.
        /// </summary>
        public DataTable GetRTViewDtAll() { lock (MonLock) { return DtAll.Copy(); } }
        public DataTable GetRTViewDtDirty() { lock (MonLock) { return DtDirty.Copy(); } }
        public DataTable GetRTViewDtSend() { lock (MonLock) { return DtSend.Copy(); } }
        public DataTable GetRTViewDtMap() { lock (MonLock) { return DtMap.Copy(); } }

        /// <summary>
        /// 移行元HVMのLPAR移行状態を一定間隔で取得し、監視表へ追加する
        /// </summary>
        public VirtResult startMigrationMonitor(string HvmIp, string HvmId, int LparNo, string MigID, string link)
        {
            lock (MonLock)
            {
                // One monitor per HVM IP: a second start for the same IP returns ALREADY_STARTED,
                // even for a different LparNo.
                if (MonThreads.ContainsKey(HvmIp))
                {
                    return VirtResult.ALREADY_STARTED;
                }
                MonStatus = "Run";
                // The source IP is captured once, so later option changes do not affect a running
                // monitor.
                string SrcIp = CResource.option.HvmShSrcIp;
                // The thread starts inside the lock, but its first step needs MonLock, so it waits
                // until MonThreads[HvmIp] is stored and does not find its key missing and quit at
                // once.
                Thread th = StartThread("MigrationMonitor", () =>
                {
                    int iteCnt = 0;
                    while (true)
                    {
                        lock (MonLock)
                        {
                            // stopMigrationMonitor removes the key, so the thread ends at its next
                            // check, which can be up to one interval plus one HvmSh call after the
                            // stop.
                            if (!MonThreads.ContainsKey(HvmIp))
                            {
                                break;
                            }
                        }
                        CHvmMigrationInfo info;
                        string ErrMsg;
                        // The HvmSh call runs outside the lock so a slow HVM does not block the
                        // getters or other monitors.
                        VirtResult r = NewHvmAdapter(SrcIp).GetLparMigrationStatus(HvmIp, SrcIp, out info, out ErrMsg);
                        // st is null when the call fails, info is null, or the HVM does not list
                        // this LPAR.
                        CLparMigratoinStatus st = (r == VirtResult.SUCCESS && info != null) ? info.LparMigSta.Find(x => x.LparNo == LparNo) : null;
                        lock (MonLock)
                        {
                            DateTime now = DateTime.Now;
                            // The HVM reports the stage of the LPAR's migration; the transfer sizes are
                            // not reported by the HVM and stay 0. ITE_CNT counts the samples taken
                            // while the migration is running.
                            bool running = st != null && st.MigMainStatus != "Ready" && st.MigMainStatus != "*";
                            if (running)
                            {
                                // iteCnt belongs to this thread and is never reset, so it counts
                                // every running sample since the monitor started.
                                iteCnt++;
                            }
                            DtAll.Rows.Add(now, 0.0, 0.0, 0.0, 0.0, (double)iteCnt);
                            DtDirty.Rows.Add(now, 0.0);
                            DtSend.Rows.Add(now, 0.0);
                            // Without a status, the MigMainStatus column holds the result code as
                            // text and MigSubStatus holds the error message, so failures show in
                            // the map.
                            DtMap.Rows.Add(now, HvmIp, LparNo, st != null ? st.MigMainStatus : r.ToString(),
                                st != null ? st.MigSubStatus : ErrMsg, st != null ? st.MigExecStage : "");
                            foreach (DataTable dt in new DataTable[] { DtAll, DtDirty, DtSend, DtMap })
                            {
                                // With a cap of 100, adding the 101st row removes row 0; lowering
                                // the cap through SetFileMaxCnt trims each table down to the
                                // newest rows on the next sample.
                                while (dt.Rows.Count > MonFileMaxCnt)
                                {
                                    dt.Rows.RemoveAt(0);
                                }
                            }
                        }
                        // The sleep is outside the lock, and MonInterval is read without it.
                        Thread.Sleep(MonInterval);
                    }
                });
                MonThreads[HvmIp] = th;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>監視を停止する</summary>
        public VirtResult stopMigrationMonitor(string HvmIp)
        {
            lock (MonLock)
            {
                // Removing an IP that is not monitored changes nothing; the thread is not waited
                // for, and the tables keep their rows.
                MonThreads.Remove(HvmIp);
                if (MonThreads.Count == 0)
                {
                    MonStatus = "Stop";
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>マイグレーションの成否を伴って監視を停止する</summary>
        public VirtResult stopMigrationMonitor(string HvmIp, bool bSuccess)
        {
            // bSuccess is only written to the log; stopping works the same either way.
            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "stop migration monitor HvmIp=" + HvmIp + " success=" + bSuccess);
            return stopMigrationMonitor(HvmIp);
        }

        /// <summary>監視を終了する</summary>
        public VirtResult endMigrationMonitor(string HvmIp)
        {
            return stopMigrationMonitor(HvmIp);
        }
        #endregion
    }
}
