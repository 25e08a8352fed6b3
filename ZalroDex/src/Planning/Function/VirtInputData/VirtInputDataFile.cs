/*
 * Loads one server's collected resource files from a folder into the VirtInputData object held in
 * ServGroup, then commits it. Each path is the folder path, then the server name, then a suffix
 * from a StFileTbl, then .txt or .csv, so folderPath must end with a directory separator.
 * InputDataFromFile reads the system-info file for an OSTYPE= marker, passes the OS type to
 * ServGroup and then runs the Windows or Linux reader. Both readers import the system-info file
 * first and abort if that step fails; the CPU, memory, NIC and disk files are optional, and
 * ServGroup.ComitDs runs last. For each row, values are staged with regSvData and then handed over
 * in one call to InportSvDataToDsByIdv.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ZalroDex.Common;
using ZalroDex.Planning.Function.VirtConfig;

namespace ZalroDex.Planning.Function.VirtInputData
{
    public class VirtInputDataFile
    {
        /// <summary>
        /// Counters per NIC instance on a Windows NIC CSV data line. With n instances a line must
        /// hold 5*n+1 fields, the first one being the timestamp. The value must match the five
        /// cases of the NIC switch.
        /// </summary>
        public const int NUMOF_PARMITEMS_NIC = 5;           // Number of output parameter items　2011.06.09 Add.
        /// <summary>
        /// Counters per drive column group on a Windows disk CSV data line. With d drives a line
        /// must hold 8*(d+1)+1 fields. The value must match the eight cases of the disk switch.
        /// </summary>
        public const int NUMOF_PARMITEMS_DSK = 8;           // Number of output parameter items　2011.06.09 Add.

        /// <summary>
        /// Pairs a file-name suffix with the data type id that is passed to ServGroup for that
        /// file.
        /// </summary>
        private struct StFileTbl
        {
            internal string baseFileNameKye;
            internal int DataType;

            internal StFileTbl(string val1, int val2)
            {
                baseFileNameKye = val1;
                DataType = val2;
            }
        }

        private string ServName;
        /// <summary>
        /// Joined directly to the server name with no separator, so it needs its own trailing
        /// separator.
        /// </summary>
        private string InputFilePath;
        /// <summary>
        /// Set only by InputDataFromFile from CheckOsTypeOfDataFile. Until then it holds the enum's
        /// default value.
        /// </summary>
        private OsTypeId OsType;
        internal VirtInputData ServGroup;
        private string GroupName = "";
        private string UserRootPath;
        private readonly StFileTbl SysFt;
        private readonly StFileTbl CpuFt;
        private readonly StFileTbl MemFt;
        private readonly StFileTbl NicFt;
        private readonly StFileTbl DskFt;

        /// <summary>
        /// Only stores names, builds the five file-table entries and creates ServGroup; no file is
        /// read here. InputDataFromFile must be called to load anything.
        /// </summary>
        public VirtInputDataFile(string actionName, string serverGroup, string serverName, string folderPath)
        {
            GroupName = serverGroup;
            ServName = serverName;
            InputFilePath = folderPath;

            ServiceAppConf srvAppConf = new ServiceAppConf();
            UserRootPath = srvAppConf.UserDataRootPath;

            SysFt = new StFileTbl("_System", VirtInputData.DT_SYS_INFO);
            CpuFt = new StFileTbl("_CPU", VirtInputData.DT_CPU_PERF);
            MemFt = new StFileTbl("_Memory", VirtInputData.DT_MEM_PERF);
            NicFt = new StFileTbl("_NIC", VirtInputData.DT_NIC_PERF);
            DskFt = new StFileTbl("_Disk", VirtInputData.DT_DSK_PERF);

            // OsType still has its default value at this point; InputDataFromFile later sends the
            // detected type with SetOSType.
            ServGroup = new VirtInputData(actionName, GroupName, ServName, OsType);
        }

        /// <summary>
        /// Returns NOT_FOUND when the OS type can't be found (the system-info file is missing or
        /// has no known marker). Otherwise it returns the result of the Windows or Linux reader.
        /// </summary>
        public VirtResult InputDataFromFile()
        {
            VirtResult res = VirtResult.SUCCESS;          // Result of processing
            OsType = CheckOsTypeOfDataFile();

            if (OsTypeId.OS_WINDOWS == OsType)
            {
                ServGroup.SetOSType(OsType);
                res = InputDataFromFileOfWindows();
            }
            else if (OsTypeId.OS_LINUX == OsType)
            {
                ServGroup.SetOSType(OsType);
                res = InputDataFromFileOfLinux();
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "File Check: OS Type Unknown.: " + ServName.ToString());
                res = VirtResult.NOT_FOUND;
            }

            return (res);
        }

        /// <summary>
        /// Decides the OS from the system-info .txt file alone; the perf files are not looked at.
        /// </summary>
        private OsTypeId CheckOsTypeOfDataFile()
        {
            var fileName = InputFilePath + ServName + SysFt.baseFileNameKye + ".txt";

            if (false == System.IO.File.Exists(fileName))
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "OS type Check: OS Type Unknown: " + ServName.ToString());
                return OsTypeId.OS_UNKNOWN;
            }
            else
            {
                // Reads the whole file into one string, so the marker can sit on any line.
                var lines = System.IO.File.ReadAllText(fileName);
                // Windows is tested before Linux, so a file holding both markers counts as
                // Windows. The match ignores case and may sit inside a longer text:
                // "ostype=windows server" counts as Windows.
                if (Regex.IsMatch(lines, "OSTYPE=Windows", RegexOptions.IgnoreCase) == true)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "OS type Check: OS Type is Windows: " + ServName.ToString());
                    return OsTypeId.OS_WINDOWS;
                }
                else if (Regex.IsMatch(lines, "OSTYPE=Linux", RegexOptions.IgnoreCase) == true)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "OS type Check: OS Type is Linux: " + ServName.ToString());
                    return OsTypeId.OS_LINUX;
                }
                else
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "OS type Check: OS Type is unrecorded header: " + ServName.ToString());
                    return OsTypeId.OS_UNKNOWN;
                }
            }
        }

        /// <summary>
        /// Windows reader. The system-info file is .txt and is required; the four perf files are
        /// .csv and optional. It returns ABORTED when the system-info step fails or the final
        /// commit fails, and SUCCESS otherwise.
        /// </summary>
        public VirtResult InputDataFromFileOfWindows()
        {
            VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Input File Read Start: Windows data");
            VirtResult res = VirtResult.ABORTED;          // Result of processing
            int dataType;                                   // Data type
            string path;

            dataType = SysFt.DataType;
            path = InputFilePath + ServName + SysFt.baseFileNameKye + ".txt";
            VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "File Read: (SYS-INFO) " + path.ToString());

            // A missing system-info file, an exception while reading it or a failed batch import
            // ends the run with ABORTED before any perf file is read and before anything is
            // committed.
            if (true == System.IO.File.Exists(path))
            {
                // The lines are parsed and staged here; the next call then imports them in one
                // batch for the system-info data type.
                res = inputFileReadLineOfWindowsIndispensable(path, dataType);
                if (VirtResult.EXCEPTION == res)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Input File Read error: (SYS-INFO) Unexpected error");
                    return VirtResult.ABORTED;
                }
                bool result = ServGroup.InportSvDataToDsByBat(dataType);
                if (false == result)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Input File Read error: (SYS-INFO) Importing to DataSet failed");
                    return VirtResult.ABORTED;
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "input File Read error: (SYS-INFO) File not found");
                return VirtResult.ABORTED;
            }

            // For each optional perf file, a missing file or an EXCEPTION result is only logged as
            // a warning and reading goes on. A NOT_FOUND result, which a field-count mismatch
            // gives, is not logged here.
            dataType = CpuFt.DataType;
            path = InputFilePath + ServName + CpuFt.baseFileNameKye + ".csv";
            VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "Input File Read: (CPU-PERF) " + path.ToString());

            if (true == System.IO.File.Exists(path))
            {
              res = inputFileReadLineOfWindows(path, dataType);
              if (VirtResult.EXCEPTION == res)
              {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (CPU-PERF) Unexpected error");
              }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (CPU-PERF) File not found");
            }

            dataType = MemFt.DataType;
            path = InputFilePath + ServName + MemFt.baseFileNameKye + ".csv";
            VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "Input File Read: (Mem-PERF) " + path.ToString());

            if (true == System.IO.File.Exists(path))
            {
                res = inputFileReadLineOfWindows(path, dataType);
                if (VirtResult.EXCEPTION == res)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (Mem-PERF) Unexpected error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (Mem-PERF) File not found");
            }

            dataType = NicFt.DataType;
            path = InputFilePath + ServName + NicFt.baseFileNameKye + ".csv";
            VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "Input File Read: (NIC-PERF) " + path.ToString());

            if (true == System.IO.File.Exists(path))
            {
                res = inputFileReadLineOfWindows(path, dataType);
                if (VirtResult.EXCEPTION == res)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (NIC-PERF) Unexpected error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (NIC-PERF) File not found");
            }

            dataType = DskFt.DataType;
            path = InputFilePath + ServName + DskFt.baseFileNameKye + ".csv";
            VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "Input File Read: (Dsk-PERF) " + path.ToString());

            if (true == System.IO.File.Exists(path))
            {
              res = inputFileReadLineOfWindows(path, dataType);
                if (VirtResult.EXCEPTION == res)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (Dsk-PERF) Unexpected error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (Dsk-PERF) File not found");
            }

            // From here, the inside of your machine database to consult the data.
            // That not this data taken from the input file.

            VirtInputData.StStockResourceData stockRes;
            // The disk rows below come from the stored resource data held by ServGroup, not from
            // any input file. DiskName, DiskCapacity and DiskAvailable are read by the same index,
            // so the other two lists must be at least as long as DiskName.
            stockRes = ServGroup.ReadStStockResourceData();

            // Each disk gets its own file-system row: the OS type, name, total and available
            // values are staged, then imported, before the next disk is handled. If DiskName is
            // empty, no file-system rows are added.
            for (int i = 0; i < stockRes.DiskName.Count; i++)
            {
                ServGroup.regSvData(VirtInputData.DT_FS_INFO, VirtInputData.DS_FS_OSTYPE, stockRes.OSType.ToString());
                ServGroup.regSvData(VirtInputData.DT_FS_INFO, VirtInputData.DS_FS_FSNAME, stockRes.DiskName[i]);
                ServGroup.regSvData(VirtInputData.DT_FS_INFO, VirtInputData.DS_FS_FSTOTAL, stockRes.DiskCapacity[i]);
                ServGroup.regSvData(VirtInputData.DT_FS_INFO, VirtInputData.DS_FS_FSAVAILABLE, stockRes.DiskAvailable[i]);

                ServGroup.InportSvDataToDsByIdv(VirtInputData.DT_FS_INFO);
            }

            // The commit comes last. If it fails, the whole run returns ABORTED even though the
            // perf files were read.
            res = ServGroup.ComitDs();
            if (VirtResult.SUCCESS != res)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "File Read error: Committing to DataSet failed");
                return VirtResult.ABORTED;
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "Input File Read Completed: Windows data");
            }

            return VirtResult.SUCCESS;
        }

        // Read data from a file -- Linux

        public VirtResult InputDataFromFileOfLinux()
        {
            VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Input File Read Start: Linux data");
            VirtResult res = VirtResult.ABORTED;             // Result of processing

            int dataType;                                       // Data type
            string path;                                        // Input file path (one file)

            dataType = SysFt.DataType;
            path = InputFilePath + ServName + SysFt.baseFileNameKye + ".txt";
            VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "File Read: (SYS-INFO) " + path.ToString());

            if (true == System.IO.File.Exists(path))
            {
                res = inputFileReadLineOfLinux(path, dataType);
                if (VirtResult.EXCEPTION == res)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Input File Read error: (SYS-INFO) Unexpected error");
                    return VirtResult.ABORTED;
                }
                bool result = ServGroup.InportSvDataToDsByBat(dataType);
                if (false == result)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Input File Read error: (SYS-INFO) Importing to DataSet failed");
                    return VirtResult.ABORTED;
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Input File Read error: (SYS-INFO) File not found");
                return VirtResult.ABORTED;
            }

            dataType = CpuFt.DataType;
            path = InputFilePath + ServName + CpuFt.baseFileNameKye + ".txt";
            VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "Input File Read: (CPU-PERF) " + path.ToString());

            if (true == System.IO.File.Exists(path))
            {
                res = inputFileReadLineOfLinux(path, dataType);
                if (VirtResult.EXCEPTION == res)
                {
                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (SYS-INFO) Unexpected error");
                }
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (CPU-PERF) File not found");
            }

            dataType = MemFt.DataType;
            path = InputFilePath + ServName + MemFt.baseFileNameKye + ".txt";
            VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Input File Read: (MEM-PERF) " + path.ToString());

            // For the memory, NIC and disk files the read is tried even when the file is missing.
            // The StreamReader then throws FileNotFoundException, inputFileReadLineOfLinux catches
            // it and returns EXCEPTION, and that result is ignored, so the run goes on.
            if (false == System.IO.File.Exists(path))
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (MEM-PERF) File Not Found");
            }
            inputFileReadLineOfLinux(path, dataType);

            dataType = NicFt.DataType;
            path = InputFilePath + ServName + NicFt.baseFileNameKye + ".txt";
            VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Input File Read: (NIC-PERF) " + path.ToString());

            if (false == System.IO.File.Exists(path))
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error:(NIC-PERF) File Not Found");
            }
            inputFileReadLineOfLinux(path, dataType);

            dataType = DskFt.DataType;
            path = InputFilePath + ServName + DskFt.baseFileNameKye + ".txt";
            VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "Input File Read: (DISK-PERF) " + path.ToString());

            if (false == System.IO.File.Exists(path))
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Input File Read error: (DSK-PERF) File Not Found");
            }
            inputFileReadLineOfLinux(path, dataType);

            // The commit decides the result: any non-SUCCESS result becomes ABORTED.
            res = ServGroup.ComitDs();
            if (VirtResult.SUCCESS != res)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Debug, VirtLog._FncLine() + "File Read error: Committing to DataSet failed");
                return VirtResult.ABORTED;
            }
            else
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Info, VirtLog._FncLine() + "Input File Read Completed: Linux data");
            }

            return VirtResult.SUCCESS;
        }

        // File to read data.

        // Linux
        private VirtResult inputFileReadLineOfLinux(string ipfp, int dataType)
        {
            long ico = 0;
            string line = "";
            try
            {
                using (StreamReader sr = new StreamReader(ipfp, System.Text.Encoding.Default))
                {
                    // ico counts the lines read; it is 1 for the first line and is used only in
                    // the exception log.
                    ico++;
                    line = sr.ReadLine();

                    VirtInputData.StStockResourceData stockRes;
                    // The stored resource data is read once per file, not once per line.
                    stockRes = ServGroup.ReadStStockResourceData();

                    while (line != null)
                    {
                        if (dataType == 1)//DataType:1 CPU
                        {
                            ServGroup.regSvData(dataType, VirtInputData.DS_CPU_OSTYPE, stockRes.OSType.ToString());
                        }
                        else if (dataType == 2)//DataType:2 Memory
                        {
                            ServGroup.regSvData(dataType, VirtInputData.DS_MEM_OSTYPE, stockRes.OSType.ToString());
                        }
                        else if (dataType == 3)//DataType:3 Nic
                        {
                            ServGroup.regSvData(dataType, VirtInputData.DS_NIC_OSTYPE, stockRes.OSType.ToString());
                        }
                        else if (dataType == 4)//DataType:4 Disk
                        {
                            ServGroup.regSvData(dataType, VirtInputData.DS_DSK_OSTYPE, stockRes.OSType.ToString());
                        }

                        int parts = ServGroup.DataPullOutFromStrLine(dataType, line);   // Data extraction from the string line
                        // When the line doesn't split into two parts, no import is made for it,
                        // and the loop goes on to the next line.
                        if (2 == parts)
                        {                                                               // Normal end and has separated into two parts.
                            bool result = ServGroup.InportSvDataToDsByIdv(dataType);
                        }

                        ico++;
                        line = sr.ReadLine();
                        // Lets the Windows Forms message loop run between lines so the UI keeps
                        // responding while a long file is read.
                        Application.DoEvents();                                         // CPU control release
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Read Line: (" + ico.ToString() + ") " + line);
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Exception(M): " + e.Message);
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Exception(T): " + e.GetType().ToString());
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Exception(C): " + e.Source);
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Exception(S): " + e.StackTrace);
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Read Line Info: (Line: " + ico.ToString() + ") " + line);

                // Any failure, a missing file included, gives EXCEPTION. Rows already passed to
                // InportSvDataToDsByIdv are not undone here.
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

        // Windows (1) sys-info
        private VirtResult inputFileReadLineOfWindowsIndispensable(string ipfp, int dataType)
        {
            long ico = 0;
            string line = "";
            try
            {
                using (StreamReader sr = new StreamReader(ipfp, System.Text.Encoding.Default))
                {
                    int startIndex = 6;
                    int nextIndex = startIndex;
                    line = sr.ReadLine();

                    #region Windows (1) sys-info
                    while (line != null)
                    {
                        VirtResult res;

                        res = ServGroup.LineDataSystemInfoReadOfWindows(startIndex, line, ref nextIndex);
                        // A line that fails to parse is only logged as a warning; the loop still
                        // moves startIndex on and reads the next line.
                        if (VirtResult.SUCCESS != res)
                        {   // abnormal end
                            VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Read Line Info: (Line: " + ico.ToString() + ") " + line);
                        }
                        startIndex = nextIndex;

                        line = sr.ReadLine();
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Exception(M): " + e.Message);
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Exception(T): " + e.GetType().ToString());
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Exception(C): " + e.Source);
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Exception(S): " + e.StackTrace);
                VirtLog.Trace(LogType.Uim, LogLevel.Error, VirtLog._FncLine() + "Read Line Info: (Line: " + ico.ToString() + ") " + line);

                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

        // Windows
        private VirtResult inputFileReadLineOfWindows(string ipfp, int dataType)
        {
            long ico = 0;
            string line = "";

            #region  Declaration & Initialization
            // Declaration & Initialization
            List<String> instNameList = new List<String>();                     // Instance name work (NIC)
            List<String> driveNameList = new List<String>();                    // Drive name work   (Disk)

            #endregion

            // A read line by line of the file.
            // File description of the method as you want to go straight line.

            try
            {
                using (StreamReader sr = new StreamReader(ipfp, System.Text.Encoding.Default))
                {
                    ico++;
                    line = sr.ReadLine();

                    if (line != null)
                    {
                        // Read the next line.
                        VirtInputData.StWinCsvDataHeadInfo[] csvHeadSearch = new VirtInputData.StWinCsvDataHeadInfo[0];
                        // The header fills instNameList (NIC) and driveNameList (disk) by ref.
                        // Their counts fix how many fields each later data line must hold and how
                        // its columns are indexed.
                        ServGroup.WinCsvHeadAn(dataType, line, ref csvHeadSearch, ref instNameList, ref driveNameList);

                        // Processing result.  
                        VirtResult retRes = VirtResult.SUCCESS;


                        // Next line of the read
                        ico++;
                        line = sr.ReadLine();


                        // The loop runs until no line is left. A data line that fails
                        // WinCsvDataTaking is only logged, and any exception raised while
                        // parsing comes back as EXCEPTION.
                        while (line != null)
                        {
                            #region Nic instance loop
                            VirtInputData.StStockResourceData stockRes;
                            // The stored resource data is read again for every data line; it
                            // supplies the OS type, the disk capacities and the total memory.
                            stockRes = ServGroup.ReadStStockResourceData();
                            if (dataType == 3)
                            {
                                string[] parentstrs = new String[0];

                                // Fields are split on every comma, and quotes get no special
                                // handling, so a quoted field that holds a comma changes the field
                                // count.
                                parentstrs = Regex.Split(line, ",");       // Similar to the .net split method .

                                // With 2 NIC instances a line must hold 5*2+1 = 11 fields. Any
                                // other count returns NOT_FOUND at once and the rest of the file
                                // is skipped, while rows from earlier lines stay imported.
                                if (parentstrs.Length != (NUMOF_PARMITEMS_NIC * instNameList.Count + 1))
                                {//Number to be contained in the data line
                                    return VirtResult.NOT_FOUND;
                                }

                                int colindex = 0;

                                // Each data line gives one row per NIC instance: the OS type, the
                                // timestamp from field 0, the instance name and then five counter
                                // values.
                                for (int j = 0; j < instNameList.Count; j++)
                                {
                                    ServGroup.regSvData(dataType, VirtInputData.DS_NIC_OSTYPE, stockRes.OSType.ToString());
                                    string setValue = parentstrs[0];
                                    ServGroup.regSvData(dataType, VirtInputData.DS_XXX_DTALL, setValue);
                                    setValue = instNameList[j];
                                    ServGroup.regSvData(dataType, VirtInputData.DS_NIC_IFNAME, setValue);

                                    // Columns are grouped by counter, not by instance, so counter
                                    // k of instance j is at k*n+1+j. With n = 2,
                                    // Packets_Sent_per_sec (k = 2) of the second instance (j = 1)
                                    // is at 2*2+1+1 = 6.
                                    for (int k = 0; k < NUMOF_PARMITEMS_NIC; k++)
                                    {
                                        //Data for the main file is the order of the title is different
                                        //Many modifications (003)
                                        setValue = parentstrs[(k * instNameList.Count) + 1 + j];
                                        // The case order fixes which dataset column each counter
                                        // group goes to, so it must follow the column order of the
                                        // CSV.
                                        switch (k)
                                        {
                                            case 0://Bytes_Sent_per_sec
                                                colindex = VirtInputData.DS_NIC_TXBYTE;
                                                break;
                                            case 1://Bytes_Received_per_sec
                                                colindex = VirtInputData.DS_NIC_RXBYTE;
                                                break;
                                            case 2://Packets_Sent_per_sec
                                                colindex = VirtInputData.DS_NIC_TXPCK;
                                                break;
                                            case 3://Packets_Received_per_sec
                                                colindex = VirtInputData.DS_NIC_RXPCK;
                                                break;
                                            case 4://Bytes total per sec
                                                colindex = VirtInputData.DS_NIC_BANDWIDTH;
                                                break;
                                        }

                                        ServGroup.regSvData(dataType, colindex, setValue);
                                    }


                                    // Save the data one row in the Data Set.
                                    ServGroup.InportSvDataToDsByIdv(dataType); //2013.07.08
                                }
                            }
                            #endregion

                            #region //Disk Counter loop
                            else if (dataType == 4)
                            {
                                string[] parentstrs = new String[0];

                                parentstrs = Regex.Split(line, ",");       // Similar to the .net split method .

                                // Each of the eight counter groups has d+1 columns, and only the
                                // first d are read. With 2 drives a line must hold 8*3+1 = 25
                                // fields; in the first group, fields 1 and 2 are read and field 3
                                // is skipped.
                                if (parentstrs.Length != (NUMOF_PARMITEMS_DSK * (driveNameList.Count + 1) + 1))
                                {//Number to be contained in the data line
                                    return VirtResult.NOT_FOUND;
                                }

                                int colindex = 0;

                                // Each drive named in the header gets its own row on every data
                                // line.
                                for (int j = 0; j < driveNameList.Count; j++)
                                {
                                    ServGroup.regSvData(dataType, VirtInputData.DS_DSK_OSTYPE, stockRes.OSType.ToString());
                                    string setValue = parentstrs[0];
                                    ServGroup.regSvData(dataType, VirtInputData.DS_XXX_DTALL, setValue);
                                    setValue = driveNameList[j];

                                    #region    //Find the Disk Total Capacity of the drive name by referring to the stock resource data.
                                    // The device name and capacity are staged only when the drive
                                    // name exactly equals an entry in the stored DiskName list;
                                    // otherwise the row gets neither. If several entries match,
                                    // each one is staged in turn and the last match is staged
                                    // last.
                                    for (int l = 0; l < stockRes.DiskName.Count; l++)
                                    {
                                        if (driveNameList[j] == stockRes.DiskName[l])
                                        {
                                            ServGroup.regSvData(dataType, VirtInputData.DS_DSK_DEVNAME, setValue);

                                            ServGroup.regSvData(dataType, VirtInputData.DS_DSK_CAPACITY, stockRes.DiskCapacity[l]);

                                        }
                                    }
                                    #endregion


                                    // Counter k of drive j is at k*(d+1)+j+1. With d = 2, Disk
                                    // Write Bytes/sec (k = 3) of drive j = 1 is at 3*3+1+1 = 11.
                                    for (int k = 0; k < NUMOF_PARMITEMS_DSK; k++)
                                    {
                                        //Data for the main file is the order of the title is different
                                        //Many modifications (003)
                                        setValue = parentstrs[(k * (driveNameList.Count + 1)) + j + 1];
                                        // As with NIC, the case order must follow the order of the
                                        // counter groups in the CSV.
                                        switch (k)
                                        {
                                            case 0://% Disk Read Time
                                                colindex = VirtInputData.DS_DSK_IOPSRD;
                                                break;
                                            case 1://% Disk Write Time
                                                colindex = VirtInputData.DS_DSK_IOPSWT;
                                                break;
                                            case 2://Disk Read Bytes/sec
                                                colindex = VirtInputData.DS_DSK_IOPSRKB;
                                                break;
                                            case 3://Disk Write Bytes/sec
                                                colindex = VirtInputData.DS_DSK_IOPSWKB;
                                                break;
                                            case 4://Idle Time
                                                colindex = VirtInputData.DS_DSK_IOBUSY;
                                                break;
                                            case 5://Avg. Disk Queue Length
                                                colindex = VirtInputData.DS_DSK_AVGQUSZ;
                                                break;
                                            case 6://Avg. Disk sec/Transfer
                                                colindex = VirtInputData.DS_DSK_TRANSFER_TIME;
                                                break;
                                            case 7://Avg. Disk sec/Read
                                                colindex = VirtInputData.DS_DSK_BYTE_PER_TIME;
                                                break;
                                        }

                                        ServGroup.regSvData(dataType, colindex, setValue);
                                    }

                                    // Save the data one row in the Data Set.
                                    ServGroup.InportSvDataToDsByIdv(dataType);
                                }
                            }
                            #endregion 

                            else
                            {
                                #region Dataline start at index=0 Remaining
                                // Put the vm memory maximum value.
                                if (dataType == 1)//DataType:1 CPU
                                {
                                    // CPU lines get an OS-type column before WinCsvDataTaking
                                    // fills the remaining columns as csvHeadSearch lays them out.
                                    ServGroup.regSvData(dataType, VirtInputData.DS_CPU_OSTYPE, stockRes.OSType.ToString());
                                }
                                else if (dataType == 2)//DataType:2 Memory
                                {
                                    // Memory lines also get the total memory from the stored
                                    // resource data, since the CSV line alone doesn't supply it.
                                    ServGroup.regSvData(dataType, VirtInputData.DS_MEM_OSTYPE, stockRes.OSType.ToString());
                                    ServGroup.regSvData(dataType, VirtInputData.DS_MEM_TOTAL, stockRes.TotalMemory);
                                }

                                // WinCsvDataTaking places the line's fields by the header layout
                                // found earlier, so the header must have been parsed before the
                                // first data line.
                                retRes = ServGroup.WinCsvDataTaking(dataType, line, ref csvHeadSearch);
                                // The import below still runs for a line that fails here, so that
                                // row may be missing values.
                                if (VirtResult.SUCCESS != retRes)
                                {   // abnormal end
                                    VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Read Line error: (*-PERF) String line check: (" + ico.ToString() + ") " + line);
                                }

                                // Save the data one row in the Data Set.
                                bool result = ServGroup.InportSvDataToDsByIdv(dataType); //2013.07.08
                                #endregion
                            }
                            // Next line of the read
                            line = sr.ReadLine();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(M): " + e.Message);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(T): " + e.GetType().ToString());
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(C): " + e.Source);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Exception(S): " + e.StackTrace);
                VirtLog.Trace(LogType.Uim, LogLevel.Warning, VirtLog._FncLine() + "Read Line Info: (Line: " + ico.ToString() + ") " + line);

                // The callers only log EXCEPTION as a warning and go on to the next file, so a
                // failure here never stops the run by itself.
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

    }
}
