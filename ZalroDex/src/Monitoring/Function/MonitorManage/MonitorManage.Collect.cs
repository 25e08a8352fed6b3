/*
 * Collects HVM performance data through HvmSh and turns each pair of cumulative snapshots into
 * per-interval records. Those records are written, averaged, tabulated and checked against
 * thresholds. A background thread calls CollectOnce once per interval. GetHvmShOutput fetches the
 * text, ParseHvmShData splits it into sections, and from the second snapshot on ConvertSample
 * derives rates from the differences. The records then go to the daily log files and to the
 * 5-minute, hourly and optional user-interval averagers. They are also copied into the real-time
 * tables under their locks and passed to the threshold check. The class also reads daily CSV logs
 * back for history views and builds time-keyed CSV export tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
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
        public const string MONITOR_REV = "1.3";
        /// <summary>既定のモニタログフォルダ (実行フォルダからの相対)</summary>
        public const string LOG_LOCATION = @"\..\Log\Monitor";
        /// <summary>リアルタイムテーブルに残す行数</summary>
        private const int REALTIME_MAX_ROWS = 3600;

        /// <summary>ExportCSVModeのビット</summary>
        public enum ExportModeMask : ushort
        {
            /// <summary>
            /// The bits combine, so 0x0003 exports both LPAR and NIC columns.
            /// </summary>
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

        /// <summary>
        /// Set only by the collecting constructor. The collecting code checks it for null before
        /// use, and LoadThreshold runs only inside such a check.
        /// </summary>
        private VirtMonitorFunction MyFnc = null;
        /// <summary>
        /// Read from VirtLib only by the collecting constructor; the other constructors leave it
        /// empty.
        /// </summary>
        private string HvmShSrcIp = "";
        /// <summary>
        /// Read from VirtLib only by the collecting constructor; the other constructors leave it 0.
        /// </summary>
        private int HvmShTO = 0;

        public bool SapHanaModeEnable = false;          // LPAR詳細/CPU詳細の出力
        public volatile bool _DoSleep = false;          // 履歴表示の一時停止
        public int ProgressCnt = 0;                     // 履歴処理の進捗
        public bool MaxDataOverFlg = false;             // 読込上限超過

        /// <summary>
        /// Holds 84 writers in seven blocks of 12, one per record kind in each block. Index 0 is
        /// checked to tell whether the interval files are open, and index 36 whether the
        /// user-average files are open.
        /// </summary>
        public StreamWriter[] GetPerfLog = new StreamWriter[12 * 7];

        // 履歴テーブル
        public ReaderWriterLock rwLockDtHistory = new ReaderWriterLock();
        /// <summary>
        /// Like the other history tables, it is keyed by its Time column, so each sample time has
        /// one row.
        /// </summary>
        public DataTable DtHistory;
        public DataTable DtHistoryNic;
        public DataTable DtHistoryHba;
        public DataTable DtHistoryCpuFast;
        public DataTable DtHistoryCpuLogFast;
        public Dictionary<string, DataTable> dicHistUsedFast = new Dictionary<string, DataTable>();
        public Dictionary<string, DataTable> dicHistAvePerFast = new Dictionary<string, DataTable>();

        // リアルタイムテーブル
        public ReaderWriterLock rwLockDtRealTime = new ReaderWriterLock();
        /// <summary>
        /// The same object as DtHistory rather than a copy. SetRTMonResultToDt therefore writes
        /// into the history table under rwLockDtHistory.
        /// </summary>
        private DataTable DtiRealCpu;
        /// <summary>
        /// Replaced with a fresh copy of DtHistory on every collection in SetRealTime.
        /// </summary>
        private DataTable DtRealCpu;
        private DataTable DtRealNic;
        private DataTable DtRealHba;
        private DataTable DtRealCpuFast;
        /// <summary>
        /// Replaced by the history dictionary itself on each collection, so both names refer to the
        /// same dictionary.
        /// </summary>
        private Dictionary<string, DataTable> dicRealUsedFast = new Dictionary<string, DataTable>();
        private Dictionary<string, DataTable> dicRealAvePerFast = new Dictionary<string, DataTable>();

        // CSV出力
        public MonitorLogFileType fileTypeLogManage = MonitorLogFileType.Interval;
        /// <summary>
        /// The default exports only LPAR columns.
        /// </summary>
        public ushort ExportCSVMode = (ushort)ExportModeMask.LPAR;
        public string HtDateMode = "ALL";               // ALL / Spacific / Span
        public bool HtViewFileOpt = false;              // 日毎にファイルを分ける
        public string ReadLogStr = "";                  // 対象開始日 yyyyMMdd
        public string ReadLogEnd = "";                  // 対象終了日 yyyyMMdd
        public string[] intervalInputFileName;
        public StreamWriter fsHtViewLog = null;
        public DataTable DtMakeCsv = null;
        /// <summary>
        /// Maps an export column index to its column. The list below keeps the order in which
        /// indexes were registered.
        /// </summary>
        private Dictionary<int, DataColumn> dtExport = new Dictionary<int, DataColumn>();
        private List<int> ExportCSVColumnIndexList = new List<int>();

        // 収集スレッド
        private Thread collectThread = null;
        /// <summary>
        /// Volatile so the collect thread sees a stop request set from another thread without
        /// locking.
        /// </summary>
        private volatile bool collectStop = false;
        /// <summary>
        /// MinValue makes the first sample look like a date change, which opens the log files.
        /// </summary>
        private DateTime lastWriteDate = DateTime.MinValue;
        private MonitorAdjustLog threshold = null;      // 閾値判定
        private MonitorAdjustLog adjustMin = null;      // 5分平均
        private MonitorAdjustLog adjustHour = null;     // 1時間平均
        /// <summary>
        /// Null means nothing pending. AppendLog then returns the new sample itself as the pending
        /// batch.
        /// </summary>
        private StDataStruct pendingMin = null;         // 5分平均にまだ入れていない取得分
        private StDataStruct pendingHour = null;        // 1時間平均にまだ入れていない取得分
        private MonitorAdjustLog adjustUser = null;     // 任意間隔平均 (Auto Average)
        private string adjustUserTime = null;           // adjustUser の間隔 ("5s", "10min", "1h" ...)
        private StDataStruct pendingUser = null;        // 任意間隔平均にまだ入れていない取得分
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 収集・接続確認用
        /// </summary>
        public MonitorManage(string HvmIp, VirtMonitorFunction fnc)
        {
            this.HvmIp = HvmIp;
            this.MyFnc = fnc;
            // A registered HVM takes its names and log folder from the function object. Otherwise,
            // or when that folder is empty, the default location is used.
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
            // The HvmSh timeout and source address are needed by GetHvmShOutput and are set only
            // here.
            this.HvmShTO = VirtLib.GetHvmShTO();
            this.HvmShSrcIp = VirtLib.GetHvmShSrcIp();
            InitTables();
        }

        /// <summary>
        /// 他モニタのログ (HvmShの出力) を取り込む用
        /// </summary>
        public MonitorManage(string HvmIp, string HvmId, string OutputDir)
        {
            // The import constructor gets no function object and no HvmSh settings, so it is used
            // only for parsing and writing.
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

        /// <summary>
        /// Time is the primary key, so Rows.Find(time) locates a row and adding a second row with
        /// the same time raises a constraint error.
        /// </summary>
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
            // The four real-time tables start as empty copies with only the Time column, while
            // DtiRealCpu shares DtHistory itself.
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
            // The mode is always reported as HvmSh.
            monitorMode = "HvmSh";
            ErrorText.Clear();
            string outMsg;
            // Uses the address passed in, not the HvmIp field.
            VirtResult ret = GetHvmShOutput(HvmIp, out outMsg);
            if (ret != VirtResult.SUCCESS)
            {
                ErrorText.Add("HvmSh " + ret.ToString() + "\n" + outMsg);
                return null;
            }
            // Parsing stores this snapshot as the previous sample, so a later CollectOnce on the
            // same instance computes differences against it.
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
            // The temporary file is named after the IP in the user's temp folder.
            string tmpFile = Path.Combine(Path.GetTempPath(), "HvmPerfMon_" + HvmIp + ".txt");
            HVMAdapter adp = new HVMAdapter(HvmShTO, HvmShSrcIp);
            adp.MonitorDataEnable = true;
            // Enables monitor data before asking the adapter for the performance data.
            VirtResult ret = adp.GetHvmPerfMon(HvmIp, HvmShSrcIp, tmpFile, out outMsg, out errMsg);
            // 出力がファイルに書かれた場合はファイルの内容を使う
            if (ret == VirtResult.SUCCESS && (outMsg == null || !outMsg.Contains("[MONITORING_INFORMATION]")) && File.Exists(tmpFile))
            {
                outMsg = File.ReadAllText(tmpFile);
            }
            // On failure, the error text replaces the output so callers can log or show it.
            if (ret != VirtResult.SUCCESS && !string.IsNullOrEmpty(errMsg))
            {
                outMsg = errMsg;
            }
            // The temporary file is deleted whether the call succeeded or not. An IOException
            // during the delete is ignored.
            if (File.Exists(tmpFile))
            {
                try { File.Delete(tmpFile); } catch (IOException) { }
            }
            return ret;
        }
        #endregion

        #region 解析
        /// <summary>
        /// 前回の取得 (HvmShの値は起動からの累積なので、前回との差で使用率を出す)
        /// </summary>
        private Dictionary<string, List<Dictionary<string, string>>> prevSample = null;
        /// <summary>
        /// Time of prevSample from CURR_DATE_TIME. A new snapshot that is not later than this
        /// produces no records.
        /// </summary>
        private DateTime prevSampleTime = DateTime.MinValue;

        /// <summary>
        /// HvmShの出力 ("Return: 0x00000000" から "End" まで) を構造体に入れる。
        /// 日付・時刻は dt で、HVM名はMONITORING_INFORMATIONのHVM_IDで埋める。
        /// </summary>
        public void GetHvmShData(string txt, DateTime dt, StDataStruct data)
        {
            // Unlike CollectOnce, the caller supplies dt, which sets both indexTime and every
            // record's date and time. On a first snapshot the record arrays stay empty.
            string hvmId;
            DateTime curr;
            ParseHvmShData(txt, data, out hvmId, out curr);
            data.indexTime = dt;
            // HvmLogFolderName wins over the parsed HVM_ID whenever it is set.
            SetRecordTime(data, dt, string.IsNullOrEmpty(this.HvmLogFolderName) ? hvmId : this.HvmLogFolderName);
        }

        /// <summary>
        /// 他モニタ取込のHVM ID設定
        /// </summary>
        public void SetHvmIdAtherMonitor(string HvmId)
        {
            // An empty ID leaves the current names as they are.
            if (string.IsNullOrEmpty(HvmId)) { return; }
            this.HvmViewName = HvmId;
            this.HvmLogFolderName = HvmId;
        }

        /// <summary>
        /// 他モニタ取込データのファイル出力 (日付が変わればファイルを開き直す)
        /// </summary>
        public void OutPutPerfDataAtherMonitor(DateTime dt, StDataStruct data, bool isChanged)
        {
            // Files are closed and reopened for dt when the caller reports a change or when
            // nothing is open yet.
            if (isChanged || GetPerfLog[0] == null)
            {
                CloseLogFile();
                OpenLogFile(dt);
            }
            MonitorDataWrite(data, false, false, true);
        }

        /// <summary>
        /// 出力を [セクション] 毎の行 (列名 → 値) に分ける。MONITORING_INFORMATIONが無ければfalse。
        /// セクションの次の行がタブ区切りの列名、以降が値の行。
        /// </summary>
        public static bool ParseSections(string txt, out Dictionary<string, List<Dictionary<string, string>>> sections)
        {
            sections = new Dictionary<string, List<Dictionary<string, string>>>();
            // Carriage returns are removed, so CRLF and LF output split into the same lines.
            string[] lines = (txt ?? "").Replace("\r", "").Split('\n');
            string section = null;
            string[] header = null;
            bool inBlock = false;
            foreach (string line in lines)
            {
                // A later marker before End discards everything read so far. An End line seen
                // before any marker is ignored because of the inBlock check below.
                if (line.Contains("Return: 0x00000000"))
                {
                    // 次のブロックが来たら、そこから読み直す
                    inBlock = true;
                    sections.Clear();
                    section = null;
                    continue;
                }
                if (!inBlock)
                {
                    continue;
                }
                // Reading stops at the first End after a marker, so any blocks after it are not
                // read.
                if (line.Trim() == "End")
                {
                    break;
                }
                // A line starting with "[" opens a section. A section name that appears again
                // replaces the earlier rows.
                if (line.StartsWith("["))
                {
                    section = line.Trim().Trim('[', ']');
                    header = null;
                    sections[section] = new List<Dictionary<string, string>>();
                    continue;
                }
                if (section == null || line.Trim().Length == 0)
                {
                    continue;
                }
                // The first non-blank line after a section header gives the column names. Later
                // lines are data rows.
                string[] cols = line.Split('\t');
                if (header == null)
                {
                    header = cols.Select(s => s.Trim()).ToArray();
                    continue;
                }
                Dictionary<string, string> row = new Dictionary<string, string>();
                // Cells are paired with names by position. Extra cells are dropped, and a short
                // row simply lacks the later columns, which Val reads as "".
                for (int j = 0; j < header.Length && j < cols.Length; j++)
                {
                    row[header[j]] = cols[j].Trim();
                }
                sections[section].Add(row);
            }
            // Success needs a MONITORING_INFORMATION section with at least one data row, not just
            // a header.
            return sections.ContainsKey("MONITORING_INFORMATION") && sections["MONITORING_INFORMATION"].Count > 0;
        }

        /// <summary>
        /// 解析本体。MONITORING_INFORMATIONが無ければfalse。
        /// 初回は前回値が無いのでレコードは空 (前回値として覚えるだけ)。
        /// </summary>
        public bool ParseHvmShData(string txt, StDataStruct data, out string hvmId, out DateTime currTime)
        {
            hvmId = "";
            currTime = DateTime.MinValue;
            // Reset first so that after a failure or a first snapshot the caller sees empty arrays
            // rather than nulls or old records.
            SetEmpty(data);
            Dictionary<string, List<Dictionary<string, string>>> cur;
            if (!ParseSections(txt, out cur))
            {
                return false;
            }
            Dictionary<string, string> info = cur["MONITORING_INFORMATION"][0];
            hvmId = Val(info, "HVM_ID");
            // CURR_DATE_TIME is split on spaces and its first two parts are joined for parsing. If
            // parsing fails, currTime stays MinValue.
            string[] dateTime = Val(info, "CURR_DATE_TIME").Split(' ');
            if (dateTime.Length >= 2)
            {
                DateTime.TryParse(dateTime[0] + " " + dateTime[1], out currTime);
            }
            // Records are produced only when a previous snapshot exists and time moved forward.
            // Even without records, the snapshot below replaces the previous one.
            if (prevSample != null && currTime > prevSampleTime)
            {
                // Because of the check above, elapsedMs is always positive here, so the per-second
                // divisions in ConvertSample have a positive divisor.
                ConvertSample(prevSample, cur, (currTime - prevSampleTime).TotalMilliseconds, data);
                data.indexTime = currTime;
                SetRecordTime(data, currTime, hvmId);
            }
            prevSample = cur;
            prevSampleTime = currTime;
            return true;
        }

        private static void SetEmpty(StDataStruct data)
        {
            data.sysHead = new StSysHead[0];
            data.lprHead = new StLprHead[0];
            data.lprData = new StLprData[0];
            data.phyCpu = new StPhyCpu[0];
            data.phyGroup = new StPhyGroup[0];
            data.logGroup = new StLogGroup[0];
            data.phyNic = new StPhyNic[0];
            data.logNic = new StLogNic[0];
            data.phyHba = new StPhyHba[0];
            data.logHba = new StLogHba[0];
            data.phyCpuDet = new StPhyCpuDet[0];
            data.logCpuDet = new StLogCpuDet[0];
        }

        private static string Val(Dictionary<string, string> row, string col)
        {
            string v;
            return (row != null && row.TryGetValue(col, out v)) ? v : "";
        }

        private static double Num(Dictionary<string, string> row, string col)
        {
            double d;
            // A missing column or text that does not parse counts as 0.
            return double.TryParse(Val(row, col), out d) ? d : 0.0;
        }

        /// <summary>
        /// 前回の同じ行 (キー列が同じ行)
        /// </summary>
        private static Dictionary<string, string> Prev(Dictionary<string, List<Dictionary<string, string>>> prev, string section, Dictionary<string, string> row, params string[] keys)
        {
            List<Dictionary<string, string>> rows;
            // A section missing from the previous snapshot gives null, which Delta turns into a
            // difference of 0.
            if (!prev.TryGetValue(section, out rows))
            {
                return null;
            }
            // Takes the first previous row whose key columns all match as text.
            return rows.FirstOrDefault(r => keys.All(k => Val(r, k) == Val(row, k)));
        }

        /// <summary>
        /// 累積値の差 (前回が無い・減った時は0)
        /// </summary>
        private static double Delta(Dictionary<string, string> cur, Dictionary<string, string> prev, string col)
        {
            if (prev == null)
            {
                return 0.0;
            }
            // With 1000 before and 1500 now, the difference is 500. A counter that went down gives
            // 0 instead of a negative rate.
            double d = Num(cur, col) - Num(prev, col);
            return (d < 0) ? 0.0 : d;
        }

        /// <summary>
        /// 番号を桁ぞろえする (CPUは3桁、LPAR・グループは2桁: 列名 "Proc#000"、"LPAR:01"、"Group:00" になる)
        /// </summary>
        private static string No(Dictionary<string, string> row, string col, int digits)
        {
            int n;
            string v = Val(row, col);
            // CPU# 7 with 3 digits gives "007". A non-numeric value is returned unchanged.
            return int.TryParse(v, out n) ? n.ToString("D" + digits) : v;
        }

        private static string F(double d)
        {
            return d.ToString("0.00");
        }

        private static string Rate(double part, double whole)
        {
            // A whole of 0 or less gives 0.00 instead of dividing. A part of 50 out of 200 gives
            // 25.00.
            return F((whole <= 0) ? 0.0 : part * 100.0 / whole);
        }

        private static List<Dictionary<string, string>> Rows(Dictionary<string, List<Dictionary<string, string>>> s, string section)
        {
            List<Dictionary<string, string>> rows;
            // A missing section gives a new empty list, so loops over it simply do nothing.
            return s.TryGetValue(section, out rows) ? rows : new List<Dictionary<string, string>>();
        }

        /// <summary>
        /// 2回の取得の差からレコードを作る (時間はms、使用率は%、コア数はコア、転送量は毎秒)
        /// </summary>
        private static void ConvertSample(Dictionary<string, List<Dictionary<string, string>>> prev,
            Dictionary<string, List<Dictionary<string, string>>> cur, double elapsedMs, StDataStruct data)
        {
            // Used for the per-second NIC and HBA rates below.
            double sec = elapsedMs / 1000.0;

            // 物理CPU: SYS_TIME / LPAR_TIME の TOTAL_TIME に対する割合
            List<StPhyCpu> phyCpu = new List<StPhyCpu>();
            double sysCores = 0.0;
            double lparCores = 0.0;
            List<Dictionary<string, string>> pcpu = Rows(cur, "PHYSICAL_CPU_INFORMATION");
            foreach (Dictionary<string, string> r in pcpu)
            {
                Dictionary<string, string> p = Prev(prev, "PHYSICAL_CPU_INFORMATION", r, "CPU#");
                double total = Delta(r, p, "TOTAL_TIME");
                double sys = Delta(r, p, "SYS_TIME");
                double lpar = Delta(r, p, "LPAR_TIME");
                // A CPU with no TOTAL_TIME change adds nothing to the core sums, and Rate reports
                // 0.00 for it.
                if (total > 0)
                {
                    // Each fraction is the busy share of one CPU, so the sums are in cores. Two
                    // CPUs at 0.5 and 0.25 add 0.75 cores.
                    sysCores += sys / total;
                    lparCores += lpar / total;
                }
                phyCpu.Add(new StPhyCpu() { PProc = No(r, "CPU#", 3), Sys1Data = Rate(sys, total), Sys2Data = F(0), LparData = Rate(lpar, total), TotalData = Rate(sys + lpar, total) });
            }
            data.phyCpu = phyCpu.ToArray();

            // システム: 全物理CPUを100%として
            int cpuCount = pcpu.Count;
            // Eight CPUs give CpuCap 800. Sys1Pph is sysCores as a percentage of all CPUs, unused
            // cores are floored at 0, and the second-system and insufficiency fields are fixed at
            // 0.
            data.sysHead = new StSysHead[] { new StSysHead() {
                CpuCap = F(cpuCount * 100.0), Sys1Pph = Rate(sysCores, cpuCount), Sys2Pph = F(0),
                Sys1Core = F(sysCores), Sys2Core = F(0), Insuff = F(0),
                CoreUsed = F(sysCores + lparCores), CoreUnUsed = F(Math.Max(0.0, cpuCount - sysCores - lparCores)), CoreInsuff = F(0) } };

            // LPAR: CPU_TIME (LPAR) と HVM_TIME (HVMがLPARのために使った時間)
            List<StLprHead> lprHead = new List<StLprHead>();
            List<StLprData> lprData = new List<StLprData>();
            List<StLogGroup> logGroup = new List<StLogGroup>();
            foreach (Dictionary<string, string> r in Rows(cur, "LPAR_CPU_INFORMATION"))
            {
                Dictionary<string, string> p = Prev(prev, "LPAR_CPU_INFORMATION", r, "L#");
                double cpu = Delta(r, p, "CPU_TIME");
                double hvm = Delta(r, p, "HVM_TIME");
                // The LPAR's processor count is its dedicated plus shared CPUs, and it is the
                // denominator for its own rates.
                double procs = Num(r, "DED_CPU") + Num(r, "SHR_CPU");
                string no = No(r, "L#", 2);
                // With 1000 ms of CPU in 1000 ms on 8 CPUs, SrvUsed is 12.50. With 2 LPAR
                // processors, Used is 50.00 and CoreUsed is 1.00. Rob, Delay and the insufficiency
                // fields are fixed at 0.
                lprHead.Add(new StLprHead() {
                    LparNo = no, CpuCap = F(procs * 100.0), CpuSrv = Val(r, "SRV"), DspPph = Rate(hvm, elapsedMs * cpuCount),
                    SrvUsed = Rate(cpu, elapsedMs * cpuCount), Used = Rate(cpu, elapsedMs * procs), CoreUsed = F(cpu / elapsedMs),
                    Rob = F(0), Delay = F(0), HstInsuff = F(0), SrvInsuff = F(0), CoreInsuff = F(0) });
                // SystemBase adds HVM_TIME to the LPAR's CPU time before dividing by its own
                // processors. ResourceBase and Used leave it out.
                lprData.Add(new StLprData() {
                    LparNo = no, LProc = F(procs), ServiceBase = Rate(cpu, elapsedMs * cpuCount), SystemBase = Rate(cpu + hvm, elapsedMs * procs),
                    ResourceBase = Rate(cpu, elapsedMs * procs), Used = Rate(cpu, elapsedMs * procs), Rob = F(0), Delay = F(0) });
                // The group is looked up by GROUP# in the current snapshot, and its CAPACITY
                // difference is the denominator. A missing group gives 0, so those rates show
                // 0.00.
                Dictionary<string, string> grp = Rows(cur, "GROUP_INFORMATION").FirstOrDefault(g => Val(g, "GROUP#") == Val(r, "GROUP#"));
                double grpCap = Delta(grp, Prev(prev, "GROUP_INFORMATION", grp ?? new Dictionary<string, string>(), "GROUP#"), "CAPACITY");
                logGroup.Add(new StLogGroup() { GroupNo = No(r, "GROUP#", 2), LparNo = no, GroupUsed = Rate(cpu, grpCap), HstUsed = Rate(hvm, grpCap), CpuUsed = F(cpu / elapsedMs) });
            }
            data.lprHead = lprHead.ToArray();
            data.lprData = lprData.ToArray();
            data.logGroup = logGroup.ToArray();

            // プロセッサグループ: Used はシステムベース (全物理CPUに対する%)、GrpUsed はグループベース (グループの容量に対する%)
            List<StPhyGroup> phyGroup = new List<StPhyGroup>();
            foreach (Dictionary<string, string> r in Rows(cur, "GROUP_INFORMATION"))
            {
                Dictionary<string, string> p = Prev(prev, "GROUP_INFORMATION", r, "GROUP#");
                double used = Delta(r, p, "USED");
                // GroupCap is CORE_COUNT * 100. Used is relative to all physical CPUs, while
                // GrpUsed is relative to the group's CAPACITY difference.
                phyGroup.Add(new StPhyGroup() {
                    GroupNo = No(r, "GROUP#", 2), GroupCap = F(Num(r, "CORE_COUNT") * 100.0), Used = Rate(used, elapsedMs * cpuCount), Insuff = F(0),
                    GrpUsed = Rate(used, Delta(r, p, "CAPACITY")), GrpInsuff = F(0), GrpCpuUsed = F(used / elapsedMs), GrpCpuInsuff = F(0) });
            }
            data.phyGroup = phyGroup.ToArray();

            // NIC: 毎秒のバイト・パケット、使用量はMbps
            List<StPhyNic> phyNic = new List<StPhyNic>();
            foreach (Dictionary<string, string> r in Rows(cur, "PHYSICAL_NIC_INFORMATION"))
            {
                Dictionary<string, string> p = Prev(prev, "PHYSICAL_NIC_INFORMATION", r, "SEG#");
                double rb = Delta(r, p, "RBYTE") / sec, sb = Delta(r, p, "SBYTE") / sec;
                double rp = Delta(r, p, "RPACKET") / sec, sp = Delta(r, p, "SPACKET") / sec;
                // Bytes per second times 8, divided by 1,000,000: 1,250,000 bytes/s in total is
                // 10.00. UsedPer compares this with CAPACITY as given.
                double mbps = (rb + sb) * 8.0 / 1000000.0;
                phyNic.Add(new StPhyNic() {
                    NicName = Val(r, "SEG#"), MaxCapa = Val(r, "CAPACITY"), Capacity = Val(r, "CAPACITY"), Used = F(mbps), UsedPer = Rate(mbps, Num(r, "CAPACITY")),
                    Int = F(0), Rbyte = F(rb), Sbyte = F(sb), Tbyte = F(rb + sb), Rpac = F(rp), Spac = F(sp), Tpac = F(rp + sp) });
            }
            data.phyNic = phyNic.ToArray();
            List<StLogNic> logNic = new List<StLogNic>();
            foreach (Dictionary<string, string> r in Rows(cur, "VIRTUAL_NIC_INFORMATION"))
            {
                // Virtual NICs are matched by LPAR and VNIC number together, and named
                // "LPAR<L#>-<VNIC#>".
                Dictionary<string, string> p = Prev(prev, "VIRTUAL_NIC_INFORMATION", r, "L#", "VNIC#");
                double rb = Delta(r, p, "RBYTE") / sec, sb = Delta(r, p, "SBYTE") / sec;
                double rp = Delta(r, p, "RPACKET") / sec, sp = Delta(r, p, "SPACKET") / sec;
                double mbps = (rb + sb) * 8.0 / 1000000.0;
                // The percentage uses the capacity of the physical segment with the same SEG#. A
                // missing segment counts as capacity 0, which gives 0.00.
                Dictionary<string, string> seg = Rows(cur, "PHYSICAL_NIC_INFORMATION").FirstOrDefault(x => Val(x, "SEG#") == Val(r, "SEG#"));
                logNic.Add(new StLogNic() {
                    NicName = "LPAR" + Val(r, "L#") + "-" + Val(r, "VNIC#"), Used = F(mbps), UsedPer = Rate(mbps, Num(seg, "CAPACITY")), Req = F(0), Int = F(0),
                    Rbyte = F(rb), Sbyte = F(sb), Tbyte = F(rb + sb), Rpac = F(rp), Spac = F(sp), Tpac = F(rp + sp), Time1 = "0", Time2 = "0" });
            }
            data.logNic = logNic.ToArray();

            // HBA: 毎秒のバイト・フレーム (TFRAME は書き込み側)
            List<StPhyHba> phyHba = new List<StPhyHba>();
            foreach (Dictionary<string, string> r in Rows(cur, "PHYSICAL_HBA_INFORMATION"))
            {
                // Physical HBAs are matched by PCI and port number together, and named
                // "<PCI#>-<PORT#>".
                Dictionary<string, string> p = Prev(prev, "PHYSICAL_HBA_INFORMATION", r, "PCI#", "PORT#");
                double rb = Delta(r, p, "RBYTE") / sec, wb = Delta(r, p, "WBYTE") / sec;
                double rf = Delta(r, p, "RFRAME") / sec, wf = Delta(r, p, "TFRAME") / sec;
                double mbps = (rb + wb) * 8.0 / 1000000.0;
                phyHba.Add(new StPhyHba() {
                    HbaName = Val(r, "PCI#") + "-" + Val(r, "PORT#"), MaxCapa = Val(r, "CAPACITY"), Capacity = Val(r, "CAPACITY"), Used = F(mbps), UsedPer = Rate(mbps, Num(r, "CAPACITY")),
                    Int = F(0), Rbyte = F(rb), Wbyte = F(wb), Tbyte = F(rb + wb), Rframe = F(rf), Wframe = F(wf), Tframe = F(rf + wf) });
            }
            data.phyHba = phyHba.ToArray();
            List<StLogHba> logHba = new List<StLogHba>();
            foreach (Dictionary<string, string> r in Rows(cur, "VIRTUAL_HBA_INFORMATION"))
            {
                // Virtual HBAs are matched on all four key columns. Their percentage uses the
                // physical port with the same PCI and port number.
                Dictionary<string, string> p = Prev(prev, "VIRTUAL_HBA_INFORMATION", r, "L#", "PCI#", "PORT#", "VFC#");
                double rb = Delta(r, p, "RBYTE") / sec, wb = Delta(r, p, "WBYTE") / sec;
                double rf = Delta(r, p, "RFRAME") / sec, wf = Delta(r, p, "TFRAME") / sec;
                double mbps = (rb + wb) * 8.0 / 1000000.0;
                Dictionary<string, string> port = Rows(cur, "PHYSICAL_HBA_INFORMATION").FirstOrDefault(x => Val(x, "PCI#") == Val(r, "PCI#") && Val(x, "PORT#") == Val(r, "PORT#"));
                logHba.Add(new StLogHba() {
                    HbaName = "LPAR" + Val(r, "L#") + "-" + Val(r, "VFC#"), Used = F(mbps), UsedPer = Rate(mbps, Num(port, "CAPACITY")), Req = F(0), Int = F(0),
                    Rbyte = F(rb), Wbyte = F(wb), Tbyte = F(rb + wb), Rframe = F(rf), Wframe = F(wf), Tframe = F(rf + wf), Time1 = "0", Time2 = "0" });
            }
            data.logHba = logHba.ToArray();
        }

        /// <summary>
        /// 全レコードの GetDate/GetTime/HvmName を設定する
        /// </summary>
        private static void SetRecordTime(StDataStruct data, DateTime dt, string hvmName)
        {
            // Every record gets the same text date and time, in the yyyy/MM/dd and HH:mm:ss
            // formats the log files use.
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

        /// <summary>
        /// Sets the fields through reflection, so T needs public fields named GetDate, GetTime and
        /// HvmName. A struct is boxed, updated and stored back into the array, while a class
        /// instance is updated in place.
        /// </summary>
        private static void SetTime<T>(T[] recs, string d, string t, string hvmName)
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
            // The flag is cleared before the new thread starts. The thread is a background thread,
            // so it does not keep the process alive.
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
            // Only sets the flag. The loop sees it within about 100 ms, or after the running
            // CollectOnce returns; IsCollectEnd reports when the thread is done.
            collectStop = true;
        }

        /// <summary>
        /// 収集スレッドが終わっているか
        /// </summary>
        public bool IsCollectEnd()
        {
            // A thread that was never started counts as ended.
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
                    // The interval in seconds comes from the settings. It is 5 when there is no
                    // function object or the setting is 0 or less.
                    int interval = (MyFnc != null) ? MyFnc.GetInterval(HvmIp) : 5;
                    if (interval <= 0) { interval = 5; }
                    // Timed from the start of this collection: a 2-second collection with a
                    // 5-second interval waits about 3 seconds. A collection longer than the
                    // interval is followed immediately by the next.
                    DateTime next = start.AddSeconds(interval);
                    while (!collectStop && DateTime.Now < next)
                    {
                        // Sleeping in 100 ms steps keeps the loop responsive to a stop request.
                        Thread.Sleep(100);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // Any other exception ends the loop and marks the monitor as failed. The finally
                // block closes the files in every case.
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
            // A failed fetch, a missing monitoring section or an unparsed time counts as a failed
            // collection. A first snapshot passes this check, but its records are empty.
            if (ret != VirtResult.SUCCESS || !ParseHvmShData(outMsg, data, out hvmId, out dt) || dt == DateTime.MinValue)
            {
                VirtLog.MdaTrace(LogLevel.Warning, "Monitor collect failed HvmIp = " + HvmIp + " " + ret.ToString());
                SetZeroRTData();
                if (MyFnc != null) { MyFnc.SetMonitorStatus(HvmIp, VirtMonitorFunction.FailStr); }
                // A fetch that succeeded but could not be parsed is reported as INVALID_DATA.
                // Otherwise the fetch result is returned.
                return (ret == VirtResult.SUCCESS) ? VirtResult.INVALID_DATA : ret;
            }
            if (!string.IsNullOrEmpty(HvmLogFolderName))
            {
                // Record HVM names become the log folder name whenever one is set, replacing the
                // parsed HVM_ID.
                SetRecordTime(data, dt, HvmLogFolderName);
            }
            // Files are reopened when the sample date differs from the last one written. The
            // MinValue start makes the first sample open them.
            if (lastWriteDate.Date != dt.Date)
            {
                CloseLogFile();
                OpenLogFile(dt);
                lastWriteDate = dt;
            }
            bool phyCpuEnable = (MyFnc != null) && MyFnc.getLogPhyCpuEnable(HvmIp);
            // Runs before the raw write, because write mode 0 also sends raw samples to the
            // user-interval file. It returns -1 when auto average is off.
            int userWriteMode = UserAverageOpen(dt);
            MonitorDataWrite(data, adjustUser != null, userWriteMode == 0, phyCpuEnable);
            // Averaging follows the raw write for the same sample.
            AverageWrite(data, dt, userWriteMode);
            SetRealTime(data);
            if (MyFnc != null)
            {
                MyFnc.SetLastUpdate(HvmIp, dt);
                MyFnc.SetMonitorStatus(HvmIp, VirtMonitorFunction.RunStr);
                // Settings are loaded on first use or when the settings flag reports a change.
                if (threshold == null || MyFnc.getThresholdUpdate(HvmIp))
                {
                    LoadThreshold();
                }
                // Levels above 0 are also posted to the shared threshold message with the sample
                // time.
                int level = threshold.checkThreshold(data);
                if (level > 0)
                {
                    VirtMonitorFunction.ThresholdMessageUpdate(HvmIp, dt.ToString("yyyy/MM/dd HH:mm:ss"), level);
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 任意間隔平均 (Log Management の Auto Average) が有効なら、その間隔の調整ログを用意し、任意間隔のファイルを開く。
        /// 任意間隔の作業ファイルに何を書くか (0: 取得分そのまま, 1: 5分平均, 2: 1時間平均) を返す。無効なら -1。
        /// </summary>
        private int UserAverageOpen(DateTime dt)
        {
            // Turning auto average off drops the user averager and any samples waiting for it.
            if (MyFnc == null || !MyFnc.getLogAutoAverageEnable(HvmIp))
            {
                adjustUser = null;
                pendingUser = null;
                return -1;
            }
            string time = MyFnc.getLogAutoAverageTime(HvmIp);
            // A new or changed interval creates a fresh averager and discards the waiting samples.
            // The user files are closed and then opened with the true flag.
            if (adjustUser == null || time != adjustUserTime)
            {
                // 間隔が変わったら作業ファイルから作り直す
                adjustUser = new MonitorAdjustLog(HvmIp, HvmLogFolderName, 2, MyFnc.GetLastUpdate(HvmIp), time);
                adjustUserTime = time;
                pendingUser = null;
                CloseUserAverageLogFile();
                OpenUserAverageLogFile(dt, true);
            }
            else if (GetPerfLog[36] == null)
            {
                OpenUserAverageLogFile(dt, false);
            }
            int writeMode;
            // The averager reports what the user file should receive: 0 for raw samples, 1 for
            // 5-minute averages, 2 for hourly averages.
            adjustUser.checkUserFileIntervalWrite(out writeMode);
            return writeMode;
        }

        /// <summary>
        /// 5分・1時間 (と任意間隔) の区切りを越えたら、それまでの取得分の平均を平均値ファイルに書く
        /// </summary>
        private void AverageWrite(StDataStruct data, DateTime dt, int userWriteMode)
        {
            // The 5-minute and hourly averagers are created on the first sample, using the last
            // update time from settings, and are kept from then on.
            if (adjustMin == null)
            {
                string last = (MyFnc != null) ? MyFnc.GetLastUpdate(HvmIp) : "";
                adjustMin = new MonitorAdjustLog(HvmIp, HvmLogFolderName, 0, last);
                adjustHour = new MonitorAdjustLog(HvmIp, HvmLogFolderName, 1, last);
            }
            // 任意間隔が5分以上なら5分平均を、時間単位なら1時間平均を任意間隔の作業ファイルにも書く
            adjustMin.setUserDummyFileWriteMode(userWriteMode);
            adjustHour.setUserDummyFileWriteMode(userWriteMode);
            // Each averager keeps its own pending batch. The new sample is appended, then
            // adjustLogWrite returns either the whole batch or the remainder after a boundary.
            pendingMin = AppendLog(pendingMin, data);
            pendingMin = adjustMin.adjustLogWrite(pendingMin, dt, GetPerfLog, SapHanaModeEnable);
            pendingHour = AppendLog(pendingHour, data);
            pendingHour = adjustHour.adjustLogWrite(pendingHour, dt, GetPerfLog, SapHanaModeEnable);
            if (adjustUser != null)
            {
                pendingUser = AppendLog(pendingUser, data);
                pendingUser = adjustUser.adjustLogWrite(pendingUser, dt, GetPerfLog, SapHanaModeEnable);
            }
        }

        /// <summary>
        /// 2つの取得分をつなぐ
        /// </summary>
        public static StDataStruct AppendLog(StDataStruct a, StDataStruct b)
        {
            // A null or header-less first batch is replaced by b itself. Otherwise each array is
            // concatenated a then b, with null arrays read as empty, and indexTime is taken from
            // b.
            if (a == null || a.sysHead == null)
            {
                return b;
            }
            StDataStruct r = new StDataStruct();
            r.indexTime = b.indexTime;
            r.sysHead = (a.sysHead ?? new StSysHead[0]).Concat(b.sysHead ?? new StSysHead[0]).ToArray();
            r.lprHead = (a.lprHead ?? new StLprHead[0]).Concat(b.lprHead ?? new StLprHead[0]).ToArray();
            r.lprData = (a.lprData ?? new StLprData[0]).Concat(b.lprData ?? new StLprData[0]).ToArray();
            r.phyCpu = (a.phyCpu ?? new StPhyCpu[0]).Concat(b.phyCpu ?? new StPhyCpu[0]).ToArray();
            r.phyGroup = (a.phyGroup ?? new StPhyGroup[0]).Concat(b.phyGroup ?? new StPhyGroup[0]).ToArray();
            r.logGroup = (a.logGroup ?? new StLogGroup[0]).Concat(b.logGroup ?? new StLogGroup[0]).ToArray();
            r.phyNic = (a.phyNic ?? new StPhyNic[0]).Concat(b.phyNic ?? new StPhyNic[0]).ToArray();
            r.logNic = (a.logNic ?? new StLogNic[0]).Concat(b.logNic ?? new StLogNic[0]).ToArray();
            r.phyHba = (a.phyHba ?? new StPhyHba[0]).Concat(b.phyHba ?? new StPhyHba[0]).ToArray();
            r.logHba = (a.logHba ?? new StLogHba[0]).Concat(b.logHba ?? new StLogHba[0]).ToArray();
            r.phyCpuDet = (a.phyCpuDet ?? new StPhyCpuDet[0]).Concat(b.phyCpuDet ?? new StPhyCpuDet[0]).ToArray();
            r.logCpuDet = (a.logCpuDet ?? new StLogCpuDet[0]).Concat(b.logCpuDet ?? new StLogCpuDet[0]).ToArray();
            return r;
        }

        /// <summary>
        /// 閾値とメールレポートの設定を読み直す (設定画面で保存されると ThresholdUpdate が立つ)
        /// </summary>
        private void LoadThreshold()
        {
            // A new instance replaces the old one, so all consecutive-over counts start again from
            // zero after every reload.
            threshold = new MonitorAdjustLog(HvmIp, HvmViewName, 0, MyFnc.GetLastUpdate(HvmIp));
            string[] perEnable;
            MyFnc.getLparThresholdPerEnable(HvmIp, out perEnable);
            string[] grpPerEnable;
            MyFnc.getGroupThresholdPerEnable(HvmIp, out grpPerEnable);
            // Phy、Lpar、Grp別使用可否: LPARの5つの後にグループ別 (グループベース・システムベース・インサフィシ) を並べる
            perEnable = perEnable.Concat(grpPerEnable.Skip((int)DsHvmInfo.DsHvmInfo.LogicalResourceName.LogCpuService)).ToArray();
            string[] phy;
            int count;
            MyFnc.getPhysicalThresholdSetting(HvmIp, out phy, out count);
            string[] lparEnables;
            string[][] logSettings;
            MyFnc.getLparThresholdSetting(HvmIp, out lparEnables, out logSettings);
            string[] grpEnables;
            string[][] grpSettings;
            MyFnc.getGroupThresholdSetting(HvmIp, out grpEnables, out grpSettings);
            threshold.setThresholdSetting(MyFnc.getThresholdEnable(HvmIp), perEnable, MyFnc.getThresholdMode(HvmIp),
                lparEnables, grpEnables, phy, logSettings, grpSettings, count);
            string[] mail;
            int port;
            string interval;
            string passEnable;
            MyFnc.getMailReportSetting(HvmIp, out mail, out port, out interval, out passEnable);
            // A null mail interval is passed on as "".
            threshold.setMailSetting(MyFnc.getMailReportEnable(HvmIp), mail, port, interval ?? "", passEnable);
            // Cleared only after everything has been applied, so a settings change made during the
            // load is not lost.
            MyFnc.setThresholdUpdate(HvmIp, false);
        }

        /// <summary>
        /// 収集データを履歴と同じ列のテーブルに入れ、リアルタイム表示用に写す
        /// </summary>
        private void SetRealTime(StDataStruct data)
        {
            // Fills the history tables from this sample before they are trimmed and copied.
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
                // Keeps at most 3600 rows per table by removing rows from the front, the earliest
                // added.
                TrimRows(DtHistory);
                TrimRows(DtHistoryNic);
                TrimRows(DtHistoryHba);
                TrimRows(DtHistoryCpuFast);
            }
            finally
            {
                rwLockDtHistory.ReleaseWriterLock();
            }
            // The history lock is released before this one is taken, so the two locks are never
            // held together here.
            rwLockDtRealTime.AcquireWriterLock(LockToMSec);
            try
            {
                // Readers of the real-time tables get separate copies. The two Fast dictionaries
                // are shared by reference rather than copied.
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
            // Takes the history lock because DtiRealCpu is the DtHistory table itself.
            rwLockDtHistory.AcquireWriterLock(LockToMSec);
            try
            {
                // A new column gets default 0, so rows added before the column existed read 0.
                if (DtiRealCpu.Columns.IndexOf(colName) < 0)
                {
                    DataColumn col = new DataColumn(colName, typeof(double));
                    col.DefaultValue = 0;
                    DtiRealCpu.Columns.Add(col);
                }
                // A time seen for the first time creates its row. Later values for the same time
                // fill further columns of that row.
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
                // The date folder is looked for under the HVM subfolder first, then directly under
                // HvmHistoryPath.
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
                // The folder name must be yyyyMMdd. Otherwise ParseExact throws, and the catch
                // below stores the message in ErrMsg.
                DateTime day = DateTime.ParseExact(dirLog.Name, "yyyyMMdd", null);
                // Reads the day one hour at a time, each range running from hh:00:00 to hh:59:59
                // inclusive. ProgressCnt rises by one per hour, 24 for a full day.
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
            // Clears the registered columns along with the table, so registrations from an earlier
            // export do not carry over.
            DtMakeCsv = NewTimeTable("DtMakeCsv");
            dtExport.Clear();
            ExportCSVColumnIndexList.Clear();
        }

        /// <summary>
        /// 出力する列を登録する (列番号の順で並ぶ)
        /// </summary>
        private void SetCsvColumnToDt(string colName, int index)
        {
            // A duplicate index or an existing column name is ignored. The new column is recorded
            // in dtExport and the order list but is not added to DtMakeCsv here.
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
            // Values for columns not yet in the table are dropped.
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
            // The row is removed after it is formatted, so each time is emitted once. A second
            // call for the same time returns "".
            DataRow row = DtMakeCsv.Rows.Find(time);
            if (row == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(((DateTime)row["Time"]).ToString("yyyy/MM/dd HH:mm:ss"));
            // Columns follow table order. An empty cell leaves nothing between its commas, so the
            // column positions stay aligned with the header.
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
            // The header includes Time as its first column, matching the first field of each data
            // line.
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
            // Interval and any value not listed fall back to the interval names. Each name is
            // prefixed with the folder and a backslash.
            return names.Select(n => dirName + "\\" + n).ToArray();
        }

        /// <summary>
        /// 種類(ビットの組合せ)に入るファイル名
        /// </summary>
        public static string[] makeTargetFileNames(MonitorLogFileType type)
        {
            List<string> names = new List<string>();
            // The type is a set of flags. Interval also brings in the adjust* name lists, and the
            // setting files are added by fixed name.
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
            // sysHead is always read from fileNames[0]. The other arrays start empty and are
            // filled only for the selected mode bits, so none of them is null on return.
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
            // The CPU bit reads file indexes 1-5, 10 and 11. NIC reads 6 and 7, and HBA reads 8
            // and 9.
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
                // The logical NIC and HBA readers take the count limit and report overflow, which
                // is ORed into DataOverFlg.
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
            // Opened with FileShare.ReadWrite, so a file still open for writing by the collector
            // can be read.
            using (StreamReader sr = new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                while (sr.Peek() != -1)
                {
                    string[] sbinp = sr.ReadLine().Split(',');
                    // Rows with fewer than colCount columns are skipped. Longer rows are accepted.
                    if (sbinp.Length < colCount) continue;
                    DateTime dt;
                    // Date and time sit in two adjacent columns starting at dateCol, and are
                    // joined before parsing.
                    if (!DateTime.TryParse(sbinp[dateCol] + " " + sbinp[dateCol + 1], out dt)) continue;
                    if (LogStartTime > dt) continue;
                    // Lines must be in time order: earlier lines are skipped, and the first line
                    // after the end time stops reading the file.
                    if (LogEndTime < dt) break;
                    lines.Add(sbinp);
                }
            }
            return lines;
        }

        private static void GetMonLogFileSystemHeader(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Column 0 is skipped and the date is read from column 1, so system header lines need
            // at least 13 columns.
            rtnDataStruct.sysHead = ReadLogLines(FileName, 1, 13, LogStartTime, LogEndTime).Select(s => new StSysHead()
            {
                GetDate = s[1], GetTime = s[2], HvmName = s[3], CpuCap = s[4], Sys1Pph = s[5], Sys2Pph = s[6],
                Sys1Core = s[7], Sys2Core = s[8], Insuff = s[9], CoreUsed = s[10], CoreUnUsed = s[11], CoreInsuff = s[12]
            }).ToArray();
        }

        private static void GetMonLogFileLparHeader(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // LPAR header lines need at least 15 columns, with the date in column 0.
            rtnDataStruct.lprHead = ReadLogLines(FileName, 0, 15, LogStartTime, LogEndTime).Select(s => new StLprHead()
            {
                GetDate = s[0], GetTime = s[1], HvmName = s[2], LparNo = s[3], CpuCap = s[4], CpuSrv = s[5], DspPph = s[6],
                SrvUsed = s[7], Used = s[8], CoreUsed = s[9], Rob = s[10], Delay = s[11], HstInsuff = s[12], SrvInsuff = s[13], CoreInsuff = s[14]
            }).ToArray();
        }

        private static void GetMonLogFileLparData(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Iow, Niow and Intrun are read only from lines with more than 13 columns. Otherwise
            // they stay null.
            rtnDataStruct.lprData = ReadLogLines(FileName, 0, 11, LogStartTime, LogEndTime).Select(s => new StLprData()
            {
                GetDate = s[0], GetTime = s[1], HvmName = s[2], LparNo = s[3], LProc = s[4], ServiceBase = s[5], SystemBase = s[6],
                ResourceBase = s[7], Used = s[8], Rob = s[9], Delay = s[10],
                Iow = s.Length > 13 ? s[11] : null, Niow = s.Length > 13 ? s[12] : null, Intrun = s.Length > 13 ? s[13] : null
            }).ToArray();
        }

        private static void GetMonLogFilePhysicalCpu(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Physical CPU lines need at least 8 columns.
            rtnDataStruct.phyCpu = ReadLogLines(FileName, 0, 8, LogStartTime, LogEndTime).Select(s => new StPhyCpu()
            {
                GetDate = s[0], GetTime = s[1], HvmName = s[2], PProc = s[3], Sys1Data = s[4], Sys2Data = s[5], LparData = s[6], TotalData = s[7]
            }).ToArray();
        }

        private static void GetMonLogFilePhysicalGroup(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Physical group lines need at least 11 columns, in the order the group averager
            // writes them.
            rtnDataStruct.phyGroup = ReadLogLines(FileName, 0, 11, LogStartTime, LogEndTime).Select(s => new StPhyGroup()
            {
                GetDate = s[0], GetTime = s[1], HvmName = s[2], GroupNo = s[3], GroupCap = s[4], Used = s[5], Insuff = s[6],
                GrpUsed = s[7], GrpInsuff = s[8], GrpCpuUsed = s[9], GrpCpuInsuff = s[10]
            }).ToArray();
        }
        #endregion
    }
}
