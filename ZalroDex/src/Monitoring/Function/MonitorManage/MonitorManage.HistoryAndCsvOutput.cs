/*
 * Reads per-hour monitoring history from dated log folders and turns it into CSV exports. The same
 * manager also hands out copies of its history DataTables. CSVOutputRun is the driver. For each
 * date folder in the requested range, it loads that folder's LPAR and group name lists. It then
 * reads the data one hour at a time through GetMonLogFile, and the column creators such as
 * CSVLparHeaderColumnCreate register the CSV columns that carry data. After the columns are merged
 * into DtMakeCsv, the data is read again and written row by row through the view file.
 * rwLockDtHistory guards the shared history tables, and ExportCSVMode picks LPAR, NIC or HBA
 * output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// Manager class for Monitoring
    /// </summary>
    public partial class MonitorManage
    {

        /// <summary>
        /// Details of reading out the log file unique data structure
        /// Contents transfers the result of is .
        /// </summary>
        /// <param name="FileName">logFile Name</param>
        /// <param name="rtnDataStruct">Readig Data Struct(Out)</param>
        /// <param name="LogStartTime"> log file readFrom</param>
        /// <param name="LogEndTime"> log file readTo</param>
        /// <param name="LastLogTime">Last Read Data Time</param>
        /// <param name="DataOverFlg">OverFlg</param>
        /// <param name="DataCntEnable">Security Datacnt Valid/Invalid Flg</param>
        /// <param name="nowDataCnt">now Datacnt</param>
        /// <returns>Count of Readed Data cnt</returns>
        private static uint GetMonLogFileLogicalHbaDataCnt(string FileName,
            StDataStruct rtnDataStruct,
            DateTime LogStartTime,
            DateTime LogEndTime,
            out DateTime LastLogTime,
            out bool DataOverFlg,
            bool DataCntEnable,
            uint nowDataCnt)
        {

            // Sets the output array to an empty array before any return, so callers see zero HBA
            // rows when the file is missing.
            var logHbaList = new List<StLogHba>();
            rtnDataStruct.logHba = logHbaList.ToArray();
            // LastLogTime stays at DateTime.MaxValue unless the count limit stops the read at a
            // timestamp boundary.
            LastLogTime = DateTime.MaxValue;
            DataOverFlg = false;

            // Once the count limit is reached, Break keeps the read going only until the timestamp
            // changes, so every row of the last sample is kept together.
            bool Break = false;
            StLogHba HbaLog;
            // If the log file is missing, the count comes back unchanged and the output holds no
            // rows.
            if (File.Exists(FileName) == false)
            {
                return nowDataCnt;
            }
            // TimeRsp holds the timestamp of the sample group being read; a row with a different
            // time starts a new group.
            DateTime TimeRsp = DateTime.MinValue;
            // The limit comes from the "Monitoring Max Data Count" setting, and 80000 is passed as
            // its default.
            ulong SecurityMaxDataCnt = (ulong)VirtInitialValue.GetIntInitialValue("Monitoring Max Data Count", 80000L);

            // FileShare.ReadWrite lets the file be read while another writer still has it open.
            using (StreamReader sr = new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                while (sr.Peek() != -1)
                {
                    // Reading stops with VirtMemoryAlertException once the managed heap reaches 1
                    // GiB (1073741824 bytes); collected rows are dropped before the throw.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new Common.VirtException.VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    //Log CSV File
                    string[] strBuf = sr.ReadLine().Split(',');
                    DateTime DtBuf;
                    // Only lines with exactly 14 comma fields whose first two fields parse as a
                    // date and time are used; all other lines are skipped silently.
                    if (strBuf.Length == 14)
                    {
                        if (DateTime.TryParse(strBuf[0] + " " + strBuf[1], out DtBuf))
                        {
                            // A new timestamp either ends the read after the limit was hit or
                            // becomes the current group. For example, with the limit reached on a
                            // row at 10:00:05, further 10:00:05 rows are still added, and the
                            // first 10:00:10 row sets LastLogTime to 10:00:05 and exits without
                            // being added.
                            if (TimeRsp != DtBuf)
                            {
                                if (Break == true)
                                {
                                    LastLogTime = TimeRsp;
                                    break;
                                }
                                else
                                {
                                    TimeRsp = DtBuf;
                                }
                            }
                            // The window is inclusive at both ends, matching the callers' h:00:00
                            // to h:59:59 hourly ranges.
                            if (LogStartTime <= DtBuf && LogEndTime >= DtBuf)
                            {
                                if (strBuf.Length == 14)
                                {
                                    HbaLog.GetDate = strBuf[0];
                                    HbaLog.GetTime = strBuf[1];
                                    HbaLog.HvmName = strBuf[2];
                                    HbaLog.HbaName = strBuf[3];
                                    HbaLog.Used = strBuf[4];
                                    HbaLog.UsedPer = strBuf[5];
                                    HbaLog.Req = strBuf[6];
                                    HbaLog.Int = strBuf[7];
                                    HbaLog.Rbyte = strBuf[8];
                                    HbaLog.Wbyte = strBuf[9];
                                    HbaLog.Tbyte = strBuf[10];
                                    HbaLog.Rframe = strBuf[11];
                                    HbaLog.Wframe = strBuf[12];
                                    HbaLog.Tframe = strBuf[13];
                                    // The HBA log has no time fields, so Time1 and Time2 are fixed
                                    // to "0".
                                    HbaLog.Time1 = "0";
                                    HbaLog.Time2 = "0";
                                    logHbaList.Add(HbaLog);

                                    // With DataCntEnable false the count is not raised, but the
                                    // limit is still checked against the value passed in. A caller
                                    // that passes a count already at the limit therefore sets
                                    // Break after the first added row.
                                    if (DataCntEnable == true)
                                    {
                                        nowDataCnt += 1;
                                    }
                                    // Reaching the limit sets DataOverFlg at once, while the read
                                    // itself stops only at the next timestamp change.
                                    if (nowDataCnt >= SecurityMaxDataCnt)
                                    {
                                        Break = true;
                                        DataOverFlg = true;
                                    }
                                }
                            }
                            else
                            {
                                // A row later than the window ends the read, which relies on the
                                // file being in time order; rows before the window are just
                                // skipped.
                                if (LogEndTime < DtBuf)
                                {
                                    break;
                                }

                                continue;
                            }

                        }

                    }

                }
            }

            // The array is built once from the list after reading, so the returned rows follow
            // file order.
            rtnDataStruct.logHba = logHbaList.ToArray();
            return nowDataCnt;

        }

        /// <summary>
        /// Monitoring DataTable of CPU acquired
        /// </summary>
        /// <returns>CPU monitoring DataTable</returns>
        public DataTable getDtHistory(MonitorMode Mode)
        {
            // ReaderWriterLock.AcquireReaderLock throws ApplicationException if LockToMSec elapses
            // before the lock is granted.
            rwLockDtHistory.AcquireReaderLock(LockToMSec);
            try
            {
                // DataTable.Copy returns structure and data, so callers get a snapshot they can
                // use after the lock is released. Any mode other than CPU, NIC or HBA falls to the
                // fast CPU table.
                if (Mode == MonitorMode.CPU)
                {
                    return this.DtHistory.Copy();
                }
                else if (Mode == MonitorMode.NIC)
                {
                    return this.DtHistoryNic.Copy();
                }
                else if (Mode == MonitorMode.HBA)
                {
                    return this.DtHistoryHba.Copy();
                }
                else
                {
                    return this.DtHistoryCpuFast.Copy();
                }
            }
            finally
            {
                // Releasing the lock in finally keeps it balanced even when Copy throws.
                rwLockDtHistory.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// (USER) Monitoring DataTable of INT is acquired
        /// </summary>
        /// <returns>(USER) Dictionary of monitoring DataTable of INT</returns>
        public Dictionary<string, DataTable> getDtHistoryLogFastUser()
        {
            // Returns the live dictionary itself, without a copy and without taking
            // rwLockDtHistory.
            return this.dicHistUsedFast;
        }

        /// <summary>
        /// (AxeAve Px) Monitoring DataTable of INT is acquired
        /// </summary>
        /// <returns>(AxeAve Px) Dictionary of monitoring DataTable of INT</returns>
        public Dictionary<string, DataTable> getDtHistoryLogFastAve()
        {
            // Like the USER getter, this hands out the shared dictionary, not a snapshot.
            return this.dicHistAvePerFast;
        }

        /// <summary>
        /// Performance monitoring history data file we read each and convert
        /// </summary>
        public void CSVOutputRun()
        {
            string ErrHead = "";
            string[] LparName = new string[60];
            string[] HeadStr1 = new string[60];
            Dictionary<string, string[]> LparNameByDir = new Dictionary<string, string[]>();
            Dictionary<string, string[]> HeadStr1ByDir = new Dictionary<string, string[]>();
            DateTime LogStartTime = DateTime.MinValue;
            DateTime LogEndTime = DateTime.MaxValue;
            try
            {

                // The thread name prefixes every log line of this run, so output from concurrent
                // export threads can be told apart.
                ErrHead = System.Threading.Thread.CurrentThread.Name;

                VirtLog.Trace(LogType.Dat, LogLevel.Info, ErrHead + "\nHistory OutPut CSV Thread Start");

                // Datatable for CSV output
                initDtCsv();

                string pathTemp = this.HvmHistoryPath;

                string DateFrom;
                // Folder names are compared as eight-digit yyyyMMdd strings. An empty start falls
                // back to DateTime.MinValue in that form and an empty end to DateTime.MaxValue, so
                // an open bound takes in every folder.
                if (string.IsNullOrEmpty(this.ReadLogStr))
                {
                    DateFrom = DateTime.MinValue.ToString("yyyyMMdd");
                }
                else
                {
                    // Removing the slashes turns a yyyy/MM/dd value into yyyyMMdd, so it can be
                    // compared directly with folder names.
                    DateFrom = System.Text.RegularExpressions.Regex.Replace(this.ReadLogStr, "/", "");
                }
                string DateTo;
                if (string.IsNullOrEmpty(this.ReadLogEnd))
                {
                    DateTo = DateTime.MaxValue.ToString("yyyyMMdd");
                }
                else
                {
                    DateTo = System.Text.RegularExpressions.Regex.Replace(this.ReadLogEnd, "/", "");
                }

                // HVM folder existence check
                DirectoryInfo di = new DirectoryInfo(pathTemp + "\\" + GetHvmFolderName(HvmIp, HvmLogFolderName));

                // Without the HVM folder there is nothing to export. The run logs a warning and
                // returns before any CSV file is touched.
                if (!di.Exists)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Warning, ErrHead + " HistoryDir Not Exists : \nFilePath=" + di.FullName + "\n" + VirtLog._FncLine());
                    return;
                }

                //Hvm folder below dir list
                DirectoryInfo[] dirsLog = di.GetDirectories();

                string DateMin = "";
                string DateMax = "";

                //Monitoring log folder sort down by name
                foreach (var dirLog in dirsLog.OrderBy(s => s.Name))
                {
                    // Folders are visited in name order, so DateMin ends up as the first in-range
                    // folder and DateMax as the last.
                    if (dirLog.Name.CompareTo(DateFrom) >= 0 && dirLog.Name.CompareTo(DateTo) <= 0)
                    {

                        if (string.IsNullOrEmpty(DateMin))
                        {
                            DateMin = dirLog.Name;
                        }

                        DateMax = dirLog.Name;

                        //LPAR file path
                        string LogFileLparName = dirLog.FullName + "\\LparName.csv";
                        // A missing LparName.csv blanks all 60 names, which makes the column
                        // creators fall back to "LPAR:" plus the number.
                        if (!File.Exists(LogFileLparName))
                        {
                            for (int j = 0; j < 60; j++)
                            {
                                LparName[j] = "";
                            }
                        }
                        else
                        {
                            // Code page 932 is used to read the name files, while the data logs
                            // are read as UTF-8.
                            using (StreamReader LpnSr = new StreamReader(new FileStream(LogFileLparName,
                                FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(932)))
                            {
                                int LpnCnt = 0;
                                while (LpnSr.Peek() != -1)
                                {
                                    string LineStr = LpnSr.ReadLine();
                                    // Takes the two characters after the first "R" and pads a
                                    // one-digit number to two. For example, "R5,x" gives "5,"
                                    // which does not parse, so a "0" is inserted to make "R05,x".
                                    string LineStr2Conv = LineStr.Substring(LineStr.IndexOf("R") + 1, 2);
                                    int LparNoConv;
                                    if (!int.TryParse(LineStr2Conv, out LparNoConv))
                                    {
                                        LineStr = LineStr.Insert(LineStr.IndexOf("R") + 1, "0");
                                    }

                                    // Each line fills the next slot, so line n of the file names
                                    // LPAR n, which CSVLparHeaderColumnCreate reads at index n-1.
                                    LparName[LpnCnt] = LineStr;
                                    LpnCnt++;
                                }
                            }
                        }

                        string LogFileGroupName = dirLog.FullName + "\\GroupName.csv";
                        // GroupName.csv lines become the group header strings, and all 60 are
                        // blanked when the file is absent.
                        if (!File.Exists(LogFileGroupName))
                        {
                            for (int j = 0; j < 60; j++)
                            {
                                HeadStr1[j] = "";
                            }
                        }
                        else
                        {
                            using (StreamReader GsSr = new StreamReader(new FileStream(LogFileGroupName,
                                FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding(932)))
                            {
                                int LpnCnt = 0;
                                while (GsSr.Peek() != -1)
                                {
                                    string LineStr = GsSr.ReadLine();
                                    HeadStr1[LpnCnt] = LineStr;
                                    LpnCnt++;
                                }
                            }
                        }

                        // Copies are stored per folder because LparName and HeadStr1 are reused
                        // for the next folder. The second write pass needs each day's own names.
                        LparNameByDir[dirLog.Name] = (string[])LparName.Clone();
                        HeadStr1ByDir[dirLog.Name] = (string[])HeadStr1.Clone();

                        uint GetDataCnt = 0;

                        // The interval input file name is worked out per folder and stored on the
                        // instance, where GetMonLogFile reads it.
                        this.intervalInputFileName = getIntervalFileName(this.fileTypeLogManage, dirLog.FullName);

                        // The folder name must start with yyyyMMdd digits; anything else throws
                        // here and ends the run through the general catch, which sets ErrMsg.
                        int iYear = int.Parse(dirLog.Name.Substring(0, 4));
                        int iMonth = int.Parse(dirLog.Name.Substring(4, 2));
                        int iDay = int.Parse(dirLog.Name.Substring(6, 2));

                        // Without per-day view files, this pass only discovers columns across all
                        // folders; nothing is written yet.
                        if (this.HtViewFileOpt == false)
                        {
                        for (int h = 0; h < 24; h++)
                        {
                            // Each day is read in 24 windows from h:00:00 to h:59:59, which keeps
                            // the rows held in memory to one hour.
                            LogStartTime = new DateTime(iYear, iMonth, iDay); LogStartTime += new TimeSpan(h, 0, 0);
                            LogEndTime = new DateTime(iYear, iMonth, iDay); LogEndTime += new TimeSpan(h, 59, 59);
                            StDataStruct rtnData;

                            // The column creators register only columns whose values are present
                            // and nonzero for some rows. The final CSV therefore drops series that
                            // never carry data.
                            GetMonLogFile(out rtnData, dirLog, this.intervalInputFileName, false, LogStartTime, LogEndTime, out MaxDataOverFlg, false, GetDataCnt, this.ExportCSVMode);
                            // When several mode bits are set, LPAR wins over NIC and NIC over HBA,
                            // because only the first matching branch runs.
                            if ((this.ExportCSVMode & (ushort)ExportModeMask.LPAR) == (int)ExportModeMask.LPAR)
                            {
                                CSVLparHeaderColumnCreate(rtnData, LparName);
                                CSVPhyGroupColumnCreate(rtnData, HeadStr1);
                            }
                            else if ((this.ExportCSVMode & (ushort)ExportModeMask.NIC) == (int)ExportModeMask.NIC)
                            {
                                CSVPhyNICColumnCreate(rtnData);
                            }
                            else if ((this.ExportCSVMode & (ushort)ExportModeMask.HBA) == (int)ExportModeMask.HBA)
                            {
                                CSVPhyHBAColumnCreate(rtnData);
                            }
                        }
                        }
                        //Display an output file is to be read by time
                        if (this.HtViewFileOpt == true)
                        {
                            // In per-day mode, DtMakeCsv is rebuilt for each folder, so a day's
                            // file has only the columns that day's data needs.
                            DtMakeCsv.Clear();
                            DtMakeCsv.Dispose();
                            DtMakeCsv = null;
                            GC.Collect();
                            initDtCsv();

                            for (int h = 0; h < 24; h++)
                            {
                                LogStartTime = new DateTime(iYear, iMonth, iDay); LogStartTime += new TimeSpan(h, 0, 0);
                                LogEndTime = new DateTime(iYear, iMonth, iDay); LogEndTime += new TimeSpan(h, 59, 59);
                                StDataStruct rtnData;
                                GetMonLogFile(out rtnData, dirLog, this.intervalInputFileName, false, LogStartTime, LogEndTime, out MaxDataOverFlg, false, GetDataCnt, this.ExportCSVMode);
                                if ((this.ExportCSVMode & (ushort)ExportModeMask.LPAR) == (int)ExportModeMask.LPAR)
                                {
                                        CSVLparHeaderColumnCreate(rtnData, LparName);
                                        CSVPhyGroupColumnCreate(rtnData, HeadStr1);
                                }
                                else if ((this.ExportCSVMode & (ushort)ExportModeMask.NIC) == (int)ExportModeMask.NIC)
                                {
                                    CSVPhyNICColumnCreate(rtnData);
                                }
                                else if ((this.ExportCSVMode & (ushort)ExportModeMask.HBA) == (int)ExportModeMask.HBA)
                                {
                                    CSVPhyHBAColumnCreate(rtnData);
                                }
                            }
                            // Pending columns are added in ascending key order, so the LPAR keys
                            // (LPAR number × 100 + item) group each LPAR's columns together.
                            // Columns already present by name are not added again.
                            foreach (int key in ExportCSVColumnIndexList.OrderBy(s => s))
                            {
                                int columnIndex = DtMakeCsv.Columns.IndexOf(dtExport[key].ColumnName);
                                if (columnIndex < 0)
                                {
                                    DtMakeCsv.Columns.Add(dtExport[key]);
                                }
                            }
                            // Clearing the pending lists stops one day's columns from leaking into
                            // the next day's merge.
                            ExportCSVColumnIndexList.Clear();
                            dtExport.Clear();

                            // With fewer than two columns there is no data column to write, so the
                            // day's existing export file is left untouched.
                            if (DtMakeCsv.Columns.Count >= 2)
                            {
                                // Deleting first means the rows for this day are written into a
                                // fresh file instead of being appended to an old export.
                                DeleteExportCSVFile(fileTypeLogManage, dirLog.Name, "");
                                for (int h = 0; h < 24; h++)
                                {
                                    LogStartTime = new DateTime(iYear, iMonth, iDay); LogStartTime += new TimeSpan(h, 0, 0);
                                    LogEndTime = new DateTime(iYear, iMonth, iDay); LogEndTime += new TimeSpan(h, 59, 59);
                                    StDataStruct rtnData;
                                    GetMonLogFile(out rtnData, dirLog, this.intervalInputFileName, false, LogStartTime, LogEndTime, out MaxDataOverFlg, false, GetDataCnt, this.ExportCSVMode);
                                    // Hours without system samples are skipped, so no file is
                                    // opened for them.
                                    if (rtnData.sysHead.Count() != 0)
                                    {
                                        // The view file is closed and reopened for each hour with
                                        // data; the header is written only when the file is still
                                        // empty.
                                        CloseViewFile();
                                        string csvFilePath = GetExportCSVFileName(fileTypeLogManage, dirLog.Name, "");
                                        OpenViewFile(csvFilePath);
                                        FileInfo fi = new FileInfo(csvFilePath);
                                        if (fi.Length == 0)
                                        {
                                            fsHtViewLog.Write("HVM ID: " + HvmViewName + "\r\n");
                                            fsHtViewLog.Write("HVM IP: " + HvmIp + "\r\n");
                                            fsHtViewLog.Write("Select Date: " + dirLog.Name + "\r\n");
                                            // The header lists the HVM, the date and the column
                                            // names taken from DtMakeCsv, so the column set must
                                            // be final before this line.
                                            fsHtViewLog.Write(GetCsvHeaderStrFromCsvDt() + "\r\n");
                                        }
                                        if ((this.ExportCSVMode & (ushort)ExportModeMask.LPAR) == (int)ExportModeMask.LPAR)
                                        {
                                            CSVPhyGroupViewRun(rtnData, dirLog.Name, HeadStr1);
                                            CSVLparHeaderViewRun(rtnData, dirLog.Name, LparName);
                                        }
                                        else if ((this.ExportCSVMode & (ushort)ExportModeMask.NIC) == (int)ExportModeMask.NIC)
                                        {
                                            CSVPhyNICViewRun(rtnData, dirLog.Name);
                                        }
                                        else if ((this.ExportCSVMode & (ushort)ExportModeMask.HBA) == (int)ExportModeMask.HBA)
                                        {
                                            CSVPhyHBAViewRun(rtnData, dirLog.Name);
                                        }
                                    }
                                }
                                CloseViewFile();
                            }
                        }
                    }

                }

                // Per-day mode has already written every file inside the loop, so the combined
                // export below is skipped.
                if (this.HtViewFileOpt == true)
                {
                    return;
                }

                // Merges the columns found across all folders into DtMakeCsv in key order, ready
                // for the combined file's header.
                foreach (int key in ExportCSVColumnIndexList.OrderBy(s => s))
                {
                    int columnIndex = DtMakeCsv.Columns.IndexOf(dtExport[key].ColumnName);
                    if (columnIndex < 0)
                    {
                        DtMakeCsv.Columns.Add(dtExport[key]);
                    }
                }
                ExportCSVColumnIndexList.Clear();
                dtExport.Clear();

                // Fewer than two columns means no data column was found in the range, so no
                // combined file is created.
                if (DtMakeCsv.Columns.Count < 2)
                {
                    return;
                }

                CloseViewFile();

                {
                    string csvFilePath = "";
                    // In "ALL" mode the file is named after the dates of the folders actually
                    // found; other modes use the requested bounds.
                    if (HtDateMode.Equals("ALL"))
                    {
                        DeleteExportCSVFile(fileTypeLogManage, DateMin, DateMax);
                        csvFilePath = GetExportCSVFileName(fileTypeLogManage, DateMin, DateMax);
                    }
                    else
                    {
                        DeleteExportCSVFile(fileTypeLogManage, DateFrom, DateTo);
                        csvFilePath = GetExportCSVFileName(fileTypeLogManage, DateFrom, DateTo);
                    }
                    OpenViewFile(csvFilePath);
                    string sTopMsg = "HVM ID: " + HvmViewName + "\r\n" + "HVM IP: " + HvmIp + "\r\n";
                    // The Select Date line depends on HtDateMode: a range for "ALL" and "Span",
                    // only the start for "Spacific", and no line for any other value.
                    if (HtDateMode.Equals("ALL"))
                    {
                        sTopMsg = sTopMsg + "Select Date: " + DateMin + " - " + DateMax + "\r\n";
                    }
                    else if (HtDateMode.Equals("Spacific"))
                    {
                        sTopMsg = sTopMsg + "Select Date: " + DateFrom + "\r\n";
                    }
                    else if (HtDateMode.Equals("Span"))
                    {
                        sTopMsg = sTopMsg + "Select Date: " + DateFrom + " - " + DateTo + "\r\n";
                    }
                    sTopMsg = sTopMsg + GetCsvHeaderStrFromCsvDt() + "\r\n";
                    fsHtViewLog.Write(sTopMsg);

                    // The header is written before any data rows. The write pass below reopens the
                    // file for each hour and checks its length, so the header is written again
                    // only if the file is empty.
                    CloseLogFile();

                    // This pass writes rows for the same in-range folders and uses the per-folder
                    // name snapshots saved during the column pass.
                    foreach (var dirLog in dirsLog)
                    {
                        if (dirLog.Name.CompareTo(DateFrom) >= 0 && dirLog.Name.CompareTo(DateTo) <= 0)
                        {
                            this.intervalInputFileName = getIntervalFileName(this.fileTypeLogManage, dirLog.FullName);

                            uint GetDataCnt = 0;

                            int iYear = int.Parse(dirLog.Name.Substring(0, 4));
                            int iMonth = int.Parse(dirLog.Name.Substring(4, 2));
                            int iDay = int.Parse(dirLog.Name.Substring(6, 2));

                            // Each hour reopens the export file, reads that hour's rows and writes
                            // them. CloseLogFile follows, so only one hour of data is held at a
                            // time.
                            for (int h = 0; h < 24; h++)
                            {
                                if (HtDateMode.Equals("ALL"))
                                {
                                    csvFilePath = GetExportCSVFileName(fileTypeLogManage, DateMin, DateMax);
                                }
                                else
                                {
                                    csvFilePath = GetExportCSVFileName(fileTypeLogManage, DateFrom, DateTo);
                                }
                                OpenViewFile(csvFilePath);
                                FileInfo fi = new FileInfo(csvFilePath);
                                if (fi.Length == 0)
                                {
                                    fsHtViewLog.Write(sTopMsg);
                                }
                                LogStartTime = new DateTime(iYear, iMonth, iDay); LogStartTime += new TimeSpan(h, 0, 0);
                                LogEndTime = new DateTime(iYear, iMonth, iDay); LogEndTime += new TimeSpan(h, 59, 59);
                                StDataStruct rtnData;
                                GetMonLogFile(out rtnData, dirLog, this.intervalInputFileName, false, LogStartTime, LogEndTime, out MaxDataOverFlg, false, GetDataCnt, this.ExportCSVMode);

                                if ((this.ExportCSVMode & (ushort)ExportModeMask.LPAR) == (int)ExportModeMask.LPAR)
                                {
                                    // Names are looked up by folder name, so each day's rows are
                                    // labelled with the LPAR and group names that were valid in
                                    // that folder.
                                    CSVPhyGroupViewRun(rtnData, dirLog.Name, HeadStr1ByDir[dirLog.Name]);
                                    CSVLparHeaderViewRun(rtnData, dirLog.Name, LparNameByDir[dirLog.Name]);
                                }
                                else if ((this.ExportCSVMode & (ushort)ExportModeMask.NIC) == (int)ExportModeMask.NIC)
                                {
                                    CSVPhyNICViewRun(rtnData, dirLog.Name);
                                }
                                else if ((this.ExportCSVMode & (ushort)ExportModeMask.HBA) == (int)ExportModeMask.HBA)
                                {
                                    CSVPhyHBAViewRun(rtnData, dirLog.Name);
                                }

                                CloseLogFile();
                            }
                            // A full collection after each folder frees the hourly data structures
                            // before the next day is read.
                            GC.Collect();
                        }

                    }
                    CloseViewFile();
                }

            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // Other failures are logged with the thread-name prefix, and the message is kept
                // in ErrMsg for the caller to show.
                VirtLog.ExceptionTrace(e, ErrHead);
                this.ErrMsg = e.Message;
            }
            finally
            {
                // The view file is closed on every exit path, and a failure while closing is only
                // logged, so it cannot hide the original error.
                try
                {
                    CloseViewFile();
                }
                catch (Exception e)
                {
                    VirtLog.ExceptionTrace(e, "");
                }
            }
        }

        /// <summary>
        /// CPU log CSV output columns (all time)
        /// </summary>
        /// <param name="stDataStruct">data materials</param>
        /// <param name="lparName">LPAR name configuration file</param>
        private void CSVLparHeaderColumnCreate(StDataStruct stDataStruct,string[] lparName)
        {
            DateTime logDate;
            // global timestamp - new timestamp is used to determine otherwise, and is enough interval of
            DateTime cmpTime = DateTime.MaxValue;
            double doubleBuf;
            int LPAR_Cnt;

            string BufTime = "";

            // A left join of system samples with LPAR samples on date, time and HVM name. A sample
            // with no LPAR rows still yields one row whose LPAR fields are empty, and LparNo falls
            // back to "0" so the LPAR part is skipped.
            var logHeadDataH = from Sys in stDataStruct.sysHead
                               join LHd in stDataStruct.lprHead
                               on new { Sys.GetDate, Sys.GetTime, Sys.HvmName } equals new { LHd.GetDate, LHd.GetTime, LHd.HvmName } into ps
                               from LHd in ps.DefaultIfEmpty()
                               select new
                               {
                                   Sys.HvmName,
                                   Sys.GetDate,
                                   Sys.GetTime,
                                   Sys.CpuCap,
                                   Sys.Sys1Pph,
                                   Sys.Sys2Pph,
                                   Sys.Sys1Core,
                                   Sys.Sys2Core,
                                   Sys.Insuff,
                                   Sys.CoreUsed,
                                   Sys.CoreUnUsed,
                                   Sys.CoreInsuff,
                                   LparNo = LHd.LparNo ?? "0",
                                   LparCap = LHd.CpuCap,
                                   LparSrv = LHd.CpuSrv,
                                   LparDsp = LHd.DspPph,
                                   LparUsd = LHd.SrvUsed ?? "",
                                   LparUse = LHd.Used ?? "",
                                   LparRob = LHd.Rob ?? "",
                                   LparDly = LHd.Delay ?? "",
                                   lparHst = LHd.HstInsuff ?? "",
                                   lparSrv = LHd.SrvInsuff ?? "",
                                   LparCoreUsed = LHd.CoreUsed ?? "",
                                   LparCoreIns = LHd.CoreInsuff ?? "",
                               };


            // The join gives one row per LPAR per sample, so the system fields repeat and are
            // checked only when the timestamp changes.
            foreach (var logHeadDataH_Work in logHeadDataH)
            {
                BufTime = logHeadDataH_Work.GetDate + " " + logHeadDataH_Work.GetTime;

                // A row whose date and time fields do not parse is logged and skipped, and its
                // LPAR columns are not registered.
                if (DateTime.TryParse(BufTime, out logDate) == false)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \nDate=" + BufTime
                        + "  " + VirtLog._FncLine());
                    continue;
                }

                // The writer lock is taken for each row and released in finally, so the continue
                // statements below still release it.
                this.rwLockDtHistory.AcquireWriterLock(LockToMSec);                    // Exclusion Set
                try
                {
                    // cmpTime starts at DateTime.MaxValue, so the first valid row always runs the
                    // system-level checks.
                    if (cmpTime != logDate)
                    {
                        // ProgressCnt goes up once per distinct sample time, not once per LPAR
                        // row.
                        this.ProgressCnt++;

                        // Most system series get a column only when some sample holds a nonzero
                        // number. SYS1 and SYS2 are added as soon as they parse, zero included.
                        if (double.TryParse(logHeadDataH_Work.CpuCap, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt("CPU CAP", (int)ExportCsv.SysIPH);
                        }

                        if (double.TryParse(logHeadDataH_Work.Sys1Pph, out doubleBuf))
                        {
                            SetCsvColumnToDt("SYS1", (int)ExportCsv.Sys1Perf);
                        }

                        if (double.TryParse(logHeadDataH_Work.Sys2Pph, out doubleBuf))
                        {
                            SetCsvColumnToDt("SYS2", (int)ExportCsv.Sys2Perf);
                        }

                        // SYS1 core USED/SYS2 CORE USED
                        if (double.TryParse(logHeadDataH_Work.Sys1Core, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt("SYS1 CPU USED", (int)ExportCsv.Sys1IPH);
                        }

                        if (double.TryParse(logHeadDataH_Work.Sys2Core, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt("SYS2 CPU USED", (int)ExportCsv.Sys2IPH);
                        }

                        //INSUFF
                        if (double.TryParse(logHeadDataH_Work.Insuff, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt("INSUFF", (int)ExportCsv.SysI);
                        }

                        // system総計used.系列　饱和使用率
                        if (double.TryParse(logHeadDataH_Work.CoreUsed, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt("CPU USED", (int)ExportCsv.SysH);
                        }

                        //饱和UNUSED
                        if (double.TryParse(logHeadDataH_Work.CoreUnUsed, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt("CPU UNUSED", (int)ExportCsv.SysN);
                        }

                        //饱和ＩＮＳＵＦＦ
                        if (double.TryParse(logHeadDataH_Work.CoreInsuff, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt("CPU INSUFF", (int)ExportCsv.SysID);
                        }

                        cmpTime = logDate;
                    }


                    // Cannot be noticed Lpar except Lpar1 ~ Lpar60
                    if (logHeadDataH_Work.LparNo != "0" && logHeadDataH_Work.LparNo !="0000")
                    {
                        // A LparNo that is not an integer is logged and the row skipped; "0" and
                        // "0000" mean no LPAR and are passed over silently.
                        if (!int.TryParse(logHeadDataH_Work.LparNo, out LPAR_Cnt))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparNo of the History data is abnormal : \nLparNo=" + logHeadDataH_Work.LparNo
                       + "  " + VirtLog._FncLine());
                            continue;
                        }

                        // Numbers above 60 are rejected because the name table has 60 slots,
                        // indexed LPAR number minus one.
                        if (LPAR_Cnt > 60)
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparNo of the History data is abnormal : \nLparNo=" + logHeadDataH_Work.LparNo
                       + "  " + VirtLog._FncLine());
                            continue;
                        }

                        string lparNo = "";

                        // A blank name slot gives a label such as "LPAR:07", while a name from
                        // LparName.csv is used as the column prefix as it stands.
                        if (lparName[LPAR_Cnt - 1] == "")
                        {
                            lparNo = "LPAR:" + logHeadDataH_Work.LparNo;
                        }
                        else
                        {
                            lparNo = lparName[LPAR_Cnt - 1];
                        }

                        if (double.TryParse(logHeadDataH_Work.LparCap, out doubleBuf) && doubleBuf != 0)
                        {
                            // LPAR column keys are LPAR number × 100 plus an item code. For
                            // example, LPAR 7 gets 701 for CPU CAP, 709 for RESOURCE REQUIRED and
                            // 713 for RESOURCE DELAY, which sets their order in the CSV.
                            SetCsvColumnToDt(lparNo + "(CPU CAP)", LPAR_Cnt * 100 + 1);
                        }

                        if (double.TryParse(logHeadDataH_Work.LparSrv, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt(lparNo + "(CPU SRV)", LPAR_Cnt * 100 + 2);
                        }

                        // Some checks first look in DtMakeCsv, so a column that is already merged
                        // there is not registered again.
                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(CPU USED)") < 0 && double.TryParse(logHeadDataH_Work.LparCoreUsed, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt(lparNo + "(CPU USED)", LPAR_Cnt * 100 + 3);
                        }

                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(CPU INSUFF)") < 0 && double.TryParse(logHeadDataH_Work.LparCoreIns, out doubleBuf) && doubleBuf != 0)
                        {
                            SetCsvColumnToDt(lparNo + "(CPU INSUFF)", LPAR_Cnt * 100 + 4);
                        }

                        // SYSTEM USED and SERVICE USED are registered whenever the value parses,
                        // even when it is zero.
                        if (double.TryParse(logHeadDataH_Work.LparDsp, out doubleBuf))
                        {
                            SetCsvColumnToDt(lparNo + "(SYSTEM USED)", LPAR_Cnt * 100 + 5);
                        }

                        double LprHst;
                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(SYSTEM INSUFF)") < 0 && double.TryParse(logHeadDataH_Work.lparHst, out LprHst) && LprHst != 0)
                        {

                            SetCsvColumnToDt(lparNo + "(SYSTEM INSUFF)", LPAR_Cnt * 100 + 6);
                        }

                        if (double.TryParse(logHeadDataH_Work.LparUsd, out doubleBuf))
                        {
                            SetCsvColumnToDt(lparNo + "(SERVICE USED)", LPAR_Cnt * 100 + 7);
                        }

                        double LprSrv;
                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(SERVICE INSUFF)") < 0 && double.TryParse(logHeadDataH_Work.lparSrv, out LprSrv) && LprSrv != 0)
                        {

                            SetCsvColumnToDt(lparNo + "(SERVICE INSUFF)", LPAR_Cnt * 100 + 8);
                        }

                        // RESOURCE REQUIRED is the sum USED + ROB + DELAY, and RESOURCE INSUFF is
                        // ROB + DELAY. Each term counts only if it parses and its own column is
                        // not yet in DtMakeCsv. For example, USED 2.5, ROB 0 and DELAY 1.0 give
                        // 3.5 and 1.0, which adds USED, DELAY, REQUIRED and INSUFF but not ROB.
                        double Req = 0;
                        double Insuff = 0;
                        double Use;
                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(RESOURCE USED)") < 0 && double.TryParse(logHeadDataH_Work.LparUse, out Use))
                        {
                            Req = Req + Use;

                            if (Use != 0)
                            {
                                SetCsvColumnToDt(lparNo + "(RESOURCE USED)", LPAR_Cnt * 100 + 11);
                            }
                        }

                        double Rob;
                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(RESOURCE ROB)") < 0 && double.TryParse(logHeadDataH_Work.LparRob, out Rob))
                        {

                            Req = Req + Rob;
                            Insuff = Insuff + Rob;

                            if (Rob != 0)
                            {
                                SetCsvColumnToDt(lparNo + "(RESOURCE ROB)", LPAR_Cnt * 100 + 12);
                            }
                        }

                        double Del;
                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(RESOURCE DELAY)") < 0 && double.TryParse(logHeadDataH_Work.LparDly, out Del))
                        {
                            Req = Req + Del;
                            Insuff = Insuff + Del;

                            if (Del != 0)
                            {
                                SetCsvColumnToDt(lparNo + "(RESOURCE DELAY)", LPAR_Cnt * 100 + 13);
                            }
                        }
                        // REQUIRED and INSUFF use keys 9 and 10, so they come before USED, ROB and
                        // DELAY (11 to 13) in the key-ordered merge.
                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(RESOURCE REQUIRED)") < 0 && Req != 0)
                        {
                            SetCsvColumnToDt(lparNo + "(RESOURCE REQUIRED)", LPAR_Cnt * 100 + 9);
                        }
                        if (DtMakeCsv.Columns.IndexOf(lparNo + "(RESOURCE INSUFF)") < 0 && Insuff != 0)
                        {
                            SetCsvColumnToDt(lparNo + "(RESOURCE INSUFF)", LPAR_Cnt * 100 + 10);
                        }
                    }
                }
                finally
                {
                    // Releasing the lock in finally covers both normal flow and the continue
                    // statements taken for a bad LparNo.
                    this.rwLockDtHistory.ReleaseWriterLock();
                }
            }

        }
    }
}
