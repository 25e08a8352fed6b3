/*
 * Keeps the real-time monitor tables and the per-day performance CSV logs for one monitored host.
 * Real-time CPU data is built in a working table (DtiRealCpu) and published as a copy into
 * DtRealCpu. Every publish and read goes through rwLockDtRealTime, and getDtRealTime hands out
 * copies. The log side keeps GetPerfLog, an array of Shift-JIS append writers laid out as seven
 * groups of twelve slots. OpenLogFile and OpenUserAverageLogFile open these slots under
 * HvmHistoryPath\<name_ip>\yyyyMMdd, and the two Close methods close them. MonitorDataWrite turns
 * one StDataStruct sample into CSV text per section and appends it to the matching slots, so the
 * open methods must run before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// パフォーマンスモニタリング、パフォーマンスデーター表示コントロールで
    /// 共通に使用するクラス、構造体を定義する
    /// </summary>
    ///
    public partial class MonitorManage
    {
        #region リアルタイムモニタのデータ作成　＆　参照

        /// <summary>
        /// Pads the CPU real-time series with 0% rows for SYS1 and then republishes it. It does
        /// nothing until the working table holds at least three rows, so a short or empty series is
        /// neither padded nor published.
        /// </summary>
        private void SetDumyRTData()
        {
            DateTime nowDate = DateTime.Now;
            // Truncates the current time to whole seconds so it can be compared for equality with
            // the timestamps stored in column 0. For example, 10:00:09.734 becomes 10:00:09.
            DateTime vt = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day,
                                      nowDate.Hour, nowDate.Minute, nowDate.Second);

            if (DtiRealCpu.Rows.Count > 2)
            {
                // Column 0 of the last row is cast to DateTime, so the working table's first
                // column must hold DateTime values. The timestamp is read once, before any rows
                // are added below.
                DateTime lasetDt = (DateTime)DtiRealCpu.Rows[DtiRealCpu.Rows.Count - 1][0];
                // When time has moved on, a row is added one second after the last stored sample.
                // For example, if the last row is 10:00:05 and now is 10:00:09, this adds 10:00:06
                // and the next block adds 10:00:09; the seconds in between stay absent. If now is
                // exactly one second after the last row, both calls use the same timestamp.
                if (vt > lasetDt)
                {
                    DateTime ivt = lasetDt.AddSeconds(1.0);
                    SetRTMonResultToDt("SYS1", ivt, 0.0);                   //とべている所を埋める感じ-2014/12/29
                }
                // Also reached when the clock is behind the last row (vt earlier than lasetDt). In
                // that case only the row at the current second is added, with no filler row. An
                // equal timestamp adds nothing.
                if (vt != lasetDt)
                {
                    SetRTMonResultToDt("SYS1", vt, 0.0);                   //現在日時に0%を作る
                }
                // The publish runs under the writer lock, so getDtRealTime cannot copy DtRealCpu
                // while its reference is being replaced. Because the working table is copied
                // rather than shared, later edits to DtiRealCpu stay invisible to readers until
                // the next publish. If the lock is not obtained within LockToMSec,
                // AcquireWriterLock throws before the try block, so neither the copy nor the
                // release happens.
                rwLockDtRealTime.AcquireWriterLock(LockToMSec);
                try
                {
                    DtRealCpu = DtiRealCpu.Copy();
                }
                finally
                {
                    // Released in finally so that an exception thrown by Copy cannot leave the
                    // writer lock held and block every later reader.
                    rwLockDtRealTime.ReleaseWriterLock();
                }
            }
        }

        /// <summary>
        /// Unlike SetDumyRTData, this always adds a 0% SYS1 row at the current whole second and
        /// republishes, whatever the table holds. It does no gap filling.
        /// </summary>
        private void SetZeroRTData()
        {
            DateTime nowDate = DateTime.Now;
            DateTime vt = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day,
                                      nowDate.Hour, nowDate.Minute, nowDate.Second);
            SetRTMonResultToDt("SYS1", vt, 0.0);                   //現在日時に0%を作る
            rwLockDtRealTime.AcquireWriterLock(LockToMSec);
            try
            {
                DtRealCpu = DtiRealCpu.Copy();
            }
            finally
            {
                rwLockDtRealTime.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Returns a private copy of the selected published table, taken while the reader lock is
        /// held. The caller can read or change the result without locking, and changes never reach
        /// the shared table.
        /// </summary>
        public DataTable getDtRealTime(MonitorMode Mode)
        {
            rwLockDtRealTime.AcquireReaderLock(LockToMSec);
            try
            {
                if (Mode == MonitorMode.CPU)
                {
                    return DtRealCpu.Copy();
                }
                else if (Mode == MonitorMode.NIC)
                {
                    return DtRealNic.Copy();
                }
                else if (Mode == MonitorMode.HBA)
                {
                    return DtRealHba.Copy();
                }
                else
                {
                    // Every MonitorMode value other than CPU, NIC and HBA falls through to the
                    // fast CPU table.
                    return DtRealCpuFast.Copy();
                }
            }
            finally
            {
                rwLockDtRealTime.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Unlike getDtRealTime, this hands out the stored dictionaries themselves rather than
        /// copies. The reader lock only covers reading the two fields, so after it is released the
        /// caller works on the shared instances.
        /// </summary>
        public void getDtRealTimeLogFastUsed(out Dictionary<string, DataTable> dtUser, out Dictionary<string, DataTable> dtAve)
        {
            rwLockDtRealTime.AcquireReaderLock(LockToMSec);
            try
            {
                dtUser = this.dicRealUsedFast;       //Gread対象列名数だけ入っている
                dtAve = this.dicRealAvePerFast; //Gread対象列名数だけ入っている
            }
            finally
            {
                rwLockDtRealTime.ReleaseReaderLock();
            }
        }

        #endregion

        #region FileName

        /// <summary>
        /// Returns an empty string when the IP is null or empty; otherwise the IP plays no part in
        /// the result. The executable's folder, taken from Application.ExecutablePath, is joined to
        /// LOG_LOCATION by plain string concatenation. Path.GetFullPath then turns the result into
        /// an absolute path and resolves segments such as "..".
        /// </summary>
        public static string GetDefaultLogLocation(string HvmIp)
        {
            if (String.IsNullOrEmpty(HvmIp))
            {
                return "";
            }
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            string adjustLogPath = Path.GetFullPath(fi.DirectoryName + LOG_LOCATION);
            return adjustLogPath;
        }

        /// <summary>
        /// Builds the per-host folder name as the name, an underscore, then the IP; a name "hvm01"
        /// therefore gives "hvm01_" followed by the IP. A null or empty IP yields an empty string,
        /// whereas GetHvmFolderPath returns null in that case.
        /// </summary>
        public static string GetHvmFolderName(String HvmIp, String HvmName)
        {
            if (String.IsNullOrEmpty(HvmIp))
            {
                return "";
            }
            String hvmFolderName = HvmName + "_" + HvmIp;
            return hvmFolderName;
        }

        /// <summary>
        /// Uses the same naming rule as GetHvmFolderName, prefixed with dirPath and a backslash. A
        /// missing IP gives null rather than an empty string, so callers must check for null. A
        /// null HvmName concatenates as an empty string, giving a folder name that starts with "_".
        /// </summary>
        public static string GetHvmFolderPath(String HvmIp, String HvmName, String dirPath)
        {
            if (String.IsNullOrEmpty(HvmIp))
            {
                return null;
            }
            String hvmFolderPath = dirPath + "\\" + (HvmName + "_" + HvmIp);
            return hvmFolderPath;
        }
        #endregion

        /// <summary>
        /// Opens append writers for the interval, five-minute, one-hour, adjusted-minute and
        /// adjusted-hour groups of GetPerfLog, in the folder for DateDir's day. Slots that already
        /// hold a writer are left as they are, so a repeat call only fills empty slots. A call with
        /// a different DateDir keeps the previous day's writers until CloseLogFile clears them.
        /// </summary>
        public void OpenLogFile(DateTime DateDir)
        {
            // An empty HvmIp makes the folder-name part empty, which leaves two adjacent
            // separators in the path and puts the day folder directly under HvmHistoryPath.
            string dirStr = HvmHistoryPath + "\\" + GetHvmFolderName(HvmIp, HvmLogFolderName) + "\\" + DateDir.ToString("yyyyMMdd");
            DirectoryInfo dirInfo = new DirectoryInfo(dirStr);
            if (!dirInfo.Exists)
            {
                // DirectoryInfo.Create also creates any missing parent folders, so the per-host
                // folder need not exist beforehand.
                dirInfo.Create();
            }
            // Slot index i encodes both the log kind and the file: i / 12 picks the group and i %
            // 12 picks the file within it. For example, i = 50 is group 4 (adjusted minute), file
            // 2. Slots 36–47 and 72–83 fall to the default case and are left to
            // OpenUserAverageLogFile.
            for (int i = 0; i < (12 * 7); i++)
            {
                string fileName;
                switch (i)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        fileName = dirStr + @"\" + MonitorManage.intervalFileName[i % 12];
                        break;
                    // Offsets 10 and 11 of every group are the files MonitorDataWrite fills from
                    // phyCpuDet and logCpuDet. They are opened only when SapHanaModeEnable is set;
                    // otherwise the slots stay null and MonitorDataWrite skips those sections.
                    case 10:
                    case 11:
                        if (!SapHanaModeEnable)
                        {
                            continue;
                        }
                        fileName = dirStr + @"\" + MonitorManage.intervalFileName[i % 12];
                        break;
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                        fileName = dirStr + @"\" + MonitorManage.fiveMinAveFileName[i % 12];
                        break;
                    case 22:
                    case 23:
                        if (!SapHanaModeEnable)
                        {
                            continue;
                        }
                        fileName = dirStr + @"\" + MonitorManage.fiveMinAveFileName[i % 12];
                        break;
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                        fileName = dirStr + @"\" + MonitorManage.oneHourAveFileName[i % 12];
                        break;
                    case 34:
                    case 35:
                        if (!SapHanaModeEnable)
                        {
                            continue;
                        }
                        fileName = dirStr + @"\" + MonitorManage.oneHourAveFileName[i % 12];
                        break;
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                        fileName = dirStr + @"\" + MonitorManage.adjustMinFileName[i % 12];
                        break;
                    case 58:
                    case 59:
                        if (!SapHanaModeEnable)
                        {
                            continue;
                        }
                        fileName = dirStr + @"\" + MonitorManage.adjustMinFileName[i % 12];
                        break;
                    case 60:
                    case 61:
                    case 62:
                    case 63:
                    case 64:
                    case 65:
                    case 66:
                    case 67:
                    case 68:
                    case 69:
                        fileName = dirStr + @"\" + MonitorManage.adjustHourAveFileName[i % 12];
                        break;
                    case 70:
                    case 71:
                        if (!SapHanaModeEnable)
                        {
                            continue;
                        }
                        fileName = dirStr + @"\" + MonitorManage.adjustHourAveFileName[i % 12];
                        break;
                    // Reached for slots 36–47 and 72–83, plus any slot not listed; continue moves
                    // on without touching the slot.
                    default:
                        continue;
                }
                // FileMode.Append creates the file if it is absent and positions at its end, so
                // data already written for the day is kept. FileShare.Read lets other readers open
                // the file while it is being written. AutoFlush pushes every Write through to the
                // stream at once, and text is encoded as Shift-JIS.
                if (GetPerfLog[i] == null)
                {
                    GetPerfLog[i] = new StreamWriter(new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.Read), Encoding.GetEncoding("sjis"));
                    GetPerfLog[i].AutoFlush = true;
                }
            }
        }


        /// <summary>
        /// Opens only the user-average group (slots 36–47) and the adjusted user-average group
        /// (slots 72–83), in the same day folder and with the same i / 12, i % 12 layout as
        /// OpenLogFile. When deleteFlg is true, an existing adjusted user-average file is deleted
        /// before it is opened, so that group starts empty. The plain user-average files are always
        /// appended to.
        /// </summary>
        public void OpenUserAverageLogFile(DateTime DateDir, bool deleteFlg)
        {
            string dirStr = HvmHistoryPath + "\\" + GetHvmFolderName(HvmIp, HvmLogFolderName) + "\\" + DateDir.ToString("yyyyMMdd");
            DirectoryInfo dirInfo = new DirectoryInfo(dirStr);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            // The bound here is 7 × intervalFileName.Length, whereas OpenLogFile uses a fixed 84.
            // Both cover the same slots when intervalFileName has twelve entries.
            for (int i = 0; i < (7 * MonitorManage.intervalFileName.Length); i++)
            {
                // Only empty slots are processed, so a file whose writer is already open is never
                // deleted here, even with deleteFlg set.
                if (GetPerfLog[i] == null)
                {
                    string fileName;
                    switch (i)
                    {
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 41:
                        case 42:
                        case 43:
                        case 44:
                        case 45:
                            fileName = dirStr + @"\" + MonitorManage.userAveFileName[i % 12];
                            break;
                        case 46:
                        case 47:
                            if (!SapHanaModeEnable)
                            {
                                continue;
                            }
                            fileName = dirStr + @"\" + MonitorManage.userAveFileName[i % 12];
                            break;
                        case 72:
                        case 73:
                        case 74:
                        case 75:
                        case 76:
                        case 77:
                        case 78:
                        case 79:
                        case 80:
                        case 81:
                            fileName = dirStr + @"\" + MonitorManage.adjustUserAveFileName[i % 12];
                            // The file is deleted only when the caller asks; the Append open below
                            // then recreates it empty. Without deleteFlg, new samples continue
                            // after the existing content.
                            if (File.Exists(fileName))
                            {
                                if (deleteFlg)
                                {
                                    File.Delete(fileName);
                                }
                            }
                            break;
                        case 82:
                        case 83:
                            if (!SapHanaModeEnable)
                            {
                                continue;
                            }
                            fileName = dirStr + @"\" + MonitorManage.adjustUserAveFileName[i % 12];
                            if (File.Exists(fileName))
                            {
                                if (deleteFlg)
                                {
                                    File.Delete(fileName);
                                }
                            }
                            break;
                        default:
                            continue;
                    }
                    if (GetPerfLog[i] == null)
                    {
                        GetPerfLog[i] = new StreamWriter(new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.Read), Encoding.GetEncoding("sjis"));
                        GetPerfLog[i].AutoFlush = true;
                    }
                }
            }
        }
        /// <summary>
        /// Closes and clears every slot of all seven groups, user-average slots included, so the
        /// next OpenLogFile or OpenUserAverageLogFile opens fresh writers, for example in a new day
        /// folder. Empty slots are skipped, so a second call does nothing.
        /// </summary>
        public void CloseLogFile()
        {
            for (int i = 0; i < (7 * MonitorManage.intervalFileName.Length); i++)
            {
                if (GetPerfLog[i] != null)
                {
                    // Close flushes the writer and releases the file handle. Setting the slot to
                    // null is what allows the open methods to reopen it.
                    GetPerfLog[i].Close();
                    GetPerfLog[i].Dispose();
                    GetPerfLog[i] = null;
                }
            }
            GC.Collect();
        }

        /// <summary>
        /// Closes only the user-average (36–47) and adjusted user-average (72–83) slots, leaving
        /// the other groups open so regular logging continues. A later OpenUserAverageLogFile
        /// reopens these slots, deleting the adjusted files first if asked.
        /// </summary>
        public void CloseUserAverageLogFile()
        {
            for (int i = 0; i < (7 * MonitorManage.intervalFileName.Length); i++)
            {
                switch (i)
                {
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 72:
                    case 73:
                    case 74:
                    case 75:
                    case 76:
                    case 77:
                    case 78:
                    case 79:
                    case 80:
                    case 81:
                    case 82:
                    case 83:
                            if (GetPerfLog[i] != null)
                            {
                                GetPerfLog[i].Close();
                                GetPerfLog[i].Dispose();
                                GetPerfLog[i] = null;
                            }
                        break;
                }
            }
            GC.Collect();
        }

        /// <summary>
        /// Serialises one sample into CSV one section at a time: each loop builds comma-separated
        /// lines ending in CRLF. Each section's text goes to interval slot k and adjusted-minute
        /// slot k + 48. When both flags are true and the slot is open, it also goes to adjusted
        /// user-average slot k + 72. Slots k and k + 48 are written without a null check, so
        /// OpenLogFile must have run first, with the same SapHanaModeEnable value. Otherwise a
        /// NullReferenceException is thrown.
        /// </summary>
        private void MonitorDataWrite(StDataStruct logData, bool adjustLogWriteFlg, bool adjustLogUserIntervalWrite, bool phyCpuEnableFlg)
        {
            //std
            StringBuilder strData = new StringBuilder(16 * 1024);
            //データセットに値を置く前に必ずクリアする
            strData.Remove(0, strData.Length);

            // LPARヘッド情報 
            foreach (StLprHead loghead in logData.lprHead)
            {
                // Section k = 1 (lprHead): fifteen fields per line.
                strData.Append(loghead.GetDate);
                strData.Append(",");
                strData.Append(loghead.GetTime);
                strData.Append(",");
                strData.Append(loghead.HvmName);
                strData.Append(",");
                strData.Append(loghead.LparNo.ToString());
                strData.Append(",");
                strData.Append(loghead.CpuCap);
                strData.Append(",");
                strData.Append(loghead.CpuSrv);
                strData.Append(",");
                strData.Append(loghead.DspPph);
                strData.Append(",");
                strData.Append(loghead.SrvUsed);
                strData.Append(",");
                strData.Append(loghead.Used);
                strData.Append(",");
                strData.Append(loghead.CoreUsed);
                strData.Append(",");
                strData.Append(loghead.Rob);
                strData.Append(",");
                strData.Append(loghead.Delay);
                strData.Append(",");
                strData.Append(loghead.HstInsuff);
                strData.Append(",");
                strData.Append(loghead.SrvInsuff);
                strData.Append(",");
                strData.Append(loghead.CoreInsuff);
                strData.Append("\r\n");
            }
            string writeStr = strData.ToString();
            // An empty collection produces an empty string, so Write adds nothing, but the slot
            // must still be open.
            GetPerfLog[1].Write(writeStr);
            GetPerfLog[49].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[73] != null)
                {
                    GetPerfLog[73].Write(writeStr);
                }
            }
            // Clearing between sections is required because the builder is shared; without it,
            // every later section would repeat the earlier lines.
            strData.Remove(0, strData.Length);

            // LPAR 各LPAR情報 
            foreach (StLprData logLpr in logData.lprData)
            {
                // Section k = 2 (lprData): eleven fields, plus Iow, Niow and Intrun when
                // SapHanaModeEnable is set. The column count of this file therefore depends on the
                // mode at write time.
                strData.Append(logLpr.GetDate);
                strData.Append(",");
                strData.Append(logLpr.GetTime);
                strData.Append(",");
                strData.Append(logLpr.HvmName);
                strData.Append(",");
                strData.Append(logLpr.LparNo.ToString());
                strData.Append(",");
                strData.Append(logLpr.LProc);
                strData.Append(",");
                strData.Append(logLpr.ServiceBase);
                strData.Append(",");
                strData.Append(logLpr.SystemBase);
                strData.Append(",");
                strData.Append(logLpr.ResourceBase);
                strData.Append(",");
                strData.Append(logLpr.Used);
                strData.Append(",");
                strData.Append(logLpr.Rob);
                strData.Append(",");
                strData.Append(logLpr.Delay);
                if (SapHanaModeEnable)
                {
                    strData.Append(",");
                    strData.Append(logLpr.Iow);
                    strData.Append(",");
                    strData.Append(logLpr.Niow);
                    strData.Append(",");
                    strData.Append(logLpr.Intrun);
                }
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            GetPerfLog[2].Write(writeStr);
            GetPerfLog[50].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[74] != null)
                {
                    GetPerfLog[74].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);

            // Phy CPU情報 
            foreach (StPhyCpu phyCpu in logData.phyCpu)
            {
                // Section k = 3 (phyCpu), eight fields. The flag is tested inside the loop, so
                // when it is false the loop ends at the first element and the section text stays
                // empty. Slots 3 and 51 (and 75) still receive a Write of an empty string.
                if (!phyCpuEnableFlg)
                {
                    break; // Physical CPU Rateエリアが表示されていない場合、きろく多象外とする
                }
                strData.Append(phyCpu.GetDate);
                strData.Append(",");
                strData.Append(phyCpu.GetTime);
                strData.Append(",");
                strData.Append(phyCpu.HvmName);
                strData.Append(",");
                strData.Append(phyCpu.PProc);
                strData.Append(",");
                strData.Append(phyCpu.Sys1Data);
                strData.Append(",");
                strData.Append(phyCpu.Sys2Data);
                strData.Append(",");
                strData.Append(phyCpu.LparData);
                strData.Append(",");
                strData.Append(phyCpu.TotalData);
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            GetPerfLog[3].Write(writeStr);
            GetPerfLog[51].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[75] != null)
                {
                    GetPerfLog[75].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);

            // Phy グループ情報
            foreach (StPhyGroup phyGroup in logData.phyGroup)
            {
                // Section k = 4 (phyGroup): eleven fields per line.
                strData.Append(phyGroup.GetDate);
                strData.Append(",");
                strData.Append(phyGroup.GetTime);
                strData.Append(",");
                strData.Append(phyGroup.HvmName);
                strData.Append(",");
                strData.Append(phyGroup.GroupNo);
                strData.Append(",");
                strData.Append(phyGroup.GroupCap);
                strData.Append(",");
                strData.Append(phyGroup.Used);
                strData.Append(",");
                strData.Append(phyGroup.Insuff);
                strData.Append(",");
                strData.Append(phyGroup.GrpUsed);
                strData.Append(",");
                strData.Append(phyGroup.GrpInsuff);
                strData.Append(",");
                strData.Append(phyGroup.GrpCpuUsed);
                strData.Append(",");
                strData.Append(phyGroup.GrpCpuInsuff);
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            GetPerfLog[4].Write(writeStr);
            GetPerfLog[52].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[76] != null)
                {
                    GetPerfLog[76].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);

            // 論理グループ情報
            foreach (StLogGroup logGroup in logData.logGroup)
            {
                // Section k = 5 (logGroup): eight fields, carrying both GroupNo and LparNo.
                strData.Append(logGroup.GetDate);
                strData.Append(",");
                strData.Append(logGroup.GetTime);
                strData.Append(",");
                strData.Append(logGroup.HvmName);
                strData.Append(",");
                strData.Append(logGroup.GroupNo);
                strData.Append(",");
                strData.Append(logGroup.LparNo);
                strData.Append(",");
                strData.Append(logGroup.GroupUsed);
                strData.Append(",");
                strData.Append(logGroup.HstUsed);
                strData.Append(",");
                strData.Append(logGroup.CpuUsed);
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            GetPerfLog[5].Write(writeStr);
            GetPerfLog[53].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[77] != null)
                {
                    GetPerfLog[77].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);

            // Phy NIC情報
            foreach (StPhyNic phyNic in logData.phyNic)
            {
                // Section k = 6 (phyNic): fifteen fields.
                strData.Append(phyNic.GetDate);
                strData.Append(",");
                strData.Append(phyNic.GetTime);
                strData.Append(",");
                strData.Append(phyNic.HvmName);
                strData.Append(",");
                strData.Append(phyNic.NicName);
                strData.Append(",");
                strData.Append(phyNic.MaxCapa);
                strData.Append(",");
                strData.Append(phyNic.Capacity);
                strData.Append(",");
                strData.Append(phyNic.Used);
                strData.Append(",");
                strData.Append(phyNic.UsedPer);
                strData.Append(",");
                strData.Append(phyNic.Int);
                strData.Append(",");
                strData.Append(phyNic.Rbyte);
                strData.Append(",");
                strData.Append(phyNic.Sbyte);
                strData.Append(",");
                strData.Append(phyNic.Tbyte);
                strData.Append(",");
                strData.Append(phyNic.Rpac);
                strData.Append(",");
                strData.Append(phyNic.Spac);
                strData.Append(",");
                strData.Append(phyNic.Tpac);
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            GetPerfLog[6].Write(writeStr);
            GetPerfLog[54].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[78] != null)
                {
                    GetPerfLog[78].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);
 
            // 論理NIC情報
            foreach (StLogNic logNic in logData.logNic)
            {
                // Section k = 7 (logNic): sixteen fields. Unlike the physical NIC layout, it has
                // Req, Time1 and Time2 but no MaxCapa or Capacity.
                strData.Append(logNic.GetDate);
                strData.Append(",");
                strData.Append(logNic.GetTime);
                strData.Append(",");
                strData.Append(logNic.HvmName);
                strData.Append(",");
                strData.Append(logNic.NicName);
                strData.Append(",");
                strData.Append(logNic.Used);
                strData.Append(",");
                strData.Append(logNic.UsedPer);
                strData.Append(",");
                strData.Append(logNic.Req);
                strData.Append(",");
                strData.Append(logNic.Int);
                strData.Append(",");
                strData.Append(logNic.Rbyte);
                strData.Append(",");
                strData.Append(logNic.Sbyte);
                strData.Append(",");
                strData.Append(logNic.Tbyte);
                strData.Append(",");
                strData.Append(logNic.Rpac);
                strData.Append(",");
                strData.Append(logNic.Spac);
                strData.Append(",");
                strData.Append(logNic.Tpac);
                strData.Append(",");
                strData.Append(logNic.Time1);
                strData.Append(",");
                strData.Append(logNic.Time2);
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            GetPerfLog[7].Write(writeStr);
            GetPerfLog[55].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[79] != null)
                {
                    GetPerfLog[79].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);

            // Phy HBA情報
            foreach (StPhyHba phyHba in logData.phyHba)
            {
                // Section k = 8 (phyHba): fifteen fields, in the same positions as the physical
                // NIC line, with Wbyte and the frame counts where the NIC line has Sbyte and
                // packet counts.
                strData.Append(phyHba.GetDate);
                strData.Append(",");
                strData.Append(phyHba.GetTime);
                strData.Append(",");
                strData.Append(phyHba.HvmName);
                strData.Append(",");
                strData.Append(phyHba.HbaName);
                strData.Append(",");
                strData.Append(phyHba.MaxCapa);
                strData.Append(",");
                strData.Append(phyHba.Capacity);
                strData.Append(",");
                strData.Append(phyHba.Used);
                strData.Append(",");
                strData.Append(phyHba.UsedPer);
                strData.Append(",");
                strData.Append(phyHba.Int);
                strData.Append(",");
                strData.Append(phyHba.Rbyte);
                strData.Append(",");
                strData.Append(phyHba.Wbyte);
                strData.Append(",");
                strData.Append(phyHba.Tbyte);
                strData.Append(",");
                strData.Append(phyHba.Rframe);
                strData.Append(",");
                strData.Append(phyHba.Wframe);
                strData.Append(",");
                strData.Append(phyHba.Tframe);
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            GetPerfLog[8].Write(writeStr);
            GetPerfLog[56].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[80] != null)
                {
                    GetPerfLog[80].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);

            // 論理HBA情報
            foreach (StLogHba logHba in logData.logHba)
            {
                // Section k = 9 (logHba): fourteen fields.
                strData.Append(logHba.GetDate);
                strData.Append(",");
                strData.Append(logHba.GetTime);
                strData.Append(",");
                strData.Append(logHba.HvmName);
                strData.Append(",");
                strData.Append(logHba.HbaName);
                strData.Append(",");
                strData.Append(logHba.Used);
                strData.Append(",");
                strData.Append(logHba.UsedPer);
                strData.Append(",");
                strData.Append(logHba.Req);
                strData.Append(",");
                strData.Append(logHba.Int);
                strData.Append(",");
                strData.Append(logHba.Rbyte);
                strData.Append(",");
                strData.Append(logHba.Wbyte);
                strData.Append(",");
                strData.Append(logHba.Tbyte);
                strData.Append(",");
                strData.Append(logHba.Rframe);
                strData.Append(",");
                strData.Append(logHba.Wframe);
                strData.Append(",");
                strData.Append(logHba.Tframe);
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            GetPerfLog[9].Write(writeStr);
            GetPerfLog[57].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[81] != null)
                {
                    GetPerfLog[81].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);

            // Phy CPU詳細情報
            if (SapHanaModeEnable)
            {
                // Section k = 10 (phyCpuDet), eleven fields. It is written only when
                // SapHanaModeEnable is set, matching OpenLogFile, which opens slots 10 and 58 only
                // in that mode.
                foreach (StPhyCpuDet phyCpuDet in logData.phyCpuDet)
                {
                    strData.Append(phyCpuDet.GetDate);
                    strData.Append(",");
                    strData.Append(phyCpuDet.GetTime);
                    strData.Append(",");
                    strData.Append(phyCpuDet.HvmName);
                    strData.Append(",");
                    strData.Append(phyCpuDet.PProc);
                    strData.Append(",");
                    strData.Append(phyCpuDet.ALL);
                    strData.Append(",");
                    strData.Append(phyCpuDet.NIC);
                    strData.Append(",");
                    strData.Append(phyCpuDet.HBA);
                    strData.Append(",");
                    strData.Append(phyCpuDet.USB);
                    strData.Append(",");
                    strData.Append(phyCpuDet.IPI);
                    strData.Append(",");
                    strData.Append(phyCpuDet.TIM);
                    strData.Append(",");
                    strData.Append(phyCpuDet.OTH);
                    strData.Append("\r\n");
                }
                writeStr = strData.ToString();
                GetPerfLog[10].Write(writeStr);
                GetPerfLog[58].Write(writeStr);
                if (adjustLogWriteFlg)
                {
                    if (adjustLogUserIntervalWrite && GetPerfLog[82] != null)
                    {
                        GetPerfLog[82].Write(writeStr);
                    }
                }
            }
            // Placed outside the if block, so it runs in both modes; when the block was skipped,
            // the builder is already empty.
            strData.Remove(0, strData.Length);

            // 論理CPU詳細情報
            if (SapHanaModeEnable)
            {
                // Section k = 11 (logCpuDet), also gated on SapHanaModeEnable: 54 fields per line.
                // There are 26 fixed counters, then seven X_FAST triples, then seven X_FAST _AVE
                // fields. The first triple is ordered CNT, TC, PER, while the others are CNT, PER,
                // TC. The field order is the file's column order.
                foreach (StLogCpuDet phyCpuDet in logData.logCpuDet)
                {
                    strData.Append(phyCpuDet.GetDate);
                    strData.Append(",");
                    strData.Append(phyCpuDet.GetTime);
                    strData.Append(",");
                    strData.Append(phyCpuDet.HvmName);
                    strData.Append(",");
                    strData.Append(phyCpuDet.LparNo);
                    strData.Append(",");
                    strData.Append(phyCpuDet.LProc);
                    strData.Append(",");
                    strData.Append(phyCpuDet.ALL);
                    strData.Append(",");
                    strData.Append(phyCpuDet.MM1);
                    strData.Append(",");
                    strData.Append(phyCpuDet.MM2);
                    strData.Append(",");
                    strData.Append(phyCpuDet.MM3);
                    strData.Append(",");
                    strData.Append(phyCpuDet.IOP);
                    strData.Append(",");
                    strData.Append(phyCpuDet.IPI);
                    strData.Append(",");
                    strData.Append(phyCpuDet.EXTG);
                    strData.Append(",");
                    strData.Append(phyCpuDet.EXTH);
                    strData.Append(",");
                    strData.Append(phyCpuDet.HALT1);
                    strData.Append(",");
                    strData.Append(phyCpuDet.HALT2);
                    strData.Append(",");
                    strData.Append(phyCpuDet.OTH);
                    strData.Append(",");
                    strData.Append(phyCpuDet.CPUID);
                    strData.Append(",");
                    strData.Append(phyCpuDet.EXCEPT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.EXTINT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.MSR);
                    strData.Append(",");
                    strData.Append(phyCpuDet.VMCALL);
                    strData.Append(",");
                    strData.Append(phyCpuDet.VMX);
                    strData.Append(",");
                    strData.Append(phyCpuDet.EPT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.GUSED);
                    strData.Append(",");
                    strData.Append(phyCpuDet.XUSED);
                    strData.Append(",");
                    strData.Append(phyCpuDet.VTXUSED);

                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_CNT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_TC);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_PER);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_TIMER_CNT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_TIMER_PER);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_TIMER_TC);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_NIC_CNT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_NIC_PER);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_NIC_TC);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_HBA_CNT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_HBA_PER);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_HBA_TC);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_IPI_CNT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_IPI_PER);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_IPI_TC);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_WINI_CNT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_WINI_PER);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_WINI_TC);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_OTHER_CNT);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_OTHER_PER);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_OTHER_TC);

                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_AVE);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_TIMER_AVE);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_NIC_AVE);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_HBA_AVE);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_IPI_AVE);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_WINI_AVE);
                    strData.Append(",");
                    strData.Append(phyCpuDet.X_FAST_OTHER_AVE);
                    strData.Append("\r\n");
                }
                writeStr = strData.ToString();
                GetPerfLog[11].Write(writeStr);
                GetPerfLog[59].Write(writeStr);
                if (adjustLogWriteFlg)
                {
                    if (adjustLogUserIntervalWrite && GetPerfLog[83] != null)
                    {
                        GetPerfLog[83].Write(writeStr);
                    }
                }
            }
            strData.Remove(0, strData.Length);

            // システム情報（詳細）
            foreach (StSysHead sysHead in logData.sysHead)
            {
                // Section k = 0 (sysHead) is built last even though it goes to the first slot of
                // each group. Each line has fourteen fields, starting with MONITOR_REV and ending
                // with a constant "1" column.
                strData.Append(MONITOR_REV);
                strData.Append(",");
                strData.Append(sysHead.GetDate);
                strData.Append(",");
                strData.Append(sysHead.GetTime);
                strData.Append(",");
                strData.Append(sysHead.HvmName);
                strData.Append(",");
                strData.Append(sysHead.CpuCap);
                strData.Append(",");
                strData.Append(sysHead.Sys1Pph);
                strData.Append(",");
                strData.Append(sysHead.Sys2Pph);
                strData.Append(",");
                strData.Append(sysHead.Sys1Core);
                strData.Append(",");
                strData.Append(sysHead.Sys2Core);
                strData.Append(",");
                strData.Append(sysHead.Insuff);
                strData.Append(",");
                strData.Append(sysHead.CoreUsed);
                strData.Append(",");
                strData.Append(sysHead.CoreUnUsed);
                strData.Append(",");
                strData.Append(sysHead.CoreInsuff);
                strData.Append(",");
                strData.Append("1");
                strData.Append("\r\n");
            }
            writeStr = strData.ToString();
            // Slots 0, 48 and 72 are the first file of the interval, adjusted-minute and adjusted
            // user-average groups.
            GetPerfLog[0].Write(writeStr);
            GetPerfLog[48].Write(writeStr);
            if (adjustLogWriteFlg)
            {
                if (adjustLogUserIntervalWrite && GetPerfLog[72] != null)
                {
                    GetPerfLog[72].Write(writeStr);
                }
            }
            strData.Remove(0, strData.Length);
        }
    }
}
