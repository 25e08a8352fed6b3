/*
 * Backs up one hypervisor's per-day monitor log folders, either by copying the raw day files
 * (Format1) or by cutting each day into hour slices and writing them out as CSV files (Format2). A
 * run method, RunManualBackUp or RunAutoBackUp, parses the start time and the duration from
 * ABkSetting and resolves the source and backup paths. It may create one "~" working folder up
 * front, then calls GetLogAndBackupMain once per day, with StartDate and EndDate set as fields for
 * that day. GetLogAndBackupMain finds the matching day folder, loads LparName.csv, and for each
 * selected log type either copies files or reads hour slices through MonitorManage.GetMonLogFile
 * and passes them to the Create...CSV writers. The writers share mlf, SecondViewEnable, ABkSetting
 * and the header flags with that loop, so these are set before each writer call. Finished working
 * folders are renamed by CreateSuccessFolder, while FindTargetFolders, the two counters and
 * _DoStop let another thread follow progress and stop the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using ZalroDex.Common;
using System.Threading;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// Backs up one hypervisor's daily log folders, either by copying the raw files (Format1) or by
    /// writing CSV files (Format2) for the window set in StartDate..EndDate. Its progress counters
    /// and stop flag are read from another thread while a run is going.
    /// </summary>
    class MonitorLogBackUp
    {
        // CSV出力用区切り文字
        private const string CSV_DLM = ",";
        // ヘッダーカラム名
        private const string COLUMN_DATE = "DATE";
        /// <summary>
        /// These names, joined by CSV_DLM, open every Format2 header line as DATE, TIME and HVM_ID.
        /// The LPAR name and OS columns that follow in the LPAR-based files are filled per row from
        /// LparName.csv through getLparNameAndOSName.
        /// </summary>
        private const string COLUMN_TIME = "TIME";
        private const string COLUMN_HVMID = "HVM_ID";
        private const string COLUMN_LPARNO = "LPAR_NO";
        private const string COLUMN_LPARNAME = "LPAR_NAME";
        private const string COLUMN_LPAROS = "LPAR_OS";
        private const string COLUMN_NICNAME = "NIC_NAME";
        private const string COLUMN_HBANAME = "HBA_NAME";

        /// <summary>
        /// HvmIp combined with LogFolderHvmId gives the source folder name through
        /// MonitorManage.GetHvmFolderName, and combined with ViewHvmId it gives the backup
        /// subfolder name. ViewHvmId is also the first part of every Format2 file name.
        /// </summary>
        public string HvmIp;
        public string ViewHvmId;
        public string LogFolderHvmId;
        /// <summary>
        /// Root of the history logs. The HVM folder under it holds one subfolder per day, and both
        /// FindTargetFolders and the run methods parse each subfolder name as yyyyMMdd.
        /// </summary>
        public string CurLogDir;
        /// <summary>
        /// The run methods rewrite this field so that it ends with one backslash plus the view HVM
        /// folder name. A second run on the same instance strips that trailing name and appends it
        /// again, so the name is not nested twice.
        /// </summary>
        public string BackUpPath;
        /// <summary>
        /// Holds the exception message when FindTargetFolders or a run fails. Nothing in this class
        /// clears it, so the text from a failed run stays after a later run on the same instance
        /// succeeds.
        /// </summary>
        public string ErrorMsg = "";
        /// <summary>
        /// A manual run treats StartDate at DateTime.MinValue or EndDate at DateTime.MaxValue as
        /// "whole history". During either run both fields are overwritten with each day's window,
        /// because GetLogAndBackupMain reads them as fields rather than as parameters.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        public DateTime TargetStartTime;
        public DateTime TargetEndTime;
        /// <summary>
        /// Supplies Format, FileType, Mode, LogTarget, Name, Column, Second, LogStartTime and
        /// TargetTime. For Format1 the run methods overwrite LogStartTime, TargetTime and FileType
        /// on this same object, so the caller sees the changed values afterwards.
        /// </summary>
        public MonitorAutoBackupSetting ABkSetting;
        /// <summary>
        /// Number of past days that RunAutoBackUp processes, counting back from the day the run
        /// starts. The run day itself is not included.
        /// </summary>
        public int AutoBkInterval;
        /// <summary>
        /// Progress total computed by FindTargetFolders as the number of day folders in range,
        /// times 24, times the number of selected log types. GetTargetCount exposes it.
        /// </summary>
        private int TargetFileCount;
        /// <summary>
        /// Progress done so far. It grows by 24 for each log type of a Format1 folder and by 1 for
        /// each Format2 hour slice, and GetOperatedCount exposes it.
        /// </summary>
        private int OperatedFileCount;
        /// <summary>
        /// Holds "yyyyMMdd_HHmm", built from the run day and LogStartTime. It goes into every CSV
        /// file name of one run, so all files of a run share the same prefix.
        /// </summary>
        private String FileNameBackupStartTime = "";
        /// <summary>
        /// False for the 5-minute and 1-hour logs. When the Second setting is off, their times are
        /// written as HH:mm.
        /// </summary>
        private Boolean SecondViewEnable = true;
        /// <summary>
        /// Full path of the current "~" working folder. The writers and File.Copy build their
        /// targets under it, and CreateSuccessFolder renames it. In OneFile mode the run method
        /// sets it once, and in DiffFile mode GetLogAndBackupMain sets it again for each day
        /// folder.
        /// </summary>
        private String CreateDirName = "";
        /// <summary>
        /// Holds the log type currently being processed. checkWriteNeccesalyTime reads it to filter
        /// rows, so it has to be set before any CSV writer is called.
        /// </summary>
        private MonitorLogFileType mlf = MonitorLogFileType.Interval;
        /// <summary>
        /// Minute part of TargetTime. The hour loop in GetLogAndBackupMain uses it to trim the last
        /// hour of the window.
        /// </summary>
        private int TargetMin;

        /// <summary>
        /// Volatile so that a stop request from the UI thread is seen by the worker loop without
        /// caching. Every loop in the backup checks it and returns at once, leaving whatever files
        /// were already written.
        /// </summary>
        public volatile bool _DoStop;

        /// <summary>
        /// These header flags work per log type and per resource. True means the next CSV write
        /// still needs its column header line. In OneFile mode each flag is cleared after its first
        /// write, so an appended file gets a single header. DiffFile resets them for each folder.
        /// </summary>
        private Boolean CPUIntervalColumnWriteFlg = true;
        private Boolean NICIntervalColumnWriteFlg = true;
        private Boolean HBAIntervalColumnWriteFlg = true;
        private Boolean CPU5MinColumnWriteFlg = true;
        private Boolean NIC5MinColumnWriteFlg = true;
        private Boolean HBA5MinColumnWriteFlg = true;
        private Boolean CPU1HourColumnWriteFlg = true;
        private Boolean NIC1HourColumnWriteFlg = true;
        private Boolean HBA1HourColumnWriteFlg = true;
        private Boolean CPUUserColumnWriteFlg = true;
        private Boolean NICUserColumnWriteFlg = true;
        private Boolean HBAUserColumnWriteFlg = true;

        /// <summary>
        /// Only stores the paths and IDs. ABkSetting, StartDate and EndDate have to be assigned
        /// before any run method is called.
        /// </summary>
        public MonitorLogBackUp(string sHvmIp, string sViewHvmId, string sLogFolderHvmId, string sCurLogDir, string sBackUpPath)
        {
            HvmIp = sHvmIp;
            ViewHvmId = sViewHvmId;
            LogFolderHvmId = sLogFolderHvmId;
            CurLogDir = sCurLogDir;
            BackUpPath = sBackUpPath;
            // A fresh instance starts unstopped. The run methods never clear the flag themselves.
            _DoStop = false;
        }

        /// <summary>
        /// Only raises the flag. The worker stops at its next check and does not roll back files it
        /// has already created.
        /// </summary>
        public void DoStop()
        {
            _DoStop = true;
        }

        /// <summary>
        /// Clears the stop flag so that a stopped instance can run again. Without this call, a run
        /// started after DoStop returns at its first stop check.
        /// </summary>
        public void DoStart()
        {
            _DoStop = false;
        }

        /// <summary>
        /// 対象ファイルを算出する
        /// </summary>
        public void FindTargetFolders()
        {
            // Reads StartDate, EndDate and ABkSetting, so it must be called after these are set
            // and before a run overwrites StartDate and EndDate with per-day windows. Any
            // exception, including one from a null ABkSetting, is caught below. It only sets
            // ErrorMsg and leaves TargetFileCount at whatever value it had reached.
            try
            {
                // Same source folder lookup as the run methods: HvmIp plus LogFolderHvmId, not
                // ViewHvmId.
                string HvmDir = MonitorManage.GetHvmFolderName(HvmIp, LogFolderHvmId);
                string DirPath = CurLogDir + "\\" + HvmDir;

                DirectoryInfo dirinfo = new DirectoryInfo(DirPath);
                if (!dirinfo.Exists)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryDir Not Exists : \n" +
                                                    "FilePath=" + dirinfo.FullName + "\n" +
                                                    VirtLog._FncLine());
                    // Returning here leaves TargetFileCount unchanged and ErrorMsg untouched, so
                    // the caller sees only the value it had before.
                    return;
                }
                DirectoryInfo[] LogDirLists = dirinfo.GetDirectories();
                if (LogDirLists.Count() == 0)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryFile Not Exists : \n" +
                                                    "DirPath=" + dirinfo.FullName + "\n" +
                                                    VirtLog._FncLine());
                    return;
                }

                DateTime dt;
                string TargetStr;
                // Folder names are expected to be yyyyMMdd. Names that do not parse as a date are
                // silently left out of the count.
                foreach (DirectoryInfo info in LogDirLists.OrderBy(s => s.Name))
                {
                   
                    // A folder name shorter than six characters makes Insert throw
                    // ArgumentOutOfRangeException, which ends the whole count in the catch below
                    // instead of skipping that one folder.
                    TargetStr = info.Name;
                    // Inserting at 6 before 4 keeps the second index valid. "yyyyMMdd" becomes
                    // "yyyyMM/dd" and then "yyyy/MM/dd". Reversing the order would shift the later
                    // slash by one.
                    TargetStr = TargetStr.Insert(6, "/");
                    TargetStr = TargetStr.Insert(4, "/");
                    if (DateTime.TryParse(TargetStr, out dt))
                    {
                        // Here the bare folder date, at midnight, is compared with StartDate.
                        // GetLogAndBackupMain adds the start hour and minute first, so the two
                        // selections can differ by one day at the edges.
                        if (dt < StartDate || EndDate < dt)
                        {
                            continue;
                        }
                        // Each folder in range adds one here, before the scaling below. Example:
                        // three day folders give 3 at this point.
                        TargetFileCount++;
                    }
                    
                }
                //24ファイルを生成する
                TargetFileCount = TargetFileCount * 24;

                //対象資源　掛ける
                int fileTypeCount = 0;
                // Bits 0x01..0x08 select the Interval, 5Min, 1Hour and User logs, matching
                // LogTypeIdx 0..3 in GetLogAndBackupMain.
                int logTargetType = ABkSetting.LogTarget;
                // Example: LogTarget 0x05 selects Interval and 1Hour, so fileTypeCount is 2. With
                // three day folders in range the total becomes 3 * 24 * 2 = 144.
                if ((logTargetType & 0x01)==0x01)
                {
                    fileTypeCount++;
                }
                if ((logTargetType & 0x02)==0x02)
                {
                    fileTypeCount++;
                }
                if ((logTargetType & 0x04)==0x04)
                {
                    fileTypeCount++;
                }
                if ((logTargetType & 0x08)==0x08)
                {
                    fileTypeCount++;
                }
                // With no LogTarget bit set the total becomes zero. This matches
                // GetLogAndBackupMain, which then counts no units for any folder.
                TargetFileCount = TargetFileCount * fileTypeCount;
            }
            catch (Exception ex)
            {
                //「稼働ログ出力」ログ出力
                VirtLog.ExceptionTrace(ex, "");
                //結果出力: 異常終了
                ErrorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Read by the progress side. Only FindTargetFolders changes this value; the run methods do
        /// not.
        /// </summary>
        public int GetTargetCount()
        {
            return TargetFileCount;
        }
        /// <summary>
        /// RunManualBackUp resets this count to zero at its start, but RunAutoBackUp does not. An
        /// automatic run on a reused instance therefore keeps counting from the previous total.
        /// </summary>
        public int GetOperatedCount()
        {
            return OperatedFileCount;
        }
        /// <summary>
        /// 出力先フォルダ作成
        /// </summary>
        /// <param name="CreateDayStr">yyyymmdd</param>
        /// <returns></returns>
        private string CreateWriteFolder(string CreateDayStr)
        {
            // An empty return means all ten candidate names already existed. Both callers treat an
            // empty string as failure: a run method ends the run, and GetLogAndBackupMain abandons
            // the current call.
            string result = "";
            // Limited to ten tries, so leftover "~" folders from ten interrupted runs of the same
            // day block any new run for that day.
            for (int i = 1; i <= 10; i++)
            {//フォルダ探索
                // Example: if "~1_D" and "~2_D" already exist under BackUpPath for a day name D,
                // then "~3_D" is created and returned.
                DirectoryInfo backUpDirInfo = new DirectoryInfo(BackUpPath + "\\~" + i + "_" + CreateDayStr);
                if (!backUpDirInfo.Exists)
                {//フォルダなし
                    backUpDirInfo.Create();
                    // The returned path repeats the probed string rather than FullName, so it
                    // keeps BackUpPath in exactly the form the caller gave, relative or absolute.
                    result = BackUpPath + "\\~" + i + "_" + CreateDayStr;
                    VirtLog.MhoTrace(LogLevel.Info, "~Directory Create. Path= " + backUpDirInfo.FullName);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// バックアップ用フォルダ名を変更する
        /// </summary>
        /// <param name="SuccessDirPath"></param>
        /// <param name="SuccessDirName"></param>
        /// <returns></returns>
        private Boolean CreateSuccessFolder(string SuccessDirPath, string SuccessDirName)
        {
            Boolean result = false;
            // The source is read from the CreateDirName field, not from a parameter, so
            // CreateDirName must still point at the finished working folder when this is called.
            DirectoryInfo CreateDir = new DirectoryInfo(CreateDirName);
            DirectoryInfo SuccessDir = new DirectoryInfo(SuccessDirPath + "\\" + SuccessDirName);
            VirtLog.MhoTrace(LogLevel.Info, "Directory: " + CreateDir.FullName + "Backup Directory: " + SuccessDir.FullName);
            if (SuccessDir.Exists)
            {//バックアップフォルダ存在する
                for (int i = 1; i <= 10; i++)
                {//フォルダ探索
                    // Example: if "~bak1_D" is taken and "~bak2_D" is free, the old D folder
                    // becomes "~bak2_D" and the new result can take the name D.
                    DirectoryInfo newDirInfo = new DirectoryInfo(SuccessDirPath + "\\~bak" + i + "_" + SuccessDirName);
                    if (!newDirInfo.Exists)
                    {//フォルダなし
                        // The old result has to move away before line 227, because MoveTo cannot
                        // rename onto a directory that already exists.
                        SuccessDir.MoveTo(SuccessDirPath + "\\~bak" + i + "_" + SuccessDirName);
                        VirtLog.MhoTrace(LogLevel.Info, "Backup Folder Move. Path: " + SuccessDir.FullName);
                        result = true;
                        break;
                    }
                }
                if (!result)
                {
                    // Nothing has been moved at this point: the working folder keeps its "~" name
                    // and the older result keeps its plain name.
                    VirtLog.MdaTrace(LogLevel.Error, "~Backup Folder Create Error. Name: " + CreateDirName);
                    return result;
                }
            }
            else
            {
                result = true;
            }
            // Reached both when no old folder existed and after the old one was moved aside.
            // MoveTo throws if the target appeared in the meantime, and that exception reaches the
            // run method's catch.
            CreateDir.MoveTo(SuccessDirPath + "\\" + SuccessDirName);
            VirtLog.MhoTrace(LogLevel.Info, "Backup Success. Success Directory: " + CreateDir.FullName);
            // True covers both paths that reach the final move. False comes only from running out
            // of the ten "~bak" names.
            return result;
        }

        /// <summary>
        /// バックアップ格納フォルダ作成.CSVファイル作成
        /// </summary>
        /// <param name="LogDirLists"></param>
        /// <param name="ABkSetting"></param>
        /// <param name="HistoryLogPath"></param>
        private void GetLogAndBackupMain(DirectoryInfo[] LogDirLists, MonitorAutoBackupSetting ABkSetting, string HistoryLogPath)
        {
            // Auto or Manual
            int LogBackUpMode = ABkSetting.Mode;
            //対象リソース取得
            int LogTarget = ABkSetting.LogTarget;
            //フォーマット
            string LogFormat = ABkSetting.Format;
            //バックアップ開始日時
            string ViewStrinsFileName = FileNameBackupStartTime;
            // Colons are removed so that the prefix can be used in file names.
            ViewStrinsFileName = ViewStrinsFileName.Replace(":", "");
            //View用ID
            string ViewHvmIdText = ViewHvmId;
            //LPAR Data Dic
            Dictionary<string, string[]> LparHeadDataDic = new Dictionary<string, string[]>();
            // Dirフォルダループ
            for (int LogDirIDX = 0; LogDirIDX < LogDirLists.Count(); LogDirIDX++)
            {
                //終了ボタン押下判定
                if (_DoStop == true)
                {
                    // Returning here skips CreateSuccessFolder for this folder and all later ones.
                    // Folders already renamed earlier in the loop keep their new names.
                    return;
                }
                //Logファイル取得フォルダ格納
                DirectoryInfo LogDirInfo = LogDirLists[LogDirIDX];
                // Each call scans every entry of LogDirLists, and the window check below decides
                // which ones to process. When TargetTime is under 24 hours, at most one folder
                // passes: the one for StartDate's own day.
                DateTime LogDirDateTime;
                string TargetStr = LogDirInfo.Name;
                TargetStr = TargetStr.Insert(6, "/");
                TargetStr = TargetStr.Insert(4, "/");
                // Names that do not parse are skipped silently, the same as in FindTargetFolders.
                // A name shorter than six characters makes the Insert calls above throw instead,
                // which ends the run through the run method's catch.
                if (!DateTime.TryParse(TargetStr, out LogDirDateTime))
                {
                    continue;
                }
                #region HourOffset
                // The folder date is moved to the configured start time so it can be compared with
                // StartDate, which the callers set to day + start time. Example: with a start of
                // 08:30, folder yyyyMMdd becomes that day at 08:30, and only the folder whose
                // shifted time equals StartDate is inside a one-day window.
                LogDirDateTime = LogDirDateTime.AddHours(StartDate.Hour);
                LogDirDateTime = LogDirDateTime.AddMinutes(StartDate.Minute);
                #endregion
                // Example: start 08:30 with TargetTime 05:30 gives a window from 08:30:00 to
                // 14:00:59 on one day. The folder for the next day shifts to 08:30 of that day,
                // which is after EndDate, so it is skipped.
                if (LogDirDateTime < StartDate || EndDate < LogDirDateTime)
                {
                    continue;
                }

                VirtLog.MhoTrace(LogLevel.Info, "Backup Target: " + LogDirDateTime.ToString("yyyy/MM/dd") +
                                                    " Log Start Time: " + StartDate.ToString("yyyy/MM/dd HH:mm:ss")+
                                                    " Log End Time: " + EndDate.ToString("yyyy/MM/dd HH:mm:ss"));

                // In DiffFile mode each day gets its own working folder. OneFile mode reuses the
                // folder the caller already put in CreateDirName.
                if (ABkSetting.FileType == "DiffFile")
                {
                    // Example: folder name D gives a working folder such as "~1_D" under
                    // BackUpPath. After the day is finished it is renamed to plain D.
                    CreateDirName = CreateWriteFolder(LogDirInfo.Name);
                    if (string.IsNullOrEmpty(CreateDirName))
                    {
                        VirtLog.MhoTrace(LogLevel.Error, "Create ~Directory Error. Name: " + CreateDirName);
                        // This return ends the current call only. The run method's day loop still
                        // calls again for the next day.
                        return;
                    }
                }

                //ファイルパス取得
                string RenameDir = LogDirInfo.Name;
                // Path keeps BackUpPath as it is at this point, which is the parent for the
                // DiffFile rename. RenameDir is the day folder's own name, used as the final
                // folder name.
                string Path = BackUpPath;
                #region LParName.CSV読み込み
                // Opened with FileShare.ReadWrite so that the file can be read while the monitor
                // may still be writing to it.
                if (File.Exists(LogDirInfo.FullName + "\\LparName.csv"))
                {
                    // LparName.csv is decoded as Shift_JIS, the same encoding that every writer in
                    // this class uses for its output.
                    using (StreamReader sr = new StreamReader(new FileStream(LogDirInfo.FullName + "\\LparName.csv",
                                                                         FileMode.Open, FileAccess.Read, FileShare.ReadWrite),
                                                                         Encoding.GetEncoding("sjis")))
                    {
                        // Expected line shape is "LPARnn:<name>:<os>..." with a six-character key
                        // whose last two characters are digits. Lines with a bad key are logged
                        // and skipped. Lines with fewer than three fields are skipped without a
                        // log entry.
                        while (sr.Peek() != -1)
                        {
                            // Splitting on ':' alone means that any fields after the OS are
                            // ignored, and that a name containing ':' is cut at the first colon.
                            string LparDataText = sr.ReadLine();
                            string[] LparHead = LparDataText.Split(':');
                            if (LparHead[0].Length != 6)
                            {//LPAR表記が正しくない
                                VirtLog.MdaTrace(LogLevel.Error, "LPAR str err. LPAR=" + LparDataText);
                                continue;
                            }
                            int tempInt;
                            // Only the two characters after the first four are checked, for
                            // example "07" in "LPAR07". The first four characters are never
                            // compared with "LPAR".
                            if (!int.TryParse(LparHead[0].Substring(4, 2), out tempInt))
                            {//LPAR_Noが数値以外
                                VirtLog.MdaTrace(LogLevel.Warning, "LparNo Err. LparNo= " + LparHead[0]);
                                continue;
                            }
                            // The dictionary lives for the whole call, not for one folder, and
                            // Dictionary.Add throws on a key that is already present. A repeated
                            // LPARnn line therefore ends the whole run through the run method's
                            // catch.
                            if (LparHead.Count() >= 3)
                            {
                                // Stores name and OS under the full key, for example "LPAR03".
                                // getLparNameAndOSName rebuilds exactly this key from a bare LPAR
                                // number.
                                LparHeadDataDic.Add(LparHead[0], new string[] { LparHead[1], LparHead[2] });
                            }
                        }
                    }
                }
                #endregion
                //指定したフォーマットに沿ってファイル出力
                List<string> HistFileNameList = new List<string>();//output対象のファイル名
                List<string> ColorNameList = new List<string>(); // 色設定ファイル名
                // Format1 keeps the raw history files. These lists name the settings and color
                // files that are copied after the log types are handled.
                if (LogFormat == "Format1")
                {
                    //ファイル名指定
                    HistFileNameList.Add("LparName.csv");
                    // These three settings files are copied from the day folder itself, after all
                    // log types are done.
                    HistFileNameList.Add("GroupName.csv");
                    HistFileNameList.Add("ThresholdSetting.csv");

                    ColorNameList.Add("LClr.nmc");
                    ColorNameList.Add("PClr.nmc");
                    ColorNameList.Add("GClr.nmc");
                    ColorNameList.Add("NClr.nmc");
                    ColorNameList.Add("HClr.nmc");
                    ColorNameList.Add("SClr.nmc");
                    ColorNameList.Add("OClr.nmc");


                }
                // Always 0 here. It is passed through to GetMonLogFile on every read.
                UInt32 maxPosition = 0;
                // LogTypeIdx 0..3 gives the bit values 1, 2, 4 and 8 via Math.Pow. Each bit set in
                // LogTarget selects one log type for this folder.
                for (int LogTypeIdx = 0; LogTypeIdx < 4; LogTypeIdx++)//Interval、5Min、1Hour、User
                {
                    //終了ボタン押下判定
                    if (_DoStop == true)
                    {
                        return;
                    }
                    // Math.Pow returns a double. The casts to int give exactly 1, 2, 4 and 8 for
                    // these small exponents, so the bit tests and branch choices below compare
                    // reliably.
                    double LogTypeValue = Math.Pow(2, LogTypeIdx);//資源の種類
                    // Becomes the file-name suffix for this log type, for example "_Interval" or
                    // "_5Minutes". It is set in every branch below.
                    string ParmName = "";
                    if ((LogTarget & (int)LogTypeValue) == (int)LogTypeValue)
                    {
                        string[] TargetFileName;
                        string[] fileNames;
                        // Each branch sets the file set, the file-type enum used by row filtering
                        // (mlf), the file-name suffix and the seconds display together. A new log
                        // type needs all four.
                        if((int)LogTypeValue == 1)
                        {
                            // getIntervalFileName returns full paths inside this day folder. The
                            // matching fileNames array supplies, at the same indexes, the names
                            // used as copy targets in the working folder.
                            TargetFileName = MonitorManage.getIntervalFileName(MonitorLogFileType.Interval, LogDirInfo.FullName);
                            fileNames = MonitorManage.intervalFileName;
                            mlf = MonitorLogFileType.Interval;
                            ParmName = "_Interval";
                            SecondViewEnable = true;
                        }else if((int)LogTypeValue == 2)
                        {
                            TargetFileName = MonitorManage.getIntervalFileName(MonitorLogFileType.Min5Ave, LogDirInfo.FullName);
                            fileNames = MonitorManage.fiveMinAveFileName;
                            mlf = MonitorLogFileType.Min5Ave;
                            ParmName = "_5Minutes";
                            // SecondViewEnable false, here and for 1Hour, lets the writers drop
                            // the seconds when ABkSetting.Second is off. Interval and User keep
                            // their seconds whatever that setting is.
                            SecondViewEnable = false;
                        }
                        else if ((int)LogTypeValue == 4)
                        {
                            TargetFileName = MonitorManage.getIntervalFileName(MonitorLogFileType.HourAve, LogDirInfo.FullName);
                            fileNames = MonitorManage.oneHourAveFileName;
                            mlf = MonitorLogFileType.HourAve;
                            ParmName = "_1Hour";
                            SecondViewEnable = false;
                        }
                        else
                        {
                            // Reached only when the bit is 8, because the loop index stops at 3.
                            TargetFileName = MonitorManage.getIntervalFileName(MonitorLogFileType.UserAve, LogDirInfo.FullName);
                            fileNames = MonitorManage.userAveFileName;
                            mlf = MonitorLogFileType.UserAve;
                            ParmName = "_User";
                            SecondViewEnable = true;
                        }
                        // DiffFile writes a separate file set per folder, so every resource's
                        // header has to be written again for the new files.
                        if (ABkSetting.FileType == "DiffFile")
                        {
                            CPUIntervalColumnWriteFlg = true;
                            NICIntervalColumnWriteFlg = true;
                            HBAIntervalColumnWriteFlg = true;
                            CPU5MinColumnWriteFlg = true;
                            NIC5MinColumnWriteFlg = true;
                            HBA5MinColumnWriteFlg = true;
                            CPU1HourColumnWriteFlg = true;
                            NIC1HourColumnWriteFlg = true;
                            HBA1HourColumnWriteFlg = true;
                            CPUUserColumnWriteFlg = true;
                            NICUserColumnWriteFlg = true;
                            HBAUserColumnWriteFlg = true;
                        }

                        // Format1 handles each log type once per folder by copying whole files.
                        // The hour loop is used only by the Format2 branch.
                        if (LogFormat == "Format1")
                        {
                            #region Format1
                            // In this method the bits of ABkSetting.Mode select resources: 0x01
                            // CPU/LPAR, 0x02 NIC, 0x04 HBA. The indexes into TargetFileName and
                            // fileNames follow the order returned by
                            // MonitorManage.getIntervalFileName.
                            if ((LogBackUpMode & 0x01) == 0x01)
                            {//記録選択
                                //文字色定義ファイル
                                if (File.Exists(TargetFileName[0]))
                                {
                                    // Copies keep the source file name from fileNames and
                                    // overwrite a file of the same name in the working folder.
                                    File.Copy(TargetFileName[0], CreateDirName + "\\" + fileNames[0], true);
                                }
                                //コア使用率色ファイル
                                if (File.Exists(TargetFileName[1]))
                                {
                                    File.Copy(TargetFileName[1], CreateDirName + "\\" + fileNames[1], true);
                                }
                                //グループコア使用率色ファイル
                                if (File.Exists(TargetFileName[2]))
                                {
                                    File.Copy(TargetFileName[2], CreateDirName + "\\" + fileNames[2], true);
                                }
                                //NIC インタバールサマリ色定義ファイル
                                if (File.Exists(TargetFileName[3]))
                                {
                                    File.Copy(TargetFileName[3], CreateDirName + "\\" + fileNames[3], true);
                                }
                                //HBA インタバールサマリ色定義ファイル
                                if (File.Exists(TargetFileName[4]))
                                {
                                    File.Copy(TargetFileName[4], CreateDirName + "\\" + fileNames[4], true);
                                }
                                //HBA インタバールサマリ色定義ファイル
                                if (File.Exists(TargetFileName[5]))
                                {
                                    File.Copy(TargetFileName[5], CreateDirName + "\\" + fileNames[5], true);
                                }
                                //しきい値色定義ファイル
                                if (File.Exists(TargetFileName[10]))
                                {
                                    // Indexes 6 to 9 belong to the NIC and HBA branches below, so
                                    // eight of the twelve files follow Mode bit 0x01.
                                    // getIntervalFileName must return at least twelve entries for
                                    // these indexes.
                                    File.Copy(TargetFileName[10], CreateDirName + "\\" + fileNames[10], true);
                                }
                                //インベントリ２
                                if (File.Exists(TargetFileName[11]))
                                {
                                    File.Copy(TargetFileName[11], CreateDirName + "\\" + fileNames[11], true);
                                }
                            }
                            if ((LogBackUpMode & 0x02) == 0x02)
                            {//NIC選択
                                //NICサマリ
                                if (File.Exists(TargetFileName[6]))
                                {
                                    // With Mode 0x01 alone, the NIC files are not copied at all,
                                    // even when they exist in the day folder.
                                    File.Copy(TargetFileName[6], CreateDirName + "\\" + fileNames[6], true);
                                }
                                //NIC-LPAR情報
                                if (File.Exists(TargetFileName[7]))
                                {
                                    File.Copy(TargetFileName[7], CreateDirName + "\\" + fileNames[7], true);
                                }
                            }
                            if ((LogBackUpMode & 0x04) == 0x04)
                            {//HBA選択
                                //HBAサマリ
                                if (File.Exists(TargetFileName[8]))
                                {
                                    // HBA files follow Mode bit 0x04 in the same way. Example:
                                    // Mode 0x07 copies all twelve indexed files when they exist.
                                    File.Copy(TargetFileName[8], CreateDirName + "\\" + fileNames[8], true);
                                }
                                //HBA-LPAR情報
                                if (File.Exists(TargetFileName[9]))
                                {
                                    File.Copy(TargetFileName[9], CreateDirName + "\\" + fileNames[9], true);
                                }
                            }
                            // Format1 copies whole day files, so one folder counts as the 24
                            // hourly units assumed by FindTargetFolders.
                            OperatedFileCount = OperatedFileCount + 24;
                            #endregion
                        }
                        else
                        {
                            #region Format2
                            // Format2 reads and writes one hour at a time, offset i hours from
                            // StartDate, so each read covers a bounded slice of data.
                            for (int i = 0; i < 24; i++)
                            {
                                //終了ボタン押下判定
                                if (_DoStop == true)
                                {
                                    return;
                                }
                                //対象時間取得
                                DateTime TempStartDate = StartDate;
                                // Example: start 08:30 and i = 2 give a slice from 10:30:00 to
                                // 11:29:59. Each slice starts i hours after StartDate and ends 59
                                // minutes 59 seconds later.
                                DateTime TempEndDate = TempStartDate;
                                //対象データ取得用
                                TempStartDate = TempStartDate + new TimeSpan(i, 0, 0);
                                TempEndDate = TempEndDate + new TimeSpan(i, 59, 59);
                                //対象データ取得
                                if (StartDate > TempStartDate)
                                {//取得開始日時より過去の時間かどうか
                                    continue;
                                }
                                // The last hour is cut to the TargetTime minutes. Example:
                                // TargetTime 05:30 gives EndDate = StartDate+5:30:59. At i=5 the
                                // end 5:59:59 becomes 5:30:59, which equals EndDate and is kept.
                                // At i=6 the end 6:30:59 is still past EndDate, so the loop stops.
                                if (EndDate < TempEndDate)
                                {
                                    TempEndDate = TempEndDate - new TimeSpan(0, 59, 0);
                                    TempEndDate = TempEndDate + new TimeSpan(0, TargetMin, 0);
                                    if (EndDate < TempEndDate)
                                    {//取得終了日時より未来の時間かどうか
                                        // With TargetTime 23:59 no slice is ever trimmed, so all
                                        // 24 hours run. With 00:00 only the first slice survives,
                                        // cut to StartDate plus 59 seconds.
                                        break;
                                    }
                                }
                                MonitorManage.StDataStruct tempStDataStruct;
                                
                                // A slice ending at 23:59:59 is pushed to 00:00:00 of the next
                                // day. The branch at line 534 then still reads it from the current
                                // folder instead of the next-day folder.
                                if (TempEndDate.Hour == 23)
                                {
                                    if(TempEndDate.Minute == 59)
                                    {
                                        if(TempEndDate.Second == 59)
                                        {
                                            // Only an end of exactly 23:59:59 is moved forward. A
                                            // trimmed end such as 23:30:59 stays on the same day.
                                            TempEndDate = TempEndDate.AddSeconds(1);
                                        }
                                    }
                                }
                                // Example with start 08:30: at i = 15 the slice runs from 23:30:00
                                // to 00:29:59, so its end falls on the next day and is not
                                // midnight. It is therefore read from the next entry of
                                // LogDirLists. Only the Day values are compared.
                                Boolean availDataFlg = false;
                                // Slices that end on StartDate's day are read from this folder.
                                // The else branch handles slices that run past midnight when the
                                // start time is not 00:00.
                                if (StartDate.Day == TempEndDate.Day)
                                {
                                    //フォルダ内のファイル参照
                                    MonitorManage.GetMonLogFile(out tempStDataStruct, LogDirInfo, TargetFileName,
                                                                true, TempStartDate, TempEndDate, out availDataFlg, false, maxPosition,LogBackUpMode);
                                }
                                else
                                {
                                    // Example: start 05:00, i = 18 ends at 23:59:59, which is
                                    // moved to midnight above. It is then still read from the
                                    // current folder.
                                    if (TempEndDate.Hour == 0 && TempEndDate.Minute == 0 && TempEndDate.Second == 0)
                                    {
                                        MonitorManage.GetMonLogFile(out tempStDataStruct, LogDirInfo, TargetFileName,
                                                                true, TempStartDate, TempEndDate, out availDataFlg, false, maxPosition,LogBackUpMode);
                                    }
                                    else
                                    {
                                        // A slice that spans midnight is read from the next entry
                                        // in LogDirLists. This assumes that entry is the following
                                        // day. For the last folder the slice is left empty, and
                                        // each writer then writes at most its header.
                                        if (LogDirLists.Count() > LogDirIDX + 1)
                                        {
                                            //自分のフォルダと次日のフォルダを参照
                                            DirectoryInfo NextLogDirInfo = LogDirLists[LogDirIDX + 1];
                                            VirtLog.MhoTrace(LogLevel.Info, "Now Directory: " + LogDirInfo.FullName + "Next Day Directory: " + NextLogDirInfo.FullName);
                                            // The next-day paths are built with mlf, which was set
                                            // above for this log type, so both days read the same
                                            // kind of file.
                                            string[] NextDayFileName = MonitorManage.getIntervalFileName(mlf, NextLogDirInfo.FullName);
                                            MonitorManage.GetMonLogFile(out tempStDataStruct, NextLogDirInfo, NextDayFileName,
                                                                        true, TempStartDate, TempEndDate, out availDataFlg, false, maxPosition,LogBackUpMode);
                                        }
                                        else
                                        {
                                            tempStDataStruct = new MonitorManage.StDataStruct();
                                        }
                                    }
                                }
                                VirtLog.MhoTrace(LogLevel.Info, "Read History Start Time: " + TempStartDate +
                                                                    " Read History End Time: " + TempEndDate +
                                                                    " LogType: " + LogTypeValue);
                                //CSV作成
                                string CPUcsvFileHeadPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_SYSTEM_CPU" + ParmName;
                                // The name has no hour part, so every hour slice of a run appends
                                // to the same file. The header flags make sure only the first
                                // append carries the column line.
                                if(!string.IsNullOrEmpty(ABkSetting.Name))
                                {
                                    CPUcsvFileHeadPath = CPUcsvFileHeadPath + "_" + ABkSetting.Name + ".csv";
                                }
                                else
                                {
                                    CPUcsvFileHeadPath += ".csv";
                                }
                                // Format1 writes to the fixed raw file names instead.
                                if (LogFormat == "Format1")
                                {
                                    CPUcsvFileHeadPath = CreateDirName + "\\" + fileNames[0];
                                }
                                // The header flag is chosen per log type, so each type's file gets
                                // its own header once.
                                Boolean ColumnWriteFlg = false;
                                if ((int)LogTypeValue == 1)
                                {
                                    ColumnWriteFlg = CPUIntervalColumnWriteFlg;
                                }else if((int)LogTypeValue == 2)
                                {
                                    ColumnWriteFlg = CPU5MinColumnWriteFlg;
                                }else if((int)LogTypeValue == 4)
                                {
                                    ColumnWriteFlg = CPU1HourColumnWriteFlg;
                                }
                                else
                                {
                                    ColumnWriteFlg = CPUUserColumnWriteFlg;
                                }
                                // The SYSTEM_CPU file is written for every selected log type
                                // whatever Mode says. Only the LPAR-group, NIC and HBA files
                                // depend on Mode bits.
                                CreateSysHeadCSV(tempStDataStruct, CPUcsvFileHeadPath, LogFormat,ColumnWriteFlg);
                                // Clearing the CPU flag here does not affect the LPAR writers
                                // below, because they receive the value already copied into
                                // ColumnWriteFlg. In the same slice they still write their
                                // headers.
                                if (ABkSetting.FileType == "OneFile")
                                {
                                    if ((int)LogTypeValue == 1)
                                    {
                                        CPUIntervalColumnWriteFlg = false;
                                    }
                                    else if ((int)LogTypeValue == 2)
                                    {
                                        CPU5MinColumnWriteFlg = false;
                                    }
                                    else if ((int)LogTypeValue == 4)
                                    {
                                        CPU1HourColumnWriteFlg = false;
                                    }
                                    else
                                    {
                                        CPUUserColumnWriteFlg = false;
                                    }
                                }
                                if ((LogBackUpMode & 0x01) == 0x01)
                                {//記録選択
                                    //終了ボタン押下判定
                                    if (_DoStop == true)
                                    {
                                        return;
                                    }
                                    // These four files share the CPU flag for their type. In the
                                    // slice where the SYSTEM_CPU header is written, all five
                                    // CPU-related files get their headers together.
                                    string LparCPUcsvFileLParPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_LPAR_CPU" + ParmName;
                                    string LparCPUcsvFileDataPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_LOGICAL_CPU" + ParmName;
                                    string LparCPUcsvFilePhyGroupPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_PHYSICAL_GROUP" + ParmName;
                                    string LparCPUcsvFileGroupPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_LOGICAL_GROUP" + ParmName;
                                    if(!string.IsNullOrEmpty(ABkSetting.Name))
                                    {
                                        LparCPUcsvFileLParPath = LparCPUcsvFileLParPath + "_" + ABkSetting.Name + ".csv";
                                        LparCPUcsvFileDataPath = LparCPUcsvFileDataPath + "_" + ABkSetting.Name + ".csv";
                                        LparCPUcsvFilePhyGroupPath = LparCPUcsvFilePhyGroupPath + "_" + ABkSetting.Name + ".csv";
                                        LparCPUcsvFileGroupPath = LparCPUcsvFileGroupPath + "_" + ABkSetting.Name + ".csv";
                                    }
                                    else
                                    {
                                        LparCPUcsvFileLParPath += ".csv";
                                        LparCPUcsvFileDataPath += ".csv";
                                        LparCPUcsvFilePhyGroupPath += ".csv";
                                        LparCPUcsvFileGroupPath += ".csv";
                                    }
                                    if (LogFormat == "Format1")
                                    {
                                        LparCPUcsvFileLParPath = CreateDirName + "\\" + fileNames[1];
                                        LparCPUcsvFileDataPath = CreateDirName + "\\" + fileNames[2];
                                        LparCPUcsvFilePhyGroupPath = CreateDirName + "\\" + fileNames[4];
                                        LparCPUcsvFileGroupPath = CreateDirName + "\\" + fileNames[5];
                                    }
                                    // The three LPAR-based writers take LparHeadDataDic for the
                                    // name and OS columns. CreatePhyGroupCSV takes no dictionary
                                    // because its rows carry no LPAR number.
                                    CreateLparHeadCSV(tempStDataStruct, LparCPUcsvFileLParPath, LparHeadDataDic, LogFormat,ColumnWriteFlg);
                                    CreateLparDataCSV(tempStDataStruct, LparCPUcsvFileDataPath, LparHeadDataDic, LogFormat,ColumnWriteFlg);
                                    CreatePhyGroupCSV(tempStDataStruct, LparCPUcsvFilePhyGroupPath, LogFormat,ColumnWriteFlg);
                                    CreateLogGroupCSV(tempStDataStruct, LparCPUcsvFileGroupPath, LparHeadDataDic, LogFormat,ColumnWriteFlg);

                                    // OneFile keeps appending to the same files across days, so
                                    // the header flag is cleared after the first write and stays
                                    // cleared for the rest of the run.
                                    if(ABkSetting.FileType == "OneFile")
                                    {
                                        if ((int)LogTypeValue == 1)
                                        {
                                            CPUIntervalColumnWriteFlg = false;
                                        }
                                        else if ((int)LogTypeValue == 2)
                                        {
                                            CPU5MinColumnWriteFlg = false;
                                        }
                                        else if ((int)LogTypeValue == 4)
                                        {
                                            CPU1HourColumnWriteFlg = false;
                                        }
                                        else
                                        {
                                            CPUUserColumnWriteFlg = false;
                                        }
                                    }
                                    //終了ボタン押下判定
                                    if (_DoStop == true)
                                    {
                                        return;
                                    }
                                }
                                if ((LogBackUpMode & 0x02) == 0x02)
                                {//NIC選択
                                    //終了ボタン押下判定
                                    if (_DoStop == true)
                                    {
                                        return;
                                    }
                                    string NICcsvFilePhyNICPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_PHYSICAL_NIC"+ ParmName;
                                    string NICcsvFileLogNICPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_LOGICAL_NIC"+ ParmName;
                                    if(!string.IsNullOrEmpty(ABkSetting.Name))
                                    {
                                        NICcsvFilePhyNICPath = NICcsvFilePhyNICPath + "_" + ABkSetting.Name + ".csv";
                                        NICcsvFileLogNICPath = NICcsvFileLogNICPath + "_" + ABkSetting.Name + ".csv";
                                    }else
                                    {
                                        NICcsvFilePhyNICPath += ".csv";
                                        NICcsvFileLogNICPath += ".csv";
                                    }
                                    if (LogFormat == "Format1")
                                    {
                                        NICcsvFilePhyNICPath = CreateDirName + "\\" + fileNames[6];
                                        NICcsvFileLogNICPath = CreateDirName + "\\" + fileNames[7];
                                    }
                                    // The NIC pair has its own flag for each type. Its header
                                    // decision does not depend on whether the CPU files already
                                    // had one.
                                    Boolean localColumnWriteFlg = false;
                                    if ((int)LogTypeValue == 1)
                                    {
                                        localColumnWriteFlg = NICIntervalColumnWriteFlg;
                                    }
                                    else if ((int)LogTypeValue == 2)
                                    {
                                        localColumnWriteFlg = NIC5MinColumnWriteFlg;
                                    }
                                    else if ((int)LogTypeValue == 4)
                                    {
                                        localColumnWriteFlg = NIC1HourColumnWriteFlg;
                                    }
                                    else
                                    {
                                        localColumnWriteFlg = NICUserColumnWriteFlg;
                                    }
                                    // Both NIC files receive the same flag, so they get their
                                    // headers in the same slice.
                                    CreatePhyNicCSV(tempStDataStruct, NICcsvFilePhyNICPath, LogFormat,localColumnWriteFlg);
                                    CreateLogNicCSV(tempStDataStruct, NICcsvFileLogNICPath, LparHeadDataDic, LogFormat,localColumnWriteFlg);
                                    //終了ボタン押下判定
                                    if (_DoStop == true)
                                    {
                                        return;
                                    }

                                    // In OneFile mode, once the NIC flag is cleared it stays
                                    // cleared for the rest of the run, because only the run
                                    // methods set these flags back to true.
                                    if (ABkSetting.FileType == "OneFile")
                                    {
                                        if ((int)LogTypeValue == 1)
                                        {
                                            NICIntervalColumnWriteFlg = false;
                                        }
                                        else if ((int)LogTypeValue == 2)
                                        {
                                            NIC5MinColumnWriteFlg = false;
                                        }
                                        else if ((int)LogTypeValue == 4)
                                        {
                                            NIC1HourColumnWriteFlg = false;
                                        }
                                        else
                                        {
                                            NICUserColumnWriteFlg = false;
                                        }
                                    }
                                }
                                if ((LogBackUpMode & 0x04) == 0x04)
                                {//HBA選択
                                    //終了ボタン押下判定
                                    if (_DoStop == true)
                                    {
                                        return;
                                    }
                                    string HBAcsvFilePhyHBAPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_PHYSICAL_HBA"+ ParmName;
                                    string HBAcsvFileLogHBAPath = CreateDirName + "\\" + ViewHvmIdText + "_" + ViewStrinsFileName + "_LOGICAL_HBA"+ ParmName;
                                    if(!string.IsNullOrEmpty(ABkSetting.Name))
                                    {
                                        HBAcsvFilePhyHBAPath = HBAcsvFilePhyHBAPath + "_" + ABkSetting.Name + ".csv";
                                        HBAcsvFileLogHBAPath = HBAcsvFileLogHBAPath + "_" + ABkSetting.Name + ".csv";
                                    }
                                    else
                                    {
                                        HBAcsvFilePhyHBAPath += ".csv";
                                        HBAcsvFileLogHBAPath += ".csv";
                                    }
                                    if (LogFormat == "Format1")
                                    {
                                        HBAcsvFilePhyHBAPath = CreateDirName + "\\" + fileNames[8];
                                        HBAcsvFileLogHBAPath = CreateDirName + "\\" + fileNames[9];
                                    }
                                    // The HBA pair follows the same rule as the NIC pair, using
                                    // its own flag for each type.
                                    Boolean localColumnWriteFlg = false;
                                    if ((int)LogTypeValue == 1)
                                    {
                                        localColumnWriteFlg = HBAIntervalColumnWriteFlg;
                                    }
                                    else if ((int)LogTypeValue == 2)
                                    {
                                        localColumnWriteFlg = HBA5MinColumnWriteFlg;
                                    }
                                    else if ((int)LogTypeValue == 4)
                                    {
                                        localColumnWriteFlg = HBA1HourColumnWriteFlg;
                                    }
                                    else
                                    {
                                        localColumnWriteFlg = HBAUserColumnWriteFlg;
                                    }
                                    // Both HBA writers receive the same slice data that the CPU
                                    // and NIC writers used, so all files for one hour come from a
                                    // single read.
                                    CreatePhyHbaCSV(tempStDataStruct, HBAcsvFilePhyHBAPath, LogFormat,localColumnWriteFlg);
                                    CreateLogHbaCSV(tempStDataStruct, HBAcsvFileLogHBAPath, LparHeadDataDic, LogFormat,localColumnWriteFlg);
                                    //終了ボタン押下判定
                                    if (_DoStop == true)
                                    {
                                        return;
                                    }
                                    if (ABkSetting.FileType == "OneFile")
                                    {
                                        if ((int)LogTypeValue == 1)
                                        {
                                            HBAIntervalColumnWriteFlg = false;
                                        }
                                        else if ((int)LogTypeValue == 2)
                                        {
                                            HBA5MinColumnWriteFlg = false;
                                        }
                                        else if ((int)LogTypeValue == 4)
                                        {
                                            HBA1HourColumnWriteFlg = false;
                                        }
                                        else
                                        {
                                            HBAUserColumnWriteFlg = false;
                                        }
                                    }
                                }
                                // In DiffFile mode all flags are cleared after the first hour, so
                                // later hours of the same day append without headers. Line 394
                                // sets them again for the next folder.
                                if (ABkSetting.FileType == "DiffFile")
                                {
                                    CPUIntervalColumnWriteFlg = false;
                                    NICIntervalColumnWriteFlg = false;
                                    HBAIntervalColumnWriteFlg = false;
                                    CPU5MinColumnWriteFlg = false;
                                    NIC5MinColumnWriteFlg = false;
                                    HBA5MinColumnWriteFlg = false;
                                    CPU1HourColumnWriteFlg = false;
                                    NIC1HourColumnWriteFlg = false;
                                    HBA1HourColumnWriteFlg = false;
                                    CPUUserColumnWriteFlg = false;
                                    NICUserColumnWriteFlg = false;
                                    HBAUserColumnWriteFlg = false;
                                }
                                // The hour's data is released and a collection is forced before
                                // the next read, which keeps memory use bounded over 24 reads per
                                // type.
                                tempStDataStruct = null;
                                // One unit per hour slice. Slices skipped by continue or cut off
                                // by break are never counted, so the count can end below
                                // TargetFileCount.
                                OperatedFileCount++;
                                GC.Collect();
                            }
                            #endregion
                        }
                    }
                }
                if(LogFormat == "Format1")
                {
                    #region Format1 設定ファイル取得
                    // The settings files are copied into the working folder before it is renamed,
                    // so they become part of the finished day folder.
                    string OriginPath = LogDirInfo.FullName;
                    //設定ファイル
                    for (int i=0; i < HistFileNameList.Count; i++)
                    {
                        //フルパス
                        string CopyFromFile = OriginPath + "\\" + HistFileNameList[i];
                        if (File.Exists(CopyFromFile))
                        {
                            // The copy keeps the file name and overwrites a file of the same name
                            // in the working folder.
                            File.Copy(CopyFromFile, CreateDirName + "\\" + HistFileNameList[i], true);
                        }
                    }
                    //色設定ファイル
                    for (int i = 0; i < ColorNameList.Count; i++)
                    {
                        // Color files come from the history root, not the day folder, and go to
                        // BackUpPath rather than the working folder. Each day overwrites them.
                        string ColorFile = HistoryLogPath + "\\" + ColorNameList[i];
                        if (File.Exists(ColorFile))
                        {
                            File.Copy(ColorFile, BackUpPath + "\\" + ColorNameList[i], true);
                        }
                    }
                    #endregion
                }
                // The day's working folder is renamed to the folder's own yyyyMMdd name only after
                // all its files are written. A stop or exception leaves the "~" name, marking the
                // output as incomplete.
                if (ABkSetting.FileType == "DiffFile")
                {
                    // When CreateSuccessFolder returns false, the "~" working folder keeps its
                    // name and the loop moves on to the next folder.
                    CreateSuccessFolder(Path, RenameDir);
                }
            } //foreach (FolderLists)
        }

        /// <summary>
        /// リソースログ出力処理
        /// </summary>
        public void RunManualBackUp()
        {
            // Call order: assign ABkSetting, optionally set StartDate and EndDate, optionally call
            // FindTargetFolders for a progress total, then call this method. Any Exception other
            // than ThreadAbortException is logged, stored in ErrorMsg and ends the run, and any
            // "~" working folder is left behind.
            try
            {
                //Format1の場合、固定値
                if (ABkSetting.Format == "Format1")
                {
                    // Format1 copies whole day files, so the window is forced to the full day and
                    // to one folder per day. This overwrites the caller's setting object.
                    ABkSetting.LogStartTime = "00:00";
                    ABkSetting.TargetTime = "23:59";
                    ABkSetting.FileType = "DiffFile";
                }
                // Resets the header state left by an earlier run on the same instance.
                CPUIntervalColumnWriteFlg = true;
                NICIntervalColumnWriteFlg = true;
                HBAIntervalColumnWriteFlg = true;
                CPU5MinColumnWriteFlg = true;
                NIC5MinColumnWriteFlg = true;
                HBA5MinColumnWriteFlg = true;
                CPU1HourColumnWriteFlg = true;
                NIC1HourColumnWriteFlg = true;
                HBA1HourColumnWriteFlg = true;
                CPUUserColumnWriteFlg = true;
                NICUserColumnWriteFlg = true;
                HBAUserColumnWriteFlg = true;

                // The header flags above are reset before anything is written, so even the first
                // file of this run starts with its column line.
                VirtLog.MhoTrace(LogLevel.Info, "Manual Backup Start. Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                // Progress restarts at 0. TargetFileCount is not reset here.
                OperatedFileCount = 0;
                //処理開始時間取得
                DateTime start = DateTime.Now;
                //バックアップ開始日時
                FileNameBackupStartTime = start.ToString("yyyyMMdd");
                // Example: LogStartTime "08:30" gives "yyyyMMdd_0830" after the colon is removed.
                FileNameBackupStartTime = FileNameBackupStartTime + "_" + ABkSetting.LogStartTime;
                //フォルダ生成では：が利用不可なので、"_"区切りフォルダを作成する。そのため、取得用時間から：を抜く
                FileNameBackupStartTime = FileNameBackupStartTime.Replace(":", "");
                #region LogStartTime
                // The parsed values are not range-checked here. The DateTime constructor further
                // down throws for an hour above 23 or a minute above 59, and that ends the run
                // through the catch.
                int targetStartHour;
                int targetStartMin;
                string[] ABkSettingStartArry = ABkSetting.LogStartTime.Split(':');
                // "HH:mm" is expected. A wrong shape, or parts that are not numbers, fall back to
                // 00:00 instead of failing the run.
                if (ABkSettingStartArry.Count() == 2)
                {
                    if (!int.TryParse(ABkSettingStartArry[0], out targetStartHour))
                    {
                        targetStartHour = 0;
                    }
                    if(!int.TryParse(ABkSettingStartArry[1],out targetStartMin))
                    {
                        targetStartMin = 0;
                    }
                }else
                {
                    VirtLog.MdaTrace(LogLevel.Warning, "LogStartTime Error. LogStartTime: " + ABkSetting.LogStartTime);
                    targetStartHour = 0;
                    targetStartMin = 0;
                }
                #endregion
                #region TargetTime
                // Unlike the start hour, the duration hour only goes into a TimeSpan. A value of
                // 24 or more is accepted and stretches EndDate past one day.
                int targetEndHour;
                string[] ABkSettingTargetArry = ABkSetting.TargetTime.Split(':');
                // TargetTime is a duration added to the start time, not a time of day. Example:
                // start 08:30 with TargetTime 23:59 runs to 08:29:59 on the next day.
                if (ABkSettingTargetArry.Count() == 2)
                {
                    if (!int.TryParse(ABkSettingTargetArry[0], out targetEndHour))
                    {
                        targetEndHour = 0;
                    }
                    // TargetMin is stored in the field because the hour loop in
                    // GetLogAndBackupMain uses it to trim the last slice.
                    if (!int.TryParse(ABkSettingTargetArry[1], out TargetMin))
                    {
                        TargetMin = 0;
                    }
                }
                else
                {
                    VirtLog.MdaTrace(LogLevel.Warning, "TargetTime Error. TargetTime: " + ABkSetting.TargetTime);
                    targetEndHour = 0;
                    TargetMin = 0;
                }
                #endregion
                // The source folder uses LogFolderHvmId while the backup folder uses ViewHvmId, so
                // the two folder names can differ for the same HvmIp.
                string HvmDir = MonitorManage.GetHvmFolderName(HvmIp, LogFolderHvmId);
                string LogDirPath = CurLogDir + "\\" + HvmDir;
                //バックアップ先
                string ViewHvmDir = MonitorManage.GetHvmFolderName(HvmIp, ViewHvmId);
                // A trailing "\<ViewHvmDir>" is removed before it is appended, so a path that
                // already ends with it is not nested twice. The folder name is used as a
                // regular-expression pattern here.
                BackUpPath = System.Text.RegularExpressions.Regex.Replace(BackUpPath, @"\\" + ViewHvmDir + "$", "");//文字置換
                BackUpPath = BackUpPath + "\\" + ViewHvmDir;
                //バックアップ時のデータ格納フォルダ
                DirectoryInfo BackUpDir = new DirectoryInfo(BackUpPath);
                // Creating the backup folder happens before the history folder is checked, so an
                // empty backup folder can exist after a run that returned early.
                if (!BackUpDir.Exists)
                {
                    VirtLog.MhoTrace(LogLevel.Info, "Directory Create. Path: " + BackUpDir.FullName);
                    BackUpDir.Create();
                }
                //メインフォルダ格納
                DirectoryInfo dirinfo = new DirectoryInfo(LogDirPath);
                if (!dirinfo.Exists)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryDir Not Exists : \n" +
                                                    "FilePath=" + dirinfo.FullName + "\n" +
                                                    VirtLog._FncLine());
                    // This return leaves ErrorMsg unchanged and writes only the warning, without
                    // the end-of-run trace.
                    return;
                }
                DirectoryInfo[] LogDirLists = dirinfo.GetDirectories();
                if (LogDirLists.Count() == 0)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryFile Not Exists : \n" +
                                                    "DirPath=" + dirinfo.FullName + "\n" +
                                                    VirtLog._FncLine());
                    return;
                }
                string TempStarttime, TempEndtime;
                //期間指定がない場合、全体を指定する
                if (StartDate == DateTime.MinValue || EndDate == DateTime.MaxValue)
                {
                    // The first and last entries of LogDirLists give the range ends. If a name
                    // fails to parse, TryParse sets that field to DateTime.MinValue.
                    TempStarttime = LogDirLists[0].Name;
                    TempEndtime = LogDirLists[LogDirLists.Count() - 1].Name;

                    TempStarttime = TempStarttime.Insert(6, "/");
                    TempStarttime = TempStarttime.Insert(4, "/");
                    TempEndtime = TempEndtime.Insert(6, "/");
                    TempEndtime = TempEndtime.Insert(4, "/");

                    DateTime.TryParse(TempStarttime, out StartDate);
                    DateTime.TryParse(TempEndtime, out EndDate);
                }
                // Whole days between the two dates. The loop runs Count+1 times so that both end
                // days are included. Example: 3 days apart gives 4 iterations.
                int Count = (EndDate - StartDate).Days;
                // This string stays empty in DiffFile mode, where it is not used.
                string StartDateString = "";
                // OneFile puts all days into one working folder named after the run day, created
                // once before the loop.
                if (ABkSetting.FileType == "OneFile")
                {
                    // The OneFile folder is named from the run day, not from any log day. A second
                    // OneFile run on the same day reuses "~1_" if the first one finished, and its
                    // rename moves the first result to "~bak1_<day>".
                    StartDateString = start.ToString("yyyyMMdd");
                    CreateDirName = CreateWriteFolder(StartDateString);
                    if (string.IsNullOrEmpty(CreateDirName))
                    {
                        VirtLog.MhoTrace(LogLevel.Error, "Create ~Directory Error. Day: " + StartDateString);
                        return;
                    }
                }
                // StartDate is shifted only after Count has been computed, so Count depends only
                // on the caller's dates. Example: a StartDate at midnight with start 08:30 gives a
                // first window beginning at 08:30 of that day.
                StartDate = StartDate + new TimeSpan(targetStartHour, targetStartMin, 0);
                // The per-day start keeps the configured time of day. Each iteration adds one
                // calendar day and derives the day's EndDate from TargetTime plus 59 seconds.
                DateTime StartTime = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, targetStartHour, targetStartMin, 0);

                for (int s = 0; s <= Count; s++)
                {
                    //終了ボタン押下判定
                    if (_DoStop == true)
                    {
                        return;
                    }
                    // StartDate and EndDate are overwritten for each day because
                    // GetLogAndBackupMain reads them as fields. After the run they hold the last
                    // day's window.
                    StartDate = StartTime;
                    // Example: start 08:30 with TargetTime 05:30 gives a window from 08:30:00 to
                    // 14:00:59 each day.
                    EndDate = StartDate + new TimeSpan(targetEndHour, TargetMin, 59);
                    GetLogAndBackupMain(LogDirLists, ABkSetting, LogDirPath);
                    StartTime += new TimeSpan(1, 0, 0, 0);

                }
                //終了ボタン押下判定
                if (_DoStop == true)
                {
                    return;
                }
                // The single OneFile folder is renamed only after every day is processed. A stop
                // that returns earlier leaves it under its "~" name.
                if(ABkSetting.FileType == "OneFile")
                {
                    // BackUpPath here is the rewritten path that ends with the view HVM folder. It
                    // is the same parent that CreateWriteFolder used, so the rename stays inside
                    // one folder.
                    Boolean uresult = CreateSuccessFolder(BackUpPath, StartDateString);
                    if (!uresult)
                    {
                        VirtLog.MhoTrace(LogLevel.Info, "Manual Backup Error End. Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                        return;
                    }
                }
                VirtLog.MhoTrace(LogLevel.Info, "Manual Backup Success End. Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            catch (ThreadAbortException)
            {
                //例外をcatchしてくれないのでからでキャッチ
            }
            catch (Exception ex)
            {
                //「稼働ログ出力」ログ出力
                VirtLog.ExceptionTrace(ex, "");
                //結果出力: 異常終了
                ErrorMsg = ex.Message;
                // StartDate and EndDate in this message hold the window of the day that was being
                // processed when the exception occurred, because they are set per day.
                VirtLog.MhoTrace(LogLevel.Error, "Manual Backup Error. Backup Path: "+BackUpPath+ 
                                                                " StartDate: " + StartDate +
                                                                " EndDate: " + EndDate);
                return;
            }
        }

        /// <summary>
        /// Scheduled run. It backs up the AutoBkInterval days before the run day, oldest first, and
        /// never the run day itself. Failures are also written to the Windows event log under the
        /// source "Monitoring".
        /// </summary>
        public void RunAutoBackUp()
        {
            // Same setup as RunManualBackUp, except that StartDate and EndDate from the caller are
            // ignored. Each day's window is derived from the run time and AutoBkInterval.
            // OperatedFileCount is not reset here.
            try
            {
                if (ABkSetting.Format == "Format1")
                {
                    ABkSetting.LogStartTime = "00:00";
                    ABkSetting.TargetTime = "23:59";
                    ABkSetting.FileType = "DiffFile";
                }
                CPUIntervalColumnWriteFlg = true;
                NICIntervalColumnWriteFlg = true;
                HBAIntervalColumnWriteFlg = true;
                CPU5MinColumnWriteFlg = true;
                NIC5MinColumnWriteFlg = true;
                HBA5MinColumnWriteFlg = true;
                CPU1HourColumnWriteFlg = true;
                NIC1HourColumnWriteFlg = true;
                HBA1HourColumnWriteFlg = true;
                CPUUserColumnWriteFlg = true;
                NICUserColumnWriteFlg = true;
                HBAUserColumnWriteFlg = true;

                VirtLog.MhoTrace(LogLevel.Info, "Auto Backup Start. Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                //処理開始時間取得
                DateTime StartTime = DateTime.Now;
                //バックアップ開始日時
                FileNameBackupStartTime = StartTime.ToString("yyyyMMdd");
                FileNameBackupStartTime = FileNameBackupStartTime + "_" + ABkSetting.LogStartTime;
                //フォルダ生成では：が利用不可なので、"_"区切りフォルダを作成する。そのため、取得用時間から：を抜く
                FileNameBackupStartTime = FileNameBackupStartTime.Replace(":", "");
                //出力用時間
                #region LogStartTime
                int targetStartHour;
                int targetStartMin;
                string[] ABkSettingStartArry = ABkSetting.LogStartTime.Split(':');
                // Same parsing and fallbacks as in the manual run. An unparsable part becomes 0,
                // and a wrong shape turns both parts into 0.
                if (ABkSettingStartArry.Count() == 2)
                {
                    if (!int.TryParse(ABkSettingStartArry[0], out targetStartHour))
                    {
                        targetStartHour = 0;
                    }
                    if (!int.TryParse(ABkSettingStartArry[1], out targetStartMin))
                    {
                        targetStartMin = 0;
                    }
                }
                else
                {
                    VirtLog.MdaTrace(LogLevel.Warning, "LogStartTime Error. LogStartTime: " + ABkSetting.LogStartTime);
                    targetStartHour = 0;
                    targetStartMin = 0;
                }
                #endregion
                #region TargetTime
                int targetEndHour;
                string[] ABkSettingTargetArry = ABkSetting.TargetTime.Split(':');
                // The duration parsed here sets EndDate for every day below. TargetMin also trims
                // the last hour slice.
                if (ABkSettingTargetArry.Count() == 2)
                {
                    if (!int.TryParse(ABkSettingTargetArry[0], out targetEndHour))
                    {
                        targetEndHour = 0;
                    }
                    if (!int.TryParse(ABkSettingTargetArry[1], out TargetMin))
                    {
                        TargetMin = 0;
                    }
                }
                else
                {
                    VirtLog.MdaTrace(LogLevel.Warning, "TargetTime Error. TargetTime: " + ABkSetting.TargetTime);
                    targetEndHour = 0;
                    TargetMin = 0;
                }
                #endregion

                string HvmDir = MonitorManage.GetHvmFolderName(HvmIp, LogFolderHvmId);
                string LogDirPath = CurLogDir + "\\" + HvmDir;
                //バックアップ先
                string ViewHvmDir = MonitorManage.GetHvmFolderName(HvmIp, ViewHvmId);
                // Same trailing-name removal as in the manual run, with the folder name used as a
                // regular-expression pattern.
                BackUpPath = System.Text.RegularExpressions.Regex.Replace(BackUpPath, @"\\" + ViewHvmDir + "$", "");//文字置換
                BackUpPath = BackUpPath + "\\" + ViewHvmDir;
                //バックアップ時のデータ格納フォルダ
                DirectoryInfo BackUpDir = new DirectoryInfo(BackUpPath);
                if (!BackUpDir.Exists)
                {
                    VirtLog.MdaTrace(LogLevel.Info, "Dir Create. Path: " + BackUpDir.FullName);
                    BackUpDir.Create();
                }
                //メインフォルダ格納
                DirectoryInfo dirinfo = new DirectoryInfo(LogDirPath);
                if (!dirinfo.Exists)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryDir Not Exists : \n" +
                                                    "FilePath=" + dirinfo.FullName + "\n" +
                                                    VirtLog._FncLine());
                    return;
                }
                DirectoryInfo[] LogDirLists = dirinfo.GetDirectories();
                if (LogDirLists.Count() == 0)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryFile Not Exists : \n" +
                                                    "DirPath=" + dirinfo.FullName + "\n" +
                                                    VirtLog._FncLine());
                    return;
                }


                string StartDateString = "";
                if (ABkSetting.FileType == "OneFile")
                {
                    // The single OneFile folder holds all AutoBkInterval days of this run and is
                    // renamed to the run day's yyyyMMdd name at the end.
                    StartDateString = StartTime.ToString("yyyyMMdd");
                    CreateDirName = CreateWriteFolder(StartDateString);
                    if (string.IsNullOrEmpty(CreateDirName))
                    {
                        VirtLog.MhoTrace(LogLevel.Error, "Create ~Directory Error. Day: " + StartDateString);
                        return;
                    }
                }
                // Counts down so that days are processed in date order. Example: interval 3
                // handles the run day minus 3, then minus 2, then minus 1. An interval of 0 or
                // less processes nothing, but the OneFile folder is still created and renamed.
                for (int LogDirIDX = AutoBkInterval; LogDirIDX > 0;LogDirIDX--)
                {
                    //終了ボタン押下判定
                    if (_DoStop == true)
                    {
                        return;
                    }
                    // Each day's window starts at the configured start time on that day and lasts
                    // TargetTime plus 59 seconds, the same as a manual run.
                    DateTime dt = new DateTime(StartTime.Year, StartTime.Month, StartTime.Day, targetStartHour, targetStartMin, 0);
                    // Subtracting whole days keeps the clock time, so every window starts at the
                    // configured start time.
                    dt = dt - new TimeSpan(LogDirIDX,0,0,0);
                    //対象ファイルが存在するか？
                    StartDate = dt;
                    EndDate = StartDate + new TimeSpan(targetEndHour, TargetMin, 59);
                    // The full LogDirLists is passed on each call. The window check inside picks
                    // the folder for this day, and a missing day folder simply produces nothing.
                    GetLogAndBackupMain(LogDirLists, ABkSetting, LogDirPath);
                }
                //終了ボタン押下判定
                if (_DoStop == true)
                {
                    return;
                }
                    
                if (ABkSetting.FileType == "OneFile")
                {
                    Boolean iresult = CreateSuccessFolder(BackUpPath, StartDateString);
                    if (!iresult)
                    {
                        VirtLog.MhoTrace(LogLevel.Info, "Manual Backup Error End. Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                        return;
                    }
                }
                VirtLog.MhoTrace(LogLevel.Info, "Auto Backup End. Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            catch (ThreadAbortException)
            {
                //例外をcatchしてくれないのでからでキャッチ
            }
            catch (Exception ex)
            {
                //「稼働ログ出力」ログ出力
                VirtLog.ExceptionTrace(ex, "");
                //結果出力: 異常終了
                ErrorMsg = ex.Message;
                // The source is "Monitoring" on the local machine ".", with an empty log name. For
                // an empty log name, CreateEventSource registers the source under the Application
                // log.
                System.Diagnostics.EventLog log = new System.Diagnostics.EventLog(
                                                        "", ".", "Monitoring");
                // Creating an event source normally needs administrative rights. A failure there,
                // or in WriteEntry, is caught below and only traced, so the outer failure is still
                // recorded in ErrorMsg.
                try
                {
                    //有無チェック
                    if (!System.Diagnostics.EventLog.SourceExists(log.Source, log.MachineName))
                    {
                        //なければ生成する。
                        System.Diagnostics.EventLog.CreateEventSource(
                            new System.Diagnostics.EventSourceCreationData(log.Source, log.Log)
                                {
                                    MachineName = log.MachineName
                                });
                    }
                    // 指定した ID、および ErrVal の値に従ってエラーの種類を指定し、
                    // イベントログに出力する 
                    System.Diagnostics.EventLogEntryType eType =
                                     System.Diagnostics.EventLogEntryType.Error;
                    // The entry carries the window of the day that failed, because StartDate and
                    // EndDate are rewritten for each day.
                    log.WriteEntry("Auto Backup Error.\r\n" +
                                    "StartDate: " + StartDate +
                                    " EndDate: " + EndDate,
                                    eType);
                    VirtLog.MhoTrace(LogLevel.Error, "Auto Backup Error. Backup Path: " + BackUpPath +
                                                " Backup Start Time: " + ABkSetting.BackupStartTime +
                                                " StartDate: " + StartDate +
                                                " EndDate: " + EndDate);
                    log.Close();
                    log.Dispose();
                }
                catch (Exception ex2)
                {
                    // A failure while writing to the event log is only traced. The method still
                    // returns normally.
                    VirtLog.ExceptionTrace(ex2, VirtLog._FncLine());
                }

                return;
            }
        }

        /// <summary>
        /// Decides whether a row's "HH:mm:ss" time belongs in the output for the current log type
        /// in mlf. The 5-minute log keeps only :00 seconds on minutes divisible by 5: "10:05:00" is
        /// kept, "10:07:00" and "10:05:30" are dropped. The 1-hour log keeps only "HH:00:00". Times
        /// not in three parts are dropped. All other types keep every row.
        /// </summary>
        private bool checkWriteNeccesalyTime(string Time)
        {
            // どの時間でも出力必要な場合はtrueを返す。他はご自身で判定してください
            string tempTime = Time;
            string[] TimeSpriteArray = tempTime.Split(':');
            // Because of this check, a time without seconds such as "10:05" is rejected for every
            // log type, including Interval and User.
            if (TimeSpriteArray.Count() != 3)
            {
                return false;
            }

            if (mlf == MonitorLogFileType.Min5Ave)
            {
                //5分平均ログの場合の処理
                if (TimeSpriteArray[2] != "00")
                {
                    return false;
                }
                int Min;
                if (!int.TryParse(TimeSpriteArray[1], out Min))
                {
                    return false;
                }
                // Example: "10:15:00" passes, because 15 % 5 is 0. "10:14:00" fails.
                if (Min % 5 != 00)
                {
                    return false;
                }
            }
            if (mlf == MonitorLogFileType.HourAve)
            {
                //1時間平均の場合の処理
                if (TimeSpriteArray[1] != "00" ||
                    TimeSpriteArray[2] != "00")
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// CSV作成(SYS)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
            private void CreateSysHeadCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, string Format, Boolean ColumnWriteFlg)
            {
                // The file can be opened twice: once for the header, when Format2, Column and
                // ColumnWriteFlg all hold, and once for the rows when there is data. Both opens
                // use FileMode.Append, which creates a missing file, so an hour without data can
                // still leave a header-only file.
                string Data = "";
                if (Format == "Format2")
                {
                    // With ABkSetting.Column false, no header is ever written, whatever the flags
                    // maintained by GetLogAndBackupMain say.
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    "CPU_CAP,SYS1_USED%,SYS2_USED%,SYS1_CORE,SYS2_CORE,INSUFF%,CORE_USED,CORE_UNUSED,CORE_INSUFF" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                // The data check comes after the header, so the header is written even for an hour
                // without data. The caller then clears the flag, which keeps later hours from
                // adding a second header.
                if (stDataStruct == null || stDataStruct.sysHead == null || stDataStruct.sysHead.Count() == 0)
                {//取得データ無し
                    VirtLog.MdaTrace(LogLevel.Info, "SysHead No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                        FileMode.Append,
                                                                        FileAccess.Write,
                                                                        FileShare.ReadWrite),
                                                                        Encoding.GetEncoding("sjis")))
                {
                    // Each row is flushed as soon as it is written, so rows written before a stop
                    // or an exception stay complete in the file.
                    foreach (MonitorManage.StSysHead sys in stDataStruct.sysHead)//ここでデータを目いっぱい出力
                    {
                        if (Format == "Format1")
                        {
                            // Format1 rows keep the raw layout with the fixed leading "1.3" and
                            // trailing "1" fields, and they are neither filtered nor renamed.
                            Data = "1.3" + CSV_DLM +
                                   sys.GetDate + CSV_DLM +
                                   sys.GetTime + CSV_DLM +
                                   sys.HvmName + CSV_DLM +
                                   sys.CpuCap + CSV_DLM +
                                   sys.Sys1Pph + CSV_DLM +
                                   sys.Sys2Pph + CSV_DLM +
                                   sys.Sys1Core + CSV_DLM +
                                   sys.Sys2Core + CSV_DLM +
                                   sys.Insuff + CSV_DLM +
                                   sys.CoreUsed + CSV_DLM +
                                   sys.CoreUnUsed + CSV_DLM +
                                   sys.CoreInsuff + CSV_DLM + "1\r\n";
                        }
                        else
                        {
                            // Rows with both system usages at "0" are dropped from Format2 output
                            // only.
                            if (sys.Sys1Pph == "0" && sys.Sys2Pph == "0")
                            {//おかしなデータ
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = sys.GetTime;
                            // The split happens before the filter, but it is indexed only after
                            // checkWriteNeccesalyTime has confirmed three parts, so the indexes
                            // below are in range.
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                // Seconds are dropped only when the Second setting is off and the
                                // log type is 5Min or 1Hour. Example: "10:05:00" becomes "10:05".
                                if (!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // The Format2 row drops the leading "1.3" and trailing "1" fields of
                            // Format1. It then has date, time, HVM and nine values, matching the
                            // nine names in the header.
                            Data = sys.GetDate + CSV_DLM +
                                    GetTime + CSV_DLM +
                                    sys.HvmName + CSV_DLM +
                                    sys.CpuCap + CSV_DLM +
                                    sys.Sys1Pph + CSV_DLM +
                                    sys.Sys2Pph + CSV_DLM +
                                    sys.Sys1Core + CSV_DLM +
                                    sys.Sys2Core + CSV_DLM +
                                    sys.Insuff + CSV_DLM +
                                    sys.CoreUsed + CSV_DLM +
                                    sys.CoreUnUsed + CSV_DLM +
                                    sys.CoreInsuff + "\r\n";
                        }
                        sw.Write(Data);
                        sw.Flush();
                    }
                }
            }

        /// <summary>
        /// Maps a bare LPAR number to the {name, OS} pair from LparName.csv. "3" becomes "LPAR03"
        /// and "12" stays "LPAR12". Unknown numbers give two empty strings, so the CSV columns stay
        /// aligned.
        /// </summary>
        private string[] getLparNameAndOSName(string LparNo,Dictionary<string, string[]> LparNameAndMode)
        {
            // Numbers of three or more characters are kept as they are. Example: "0003" becomes
            // "LPAR0003", which does not match a key such as "LPAR03".
            if (LparNo.Length == 1)
            {
                LparNo = "0" + LparNo;
            }
            LparNo = "LPAR" + LparNo;
            string[] LparHeadStr;
            if (LparNameAndMode.ContainsKey(LparNo))
            {
                LparHeadStr = LparNameAndMode[LparNo];
            }
            else
            {
                LparHeadStr = new string[2]{"",""};
            }
            return LparHeadStr;
        }

        /// <summary>
        /// CSV作成(LPAR)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="LparNameAndMode"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
            private void CreateLparHeadCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, Dictionary<string, string[]> LparNameAndMode, string Format, Boolean ColumnWriteFlg)
            {
                // Same two-phase write as CreateSysHeadCSV: an optional header first, then the
                // rows. In Format2, the LPAR name and OS columns are inserted after the LPAR
                // number.
                string Data = "";
                if (Format == "Format2")
                {
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    COLUMN_LPARNO + CSV_DLM +
                                    COLUMN_LPARNAME + CSV_DLM +
                                    COLUMN_LPAROS + CSV_DLM +
                                    "CPU_CAP,CPU_SRV,HST_USED%,SRV_USED%,USED%,CORE_USED,ROB%,DELAY%,HST_INSUFF%,SRV_INSUFF%,CORE_INSUFF" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                if (stDataStruct == null ||
                        stDataStruct.lprHead == null ||
                        stDataStruct.lprHead.Count() == 0)
                {//取得データが存在しない
                    VirtLog.MdaTrace(LogLevel.Info, "lprHead No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                    FileMode.Append,
                                                                    FileAccess.Write,
                                                                    FileShare.ReadWrite),
                                                                    Encoding.GetEncoding("sjis")))
                {
                    foreach (MonitorManage.StLprHead lpr in stDataStruct.lprHead)
                    {
                        if (Format == "Format1")
                        {
                            // The Format1 row has no name or OS columns, only the raw fields in
                            // their stored order.
                            Data = lpr.GetDate + CSV_DLM +
                                    lpr.GetTime + CSV_DLM +
                                    lpr.HvmName + CSV_DLM +
                                    lpr.LparNo.ToString() + CSV_DLM +
                                    lpr.CpuCap + CSV_DLM +
                                    lpr.CpuSrv + CSV_DLM +
                                    lpr.DspPph + CSV_DLM +
                                    lpr.SrvUsed + CSV_DLM +
                                    lpr.Used + CSV_DLM +
                                    lpr.CoreUsed + CSV_DLM +
                                    lpr.Rob + CSV_DLM +
                                    lpr.Delay + CSV_DLM +
                                    lpr.HstInsuff + CSV_DLM +
                                    lpr.SrvInsuff + CSV_DLM +
                                    lpr.CoreInsuff + "\r\n";
                        }
                        else
                        {
                            // Rows with LPAR number "0" or "0000" are left out of Format2 output
                            // only. The Format1 branch keeps them.
                            if (lpr.LparNo == "0" || lpr.LparNo == "0000")
                            {
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = lpr.GetTime;
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            string[] LparHeadStr = getLparNameAndOSName(lpr.LparNo, LparNameAndMode);
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                if(!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // DspPph fills the HST_USED% column. The eleven values after the OS
                            // match the eleven names in the header.
                            Data = lpr.GetDate + CSV_DLM +
                                    GetTime + CSV_DLM +
                                    lpr.HvmName + CSV_DLM +
                                    lpr.LparNo + CSV_DLM +
                                    LparHeadStr[0] + CSV_DLM +
                                    LparHeadStr[1] + CSV_DLM +
                                    lpr.CpuCap + CSV_DLM +
                                    lpr.CpuSrv + CSV_DLM +
                                    lpr.DspPph + CSV_DLM +
                                    lpr.SrvUsed + CSV_DLM +
                                    lpr.Used + CSV_DLM +
                                    lpr.CoreUsed + CSV_DLM +
                                    lpr.Rob + CSV_DLM +
                                    lpr.Delay + CSV_DLM +
                                    lpr.HstInsuff + CSV_DLM +
                                    lpr.SrvInsuff + CSV_DLM +
                                    lpr.CoreInsuff + "\r\n";
                        }
                        sw.Write(Data.ToString());
                        sw.Flush();
                    }

                }
            }

        /// <summary>
        /// CSV作成(LPARData)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="LparNameAndMode"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
            private void CreateLparDataCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, Dictionary<string, string[]> LparNameAndMode, string Format, Boolean ColumnWriteFlg)
            {
                // Writes the per-logical-CPU rows using the same header-then-rows pattern. In
                // Format2 the LPAR name and OS columns are added.
                string Data = "";
                if (Format == "Format2")
                {
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    COLUMN_LPARNO + CSV_DLM +
                                    COLUMN_LPARNAME + CSV_DLM +
                                    COLUMN_LPAROS + CSV_DLM +
                                    "LOGICAL_CPU_NO,SERVICE_RATE_BASE%,SYSTEM_BASE%,RESOURCE_BASE%,USED%,ROB%,DELAY%" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                if (stDataStruct == null ||
                        stDataStruct.lprData == null ||
                        stDataStruct.lprData.Count() == 0)
                {//データなし
                    VirtLog.MdaTrace(LogLevel.Info, "lprData No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                    FileMode.Append,
                                                                    FileAccess.Write,
                                                                    FileShare.ReadWrite),
                                                                    Encoding.GetEncoding("sjis")))
                {
                    foreach (MonitorManage.StLprData lpr in stDataStruct.lprData)
                    {
                        if (Format == "Format1")
                        {
                            Data = lpr.GetDate + CSV_DLM +
                                    lpr.GetTime + CSV_DLM +
                                    lpr.HvmName + CSV_DLM +
                                    lpr.LparNo.ToString() + CSV_DLM +
                                    lpr.LProc + CSV_DLM +
                                    lpr.ServiceBase + CSV_DLM +
                                    lpr.SystemBase + CSV_DLM +
                                    lpr.ResourceBase + CSV_DLM +
                                    lpr.Used + CSV_DLM +
                                    lpr.Rob + CSV_DLM +
                                    lpr.Delay + "\r\n";
                        }
                        else
                        {
                            // The same LPAR-number filter as the LPAR CPU file, applied to Format2
                            // only.
                            if (lpr.LparNo == "0" || lpr.LparNo == "0000")
                            {
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = lpr.GetTime;
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            string[] LparHeadStr = getLparNameAndOSName(lpr.LparNo, LparNameAndMode);
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                if (!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // LProc fills the LOGICAL_CPU_NO column, followed by the six
                            // percentage values named in the header.
                            Data = lpr.GetDate + CSV_DLM +
                                    GetTime + CSV_DLM +
                                    lpr.HvmName + CSV_DLM +
                                    lpr.LparNo.ToString() + CSV_DLM +
                                    LparHeadStr[0] + CSV_DLM +
                                    LparHeadStr[1] + CSV_DLM +
                                    lpr.LProc + CSV_DLM +
                                    lpr.ServiceBase + CSV_DLM +
                                    lpr.SystemBase + CSV_DLM +
                                    lpr.ResourceBase + CSV_DLM +
                                    lpr.Used + CSV_DLM +
                                    lpr.Rob + CSV_DLM +
                                    lpr.Delay + "\r\n";
                        }
                        sw.Write(Data);
                        sw.Flush();
                    }
                }
            }

        /// <summary>
        /// CSV作成(PhyGroup)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
        private void CreatePhyGroupCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, string Format, Boolean ColumnWriteFlg)
            {
                // Physical group rows carry no LPAR number, so no name lookup is done and the
                // dictionary is not passed in.
                string Data = "";
                if (Format == "Format2")
                {
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    "GROUP_NO,GROUP_CAP,USED%,INSUFF%,GROUP_USED%,GROUP_INSUFF%" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                if (stDataStruct == null ||
                        stDataStruct.phyGroup == null ||
                        stDataStruct.phyGroup.Count() == 0)
                {
                    VirtLog.MdaTrace(LogLevel.Info, "phyGroup No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                    FileMode.Append,
                                                                    FileAccess.Write,
                                                                    FileShare.ReadWrite),
                                                                    Encoding.GetEncoding("sjis")))
                {
                    foreach (MonitorManage.StPhyGroup phy in stDataStruct.phyGroup)
                    {
                        if (Format == "Format1")
                        {
                            Data = phy.GetDate + CSV_DLM +
                                    phy.GetTime + CSV_DLM +
                                    phy.HvmName + CSV_DLM +
                                    phy.GroupNo + CSV_DLM +
                                    phy.GroupCap + CSV_DLM +
                                    phy.Used + CSV_DLM +
                                    phy.Insuff + CSV_DLM +
                                    phy.GrpUsed + CSV_DLM +
                                    phy.GrpInsuff + "\r\n";
                        }
                        else
                        {
                            // Group number "9999" is kept in the Format1 copy but never appears in
                            // Format2 output.
                            if (phy.GroupNo == "9999")
                            {
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = phy.GetTime;
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                if (!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // The six values after the HVM field match the six header names from
                            // GROUP_NO to GROUP_INSUFF%.
                            Data = phy.GetDate + CSV_DLM +
                                    GetTime + CSV_DLM +
                                    phy.HvmName + CSV_DLM +
                                    phy.GroupNo + CSV_DLM +
                                    phy.GroupCap + CSV_DLM +
                                    phy.Used + CSV_DLM +
                                    phy.Insuff + CSV_DLM +
                                    phy.GrpUsed + CSV_DLM +
                                    phy.GrpInsuff + "\r\n";
                        }
                        sw.Write(Data.ToString());
                        sw.Flush();
                    }
                }
            }

        /// <summary>
        /// CSV作成(LogGroup)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="LparNameAndMode"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
        private void CreateLogGroupCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, Dictionary<string, string[]> LparNameAndMode, string Format, Boolean ColumnWriteFlg)
            {
                // Logical group rows carry both a group number and an LPAR number. Format2 adds
                // the LPAR name and OS after the LPAR number.
                string Data = "";
                if (Format == "Format2")
                {
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    "GROUP_NO" + CSV_DLM +
                                    COLUMN_LPARNO + CSV_DLM +
                                    COLUMN_LPARNAME + CSV_DLM +
                                    COLUMN_LPAROS + CSV_DLM +
                                    "GROUP_USED%,SYSTEM_USED%" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                if (stDataStruct == null ||
                        stDataStruct.logGroup == null ||
                        stDataStruct.logGroup.Count() == 0)
                {
                    VirtLog.MdaTrace(LogLevel.Info, "logGroup No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                    FileMode.Append,
                                                                    FileAccess.Write,
                                                                    FileShare.ReadWrite),
                                                                    Encoding.GetEncoding("sjis")))
                {
                    foreach (MonitorManage.StLogGroup log in stDataStruct.logGroup)
                    {
                        if (Format == "Format1")
                        {
                            Data = log.GetDate + CSV_DLM +
                                log.GetTime + CSV_DLM +
                                log.HvmName + CSV_DLM +
                                log.GroupNo + CSV_DLM +
                                log.LparNo + CSV_DLM +
                                log.GroupUsed + CSV_DLM +
                                log.HstUsed + "\r\n";
                        }
                        else
                        {
                            // Group "9999" is left out here as well, so the physical and logical
                            // group outputs skip the same group number.
                            if (log.GroupNo == "9999")
                            {
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = log.GetTime;
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            // The lookup uses log.LparNo directly. A one-character number is
                            // padded, while a longer zero-padded number is used as it is.
                            string[] LparHeadStr = getLparNameAndOSName(log.LparNo, LparNameAndMode);
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                if (!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // HstUsed fills the SYSTEM_USED% column, after GroupUsed in
                            // GROUP_USED%.
                            Data = log.GetDate + CSV_DLM +
                                    GetTime + CSV_DLM +
                                    log.HvmName + CSV_DLM +
                                    log.GroupNo + CSV_DLM +
                                    log.LparNo + CSV_DLM +
                                    LparHeadStr[0] + CSV_DLM +
                                    LparHeadStr[1] + CSV_DLM +
                                    log.GroupUsed + CSV_DLM +
                                    log.HstUsed + "\r\n";
                        }
                        sw.Write(Data);
                        sw.Flush();
                    }
                }
            }

        /// <summary>
        /// CSV作成(PhyNic)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
            private void CreatePhyNicCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, string Format, Boolean ColumnWriteFlg)
            {
                // Physical NIC rows carry no LPAR number, so no name lookup is done.
                string Data = "";
                if (Format == "Format2")
                {
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    COLUMN_NICNAME + CSV_DLM +
                                    "MAX_CAPACITY,CAPACITY,USED,USED%,INT,R_BYTE,S_BYTE,T_BYTE,R_PACKET,S_PACKET,T_PACKET" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                if (stDataStruct == null ||
                        stDataStruct.phyNic == null ||
                        stDataStruct.phyNic.Count() == 0)
                {
                    VirtLog.MdaTrace(LogLevel.Info, "phyNic No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                    FileMode.Append,
                                                                    FileAccess.Write,
                                                                    FileShare.ReadWrite),
                                                                    Encoding.GetEncoding("sjis")))
                {
                    foreach (MonitorManage.StPhyNic nic in stDataStruct.phyNic)
                    {
                        if (Format == "Format1")
                        {
                            Data = nic.GetDate + CSV_DLM +
                                   nic.GetTime + CSV_DLM +
                                   nic.HvmName + CSV_DLM +
                                   nic.NicName + CSV_DLM +
                                   nic.MaxCapa + CSV_DLM +
                                   nic.Capacity + CSV_DLM +
                                   nic.Used + CSV_DLM +
                                   nic.UsedPer + CSV_DLM +
                                   nic.Int + CSV_DLM +
                                   nic.Rbyte + CSV_DLM +
                                   nic.Sbyte + CSV_DLM +
                                   nic.Tbyte + CSV_DLM +
                                   nic.Rpac + CSV_DLM +
                                   nic.Spac + CSV_DLM +
                                   nic.Tpac + "\r\n";
                        }
                        else
                        {
                            // A NIC name of exactly one space is skipped in Format2. Format1
                            // writes the row as it is.
                            if (nic.NicName == " ")
                            {
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = nic.GetTime;
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                if (!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // The eleven values after NIC_NAME match the header names from
                            // MAX_CAPACITY to T_PACKET.
                            Data = nic.GetDate + CSV_DLM +
                                   GetTime + CSV_DLM +
                                   nic.HvmName + CSV_DLM +
                                   nic.NicName + CSV_DLM +
                                   nic.MaxCapa + CSV_DLM +
                                   nic.Capacity + CSV_DLM +
                                   nic.Used + CSV_DLM +
                                   nic.UsedPer + CSV_DLM +
                                   nic.Int + CSV_DLM +
                                   nic.Rbyte + CSV_DLM +
                                   nic.Sbyte + CSV_DLM +
                                   nic.Tbyte + CSV_DLM +
                                   nic.Rpac + CSV_DLM +
                                   nic.Spac + CSV_DLM +
                                   nic.Tpac + "\r\n";
                        }
                        sw.Write(Data);
                        sw.Flush();
                    }
                }
            }

        /// <summary>
        /// CSV作成(NIC)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="LparNameAndMode"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
            private void CreateLogNicCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, Dictionary<string, string[]> LparNameAndMode, string Format, Boolean ColumnWriteFlg)
            {
                // Logical NIC rows carry the LPAR number and the NIC name together in NicName.
                // Format2 splits them into separate LPAR_NO and NIC_NAME columns.
                string Data = "";
                if (Format == "Format2")
                {
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    COLUMN_LPARNO + CSV_DLM +
                                    COLUMN_LPARNAME + CSV_DLM +
                                    COLUMN_LPAROS + CSV_DLM +
                                    COLUMN_NICNAME + CSV_DLM +
                                    "USED,USED%,REQ,INT,R_BYTE,S_BYTE,T_BYTE,R_PACKET,S_PACKET,T_PACKET" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                if (stDataStruct == null ||
                        stDataStruct.logNic == null ||
                        stDataStruct.logNic.Count() == 0)
                {
                    VirtLog.MdaTrace(LogLevel.Info, "logNic No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                    FileMode.Append,
                                                                    FileAccess.Write,
                                                                    FileShare.ReadWrite),
                                                                    Encoding.GetEncoding("sjis")))
                {
                    foreach (MonitorManage.StLogNic nic in stDataStruct.logNic)
                    {
                        // A name without exactly one space is logged, but processing continues.
                        // The Format2 branch writes the second part when present.
                        string[] NicName = nic.NicName.Split(' ');
                        // A name of a single space splits into two empty parts and passes this
                        // check without a warning.
                        if (NicName.Count() != 2)
                        {
                            VirtLog.MdaTrace(LogLevel.Warning, "Nic Name Error. Date: " + nic.GetDate +
                                                                        "Time: " + nic.GetTime +
                                                                        "Name: " + nic.NicName);
                        }
                        // Strips the "LPAR:" prefix so that the rest matches what
                        // getLparNameAndOSName expects, for example "LPAR:3" becomes "3".
                        NicName[0] = NicName[0].Replace("LPAR:", "");
                        // Format1 writes nic.NicName whole and appends Time1 and Time2, so the
                        // split parts are used only by the Format2 branch.
                        if (Format == "Format1")
                        {
                            Data = nic.GetDate + CSV_DLM +
                                   nic.GetTime + CSV_DLM +
                                   nic.HvmName + CSV_DLM +
                                   nic.NicName + CSV_DLM +
                                   nic.Used + CSV_DLM +
                                   nic.UsedPer + CSV_DLM +
                                   nic.Req + CSV_DLM +
                                   nic.Int + CSV_DLM +
                                   nic.Rbyte + CSV_DLM +
                                   nic.Sbyte + CSV_DLM +
                                   nic.Tbyte + CSV_DLM +
                                   nic.Rpac + CSV_DLM +
                                   nic.Spac + CSV_DLM +
                                   nic.Tpac + CSV_DLM +
                                   nic.Time1 + CSV_DLM +
                                   nic.Time2 + "\r\n";
                        }
                        else
                        {
                            // The single-space name that passed the split check without a warning
                            // is dropped here, in Format2 only.
                            if (nic.NicName == " ")
                            {
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = nic.GetTime;
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            // Example: "LPAR:3 eth0" splits into "3" and "eth0". "3" looks up
                            // "LPAR03", and "eth0" fills the NIC_NAME column.
                            string[] LparHeadStr = getLparNameAndOSName(NicName[0], LparNameAndMode);
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                if (!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // The ten values after NIC_NAME match the header names from USED to
                            // T_PACKET. Time1 and Time2 are not part of Format2.
                            Data = nic.GetDate + CSV_DLM +
                                   GetTime + CSV_DLM +
                                   nic.HvmName + CSV_DLM +
                                   NicName[0] + CSV_DLM +
                                   LparHeadStr[0] + CSV_DLM +
                                   LparHeadStr[1] + CSV_DLM +
                                   (NicName.Count() > 1 ? NicName[1] : "") + CSV_DLM +
                                   nic.Used + CSV_DLM +
                                   nic.UsedPer + CSV_DLM +
                                   nic.Req + CSV_DLM +
                                   nic.Int + CSV_DLM +
                                   nic.Rbyte + CSV_DLM +
                                   nic.Sbyte + CSV_DLM +
                                   nic.Tbyte + CSV_DLM +
                                   nic.Rpac + CSV_DLM +
                                   nic.Spac + CSV_DLM +
                                   nic.Tpac + "\r\n";
                        }
                        sw.Write(Data);
                        sw.Flush();
                    }
                }
            }

        /// <summary>
        /// CSV作成(phyHba)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
            private void CreatePhyHbaCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, string Format, Boolean ColumnWriteFlg)
            {
                // Physical HBA rows follow the same pattern as physical NIC rows, with read and
                // write counters instead of send and receive counters.
                string Data = "";
                if (Format == "Format2")
                {
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    COLUMN_HBANAME + CSV_DLM +
                                    "MAX_CAPACITY,CAPACITY,USED,USED%,INT,R_BYTE,W_BYTE,T_BYTE,R_FRAME,W_FRAME,T_FRAME" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                if (stDataStruct == null ||
                        stDataStruct.phyHba == null ||
                        stDataStruct.phyHba.Count() == 0)
                {
                    VirtLog.MdaTrace(LogLevel.Info, "phyHba No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                    FileMode.Append,
                                                                    FileAccess.Write,
                                                                    FileShare.ReadWrite),
                                                                    Encoding.GetEncoding("sjis")))
                {
                    foreach (MonitorManage.StPhyHba hba in stDataStruct.phyHba)
                    {
                        if (Format == "Format1")
                        {
                            Data = hba.GetDate + CSV_DLM +
                                   hba.GetTime + CSV_DLM +
                                   hba.HvmName + CSV_DLM +
                                   hba.HbaName + CSV_DLM +
                                   hba.MaxCapa + CSV_DLM +
                                   hba.Capacity + CSV_DLM +
                                   hba.Used + CSV_DLM +
                                   hba.UsedPer + CSV_DLM +
                                   hba.Int + CSV_DLM +
                                   hba.Rbyte + CSV_DLM +
                                   hba.Wbyte + CSV_DLM +
                                   hba.Tbyte + CSV_DLM +
                                   hba.Rframe + CSV_DLM +
                                   hba.Wframe + CSV_DLM +
                                   hba.Tframe + "\r\n";
                        }
                        else
                        {
                            // An HBA name of exactly one space is skipped in Format2. Format1
                            // keeps the row.
                            if (hba.HbaName == " ")
                            {
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = hba.GetTime;
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                if (!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // The eleven values after HBA_NAME match the header names from
                            // MAX_CAPACITY to T_FRAME.
                            Data = hba.GetDate + CSV_DLM +
                                   GetTime + CSV_DLM +
                                   hba.HvmName + CSV_DLM +
                                   hba.HbaName + CSV_DLM +
                                   hba.MaxCapa + CSV_DLM +
                                   hba.Capacity + CSV_DLM +
                                   hba.Used + CSV_DLM +
                                   hba.UsedPer + CSV_DLM +
                                   hba.Int + CSV_DLM +
                                   hba.Rbyte + CSV_DLM +
                                   hba.Wbyte + CSV_DLM +
                                   hba.Tbyte + CSV_DLM +
                                   hba.Rframe + CSV_DLM +
                                   hba.Wframe + CSV_DLM +
                                   hba.Tframe + "\r\n";
                        }
                        sw.Write(Data);
                        sw.Flush();
                    }
                }
            }

        /// <summary>
        /// CSV作成(LogHba)
        /// </summary>
        /// <param name="stDataStruct"></param>
        /// <param name="WriteFileName"></param>
        /// <param name="LparNameAndMode"></param>
        /// <param name="Format"></param>
        /// <param name="ColumnWriteFlg"></param>
            private void CreateLogHbaCSV(MonitorManage.StDataStruct stDataStruct, string WriteFileName, Dictionary<string, string[]> LparNameAndMode, string Format, Boolean ColumnWriteFlg)
            {
                // Logical HBA rows carry the LPAR number and the HBA name together in HbaName.
                // Format2 splits them the same way as logical NIC rows.
                string Data = "";
                if (Format == "Format2")
                {
                    if (ABkSetting.Column)
                    {
                        if (ColumnWriteFlg)
                        {
                            Data = COLUMN_DATE + CSV_DLM + COLUMN_TIME + CSV_DLM +
                                    COLUMN_HVMID + CSV_DLM +
                                    COLUMN_LPARNO + CSV_DLM +
                                    COLUMN_LPARNAME + CSV_DLM +
                                    COLUMN_LPAROS + CSV_DLM +
                                    COLUMN_HBANAME + CSV_DLM +
                                    "USED,USED%,REQ,INT,R_BYTE,W_BYTE,T_BYTE,R_FRAME,W_FRAME,T_FRAME" + "\r\n";
                            using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                            FileMode.Append,
                                                                            FileAccess.Write,
                                                                            FileShare.ReadWrite),
                                                                            Encoding.GetEncoding("sjis")))
                            {
                                sw.Write(Data);
                                sw.Flush();
                            }
                        }
                    }
                }
                if (stDataStruct == null ||
                        stDataStruct.logHba == null ||
                        stDataStruct.logHba.Count() == 0)
                {
                    VirtLog.MdaTrace(LogLevel.Info, "logHba No Data.");
                    return;
                }
                using (StreamWriter sw = new StreamWriter(new FileStream(WriteFileName,
                                                                    FileMode.Append,
                                                                    FileAccess.Write,
                                                                    FileShare.ReadWrite),
                                                                    Encoding.GetEncoding("sjis")))
                {
                    foreach (MonitorManage.StLogHba hba in stDataStruct.logHba)
                    {
                        // Expected shape is "LPAR:<no> <hba>". Any other shape is logged and
                        // processing continues.
                        string[] HbaName = hba.HbaName.Split(' ');
                        // A name of a single space splits into two empty parts and passes this
                        // check. It is dropped later, in the Format2 branch.
                        if (HbaName.Count() != 2)
                        {
                            VirtLog.MdaTrace(LogLevel.Warning, "Nic Name Error. Name: " + hba.HbaName);
                        }
                        // Example: "LPAR:12 hba0" leaves "12" in the first part, which maps to
                        // "LPAR12" in getLparNameAndOSName.
                        HbaName[0] = HbaName[0].Replace("LPAR:", "");
                        if (Format == "Format1")
                        {
                            Data = hba.GetDate + CSV_DLM +
                                   hba.GetTime + CSV_DLM +
                                   hba.HvmName + CSV_DLM +
                                   hba.HbaName + CSV_DLM +
                                   hba.Used + CSV_DLM +
                                   hba.UsedPer + CSV_DLM +
                                   hba.Req + CSV_DLM +
                                   hba.Int + CSV_DLM +
                                   hba.Rbyte + CSV_DLM +
                                   hba.Wbyte + CSV_DLM +
                                   hba.Tbyte + CSV_DLM +
                                   hba.Rframe + CSV_DLM +
                                   hba.Wframe + CSV_DLM +
                                   hba.Tframe + "\r\n";
                        }
                        else
                        {
                            // The single-space filter applies to Format2 only. Format1 writes
                            // hba.HbaName unsplit.
                            if (hba.HbaName == " ")
                            {
                                continue;
                            }
                            //5分ログの精度は5分刻みのとこだけ
                            string GetTime = hba.GetTime;
                            string[] TimeSpriteArray = GetTime.Split(':');
                            if (!checkWriteNeccesalyTime(GetTime))
                            {
                                continue;
                            }
                            string[] LparHeadStr = getLparNameAndOSName(HbaName[0], LparNameAndMode);
                            //TimeFormat型にして
                            if (!ABkSetting.Second)
                            {
                                if (!SecondViewEnable)//view対象外なら
                                {
                                    GetTime = TimeSpriteArray[0] + ":" + TimeSpriteArray[1];
                                }
                            }
                            // The second split part, when present, fills HBA_NAME. A name without
                            // a space leaves that column empty, so the column count still matches
                            // the header.
                            Data = hba.GetDate + CSV_DLM +
                                   GetTime + CSV_DLM +
                                   hba.HvmName + CSV_DLM +
                                   HbaName[0] + CSV_DLM +
                                   LparHeadStr[0] + CSV_DLM +
                                   LparHeadStr[1] + CSV_DLM +
                                   (HbaName.Count() > 1 ? HbaName[1] : "") + CSV_DLM +
                                   hba.Used + CSV_DLM +
                                   hba.UsedPer + CSV_DLM +
                                   hba.Req + CSV_DLM +
                                   hba.Int + CSV_DLM +
                                   hba.Rbyte + CSV_DLM +
                                   hba.Wbyte + CSV_DLM +
                                   hba.Tbyte + CSV_DLM +
                                   hba.Rframe + CSV_DLM +
                                   hba.Wframe + CSV_DLM +
                                   hba.Tframe + "\r\n";
                        }
                        sw.Write(Data);
                        sw.Flush();
                    }
                }
            }
    }
}
