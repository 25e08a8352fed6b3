using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.Adapter.HVM;
using ZalroDex.Monitoring.Function.VirtFunction;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// 収集 (HvmSh "get HvmPerfMon") ・解析・テーブル・CSV出力の共通部
    /// </summary>
    public partial class MonitorManage
    {
        #region 定数定義
        /// <summary>ReaderWriterLockのタイムアウト(ms)</summary>
        public const int LockToMSec = 60000;
        /// <summary>モニタログのリビジョン (SystemHeader.csvの先頭列)</summary>
        public const string MONITOR_REV = "0001";
        /// <summary>既定のモニタログフォルダ (実行フォルダからの相対)</summary>
        public const string LOG_LOCATION = @"\..\Log\Monitor";
        /// <summary>リアルタイムテーブルに残す行数</summary>
        private const int REALTIME_MAX_ROWS = 3600;

        /// <summary>ExportCSVModeのビット</summary>
        public enum ExportModeMask : ushort
        {
            LPAR = 0x0001,
            NIC = 0x0002,
            HBA = 0x0004
        }

        /// <summary>CSV出力のシステム列の並び (LPAR/グループ列は (n+1)*50000+k)</summary>
        public enum ExportCsv
        {
            SysIPH = 1,
            Sys1Perf = 2,
            Sys2Perf = 3,
            Sys1IPH = 4,
            Sys2IPH = 5,
            SysI = 6,
            SysH = 7,
            SysN = 8,
            SysID = 9
        }
        #endregion

        #region メンバ
        public string HvmIp = "";                       // HVM IPアドレス
        public string HvmViewName = "";                 // 表示HVM名
        public string HvmLogFolderName = "";            // ログフォルダのHVM名
        public string HvmHistoryPath = "";              // モニタログフォルダ
        public string HistoryViewPath = "";             // CSV出力先フォルダ
        public string ErrMsg = "";                      // CSV出力エラー
        public List<string> ErrorText = new List<string>();   // TestConfigのエラー

        private VirtMonitorFunction MyFnc = null;
        private string HvmShSrcIp = "";
        private int HvmShTO = 0;

        public bool SapHanaModeEnable = false;          // LPAR詳細/CPU詳細の出力
        public volatile bool _DoSleep = false;          // 履歴表示の一時停止
        public int ProgressCnt = 0;                     // 履歴処理の進捗
        public bool MaxDataOverFlg = false;             // 読込上限超過

        public StreamWriter[] GetPerfLog = new StreamWriter[12 * 7];

        // 履歴テーブル
        public ReaderWriterLock rwLockDtHistory = new ReaderWriterLock();
        public DataTable DtHistory;
        public DataTable DtHistoryNic;
        public DataTable DtHistoryHba;
        public DataTable DtHistoryCpuFast;
        public DataTable DtHistoryCpuLogFast;
        public Dictionary<string, DataTable> dicHistUsedFast = new Dictionary<string, DataTable>();
        public Dictionary<string, DataTable> dicHistAvePerFast = new Dictionary<string, DataTable>();

        // リアルタイムテーブル
        public ReaderWriterLock rwLockDtRealTime = new ReaderWriterLock();
        private DataTable DtiRealCpu;
        private DataTable DtRealCpu;
        private DataTable DtRealNic;
        private DataTable DtRealHba;
        private DataTable DtRealCpuFast;
        private Dictionary<string, DataTable> dicRealUsedFast = new Dictionary<string, DataTable>();
        private Dictionary<string, DataTable> dicRealAvePerFast = new Dictionary<string, DataTable>();

        // CSV出力
        public MonitorLogFileType fileTypeLogManage = MonitorLogFileType.Interval;
        public ushort ExportCSVMode = (ushort)ExportModeMask.LPAR;
        public string HtDateMode = "ALL";               // ALL / Spacific / Span
        public bool HtViewFileOpt = false;              // 日毎にファイルを分ける
        public string ReadLogStr = "";                  // 対象開始日 yyyyMMdd
        public string ReadLogEnd = "";                  // 対象終了日 yyyyMMdd
        public string[] intervalInputFileName;
        public StreamWriter fsHtViewLog = null;
        public DataTable DtMakeCsv = null;
        private Dictionary<int, DataColumn> dtExport = new Dictionary<int, DataColumn>();
        private List<int> ExportCSVColumnIndexList = new List<int>();

        // 収集スレッド
        private Thread collectThread = null;
        private volatile bool collectStop = false;
        private DateTime lastWriteDate = DateTime.MinValue;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 収集・接続確認用
        /// </summary>
        public MonitorManage(string HvmIp, VirtMonitorFunction fnc)
        {
            this.HvmIp = HvmIp;
            this.MyFnc = fnc;
            if (fnc != null && fnc.IsHvmRegisted(HvmIp))
            {
                this.HvmViewName = fnc.GetViewHvmName(HvmIp);
                this.HvmLogFolderName = fnc.GetLogFolderHvmName(HvmIp);
                this.HvmHistoryPath = fnc.GetCurrentLogFolder(HvmIp);
            }
            if (string.IsNullOrEmpty(this.HvmHistoryPath))
            {
                this.HvmHistoryPath = GetDefaultLogLocation(HvmIp);
            }
            this.HvmShTO = VirtLib.GetHvmShTO();
            this.HvmShSrcIp = VirtLib.GetHvmShSrcIp();
            InitTables();
        }

        /// <summary>
        /// 他モニタのログ (HvmShの出力) を取り込む用
        /// </summary>
        public MonitorManage(string HvmIp, string HvmId, string OutputDir)
        {
            this.HvmIp = HvmIp;
            this.HvmViewName = HvmId;
            this.HvmLogFolderName = HvmId;
            this.HvmHistoryPath = OutputDir;
            InitTables();
        }

        /// <summary>
        /// 履歴表示・CSV出力用
        /// </summary>
        public MonitorManage(string HvmIp, string HvmViewName, string HvmLogFolderName, string HistoryPath)
        {
            this.HvmIp = HvmIp;
            this.HvmViewName = HvmViewName;
            this.HvmLogFolderName = HvmLogFolderName;
            this.HvmHistoryPath = HistoryPath;
            InitTables();
        }

        private static DataTable NewTimeTable(string name)
        {
            DataTable dt = new DataTable(name);
            DataColumn col = new DataColumn("Time", typeof(DateTime));
            dt.Columns.Add(col);
            dt.PrimaryKey = new DataColumn[] { col };
            return dt;
        }

        private void InitTables()
        {
            DtHistory = NewTimeTable("DtHistory");
            DtHistoryNic = NewTimeTable("DtHistoryNic");
            DtHistoryHba = NewTimeTable("DtHistoryHba");
            DtHistoryCpuFast = NewTimeTable("DtHistoryCpuFast");
            DtHistoryCpuLogFast = NewTimeTable("DtHistoryCpuLogFast");
            DtiRealCpu = DtHistory;
            DtRealCpu = DtHistory.Copy();
            DtRealNic = DtHistoryNic.Copy();
            DtRealHba = DtHistoryHba.Copy();
            DtRealCpuFast = DtHistoryCpuFast.Copy();
        }
        #endregion

        #region 接続確認
        /// <summary>
        /// HVMからモニタ情報を一度取得し、HVM名(HVM_ID)を返す。失敗時はnullでErrorTextに理由。
        /// </summary>
        public string TestConfig(string HvmIp, out string monitorMode)
        {
            monitorMode = "HvmSh";
            ErrorText.Clear();
            string outMsg;
            VirtResult ret = GetHvmShOutput(HvmIp, out outMsg);
            if (ret != VirtResult.SUCCESS)
            {
                ErrorText.Add("HvmSh " + ret.ToString() + "\n" + outMsg);
                return null;
            }
            StDataStruct data = new StDataStruct();
            DateTime dt;
            string hvmId;
            if (!ParseHvmShData(outMsg, data, out hvmId, out dt))
            {
                ErrorText.Add("Monitoring information is not found.");
                return null;
            }
            return hvmId;
        }

        /// <summary>
        /// HvmShで "get HvmPerfMon" を実行し、その出力を返す
        /// </summary>
        private VirtResult GetHvmShOutput(string HvmIp, out string outMsg)
        {
            string errMsg;
            string tmpFile = Path.Combine(Path.GetTempPath(), "HvmPerfMon_" + HvmIp + ".txt");
            HVMAdapter adp = new HVMAdapter(HvmShTO, HvmShSrcIp);
            adp.MonitorDataEnable = true;
            VirtResult ret = adp.GetHvmPerfMon(HvmIp, HvmShSrcIp, tmpFile, out outMsg, out errMsg);
            // 出力がファイルに書かれた場合はファイルの内容を使う
            if (ret == VirtResult.SUCCESS && (outMsg == null || !outMsg.Contains("[MONITORING_INFORMATION]")) && File.Exists(tmpFile))
            {
                outMsg = File.ReadAllText(tmpFile);
            }
            if (ret != VirtResult.SUCCESS && !string.IsNullOrEmpty(errMsg))
            {
                outMsg = errMsg;
            }
            if (File.Exists(tmpFile))
            {
                try { File.Delete(tmpFile); } catch (IOException) { }
            }
            return ret;
        }
        #endregion

        #region 解析
        /// <summary>
        /// セクション名と格納先
        /// </summary>
        private static readonly string[] SectionNames = new string[] {
            "SYSTEM_HEADER", "LPAR_HEADER", "LPAR_DATA", "PHYSICAL_CPU", "PHYSICAL_GROUP", "LOGICAL_GROUP",
            "PHYSICAL_NIC", "LOGICAL_NIC", "PHYSICAL_HBA", "LOGICAL_HBA", "PHYSICAL_CPU_DETAIL", "LOGICAL_CPU_DETAIL" };

        /// <summary>
        /// HvmShの出力 ("Return: 0x00000000" から "End" まで) を構造体に入れる。
        /// 日付・時刻は DateTime の値で、HVM名はMONITORING_INFORMATIONのHVM_IDで埋める。
        /// </summary>
        public void GetHvmShData(string txt, DateTime dt, StDataStruct data)
        {
            string hvmId;
            DateTime curr;
            ParseHvmShData(txt, data, out hvmId, out curr);
            data.indexTime = dt;
            SetRecordTime(data, dt, string.IsNullOrEmpty(this.HvmLogFolderName) ? hvmId : this.HvmLogFolderName);
        }

        /// <summary>
        /// 他モニタ取込のHVM ID設定
        /// </summary>
        public void SetHvmIdAtherMonitor(string HvmId)
        {
            if (string.IsNullOrEmpty(HvmId)) { return; }
            this.HvmViewName = HvmId;
            this.HvmLogFolderName = HvmId;
        }

        /// <summary>
        /// 他モニタ取込データのファイル出力 (日付が変わればファイルを開き直す)
        /// </summary>
        public void OutPutPerfDataAtherMonitor(DateTime dt, StDataStruct data, bool isChanged)
        {
            if (isChanged || GetPerfLog[0] == null)
            {
                CloseLogFile();
                OpenLogFile(dt);
            }
            MonitorDataWrite(data, false, false, true);
        }

        /// <summary>
        /// 解析本体。MONITORING_INFORMATIONが無ければfalse。
        /// セクション: [名前] の次の行がタブ区切りの列名 (構造体のフィールド名)、以降が値の行。
        /// </summary>
        public static bool ParseHvmShData(string txt, StDataStruct data, out string hvmId, out DateTime currTime)
        {
            hvmId = "";
            currTime = DateTime.MinValue;
            List<StSysHead> sysHead = new List<StSysHead>();
            List<StLprHead> lprHead = new List<StLprHead>();
            List<StLprData> lprData = new List<StLprData>();
            List<StPhyCpu> phyCpu = new List<StPhyCpu>();
            List<StPhyGroup> phyGroup = new List<StPhyGroup>();
            List<StLogGroup> logGroup = new List<StLogGroup>();
            List<StPhyNic> phyNic = new List<StPhyNic>();
            List<StLogNic> logNic = new List<StLogNic>();
            List<StPhyHba> phyHba = new List<StPhyHba>();
            List<StLogHba> logHba = new List<StLogHba>();
            List<StPhyCpuDet> phyCpuDet = new List<StPhyCpuDet>();
            List<StLogCpuDet> logCpuDet = new List<StLogCpuDet>();
            bool found = false;

            string[] lines = (txt ?? "").Replace("\r", "").Split('\n');
            string section = null;
            string[] header = null;
            bool inBlock = false;
            foreach (string line in lines)
            {
                if (line.Contains("Return: 0x00000000"))
                {
                    inBlock = true;
                    continue;
                }
                if (!inBlock)
                {
                    continue;
                }
                if (line.Trim() == "End")
                {
                    break;
                }
                if (line.StartsWith("["))
                {
                    section = line.Trim().Trim('[', ']');
                    header = null;
                    continue;
                }
                if (section == null || line.Trim().Length == 0)
                {
                    continue;
                }
                string[] cols = line.Split('\t');
                if (header == null)
                {
                    header = cols;
                    continue;
                }
                if (section == "MONITORING_INFORMATION")
                {
                    for (int j = 0; j < header.Length && j < cols.Length; j++)
                    {
                        if (header[j].Contains("HVM_ID"))
                        {
                            hvmId = cols[j].Trim();
                        }
                        else if (header[j].Contains("CURR_DATE_TIME"))
                        {
                            string[] dateTime = cols[j].Trim().Split(' ');
                            if (dateTime.Length >= 2)
                            {
                                DateTime.TryParse(dateTime[0] + " " + dateTime[1], out currTime);
                            }
                        }
                    }
                    found = true;
                    continue;
                }
                switch (section)
                {
                    case "SYSTEM_HEADER": sysHead.Add(ParseRecord<StSysHead>(header, cols)); break;
                    case "LPAR_HEADER": lprHead.Add(ParseRecord<StLprHead>(header, cols)); break;
                    case "LPAR_DATA": lprData.Add(ParseRecord<StLprData>(header, cols)); break;
                    case "PHYSICAL_CPU": phyCpu.Add(ParseRecord<StPhyCpu>(header, cols)); break;
                    case "PHYSICAL_GROUP": phyGroup.Add(ParseRecord<StPhyGroup>(header, cols)); break;
                    case "LOGICAL_GROUP": logGroup.Add(ParseRecord<StLogGroup>(header, cols)); break;
                    case "PHYSICAL_NIC": phyNic.Add(ParseRecord<StPhyNic>(header, cols)); break;
                    case "LOGICAL_NIC": logNic.Add(ParseRecord<StLogNic>(header, cols)); break;
                    case "PHYSICAL_HBA": phyHba.Add(ParseRecord<StPhyHba>(header, cols)); break;
                    case "LOGICAL_HBA": logHba.Add(ParseRecord<StLogHba>(header, cols)); break;
                    case "PHYSICAL_CPU_DETAIL": phyCpuDet.Add(ParseRecord<StPhyCpuDet>(header, cols)); break;
                    case "LOGICAL_CPU_DETAIL": logCpuDet.Add(ParseRecord<StLogCpuDet>(header, cols)); break;
                }
            }
            data.sysHead = sysHead.ToArray();
            data.lprHead = lprHead.ToArray();
            data.lprData = lprData.ToArray();
            data.phyCpu = phyCpu.ToArray();
            data.phyGroup = phyGroup.ToArray();
            data.logGroup = logGroup.ToArray();
            data.phyNic = phyNic.ToArray();
            data.logNic = logNic.ToArray();
            data.phyHba = phyHba.ToArray();
            data.logHba = logHba.ToArray();
            data.phyCpuDet = phyCpuDet.ToArray();
            data.logCpuDet = logCpuDet.ToArray();
            if (currTime != DateTime.MinValue)
            {
                data.indexTime = currTime;
                SetRecordTime(data, currTime, hvmId);
            }
            return found;
        }

        /// <summary>
        /// 列名 = フィールド名 (大文字小文字は区別しない) で1行を構造体にする
        /// </summary>
        private static T ParseRecord<T>(string[] header, string[] cols) where T : new()
        {
            object rec = new T();
            for (int j = 0; j < header.Length && j < cols.Length; j++)
            {
                FieldInfo fi = typeof(T).GetField(header[j].Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (fi != null && fi.FieldType == typeof(string))
                {
                    fi.SetValue(rec, cols[j].Trim());
                }
            }
            return (T)rec;
        }

        /// <summary>
        /// 全レコードの GetDate/GetTime/HvmName を設定する
        /// </summary>
        private static void SetRecordTime(StDataStruct data, DateTime dt, string hvmName)
        {
            string d = dt.ToString("yyyy/MM/dd");
            string t = dt.ToString("HH:mm:ss");
            SetTime(data.sysHead, d, t, hvmName);
            SetTime(data.lprHead, d, t, hvmName);
            SetTime(data.lprData, d, t, hvmName);
            SetTime(data.phyCpu, d, t, hvmName);
            SetTime(data.phyGroup, d, t, hvmName);
            SetTime(data.logGroup, d, t, hvmName);
            SetTime(data.phyNic, d, t, hvmName);
            SetTime(data.logNic, d, t, hvmName);
            SetTime(data.phyHba, d, t, hvmName);
            SetTime(data.logHba, d, t, hvmName);
            SetTime(data.phyCpuDet, d, t, hvmName);
            SetTime(data.logCpuDet, d, t, hvmName);
        }

        private static void SetTime<T>(T[] recs, string d, string t, string hvmName) where T : new()
        {
            if (recs == null) { return; }
            for (int i = 0; i < recs.Length; i++)
            {
                object rec = recs[i];
                typeof(T).GetField("GetDate").SetValue(rec, d);
                typeof(T).GetField("GetTime").SetValue(rec, t);
                typeof(T).GetField("HvmName").SetValue(rec, hvmName);
                recs[i] = (T)rec;
            }
        }
        #endregion

        #region 収集
        /// <summary>
        /// 収集スレッド開始
        /// </summary>
        public void CollectStart()
        {
            collectStop = false;
            collectThread = new Thread(CollectRun);
            collectThread.IsBackground = true;
            collectThread.Name = "Monitor " + HvmIp;
            collectThread.Start();
        }

        /// <summary>
        /// 収集スレッドに停止を要求
        /// </summary>
        public void CollectStopRequest()
        {
            collectStop = true;
        }

        /// <summary>
        /// 収集スレッドが終わっているか
        /// </summary>
        public bool IsCollectEnd()
        {
            return collectThread == null || !collectThread.IsAlive;
        }

        /// <summary>
        /// インターバル毎に一回収集する
        /// </summary>
        private void CollectRun()
        {
            try
            {
                while (!collectStop)
                {
                    DateTime start = DateTime.Now;
                    CollectOnce();
                    int interval = (MyFnc != null) ? MyFnc.GetInterval(HvmIp) : 5;
                    if (interval <= 0) { interval = 5; }
                    DateTime next = start.AddSeconds(interval);
                    while (!collectStop && DateTime.Now < next)
                    {
                        Thread.Sleep(100);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + HvmIp);
                if (MyFnc != null) { MyFnc.SetMonitorStatus(HvmIp, VirtMonitorFunction.ErrorStr); }
            }
            finally
            {
                CloseLogFile();
            }
        }

        /// <summary>
        /// 1回分の収集: 取得、解析、日別フォルダへの書込み、リアルタイムテーブル更新
        /// </summary>
        public VirtResult CollectOnce()
        {
            string outMsg;
            VirtResult ret = GetHvmShOutput(HvmIp, out outMsg);
            StDataStruct data = new StDataStruct();
            string hvmId;
            DateTime dt;
            if (ret != VirtResult.SUCCESS || !ParseHvmShData(outMsg, data, out hvmId, out dt) || dt == DateTime.MinValue)
            {
                VirtLog.MdaTrace(LogLevel.Warning, "Monitor collect failed HvmIp = " + HvmIp + " " + ret.ToString());
                SetZeroRTData();
                if (MyFnc != null) { MyFnc.SetMonitorStatus(HvmIp, VirtMonitorFunction.FailStr); }
                return (ret == VirtResult.SUCCESS) ? VirtResult.INVALID_DATA : ret;
            }
            if (!string.IsNullOrEmpty(HvmLogFolderName))
            {
                SetRecordTime(data, dt, HvmLogFolderName);
            }
            if (lastWriteDate.Date != dt.Date)
            {
                CloseLogFile();
                OpenLogFile(dt);
                lastWriteDate = dt;
            }
            bool phyCpuEnable = (MyFnc != null) && MyFnc.getLogPhyCpuEnable(HvmIp);
            MonitorDataWrite(data, false, false, phyCpuEnable);
            SetRealTime(data);
            if (MyFnc != null)
            {
                MyFnc.SetLastUpdate(HvmIp, dt);
                MyFnc.SetMonitorStatus(HvmIp, VirtMonitorFunction.RunStr);
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 収集データを履歴と同じ列のテーブルに入れ、リアルタイム表示用に写す
        /// </summary>
        private void SetRealTime(StDataStruct data)
        {
            LogViewRunLparHeader(data);
            LogViewRunLparData(data);
            LogViewRunPhyCpu(data);
            LogViewRunGroup(data);
            LogViewRunHba(data);
            LogViewRunPhyCpuDetail(data);
            LogViewRunLogCpuDetail(data);
            rwLockDtHistory.AcquireWriterLock(LockToMSec);
            try
            {
                TrimRows(DtHistory);
                TrimRows(DtHistoryNic);
                TrimRows(DtHistoryHba);
                TrimRows(DtHistoryCpuFast);
            }
            finally
            {
                rwLockDtHistory.ReleaseWriterLock();
            }
            rwLockDtRealTime.AcquireWriterLock(LockToMSec);
            try
            {
                DtRealCpu = DtHistory.Copy();
                DtRealNic = DtHistoryNic.Copy();
                DtRealHba = DtHistoryHba.Copy();
                DtRealCpuFast = DtHistoryCpuFast.Copy();
                dicRealUsedFast = dicHistUsedFast;
                dicRealAvePerFast = dicHistAvePerFast;
            }
            finally
            {
                rwLockDtRealTime.ReleaseWriterLock();
            }
        }

        private static void TrimRows(DataTable dt)
        {
            while (dt.Rows.Count > REALTIME_MAX_ROWS)
            {
                dt.Rows.RemoveAt(0);
            }
        }

        /// <summary>
        /// リアルタイムの作業テーブルの時刻の行に値を入れる (行・列が無ければ作る)
        /// </summary>
        private void SetRTMonResultToDt(string colName, DateTime time, double value)
        {
            rwLockDtHistory.AcquireWriterLock(LockToMSec);
            try
            {
                if (DtiRealCpu.Columns.IndexOf(colName) < 0)
                {
                    DataColumn col = new DataColumn(colName, typeof(double));
                    col.DefaultValue = 0;
                    DtiRealCpu.Columns.Add(col);
                }
                DataRow row = DtiRealCpu.Rows.Find(time);
                if (row == null)
                {
                    row = DtiRealCpu.NewRow();
                    row["Time"] = time;
                    DtiRealCpu.Rows.Add(row);
                }
                row[colName] = value;
                TrimRows(DtiRealCpu);
            }
            finally
            {
                rwLockDtHistory.ReleaseWriterLock();
            }
        }
        #endregion

        #region 履歴表示
        /// <summary>
        /// 1日分のログファイルを読み、履歴テーブルを作る
        /// </summary>
        public void HistoryViewRun(string DateDir)
        {
            try
            {
                DirectoryInfo dirLog = new DirectoryInfo(HvmHistoryPath + "\\" + GetHvmFolderName(HvmIp, HvmLogFolderName) + "\\" + DateDir);
                if (!dirLog.Exists)
                {
                    dirLog = new DirectoryInfo(HvmHistoryPath + "\\" + DateDir);
                }
                if (!dirLog.Exists)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryDir Not Exists : " + dirLog.FullName);
                    return;
                }
                string[] files = getIntervalFileName(fileTypeLogManage, dirLog.FullName);
                DateTime day = DateTime.ParseExact(dirLog.Name, "yyyyMMdd", null);
                for (int h = 0; h < 24; h++)
                {
                    StDataStruct data;
                    bool over;
                    GetMonLogFile(out data, dirLog, files, false, day.AddHours(h), day.AddHours(h).AddSeconds(3599), out over, false, 0, (int)MonitorMode.All);
                    LogViewRunLparHeader(data);
                    LogViewRunLparData(data);
                    LogViewRunPhyCpu(data);
                    LogViewRunGroup(data);
                    LogViewRunHba(data);
                    LogViewRunPhyCpuDetail(data);
                    LogViewRunLogCpuDetail(data);
                    ProgressCnt++;
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "HvmIp = " + HvmIp);
                this.ErrMsg = e.Message;
            }
        }
        #endregion

        #region CSV出力用テーブル
        /// <summary>
        /// CSV出力テーブル初期化 (先頭列 Time)
        /// </summary>
        private void initDtCsv()
        {
            DtMakeCsv = NewTimeTable("DtMakeCsv");
            dtExport.Clear();
            ExportCSVColumnIndexList.Clear();
        }

        /// <summary>
        /// 出力する列を登録する (列番号の順で並ぶ)
        /// </summary>
        private void SetCsvColumnToDt(string colName, int index)
        {
            if (dtExport.ContainsKey(index) || DtMakeCsv.Columns.IndexOf(colName) >= 0)
            {
                return;
            }
            DataColumn col = new DataColumn(colName, typeof(double));
            dtExport.Add(index, col);
            ExportCSVColumnIndexList.Add(index);
        }

        /// <summary>
        /// 時刻の行の列に値を入れる (登録されていない列は捨てる)
        /// </summary>
        private void SetMonHistoryToCsvDt(string colName, DateTime time, double value)
        {
            if (DtMakeCsv.Columns.IndexOf(colName) < 0)
            {
                return;
            }
            DataRow row = DtMakeCsv.Rows.Find(time);
            if (row == null)
            {
                row = DtMakeCsv.NewRow();
                row["Time"] = time;
                DtMakeCsv.Rows.Add(row);
            }
            row[colName] = value;
        }

        /// <summary>
        /// 時刻の行をCSVの1行にして、テーブルから外す。無ければ ""
        /// </summary>
        private string GetCsvDataStrFromCsvDt(DateTime time)
        {
            DataRow row = DtMakeCsv.Rows.Find(time);
            if (row == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(((DateTime)row["Time"]).ToString("yyyy/MM/dd HH:mm:ss"));
            for (int i = 1; i < DtMakeCsv.Columns.Count; i++)
            {
                sb.Append(",");
                if (row[i] != DBNull.Value)
                {
                    sb.Append(row[i].ToString());
                }
            }
            DtMakeCsv.Rows.Remove(row);
            return sb.ToString();
        }

        /// <summary>
        /// CSVの列見出し
        /// </summary>
        private string GetCsvHeaderStrFromCsvDt()
        {
            return string.Join(",", DtMakeCsv.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
        }
        #endregion

        #region ログファイル
        /// <summary>
        /// 種類のログファイル12個のフルパス
        /// </summary>
        public static string[] getIntervalFileName(MonitorLogFileType type, string dirName)
        {
            string[] names;
            switch (type)
            {
                case MonitorLogFileType.Min5Ave: names = fiveMinAveFileName; break;
                case MonitorLogFileType.HourAve: names = oneHourAveFileName; break;
                case MonitorLogFileType.UserAve: names = userAveFileName; break;
                default: names = intervalFileName; break;
            }
            return names.Select(n => dirName + "\\" + n).ToArray();
        }

        /// <summary>
        /// 種類(ビットの組合せ)に入るファイル名
        /// </summary>
        public static string[] makeTargetFileNames(MonitorLogFileType type)
        {
            List<string> names = new List<string>();
            if ((type & MonitorLogFileType.Interval) == MonitorLogFileType.Interval)
            {
                names.AddRange(intervalFileName);
                names.AddRange(adjustMinFileName);
                names.AddRange(adjustHourAveFileName);
                names.AddRange(adjustUserAveFileName);
            }
            if ((type & MonitorLogFileType.Min5Ave) == MonitorLogFileType.Min5Ave)
            {
                names.AddRange(fiveMinAveFileName);
            }
            if ((type & MonitorLogFileType.HourAve) == MonitorLogFileType.HourAve)
            {
                names.AddRange(oneHourAveFileName);
            }
            if ((type & MonitorLogFileType.UserAve) == MonitorLogFileType.UserAve)
            {
                names.AddRange(userAveFileName);
            }
            if ((type & MonitorLogFileType.ThrSetting) == MonitorLogFileType.ThrSetting)
            {
                names.Add("ThresholdSetting.csv");
            }
            if ((type & MonitorLogFileType.LparName) == MonitorLogFileType.LparName)
            {
                names.Add("LparName.csv");
            }
            if ((type & MonitorLogFileType.GroupName) == MonitorLogFileType.GroupName)
            {
                names.Add("GroupName.csv");
            }
            if ((type & MonitorLogFileType.ColorName) == MonitorLogFileType.ColorName)
            {
                names.Add("ColorName.csv");
            }
            return names.ToArray();
        }

        /// <summary>
        /// フォルダの12ファイルから時間範囲の行を読む。Modeのビット (CPU=1, NIC=2, HBA=4) で読むファイルを選ぶ。
        /// </summary>
        public static void GetMonLogFile(out StDataStruct rtnData, DirectoryInfo dirLog, string[] fileNames, bool backUpFlg,
            DateTime LogStartTime, DateTime LogEndTime, out bool DataOverFlg, bool DataCntEnable, uint nowDataCnt, int Mode)
        {
            rtnData = new StDataStruct();
            DataOverFlg = false;
            DateTime last = DateTime.MaxValue;
            GetMonLogFileSystemHeader(fileNames[0], rtnData, LogStartTime, LogEndTime, last);
            rtnData.lprHead = new StLprHead[0];
            rtnData.lprData = new StLprData[0];
            rtnData.phyCpu = new StPhyCpu[0];
            rtnData.phyGroup = new StPhyGroup[0];
            rtnData.logGroup = new StLogGroup[0];
            rtnData.phyNic = new StPhyNic[0];
            rtnData.logNic = new StLogNic[0];
            rtnData.phyHba = new StPhyHba[0];
            rtnData.logHba = new StLogHba[0];
            rtnData.phyCpuDet = new StPhyCpuDet[0];
            rtnData.logCpuDet = new StLogCpuDet[0];
            if ((Mode & (int)MonitorMode.CPU) == (int)MonitorMode.CPU)
            {
                GetMonLogFileLparHeader(fileNames[1], rtnData, LogStartTime, LogEndTime, last);
                GetMonLogFileLparData(fileNames[2], rtnData, LogStartTime, LogEndTime, last);
                GetMonLogFilePhysicalCpu(fileNames[3], rtnData, LogStartTime, LogEndTime, last);
                GetMonLogFilePhysicalGroup(fileNames[4], rtnData, LogStartTime, LogEndTime, last);
                GetMonLogFileLogicalGroup(fileNames[5], rtnData, LogStartTime, LogEndTime, last);
                GetMonLogFilePhysicalCpuDetail(fileNames[10], rtnData, LogStartTime, LogEndTime, last);
                GetMonLogFileLogicalCpuDetail(fileNames[11], rtnData, LogStartTime, LogEndTime, last);
            }
            if ((Mode & (int)MonitorMode.NIC) == (int)MonitorMode.NIC)
            {
                GetMonLogFilePhysicalNic(fileNames[6], rtnData, LogStartTime, LogEndTime, last);
                DateTime lastNic;
                bool overNic;
                GetMonLogFileLogicalNicDataCnt(fileNames[7], rtnData, LogStartTime, LogEndTime, out lastNic, out overNic, DataCntEnable, nowDataCnt);
                DataOverFlg |= overNic;
            }
            if ((Mode & (int)MonitorMode.HBA) == (int)MonitorMode.HBA)
            {
                GetMonLogFilePhysicalHba(fileNames[8], rtnData, LogStartTime, LogEndTime, last);
                DateTime lastHba;
                bool overHba;
                GetMonLogFileLogicalHbaDataCnt(fileNames[9], rtnData, LogStartTime, LogEndTime, out lastHba, out overHba, DataCntEnable, nowDataCnt);
                DataOverFlg |= overHba;
            }
        }

        /// <summary>
        /// CSVの行を時間範囲で読む (列数が合わない行・日時の読めない行は飛ばす)
        /// </summary>
        private static List<string[]> ReadLogLines(string FileName, int dateCol, int colCount, DateTime LogStartTime, DateTime LogEndTime)
        {
            List<string[]> lines = new List<string[]>();
            if (!File.Exists(FileName))
            {
                return lines;
            }
            using (StreamReader sr = new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                while (sr.Peek() != -1)
                {
                    string[] sbinp = sr.ReadLine().Split(',');
                    if (sbinp.Length < colCount) continue;
                    DateTime dt;
                    if (!DateTime.TryParse(sbinp[dateCol] + " " + sbinp[dateCol + 1], out dt)) continue;
                    if (LogStartTime > dt) continue;
                    if (LogEndTime < dt) break;
                    lines.Add(sbinp);
                }
            }
            return lines;
        }

        private static void GetMonLogFileSystemHeader(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            rtnDataStruct.sysHead = ReadLogLines(FileName, 1, 13, LogStartTime, LogEndTime).Select(s => new StSysHead()
            {
                GetDate = s[1], GetTime = s[2], HvmName = s[3], CpuCap = s[4], Sys1Pph = s[5], Sys2Pph = s[6],
                Sys1Core = s[7], Sys2Core = s[8], Insuff = s[9], CoreUsed = s[10], CoreUnUsed = s[11], CoreInsuff = s[12]
            }).ToArray();
        }

        private static void GetMonLogFileLparHeader(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            rtnDataStruct.lprHead = ReadLogLines(FileName, 0, 15, LogStartTime, LogEndTime).Select(s => new StLprHead()
            {
                GetDate = s[0], GetTime = s[1], HvmName = s[2], LparNo = s[3], CpuCap = s[4], CpuSrv = s[5], DspPph = s[6],
                SrvUsed = s[7], Used = s[8], CoreUsed = s[9], Rob = s[10], Delay = s[11], HstInsuff = s[12], SrvInsuff = s[13], CoreInsuff = s[14]
            }).ToArray();
        }

        private static void GetMonLogFileLparData(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            rtnDataStruct.lprData = ReadLogLines(FileName, 0, 11, LogStartTime, LogEndTime).Select(s => new StLprData()
            {
                GetDate = s[0], GetTime = s[1], HvmName = s[2], LparNo = s[3], LProc = s[4], ServiceBase = s[5], SystemBase = s[6],
                ResourceBase = s[7], Used = s[8], Rob = s[9], Delay = s[10],
                Iow = s.Length > 13 ? s[11] : null, Niow = s.Length > 13 ? s[12] : null, Intrun = s.Length > 13 ? s[13] : null
            }).ToArray();
        }

        private static void GetMonLogFilePhysicalCpu(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            rtnDataStruct.phyCpu = ReadLogLines(FileName, 0, 8, LogStartTime, LogEndTime).Select(s => new StPhyCpu()
            {
                GetDate = s[0], GetTime = s[1], HvmName = s[2], PProc = s[3], Sys1Data = s[4], Sys2Data = s[5], LparData = s[6], TotalData = s[7]
            }).ToArray();
        }

        private static void GetMonLogFilePhysicalGroup(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            rtnDataStruct.phyGroup = ReadLogLines(FileName, 0, 11, LogStartTime, LogEndTime).Select(s => new StPhyGroup()
            {
                GetDate = s[0], GetTime = s[1], HvmName = s[2], GroupNo = s[3], GroupCap = s[4], Used = s[5], Insuff = s[6],
                GrpUsed = s[7], GrpInsuff = s[8], GrpCpuUsed = s[9], GrpCpuInsuff = s[10]
            }).ToArray();
        }
        #endregion
    }
}
