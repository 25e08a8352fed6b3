/*
 * Turns physical NIC and physical HBA monitoring rows, joined to their system header rows, into
 * timestamp-keyed history columns, and writes one CSV line per timestamp; it also builds, deletes,
 * opens and closes the export CSV files those lines go to. The two run methods store each parsed
 * metric through SetMonHistoryToCsvDt under rwLockDtHistory, and when the timestamp changes they
 * write the previous timestamp's line from GetCsvDataStrFromCsvDt to fsHtViewLog. That writer
 * comes from OpenViewFile and is released by CloseViewFile, so it must be open before a run method
 * emits a line. The three name helpers build names from the same parts: HVM folder name, a device
 * tag from ExportCSVMode, a log-type tag and HtDateMode. The static arrays list twelve CSV names
 * per aggregation kind, in the same category order as the arrays in StDataStruct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorManage
    {
        #region 定数定義
        #region 喀jf[^\:pt@CɏoݡWi[qbgp
        /// <summary>
        /// V Ԃo̓pCbg
        /// </summary>
        public static string[] intervalFileName =
                  new string[]{"SystemHeader.csv", "LparHeader.csv", "LparData.csv", "PhyCpu.csv"
                           ,"PhyGroup.csv","LogGroup.csv","PhyNic.csv","LogNic.csv","PhyHba.csv","LogHba.csv","PhyCpuDet.csv","LogCpuDet.csv"};
        /// <summary>
        /// ϊɎgpC1Ԋit@C
        /// </summary>
        public static string[] adjustMinFileName =
                  new string[]{"SystemHeaderWorkMin.csv", "LparHeaderWorkMin.csv", "LparDataWorkMin.csv", "PhyCpuWorkMin.csv"
                           ,"PhyGroupWorkMin.csv","LogGroupWorkMin.csv","PhyNicWorkMin.csv","LogNicWorkMin.csv","PhyHbaWorkMin.csv","LogHbaWorkMin.csv","PhyCpuDetWorkMin.csv","LogCpuDetWorkMin.csv"};
        /// <summary>
        /// ϊɎg肗Ԋit@C
        /// </summary>
        public static string[] adjustHourAveFileName =
                  new string[]{"SystemHeaderWorkHour.csv", "LparHeaderWorkHour.csv", "LparDataWorkHour.csv", "PhyCpuWorkHour.csv"
                           ,"PhyGroupWorkHour.csv","LogGroupWorkHour.csv","PhyNicWorkHour.csv","LogNicWorkHour.csv","PhyHbaWorkHour.csv","LogHbaWorkHour.csv","PhyCpuDetWorkHour.csv","LogCpuDetWorkHour.csv"};
        /// <summary>
        /// ϊɎg琔bit@C
        /// </summary>
        public static string[] adjustUserAveFileName =
                  new string[]{"SystemHeaderWorkUser.csv", "LparHeaderWorkUser.csv", "LparDataWorkUser.csv", "PhyCpuWorkUser.csv"
                           ,"PhyGroupWorkUser.csv","LogGroupWorkUser.csv","PhyNicWorkUser.csv","LogNicWorkUser.csv","PhyHbaWorkUser.csv","LogHbaWorkUser.csv","PhyCpuDetWorkUser.csv","LogCpuDetWorkUser.csv"};
        /// <summary>
        /// 5񕽋 CSVt@C
        /// </summary>
        public static string[] fiveMinAveFileName =
                 new string[]{"SystemHeaderMinAve.csv", "LparHeaderMinAve.csv", "LparDataMinAve.csv", "PhyCpuMinAve.csv"
                           ,"PhyGroupMinAve.csv","LogGroupMinAve.csv","PhyNicMinAve.csv","LogNicMinAve.csv","PhyHbaMinAve.csv","LogHbaMinAve.csv","PhyCpuDetMinAve.csv","LogCpuDetMinAve.csv"};
        /// <summary>
        /// 1Ԃ̕CSVt@C
        /// </summary>
        public static string[] oneHourAveFileName =
                  new string[]{"SystemHeaderHourAve.csv", "LparHeaderHourAve.csv", "LparDataHourAve.csv", "PhyCpuHourAve.csv"
                           ,"PhyGroupHourAve.csv","LogGroupHourAve.csv","PhyNicHourAve.csv","LogNicHourAve.csv","PhyHbaHourAve.csv","LogHbaHourAve.csv","PhyCpuDetHourAve.csv","LogCpuDetHourAve.csv"};
        /// <summary>
        /// bŊCSVt@C
        /// </summary>
        public static string[] userAveFileName =
                  new string[]{"SystemHeaderUserAve.csv", "LparHeaderUserAve.csv", "LparDataUserAve.csv", "PhyCpuUserAve.csv"
                           ,"PhyGroupUserAve.csv","LogGroupUserAve.csv","PhyNicUserAve.csv","LogNicUserAve.csv","PhyHbaUserAve.csv","LogHbaUserAve.csv","PhyCpuDetUserAve.csv","LogCpuDetUserAve.csv"};
        #endregion
        #endregion

        #region f[^\:datastructure
        // fB
        public partial class StDataStruct
        {
            // f[^N
            public DateTime indexTime;
            // VXeÌÝ`
            public StSysHead[] sysHead;
            // GÍp[eBÌwb_
            public StLprHead[] lprHead;
            // GÍp[eB
            public StLprData[] lprData;
            // ⏘CPU
            public StPhyCpu[] phyCpu;
            // ⏘CPUOt@CXf^
            public StPhyGroup[] phyGroup;
            // _CPUOt@CXf^
            public StLogGroup[] logGroup;
            // ⏘NIC
            public StPhyNic[] phyNic;
            // _NIC
            public StLogNic[] logNic;
            // ⏘HBA
            public StPhyHba[] phyHba;
            // _HBA
            public StLogHba[] logHba;
            // ⏘CPU
            public StPhyCpuDet[] phyCpuDet;
            // _CPUOt@CXf^
            public StLogCpuDet[] logCpuDet;
        }
        #endregion

        #region CSVo͎s

        #region CSVt@C
        /// <summary>
        /// _CSVt@C
        /// </summary>
        /// <param name="stDataStruct">\̕ϐ</param>
        /// <param name="dirName">fBNg</param>
        private void CSVPhyNICViewRun(StDataStruct stDataStruct, string dirName)
        {
            // Timestamp of the current row; when DateTime.TryParse fails it is set to
            // DateTime.MinValue, and that value is what the check after the loop sees if the last
            // row failed.
            DateTime indexTime = DateTime.MinValue;
            // Timestamp whose columns are being collected; it starts at DateTime.MaxValue so the
            // first parsed row always differs and enters the timestamp-change branch.
            DateTime nextIndexTime = DateTime.MaxValue;
            // Shared out target for every numeric TryParse below; each metric overwrites it before
            // use.
            double doubleData = 0;
            string strDate = "";
            // 1sł̈̎f[^
            var csvDataSetQuery = from sysHead in stDataStruct.sysHead
                                  join phyNic in stDataStruct.phyNic
                                      on
                                      new { GetDate = sysHead.GetDate, GetTime = sysHead.GetTime, HvmName = sysHead.HvmName }
                                      equals
                                      new { GetDate = phyNic.GetDate, GetTime = phyNic.GetTime, HvmName = phyNic.HvmName }
                                      into ps
                                  from phyNic in ps.DefaultIfEmpty()
                                  select new
                                  {
                                      // The query joins each system header row to the NIC rows
                                      // with the same date, time and HVM name, keeping system
                                      // header order. Null device fields become "Error" for the
                                      // name and "" for metrics, and "" never parses as a double,
                                      // so such metrics are logged and skipped.
                                      Sel_GetDate = sysHead.GetDate,
                                      Sel_GetTime = sysHead.GetTime,
                                      Sel_NicName = phyNic.NicName != null ? phyNic.NicName : "Error",
                                      Sel_MaxCapa = phyNic.MaxCapa != null ? phyNic.MaxCapa : "",
                                      Sel_Capacity = phyNic.Capacity != null ? phyNic.Capacity : "",
                                      Sel_Used = phyNic.Used != null ? phyNic.Used : "",
                                      Sel_UsedPer = phyNic.UsedPer != null ? phyNic.UsedPer : "",
                                      Sel_Int = phyNic.Int != null ? phyNic.Int : "",
                                      Sel_Rbyte = phyNic.Rbyte != null ? phyNic.Rbyte : "",
                                      Sel_Sbyte = phyNic.Sbyte != null ? phyNic.Sbyte : "",
                                      Sel_Tbyte = phyNic.Tbyte != null ? phyNic.Tbyte : "",
                                      Sel_Rpac = phyNic.Rpac != null ? phyNic.Rpac : "",
                                      Sel_Spac = phyNic.Spac != null ? phyNic.Spac : "",
                                      Sel_Tpac = phyNic.Tpac != null ? phyNic.Tpac : ""
                                  };

            // 
            foreach (var csvDataSet in csvDataSetQuery)
            {
                // Date and time are joined with one space and parsed with the current culture, so
                // both parts must be in a format that culture accepts.
                strDate = csvDataSet.Sel_GetDate + " " + csvDataSet.Sel_GetTime;
                // On a failed parse the row is logged and dropped without taking the lock or
                // touching the buffered timestamp.
                if (!DateTime.TryParse(strDate, out indexTime))
                {
                    //Date飜Ȃꍇ`FbNFl
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \n" + "Date=" + strDate + "  " + VirtLog._FncLine());
                }
                else
                {
                    // The writer lock, taken with the LockToMSec timeout, covers the flush and
                    // every metric store of this row, so another thread using rwLockDtHistory
                    // cannot see a half-written timestamp; ReaderWriterLock throws if the timeout
                    // expires.
                    rwLockDtHistory.AcquireWriterLock(LockToMSec);
                    // The finally releases the lock on every exit from this block, including the
                    // continue below and any exception.
                    try
                    {
                        // The name is also the prefix of every per-port column this row writes,
                        // for example "eth0(PHY USED)".
                        string nicName = (string)csvDataSet.Sel_NicName;
                        // Only a name that is exactly one space is skipped; a null name arrives as
                        // "Error" and is processed like a real port.
                        if (nicName == " ")
                        {
                            // Skipping happens before the timestamp check, so a skipped row
                            // neither flushes nor advances nextIndexTime.
                            continue;
                        }
                        // VX[hがƂĒǉ
                        if (nextIndexTime != indexTime)
                        {
                            // The timestamp changed, so the line for the previous timestamp is
                            // built from the history data. On the first row this asks for
                            // DateTime.MaxValue, and only a non-empty result is written.
                            string csvData = GetCsvDataStrFromCsvDt(nextIndexTime);
                            if (!string.IsNullOrEmpty(csvData))
                            {
                                // Each timestamp becomes one line ending in CRLF; because rows
                                // follow system header order, a timestamp that comes back after a
                                // different one is flushed again.
                                fsHtViewLog.Write(csvData + "\r\n");
                            }
                            //Jgǂݍ񂾖Nf[^̐
                            ProgressCnt++;
                            // From here on, rows with this same timestamp add columns to the same
                            // pending line until the time changes.
                            nextIndexTime = indexTime;
                        }
                        // Reset per row so the system-wide percentage below only uses this row's
                        // MaxCapa; it stays 0 when MaxCapa does not parse.
                        double dPhySystemMaxCapa = 0;
                        // Each metric follows the same pattern: a parse failure is logged and only
                        // that column is skipped, the rest of the row is still stored.
                        if (!double.TryParse(csvDataSet.Sel_MaxCapa, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_MaxCapa of the History data is abnormal : \n" + "Sel_MaxCapa=" + csvDataSet.Sel_MaxCapa + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Stored under one shared column name without the port name, so every
                            // NIC row of the same timestamp writes to the same column.
                            SetMonHistoryToCsvDt("SHARED NIC CAP", indexTime, doubleData);
                            // Kept for the system-wide percentage computed after Used is parsed.
                            dPhySystemMaxCapa = doubleData;
                        }
                        if (!double.TryParse(csvDataSet.Sel_Capacity, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Capacity of the History data is abnormal : \n" + "Sel_Capacity=" + csvDataSet.Sel_Capacity + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Per-port capacity column, keyed by port name so several ports at one
                            // timestamp get separate columns.
                            SetMonHistoryToCsvDt(nicName + "(PHY PORT CAP)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Used, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Used of the History data is abnormal : \n" + "Sel_Used=" + csvDataSet.Sel_Used + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Raw used value for this port.
                            SetMonHistoryToCsvDt(nicName + "(PHY USED)", indexTime, doubleData);
                            // The guard avoids division by zero and also covers the case where
                            // MaxCapa did not parse.
                            if (dPhySystemMaxCapa != 0)
                            {
                                // Share of the shared maximum used by this port, as a percentage:
                                // MaxCapa 1000 and Used 250 give (250 / 1000) * 100 = 25.
                                SetMonHistoryToCsvDt(nicName + "(PHY SYSTEM USED%)", indexTime, (doubleData / dPhySystemMaxCapa) * 100);
                            }
                        }
                        if (!double.TryParse(csvDataSet.Sel_UsedPer, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_UsedPer of the History data is abnormal : \n" + "Sel_UsedPer=" + csvDataSet.Sel_UsedPer + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // The port's own used percentage is stored as delivered, without
                            // recomputing it from Used and Capacity.
                            SetMonHistoryToCsvDt(nicName + "(PHY USED%)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Int, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Int of the History data is abnormal : \n" + "Sel_Int=" + csvDataSet.Sel_Int + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Stored as parsed, with no unit conversion.
                            SetMonHistoryToCsvDt(nicName + "(PHY INT)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Rbyte, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Rbyte of the History data is abnormal : \n" + "Sel_Rbyte=" + csvDataSet.Sel_Rbyte + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Received, sent and total byte counts each get their own column; the
                            // total is taken from the data, not summed here.
                            SetMonHistoryToCsvDt(nicName + "(PHY R_BYTE)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Sbyte, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Sbyte of the History data is abnormal : \n" + "Sel_Sbyte=" + csvDataSet.Sel_Sbyte + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Same pattern as the received-byte column.
                            SetMonHistoryToCsvDt(nicName + "(PHY S_BYTE)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Tbyte, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Tbyte of the History data is abnormal : \n" + "Sel_Tbyte=" + csvDataSet.Sel_Tbyte + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Same pattern as the received-byte column.
                            SetMonHistoryToCsvDt(nicName + "(PHY T_BYTE)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Rpac, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Rpac of the History data is abnormal : \n" + "Sel_Rpac=" + csvDataSet.Sel_Rpac + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Packet counts follow the same pattern as the byte counts.
                            SetMonHistoryToCsvDt(nicName + "(PHY R_PACKET)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Spac, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Spac of the History data is abnormal : \n" + "Sel_Spac=" + csvDataSet.Sel_Spac + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Same pattern as the received-packet column.
                            SetMonHistoryToCsvDt(nicName + "(PHY S_PACKET)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Tpac, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Tpac of the History data is abnormal : \n" + "Sel_Tpac=" + csvDataSet.Sel_Tpac + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Last metric of the row; the finally then releases the lock before
                            // the next row.
                            SetMonHistoryToCsvDt(nicName + "(PHY T_PACKET)", indexTime, doubleData);
                        }
                    }
                    finally { rwLockDtHistory.ReleaseWriterLock(); }
                }
            }
            // LSǉ̂
            if (nextIndexTime == indexTime)
            {
                // Holds only when the last row handled parsed its date and its time equals the
                // buffered timestamp; then the last pending line is written, since the loop only
                // flushes on a change of time.
                string csvData = GetCsvDataStrFromCsvDt(nextIndexTime);
                if (!string.IsNullOrEmpty(csvData))
                {
                    // Written with the same CRLF ending as lines flushed inside the loop.
                    fsHtViewLog.Write(csvData + "\r\n");
                }
            }
        }

        /// <summary>
        /// HBACSVt@C
        /// </summary>
        /// <param name="stDataStruct">\̕ϐ</param>
        /// <param name="dirName">fBNg</param>
        private void CSVPhyHBAViewRun(StDataStruct stDataStruct, string dirName)
        {
            // Same state roles as in CSVPhyNICViewRun: current row time, buffered time starting at
            // MaxValue, and a reused parse target.
            DateTime indexTime = DateTime.MinValue;
            DateTime nextIndexTime = DateTime.MaxValue;
            double doubleData = 0;
            string strDate = "";
            // 1sł̈̎f[^
            var csvDataSetQuery = from sysHead in stDataStruct.sysHead
                                  join phyHba in stDataStruct.phyHba
                                      on
                                      new { GetDate = sysHead.GetDate, GetTime = sysHead.GetTime, HvmName = sysHead.HvmName }
                                      equals
                                      new { GetDate = phyHba.GetDate, GetTime = phyHba.GetTime, HvmName = phyHba.HvmName }
                                      into ps
                                  from phyHba in ps.DefaultIfEmpty()
                                  select new
                                  {
                                      // Same left join on date, time and HVM name as for NICs,
                                      // over HBA rows; the HBA name is carried in the field named
                                      // Sel_NicName, and write bytes and frames replace the NIC
                                      // send fields.
                                      Sel_GetDate = sysHead.GetDate,
                                      Sel_GetTime = sysHead.GetTime,
                                      Sel_NicName = phyHba.HbaName != null ? phyHba.HbaName : "Error",
                                      Sel_MaxCapa = phyHba.MaxCapa != null ? phyHba.MaxCapa : "",
                                      Sel_Capacity = phyHba.Capacity != null ? phyHba.Capacity : "",
                                      Sel_Used = phyHba.Used != null ? phyHba.Used : "",
                                      Sel_UsedPer = phyHba.UsedPer != null ? phyHba.UsedPer : "",
                                      Sel_Int = phyHba.Int != null ? phyHba.Int : "",
                                      Sel_Rbyte = phyHba.Rbyte != null ? phyHba.Rbyte : "",
                                      Sel_Wbyte = phyHba.Wbyte != null ? phyHba.Wbyte : "",
                                      Sel_Tbyte = phyHba.Tbyte != null ? phyHba.Tbyte : "",
                                      Sel_Rframe = phyHba.Rframe != null ? phyHba.Rframe : "",
                                      Sel_Wframe = phyHba.Wframe != null ? phyHba.Wframe : "",
                                      Sel_Tframe = phyHba.Tframe != null ? phyHba.Tframe : ""
                                  };

            // 
            foreach (var csvDataSet in csvDataSetQuery)
            {
                // Date and time are joined with a space and parsed with the current culture, as in
                // the NIC method.
                strDate = csvDataSet.Sel_GetDate + " " + csvDataSet.Sel_GetTime;
                if (!DateTime.TryParse(strDate, out indexTime))
                {
                    //Date飜Ȃꍇ`FbNFl
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \n" + "Date=" + strDate + "  " + VirtLog._FncLine());
                }
                else
                {
                    // The writer lock spans the flush and all metric stores of the row, with the
                    // same LockToMSec timeout.
                    rwLockDtHistory.AcquireWriterLock(LockToMSec);
                    try
                    {
                        // Prefix of every per-port HBA column this row writes.
                        string hbaName = (string)csvDataSet.Sel_NicName;
                        //_PHY_\
                        if (hbaName == " ")
                        {
                            // A name of exactly one space skips the row before any flush or
                            // timestamp change; the finally still releases the lock.
                            continue;
                        }
                        // VX[hがƂĒǉ
                        if (nextIndexTime != indexTime)
                        {
                            // Timestamp changed: the previous timestamp's line is built and
                            // written if non-empty, and ProgressCnt counts one more timestamp.
                            string csvData = GetCsvDataStrFromCsvDt(nextIndexTime);
                            if (!string.IsNullOrEmpty(csvData))
                            {
                                fsHtViewLog.Write(csvData + "\r\n");
                            }
                            //Jgǂݍ񂾖Nf[^̐
                            ProgressCnt++;
                            // Later rows with this time add columns to the same pending line.
                            nextIndexTime = indexTime;
                        }
                        // Reset per row; remains 0 when MaxCapa fails to parse, which suppresses
                        // the system percentage.
                        double dPhySystemMaxCapa = 0;
                        if (!double.TryParse(csvDataSet.Sel_MaxCapa, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_MaxCapa of the History data is abnormal : \n" + "Sel_MaxCapa=" + csvDataSet.Sel_MaxCapa + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // One column shared by all HBA ports of the timestamp, named apart
                            // from the NIC equivalent so both can coexist.
                            SetMonHistoryToCsvDt("SHARED HBA CAP", indexTime, doubleData);
                            // Kept as the divisor for the system-wide percentage.
                            dPhySystemMaxCapa = doubleData;
                        }
                        if (!double.TryParse(csvDataSet.Sel_Capacity, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Capacity of the History data is abnormal : \n" + "Sel_Capacity=" + csvDataSet.Sel_Capacity + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Per-port capacity column.
                            SetMonHistoryToCsvDt(hbaName + "(PHY PORT CAP)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Used, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Used of the History data is abnormal : \n" + "Sel_Used=" + csvDataSet.Sel_Used + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Raw used value for this HBA port.
                            SetMonHistoryToCsvDt(hbaName + "(PHY USED)", indexTime, doubleData);
                            // Division happens only with a non-zero parsed maximum.
                            if (dPhySystemMaxCapa != 0)
                            {
                                // For example, MaxCapa 800 and Used 200 give (200 / 800) * 100 =
                                // 25.
                                SetMonHistoryToCsvDt(hbaName + "(PHY SYSTEM USED%)", indexTime, (doubleData / dPhySystemMaxCapa) * 100);
                            }
                        }
                        if (!double.TryParse(csvDataSet.Sel_UsedPer, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_UsedPer of the History data is abnormal : \n" + "Sel_UsedPer=" + csvDataSet.Sel_UsedPer + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Reported used percentage stored as delivered.
                            SetMonHistoryToCsvDt(hbaName + "(PHY USED%)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Int, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Int of the History data is abnormal : \n" + "Sel_Int=" + csvDataSet.Sel_Int + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Stored as parsed.
                            SetMonHistoryToCsvDt(hbaName + "(PHY INT)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Rbyte, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Rbyte of the History data is abnormal : \n" + "Sel_Rbyte=" + csvDataSet.Sel_Rbyte + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Read, write and total bytes each get their own column.
                            SetMonHistoryToCsvDt(hbaName + "(PHY R_BYTE)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Wbyte, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Sbyte of the History data is abnormal : \n" + "Sel_Sbyte=" + csvDataSet.Sel_Wbyte + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Write bytes take the place that sent bytes hold in the NIC method.
                            SetMonHistoryToCsvDt(hbaName + "(PHY W_BYTE)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Tbyte, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Tbyte of the History data is abnormal : \n" + "Sel_Tbyte=" + csvDataSet.Sel_Tbyte + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Total bytes as delivered, not summed here.
                            SetMonHistoryToCsvDt(hbaName + "(PHY T_BYTE)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Rframe, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Rpac of the History data is abnormal : \n" + "Sel_Rpac=" + csvDataSet.Sel_Rframe + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Frame counts follow the same pattern as the byte counts.
                            SetMonHistoryToCsvDt(hbaName + "(PHY R_FRAME)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Wframe, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Spac of the History data is abnormal : \n" + "Sel_Spac=" + csvDataSet.Sel_Wframe + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Write frames stored under their own column.
                            SetMonHistoryToCsvDt(hbaName + "(PHY W_FRAME)", indexTime, doubleData);
                        }
                        if (!double.TryParse(csvDataSet.Sel_Tframe, out doubleData))
                        {
                            //Date飜Ȃꍇ`FbNFl
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Tpac of the History data is abnormal : \n" + "Sel_Tpac=" + csvDataSet.Sel_Tframe + "  " + VirtLog._FncLine());
                        }
                        else
                        {
                            // Last metric of the row before the finally releases the lock.
                            SetMonHistoryToCsvDt(hbaName + "(PHY T_FRAME)", indexTime, doubleData);
                        }
                    }
                    finally { rwLockDtHistory.ReleaseWriterLock(); }
                }
            }
            // LSǉ̂
            if (nextIndexTime == indexTime)
            {
                // Final flush, taken only when the last handled row's time equals the buffered
                // timestamp, as in the NIC method.
                string csvData = GetCsvDataStrFromCsvDt(nextIndexTime);
                if (!string.IsNullOrEmpty(csvData))
                {
                    // Same CRLF line ending as inside the loop.
                    fsHtViewLog.Write(csvData + "\r\n");
                }
            }
        }
        #endregion

        #region ϋLiCSVt@Cj
        /// <summary>
        /// ylEVoɐ؂ԂCSVt@C̃t@C擾
        /// </summary>
        /// <returns>IDatumptt@C</returns>
        public string[] createExportFileName()
        {
            // Collects the full paths of the export files; returned empty when there is no history
            // folder.
            List<string> csvFileName = new List<string>();
            // ylt@CǂݍށzHVMIPǂݍ݌pX
            DirectoryInfo dtDirectory = new DirectoryInfo(this.HvmHistoryPath + "\\" + GetHvmFolderName(this.HvmIp, this.HvmLogFolderName));
            // f[^Ȃꍇ͏I
            if (!dtDirectory.Exists)
            {
                // No history folder for this HVM means no export names at all.
                return csvFileName.ToArray();
            }
            // ylt@Cݒt@C悷ׂ砤z
            DirectoryInfo viewDirectory = new DirectoryInfo(this.HistoryViewPath);
            // fBNg̎擾
            DirectoryInfo[] dtDirectories = dtDirectory.GetDirectories();
            // csvo̓^Cv
            string strCsvDataFlag = "";
            // VKǉfvO(CPU)NICHBA
            string flag = "";

            // Log file type tag: Interval, 5-minute and hourly averages get their own tag, and any
            // other type falls back to "_User_".
            if (this.fileTypeLogManage == MonitorLogFileType.Interval)
            {
                strCsvDataFlag = "_Interval_";
            }
            else if (this.fileTypeLogManage == MonitorLogFileType.Min5Ave)
            {
                strCsvDataFlag = "_5Min_";
            }
            else if (this.fileTypeLogManage == MonitorLogFileType.HourAve)
            {
                strCsvDataFlag = "_1Hour_";
            }
            else
            {
                strCsvDataFlag = "_User_";
            }
            // Only the first set bit in the order 0x0001, 0x0002, 0x0004 picks the device tag; for
            // example, a mode of 0x0006 gives "_NIC", and no set bit gives an empty tag.
            if ((ExportCSVMode & 0x0001) == 0x0001)
            {
                flag = "_CPU";
            }
            else if ((ExportCSVMode & 0x0002) == 0x0002)
            {
                flag = "_NIC";
            }
            else if ((ExportCSVMode & 0x0004) == 0x0004)
            {
                flag = "_HBA";
            }
            // First and last history folder names inside the requested range; both stay empty if
            // no folder matches.
            string dtFromViewFromDate = "";
            string dtFromViewToDate = "";

            // tH_ݒn肷ׂ̈ɗĂp[g
            foreach (DirectoryInfo dtViewDate in dtDirectories.OrderBy(s => s.Name))
            {
                // tHo͗\̎YCŏIFbN
                if (dtViewDate.Name.CompareTo(ReadLogStr) >= 0 && dtViewDate.Name.CompareTo(ReadLogEnd) <= 0)
                {
                    // Folders are visited in name order, so the first match is the lowest name and
                    // the last assignment is the highest; the range test uses culture-sensitive
                    // string comparison on folder names.
                    if (string.IsNullOrEmpty(dtFromViewFromDate))
                    {
                        dtFromViewFromDate = dtViewDate.Name;
                    }
                    dtFromViewToDate = dtViewDate.Name;
                }
            }
            string tempFileName = "";

            // Without the per-file option a single merged export name is returned.
            if (!this.HtViewFileOpt)
            {
                if (this.HtDateMode.Equals("ALL"))
                {
                    // "ALL" uses the folder range actually found, for example
                    // "<hvm>_NIC_Interval_ALL_<first>-<last>.csv"; with no matching folder the
                    // range part is just "-".
                    tempFileName = viewDirectory.FullName + "\\"
                                    + GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode
                                    + "_" + dtFromViewFromDate + "-" + dtFromViewToDate + ".csv";
                }
                else if (this.HtDateMode.Equals("Span"))
                {
                    // "Span" uses the requested range bounds rather than the folders found.
                    tempFileName = viewDirectory.FullName + "\\"
                                    + GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode
                                    + "_" + this.ReadLogStr + "-" + this.ReadLogEnd + ".csv";
                }
                else
                {
                    // Every other date mode names the file after the range start alone.
                    tempFileName = viewDirectory.FullName + "\\"
                                    + GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode
                                    + "_" + this.ReadLogStr + ".csv";
                }
                // Exactly one name is returned in this branch.
                csvFileName.Add(tempFileName);
                return csvFileName.ToArray();
            }

            // With the per-file option, one name is added for each history folder inside the
            // range, in the order GetDirectories returns them, not sorted.
            foreach (DirectoryInfo dtViewDate in dtDirectories)
            {
                // tHo͗\̎YCŏIFbN
                if (dtViewDate.Name.CompareTo(ReadLogStr) >= 0 && dtViewDate.Name.CompareTo(ReadLogEnd) <= 0)
                {
                    // The folder name replaces the date range, for example
                    // "<hvm>_HBA_5Min_Span_<folder>.csv".
                    tempFileName = viewDirectory.FullName + "\\"
                                    + GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode
                                    + "_" + dtViewDate.Name + ".csv";
                    csvFileName.Add(tempFileName);
                }
            }
            // May be empty when no folder falls inside the range.
            return csvFileName.ToArray();
        }

        /// <summary>
        /// ݒ肵
        /// </summary>
        /// <param name="fileTypeLogManage">lEGt@CO^Cv</param>
        /// <param name="HtViewFromDate">ϊoZlEṼtP[Ig</param>
        private void DeleteExportCSVFile(MonitorLogFileType fileTypeLogManage, string HtViewFromDate, string HtViewToDate)
        {
            // ylt@Cݒt@C悷ׂ砤z
            DirectoryInfo viewDirectory = new DirectoryInfo(this.HistoryViewPath);
            // ݒn肳tH_Ȃꍇ͏I
            if (!viewDirectory.Exists)
            {
                // Nothing can be deleted when the export folder does not exist.
                return;
            }
            // VKǉfvO(CPU)HB
            string flag = "";
            // csvo̓^Cvt@CmF
            string strCsvDataFlag = "";
            // CSVo̓}[Wt@CpItteBϐ
            string csvFileName = "";

            // Same log-type tag rules as createExportFileName, but driven by the parameter rather
            // than the field.
            if (fileTypeLogManage == MonitorLogFileType.Interval)
            {
                strCsvDataFlag = "_Interval_";
            }
            else if (fileTypeLogManage == MonitorLogFileType.Min5Ave)
            {
                strCsvDataFlag = "_5Min_";
            }
            else if (fileTypeLogManage == MonitorLogFileType.HourAve)
            {
                strCsvDataFlag = "_1Hour_";
            }
            else
            {
                strCsvDataFlag = "_User_";
            }
            // Same first-set-bit rule for the device tag as in the other name helpers.
            if ((ExportCSVMode & 0x0001) == 0x0001)
            {
                flag = "_CPU";
            }
            else if ((ExportCSVMode & 0x0002) == 0x0002)
            {
                flag = "_NIC";
            }
            else if ((ExportCSVMode & 0x0004) == 0x0004)
            {
                flag = "_HBA";
            }
            // The name built here matches GetExportCSVFileName for the same arguments, minus
            // directory and extension.
            if (!this.HtViewFileOpt)
            {
                // Every date mode except "Spacific" uses a from-to range.
                if (!this.HtDateMode.Equals("Spacific"))
                {
                    // For example "<hvm>_NIC_Interval_Span_<from>-<to>" with from and to taken
                    // from the parameters.
                    csvFileName = GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode + "_" + HtViewFromDate + "-" + HtViewToDate;
                }
                else
                {
                    // "Spacific" mode names the file by the start value only.
                    csvFileName = GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode + "_" + HtViewFromDate;
                }
            }
            else
            {
                // With the per-file option only the start value is used, whatever the date mode.
                csvFileName = GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode + "_" + HtViewFromDate;
            }
            // tH_fBNgIuWFNg
            DirectoryInfo dtDirectory = new DirectoryInfo(viewDirectory.FullName);
            // tH_C
            foreach (FileInfo fileItem in dtDirectory.GetFiles())
            {
                // tH_ɏo̓t@Cˍ폜
                if (fileItem.Name.Contains(csvFileName))
                {
                    // Matching is a substring test, so any file whose name merely contains the
                    // built name is deleted too; a start-only name also matches files that go on
                    // with "-<to>".
                    fileItem.Delete();
                }
            }
        }

        /// <summary>
        /// eCSVt@CpӂItteBtp
        /// </summary>
        /// <param name="fileTypeLogManage">CSVo̓^C</param>
        /// <param name="HtViewFromDate">o̓tP[IFY+_</param>
        /// <returns>CSVtp</returns>
        private string GetExportCSVFileName(MonitorLogFileType fileTypeLogManage, string HtViewFromDate, string HtViewToDate)
        {
            // CSVt@Copt擾
            DirectoryInfo viewDirectory = new DirectoryInfo(this.HistoryViewPath);
            // ݒn肳tH_Ȃꍇ͂쐬
            if (!viewDirectory.Exists)
            {
                // The export folder is created on demand so the returned path can be opened right
                // away.
                viewDirectory.Create();
            }
            // VKǉfvO(CPU)HBA
            string flag = "";
            // csvo̓^Cvt@CmF
            string strCsvDataFlag = "";
            // CSVo̓}[Wt@CpItteBϐ
            string csvFileName = "";

            // _̏ꍇt@C_
            if (fileTypeLogManage == MonitorLogFileType.Interval)
            {
                // Log-type tag chosen as in the other name helpers, with "_User_" for any other
                // type.
                strCsvDataFlag = "_Interval_";
            }
            else if (fileTypeLogManage == MonitorLogFileType.Min5Ave)
            {
                strCsvDataFlag = "_5Min_";
            }
            else if (fileTypeLogManage == MonitorLogFileType.HourAve)
            {
                strCsvDataFlag = "_1Hour_";
            }
            else
            {
                strCsvDataFlag = "_User_";
            }
            // First set bit among 0x0001, 0x0002 and 0x0004 picks the device tag; none leaves it
            // empty.
            if ((ExportCSVMode & 0x0001) == 0x0001)
            {
                flag = "_CPU";
            }
            else if ((ExportCSVMode & 0x0002) == 0x0002)
            {
                flag = "_NIC";
            }
            else if ((ExportCSVMode & 0x0004) == 0x0004)
            {
                flag = "_HBA";
            }
            // Naming rules mirror DeleteExportCSVFile, so that method finds and removes the file
            // named here.
            if (!this.HtViewFileOpt)
            {
                // Non-"Spacific" modes without the per-file option get the from-to range in the
                // name.
                if (!this.HtDateMode.Equals("Spacific"))
                {
                    // Full path in the export folder, for example
                    // "<view>\<hvm>_CPU_1Hour_ALL_<from>-<to>.csv".
                    csvFileName = viewDirectory.FullName + "\\"
                        + GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode
                        + "_" + HtViewFromDate + "-" + HtViewToDate + ".csv";
                }
                else
                {
                    // "Spacific" mode uses only the start value.
                    csvFileName = viewDirectory.FullName + "\\"
                        + GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode
                        + "_" + HtViewFromDate + ".csv";
                }
            }
            else
            {
                // Per-file option: the start value names each file.
                csvFileName = viewDirectory.FullName + "\\"
                        + GetHvmFolderName(this.HvmIp, this.HvmViewName) + flag + strCsvDataFlag + this.HtDateMode
                        + "_" + HtViewFromDate + ".csv";
            }
            // The path is only built here; the file itself is opened by OpenViewFile.
            return csvFileName;
        }

        /// <summary>
        /// Opens the shared export writer that the run methods write through; a call while a writer
        /// is already open is ignored, even for a different file name.
        /// </summary>
        private void OpenViewFile(string FileName)
        {
            if (this.fsHtViewLog == null)
            {
                // Append mode keeps existing content and creates the file if needed;
                // FileShare.Read lets others read it while it is written, and text is encoded as
                // Shift_JIS.
                this.fsHtViewLog
                        = new StreamWriter(new FileStream(FileName, FileMode.Append, FileAccess.Write
                                                                            , FileShare.Read), Encoding.GetEncoding("Shift_JIS"));
                // AutoFlush pushes each Write to the file at once, so lines written so far are in
                // the file even if the writer is never closed.
                this.fsHtViewLog.AutoFlush = true;
            }
        }

        /// <summary>
        /// Releases the export writer; the null check makes repeated calls harmless.
        /// </summary>
        public void CloseViewFile()
        {
            // CSVt@C
            if (this.fsHtViewLog != null)
            {
                // Closing the writer also closes the FileStream it wraps.
                this.fsHtViewLog.Close();
                this.fsHtViewLog.Dispose();
                // Clearing the field lets a later OpenViewFile open a new file.
                this.fsHtViewLog = null;
            }
        }
        #endregion

        #endregion
    }
}
