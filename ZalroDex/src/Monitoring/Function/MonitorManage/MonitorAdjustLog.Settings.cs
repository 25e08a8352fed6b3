/*
 * Configures a per-HVM adjust-log writer. It builds the dated file paths for the selected log mode
 * and computes the time boundaries at which five-minute, hourly and user-interval logs fall due.
 * It also stores the threshold and mail settings. The constructors record the HVM identity and
 * mode, then seed the boundary fields from the parsed last-update time; the user-interval
 * constructor also works out the first user boundary. Interval strings end in "s", "min" or "h",
 * and setNextUserAdjustTime, checkUserFileIntervalWrite and getUserAdjustTime all read
 * sNowUserAdjustTime and share checkLastTimeUser as the running boundary.
 */
using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// 各種調整ログ（5分、１時間、ユーザ任意）の出力用クラス
    /// </summary>
    public partial class MonitorAdjustLog
    {
        //重度障害用ログ出力機能
        private double[] logCpuService = new double[60];
        /// <summary>
        /// Each of these buffers has 60 slots, one per LPAR or processor-group index, matching the
        /// 60-iteration column loops in setThresholdSetting; an index of 60 or more throws
        /// IndexOutOfRangeException.
        /// </summary>
        private double[] logCpuSystem = new double[60];
        private double[] logCpuInsuff = new double[60];
        private double[] GroupUsed = new double[60];
        private double[] GroupSystem = new double[60];
        private double[] GroupInsuff = new double[60];
        /// <summary>
        /// Per-index counters for the warning level, kept separately for the service, system and
        /// insufficient measures of LPARs and groups.
        /// </summary>
        private int[] warningLogServiceCnt = new int[60];
        private int[] warningLogSystemCnt = new int[60];
        private int[] warningLogInsuffCnt = new int[60];
        private int[] warningGroupUsedCnt = new int[60];
        private int[] warningGroupSystemCnt = new int[60];
        private int[] warningGroupInsuffCnt = new int[60];
        /// <summary>
        /// Per-index counters for the danger level, parallel to the warning counters above and
        /// sized the same.
        /// </summary>
        private int[] dangerLogServiceCnt = new int[60];
        private int[] dangerLogSystemCnt = new int[60];
        private int[] dangerLogInsuffCnt = new int[60];
        private int[] dangerGroupUsedCnt = new int[60];
        private int[] dangerGroupSystemCnt = new int[60];
        private int[] dangerGroupInsuffCnt = new int[60];
        /// <summary>
        /// The first entry ends with "is " so a value can follow it, while the other seven are
        /// complete sentences naming which threshold was exceeded.
        /// </summary>
        private string[] messageStr = {" Physical CPU use rate is "
                                , " Physical CPU Insuff threshold over."
                                , " Logical CPU(Resource Base) threshold over."
                                , " Logical CPU(System Base) threshold over."
                                , " Logical CPU Insuff threshold over."
                                , " Processor Group(Group Base) threshold over."
                                , " Processor Group(System Base) threshold over."
                                , " Processor Group Insuff threshold over."};
        /// <summary>
        /// Filled only by setAdjustFileName in user mode, so both stay empty strings in modes 0 and
        /// 1.
        /// </summary>
        private string lparNameFilePath = "";
        private string grpNameFilePath = "";
        /// <summary>
        /// One name per LPAR or group index, sized to match the 60-slot buffers above.
        /// </summary>
        private string[] lparName = new string[60];
        private string[] grpName = new string[60];
        private string threOverStr = "";
        private string threAllStr = "";
        //閾値設定用変数
        private string thresholdMsgTxt = "";
        /// <summary>
        /// Both labels end in CRLF, so text appended after them starts on a new line.
        /// </summary>
        private string ERROR = " <<ERROR>>\r\n";
        private string WARNING = " <<CAUTION>>\r\n";
        private string ThresholdOverTime = " - ";

        // Mail
        private string mailTitle = "";                                         //メールタイトル

        // 該当HVMのログ格納パスとファイル名を設定する
        public void setAdjustFileName(string HvmLogPath, System.DateTime date)
        {
            // The log root is stored before the folder is resolved because GetHvmFolderPath
            // receives it together with the HVM IP and name.
            this.sHvmLogPath = HvmLogPath;
            // Every path built below is this HVM folder, then a yyyyMMdd subfolder for the given
            // date, then a name from a MonitorManage table; for example 2 March gives
            // ...\20240302\<name>.
            string Path = MonitorManage.GetHvmFolderPath(this.sHvmIp, this.sHvmName, this.sHvmLogPath);
            // The hourly input work files are built in every mode; each source table must hold at
            // least 12 names, because indices 0 to 11 are read.
            this.adjustInputHourAveWorkFileName = new string[]{Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[0]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[1]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[2]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[3]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[4]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[5]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[6]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[7]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[8]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[9]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[10]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustHourAveFileName[11]};
            // Mode 0 is the five-minute log: it needs both the five-minute input work files and
            // the five-minute average output files.
            if (this.adjustLogMode == 0)
            {
                this.adjustInputFiveAveWorkFileName = new string[]{Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[0]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[1]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[2]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[3]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[4]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[5]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[6]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[7]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[8]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[9]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[10]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustMinFileName[11]};

                this.adjustAveFileName = new string[]{Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[0]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[1]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[2]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[3]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[4]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[5]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[6]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[7]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[8]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[9]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[10]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.fiveMinAveFileName[11]};


                // Returning here leaves the user-mode fields and the LPAR and group name paths
                // untouched.
                return;
            }
            else if (this.adjustLogMode == 1)
            {
                // Mode 1 is the hourly log: only the output names change, because the hourly input
                // work files were already set above.
                this.adjustAveFileName = new string[]{Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[0]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[1]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[2]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[3]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[4]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[5]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[6]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[7]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[8]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[9]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[10]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.oneHourAveFileName[11]};
                // Mode 1 writes no separate input work array, so adjustInputFiveAveWorkFileName
                // keeps whatever it held before.
                return;
            }
            else
            {
                // Any mode other than 0 or 1 is treated as the user-interval log and gets its own
                // input work files.
                adjustInputUserAveWorkFileName = new string[]{Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[0]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[1]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[2]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[3]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[4]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[5]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[6]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[7]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[8]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[9]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[10]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.adjustUserAveFileName[11]};

                // User-interval outputs go into the same adjustAveFileName field as the other
                // modes, so the mode selects which file set that one field points at.
                this.adjustAveFileName = new string[]{Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[0]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[1]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[2]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[3]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[4]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[5]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[6]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[7]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[8]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[9]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[10]
                                                    , Path + @"\" + date.ToString("yyyyMMdd") + @"\" + MonitorManage.userAveFileName[11]};

                // The LPAR and group name CSV paths live in the same dated folder and are set only
                // on this path.
                this.lparNameFilePath = Path + @"\" + date.ToString("yyyyMMdd") + @"\" + "LparName.csv";
                this.grpNameFilePath = Path + @"\" + date.ToString("yyyyMMdd") + @"\" + "GroupName.csv";
                return;
            }
        }

        // ユーザ任意指定ログ出力時刻をします
        private void setNextUserAdjustTime(string Time)
        {
            // Stores the interval text first, because later calls to checkUserFileIntervalWrite
            // and getUserAdjustTime parse it again. An empty string has none of the units, so
            // checkLastTimeUser is left unchanged.
            this.sNowUserAdjustTime = Time;
            Time = "";
            int interval;
            if (this.sNowUserAdjustTime.Contains("s"))
            {
                // The number before the first "s" is the interval; "min" and "h" contain no "s",
                // so this test never catches them.
                int.TryParse(this.sNowUserAdjustTime.Substring(0, this.sNowUserAdjustTime.IndexOf("s")), out interval);
                System.DateTime lastUpdateTime = this.LastUpdateTime;
                // Floors the last update to a multiple of interval seconds within its minute, then
                // adds one interval. For example, "20s" with 10:37:42 drops 42 % 20 = 2 seconds to
                // 10:37:40, so the next log is due at 10:38:00. If the number fails to parse,
                // interval is 0 and the modulo throws DivideByZeroException.
                System.DateTime windowStart = lastUpdateTime - new System.TimeSpan(0, 0, lastUpdateTime.Second % interval);
                this.checkLastTimeUser = windowStart.AddSeconds(interval);
            }
            else if (this.sNowUserAdjustTime.Contains("min"))
            {
                // Floors to a multiple of interval minutes within the hour and drops the seconds.
                // For example, "15min" with 10:37:42 removes 7 min 42 s to give 10:30:00, so the
                // next log is due at 10:45:00. Any milliseconds in LastUpdateTime are kept, and a
                // failed parse gives 0, so the modulo throws.
                int.TryParse(this.sNowUserAdjustTime.Substring(0, this.sNowUserAdjustTime.IndexOf("min")), out interval);
                System.DateTime lastUpdateTime = this.LastUpdateTime;
                System.DateTime windowStart = lastUpdateTime - new System.TimeSpan(0, lastUpdateTime.Minute % interval, lastUpdateTime.Second);
                this.checkLastTimeUser = windowStart.AddMinutes(interval);
            }
            else if (this.sNowUserAdjustTime.Contains("h"))
            {
                // Floors to a multiple of interval hours within the day. For example, "2h" with
                // 13:37:42 removes 1 h 37 min 42 s to give 12:00:00, so the next log is due at
                // 14:00:00. Intervals that don't divide 24 restart their grid at midnight.
                int.TryParse(this.sNowUserAdjustTime.Substring(0, this.sNowUserAdjustTime.IndexOf("h")), out interval);
                System.DateTime lastUpdateTime = this.LastUpdateTime;
                System.DateTime windowStart = lastUpdateTime - new System.TimeSpan(lastUpdateTime.Hour % interval, lastUpdateTime.Minute, lastUpdateTime.Second);
                this.checkLastTimeUser = windowStart.AddHours(interval);
            }
        }

        // 該当HVMのユーザ任意出力の時刻が来たかをチェックします
        public bool checkUserFileIntervalWrite(out int writeMode)
        {
            // Any interval in seconds selects write mode 0 and returns true, whatever the number
            // is.
            if (this.sNowUserAdjustTime.Contains("s"))
            {
                this.UserDummyLogWriteMode = 0;
                writeMode = 0;
                return true;
            }
            if (this.sNowUserAdjustTime.Contains("min"))
            {
                int minutes;
                // A failed parse leaves minutes at 0, which falls below 5 and so selects mode 0.
                int.TryParse(this.sNowUserAdjustTime.Substring(0, this.sNowUserAdjustTime.IndexOf("min")), out minutes);
                // Intervals of 5 minutes or more select mode 1 and return false; for example
                // "10min" gives mode 1, while "3min" gives mode 0 and true.
                if (minutes >= 5)
                {
                    this.UserDummyLogWriteMode = 1;
                    writeMode = 1;
                    return false;
                }
                this.UserDummyLogWriteMode = 0;
                writeMode = 0;
                return true;
            }
            else
            {
                // Every other string, including hour intervals and text with no recognised unit,
                // selects mode 2 and returns false. The field and the out value always end up
                // equal.
                this.UserDummyLogWriteMode = 2;
                writeMode = 2;
            }
            return false;
        }

        // ユーザ任意ログ出力のパターンを設定します
        public void setUserDummyFileWriteMode(int WriteMode)
        {
            // Overrides the mode chosen by checkUserFileIntervalWrite without checking its range.
            this.UserDummyLogWriteMode = WriteMode;
        }

        // 現在のユーザ任意ログ出力の時刻をします
        private System.DateTime getUserAdjustTime(System.DateTime logTime)
        {
            System.DateTime result;
            int interval;
            // Each branch floors logTime to the interval grid, then compares the result with
            // checkLastTimeUser. An earlier slot is pushed forward by one interval, a later slot
            // becomes the new boundary, and an equal slot changes nothing.
            if (this.sNowUserAdjustTime.Contains("s"))
            {
                int.TryParse(this.sNowUserAdjustTime.Substring(0, this.sNowUserAdjustTime.IndexOf("s")), out interval);
                // For example, with "20s" and a boundary of 10:38:00: logTime 10:37:55 floors to
                // 10:37:40, which is earlier, so 10:38:00 is returned. logTime 10:38:25 floors to
                // 10:38:20, which moves the boundary to 10:38:20 and is returned.
                result = logTime - new System.TimeSpan(0, 0, logTime.Second % interval);
                if (result < this.checkLastTimeUser)
                {
                    // Only one interval is added, so a logTime more than one interval behind the
                    // boundary still returns a time before it.
                    result = result.AddSeconds(interval);
                }
                else if (result > this.checkLastTimeUser)
                {
                    this.checkLastTimeUser = result;
                }
            }
            else if (this.sNowUserAdjustTime.Contains("min"))
            {
                int.TryParse(this.sNowUserAdjustTime.Substring(0, this.sNowUserAdjustTime.IndexOf("min")), out interval);
                // The minute grid restarts every hour, as in setNextUserAdjustTime, so both
                // methods agree on slot edges for the same interval string.
                result = logTime - new System.TimeSpan(0, logTime.Minute % interval, logTime.Second);
                if (result < this.checkLastTimeUser)
                {
                    result = result.AddMinutes(interval);
                }
                else if (result > this.checkLastTimeUser)
                {
                    this.checkLastTimeUser = result;
                }
            }
            else if (this.sNowUserAdjustTime.Contains("h"))
            {
                int.TryParse(this.sNowUserAdjustTime.Substring(0, this.sNowUserAdjustTime.IndexOf("h")), out interval);
                // The hour grid restarts at midnight; minutes and seconds are dropped so the slot
                // starts on the hour.
                result = logTime - new System.TimeSpan(logTime.Hour % interval, logTime.Minute, logTime.Second);
                if (result < this.checkLastTimeUser)
                {
                    result = result.AddHours(interval);
                }
                else if (result > this.checkLastTimeUser)
                {
                    this.checkLastTimeUser = result;
                }
            }
            else
            {
                // With no recognised unit, the wall-clock time is returned and checkLastTimeUser
                // is left unchanged.
                result = System.DateTime.Now;
            }
            return result;
        }

        // ユーザログ出力の時刻を設定します。
        public void setNowUserAdjustTime(string AdjustTime)
        {
            // Only sNextUserAdjustTime is updated; the interval parsing in this file reads
            // sNowUserAdjustTime, so the methods above keep using the value set by the constructor
            // or setNextUserAdjustTime.
            this.sNextUserAdjustTime = AdjustTime;
        }

        /// <summary>
        /// ログ書き込みクラスインスタンス作成時に、閾値判定チェック用変数を初期化する。
        /// </summary>
        /// <param name="hvmIp">該当HVMのIPアドレス</param>
        /// <param name="hvmName">該当HVM名</param>
        /// <param name="logType">調整ログ出力仕様</param>
        /// <param name="sLastUpdate">エラーログファイルの最終更新時間</param>
        public MonitorAdjustLog(string hvmIp, string hvmName, int logType, string sLastUpdate)
        {
            this.adjustLogMode = logType;
            this.sHvmIp = hvmIp;
            this.sHvmName = hvmName;
            //終了することなのでここのエラー処理は設定せず
            if (System.DateTime.TryParse(sLastUpdate, out this.LastUpdateTime))
            {
                // Floors to the five-minute slot. For example, 10:37:42 minus 2 min 42 s gives
                // 10:35:00.
                System.TimeSpan time = new System.TimeSpan(0, this.LastUpdateTime.Minute % 5, this.LastUpdateTime.Second);
                this.checkLastTimeMinutes = this.LastUpdateTime - time;
                // Floors to the start of the hour. For example, 10:37:42 minus 37 min 42 s gives
                // 10:00:00. Milliseconds are not removed in either step.
                time = new System.TimeSpan(0, this.LastUpdateTime.Minute, this.LastUpdateTime.Second);
                this.checkLastTimeHour = this.LastUpdateTime - time;
            }
        }

        //ユーザ任意指定の場合コンストラクター
        /// <summary>
        /// ログ書き込みクラスインスタンス作成時に、閾値判定チェック用変数を初期化する。
        /// ※ユーザ指定登録変数を、クラスインスタンスの変数に登録。
        /// </summary>
        /// <param name="hvmIp">該当HVMのIPアドレス</param>
        /// <param name="hvmName">該当HVM名</param>
        /// <param name="logType">調整ログ出力仕様</param>
        /// <param name="sLastUpdate">エラーログファイルの最終更新時間</param>
        /// <param name="sAverageTime">ユーザ実装調整ログファイルの出力間隔指定</param>
        public MonitorAdjustLog(string hvmIp, string hvmName, int logType, string sLastUpdate, string sAverageTime)
        {
            this.adjustLogMode = logType;
            this.sHvmIp = hvmIp;
            this.sHvmName = hvmName;
            // The same interval text is placed in both fields, so they start out equal;
            // sAverageTime must not be null, because setNextUserAdjustTime calls Contains on it.
            this.sNowUserAdjustTime = sAverageTime;
            this.sNextUserAdjustTime = sAverageTime;
            //終了することなのでここのエラー処理は設定せず
            if (System.DateTime.TryParse(sLastUpdate, out this.LastUpdateTime))
            {
                // The first user boundary is computed only when the last-update time parses;
                // otherwise checkLastTimeUser keeps its default value.
                this.setNextUserAdjustTime(this.sNextUserAdjustTime);
            }
        }

        /// <summary>
        /// 閾値設定
        /// </summary>
        /// <param name="enable">利用可否</param>
        /// <param name="perEnable">Phy、Lpar、Grp別使用可否</param>
        /// <param name="logSettings">閾値判定設定</param>
        /// <param name="mode">閾値判定モード</param>
        /// <param name="phySettings">Phy閾値</param>
        /// <param name="lparEnables">Lpar別使用可否</param>
        /// <param name="groupEnables">Group別使用可否</param>
        public void setThresholdSetting(bool enable,
                                        string[] perEnable,
                                        int mode,
                                        string[] lparEnables,
                                        string[] groupEnables,
                                        string[] phySettings,
                                        string[][] logSettings,
                                        string[][] grpSettings,
                                        int count)
        {
            // All arguments are stored as given, even when enable is false, so the per-item
            // settings stay available to other code in the class.
            this.thresholdEnable = enable;
            this.thresholdPerEnable = perEnable;
            this.thresholdMode = mode;
            this.lparThresholdEnables = lparEnables;
            this.grpThresholdEnables = groupEnables;
            this.phyThresholdSettings = phySettings;
            this.logThresholdSettings = logSettings;
            this.grpThresholdSettings = grpSettings;
            this.thresholdCount = count;
            if (this.thresholdEnable == true)
            {
                // Any earlier table is cleared and disposed before a new one is built, so repeated
                // calls never keep two tables.
                if (this.thresholdDt != null)
                {
                    this.thresholdDt.Clear();
                    this.thresholdDt.Dispose();
                }
                this.thresholdDt = new System.Data.DataTable();
                // Every column is a string that defaults to "", so a new row has empty text in
                // each check it doesn't fill.
                System.Data.DataColumn col = new System.Data.DataColumn("Phy", typeof(string));
                col.AllowDBNull = true;
                col.DefaultValue = "";
                this.thresholdDt.Columns.Add(col);
                col = new System.Data.DataColumn("PhyIns", typeof(string));
                col.AllowDBNull = true;
                col.DefaultValue = "";
                this.thresholdDt.Columns.Add(col);
                // LPAR columns are numbered from 1, so index i maps to Lpar{i+1}Serv, Lpar{i+1}Sys
                // and Lpar{i+1}Ins.
                for (int i = 0; i < 60; i++)
                {
                    string colFix = "Lpar" + (i + 1);
                    col = new System.Data.DataColumn(colFix + "Serv", typeof(string));
                    col.AllowDBNull = true;
                    col.DefaultValue = "";
                    this.thresholdDt.Columns.Add(col);
                    col = new System.Data.DataColumn(colFix + "Sys", typeof(string));
                    col.AllowDBNull = true;
                    col.DefaultValue = "";
                    this.thresholdDt.Columns.Add(col);
                    col = new System.Data.DataColumn(colFix + "Ins", typeof(string));
                    col.AllowDBNull = true;
                    col.DefaultValue = "";
                    this.thresholdDt.Columns.Add(col);
                }

                // Group columns are numbered from 0, so index i maps to Group{i}Used and so on.
                // With the two physical columns, the table holds 2 + 180 + 180 = 362 columns.
                for (int i = 0; i < 60; i++)
                {
                    string colFix = "Group" + i;
                    col = new System.Data.DataColumn(colFix + "Used", typeof(string));
                    col.AllowDBNull = true;
                    col.DefaultValue = "";
                    this.thresholdDt.Columns.Add(col);
                    col = new System.Data.DataColumn(colFix + "Sys", typeof(string));
                    col.AllowDBNull = true;
                    col.DefaultValue = "";
                    this.thresholdDt.Columns.Add(col);
                    col = new System.Data.DataColumn(colFix + "Ins", typeof(string));
                    col.AllowDBNull = true;
                    col.DefaultValue = "";
                    this.thresholdDt.Columns.Add(col);
                }
            }
            else
            {
                // When disabled, the table is cleared and disposed, but the field still refers to
                // it; a later enable call disposes it again before replacing it.
                if (this.thresholdDt != null)
                {
                    this.thresholdDt.Clear();
                    this.thresholdDt.Dispose();
                }
            }
        }

        // Mail
        /// <summary>
        /// エラーログ書込み監視_メール送信機能用変数の設定
        /// </summary>
        /// <param name="enable">利用可否</param>    
        /// <param name="settings">送信先設定</param>    
        /// <param name="port">送信ポート</param>  
        /// <param name="interval">送信間隔</param>              
        public void setMailSetting(bool enable,
                                   string[] settings,
                                   int port,
                                   string interval,
                                   string mailPasswordEnable)
        {
            this.mailEnable = enable;
            this.mailSettings = settings;
            this.mailPort = port;
            this.mailPassEnable = mailPasswordEnable;
            // The interval is converted to seconds: "30s" gives 30, "5min" gives 300 and "2h"
            // gives 7200. "s" is tested first, which is safe because "min" and "h" contain no "s".
            if (interval.Contains("s"))
            {
                // A non-numeric prefix makes TryParse write 0 into mailInterval.
                double.TryParse(interval.Substring(0, interval.IndexOf("s")), out this.mailInterval);
            }
            else
                if (interval.Contains("min"))
                {
                    double.TryParse(interval.Substring(0, interval.IndexOf("min")), out this.mailInterval);
                    this.mailInterval *= 60;
                }
                else
                    if (interval.Contains("h"))
                    {
                        double.TryParse(interval.Substring(0, interval.IndexOf("h")), out this.mailInterval);
                        this.mailInterval = this.mailInterval * 60 * 60;
                    }
            // Every call resets the error-report flag, whatever the new settings are.
            this.mailReportErrorFlg = false;
        }


    }
}
