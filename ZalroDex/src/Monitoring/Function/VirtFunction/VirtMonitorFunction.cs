/*
 * Serves as the screen-facing entry point for performance monitoring, keeping per-HVM settings in
 * a single lazily created DsHvmInfo and running collection through one MonitorManage per IP held
 * in a static dictionary. Registration writes the HVM entry with status Stop, MonitorStart creates
 * and starts a collector, and stopping takes three calls in order: request, wait, then remove and
 * mark Stop. Backup, clear and CSV export first build a manager object that the caller holds as an
 * opaque object, then run it on a background thread and poll it for counts, progress and error
 * text. Setting changes are written to the store and then announced through static events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.Monitoring.Function.MonitorManage;
using DS = ZalroDex.Monitoring.Function.DsHvmInfo;

namespace ZalroDex.Monitoring.Function
{
    /// <summary>
    /// 監視対象HVMの一覧の1件
    /// </summary>
    public class MonitorList
    {
        /// <summary>
        /// One row of the monitor list, filled from four parallel arrays by GetMonitorList.
        /// </summary>
        public string HvmIp;
        public string HvmName;
        public string Status;
        public string Interval;
    }
}

namespace ZalroDex.Monitoring.Function.VirtFunction
{
    /// <summary>
    /// パフォーマンスモニタリングの機能クラス (画面から呼ばれる入口)。
    /// 設定は DsHvmInfo に、収集は HVM毎の MonitorManage のスレッドに任せる。
    /// </summary>
    public partial class VirtMonitorFunction
    {
        #region 定数
        /// <summary>
        /// Status strings stored per HVM; SetMonitorStatus compares them with ordinary string
        /// equality, so a different spelling counts as a change.
        /// </summary>
        public const string RunStr = "Run";
        public const string FailStr = "Run(Fail)";
        public const string ErrorStr = "Stop(Error)";
        public const string StopStr = "Stop";
        public const string StoppingStr = "Stopping";
        #endregion

        #region イベント
        /// <summary>
        /// The events are static, so subscribers receive notifications raised by every instance of
        /// this class, and each raise uses ?. so having no subscriber is harmless.
        /// </summary>
        public static event del_MonitorAddUpdate MonAddUpdate;
        public static event del_MonitorDelUpdate MonDelUpdate;
        public static event del_MonitorStatusUpdate MonStatUpdate;
        public static event del_MonitorIntervalUpdate MonIntervalUpdate;
        public static event del_MonitorClearUpdate MonClearUpdate;
        public static event del_MonitorBkupUpdate MonBkupUpdate;
        public static event del_MonitorAverageUpdate MonAveUpdate;
        public static event del_MonitorThresholdUpdate MonThreUpdate;
        public static event del_MonitorViewHvmUpdate MonViewHvmUpdate;
        public static event del_MonitorThresholdMessageUpdate MonThreMesUpdate;
        #endregion

        #region メンバ
        /// <summary>
        /// Guards only the lazy creation of ds; the collectors dictionary is locked on itself.
        /// </summary>
        private static object LockObj = new object();
        private static DS.DsHvmInfo ds = null;
        /// <summary>収集中のHVM (IP → 収集)</summary>
        private static Dictionary<string, MonitorManage.MonitorManage> collectors = new Dictionary<string, MonitorManage.MonitorManage>();

        /// <summary>HVM情報 (プログラムで一つ)</summary>
        private static DS.DsHvmInfo Ds
        {
            get
            {
                lock (LockObj)
                {
                    // Checking and creating inside the lock ensures that concurrent first calls
                    // share one DsHvmInfo instead of each creating its own.
                    if (ds == null)
                    {
                        ds = new DS.DsHvmInfo();
                    }
                    return ds;
                }
            }
        }
        #endregion

        public VirtMonitorFunction()
        {
        }

        #region 登録・削除
        /// <summary>
        /// 監視対象として登録済みか
        /// </summary>
        public bool IsHvmRegisted(string HvmIp)
        {
            return Ds.IsHvmRegisted(HvmIp);
        }

        /// <summary>
        /// 監視対象HVMの登録 (ログフォルダは既定の場所)
        /// </summary>
        public VirtResult RegistHvm(string HvmIp, string HvmName, string MonitoringMode)
        {
            try
            {
                // The entry is created with the default log folder for this IP;
                // GetCurrentLogFolder also falls back to that location when the stored folder is
                // empty.
                Ds.AddHvmInfo(HvmIp, HvmName, MonitoringMode, MonitorManage.MonitorManage.GetDefaultLogLocation(HvmIp));
                // Status is written straight to the store, not through SetMonitorStatus, so
                // registering raises MonAddUpdate but never MonStatUpdate.
                Ds.SetMonitorStatus(HvmIp, StopStr);
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + HvmIp);
                return VirtResult.EXCEPTION;
            }
            // Raised only after both store writes succeed; the catch above returns EXCEPTION
            // without notifying.
            MonAddUpdate?.Invoke(HvmIp);
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 監視対象HVMの削除 (収集中なら止める。履歴ログは残す)
        /// </summary>
        public static VirtResult RemoveHvm(string HvmIp)
        {
            try
            {
                // Passing wait=true blocks until the collector reports its end, with no time
                // limit, before the threshold settings and the entry are deleted.
                StopCollector(HvmIp, true);
                // Any exception from these deletions returns EXCEPTION, and the steps after the
                // failing one are not run.
                Ds.deleteThoresholdSetting(HvmIp);
                Ds.deletePhyThoresholdValue(HvmIp);
                Ds.deleteLogThresholdValue(HvmIp);
                Ds.RemoveHvmInfo(HvmIp);
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + HvmIp);
                return VirtResult.EXCEPTION;
            }
            MonDelUpdate?.Invoke(HvmIp);
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 監視対象HVMの一覧
        /// </summary>
        public static VirtResult GetMonitorList(out List<MonitorList> monitorList)
        {
            monitorList = new List<MonitorList>();
            string[] ip, id, status, interval;
            // The four arrays are parallel; row i of the list takes element i of each, and the
            // loop bound assumes they all have the length of ip.
            VirtResult ret = Ds.GetMonHvmList(out ip, out id, out status, out interval);
            if (ret != VirtResult.SUCCESS)
            {
                // On failure the out list is still a valid empty list, never null.
                return ret;
            }
            for (int i = 0; i < ip.Length; i++)
            {
                monitorList.Add(new MonitorList() { HvmIp = ip[i], HvmName = id[i], Status = status[i], Interval = interval[i] });
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// HVM情報一覧 (DtHvmInfoの写し)
        /// </summary>
        public VirtResult GetHvmPerformList(out DataTable hvmList)
        {
            hvmList = Ds.GetHvmInfoCopy();
            return VirtResult.SUCCESS;
        }
        #endregion

        #region 名前・状態・間隔
        public void SetViewHvmName(string HvmIp, string Name)
        {
            Ds.SetViewHvmName(HvmIp, Name);
            MonViewHvmUpdate?.Invoke(HvmIp, Name);
        }

        public string GetViewHvmName(string HvmIp)
        {
            return Ds.GetViewHvmName(HvmIp);
        }

        public void SetLogFolderHvmName(string HvmIp, string Name)
        {
            Ds.SetLogFolderHvmName(HvmIp, Name);
        }

        public string GetLogFolderHvmName(string HvmIp)
        {
            return Ds.GetLogFolderHvmName(HvmIp);
        }

        /// <summary>
        /// 監視状態セット (変わった時だけ通知)
        /// </summary>
        public void SetMonitorStatus(string HvmIp, string Status)
        {
            // The old status is read first so that MonStatUpdate fires only on a real change, e.g.
            // setting Run on a HVM already at Run writes it again but raises nothing.
            string before = Ds.GetMonitorStatus(HvmIp);
            Ds.SetMonitorStatus(HvmIp, Status);
            if (before != Status)
            {
                MonStatUpdate?.Invoke(HvmIp, Status);
            }
        }

        public string GetMonitorStatus(string HvmIp)
        {
            return Ds.GetMonitorStatus(HvmIp);
        }

        public int GetInterval(string HvmIp)
        {
            return Ds.GetInterval(HvmIp);
        }

        /// <summary>
        /// 収集間隔(秒)セット
        /// </summary>
        public void SetInterval(string HvmIp, int Interval)
        {
            Ds.SetInterval(HvmIp, Interval);
            MonIntervalUpdate?.Invoke(HvmIp, Interval);
        }

        public void SetLastUpdate(string HvmIp, DateTime Time)
        {
            Ds.SetLastUpdate(HvmIp, Time);
        }

        public string GetLastUpdate(string HvmIp)
        {
            return Ds.GetLastUpdate(HvmIp);
        }

        public string GetStartTime(string HvmIp)
        {
            return Ds.GetStartTime(HvmIp);
        }

        public void ClearUpdateTime(string HvmIp)
        {
            Ds.ClearUpdateTime(HvmIp);
        }
        #endregion

        #region 監視の開始・停止
        /// <summary>
        /// 監視開始: 収集スレッドを起こす
        /// </summary>
        public VirtResult MonitorStart(string HvmIp)
        {
            if (!IsHvmRegisted(HvmIp))
            {
                return VirtResult.NOT_FOUND;
            }
            // Holding the collectors lock across the check, add and start means two concurrent
            // starts for one IP cannot both create a collector; the second gets ALREADY_EXIST.
            lock (collectors)
            {
                if (collectors.ContainsKey(HvmIp))
                {
                    return VirtResult.ALREADY_EXIST;
                }
                MonitorManage.MonitorManage mm = new MonitorManage.MonitorManage(HvmIp, this);
                collectors.Add(HvmIp, mm);
                // The start time and Run status are recorded before CollectStart, so they are
                // already set when collection begins.
                Ds.SetStartTime(HvmIp, DateTime.Now);
                SetMonitorStatus(HvmIp, RunStr);
                mm.CollectStart();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 監視停止の1段目: 収集スレッドに停止を伝える
        /// </summary>
        public VirtResult MonitorStopStateChange(string HvmIp)
        {
            // Only asks the collector to stop; it stays in the dictionary, so GetCollector still
            // returns it until MonitorStop.
            lock (collectors)
            {
                if (collectors.ContainsKey(HvmIp))
                {
                    collectors[HvmIp].CollectStopRequest();
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 監視停止の2段目: 収集スレッドの終了を待つ
        /// </summary>
        public VirtResult MonitoringStopEndCheck(string HvmIp)
        {
            MonitorManage.MonitorManage mm = null;
            lock (collectors)
            {
                collectors.TryGetValue(HvmIp, out mm);
            }
            if (mm == null)
            {
                return VirtResult.SUCCESS;
            }
            // Allows the HVM timeout from VirtLib plus 10 seconds, polling every 100 ms; e.g. a
            // timeout of 20 gives about 30 seconds of polling, about 300 checks.
            DateTime limit = DateTime.Now.AddSeconds(VirtLib.GetHvmShTO() + 10);
            while (!mm.IsCollectEnd())
            {
                if (DateTime.Now > limit)
                {
                    // On TIMEOUT the collector remains registered, so a later MonitorStart for the
                    // same IP returns ALREADY_EXIST until MonitorStop removes it.
                    return VirtResult.TIMEOUT;
                }
                Thread.Sleep(100);
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 監視停止の3段目: 収集を外し、状態をStopにする
        /// </summary>
        public VirtResult MonitorStop(string HvmIp)
        {
            // wait=false because MonitoringStopEndCheck is expected to have waited already; this
            // only removes the collector and sends another stop request.
            StopCollector(HvmIp, false);
            SetMonitorStatus(HvmIp, StopStr);
            return VirtResult.SUCCESS;
        }

        private static void StopCollector(string HvmIp, bool wait)
        {
            MonitorManage.MonitorManage mm = null;
            lock (collectors)
            {
                // Removal happens under the lock, while the stop request and any wait happen after
                // it is released, so other IPs can start or stop during a long wait.
                if (collectors.TryGetValue(HvmIp, out mm))
                {
                    collectors.Remove(HvmIp);
                }
            }
            if (mm != null)
            {
                mm.CollectStopRequest();
                // With wait=true this polls every 100 ms until the collector ends, however long
                // that takes.
                while (wait && !mm.IsCollectEnd())
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 収集中のリアルタイムテーブル (収集していなければnull)
        /// </summary>
        public MonitorManage.MonitorManage GetCollector(string HvmIp)
        {
            lock (collectors)
            {
                MonitorManage.MonitorManage mm;
                collectors.TryGetValue(HvmIp, out mm);
                return mm;
            }
        }
        #endregion

        #region ログフォルダ
        public string GetCurrentLogFolder(string HvmIp)
        {
            string dir = Ds.GetLogDir(HvmIp);
            // A null or empty stored folder falls back to the default location for the IP.
            if (string.IsNullOrEmpty(dir))
            {
                dir = MonitorManage.MonitorManage.GetDefaultLogLocation(HvmIp);
            }
            return dir;
        }

        public void SetCurrentLogFolder(string HvmIp, string HvmName, string Path)
        {
            Ds.SetLogDir(HvmIp, Path);
        }

        /// <summary>
        /// 履歴の日付フォルダ名 (yyyyMMdd) の一覧
        /// </summary>
        public string[] GetHvmHistoryDate(string HvmIp, string LogFolderHvmName, string LogPath)
        {
            // The HVM folder name comes from GetHvmFolderName and is joined to LogPath with a
            // backslash, so LogPath should not end with one.
            DirectoryInfo di = new DirectoryInfo(LogPath + "\\" + MonitorManage.MonitorManage.GetHvmFolderName(HvmIp, LogFolderHvmName));
            if (!di.Exists)
            {
                return new string[0];
            }
            DateTime dt;
            // Keeps only subfolders whose names are exactly eight characters and parse as
            // yyyyMMdd; sorting these fixed-width digit strings as text gives date order, oldest
            // first.
            return di.GetDirectories().Select(d => d.Name)
                .Where(n => n.Length == 8 && DateTime.TryParseExact(n, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt))
                .OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// バックアップフォルダ (…\HvmName_HvmIp または その下の日付フォルダ) からHVM名とIPを得る
        /// </summary>
        public bool GetInfoFromPath(string Path, out string HvmId, out string HvmIp)
        {
            // Both out values are empty strings on every false return.
            HvmId = "";
            HvmIp = "";
            if (string.IsNullOrEmpty(Path))
            {
                return false;
            }
            DirectoryInfo di = new DirectoryInfo(Path);
            DateTime dt;
            // If the given folder is itself a yyyyMMdd date folder, the parent, which holds the
            // HVM name and IP, is parsed instead.
            if (di.Parent != null && DateTime.TryParseExact(di.Name, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt))
            {
                di = di.Parent;
            }
            // The last underscore splits the name from the IP, so a name that contains underscores
            // still works; pos <= 0 rejects a name with no underscore or with one only at the
            // start.
            int pos = di.Name.LastIndexOf('_');
            if (pos <= 0)
            {
                return false;
            }
            System.Net.IPAddress ip;
            // Text after the underscore must parse as an IP address, so a folder such as Srv_A_x
            // is rejected.
            if (!System.Net.IPAddress.TryParse(di.Name.Substring(pos + 1), out ip))
            {
                return false;
            }
            HvmId = di.Name.Substring(0, pos);
            HvmIp = di.Name.Substring(pos + 1);
            return true;
        }
        #endregion

        #region バックアップ・クリア・CSV出力
        private static DateTime ParseDay(string yyyyMMdd)
        {
            DateTime dt;
            // Text that is not a valid yyyyMMdd date becomes DateTime.MinValue instead of
            // throwing.
            if (!DateTime.TryParseExact(yyyyMMdd, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt))
            {
                dt = DateTime.MinValue;
            }
            return dt;
        }

        /// <summary>
        /// バックアップ対象数 (バックアップ管理を作る)
        /// </summary>
        public int getBackUpHistoryTargetCount(string HvmIp, string HvmId, string BackUpPath, string StartDate, string EndDate, out object BkUpMng, MonitorAutoBackupSetting Setting)
        {
            // Builds the backup manager from the HVM's current log folder; the count returned is
            // whatever FindTargetFolders found for the date range and setting.
            MonitorLogBackUp bk = new MonitorLogBackUp(HvmIp, HvmId, GetLogFolderHvmName(HvmIp), GetCurrentLogFolder(HvmIp), BackUpPath);
            bk.StartDate = ParseDay(StartDate);
            bk.EndDate = ParseDay(EndDate);
            bk.ABkSetting = Setting;
            bk.FindTargetFolders();
            // Returned as object; BackUpHistory and the backup getters cast it back, so passing
            // any other object throws InvalidCastException.
            BkUpMng = bk;
            return bk.GetTargetCount();
        }

        /// <summary>
        /// バックアップ実行 (スレッド)
        /// </summary>
        public void BackUpHistory(string HvmIp, string HvmId, object BkUpMng, out Thread Worker)
        {
            MonitorLogBackUp bk = (MonitorLogBackUp)BkUpMng;
            Worker = new Thread(bk.RunManualBackUp);
            // A background thread, so it does not keep the process alive; stopBackUpHistory asks
            // it to stop instead of aborting it.
            Worker.IsBackground = true;
            Worker.Name = "BackUp " + HvmIp;
            Worker.Start();
        }

        public void stopBackUpHistory(object BkUpMng)
        {
            ((MonitorLogBackUp)BkUpMng).DoStop();
        }

        public int getBackUpHistoryOperatedCount(object BkUpMng)
        {
            return ((MonitorLogBackUp)BkUpMng).GetOperatedCount();
        }

        public string getBackUpHistoryErrMsg(object BkUpMng)
        {
            return ((MonitorLogBackUp)BkUpMng).ErrorMsg;
        }

        /// <summary>
        /// クリア対象数 (クリア管理を作る)
        /// </summary>
        public int getClearHistoryTargetCount(string HvmIp, string HvmId, MonitorLogFileType Type, string StartDate, string EndDate, out object ClearMng)
        {
            // StartDate and EndDate are passed to the clear manager as text, unlike backup, which
            // parses them with ParseDay first.
            MonitorLogClear cl = new MonitorLogClear(HvmIp, HvmId, GetLogFolderHvmName(HvmIp), this, GetCurrentLogFolder(HvmIp), Type, StartDate, EndDate);
            ClearMng = cl;
            return cl.GetTargetCount();
        }

        /// <summary>
        /// クリア実行 (スレッド)
        /// </summary>
        public void ClearHistory(string HvmIp, string HvmId, object ClearMng, out Thread Worker)
        {
            // ClearMng must be the object from getClearHistoryTargetCount; the cast throws for
            // anything else.
            MonitorLogClear cl = (MonitorLogClear)ClearMng;
            Worker = new Thread(cl.RunClear);
            Worker.IsBackground = true;
            Worker.Name = "Clear " + HvmIp;
            Worker.Start();
        }

        public void stopClearHistory(object ClearMng)
        {
            ((MonitorLogClear)ClearMng).DoStop();
        }

        public int getClearHistoryOperatedCount(object ClearMng)
        {
            return ((MonitorLogClear)ClearMng).GetOperatedCount();
        }

        public string getClearHistoryErrMsg(object ClearMng)
        {
            return ((MonitorLogClear)ClearMng).ErrorMsg;
        }

        /// <summary>
        /// CSV出力の進捗の最大 (対象日数 × 24時間)
        /// </summary>
        public int GetLogPrgMax(string TargetPath, string HvmIp, string LogFolderHvmName, string StartDate, string EndDate, MonitorLogFileType Type)
        {
            // Counts the history date folders from StartDate to EndDate inclusive by string
            // comparison, which works because both use the fixed yyyyMMdd form, then multiplies by
            // 24 hours; e.g. three matching folders give 72.
            return GetHvmHistoryDate(HvmIp, LogFolderHvmName, TargetPath)
                .Count(d => d.CompareTo(StartDate) >= 0 && d.CompareTo(EndDate) <= 0) * 24;
        }

        /// <summary>
        /// CSV出力開始 (スレッド)
        /// </summary>
        public void HistoryOutputStart(string HvmIp, string HvmId, string LogFolderHvmName, string TargetPath, string OutPath,
            string StartDate, string EndDate, bool EachDay, MonitorLogFileType Type, string SelectTerm,
            out Thread Worker, out object HistoryObj, ushort ExportTarget)
        {
            // A separate MonitorManage built for reading history, not the live collector in the
            // dictionary, so exporting works whether or not collection is running.
            MonitorManage.MonitorManage mm = new MonitorManage.MonitorManage(HvmIp, HvmId, LogFolderHvmName, TargetPath);
            mm.HistoryViewPath = OutPath;
            mm.ReadLogStr = StartDate;
            mm.ReadLogEnd = EndDate;
            mm.HtViewFileOpt = EachDay;
            mm.fileTypeLogManage = Type;
            mm.HtDateMode = SelectTerm;
            // All options are set before the thread starts, since CSVOutputRun reads them on the
            // worker thread.
            mm.ExportCSVMode = ExportTarget;
            Worker = new Thread(mm.CSVOutputRun);
            Worker.IsBackground = true;
            Worker.Name = "History " + HvmIp;
            Worker.Start();
            // The caller keeps HistoryObj and passes it to LogViewProgress to poll ProgressCnt.
            HistoryObj = mm;
        }

        /// <summary>
        /// 履歴処理の進捗
        /// </summary>
        public int LogViewProgress(object HistoryObj)
        {
            MonitorManage.MonitorManage mm = HistoryObj as MonitorManage.MonitorManage;
            // Returns 0 for null or any object that is not a MonitorManage instead of throwing.
            return (mm == null) ? 0 : mm.ProgressCnt;
        }
        #endregion

        #region ログ管理の設定
        public bool getLogAutoClearEnable(string HvmIp) { return Ds.getLogAutoClearEnable(HvmIp); }
        public int getLogAutoClearInterval(string HvmIp) { return Ds.getLogAutoClearInterval(HvmIp); }
        public string getLogAutoClearMode(string HvmIp) { return Ds.getLogAutoClearMode(HvmIp); }

        public void setLogAutoClearEnable(string HvmIp, bool Enable, int IntervalDays, string ClearMode)
        {
            Ds.setLogAutoClearEnable(HvmIp, Enable, IntervalDays, ClearMode);
            // The event carries the interval in days as text when enabled, e.g. 7 gives "7", and
            // "OFF" when disabled.
            MonClearUpdate?.Invoke(HvmIp, Enable ? IntervalDays.ToString() : "OFF");
        }

        public bool getLogAutoBackUpEnable(string HvmIp) { return Ds.getLogAutoBackUpEnable(HvmIp); }
        public int getLogAutoBackUpInterval(string HvmIp) { return Ds.getLogAutoBackUpInterval(HvmIp); }
        public string getLogAutoBackUpPath(string HvmIp) { return Ds.getLogAutoBackUpPath(HvmIp); }
        public bool getLogAutoBackUpAndClearEnable(string HvmIp) { return Ds.getLogAutoBackUpAndClearEnable(HvmIp); }
        public void getLogAutoBackupSetting(string HvmIp, out MonitorAutoBackupSetting Setting) { Ds.getLogAutoBackupSetting(HvmIp, out Setting); }
        public void setLogAutoBackupSetting(string HvmIp, MonitorAutoBackupSetting Setting) { Ds.setLogAutoBackupSetting(HvmIp, Setting); }
        public void setLogAutoBackUpPath(string HvmIp, string Path) { Ds.setLogAutoBackUpPath(HvmIp, Path); }

        public void setLogAutoBackUpEnable(string HvmIp, bool Enable, int IntervalDays)
        {
            Ds.setLogAutoBackUpEnable(HvmIp, Enable, IntervalDays);
            // Same pattern as auto clear: the interval in days as text, or "OFF".
            MonBkupUpdate?.Invoke(HvmIp, Enable ? IntervalDays.ToString() : "OFF");
        }

        public bool getLogAutoAverageEnable(string HvmIp) { return Ds.getLogAutoAverageEnable(HvmIp); }
        public string getLogAutoAverageTime(string HvmIp) { return Ds.getLogAutoAverageTime(HvmIp); }

        public void setLogAutoAverageEnable(string HvmIp, bool Enable, string Time)
        {
            Ds.setLogAutoAverageEnable(HvmIp, Enable, Time);
            // Sends the configured time text when enabled and "OFF" when disabled.
            MonAveUpdate?.Invoke(HvmIp, Enable ? Time : "OFF");
        }

        public bool getLogPhyCpuEnable(string HvmIp) { return Ds.getLogPhyCpuEnable(HvmIp); }
        public void setLogPhyCpuEnable(string HvmIp, bool Enable) { Ds.setLogPhyCpuEnable(HvmIp, Enable); }
        public string getMonitoringMode(string HvmIp) { return Ds.getMonitoringMode(HvmIp); }
        public void setMonitoringMode(string HvmIp, string Mode) { Ds.setMonitoringMode(HvmIp, Mode); }
        #endregion

        #region 閾値
        public bool getThresholdEnable(string HvmIp) { return Ds.getThresholdEnable(HvmIp); }

        public void setThresholdEnable(string HvmIp, string Enable)
        {
            Ds.setThresholdEnable(HvmIp, Enable);
            // Enable is passed through as text both to the store and to subscribers.
            MonThreUpdate?.Invoke(HvmIp, Enable);
        }

        public int getThresholdMode(string HvmIp) { return Ds.getThresholdMode(HvmIp); }
        public void setThresholdModeSetting(string HvmIp, int Count, int Mode) { Ds.setThresholdModeSetting(HvmIp, Count, Mode); }
        public void getPhysicalThresholdSetting(string HvmIp, out string[] PhySettings, out int Count) { Ds.getPhysicalThresholdSetting(HvmIp, out PhySettings, out Count); }
        public void getLparThresholdSetting(string HvmIp, out string[] LparEnables, out string[][] LogSettings) { Ds.getLparThresholdSetting(HvmIp, out LparEnables, out LogSettings); }
        public void getGroupThresholdSetting(string HvmIp, out string[] GrpEnables, out string[][] GrpSettings) { Ds.getGroupThresholdSetting(HvmIp, out GrpEnables, out GrpSettings); }
        public void getLparThresholdPerEnable(string HvmIp, out string[] PerEnable) { Ds.getLparThresholdPerEnable(HvmIp, out PerEnable); }
        public void getGroupThresholdPerEnable(string HvmIp, out string[] PerEnable) { Ds.getGroupThresholdPerEnable(HvmIp, out PerEnable); }
        public void setPhyThresholdSetting(string HvmIp, string[] PerEnable, string[] PhySettings) { Ds.setPhyThresholdSetting(HvmIp, PerEnable, PhySettings); }
        public void setLparThresholdSetting(string HvmIp, string[] PerEnable, string[] LparEnable, string[][] LogSettings) { Ds.setLparThresholdSetting(HvmIp, PerEnable, LparEnable, LogSettings); }
        public void setGroupThresholdSetting(string HvmIp, string[] PerEnable, string[] GrpEnable, string[][] GrpSettings) { Ds.setGroupThresholdSetting(HvmIp, PerEnable, GrpEnable, GrpSettings); }
        public bool getThresholdUpdate(string HvmIp) { return Ds.getThresholdUpdate(HvmIp); }
        public void setThresholdUpdate(string HvmIp, bool Update) { Ds.setThresholdUpdate(HvmIp, Update); }
        public bool getMailReportEnable(string HvmIp) { return Ds.getMailReportEnable(HvmIp); }
        public void setMailReportEnable(string HvmIp, string Enable) { Ds.setMailReportEnable(HvmIp, Enable); }

        public void getMailReportSetting(string HvmIp, out string[] Settings, out int Port, out string Interval, out string MailPasswordEnable)
        {
            Ds.getMailReportSetting(HvmIp, out Settings, out Port, out Interval, out MailPasswordEnable);
        }

        public void setMailReportSetting(string HvmIp, string[] Settings, int Port, string Interval, string MailPasswordEnable)
        {
            Ds.setMailReportSetting(HvmIp, Settings, Port, Interval, MailPasswordEnable);
        }

        /// <summary>
        /// 閾値超過の通知
        /// </summary>
        public static void ThresholdMessageUpdate(string HvmIp, string Time, int Mode)
        {
            // Static, so it can be called without an instance; it only forwards to
            // MonThreMesUpdate subscribers.
            MonThreMesUpdate?.Invoke(HvmIp, Time, Mode);
        }
        #endregion
    }
}
