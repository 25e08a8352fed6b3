/*
 * Turns collected server measurement text into rows of a VirtSrvPfmDataSet for one server, which
 * the constructor registers and whose id every later data-set call uses. Text report lines go
 * through DataPullOutFromStrLine, which picks the first matching rule from a per-data-type table,
 * cuts values out of the line and hands each one to regSvData. Windows system-information text
 * goes through the section state machine LineDataSystemInfoReadOfWindows, and Windows CSV files go
 * through WinCsvHeadAn for the heading row and then WinCsvDataTaking for each data row. regSvData
 * routes each value into a stock struct that parses it, converts units and flags which fields are
 * set. The InportSvDataTo* methods push a stock into the data set only when its IsValidSetData
 * rule for the record's OS type holds, then clear it, while ResourceData separately gathers disk
 * and NIC lists and total memory until ComitDs saves and empties it.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using ZalroDex.Common;
using ZalroDex.Planning.DataAccess.VirtSrvPfmDataSet;

namespace ZalroDex.Planning.Function.VirtInputData
{   internal class VirtInputData
    {   /********** Const define section **********/
        // for Line Analize
        private const string NIC_STRING_BEFORE_NICNAME   = "Network Interface(";

        /// <summary>
        /// Passed to Regex.IsMatch to pick the received-bytes heading columns, one per interface,
        /// out of a NIC heading row.
        /// </summary>
        private const string NIC_BYTES_RECEIVED = @"\Bytes Received/sec";

        /// <summary>
        /// Text before the volume name in a logical-disk heading, used like the NIC prefix as a
        /// split separator.
        /// </summary>
        private const string DSK_STRING_BEFORE_DSKNAME = "LogicalDisk(";

        /// <summary>
        /// Passed to Regex.IsMatch to pick the disk-read heading columns; one of them belongs to
        /// the _Total instance, which is dropped later.
        /// </summary>
        private const string DSK_DISK_READS_PER_SECOND = @"\Disk Reads/sec";

        /********* member define for line analize *********/
        // data type
        public const int DT_SYS_INFO = 0;
        public const int DT_CPU_PERF = 1;
        public const int DT_MEM_PERF = 2;
        public const int DT_NIC_PERF = 3;
        public const int DT_DSK_PERF = 4;
        public const int DT_FS_INFO = 5;
        public const int DT_MAX = 6;

        // field keys of search table
        public const int FK_SYS_CPUN = 0;
        public const int FK_SYS_CPUGHZ = 1;
        public const int FK_SYS_CPU_NAME = 2;
        public const int FK_SYS_NIC_BANDWIDTH = 3;
        public const int FK_SYS_FS_NUM = 4;
        public const int FK_SYS_TYPEMAX = 5;

        public const int FK_CPU_DATE = 0;
        public const int FK_CPU_TIME = 1;
        public const int FK_CPU_TYPEMAX = 2;

        public const int FK_MEM_DATE = 0;
        public const int FK_MEM_TIME = 1;
        public const int FK_MEM_TOTAL = 2;
        public const int FK_MEM_FREE = 3;
        public const int FK_MEM_INFO = 4;
        public const int FK_MEM_TYPEMAX = 5;

        public const int FK_NIC_DATE = 0;
        public const int FK_NIC_TIME = 1;
        public const int FK_NIC_IF = 2;
        public const int FK_NIC_TYPEMAX = 3;

        public const int FK_DSK_DATE = 0;
        public const int FK_DSK_TIME = 1;
        public const int FK_DSK_DEV = 2;
        public const int FK_DSK_TYPEMAX = 3;

        // data set items
        public const int DS_CPU_NAME = 0;
        public const int DS_CPU_NUM = 1;
        public const int DS_CPU_GHZ = 2;
        public const int DS_CPU_MHZ = 3;
        public const int DS_MEM_MBYTE = 4;
        public const int DS_MEM_KBYTE = 5;
        public const int DS_NIC_NUM = 6;
        public const int DS_NIC_SPEED = 7;
        public const int DS_FS_NUM = 8;
        public const int DS_SYS_TYPEMAX = 9;

        /// <summary>
        /// Item 0 of the CPU, NIC and disk types carries a combined date-and-time value, which the
        /// CSV path uses for column 0.
        /// </summary>
        public const int DS_XXX_DTALL = 0;

        public const int DS_CPU_DATE = 1;
        public const int DS_CPU_TIME = 2;
        public const int DS_CPU_OSTYPE = 3;
        public const int DS_CPU_USEPC = 4;
        public const int DS_CPU_SYSPC = 5;
        public const int DS_CPU_TYPEMAX = 6;

        /// <summary>
        /// Memory has no separate date and time items; item 1 takes both together. DS_MEM_TYPEMAX
        /// is accepted by regSvDataMemPerf as a no-op, so the memory row rule can register its
        /// matched text without any effect.
        /// </summary>
        public const int DS_MEM_DATETIME = 1;
        public const int DS_MEM_OSTYPE = 2;
        public const int DS_MEM_TOTAL = 3;
        public const int DS_MEM_FREE = 4;
        public const int DS_MEM_SWAPIN = 5;
        public const int DS_MEM_SWAPOUT = 6;
        public const int DS_MEM_BLOCKIN = 7;
        public const int DS_MEM_BLOCKOUT = 8;
        public const int DS_MEM_PAGE_FILE_BYTES = 9;
        public const int DS_MEM_TYPEMAX = 10;

        public const int DS_NIC_DATE = 1;
        public const int DS_NIC_TIME = 2;
        public const int DS_NIC_OSTYPE = 3;
        public const int DS_NIC_IFNAME = 4;
        public const int DS_NIC_RXPCK = 5;
        public const int DS_NIC_TXPCK = 6;
        public const int DS_NIC_RXBYTE = 7;
        public const int DS_NIC_TXBYTE = 8;
        public const int DS_NIC_BANDWIDTH = 9;
        public const int DS_NIC_TYPEMAX = 10;

        public const int DS_DSK_DATE = 1;
        public const int DS_DSK_TIME = 2;
        public const int DS_DSK_OSTYPE = 3;
        public const int DS_DSK_DEVNAME = 4;
        public const int DS_DSK_CAPACITY = 5;
        public const int DS_DSK_IOPSRD = 6;
        public const int DS_DSK_IOPSWT = 7;
        public const int DS_DSK_IOPSRKB = 8;
        public const int DS_DSK_IOPSWKB = 9;
        public const int DS_DSK_AVGQUSZ = 10;
        public const int DS_DSK_IOWAIT = 11;
        public const int DS_DSK_TRANSFER_TIME = 12;
        public const int DS_DSK_SVCTM = 13;
        public const int DS_DSK_BYTE_PER_TIME = 14;
        public const int DS_DSK_IOBUSY = 15;
        public const int DS_DSK_TYPEMAX = 16;
        public const int DS_DSK_STEAL = 17;
        public const int DS_DSK_IDLE = 18;

        /// <summary>
        /// File-system items go through regSvDataFsInfo; the row rule in DataPullOutFromStrLine
        /// fills name, used, available and OS type and then imports the record at once.
        /// </summary>
        public const int DS_FS_OSTYPE = 1;
        public const int DS_FS_FSNAME = 2;
        public const int DS_FS_FSTOTAL = 3;
        public const int DS_FS_FSUSED = 4;
        public const int DS_FS_FSAVAILABLE = 5;

        // form type of search table
        private const int MT_FINDKEY_ITEM_ONLY = 0;
        private const int MT_AFT_TO_ENDL_ITEM = 1;
        private const int MT_AFT_DLMIT_ONECE_ITEM = 2;
        private const int MT_FINDKEY_AND_MULTI_ITEM = 3;
        private const int MT_FINDKEY_EQUAL_ROW = 4;
        private const int MT_ROWFINDKEY_AND_FIRST_COLUMN_ITEM = 5;
        private const int MT_SPECIAL_VERSION_FOR_NIC_NAME = 6;
        private const int MT_SPECIAL_VERSION_FOR_NIC_SPEED = 7;
        private const int MT_SPECIAL_VERSION_FOR_NIC_REGISTER = 8;

        // commit action
        public const int CA_NOT_OPERATION = 0;
        public const int CA_AFTER_AT_TIME_COMIT = 1;
        public const int CA_EVERY_CASE_COMIT = 2;

        /********** check table define section **********/
        private readonly StReadLineTask[] ReadLineTaskSysInfo;
        private readonly StReadLineTask[] ReadLineTaskCpuPerf;
        private readonly StReadLineTask[] ReadLineTaskMemPerf;
        private readonly StReadLineTask[] ReadLineTaskNicPerf;
        private readonly StReadLineTask[] ReadLineTaskDskPerf;
        /// <summary>
        /// Multi-item tables map token positions of a matched row to item ids; RegSvDataMultiItem
        /// walks them in table order.
        /// </summary>
        private readonly StReadLineMultiItemTask[] ReadLineTaskCpuPerfMultiItem;
        private readonly StReadLineMultiItemTask[] ReadLineTaskMemPerfMultiItem;
        private readonly StReadLineMultiItemTask[] ReadLineTaskNicPerfMultiItem;
        private readonly StReadLineMultiItemTask[] ReadLineTaskDskPerfMultiItem;

        /// <summary>
        /// Reads one line of Windows system-information text. currPart is the section state left by
        /// the previous line and newPart returns the state for the next one; a heading changes the
        /// state for the lines after it, while the switch below parses the current line with the
        /// old state. Returns EXCEPTION after logging if parsing throws, SUCCESS otherwise.
        /// </summary>
        internal VirtResult LineDataSystemInfoReadOfWindows(int currPart, string strLine, ref int newPart)
        {
            // The state carries over unchanged unless a heading or a case below moves it.
            newPart = currPart;

            int dataType = DT_SYS_INFO;

            try
            {

                // Headings are runs of # around a title. The CPU heading does not start reading at
                // once; it first waits for the column header line.
                if (Regex.IsMatch(strLine, @"#+ CPU Information #+"))
                {
                    newPart = DS_CPU_NAME;
                }
                else if (Regex.IsMatch(strLine, @"#+ Memory Information \[kByte\] #+"))
                {
                    newPart = DS_MEM_KBYTE;
                }
                else if (Regex.IsMatch(strLine, @"#+ DiskVOL Information #+"))
                {
                    newPart = DS_FS_NUM;
                }
                else
                {
                    // nothing
                }

                string strSrvSetVal = "";

                // Switching on currPart rather than newPart means a heading line is never parsed
                // as data in its own section.
                switch (currPart)
                {
                    case DS_CPU_NAME:
                        // The column header line ends the wait; CPU rows follow it.
                        if ((Regex.IsMatch(strLine, @"^CurrentClockSpeed")))
                        {
                            newPart = DS_CPU_NUM;
                        }
                        break;

                    case DS_CPU_NUM:
                        // Each CPU row starts with a digit: the clock speed in MHz, then the words
                        // of the name.
                        if ((Regex.IsMatch(strLine, @"^[0-9]")))
                        {
                            newPart = DS_CPU_NUM;

                            string[] xparams = new string[] { };
                            // Splitting on single spaces leaves empty strings wherever spaces
                            // repeat; they are skipped when the name is rebuilt.
                            xparams = Regex.Split(strLine, @" ");

                            // Every CPU row counts one CPU, because IncCpuNum adds one for any
                            // value holding a digit.
                            regSvData(dataType, DS_CPU_NUM, "1");

                            if (2 <= xparams.Length)
                            {
                                int iCnt = 0;
                                string tmpStr = "";

                                // Rebuilds the name from every token after the first, each
                                // followed by one space, so "2400  Xeon  E5" splits into 2400,
                                // empty, Xeon, empty, E5 and gives the name "Xeon E5 " with a
                                // trailing space.
                                foreach (string ss in xparams)
                                {
                                    if (0 == iCnt)
                                    {
                                        iCnt++;
                                        continue;
                                    }
                                    if (ss != "")
                                    {
                                        tmpStr = tmpStr + ss + " ";
                                    }
                                }
                                strSrvSetVal = tmpStr;
                                regSvData(dataType, DS_CPU_NAME, strSrvSetVal);

                                // float.Parse throws on a first token such as "2400MHz", and the
                                // catch below turns that into EXCEPTION. Dividing by 1000 gives
                                // GHz, so 2400 becomes 2.4.
                                float fGHz = float.Parse(xparams[0]);
                                fGHz = fGHz / 1000.000F;
                                xparams[0] = fGHz.ToString();
                                strSrvSetVal = xparams[0].Trim();
                                if (1 <= strSrvSetVal.Length)
                                {
                                    // The GHz text is kept only if it holds nothing but digits and
                                    // dots; a culture that formats the float with a comma, or an
                                    // exponent form, is rejected and CpuGHz keeps its previous
                                    // value.
                                    if (false == Regex.IsMatch(strSrvSetVal, @"(?:[^\d.]+)"))
                                    {
                                        regSvData(dataType, DS_CPU_GHZ, strSrvSetVal);
                                    }
                                }
                            }
                        }
                        break;

                    case DS_MEM_KBYTE:
                        // Every line of the memory section is tested; only an all-digit line
                        // counts, and a later all-digit line in the same section overwrites the
                        // earlier one.
                        strSrvSetVal = strLine.Trim();

                        if (1 <= strSrvSetVal.Length)
                        {
                            if (false == Regex.IsMatch(strSrvSetVal, @"(?:[^\d]+)"))
                            {
                                // SetMemKbyte turns the kB total into MB (8388608 gives 8192),
                                // while the raw text is kept as ResourceData.TotalMemory.
                                regSvData(dataType, DS_MEM_KBYTE, strSrvSetVal);

                                SetTotalMemory(strSrvSetVal);
                            }
                        }
                        break;

                    case DS_FS_NUM:
                        // Volume rows start with a drive letter, a colon and whitespace, for
                        // example "C:  1000  2000".
                        if (Regex.IsMatch(strLine, @"^[A-Z]:\s+"))
                        {
                            string partspace = @"\s+";
                            string[] xparams = new string[] { };
                            xparams = Regex.Split(strLine, partspace);

                            // GetUpperBound gives the last index, so for "C: 1000 2000" max is 2
                            // and tokens 1 and 2 are read as available and capacity.
                            int max = xparams.GetUpperBound(0);

                            strSrvSetVal = xparams[0];

                            // IncFsNum counts the volume unless its name contains a space, which a
                            // whitespace split never produces.
                            regSvData(dataType, DS_FS_NUM, strSrvSetVal);

                            SetDiskName(xparams[0]);

                            // A row with fewer columns still appends "0", so DiskName,
                            // DiskAvailable and DiskCapacity keep the same length and line up by
                            // index.
                            if (max >= 1)
                            {
                                if (xparams[1] != null)
                                {
                                    SetDiskAvailable(xparams[1]);
                                }
                                else
                                {
                                    SetDiskAvailable("0");
                                }
                            }
                            else
                            {
                                SetDiskAvailable("0");
                            }
                            if (max >= 2)
                            {
                                if (xparams[2] != null)
                                {
                                    SetDiskCapacity(xparams[2]);
                                }
                                else
                                {
                                    SetDiskCapacity("0");
                                }
                            }
                            else
                            {
                                SetDiskCapacity("0");
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // newPart may already hold a heading state set before the throw, and it is
                // returned to the caller as is.
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "String Line Analize: Exception (: " + currPart.ToString() + "- " + newPart.ToString() + ") ");
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "String Line Analize: Unexpected string line");
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(M): " + e.Message);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(T): " + e.GetType().ToString());
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(C): " + e.Source);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(S): " + e.StackTrace);

                return VirtResult.EXCEPTION;
            }

            return VirtResult.SUCCESS;
        }

        // Data Inport for Windows csv
        public int WinCsvHeadAn(int dt, string ls, ref StWinCsvDataHeadInfo[] wchi, ref List<string> NICNameslst, ref List<string> DSKNamelst)
        {
            // Analyses the heading row ls of a Windows performance CSV for data type dt. For CPU
            // and memory it builds wchi, a map of column position and item id that
            // WinCsvDataTaking applies to every data row, with column 0 as the timestamp. For NIC
            // and disk it fills the name lists instead and leaves wchi as passed. Always returns
            // 0.
            int posi = -1;

            switch (dt)
            {
                case DT_CPU_PERF:
                    // A column that is not found leaves its slot at the struct default, position 0
                    // and item 0; for CPU that reads the timestamp column a second time as the
                    // combined date-time item.
                    wchi = new StWinCsvDataHeadInfo[3];
                    wchi[0] = new StWinCsvDataHeadInfo("Time And Date", 0, DS_XXX_DTALL);

                    // Keys are regular expressions: backslashes, parentheses and the percent sign
                    // are escaped to match the literal heading text, and only the _Total processor
                    // instance is taken.
                    if (true == FindField(@"Processor\(_Total\)\\\% User Time", ls, out posi))
                    {
                        wchi[1] = new StWinCsvDataHeadInfo("Percent User Time", posi, DS_CPU_USEPC);
                    }
                    if (true == FindField(@"Processor\(_Total\)\\\% Privileged Time", ls, out posi))
                    {
                        wchi[2] = new StWinCsvDataHeadInfo("Percent System Time", posi, DS_CPU_SYSPC);
                    }
                    break;

                case DT_MEM_PERF:
                    // An unfound memory column likewise defaults to position 0 and item 0, which
                    // regSvDataMemPerf logs at debug level as an illegal item when rows are read.
                    wchi = new StWinCsvDataHeadInfo[5];
                    wchi[0] = new StWinCsvDataHeadInfo("Time And Date", 0, DS_MEM_DATETIME);
                    if (true == FindField(@"Memory\\Available KBytes", ls, out posi))
                    {
                        wchi[1] = new StWinCsvDataHeadInfo("Available KBytes", posi, DS_MEM_FREE);
                    }
                    if (true == FindField(@"Memory\\Pages Input/sec", ls, out posi))
                    {
                        wchi[2] = new StWinCsvDataHeadInfo("Pages Input/sec", posi, DS_MEM_BLOCKIN);
                    }
                    if (true == FindField(@"Memory\\Pages Output/sec", ls, out posi))
                    {
                        wchi[3] = new StWinCsvDataHeadInfo("Pages Output/sec", posi, DS_MEM_BLOCKOUT);
                    }
                    if (true == FindField(@"Process\(_Total\)\\Page File Bytes", ls, out posi))
                    {
                        wchi[4] = new StWinCsvDataHeadInfo(@"Process(_Total)\Page File Bytes", posi, DS_MEM_PAGE_FILE_BYTES);
                    }
                    break;

                case DT_NIC_PERF:
                    // The name lists are replaced, not appended to, so the caller gets fresh lists
                    // holding one entry per instance column in heading order.
                    GetNicNameFromFirstRow(ls, ref NICNameslst);

                    break;

                case DT_DSK_PERF:
                    GetDskNameFromFirstRow(ls, ref DSKNamelst);

                    break;

                default:
                    break;
            }

            return 0;
        }
        /// <summary>
        /// Splits the heading line on every comma, so a comma inside a quoted heading shifts the
        /// index, and returns the index of the first column that the regular expression keyStr
        /// matches anywhere within. Because the match is unanchored, the double quotes around each
        /// heading do not stop it. posi stays -1 and the result is false when no column matches.
        /// </summary>
        private bool FindField(string keyStr, string fl, out int posi)
        {
            posi = -1;
            bool bFr = false;

            string[] ss = new string[] { };
            ss = Regex.Split(fl, @",");

            for (int i = 0; i < ss.Length; i++)
            {
                string s = ss[i];
                string sr = Regex.Replace(s, @"""", "");
                sr = s.Trim();

                if (true == Regex.IsMatch(sr, keyStr))
                {
                    posi = i;
                    bFr = true;

                    break;
                }
            }
            return bFr;
        }
        /// <summary>
        /// Splits the heading row on commas, strips every double quote from each column and hands
        /// the bare headings to GetNicNameFromColumnItemStrings.
        /// </summary>
        private void GetNicNameFromFirstRow(string firstrowstr, ref List<string> lst)
        {
            // first row data separating separating
            string[] xparams = new string[] { };
            xparams = Regex.Split(firstrowstr, @",");            

            // cut down " from columnitem strings
            string strMid;
            int count = 0;
            count = xparams.Length;
            for (int i = 0; i < count; i++)
            {
                strMid = Regex.Replace(xparams[i], @"""", "");
                xparams[i] = strMid;
            }

            GetNicNameFromColumnItemStrings(xparams, ref lst);
        }
        /// <summary>
        /// Same preparation as the NIC version, ending in the disk-name extraction.
        /// </summary>
        private void GetDskNameFromFirstRow(string firstrowstr, ref List<string> lst)
        {
            // first row data separating separating
            string[] xparams = new string[] { };
            xparams = Regex.Split(firstrowstr, @",");        

            // cut down " from columnitem strings
            string strMid;
            int count = 0;
            count = xparams.Length;
            for (int i = 0; i < count; i++)
            {
                strMid = Regex.Replace(xparams[i], @"""", "");
                xparams[i] = strMid;
            }

            GetDskNameFromColumnItemStrings(xparams, ref lst);
        }
        /// <summary>
        /// For each received-bytes heading, splits on the text before and after the instance name
        /// and keeps the middle piece: \\srv\Network Interface(eth0)\Bytes Received/sec splits into
        /// \\srv\, eth0 and an empty string, so eth0 is added. Names come out in column order.
        /// </summary>
        private void GetNicNameFromColumnItemStrings(string[] stritem, ref List<string> lst)
        {
            string[] xparams = new string[] { };
            string[] strwords = new string[] { NIC_STRING_BEFORE_NICNAME, @")\Bytes Received/sec" };

            List<string> LtNICNames= new List<string>();

            string mid;
            for (int i = 0; i < stritem.Length; i++)
            {
                if (Regex.IsMatch(stritem[i], NIC_BYTES_RECEIVED))
                {
                    xparams = stritem[i].Split(strwords, StringSplitOptions.None);
                    mid = xparams[1];
                    LtNICNames.Add(mid);   
                }
            }
           lst= LtNICNames;
        }
        /// <summary>
        /// Works like the NIC version on disk-read headings but drops the _Total instance, so a
        /// heading for volume C: gives "C:" and only real volumes remain.
        /// </summary>
        private void GetDskNameFromColumnItemStrings(string[] stritem, ref List<string> lst)
        {
            string[] xparams = new string[] { };
            string[] strwords = new string[] { DSK_STRING_BEFORE_DSKNAME, @")\Disk Reads/sec" };

            List<string> LtDSKNames= new List<string>();

            string mid;
            for (int i = 0; i < stritem.Length; i++)
            {
                if (Regex.IsMatch(stritem[i], DSK_DISK_READS_PER_SECOND))
                {
                    xparams = stritem[i].Split(strwords, StringSplitOptions.None);
                    if (xparams[1] != "_Total")
                    {
                        mid = xparams[1];
                        LtDSKNames.Add(mid);
                    }
                }
            }
            lst = LtDSKNames;
        }

        // Data Output for Windows csv
        internal VirtResult WinCsvDataTaking(int dt, string ls, ref StWinCsvDataHeadInfo[] wchi)
        {
            // Reads one data row ls with the column map from WinCsvHeadAn and registers each
            // mapped value, unquoted and trimmed, under data type dt. A map position past the end
            // of the row stops the loop with INVALID_PARAM, yet values registered before it stay
            // in the stock. An exception is logged and gives EXCEPTION.
            VirtResult rt = VirtResult.SUCCESS;

            try
            {
                foreach (StWinCsvDataHeadInfo whci in wchi)
                {
                    int posi = whci.GetPosi();

                    string[] xparams = new string[] { };
                    // The row is split on every comma, the same way FindField counted heading
                    // columns, so stored positions index the same columns here.
                    xparams = Regex.Split(ls, @",");

                    if (xparams.Length <= posi)
                    {
                        rt = VirtResult.INVALID_PARAM;
                        break;
                    }

                    string ss = xparams[posi];
                    string sr = Regex.Replace(ss, @"""", "");
                    sr = sr.Trim();

                    regSvData(dt, whci.GetItemId(), sr);
                }
            }
            catch (Exception e)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "String Line Analize: Unexpected string line");
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(M): " + e.Message);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(T): " + e.GetType().ToString());
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(C): " + e.Source);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(S): " + e.StackTrace);

                rt = VirtResult.EXCEPTION;
            }

            return rt;
        }

        /********** handle configration info. member **********/
        private int IdServer = -1;

        /********** VSR definition **********/
        private VirtSrvPfmDataSet ServerGroupDs;

        /********** member define for stock data **********/
        private StDataSvSysStat DataSysStat;
        /// <summary>
        /// Stock structs hold one record at a time. They are value types kept in fields, so setter
        /// calls on these fields change them in place.
        /// </summary>
        private StDataSvCpuPerf DataCpuPerf;
        private StDataSvMemPerf DataMemPerf;
        private StDataSvNicPerf DataNicPerf;
        private StDataSvDskPerf DataDskPerf;
        private StDataSvFsInfo DataFsInfo;

        /******** contaner defile for results of sizing ************/
        private StStockResourceData ResourceData;

        /********** init process section **********/
        public VirtInputData(string actionName, string groupName, string serverName, OsTypeId osType)
        {
            // Creates the data set, names the sizing action and registers the server under its
            // group; the id written to IdServer is passed to every later data-set call. The stocks
            // are then reset and the search tables built, so parsing can start right after
            // construction.
            ServerGroupDs = new VirtSrvPfmDataSet();
            ServerGroupDs.SizingActionName = actionName;
            ServerGroupDs.AddServerWithSrvGrp(groupName, serverName, out IdServer);

            DataSysStat = new StDataSvSysStat();
            DataSysStat.Initialize();
            DataCpuPerf = new StDataSvCpuPerf();
            DataCpuPerf.Initialize();
            DataMemPerf = new StDataSvMemPerf();
            DataMemPerf.Initialize();
            DataNicPerf = new StDataSvNicPerf();
            DataNicPerf.Initialize();
            DataDskPerf = new StDataSvDskPerf();
            DataDskPerf.Initialize();

            // ResourceData is a struct field whose lists start as null; creating them here lets
            // the Set* list methods append without checks.
            ResourceData.DiskName = new List<string>();
            ResourceData.DiskCapacity = new List<string>();
            ResourceData.NICName = new List<string>();
            ResourceData.BandWidth = new List<string>();
            ResourceData.DiskUsed = new List<string>();
            ResourceData.DiskAvailable = new List<string>();

            // Rules are tried in this order and the first match wins; a "cpu MHz:" line is
            // therefore taken by rule 1, and rule 2's second alternative never sees it.
            ReadLineTaskSysInfo = new StReadLineTask[6];
            // "processor : 3" splits on the key into a rest of " 3", whose first token is
            // registered as a CPU count item; IncCpuNum adds one per such line whatever the number
            // is.
            ReadLineTaskSysInfo[0] = new StReadLineTask(FK_SYS_CPUN, @"^processor[\t| ]+:|^processor:", MT_AFT_DLMIT_ONECE_ITEM, @"[ |\t]+", DS_CPU_NUM, CA_AFTER_AT_TIME_COMIT);
            // The cpuinfo "cpu MHz" value is divided by 1000 in SetCpuMHz. For example, 2400 gives
            // 2.4.
            ReadLineTaskSysInfo[1] = new StReadLineTask(FK_SYS_CPUGHZ, @"^cpu MHz[\t| ]+:|^cpu MHz:", MT_AFT_DLMIT_ONECE_ITEM, @"[ |\t]+", DS_CPU_MHZ, CA_AFTER_AT_TIME_COMIT);
            // Keeps everything after the key, trimmed, with inner spaces, as the CPU name.
            ReadLineTaskSysInfo[2] = new StReadLineTask(FK_SYS_CPU_NAME, @"^model name[\t| ]+:|^cpu MHz:", MT_AFT_TO_ENDL_ITEM, @"[ |\t]+", DS_CPU_NAME, CA_AFTER_AT_TIME_COMIT);
            // A line starting with ethtool names an interface; the rest of the line after "ethtool
            // " becomes the name appended to NICName.
            ReadLineTaskSysInfo[3] = new StReadLineTask(FK_SYS_NIC_BANDWIDTH, @"^ethtool\s", MT_SPECIAL_VERSION_FOR_NIC_NAME, @"[ |\t]+", DS_NIC_SPEED, CA_AFTER_AT_TIME_COMIT);
            // An indented "Speed:" line appends its value to BandWidth, so names and speeds pair
            // by index as long as each kept name is followed by one speed line.
            ReadLineTaskSysInfo[4] = new StReadLineTask(FK_SYS_NIC_BANDWIDTH, @"^\s+Speed: ", MT_SPECIAL_VERSION_FOR_NIC_SPEED, @"[ |\t]+", DS_NIC_SPEED, CA_AFTER_AT_TIME_COMIT);            
            // A row of a name, three numbers, a percentage and a mount path starting with /; every
            // match is imported on the spot and the rule returns CA_EVERY_CASE_COMIT.
            ReadLineTaskSysInfo[5] = new StReadLineTask(FK_SYS_FS_NUM, @"^\S+\s+\d+\s+\d+\s+\d+\s+\d+%\s+/", MT_ROWFINDKEY_AND_FIRST_COLUMN_ITEM, @"[ |\t]+", DS_FS_NUM, CA_EVERY_CASE_COMIT);

            ReadLineTaskCpuPerf = new StReadLineTask[2];
            ReadLineTaskCpuPerf[0] = new StReadLineTask(FK_CPU_DATE, @"\d\d/\d\d/\d\d", MT_FINDKEY_ITEM_ONLY, @"[ |\t]+", DS_CPU_DATE, CA_NOT_OPERATION);
            // Removing the time leaves leading whitespace, so token 0 of the split is empty: for
            // "10:00:01  all  5.00  0.00  2.00" token 1 is all, 2 is 5.00, 3 is 0.00 and 4 is
            // 2.00.
            ReadLineTaskCpuPerf[1] = new StReadLineTask(FK_CPU_TIME, @"^\d\d:\d\d:\d\d", MT_FINDKEY_AND_MULTI_ITEM, @"[ |\t]+", DS_CPU_TIME, CA_EVERY_CASE_COMIT);

            ReadLineTaskCpuPerfMultiItem = new StReadLineMultiItemTask[2];
            // Tokens 2 and 4 of the time row become user and system percent; token 3 is not read.
            ReadLineTaskCpuPerfMultiItem[0] = new StReadLineMultiItemTask(DT_CPU_PERF, 2, DS_CPU_USEPC);
            ReadLineTaskCpuPerfMultiItem[1] = new StReadLineMultiItemTask(DT_CPU_PERF, 4, DS_CPU_SYSPC);

            ReadLineTaskMemPerf = new StReadLineTask[4];
            // The pattern only matches a two-digit year; setMemDateTime also accepts four digits,
            // which the CSV path supplies.
            ReadLineTaskMemPerf[0] = new StReadLineTask(FK_MEM_DATE, @"\d\d/\d\d/\d\d \d\d:\d\d:\d\d", MT_FINDKEY_ITEM_ONLY, @"[ |\t]+", DS_MEM_DATETIME, CA_NOT_OPERATION);
            // "MemTotal:  16384000 kB" leaves "16384000 kB" after the key, whose first token
            // 16384000 SetMemTotalMB divides by 1024 to 16000.
            ReadLineTaskMemPerf[1] = new StReadLineTask(FK_MEM_TOTAL, @"^MemTotal:", MT_AFT_DLMIT_ONECE_ITEM, @"[ |\t]+", DS_MEM_TOTAL, CA_NOT_OPERATION);
            ReadLineTaskMemPerf[2] = new StReadLineTask(FK_MEM_FREE, @"^MemFree:", MT_AFT_DLMIT_ONECE_ITEM, @"[ |\t]+", DS_MEM_FREE, CA_NOT_OPERATION);
            // A row of at least seventeen whitespace-separated numbers; its matched text goes to
            // the no-op DS_MEM_TYPEMAX item, and the row itself feeds the multi-item table below.
            ReadLineTaskMemPerf[3] = new StReadLineTask(FK_MEM_INFO, @"\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d+\s+\d", MT_FINDKEY_EQUAL_ROW, @"[ |\t]+", DS_MEM_TYPEMAX, CA_EVERY_CASE_COMIT);

            ReadLineTaskMemPerfMultiItem = new StReadLineMultiItemTask[4];
            // Leading whitespace is stripped before the split, so token 0 is the first number and
            // tokens 6 to 9 are the seventh to tenth numbers: for a row 1 0 0 900 50 60 5 6 7 8
            // ..., swap in is 5, swap out 6, block in 7 and block out 8.
            ReadLineTaskMemPerfMultiItem[0] = new StReadLineMultiItemTask(DT_MEM_PERF, 6, DS_MEM_SWAPIN);
            ReadLineTaskMemPerfMultiItem[1] = new StReadLineMultiItemTask(DT_MEM_PERF, 7, DS_MEM_SWAPOUT);
            ReadLineTaskMemPerfMultiItem[2] = new StReadLineMultiItemTask(DT_MEM_PERF, 8, DS_MEM_BLOCKIN);
            ReadLineTaskMemPerfMultiItem[3] = new StReadLineMultiItemTask(DT_MEM_PERF, 9, DS_MEM_BLOCKOUT);

            ReadLineTaskNicPerf = new StReadLineTask[2];
            ReadLineTaskNicPerf[0] = new StReadLineTask(FK_NIC_DATE, @"\d\d/\d\d/\d\d", MT_FINDKEY_ITEM_ONLY, @"[ |\t]+", DS_NIC_DATE, CA_NOT_OPERATION);
            // Same time-row handling as CPU, but with the NIC register form so the interface token
            // also pulls in the bandwidth recorded from the speed lines.
            ReadLineTaskNicPerf[1] = new StReadLineTask(FK_NIC_TIME, @"^\d\d:\d\d:\d\d", MT_SPECIAL_VERSION_FOR_NIC_REGISTER, @"[ |\t]+", DS_NIC_TIME, CA_EVERY_CASE_COMIT);
            ReadLineTaskNicPerfMultiItem = new StReadLineMultiItemTask[5];
            // For "10:00:01  eth0  12  8  3.5  1.2" the tokens after the removed time are eth0 at
            // 1, then received and sent packets 12 and 8, then received and sent kB 3.5 and 1.2 at
            // 4 and 5.
            ReadLineTaskNicPerfMultiItem[0] = new StReadLineMultiItemTask(DT_NIC_PERF, 1, DS_NIC_IFNAME);
            ReadLineTaskNicPerfMultiItem[1] = new StReadLineMultiItemTask(DT_NIC_PERF, 2, DS_NIC_RXPCK);
            ReadLineTaskNicPerfMultiItem[2] = new StReadLineMultiItemTask(DT_NIC_PERF, 3, DS_NIC_TXPCK);
            ReadLineTaskNicPerfMultiItem[3] = new StReadLineMultiItemTask(DT_NIC_PERF, 4, DS_NIC_RXBYTE);
            ReadLineTaskNicPerfMultiItem[4] = new StReadLineMultiItemTask(DT_NIC_PERF, 5, DS_NIC_TXBYTE);

            // Date and time rules only set the report time and return CA_NOT_OPERATION; the device
            // rule registers a row and returns CA_EVERY_CASE_COMIT. GetSerchTaskTbl screens out
            // the fixed heading lines before any of these rules apply.
            ReadLineTaskDskPerf = new StReadLineTask[3];
            ReadLineTaskDskPerf[0] = new StReadLineTask(FK_DSK_DATE, @"\d\d/\d\d/\d\d", MT_FINDKEY_ITEM_ONLY, @"[ |\t]+", DS_DSK_DATE, CA_NOT_OPERATION);
            ReadLineTaskDskPerf[1] = new StReadLineTask(FK_DSK_TIME, @"\d\d:\d\d:\d\d", MT_FINDKEY_ITEM_ONLY, @"[ |\t]+", DS_DSK_TIME, CA_NOT_OPERATION);
            // ^\S+ matches any line starting with a non-space character; lines with a date or time
            // are caught by the two earlier rules first.
            ReadLineTaskDskPerf[2] = new StReadLineTask(FK_DSK_DEV, @"^\S+", MT_FINDKEY_AND_MULTI_ITEM, @"[ |\t]+", DS_DSK_DEVNAME, CA_EVERY_CASE_COMIT);

            // Worked row: after the device name is removed from "sda 0.00 1.00 5.00 3.00 40.0 12.0
            // 8.0 0.2 1.5 0.8 2.1", reads are 5.00, writes 3.00, read and write kB 40.0 and 12.0,
            // queue size 0.2, IO wait 1.5, service time 0.8 and busy 2.1.
            ReadLineTaskDskPerfMultiItem = new StReadLineMultiItemTask[8];
            // Positions count tokens of the whole device row, with the device name at 0. Positions
            // 1, 2 and 7 are not read.
            ReadLineTaskDskPerfMultiItem[0] = new StReadLineMultiItemTask(DT_DSK_PERF, 3, DS_DSK_IOPSRD);
            ReadLineTaskDskPerfMultiItem[1] = new StReadLineMultiItemTask(DT_DSK_PERF, 4, DS_DSK_IOPSWT);
            ReadLineTaskDskPerfMultiItem[2] = new StReadLineMultiItemTask(DT_DSK_PERF, 5, DS_DSK_IOPSRKB);
            ReadLineTaskDskPerfMultiItem[3] = new StReadLineMultiItemTask(DT_DSK_PERF, 6, DS_DSK_IOPSWKB);
            ReadLineTaskDskPerfMultiItem[4] = new StReadLineMultiItemTask(DT_DSK_PERF, 8, DS_DSK_AVGQUSZ);
            ReadLineTaskDskPerfMultiItem[5] = new StReadLineMultiItemTask(DT_DSK_PERF, 9, DS_DSK_IOWAIT);
            ReadLineTaskDskPerfMultiItem[6] = new StReadLineMultiItemTask(DT_DSK_PERF, 10, DS_DSK_SVCTM);
            ReadLineTaskDskPerfMultiItem[7] = new StReadLineMultiItemTask(DT_DSK_PERF, 11, DS_DSK_IOBUSY);

            /********** end of mem member init ***********/
        }

        /********** register Data for promise **********/
        public void regSvData(int dataType, int dsItem, string setStr)
        {
            // Routes a text value to the stock for dataType. Each stock setter parses the text and
            // sets its flag only on success, so a bad value leaves the record incomplete instead
            // of throwing. Unknown data types are logged at debug level and dropped.
            switch (dataType)
            {
                case DT_SYS_INFO:
                    regSvDataSysStat(dsItem, setStr);
                    break;

                case DT_CPU_PERF:
                    regSvDataCpuPerf(dsItem, setStr);
                    break;

                case DT_MEM_PERF:
                    regSvDataMemPerf(dsItem, setStr);
                    break;

                case DT_NIC_PERF:
                    regSvDataNicPerf(dsItem, setStr);
                    break;

                case DT_DSK_PERF:
                    regSvDataDskPerf(dsItem, setStr);
                    break;

                case DT_FS_INFO:
                    regSvDataFsInfo(dsItem, setStr);
                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Error: (*) Illegal data type for set value: Data Type=" + dataType.ToString());
                    break;
            }
        }
        /// <summary>
        /// DS_CPU_NUM, DS_NIC_NUM and DS_FS_NUM count calls rather than store the value, so
        /// registering one of them twice counts twice.
        /// </summary>
        private void regSvDataSysStat(int dsItem, string setValue)
        {
            switch (dsItem)
            {
                case DS_CPU_NAME:
                    DataSysStat.SetCpuName(setValue);

                    break;

                case DS_CPU_NUM:
                    DataSysStat.IncCpuNum(setValue);

                    break;

                case DS_CPU_MHZ:
                    DataSysStat.SetCpuMHz(setValue);

                    break;

                case DS_CPU_GHZ:
                    DataSysStat.SetCpuGHz(setValue);

                    break;

                case DS_MEM_MBYTE:
                    DataSysStat.SetMemMbyte(setValue);

                    break;

                case DS_MEM_KBYTE:
                    DataSysStat.SetMemKbyte(setValue);

                    break;

                case DS_NIC_NUM:
                    DataSysStat.IncNicNum(setValue);

                    break;

                case DS_FS_NUM:
                    DataSysStat.IncFsNum(setValue);

                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Error: (SYS-INFO) Illegal data type for set value: Item=" + dsItem.ToString());
                    break;
            }
        }
        /// <summary>
        /// DS_XXX_DTALL takes a combined date and time from the CSV path; DS_CPU_DATE and
        /// DS_CPU_TIME come separately from text lines, and a date must arrive before the times
        /// that belong to it.
        /// </summary>
        private void regSvDataCpuPerf(int dsItem, string setValue)
        {
            switch (dsItem)
            {
                case DS_XXX_DTALL:
                    DataCpuPerf.setCpuDateAndTime(setValue);

                    break;

                case DS_CPU_DATE:
                    DataCpuPerf.setCpuDate(setValue);

                    break;

                case DS_CPU_TIME:
                    DataCpuPerf.setCpuTime(setValue);

                    break;

                case DS_CPU_OSTYPE:
                    DataCpuPerf.SetOsId(setValue);

                    break;

                case DS_CPU_USEPC:
                    DataCpuPerf.SetCpuUsePc(setValue);

                    break;

                case DS_CPU_SYSPC:
                    DataCpuPerf.SetCpuSysPc(setValue);

                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Error: (CPU-PERF) Illegal data type for set value: Item=" + dsItem.ToString());
                    break;
            }
        }
        /// <summary>
        /// Units change on the way in: total and free memory go from kB to MB, page file bytes to
        /// kB, while swap and block values are stored as given.
        /// </summary>
        private void regSvDataMemPerf(int dsItem, string setValue)
        {
            switch (dsItem)
            {
                case DS_MEM_DATETIME:
                    DataMemPerf.setMemDateTime(setValue);

                    break;

                case DS_MEM_OSTYPE:
                    DataMemPerf.SetOsId(setValue);

                    break;

                case DS_MEM_TOTAL:
                    DataMemPerf.SetMemTotalMB(setValue);

                    break;

                case DS_MEM_FREE:
                    DataMemPerf.SetMemFreeMB(setValue);

                    break;

                case DS_MEM_SWAPIN:
                    DataMemPerf.SetSwapInkB(setValue);

                    break;

                case DS_MEM_SWAPOUT:
                    DataMemPerf.SetSwapOutkB(setValue);

                    break;

                case DS_MEM_BLOCKIN:
                    DataMemPerf.SetBlockPageIn(setValue);

                    break;

                case DS_MEM_BLOCKOUT:
                    DataMemPerf.SetBlockPageOut(setValue);

                    break;

                case DS_MEM_PAGE_FILE_BYTES:
                    DataMemPerf.SetPageFileBytes(setValue);

                    break;

                case DS_MEM_TYPEMAX:
                    // nothing
                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Error: (MEM-PERF) Illegal data type for set value: Item=" + dsItem.ToString());
                    break;
            }
        }
        /// <summary>
        /// Byte rates and bandwidth depend on the stock's OS type, which has to be registered
        /// through DS_NIC_OSTYPE before them for each record; packet counts and the name do not.
        /// </summary>
        private void regSvDataNicPerf(int dsItem, string setValue)
        {
            switch (dsItem)
            {
                case DS_XXX_DTALL:
                    DataNicPerf.setNicDateAndTime(setValue);

                    break;

                case DS_NIC_DATE:
                    DataNicPerf.setNicDate(setValue);

                    break;

                case DS_NIC_TIME:
                    DataNicPerf.setNicTime(setValue);

                    break;

                case DS_NIC_OSTYPE:
                    DataNicPerf.SetOsId(setValue);

                    break;

                case DS_NIC_IFNAME:
                    DataNicPerf.SetIfName(setValue);

                    break;

                case DS_NIC_RXBYTE:
                    DataNicPerf.SetRxkB(setValue);

                    break;

                case DS_NIC_TXBYTE:
                    DataNicPerf.SetTxkB(setValue);

                    break;

                case DS_NIC_RXPCK:
                    DataNicPerf.SetRxPacket(setValue);

                    break;

                case DS_NIC_TXPCK:
                    DataNicPerf.SetTxPacket(setValue);

                    break;

                case DS_NIC_BANDWIDTH:
                    DataNicPerf.SetBandWidth(setValue);

                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Error: (NIC-PERF) Illegal data type for set value: Item=" + dsItem.ToString());
                    break;
            }
        }
        /// <summary>
        /// Transfer time and byte rate are needed only for Windows records, IO wait and service
        /// time only for Linux ones, as IsValidSetData checks.
        /// </summary>
        private void regSvDataDskPerf(int dsItem, string setValue)
        {
            switch (dsItem)
            {
                case DS_XXX_DTALL:
                    DataDskPerf.setDskDateAndTime(setValue);

                    break;

                case DS_DSK_DATE:
                    DataDskPerf.setDskDate(setValue);

                    break;

                case DS_DSK_TIME:
                    DataDskPerf.setDskTime(setValue);

                    break;

                case DS_DSK_OSTYPE:
                    DataDskPerf.SetOsId(setValue);

                    break;

                case DS_DSK_DEVNAME:
                    DataDskPerf.SetDevName(setValue);

                    break;

                case DS_DSK_CAPACITY:
                    DataDskPerf.SetDskCapacity(setValue);

                    break;

                case DS_DSK_IOPSRD:
                    DataDskPerf.SetIopsRdPs(setValue);

                    break;

                case DS_DSK_IOPSWT:
                    DataDskPerf.SetIopsWtPs(setValue);

                    break;

                case DS_DSK_IOPSRKB:
                    // Linux kB values are stored as given and Windows values divided by 1024; with
                    // any other OS type the value is dropped and the flag stays unset.
                    if (DataDskPerf.OSType == OsTypeId.OS_LINUX)
                    {
                        DataDskPerf.SetIopsRdkBforLinux(setValue);
                    }
                    else if (DataDskPerf.OSType == OsTypeId.OS_WINDOWS)
                    {
                        DataDskPerf.SetIopsRdkBforWindows(setValue);
                    }

                    break;

                case DS_DSK_IOPSWKB:
                    if (DataDskPerf.OSType == OsTypeId.OS_LINUX)
                    {
                        DataDskPerf.SetIopsWtkBforLinux(setValue);
                    }
                    else if (DataDskPerf.OSType == OsTypeId.OS_WINDOWS)
                    {
                        DataDskPerf.SetIopsWtkBforWindows(setValue);
                    }

                    break;

                case DS_DSK_AVGQUSZ:
                    DataDskPerf.SetAvgqusz(setValue);

                    break;

                case DS_DSK_IOWAIT:
                    DataDskPerf.SetIoWaitTm(setValue);

                    break;

                case DS_DSK_TRANSFER_TIME:
                    DataDskPerf.SetTransferTime(setValue);

                    break;

                case DS_DSK_BYTE_PER_TIME:
                    DataDskPerf.SetDskB(setValue);

                    break;

                case DS_DSK_SVCTM:
                    DataDskPerf.SetSvctm(setValue);

                    break;

                case DS_DSK_IOBUSY:
                    DataDskPerf.SetIoBusyPc(setValue);

                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Error: (DSK-PERF) Illegal data type for set value: Item=" + dsItem.ToString());
                    break;
            }
        }
        /// <summary>
        /// The OS type arrives as text and must be one of the OsTypeId member names for the record
        /// to become valid.
        /// </summary>
        private void regSvDataFsInfo(int dsItem, string setValue)
        {
            switch (dsItem)
            {
                case DS_FS_OSTYPE:
                    DataFsInfo.SetOsId(setValue);

                    break;

                case DS_FS_FSNAME:
                    DataFsInfo.SetFsName(setValue);

                    break;

                case DS_FS_FSTOTAL:
                    DataFsInfo.SetFsTotal(setValue);

                    break;

                case DS_FS_FSUSED:
                    DataFsInfo.SetFsUsed(setValue);

                    break;

                case DS_FS_FSAVAILABLE:
                    DataFsInfo.SetFsAvailable(setValue);

                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Error: (FS-INFO) Illegal data type for set value: Item=" + dsItem.ToString());
                    break;
            }
        }

        // Inport to DataSet
        internal bool InportSvDataToDsByBat(int dataType)
        {
            // Only system information is imported as a batch; any other type is logged as an error
            // and gives false.
            bool bRt = false;

            switch (dataType)
            {
                case DT_SYS_INFO:
                    bRt = InportSvDataToDsSysStat();

                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Import DS Error: (*) Illegal data type (ALL): Data type=" + dataType.ToString());
                    break;
            }

            return bRt;
        }
        internal bool InportSvDataToDsByIdv(int dataType)
        {
            // Imports the single record now stocked for a per-record type and clears that stock;
            // system information is ignored here and gives false.
            bool bRt = false;

            switch (dataType)
            {
                case DT_CPU_PERF:
                    bRt = InportSvDataToDsCpuPerf();

                    break;

                case DT_MEM_PERF:
                    bRt = InportSvDataToDsMemPerf();

                    break;

                case DT_NIC_PERF:
                    bRt = InportSvDataToDsNicPerf();

                    break;

                case DT_DSK_PERF:
                    bRt = InportSvDataToDsDskPerf();

                    break;

                case DT_FS_INFO:
                    bRt = InportSvFsToDsFsInfo();

                    break;

                case DT_SYS_INFO:
                    // nothing
                    break;

                default:
                    VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Import DS Error: (*) Illegal data type (IDV): Data type=" + dataType.ToString());
                    break;
            }

            return bRt;
        }
        private bool InportSvDataToDsSysStat()
        {
            // Only CPU count, type and speed failures make the result false; memory, NIC and
            // file-system failures are just logged. Nothing is cleared afterwards, so a second
            // call imports the same totals again.
            bool bRt = true;

            VirtResult vRt = ServerGroupDs.SetSrvStatImpCpuNum(IdServer, DataSysStat.CpuNum);
            if (VirtResult.SUCCESS != vRt)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (SYS-STAT) Number of Cpu import error");
                bRt = false;
            }


            // Rebuilds the CPU name with single spaces and a trailing space, so "Xeon  E5" becomes
            // "Xeon E5 "; a name already rebuilt by the Windows reader keeps the same form.
            string[] xparams = new string[] { };
            xparams = Regex.Split(DataSysStat.CpuName, @" ");
            string tmpStr = "";
            foreach (string ss in xparams)
            {
                if (ss != "")
                {
                    tmpStr = tmpStr + ss + " ";
                }
            }
            vRt = ServerGroupDs.SetSrvStatImpCpuType(IdServer, tmpStr);
            if (VirtResult.SUCCESS != vRt)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (SYS-STAT) Type of Cpu import error");
                bRt = false;
            }

            vRt = ServerGroupDs.SetSrvStatImpCpuGHz(IdServer, DataSysStat.CpuGHz);
            if (VirtResult.SUCCESS != vRt)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (SYS-STAT) GHz of Cpu import error");
                bRt = false;
            }

            // The cast truncates, so 8191.9 MB is stored as 8191.
            vRt = ServerGroupDs.SetSrvStatImpMemMb(IdServer, (int)DataSysStat.MemMb);
            if (VirtResult.SUCCESS != vRt)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (SYS-STAT) Number of Memory import error");
            }

            vRt = ServerGroupDs.SetSrvStatImpNicNum(IdServer , DataSysStat.NicNum);
            if (VirtResult.SUCCESS != vRt)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (SYS-STAT) Number of Nic import error");
            }

            vRt = ServerGroupDs.SetSrvStatImpFsNum(IdServer, DataSysStat.FsNum);
            if (VirtResult.SUCCESS != vRt)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "SYS-STAT Save: Failed Inport to DataSet");
            }

            VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Info: (SYS-STAT)  CPU_NUM: " + DataSysStat.CpuNum.ToString()
                                                                                                         + " CPU_GHz: " + DataSysStat.CpuGHz.ToString() 
                                                                                                         + " MEM_MB: " + DataSysStat.MemMb.ToString()
                                                                                                         + " NIN_NUM: " + DataSysStat.NicNum.ToString()
                                                                                                         + " FS_NUM: " + DataSysStat.FsNum.ToString()
                  );

            return bRt;
        }
        private bool InportSvDataToDsCpuPerf()
        {
            // Imports only when time, user and system percent were all parsed for a Linux or
            // Windows record. Clear runs in every case so the next row starts empty, but it keeps
            // the date fields for the midnight rollover check.
            bool bRt = false;

            if (true == DataCpuPerf.IsValidSetData())
            {
                // AddCpuPerform takes system percent before user percent.
                VirtResult vRt = ServerGroupDs.AddCpuPerform(IdServer, DataCpuPerf.CurrDateTime, DataCpuPerf.SysPercent, DataCpuPerf.UsrPercent);

                if (VirtResult.SUCCESS == vRt)
                {
                    bRt = true;
                }
                else
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS error: (CPU-PERF) Add DataSet method error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Import DS Skip: (CPU-PERF) Unset parameter");
            }

            // clear list
            DataCpuPerf.Clear();

            return bRt;
        }
        private bool InportSvDataToDsMemPerf()
        {
            // The Linux form imports swap in and out; the Windows form imports page file kB in
            // their place.
            bool bRt = false;

            if (true == DataMemPerf.IsValidSetData())
            {
                VirtResult vRt = VirtResult.NOT_FOUND;

                if (DataMemPerf.OSType == OsTypeId.OS_LINUX)
                {
                    vRt = ServerGroupDs.AddMemPerformOfLinux(IdServer, DataMemPerf.CurrDateTime, DataMemPerf.MemTotalMB, DataMemPerf.MemFreeMB, DataMemPerf.SwapIn, DataMemPerf.SwapOut, DataMemPerf.BlockPageIn, DataMemPerf.BlockPageOut);
                }
                else if (DataMemPerf.OSType == OsTypeId.OS_WINDOWS)
                {
                    vRt = ServerGroupDs.AddMemPerformOfWindows(IdServer, DataMemPerf.CurrDateTime, DataMemPerf.MemTotalMB, DataMemPerf.MemFreeMB, DataMemPerf.BlockPageIn, DataMemPerf.BlockPageOut, DataMemPerf.PageFilekB);
                }
                else
                {
                    // nothing
                }

                if (VirtResult.SUCCESS == vRt)
                {
                    bRt = true;
                }
                else
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (MEM-PERF) Add DataSet method error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Skip: (MEM-PERF) Unset parameter");
            }

            // clear list
            DataMemPerf.Clear();

            return bRt;
        }
        private bool InportSvDataToDsNicPerf()
        {
            // AddNicInfo yields the NIC id for the interface name and AddNicPerform stores the row
            // under it; the result is true only if both succeed.
            bool bRt = false;

            if (true == DataNicPerf.IsValidSetData())
            {
                int lIdNic;
                VirtResult vRtnicinfo = ServerGroupDs.AddNicInfo(IdServer, DataNicPerf.IfName, out lIdNic);
                VirtResult vRt = ServerGroupDs.AddNicPerform(IdServer, lIdNic, DataNicPerf.CurrDateTime, DataNicPerf.RxPacket, DataNicPerf.TxPacket, DataNicPerf.RxkB, DataNicPerf.TxkB, DataNicPerf.BandWidth);

                if ((VirtResult.SUCCESS == vRtnicinfo) && (VirtResult.SUCCESS == vRt))
                {
                    bRt = true;
                }
                else
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (NIC-PERF) Add DataSet method error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Skip: (MEM-PERF) Unset parameter");
            }

            // clear list
            DataNicPerf.Clear();

            return bRt;
        }
        private bool InportSvDataToDsDskPerf()
        {
            // DiskCapacity goes in with the device even though IsValidSetData does not require it,
            // so it can be 0.
            bool bRt = false;

            if (true == DataDskPerf.IsValidSetData())
            {
                int lIdDsk;
                VirtResult vRtdiskinfo = ServerGroupDs.AddDskInfo(IdServer, DataDskPerf.DevName, DataDskPerf.DiskCapacity, out lIdDsk);

                VirtResult vRt = VirtResult.NOT_FOUND;
                if (DataDskPerf.OSType == OsTypeId.OS_LINUX)
                {
                    vRt = ServerGroupDs.AddDskPerformOfLinux(IdServer, lIdDsk, DataDskPerf.CurrDateTime, DataDskPerf.IopsRdPs, DataDskPerf.IopsWtPs, DataDskPerf.IopsRdkB, DataDskPerf.IopsWtkB, DataDskPerf.Avgqusz, DataDskPerf.IoWaitTm, DataDskPerf.Svctm, DataDskPerf.IoBusyPc);
                }
                else if (DataDskPerf.OSType == OsTypeId.OS_WINDOWS)
                {
                    vRt = ServerGroupDs.AddDskPerformOfWindows(IdServer, lIdDsk, DataDskPerf.CurrDateTime, DataDskPerf.IopsRdPs, DataDskPerf.IopsWtPs, DataDskPerf.IopsRdkB, DataDskPerf.IopsWtkB, DataDskPerf.Avgqusz, DataDskPerf.TransferTime, DataDskPerf.DskBPs, DataDskPerf.IoBusyPc);
                }
                else
                {
                    // nothing
                }

                if ((VirtResult.SUCCESS == vRtdiskinfo) && (VirtResult.SUCCESS == vRt))
                {
                    bRt = true;
                }
                else
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (DSK-PERF) Add DataSet method error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Skip: (DSK-PERF) Unset parameter");
            }

            // Clearing lets each device row of one report start from an empty record while the
            // report time carries over.
            DataDskPerf.Clear();

            return bRt;
        }
        private bool InportSvFsToDsFsInfo()
        {
            // Linux records carry used and available sizes, Windows records total and available;
            // the id returned in lIdFsinfo is not used further.
            bool bRt = false;

            if (true == DataFsInfo.IsValidSetData())
            {
                int lIdFsinfo;
                VirtResult vRt = VirtResult.NOT_FOUND;
                if (DataFsInfo.OSType == OsTypeId.OS_LINUX)
                {
                    vRt = ServerGroupDs.AddFsInfoOfLinux(IdServer, DataFsInfo.FsName, DataFsInfo.FsUsed, DataFsInfo.FsAvailable, out lIdFsinfo);
                }
                else if (DataFsInfo.OSType == OsTypeId.OS_WINDOWS)
                {
                    vRt = ServerGroupDs.AddFsInfoOfWindows(IdServer, DataFsInfo.FsName, DataFsInfo.FsTotal, DataFsInfo.FsAvailable, out lIdFsinfo);
                }
                else
                {
                    // nothing
                }

                if (VirtResult.SUCCESS == vRt)
                {
                    bRt = true;
                }
                else
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Error: (FS-INFO) Add DataSet method error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Import DS Skip: (FS-INFO) Unset parameter");
            }

            DataFsInfo.Clear();

            return bRt;
        }

        /********** resource data for results of sizing **********/
        public void SetOSType(OsTypeId ostype)
        {
            // ResourceData.OSType is passed to SaveImportData and supplies the OS type text for
            // every file-system row, so it needs setting before those rows and again after each
            // ComitDs, which resets it.
            ResourceData.OSType = ostype;
        }
        public void SetTotalMemory(string totalmemory)
        {
            ResourceData.TotalMemory = totalmemory;
        }
        public void SetDiskName(string diskname)
        {
            // Each of these list setters appends, so repeated values are kept and lists line up by
            // index only in call order.
            ResourceData.DiskName.Add(diskname);
        }
        public void SetDiskCapacity(string diskcapacity)
        {
            ResourceData.DiskCapacity.Add(diskcapacity);
        }
        public void SetNiCName(string nicname)
        {
            ResourceData.NICName.Add(nicname);
        }
        public void SetNicSpeed(string nicspeed)
        {
            ResourceData.BandWidth.Add(nicspeed);
        }
        public void SetDiskUsed(string diskused)
        {
            ResourceData.DiskUsed.Add(diskused);
        }
        public void SetDiskAvailable(string diskavailable)
        {
            ResourceData.DiskAvailable.Add(diskavailable);
        }
        public StStockResourceData ReadStStockResourceData()
        {
            // Returns a struct copy, but its List fields are the same objects, so a later ComitDs
            // empties the lists the caller holds.
            StStockResourceData rd = ResourceData;
            return rd;
        }

        // Commit to DataSet
        internal VirtResult ComitDs()
        {
            // Saves the stocked import data with the recorded OS type, then clears ResourceData,
            // which resets OSType and empties the name, bandwidth and capacity lists for the next
            // data.
            VirtResult vRt = ServerGroupDs.SaveImportData(ResourceData.OSType);

            ResourceData.Clear();

            return vRt;
        }

        /********** line analize **********/
        public int DataPullOutFromStrLine(int dataType, string strLine)
        {
            // Parses one text line for dataType and returns the matched rule's commit action, or 0
            // (CA_NOT_OPERATION) when no rule matches or a row rule's pattern fails. Exceptions
            // are logged and swallowed; because comitAction is assigned before the value is cut
            // out, a throw during cutting still returns the rule's action.
            string strMid = "";
            string strWork = "";
            string strSetVal = "";
            int itemId = 0;
            int comitAction = 0;

            try
            {
                StReadLineTask rlt = default(StReadLineTask);
                if (false == GetSerchTaskTbl(dataType, ref strLine, ref rlt))
                {
                    return 0;
                }

                string checkPtn = rlt.CheckPattern;
                string delimit = rlt.Delimit;
                int formType = rlt.FormType;
                comitAction = rlt.ComitAction;
                itemId = rlt.ItemId;

                string[] xparams = new string[] { };

                switch (formType)
                {
                    case MT_FINDKEY_ITEM_ONLY:
                        // The table scan already proved a match, so strSetVal always receives the
                        // matched text here.
                        Match mt = Regex.Match(strLine, checkPtn);
                        if (true == mt.Success)
                        {
                            strSetVal = mt.Groups[0].Value;
                        }
                        regSvData(dataType, itemId, strSetVal);
                        break;

                    case MT_FINDKEY_EQUAL_ROW:
                        // Registers the whole match under the rule's item, a no-op for memory,
                        // then splits the row after stripping its leading whitespace.
                        if (false == RegSvDataFirstMatch(dataType, itemId, strLine, checkPtn))
                        {
                            return 0;
                        }
                        strMid = Regex.Replace(strLine, @"^\s+", "");
                        RegSvDataMultiItem(dataType, rlt.FieldType, strMid, delimit, false);
                        break;

                    case MT_AFT_TO_ENDL_ITEM:
                        // Splitting on the key pattern leaves the text after the key at index 1;
                        // with no such piece strMid stays empty and an empty value is registered.
                        xparams = Regex.Split(strLine, checkPtn);
                        if (2 <= xparams.Length)
                        {
                            strMid = xparams[1];
                        }
                        strSetVal = strMid.Trim();
                        regSvData(dataType, itemId, strSetVal);
                        break;

                    case MT_AFT_DLMIT_ONECE_ITEM:
                        // Only the first delimited token after the key is kept, so trailing units
                        // such as kB are dropped.
                        xparams = Regex.Split(strLine, checkPtn);
                        if (2 <= xparams.Length)
                        {
                            strMid = xparams[1];
                        }
                        strWork = strMid.Trim();
                        xparams = Regex.Split(strWork, delimit);
                        if (1 <= xparams.Length)
                        {
                            strSetVal = xparams[0];
                        }
                        regSvData(dataType, itemId, strSetVal);
                        break;

                    case MT_FINDKEY_AND_MULTI_ITEM:
                    case MT_SPECIAL_VERSION_FOR_NIC_REGISTER:
                        if (false == RegSvDataFirstMatch(dataType, itemId, strLine, checkPtn))
                        {
                            return 0;
                        }
                        // Removing the key leaves leading whitespace, so token 0 of the split is
                        // empty and item positions start at 1.
                        strMid = Regex.Replace(strLine, checkPtn, "");
                        RegSvDataMultiItem(dataType, rlt.FieldType, strMid, delimit, (MT_SPECIAL_VERSION_FOR_NIC_REGISTER == formType));
                        break;

                    case MT_ROWFINDKEY_AND_FIRST_COLUMN_ITEM:
                        // Every match on the line is imported as one file-system record. For
                        // "/dev/sda1  1000  400  600  40% /" the name is /dev/sda1, used is 400
                        // and available 600; the first number and the percentage are not
                        // registered.
                        foreach (Match m in Regex.Matches(strLine, checkPtn))
                        {
                            xparams = Regex.Split(m.Groups[0].Value, @"\s+");
                            if (xparams.Length >= 1)
                            {
                                strSetVal = xparams[0];
                                regSvData(dataType, itemId, strSetVal);
                                regSvData(DT_FS_INFO, DS_FS_FSNAME, strSetVal);
                            }
                            if (xparams.Length >= 4)
                            {
                                strSetVal = xparams[2];
                                regSvData(DT_FS_INFO, DS_FS_FSUSED, strSetVal);
                                strSetVal = xparams[3];
                                regSvData(DT_FS_INFO, DS_FS_FSAVAILABLE, strSetVal);
                            }
                            // The file-system stock takes its OS type from ResourceData, so
                            // SetOSType must run first; otherwise IsValidSetData fails and the
                            // record is skipped with a warning.
                            regSvData(DT_FS_INFO, DS_FS_OSTYPE, ResourceData.OSType.ToString());
                            InportSvDataToDsByIdv(DT_FS_INFO);
                        }
                        break;

                    case MT_SPECIAL_VERSION_FOR_NIC_NAME:
                        xparams = Regex.Split(strLine, checkPtn);
                        if (2 <= xparams.Length)
                        {
                            strMid = xparams[1];
                        }
                        strSetVal = strMid.Trim();
                        // The loopback interface is left out of the NIC list, so it never gets a
                        // paired speed.
                        if (strSetVal != "lo")
                        {
                            SetNiCName(strSetVal);
                        }
                        break;

                    case MT_SPECIAL_VERSION_FOR_NIC_SPEED:
                        xparams = Regex.Split(strLine, checkPtn);
                        if (2 <= xparams.Length)
                        {
                            strMid = xparams[1];
                        }
                        strWork = strMid.Trim();
                        xparams = Regex.Split(strWork, delimit);
                        // "Speed: 1000Mb/s" leaves 1000Mb/s as the first token and removing the
                        // unit gives 1000; a speed that is not a number is still appended and
                        // later fails to parse in SetBandWidth.
                        xparams[0] = Regex.Replace(xparams[0], "Mb/s", "");
                        if (1 <= xparams.Length)
                        {
                            strSetVal = xparams[0];
                        }
                        SetNicSpeed(strSetVal);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(M): " + e.Message);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(T): " + e.GetType().ToString());
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(C): " + e.Source);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(S): " + e.StackTrace);
            }

            return comitAction;
        }
        /// <summary>
        /// Registers the first match of checkPtn under itemId and reports whether there was one;
        /// callers stop parsing the line when it returns false.
        /// </summary>
        private bool RegSvDataFirstMatch(int dataType, int itemId, string strLine, string checkPtn)
        {
            Match m = Regex.Match(strLine, checkPtn);
            if (false == m.Success)
            {
                return false;
            }

            regSvData(dataType, itemId, m.Groups[0].Value);

            return true;
        }
        /// <summary>
        /// Splits strItems on delimit and registers the token at each table position under its item
        /// id, in table order. With nicRegister set, the interface-name item first registers the
        /// bandwidth paired with that name in ResourceData, or "0" if the name is not listed. Field
        /// keys without a table give a count of 0 and nothing is registered.
        /// </summary>
        private void RegSvDataMultiItem(int dataType, int fieldType, string strItems, string delimit, bool nicRegister)
        {
            StReadLineMultiItemTask[] rlmit = new StReadLineMultiItemTask[] { };
            int taskCount = GetItemExtTaskTbl(dataType, fieldType, ref rlmit);

            string[] xparams = new string[] { };
            xparams = Regex.Split(strItems, delimit);

            string strMid = strItems;
            for (int i = 0; i < taskCount; i++)
            {
                if (rlmit[i].ItemPosi <= xparams.Length)
                {
                    strMid = xparams[rlmit[i].ItemPosi];
                }
                string strSetVal = strMid.Trim();
                int itemId = rlmit[i].ItemId;

                if ((true == nicRegister) && (DS_NIC_IFNAME == itemId))
                {
                    StStockResourceData rd = ReadStStockResourceData();
                    int idx = 0;
                    for (; idx < rd.NICName.Count; idx++)
                    {
                        if (strSetVal == rd.NICName[idx])
                        {
                            // NICName and BandWidth are parallel lists filled from the name and
                            // speed lines, so the same index gives this interface's speed.
                            regSvData(dataType, DS_NIC_BANDWIDTH, rd.BandWidth[idx]);
                            break;
                        }
                    }
                    if (idx >= rd.NICName.Count)
                    {
                        // SetBandWidth treats "0" as parsed but not positive, so the flag is set
                        // and the interface imports with bandwidth 0.
                        regSvData(dataType, DS_NIC_BANDWIDTH, "0");
                    }
                }

                // For the name item the bandwidth is registered before the name itself.
                regSvData(dataType, itemId, strSetVal);
            }
        }

        /********** Publicated functions for each structures **********/
        /* ---------- *
         *  structure stock data for results of sizing
        */
        public struct StStockResourceData
        {
            /// <summary>
            /// Per-server data kept outside the stocks: OS type, total memory text and parallel
            /// text lists of NIC names with speeds and disk names with capacity, used and available
            /// values.
            /// </summary>
            public OsTypeId OSType;
            public string TotalMemory;
            public List<string> NICName;
            public List<string> BandWidth;
            public List<string> DiskName;
            public List<string> DiskCapacity;
            public List<string> DiskUsed;
            public List<string> DiskAvailable;

            /// <summary>
            /// Resets only the scalar fields; the lists are created by the VirtInputData
            /// constructor.
            /// </summary>
            public void Initialize()
            {
                OSType = OsTypeId.OS_UNSETTED;
                TotalMemory = "";
            }
            /// <summary>
            /// Empties the lists in place through their references, so copies returned earlier by
            /// ReadStStockResourceData see them emptied too.
            /// </summary>
            public void Clear()
            {
                OSType = OsTypeId.OS_UNSETTED;
                TotalMemory = "";
                NICName.Clear();
                BandWidth.Clear();
                DiskName.Clear();
                DiskCapacity.Clear();
            }
        }

        /* ---------- *
         *  Windows csv heading information member
        */
        public struct StWinCsvDataHeadInfo
        {
            /// <summary>Field name.</summary>
            private string FieldName;
            /// <summary>Data position in data row.</summary>
            private int DataPosi;
            /// <summary>Put in ID for data set field.</summary>
            private int ItemId;

            /// <summary>
            /// fn is a label only; dp is the CSV column index and item the id passed to regSvData.
            /// </summary>
            internal StWinCsvDataHeadInfo(string fn, int dp, int item)
            {
                FieldName = fn;
                DataPosi = dp;
                ItemId = item;
            }
            internal int GetPosi()
            {
                return DataPosi;
            }
            internal int GetItemId()
            {
                return ItemId;
            }
            internal string GetFieldName()
            {
                return FieldName;
            }
        }

        /* ---------- *
         *  Stock Data Initialize/Clear and for setting  
         *      data structure of stock values
        */
        private struct StDataSvSysStat
        {
            /// <summary>
            /// Totals for one server: counts grow by one per Inc call, while speed and memory are
            /// overwritten by the last valid value.
            /// </summary>
            public string CpuName;
            public int CpuNum;
            public float CpuGHz;
            public float MemMb;
            public int NicNum;
            public int FsNum;
            /// <summary>
            /// Initialize and Clear set the same defaults, including the "None" CPU name that is
            /// imported if no name is ever registered.
            /// </summary>
            public void Initialize()
            {
                CpuNum = 0;
                CpuName = "None";
                CpuGHz = 0.0F;
                MemMb = 0.0F;
                NicNum = 0;
                FsNum = 0;
            }
            public void Clear()
            {
                CpuNum = 0;
                CpuName = "None";
                CpuGHz = 0.0F;
                MemMb = 0.0F;
                NicNum = 0;
                FsNum = 0;
            }

            public void SetCpuName(string cpuName)
            {
                CpuName = cpuName;
            }
            /// <summary>
            /// Counts one CPU for any value containing a digit; the number itself is not used.
            /// </summary>
            public void IncCpuNum(string number)
            {
                if (false == Regex.IsMatch(number, @"\d+"))
                {
                    return;
                }
                CpuNum++;
            }
            public void SetCpuMHz(string mhz)
            {
                float tmp = 0.0F;
                if (false == float.TryParse(mhz, out tmp))
                {
                    return;
                }
                // As with the Windows GHz values earlier in this file, cpuinfo MHz is divided
                // by 1000, so 2400 MHz gives 2.4.
                CpuGHz = tmp / 1000;
            }
            /// <summary>
            /// Takes the value as already in GHz; a parse failure leaves CpuGHz unchanged because
            /// parsing goes through tmp.
            /// </summary>
            public void SetCpuGHz(string ghz)
            {
                float tmp = 0.0F;
                if (false == float.TryParse(ghz, out tmp))
                {
                    return;
                }
                CpuGHz = tmp;
            }
            public void SetMemMbyte(string mb)
            {
                // Unlike the other setters this parses straight into MemMb, and float.TryParse
                // writes 0 on failure, so unparsable text resets MemMb to 0.
                float.TryParse(mb, out MemMb);
            }
            public void SetMemKbyte(string kb)
            {
                float tmpKb = 0.0F;
                if (false == float.TryParse(kb, out tmpKb))
                {
                    return;
                }

                // Zero or negative sizes are ignored and the previous value kept; 8388608 kB gives
                // 8192 MB.
                if (0 < tmpKb)
                {
                    MemMb = tmpKb / 1024;
                }
            }
            public void IncNicNum(string number)
            {
                if (false == Regex.IsMatch(number, @"\d+"))
                {
                    return;
                }
                NicNum++;
            }
            public void IncFsNum(string fsname)
            {
                // A name containing a space is not counted.
                if (true == Regex.IsMatch(fsname, @" "))
                {
                    return;
                }
                FsNum++;
            }
        }

        /// <summary>
        /// One CPU sample: timestamp, user and system percent and OS type, with a flag per field
        /// set only after a successful parse. LastDateTime is the previous sample's time, used to
        /// detect a rollover past midnight.
        /// </summary>
        private struct StDataSvCpuPerf
        {
            /********** member of stock data **********/
            public DateTime LastDateTime;
            public DateTime CurrDateTime;
            public float SysPercent;
            public float UsrPercent;
            public OsTypeId OSType;
            // Indecator of set
            public bool TimeInd;
            public bool SysPercentInd;
            public bool UsrPercentInd;
            public void Initialize()
            {
                CurrDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                LastDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                SysPercent = 0.0F;
                UsrPercent = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                TimeInd = false;
                SysPercentInd = false;
                UsrPercentInd = false;
            }
            /// <summary>
            /// Resets values and flags but keeps CurrDateTime and LastDateTime, so the rollover
            /// check still compares with the previous sample and a time without a new date line
            /// stays on the same day.
            /// </summary>
            public void Clear()
            {
                SysPercent = 0.0F;
                UsrPercent = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                TimeInd = false;
                SysPercentInd = false;
                UsrPercentInd = false;
            }

            /// <summary>
            /// Accepts the CSV form of month, day, four-digit year, one space and a time whose
            /// first eight characters are hh:mm:ss; anything after them, such as milliseconds, is
            /// cut off. Any other shape, or a value with more than one space, is ignored.
            /// </summary>
            public void setCpuDateAndTime(string dtall)
            {
                if (false == Regex.IsMatch(dtall, @"\d\d/\d\d/\d\d\d\d \d\d:\d\d:\d\d"))
                {
                    return;
                }

                string[] xparams = new string[] { };
                xparams = Regex.Split(dtall, @" ");

                if (2 != xparams.Length)
                {
                    return;
                }

                setCpuDate(xparams[0]);
                setCpuTime(xparams[1].Substring(0,8));
            }
            /// <summary>
            /// Reads month, day and year in that order; a year below 1970 gets 2000 added, so a
            /// two-digit yy becomes 20yy. Both times are set to midnight of that day, so the next
            /// time is never earlier. An impossible month or day makes the DateTime constructor
            /// throw, which the parsing methods of this class catch and log.
            /// </summary>
            public void setCpuDate(string sd)
            {
                string[] xparams = new string[] { };
                xparams = Regex.Split(sd, @"/");

                int setMonth = 0;
                if (false == int.TryParse(xparams[0], out setMonth))
                {
                    return;
                }
                int setDay = 0;
                if (false == int.TryParse(xparams[1], out setDay))
                {
                    return;
                }
                int setYear = 0;
                if (false == int.TryParse(xparams[2], out setYear))
                {
                    return;
                }
                if (setYear < 1970)
                {
                    setYear += 2000;
                }
                CurrDateTime = new DateTime(setYear, setMonth, setDay);
                LastDateTime = CurrDateTime;
            }
            /// <summary>
            /// Combines the stored date with the new time. If the result is earlier than the
            /// previous sample, the day has wrapped and one day is added: after 23:59:50, a sample
            /// at 00:00:10 moves to the next day. TimeInd is set only when all three parts parse.
            /// </summary>
            public void setCpuTime(string tm)
            {
                string[] xparams = new string[] { };
                xparams = Regex.Split(tm, @":");

                int setHour = 0;
                if (false == int.TryParse(xparams[0], out setHour))
                {
                    return;
                }

                int setMin = 0;
                if (false == int.TryParse(xparams[1], out setMin))
                {
                    return;
                }
                int setSec = 0;
                if (false == int.TryParse(xparams[2], out setSec))
                {
                    return;
                }

                DateTime currDateTime = new DateTime(CurrDateTime.Year, CurrDateTime.Month, CurrDateTime.Day, setHour, setMin, setSec);
                CurrDateTime = currDateTime;
                TimeSpan subTime = new TimeSpan();
                subTime = CurrDateTime - LastDateTime;
                if (0 > subTime.TotalSeconds)
                {
                    CurrDateTime = CurrDateTime.AddDays(1);
                }
                LastDateTime = CurrDateTime;
                TimeInd = true;
            }

            /// <summary>
            /// Matches the exact OsTypeId member names produced by ToString; any other text leaves
            /// OSType unchanged. The other stocks use the same rule.
            /// </summary>
            public void SetOsId(string osid)
            {
                if (osid == OsTypeId.OS_UNSETTED.ToString())
                {
                    OSType = OsTypeId.OS_UNSETTED;
                    return;
                }

                if (osid == OsTypeId.OS_UNKNOWN.ToString())
                {
                    OSType = OsTypeId.OS_UNKNOWN;
                    return;
                }

                if (osid == OsTypeId.OS_WINDOWS.ToString())
                {
                    OSType = OsTypeId.OS_WINDOWS;
                    return;
                }

                if (osid == OsTypeId.OS_LINUX.ToString())
                {
                    OSType = OsTypeId.OS_LINUX;
                    return;
                }
            }
            /// <summary>
            /// float.TryParse writes 0 into UsrPercent on failure, but the flag stays unset, so the
            /// record is not imported.
            /// </summary>
            public void SetCpuUsePc(string up)
            {
                if (false == float.TryParse(up, out UsrPercent))
                {
                    return;
                }

                UsrPercentInd = true;
            }
            public void SetCpuSysPc(string sp)
            {
                if (false == float.TryParse(sp, out SysPercent))
                {
                    return;
                }

                SysPercentInd = true;
            }

            /// <summary>
            /// Linux and Windows need the same three fields; any other OS type, including unset, is
            /// never valid.
            /// </summary>
            public bool IsValidSetData()
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    if ((true == TimeInd) && (true == UsrPercentInd) && (true == SysPercentInd))
                    {
                        return true;
                    }
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    if ((true == TimeInd) && (true == UsrPercentInd) && (true == SysPercentInd))
                    {
                        return true;
                    }
                }
                else
                {
                    // nothing
                }

                return false;
            }
        }

        /// <summary>
        /// One memory sample; PageFilekB is used only by Windows records and SwapIn and SwapOut
        /// only by Linux ones, as IsValidSetData shows.
        /// </summary>
        private struct StDataSvMemPerf
        {
            public DateTime LastDateTime;
            public DateTime CurrDateTime;
            public float MemTotalMB;
            public float MemFreeMB;
            public float SwapIn;
            public float SwapOut;
            public float BlockPageIn;
            public float BlockPageOut;
            public float PageFilekB;
            public OsTypeId OSType;
            // Indecator of set
            public bool TimeInd;
            public bool MemTotalMBInd;
            public bool MemFreeMBInd;
            public bool SwapInInd;
            public bool SwapOutInd;
            public bool BlockPageInInd;
            public bool BlockPageOutInd;
            public bool PageFilekBInd;


            public void Initialize()
            {
                CurrDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                LastDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                MemTotalMB = 0.0F;
                MemFreeMB = 0.0F;
                SwapIn = 0.0F;
                SwapOut = 0.0F;
                BlockPageIn = 0.0F;
                BlockPageOut = 0.0F;
                PageFilekB = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                TimeInd = false;
                MemTotalMBInd = false;
                MemFreeMBInd = false;
                SwapInInd = false;
                SwapOutInd = false;
                BlockPageInInd = false;
                BlockPageOutInd = false;
                PageFilekBInd = false;
            }
            /// <summary>
            /// As with CPU, the date fields survive Clear so rollover detection continues across
            /// samples.
            /// </summary>
            public void Clear()
            {
                MemTotalMB = 0.0F;
                MemFreeMB = 0.0F;
                SwapIn = 0.0F;
                SwapOut = 0.0F;
                BlockPageIn = 0.0F;
                BlockPageOut = 0.0F;
                PageFilekB = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                TimeInd = false;
                MemTotalMBInd = false;
                MemFreeMBInd = false;
                SwapInInd = false;
                SwapOutInd = false;
                BlockPageInInd = false;
                BlockPageOutInd = false;
                PageFilekBInd = false;
            }

            /// <summary>
            /// Same reading as setCpuDate: month, day, year, yy becomes 20yy, and both times set to
            /// midnight.
            /// </summary>
            public void setMemDate(string sd)
            {
                string[] xparams = new string[] { };
                xparams = Regex.Split(sd, @"/");

                int setMonth = 0;
                if (false == int.TryParse(xparams[0], out setMonth))
                {
                    return;
                }
                int setDay = 0;
                if (false == int.TryParse(xparams[1], out setDay))
                {
                    return;
                }
                int setYear = 0;
                if (false == int.TryParse(xparams[2], out setYear))
                {
                    return;
                }

                if (setYear < 1970)
                {
                    setYear += 2000;
                }
                CurrDateTime = new DateTime(setYear, setMonth, setDay);
                LastDateTime = CurrDateTime;
            }
            /// <summary>
            /// Same midnight rollover rule as setCpuTime.
            /// </summary>
            public void setMemTime(string tm)
            {
                string[] xparams = new string[] { };
                xparams = Regex.Split(tm, @":");

                int setHour = 0;
                if (false == int.TryParse(xparams[0], out setHour))
                {
                    return;
                }

                int setMin = 0;
                if (false == int.TryParse(xparams[1], out setMin))
                {
                    return;
                }
                int setSec = 0;
                if (false == int.TryParse(xparams[2], out setSec))
                {
                    return;
                }

                DateTime currDateTime = new DateTime(CurrDateTime.Year, CurrDateTime.Month, CurrDateTime.Day, setHour, setMin, setSec);
                CurrDateTime = currDateTime;
                TimeSpan subTime = new TimeSpan();
                subTime = CurrDateTime - LastDateTime;
                if (0 > subTime.TotalSeconds)
                {
                    CurrDateTime = CurrDateTime.AddDays(1);
                }
                LastDateTime = CurrDateTime;
                TimeInd = true;
            }
            /// <summary>
            /// Unlike the CPU, NIC and disk versions this also accepts two-digit years, which is
            /// the form the memory text rule matches; the value must still hold exactly one space,
            /// and the time is cut to its first eight characters.
            /// </summary>
            public void setMemDateTime(string DT)
            {
                if ((false == Regex.IsMatch(DT, @"\d\d/\d\d/\d\d\d\d \d\d:\d\d:\d\d"))
                    && (false == Regex.IsMatch(DT, @"\d\d/\d\d/\d\d \d\d:\d\d:\d\d")))
                {
                    return;
                }

                string[] xparams = new string[] { };
                xparams = Regex.Split(DT, @" ");

                if (2 != xparams.Length)
                {
                    return;
                }

                setMemDate(xparams[0]);
                setMemTime(xparams[1].Substring(0, 8));
            }

            public void SetOsId(string osid)
            {
                if (osid == OsTypeId.OS_UNSETTED.ToString())
                {
                    OSType = OsTypeId.OS_UNSETTED;
                    return;
                }

                if (osid == OsTypeId.OS_UNKNOWN.ToString())
                {
                    OSType = OsTypeId.OS_UNKNOWN;
                    return;
                }

                if (osid == OsTypeId.OS_WINDOWS.ToString())
                {
                    OSType = OsTypeId.OS_WINDOWS;
                    return;
                }

                if (osid == OsTypeId.OS_LINUX.ToString())
                {
                    OSType = OsTypeId.OS_LINUX;
                    return;
                }
            }
            /// <summary>
            /// Takes kB and stores MB, so 16384000 gives 16000; zero or negative values leave the
            /// flag unset and the record is never imported.
            /// </summary>
            public void SetMemTotalMB(string mtkB)
            {
                float tmp = 0.0F;
                if (false == float.TryParse(mtkB, out tmp))
                {
                    return;
                }

                if (0 < tmp)
                {
                    MemTotalMB = tmp / 1024;
                    MemTotalMBInd = true;
                }
            }
            public void SetMemFreeMB(string mfkB)
            {
                float tmp = 0.0F;
                if (false == float.TryParse(mfkB, out tmp))
                {
                    return;
                }

                if (0 < tmp)
                {
                    MemFreeMB = tmp / 1024;
                    MemFreeMBInd = true;
                }
            }
            /// <summary>
            /// The parsed value is stored even if negative, but only zero or more sets the flag.
            /// The other swap and block setters follow the same rule.
            /// </summary>
            public void SetSwapInkB(string sikB)
            {
                if (false == float.TryParse(sikB, out SwapIn))
                {
                    return;
                }

                if (0 <= SwapIn)
                {
                    SwapInInd = true;
                }
            }
            public void SetSwapOutkB(string sokB)
            {
                if (false == float.TryParse(sokB, out SwapOut))
                {
                    return;
                }

                if (0 <= SwapOut)
                {
                    SwapOutInd = true;
                }
            }
            public void SetBlockPageIn(string bipi)
            {
                if (false == float.TryParse(bipi, out BlockPageIn))
                {
                    return;
                }

                if (0 <= BlockPageIn)
                {
                    BlockPageInInd = true;
                }
            }
            public void SetBlockPageOut(string bopo)
            {
                if (false == float.TryParse(bopo, out BlockPageOut))
                {
                    return;
                }

                if (0 <= BlockPageOut)
                {
                    BlockPageOutInd = true;
                }
            }

            /// <summary>
            /// Bytes to kB, so 1048576 gives 1024; zero is accepted here, unlike the memory totals.
            /// </summary>
            public void SetPageFileBytes(string pagefileB)
            {
                float tmp = 0.0F;
                if (false == float.TryParse(pagefileB, out tmp))
                {
                    return;
                }

                if (0 <= tmp)
                {
                    PageFilekB = tmp / 1024;
                    PageFilekBInd = true;
                }
            }

            /// <summary>
            /// Both OS types need time, total and free; Linux adds swap and block values, Windows
            /// block values and page file size.
            /// </summary>
            public bool IsValidSetData()
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    if ((true == TimeInd) && (true == MemTotalMBInd) && (true == MemFreeMBInd) && (true == SwapInInd) && (true == SwapOutInd) && (true == BlockPageInInd) && (true == BlockPageOutInd))
                    {
                        return true;
                    }
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    if ((true == TimeInd) && (true == MemTotalMBInd) && (true == MemFreeMBInd) && (true == BlockPageInInd) && (true == BlockPageOutInd) && (true == PageFilekBInd))
                    {
                        return true;
                    }
                }
                else
                {
                    // nothing
                }

                return false;
            }
        }

        /// <summary>
        /// One interface sample keyed by IfName; InportSvDataToDsNicPerf maps the name to a NIC id
        /// through AddNicInfo.
        /// </summary>
        private struct StDataSvNicPerf
        {
            public DateTime LastDateTime;
            public DateTime CurrDateTime;
            public string IfName;

            public float BandWidth;
            public float RxkB;
            public float TxkB;
            public float RxPacket;
            public float TxPacket;

            public OsTypeId OSType;

            // Indecator of set
            public bool TimeInd;
            public bool IfNameInd;

            public bool BandWidthInd;
            public bool RxkBInd;
            public bool TxkBInd;
            public bool RxPacketInd;
            public bool TxPacketInd;

            public void Initialize()
            {
                CurrDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                LastDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                IfName = "Non-Name";
                BandWidth = 0.0F;
                RxkB = 0.0F;
                TxkB = 0.0F;
                RxPacket = 0.0F;
                TxPacket = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                TimeInd = false;
                BandWidthInd = false;
                RxkBInd = false;
                TxkBInd = false;
                RxPacketInd = false;
                TxPacketInd = false;
            }
            /// <summary>
            /// Dates survive Clear; IfNameInd is not checked by IsValidSetData, so a record whose
            /// name never arrives imports under "Non-Name".
            /// </summary>
            public void Clear()
            {
                IfName = "Non-Name";
                BandWidth = 0.0F;
                RxkB = 0.0F;
                TxkB = 0.0F;
                RxPacket = 0.0F;
                TxPacket = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                TimeInd = false;
                BandWidthInd = false;
                RxkBInd = false;
                TxkBInd = false;
                RxPacketInd = false;
                TxPacketInd = false;
            }

            /// <summary>
            /// Same month, day, year reading as the CPU stock.
            /// </summary>
            public void setNicDate(string sd)
            {
                string[] xparams = new string[] { };
                xparams = Regex.Split(sd, @"/");

                int setMonth = 0;
                if (false == int.TryParse(xparams[0], out setMonth))
                {
                    return;
                }
                int setDay = 0;
                if (false == int.TryParse(xparams[1], out setDay))
                {
                    return;
                }
                int setYear = 0;
                if (false == int.TryParse(xparams[2], out setYear))
                {
                    return;
                }
                if (setYear < 1970)
                {
                    setYear += 2000;
                }
                CurrDateTime = new DateTime(setYear, setMonth, setDay);
                LastDateTime = CurrDateTime;
            }
            /// <summary>
            /// Same midnight rollover rule as setCpuTime.
            /// </summary>
            public void setNicTime(string tm)
            {
                string[] xparams = new string[] { };
                xparams = Regex.Split(tm, @":");

                int setHour = 0;
                if (false == int.TryParse(xparams[0], out setHour))
                {
                    return;
                }

                int setMin = 0;
                if (false == int.TryParse(xparams[1], out setMin))
                {
                    return;
                }
                int setSec = 0;
                if (false == int.TryParse(xparams[2], out setSec))
                {
                    return;
                }

                DateTime currDateTime = new DateTime(CurrDateTime.Year, CurrDateTime.Month, CurrDateTime.Day, setHour, setMin, setSec);
                CurrDateTime = currDateTime;
                TimeSpan subTime = new TimeSpan();
                subTime = CurrDateTime - LastDateTime;
                if (0 > subTime.TotalSeconds)
                {
                    CurrDateTime = CurrDateTime.AddDays(1);
                }
                LastDateTime = CurrDateTime;
                TimeInd = true;
            }
            /// <summary>
            /// Four-digit year only, like the CPU version.
            /// </summary>
            public void setNicDateAndTime(string dtall)
            {
                if (false == Regex.IsMatch(dtall, @"\d\d/\d\d/\d\d\d\d \d\d:\d\d:\d\d"))
                {
                    return;
                }

                string[] xparams = new string[] { };
                xparams = Regex.Split(dtall, @" ");

                if (2 != xparams.Length)
                {
                    return;
                }

                setNicDate(xparams[0]);
                setNicTime(xparams[1].Substring(0,8));
            }

            public void SetOsId(string osid)
            {
                if (osid == OsTypeId.OS_UNSETTED.ToString())
                {
                    OSType = OsTypeId.OS_UNSETTED;
                    return;
                }

                if (osid == OsTypeId.OS_UNKNOWN.ToString())
                {
                    OSType = OsTypeId.OS_UNKNOWN;
                    return;
                }

                if (osid == OsTypeId.OS_WINDOWS.ToString())
                {
                    OSType = OsTypeId.OS_WINDOWS;
                    return;
                }

                if (osid == OsTypeId.OS_LINUX.ToString())
                {
                    OSType = OsTypeId.OS_LINUX;
                    return;
                }
            }
            public void SetIfName(string ifname)
            {
                IfName = ifname;
                IfNameInd = true;
            }
            /// <summary>
            /// Linux values are multiplied by 128, so 1000 gives 128000; Windows values are divided
            /// by 8192, so 1000000000 gives about 122070. Zero or negative values keep the current
            /// bandwidth but still set the flag. Nothing happens before the OS type is set.
            /// </summary>
            public void SetBandWidth(string bandwidth)
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    float tmp = 0.0F;
                    if (false == float.TryParse(bandwidth, out tmp))
                    {
                        return;
                    }
                    if (0 < tmp)
                    {
                        BandWidth = tmp * 128;
                    }
                    BandWidthInd = true;
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    float tmp = 0.0F;
                    if (false == float.TryParse(bandwidth, out tmp))
                    {
                        return;
                    }
                    if (0 < tmp)
                    {
                        BandWidth = tmp / 8192;
                    }
                    BandWidthInd = true;
                }
                else
                {
                    // nothing
                }
            }
            /// <summary>
            /// Linux values are stored as given and Windows values divided by 1024, so 2048 gives
            /// 2; with no OS type set the value is dropped. SetTxkB follows the same rule.
            /// </summary>
            public void SetRxkB(string rxSize)
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    if (false == float.TryParse(rxSize, out RxkB))
                    {
                        return;
                    }
                    RxkBInd = true;
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    float tmp = 0.0F;
                    if (false == float.TryParse(rxSize, out tmp))
                    {
                        return;
                    }
                    RxkB = tmp / 1024;
                    RxkBInd = true;
                }
                else
                {
                    // nothing
                }
            }
            public void SetTxkB(string txSize)
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    if (false == float.TryParse(txSize, out TxkB))
                    {
                        return;
                    }
                    TxkBInd = true;
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    float tmp = 0.0F;
                    if (false == float.TryParse(txSize, out tmp))
                    {
                        return;
                    }
                    TxkB = tmp / 1024;
                    TxkBInd = true;
                }
                else
                {
                    // nothing
                }
            }
            /// <summary>
            /// Packet counts do not depend on the OS type and are stored as parsed.
            /// </summary>
            public void SetRxPacket(string rxp)
            {
                if (false == float.TryParse(rxp, out RxPacket))
                {
                    return;
                }

                RxPacketInd = true;
            }
            public void SetTxPacket(string txp)
            {
                if (false == float.TryParse(txp, out TxPacket))
                {
                    return;
                }

                TxPacketInd = true;
            }

            /// <summary>
            /// Both OS types need the same six flags; the interface name is not checked.
            /// </summary>
            public bool IsValidSetData()
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    if ((true == TimeInd) && (true == BandWidthInd) && (true == RxkBInd) && (true == TxkBInd) && (true == RxPacketInd) && (true == TxPacketInd))
                    {
                        return true;
                    }
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    if ((true == TimeInd) && (true == BandWidthInd) && (true == RxkBInd) && (true == TxkBInd) && (true == RxPacketInd) && (true == TxPacketInd))
                    {
                        return true;
                    }
                }
                else
                {
                    // nothing
                }
                return false;
            }
        }

        /// <summary>
        /// One device sample from a disk report; fields not used by the record's OS type stay 0.
        /// </summary>
        private struct StDataSvDskPerf
        {
            public DateTime LastDateTime;
            public DateTime CurrDateTime;
            public string DevName;
            public float DiskCapacity;
            public float IopsRdPs;
            public float IopsWtPs;
            public float IopsRdkB;
            public float IopsWtkB;
            public float Avgqusz;
            public float IoWaitTm;
            public float Svctm;
            public float IoBusyPc;
            public float TransferTime;
            public float DskBPs;
            public OsTypeId OSType;
            // Indecator of set
            public bool TimeInd;
            public bool DevNameInd;
            public bool DiskCapacityInd;
            public bool IopsRdPsInd;
            public bool IopsWtPsInd;
            public bool IopsRdkBInd;
            public bool IopsWtkBInd;
            public bool AvgquszInd;
            public bool IoWaitTmInd;
            public bool SvctmInd;
            public bool IoBusyPcInd;
            public bool TransferTimeInd;
            public bool DskBPsInd;

            public void Initialize()
            {
                CurrDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                LastDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                DevName = "Non";
                DiskCapacity = 0.0F;
                IopsRdPs = 0.0F;
                IopsWtPs = 0.0F;
                IopsRdkB = 0.0F;
                IopsWtkB = 0.0F;
                Avgqusz = 0.0F;
                IoWaitTm = 0.0F;
                Svctm = 0.0F;
                IoBusyPc = 0.0F;
                TransferTime = 0.0F;
                DskBPs = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                TimeInd = false;
                DevNameInd = false;
                DiskCapacityInd = false;
                IopsRdPsInd = false;
                IopsWtPsInd = false;
                IopsRdkBInd = false;
                IopsWtkBInd = false;
                AvgquszInd = false;
                IoWaitTmInd = false;
                SvctmInd = false;
                IoBusyPcInd = false;
                TransferTimeInd = false;
                DskBPsInd = false;
            }
            /// <summary>
            /// Keeps TimeInd, CurrDateTime and LastDateTime, so every device row after one time
            /// line is stamped with that time until a new date or time arrives.
            /// </summary>
            public void Clear()
            {
                DevName = "Non";
                DiskCapacity = 0.0F;
                IopsRdPs = 0.0F;
                IopsWtPs = 0.0F;
                IopsRdkB = 0.0F;
                IopsWtkB = 0.0F;
                Avgqusz = 0.0F;
                IoWaitTm = 0.0F;
                Svctm = 0.0F;
                IoBusyPc = 0.0F;
                TransferTime = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                DevNameInd = false;
                DiskCapacityInd = false;
                IopsRdPsInd = false;
                IopsWtPsInd = false;
                IopsRdkBInd = false;
                IopsWtkBInd = false;
                AvgquszInd = false;
                IoWaitTmInd = false;
                SvctmInd = false;
                IoBusyPcInd = false;
                TransferTimeInd = false;
            }

            /// <summary>
            /// Same month, day, year reading as the CPU stock.
            /// </summary>
            public void setDskDate(string sd)
            {
                string[] xparams = new string[] { };
                xparams = Regex.Split(sd, @"/");

                int setMonth = 0;
                if (false == int.TryParse(xparams[0], out setMonth))
                {
                    return;
                }
                int setDay = 0;
                if (false == int.TryParse(xparams[1], out setDay))
                {
                    return;
                }
                int setYear = 0;
                if (false == int.TryParse(xparams[2], out setYear))
                {
                    return;
                }

                if (setYear < 1970)
                {
                    setYear += 2000;
                }
                CurrDateTime = new DateTime(setYear, setMonth, setDay);
                LastDateTime = CurrDateTime;
            }
            /// <summary>
            /// Same midnight rollover rule as setCpuTime.
            /// </summary>
            public void setDskTime(string tm)
            {
                string[] xparams = new string[] { };
                xparams = Regex.Split(tm, @":");

                int setHour = 0;
                if (false == int.TryParse(xparams[0], out setHour))
                {
                    return;
                }

                int setMin = 0;
                if (false == int.TryParse(xparams[1], out setMin))
                {
                    return;
                }
                int setSec = 0;
                if (false == int.TryParse(xparams[2], out setSec))
                {
                    return;
                }

                DateTime currDateTime = new DateTime(CurrDateTime.Year, CurrDateTime.Month, CurrDateTime.Day, setHour, setMin, setSec);
                CurrDateTime = currDateTime;
                TimeSpan subTime = new TimeSpan();
                subTime = CurrDateTime - LastDateTime;
                if (0 > subTime.TotalSeconds)
                {
                    CurrDateTime = CurrDateTime.AddDays(1);
                }
                LastDateTime = CurrDateTime;
                TimeInd = true;
            }
            /// <summary>
            /// Four-digit year only, as in the CPU version.
            /// </summary>
            public void setDskDateAndTime(string dtall)
            {
                if (false == Regex.IsMatch(dtall, @"\d\d/\d\d/\d\d\d\d \d\d:\d\d:\d\d"))
                {
                    return;
                }

                string[] xparams = new string[] { };
                xparams = Regex.Split(dtall, @" ");

                if (2 != xparams.Length)
                {
                    return;
                }

                setDskDate(xparams[0]);
                setDskTime(xparams[1].Substring(0, 8));
            }

            public void SetOsId(string osid)
            {
                if (osid == OsTypeId.OS_UNSETTED.ToString())
                {
                    OSType = OsTypeId.OS_UNSETTED;
                    return;
                }

                if (osid == OsTypeId.OS_UNKNOWN.ToString())
                {
                    OSType = OsTypeId.OS_UNKNOWN;
                    return;
                }

                if (osid == OsTypeId.OS_WINDOWS.ToString())
                {
                    OSType = OsTypeId.OS_WINDOWS;
                    return;
                }

                if (osid == OsTypeId.OS_LINUX.ToString())
                {
                    OSType = OsTypeId.OS_LINUX;
                    return;
                }
            }
            public void SetDevName(string dvname)
            {
                DevName = dvname;
                DevNameInd = true;
            }
            /// <summary>
            /// Linux capacity is divided by 1048576 and Windows capacity by 1073741824, so
            /// 2147483648 gives 2048 on Linux and 2 on Windows; with no OS type set the value is
            /// dropped.
            /// </summary>
            public void SetDskCapacity(string diskcapa)
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    float tmp = 0.0F;
                    if (false == float.TryParse(diskcapa, out tmp))
                    {
                        return;
                    }

                    DiskCapacity = tmp / 1048576;

                    DiskCapacityInd = true;
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    float tmp = 0.0F;
                    if (false == float.TryParse(diskcapa, out tmp))
                    {
                        return;
                    }

                    DiskCapacity = tmp / 1073741824;

                    DiskCapacityInd = true;
                }
                else
                {
                    // nothing
                }
            }
            public void SetIopsRdPs(string iopsRd)
            {
                if (false == float.TryParse(iopsRd, out IopsRdPs))
                {
                    return;
                }

                IopsRdPsInd = true;
            }
            public void SetIopsWtPs(string iopsWt)
            {
                if (false == float.TryParse(iopsWt, out IopsWtPs))
                {
                    return;
                }

                IopsWtPsInd = true;
            }
            /// <summary>
            /// Linux read kB are stored as parsed; the Windows variant below divides by 1024.
            /// </summary>
            public void SetIopsRdkBforLinux(string iopsRdSize)
            {
                if (false == float.TryParse(iopsRdSize, out IopsRdkB))
                {
                    return;
                }
                
                IopsRdkBInd = true;

            }
            /// <summary>
            /// Divides by 1024, so 4096 gives 4.
            /// </summary>
            public void SetIopsRdkBforWindows(string iopsRdSize)
            {
                float tmp = 0.0F;
                if (false == float.TryParse(iopsRdSize, out tmp))
                {
                    return;
                }
                
                IopsRdkB = tmp / 1024;
                IopsRdkBInd = true;
            }
            public void SetIopsWtkBforLinux(string iopsWtSize)
            {
                if (false == float.TryParse(iopsWtSize, out IopsWtkB))
                {
                    return;
                }

                IopsWtkBInd = true;
            }
            public void SetIopsWtkBforWindows(string iopsWtSize)
            {
                float tmp = 0.0F;
                if (false == float.TryParse(iopsWtSize, out tmp))
                {
                    return;
                }

                IopsWtkB = tmp / 1024;
                IopsWtkBInd = true;
            }
            public void SetAvgqusz(string avgqusz)
            {
                if (false == float.TryParse(avgqusz, out Avgqusz))
                {
                    return;
                }

                AvgquszInd = true;
            }
            public void SetIoWaitTm(string tm)
            {
                if (false == float.TryParse(tm, out IoWaitTm))
                {
                    return;
                }

                IoWaitTmInd = true;
            }
            public void SetTransferTime(string transfertime)
            {
                if (false == float.TryParse(transfertime, out TransferTime))
                {
                    return;
                }

                TransferTimeInd = true;
            }
            public void SetSvctm(string svctm)
            {
                if (false == float.TryParse(svctm, out Svctm))
                {
                    return;
                }

                SvctmInd = true;
            }
            public void SetDskB(string DskBPers)
            {
                if (false == float.TryParse(DskBPers, out DskBPs))
                {
                    return;
                }

                DskBPsInd = true;
            }
            /// <summary>
            /// A busy percentage above 100 is stored but leaves the flag unset, so that device row
            /// is not imported.
            /// </summary>
            public void SetIoBusyPc(string iops)
            {
                if (false == float.TryParse(iops, out IoBusyPc))
                {
                    return;
                }

                if (100 >= IoBusyPc)
                {
                    IoBusyPcInd = true;
                }
            }

            /// <summary>
            /// Linux needs IO wait and service time, Windows transfer time and byte rate; capacity
            /// is required by neither.
            /// </summary>
            public bool IsValidSetData()
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    if ((true == TimeInd) && (true == DevNameInd) && (true == IopsRdPsInd) && (true == IopsWtPsInd) && (true == IopsRdkBInd) && (true == IopsWtkBInd) && (true == AvgquszInd) && (true == IoWaitTmInd) && (true == SvctmInd) && (true == IoBusyPcInd))
                    {
                        return true;
                    }
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    if ((true == TimeInd) && (true == DevNameInd) && (true == IopsRdPsInd) && (true == IopsWtPsInd) && (true == IopsRdkBInd) && (true == IopsWtkBInd) && (true == AvgquszInd) 
                        && (true == TransferTimeInd) && (true == DskBPsInd) && (true == IoBusyPcInd))
                    {
                        return true;
                    }
                }
                else
                {
                    // nothing
                }

                return false;
            }
        }

        /// <summary>
        /// One file-system row; the row rule in DataPullOutFromStrLine fills it and imports it at
        /// once.
        /// </summary>
        private struct StDataSvFsInfo
        {
            public string FsName;
            public float FsTotal;
            public float FsUsed;
            public float FsAvailable;
            public OsTypeId OSType;
            // Indecator of set
            public bool FsNameInd;
            public bool FsTotalInd;
            public bool FsUsedInd;
            public bool FsAvailableInd;
            public void Initialize()
            {
                FsName = "";
                FsTotal = 0.0F;
                FsUsed = 0.0F;
                FsAvailable = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                FsNameInd = false;
                FsTotalInd = false;
                FsUsedInd = false;
                FsAvailableInd = false;
            }
            public void Clear()
            {
                FsName = "";
                FsTotal = 0.0F;
                FsUsed = 0.0F;
                FsAvailable = 0.0F;
                OSType = OsTypeId.OS_UNSETTED;
                // Indecator of set
                FsNameInd = false;
                FsTotalInd = false;
                FsUsedInd = false;
                FsAvailableInd = false;
            }

            public void SetOsId(string osid)
            {
                if (osid == OsTypeId.OS_UNSETTED.ToString())
                {
                    OSType = OsTypeId.OS_UNSETTED;
                    return;
                }

                if (osid == OsTypeId.OS_UNKNOWN.ToString())
                {
                    OSType = OsTypeId.OS_UNKNOWN;
                    return;
                }

                if (osid == OsTypeId.OS_WINDOWS.ToString())
                {
                    OSType = OsTypeId.OS_WINDOWS;
                    return;
                }

                if (osid == OsTypeId.OS_LINUX.ToString())
                {
                    OSType = OsTypeId.OS_LINUX;
                    return;
                }
            }
            public void SetFsName(string fsname)
            {
                FsName = fsname;
                FsNameInd = true;
            }
            public void SetFsTotal(string fstotal)
            {
                if (false == float.TryParse(fstotal, out FsTotal))
                {
                    return;
                }

                FsTotalInd = true;
            }
            public void SetFsUsed(string fsused)
            {
                if (false == float.TryParse(fsused, out FsUsed))
                {
                    return;
                }

                FsUsedInd = true;
            }
            public void SetFsAvailable(string fsAvailable)
            {
                if (false == float.TryParse(fsAvailable, out FsAvailable))
                {
                    return;
                }

                FsAvailableInd = true;
            }

            /// <summary>
            /// Linux needs name, used and available; Windows needs name, total and available.
            /// </summary>
            public bool IsValidSetData()
            {
                if (OSType == OsTypeId.OS_LINUX)
                {
                    if ((true == FsNameInd) && (true == FsUsedInd) && (true == FsAvailableInd))
                    {
                        return true;
                    }
                }
                else if (OSType == OsTypeId.OS_WINDOWS)
                {
                    if ((true == FsNameInd) && (true == FsTotalInd) && (true == FsAvailableInd))
                    {
                        return true;
                    }
                }
                else
                {
                    // nothing
                }

                return false;
            }
        }

        /// <summary>
        /// One search rule: CheckPattern decides whether a line belongs to it, FormType how its
        /// value is cut out, Delimit how the remaining text is split, ItemId where the value goes
        /// and ComitAction what DataPullOutFromStrLine returns. FieldType links the rule to its
        /// multi-item table.
        /// </summary>
        private struct StReadLineTask
        {
            public int FieldType;
            public string CheckPattern;
            public int FormType;
            public string Delimit;
            public int ItemId;
            public int ComitAction;

            public StReadLineTask(int fieldType, string checkPtn, int formType, string delimit, int itemId, int comitAction)
            {
                FieldType = fieldType;
                CheckPattern = checkPtn;
                FormType = formType;
                Delimit = delimit;
                ItemId = itemId;
                ComitAction = comitAction;
            }
        }

        /// <summary>
        /// Maps the token at ItemPosi of a split row to ItemId; ItemType records the data type of
        /// the table it belongs to.
        /// </summary>
        public class StReadLineMultiItemTask
        {
            public int ItemType;
            public int ItemPosi;
            public int ItemId;

            public StReadLineMultiItemTask(int itemType, int itemPosi, int itemId)
            {
                ItemType = itemType;
                ItemPosi = itemPosi;
                ItemId = itemId;
            }
        }

        /// <summary>
        /// Picks the table for dt and returns the first rule whose pattern matches strLine, in
        /// table order. Types without a table, such as file-system info, find nothing and return
        /// false.
        /// </summary>
        private bool GetSerchTaskTbl(int dt, ref string strLine, ref StReadLineTask rlt)
        {
            int getItem = 0;
            bool retOk = false;

            StReadLineTask[] rlts = new StReadLineTask[] { };

            switch (dt)
            {
                case DT_SYS_INFO:
                    getItem = ReadLineTaskSysInfo.Length;
                    rlts = new StReadLineTask[getItem];
                    rlts = ReadLineTaskSysInfo;
                    break;
                case DT_CPU_PERF:
                    getItem = ReadLineTaskCpuPerf.Length;
                    rlts = new StReadLineTask[getItem];
                    rlts = ReadLineTaskCpuPerf;
                    break;
                case DT_MEM_PERF:
                    getItem = ReadLineTaskMemPerf.Length;
                    rlts = new StReadLineTask[getItem];
                    rlts = ReadLineTaskMemPerf;
                    break;
                case DT_NIC_PERF:
                    getItem = ReadLineTaskNicPerf.Length;
                    rlts = new StReadLineTask[getItem];
                    rlts = ReadLineTaskNicPerf;
                    break;
                case DT_DSK_PERF:
                    getItem = ReadLineTaskDskPerf.Length;
                    rlts = new StReadLineTask[getItem];
                    rlts = ReadLineTaskDskPerf;
                    break;
                default:
                    break;
            }

            // Disk reports also carry CPU lines; the two fixed headings are skipped by exact
            // string comparison, so a heading with other spacing or columns is not skipped, and
            // lines whose first ten characters are spaces are skipped too.
            if (dt == DT_DSK_PERF)
            {
                foreach (StReadLineTask t in rlts)
                {
                    string wtl = t.CheckPattern;

                    if (true == Regex.IsMatch(strLine, wtl) && strLine != "avg-cpu:  %user   %nice %system %iowait  %steal   %idle"
                                                            && strLine != "Device:         rrqm/s   wrqm/s     r/s     w/s    rkB/s    wkB/s avgrq-sz avgqu-sz   await  svctm  %util"
                                                            && strLine.Substring(0, 10) != "          ")
                    {
                        rlt = t;
                        retOk = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (StReadLineTask t in rlts)
                {
                    string wtl = t.CheckPattern;

                    if (true == Regex.IsMatch(strLine, wtl))
                    {
                        rlt = t;
                        retOk = true;
                        break;
                    }
                }
            }
            return retOk;
        }
        /// <summary>
        /// Returns the multi-item table and its length only for the one row rule of each type that
        /// owns one; for any other field key or type the count is 0 and rlmit is left as passed, so
        /// RegSvDataMultiItem registers nothing.
        /// </summary>
        private int GetItemExtTaskTbl(int dt, int fldKey, ref StReadLineMultiItemTask[] rlmit)
        {
            int taskCount = 0;

            switch (dt)
            {
                case DT_CPU_PERF:
                    if (FK_CPU_TIME == fldKey)
                    {
                        taskCount = ReadLineTaskCpuPerfMultiItem.Length;
                        rlmit = new StReadLineMultiItemTask[taskCount];
                        rlmit = ReadLineTaskCpuPerfMultiItem;
                    }
                    break;
                case DT_MEM_PERF:
                    if (FK_MEM_INFO == fldKey)
                    {
                        taskCount = ReadLineTaskMemPerfMultiItem.Length;
                        rlmit = new StReadLineMultiItemTask[taskCount];
                        rlmit = ReadLineTaskMemPerfMultiItem;
                    }
                    break;
                case DT_NIC_PERF:
                    if (FK_NIC_TIME == fldKey)
                    {
                        taskCount = ReadLineTaskNicPerfMultiItem.Length;
                        rlmit = new StReadLineMultiItemTask[taskCount];
                        rlmit = ReadLineTaskNicPerfMultiItem;
                    }
                    break;
                case DT_DSK_PERF:
                    if (FK_DSK_DEV == fldKey)
                    {
                        taskCount = ReadLineTaskDskPerfMultiItem.Length;
                        rlmit = new StReadLineMultiItemTask[taskCount];
                        rlmit = ReadLineTaskDskPerfMultiItem;
                    }
                    break;
                default:
                    break;
            }
            return taskCount;
        }
    }
}
