/*
 * Deletes monitor log files of one chosen type for one host, limited to a date range, from
 * per-date subfolders under that host's log folder. The constructor parses the range and counts
 * the matching files up front. A caller can then show progress by comparing GetOperatedCount with
 * GetTargetCount while RunClear deletes, possibly on another thread. DoStop asks RunClear to stop
 * before it reaches the next date folder. Errors are not thrown to the caller; they are logged,
 * and the message is left in ErrorMsg.
 */
using System;
using System.Linq;
using System.IO;
using ZalroDex.Common;
using ZalroDex.Monitoring.Function.VirtFunction;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    class MonitorLogClear
    {
        /// <summary>
        /// Stays empty unless a caught exception sets it, so callers can test it after counting or
        /// clearing.
        /// </summary>
        public string ErrorMsg = "";

        public string HvmIp;
        public string ViewHvmId;
        public string LogFolderHvmId;
        private VirtMonitorFunction MyFnc;

        public string CurLogDir;
        public DateTime StartDate;
        public DateTime EndDate;
        private int TargetFileCount;
        private int OperatedFileCount;
        public MonitorLogFileType TypeTarget;

        private string[] TargetFileNames;

        /// <summary>
        /// Volatile so that a DoStop call from another thread is seen by the RunClear loop.
        /// </summary>
        public volatile bool _DoStop;

        public MonitorLogClear(string sHvmIp, string sViewHvmName, string sLogFolderHvmName, VirtMonitorFunction Fnc, string sCurLogDir, MonitorLogFileType sTypeTarget,
            string sStartDate, string sEndDate)
        {
            this.HvmIp = sHvmIp;
            this.MyFnc = Fnc;
            this.ViewHvmId = sViewHvmName;
            this.LogFolderHvmId = sLogFolderHvmName;
            this.CurLogDir = sCurLogDir;
            this.TypeTarget = sTypeTarget;

            // Turns an eight-character yyyyMMdd string into yyyy/MM/dd for parsing. Inserting at 6
            // first keeps index 4 unshifted. A string shorter than six characters makes Insert
            // throw here.
            sStartDate = sStartDate.Insert(6, "/");
            sStartDate = sStartDate.Insert(4, "/");
            sEndDate = sEndDate.Insert(6, "/");
            sEndDate = sEndDate.Insert(4, "/");

            // An unparsable string leaves the field at DateTime.MinValue; an unparsed end date
            // therefore excludes every dated folder.
            DateTime.TryParse(sStartDate, out this.StartDate);
            DateTime.TryParse(sEndDate, out this.EndDate);

            this.TargetFileNames = MonitorManage.makeTargetFileNames(sTypeTarget);
            //初期ファイル件数カウント
            this.FindTargetFolders();

            _DoStop = false;
        }

        public void DoStop()
        {
            _DoStop = true;
        }

        /// <summary>
        /// 初期ファイル件数カウント
        /// </summary>
        public void FindTargetFolders()
        {
            try
            {
                // Same layout that RunClear walks: the base log folder, then a per-host folder,
                // then one subfolder per date named yyyyMMdd.
                string TargetFolderDir = MonitorManage.GetHvmFolderName(this.HvmIp, this.LogFolderHvmId);
                string MachineDir = this.CurLogDir + "\\" + TargetFolderDir;

                DirectoryInfo HistoryDir = new DirectoryInfo(MachineDir);
                if (!HistoryDir.Exists)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryDir Not Exists : \nFilePath=" + HistoryDir.FullName + "\n" + VirtLog._FncLine());
                    return;
                }
                DirectoryInfo[] DateDirs = HistoryDir.GetDirectories();
                if (DateDirs.Count() == 0)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryFile Not Exists : \nDirPath=" + HistoryDir.FullName + "\n" + VirtLog._FncLine());
                    return;
                }

                this.TargetFileNames = MonitorManage.makeTargetFileNames(this.TypeTarget);

                // Name order is date order for yyyyMMdd names. Folders whose names do not parse as
                // dates are skipped, and the range check includes both end dates.
                foreach (DirectoryInfo DateDir1 in DateDirs.OrderBy(s => s.Name))
                {
                    string sdate = DateDir1.Name;
                    sdate = sdate.Insert(6, "/");
                    sdate = sdate.Insert(4, "/");
                    DateTime ddate;
                    if (DateTime.TryParse(sdate, out ddate))
                    {
                        if (ddate < this.StartDate || this.EndDate < ddate)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    FileInfo[] Files = DateDir1.GetFiles();
                    foreach (FileInfo FileInfo1 in Files)
                    {
                        if (!this.TargetFileNames.Contains(FileInfo1.Name))
                        {
                            continue;
                        }
                        // Opening each matching file for read and write, then closing it at once,
                        // makes a locked or read-only file throw here. That stops the count and
                        // sets ErrorMsg before any deletion starts.
                        FileStream f = FileInfo1.Open(FileMode.Open, FileAccess.ReadWrite);
                        f.Close();

                        // The count is never reset, so calling FindTargetFolders again adds to the
                        // earlier total.
                        this.TargetFileCount++;
                    }
                }

            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                this.ErrorMsg = ex.Message;
            }
        }

        public int GetTargetCount()
        {
            return this.TargetFileCount;
        }
        public int GetOperatedCount()
        {
            return this.OperatedFileCount;
        }

        public void RunClear()
        {
            // A thread abort is caught separately so it is neither logged nor stored in ErrorMsg;
            // the runtime raises it again at the end of that catch.
            try
            {
                VirtLog.MhoTrace(LogLevel.Info, "Clear Start. Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                string TargetFolderDir = MonitorManage.GetHvmFolderName(this.HvmIp, this.LogFolderHvmId);
                string MachineDir = this.CurLogDir + "\\" + TargetFolderDir;

                DirectoryInfo HistoryDir = new DirectoryInfo(MachineDir);
                if (!HistoryDir.Exists)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryDir Not Exists : \nFilePath=" + HistoryDir.FullName + "\n" + VirtLog._FncLine());
                    return;
                }
                DirectoryInfo[] DateDirs = HistoryDir.GetDirectories();
                if (DateDirs.Count() == 0)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, "HistoryFile Not Exists : \nDirPath=" + HistoryDir.FullName + "\n" + VirtLog._FncLine());
                    return;
                }

                string ModeString = "";
                if (this.TypeTarget == MonitorLogFileType.All)
                {
                    ModeString = "ALL";
                }
                else
                {
                    ModeString = "Interval";
                }

                
                foreach (DirectoryInfo DateDir1 in DateDirs.OrderBy(s => s.Name))
                {
                    // The flag is checked once per date folder, so all target files in the current
                    // folder are deleted before a stop takes effect.
                    if (_DoStop)
                    {
                        return;
                    }

                    string sdate = DateDir1.Name;
                    sdate = sdate.Insert(6, "/");
                    sdate = sdate.Insert(4, "/");
                    DateTime ddate;
                    if (DateTime.TryParse(sdate, out ddate))
                    {
                        if (ddate < this.StartDate || this.EndDate < ddate)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    VirtLog.MhoTrace(LogLevel.Info, "Clear Target: " + ddate.ToString("yyyy/MM/dd") + " Mode: " + ModeString);

                    FileInfo[] Files = DateDir1.GetFiles();
                    foreach (FileInfo FileInfo1 in Files)
                    {
                        if (!this.TargetFileNames.Contains(FileInfo1.Name))
                        {
                            continue;
                        }

                        // Only names in the target list are deleted and counted; other files stay,
                        // and their date folder is then kept.
                        FileInfo1.Delete();
                        this.OperatedFileCount++;
                    }

                    // A date folder is removed only when nothing at all is left in it.
                    if (DateDir1.GetDirectories().Count() == 0 && DateDir1.GetFiles().Count() == 0)
                    {
                        DateDir1.Delete();
                    }
                }
                // フォルダ削除を追加
                if (HistoryDir.GetDirectories().Count() == 0)
                {
                    // Once no date folders remain, loose files directly in the host folder are
                    // deleted, whether or not they are target files.
                    FileInfo[] Files = HistoryDir.GetFiles();
                    foreach (FileInfo FileInfo1 in Files)
                    {
                        FileInfo1.Delete();
                    }
                }
                // ClearUpdateTime is called only when the whole host folder has been removed.
                if (HistoryDir.GetDirectories().Count() == 0 && HistoryDir.GetFiles().Count() == 0)
                {
                    HistoryDir.Delete();
                    this.MyFnc.ClearUpdateTime(this.HvmIp);
                }

                VirtLog.MhoTrace(LogLevel.Info, "Clear End. Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            catch (System.Threading.ThreadAbortException)
            {
                //スレッド中止
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                this.ErrorMsg = ex.Message;
            }
        }
    }
}
