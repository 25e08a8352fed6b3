/*
 * Turns history rows into CSV table data for three kinds of physical resource: processor groups,
 * NICs and HBAs. Each method left-joins the system header rows (`sysHead`) to one detail list on
 * date, time and `HvmName`, and then walks the joined rows in order. The group method parses each
 * metric and passes it, with a column name and timestamp, to `SetMonHistoryToCsvDt`. The NIC and
 * HBA methods write no values; they only register column names and sort numbers through
 * `SetCsvColumnToDt`. Every method holds the `rwLockDtHistory` writer lock for one joined row at a
 * time, and the NIC and HBA methods also advance `ProgressCnt`.
 */
using System;
using System.Linq;

using ZalroDex.Common;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorManage
    {
        /// <summary>
        /// Writes up to seven numeric metrics per processor group row into the CSV data. A row is
        /// dropped if its date is bad, its group number is the 9999 marker, or its group number
        /// does not parse or is 60 or more. Within a kept row, each metric is parsed on its own, so
        /// one bad value drops only that column's entry.
        /// </summary>
        private void CSVPhyGroupViewRun(StDataStruct stDataStruct, string dirName, string[] groupName)
        {
            DateTime setDate;
            DateTime chkDate = DateTime.MaxValue;
            int setNo;
            string chkData = "";

            //  物理グループ
            var qtyHstPhyGroup = from Sys in stDataStruct.sysHead
                                 join PCg in stDataStruct.phyGroup
                          on new { Sys.GetDate, Sys.GetTime, Sys.HvmName }
                          equals new { PCg.GetDate, PCg.GetTime, PCg.HvmName } into ps
                                 from PCg in ps.DefaultIfEmpty()
                                 select new
                                 {
                                     // Null detail fields become defaults. "9999" marks a missing
                                     // group number, and the empty string for a metric makes its
                                     // `Double.TryParse` below fail and log an error.
                                     Sel_GetDate = Sys.GetDate,
                                     Sel_GetTime = Sys.GetTime,
                                     Sel_GrpNo = PCg.GroupNo == null ? "9999" : PCg.GroupNo,
                                     Sel_GrpCap = PCg.GroupCap == null ? "" : PCg.GroupCap,
                                     Sel_PhyHstUsed = PCg.Used == null ? "" : PCg.Used,
                                     Sel_PhyHstIns = PCg.Insuff == null ? "" : PCg.Insuff,
                                     Sel_GrpUsed = PCg.Used == null ? "" : PCg.GrpUsed,
                                     Sel_GrpIns = PCg.Insuff == null ? "" : PCg.GrpInsuff,
                                     Sel_GrpCpuUsed = PCg.GrpCpuUsed == null ? "" : PCg.GrpCpuUsed,
                                     Sel_GrpCpuIns = PCg.GrpCpuInsuff == null ? "" : PCg.GrpCpuInsuff,
                                 };

            // `Count()` runs the whole join once, and the `foreach` below runs it again. An empty
            // result returns before any lock is taken.
            if (qtyHstPhyGroup == null || qtyHstPhyGroup.Count() == 0)
            {
                return;
            }
            
            foreach (var q in qtyHstPhyGroup)
            {

                // Date and time text are joined with a single space and parsed together. A row
                // that fails is logged and skipped before the lock is taken.
                chkData = (q.Sel_GetDate + " " + q.Sel_GetTime);
                
                if (!DateTime.TryParse(chkData, out setDate))
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \nDate=" + chkData + "  " + VirtLog._FncLine());
                    continue;    //日付データが異常な場合、当該行は処理しない
                }

                // The lock covers only this one row. The finally block releases it on every exit
                // from the try, including each `continue`.
                rwLockDtHistory.AcquireWriterLock(MonitorManage.LockToMSec);
                try
                {
                
                    // Keeps the most recent timestamp seen; in this method nothing else reads it.
                    if (chkDate != setDate)
                    {
                        chkDate = setDate;
                    }

                    //  物理グループ：カレント数値
                    double tempsetvalue;

                    // Rows carrying the 9999 marker still take and release the lock but write
                    // nothing.
                    if (q.Sel_GrpNo != "9999")
                    {
                        //  グループNoが数値でなければエラー
                        if (!int.TryParse(q.Sel_GrpNo, out setNo))
                        {
                            // This `continue` runs inside the try, so the finally block still
                            // releases the lock before the next row.
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "GrpNo of the History data is abnormal : \nGrpNo=" + q.Sel_GrpNo + "  " + VirtLog._FncLine());
                            continue;
                        }
                        //  グループNoが60以上はエラー
                        else if (setNo >= 60)
                        {
                            // The bound keeps `setNo` within the range this method accepts for
                            // indexing `groupName`, which the column naming below relies on.
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "GrpNo of the History data is abnormal : \nGrpNo=" + q.Sel_GrpNo + "  " + VirtLog._FncLine());
                            continue;
                        }

                        //  物理グループ  GrpCapの数値が数値以外ならエラー
                        if (!Double.TryParse(q.Sel_GrpCap, out tempsetvalue))
                        {
                            // On failure the method only logs and moves on to the next metric of
                            // the same row; the row itself is not abandoned.
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_GrpCap of the History data is abnormal : \nSel_GrpCap=" + q.Sel_GrpCap + "  " + VirtLog._FncLine());
                        }
                        else if (groupName[setNo] == "")
                        {
                            // With no configured name, the column is built from the raw number,
                            // e.g. group number "5" gives "GROUP:5(CPU CAP)".
                            SetMonHistoryToCsvDt("GROUP:" + q.Sel_GrpNo + "(CPU CAP)", setDate, tempsetvalue);
                        }
                        else
                        {
                            // With a configured name such as "Group5", the column becomes
                            // "GROUP5(CPU CAP)". The same naming rule, with a different suffix, is
                            // repeated for each metric below.
                            string tempColName = groupName[setNo].Replace("Group", "GROUP") + "(CPU CAP)";
                            SetMonHistoryToCsvDt(tempColName, setDate, tempsetvalue);
                        }

                        // The physical-host used value becomes the "(SYSTEM USED)" column of this
                        // group.
                        if (!Double.TryParse(q.Sel_PhyHstUsed, out tempsetvalue))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "PhyGrpUsed of the History data is abnormal : \nSel_PhyGrpUsed=" + q.Sel_PhyHstUsed + "  " + VirtLog._FncLine());
                        }
                        else if (groupName[setNo] == "")
                        {
                            SetMonHistoryToCsvDt("GROUP:" + q.Sel_GrpNo +"(SYSTEM USED)", setDate, tempsetvalue);
                        }
                        else
                        {
                            string tempColName = groupName[setNo].Replace("Group", "GROUP") + "(SYSTEM USED)";
                            SetMonHistoryToCsvDt(tempColName, setDate, tempsetvalue);
                        }

                        // The physical-host insufficiency value becomes the "(SYSTEM INSUFF)"
                        // column.
                        if (!Double.TryParse(q.Sel_PhyHstIns, out tempsetvalue))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_PhyGrpIns of the History data is abnormal : \nSel_PhyGrpIns=" + q.Sel_PhyHstIns + "  " + VirtLog._FncLine());
                        }
                        else if (groupName[setNo] == "")
                        {
                            SetMonHistoryToCsvDt("GROUP:" + q.Sel_GrpNo + "(SYSTEM INSUFF)", setDate, tempsetvalue);
                        }
                        else
                        {
                            string tempColName = groupName[setNo].Replace("Group", "GROUP") + "(SYSTEM INSUFF)";
                            SetMonHistoryToCsvDt(tempColName, setDate, tempsetvalue);
                        }

                        // `Sel_GrpUsed` and `Sel_GrpIns` feed the "(GROUP USED)" and "(GROUP
                        // INSUFF)" columns.
                        if (!Double.TryParse(q.Sel_GrpUsed, out tempsetvalue))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_GrpUsed of the History data is abnormal : \nSel_GrpUsed=" + q.Sel_GrpUsed + "  " + VirtLog._FncLine());
                        }
                        else if (groupName[setNo] == "")
                        {
                            SetMonHistoryToCsvDt("GROUP:" + q.Sel_GrpNo + "(GROUP USED)", setDate, tempsetvalue);
                        }
                        else
                        {
                            string tempColName = groupName[setNo].Replace("Group", "GROUP") + "(GROUP USED)";
                            SetMonHistoryToCsvDt(tempColName, setDate, tempsetvalue);
                        }

                        if (!Double.TryParse(q.Sel_GrpIns, out tempsetvalue))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_GrpIns of the History data is abnormal : \nSel_GrpIns=" + q.Sel_GrpIns + "  " + VirtLog._FncLine());
                        }
                        else if (groupName[setNo] == "")
                        {
                            SetMonHistoryToCsvDt("GROUP:" + q.Sel_GrpNo + "(GROUP INSUFF)", setDate, tempsetvalue);
                        }
                        else
                        {
                            string tempColName = groupName[setNo].Replace("Group", "GROUP") + "(GROUP INSUFF)";
                            SetMonHistoryToCsvDt(tempColName, setDate, tempsetvalue);
                        }

                        // The last two metrics are the group's processor used and insufficiency
                        // values, written to "(CPU USED)" and "(CPU INSUFF)".
                        if (!Double.TryParse(q.Sel_GrpCpuUsed, out tempsetvalue))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_GrpCpuUsed of the History data is abnormal : \nSel_GrpCpuUsed=" + q.Sel_GrpCpuUsed + "  " + VirtLog._FncLine());
                        }
                        else if (groupName[setNo] == "")
                        {
                            SetMonHistoryToCsvDt("GROUP:" + q.Sel_GrpNo + "(CPU USED)", setDate, tempsetvalue);
                        }
                        else
                        {
                            string tempColName = groupName[setNo].Replace("Group", "GROUP") + "(CPU USED)";
                            SetMonHistoryToCsvDt(tempColName, setDate, tempsetvalue);
                        }

                        if (!Double.TryParse(q.Sel_GrpCpuIns, out tempsetvalue))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_GrpCpuIns of the History data is abnormal : \nSel_GrpCpuIns=" + q.Sel_GrpCpuIns + "  " + VirtLog._FncLine());
                        }
                        else if (groupName[setNo] == "")
                        {
                            SetMonHistoryToCsvDt("GROUP:" + q.Sel_GrpNo + "(CPU INSUFF)", setDate, tempsetvalue);
                        }
                        else
                        {
                            string tempColName = groupName[setNo].Replace("Group", "GROUP") + "(CPU INSUFF)";
                            SetMonHistoryToCsvDt(tempColName, setDate, tempsetvalue);
                        }	
                    }
                }
                finally
                {
                    // Released once per row, matching the single acquire above.
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Registers the NIC column names, and a sort number for each, without storing any values.
        /// A column is declared only when the joined row has a non-empty value for that metric. The
        /// shared-capacity column is considered once per new timestamp.
        /// </summary>
        private void CSVPhyNICColumnCreate(StDataStruct stDataStruct)
        {
            DateTime setDate;
            DateTime chkDate = DateTime.MaxValue;
            string chkData = "";

            var qtyHstPhyNic = from Sys in stDataStruct.sysHead
                               join Nic in stDataStruct.phyNic
                                on new { Sys.GetDate, Sys.GetTime, Sys.HvmName }
                                equals new { Nic.GetDate, Nic.GetTime, Nic.HvmName } into ps
                               from Nic in ps.DefaultIfEmpty()
                               select new
                                {
                                    // A null NIC name becomes "Error", so such rows still produce
                                    // columns under that name. A null metric becomes the empty
                                    // string, which the checks below treat as "no column".
                                    Sel_GetDate = Sys.GetDate,
                                    Sel_GetTime = Sys.GetTime,
                                    Sel_NicName = Nic.NicName != null ?  Nic.NicName : "Error",
                                    Sel_MaxCapa = Nic.MaxCapa != null ? Nic.MaxCapa : "",
                                    Sel_Capacity = Nic.Capacity != null ? Nic.Capacity : "",
                                    Sel_Used = Nic.Used != null ? Nic.Used : "",
                                    Sel_UsedPer = Nic.UsedPer != null ? Nic.UsedPer : "",
                                    Sel_Int = Nic.Int != null ? Nic.Int : "",
                                    Sel_Rbyte = Nic.Rbyte != null ? Nic.Rbyte : "",
                                    Sel_Sbyte = Nic.Sbyte != null ? Nic.Sbyte : "",
                                    Sel_Tbyte = Nic.Tbyte != null ? Nic.Tbyte : "",
                                    Sel_Rpac = Nic.Rpac != null ? Nic.Rpac : "",
                                    Sel_Spac = Nic.Spac != null ? Nic.Spac : "",
                                    Sel_Tpac = Nic.Tpac != null ? Nic.Tpac : "",
                                };
            // Counts the NIC rows that reach the column step, across all timestamps; it is not
            // reset when the timestamp changes. Each counted row gets its own block of 1000 sort
            // numbers.
            int tempCount = 0;

            foreach (var q in qtyHstPhyNic)
            {
                chkData = (q.Sel_GetDate + " " + q.Sel_GetTime);
                
                // Rows with an unparseable date are skipped before locking and do not advance
                // `tempCount`.
                if (!DateTime.TryParse(chkData, out setDate))
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \nDate=" + chkData + "  " + VirtLog._FncLine());
                    continue;    //日付データが異常な場合、当該行は処理しない
                }

                // Held for this row only; the finally block releases it, including when a
                // blank-name row leaves through `continue`.
                rwLockDtHistory.AcquireWriterLock(MonitorManage.LockToMSec);
                try
                {
                    String PhyNicName = q.Sel_NicName;
                    //「 」のデータについては登録してはいけない。
                    if (PhyNicName == " ")
                    {
                        // A name of exactly one space is skipped. `tempCount` is not advanced for
                        // it, so the next row reuses the same sort block.
                        continue;
                    }

                    // Only the parsed timestamp is compared, not `HvmName`. Consecutive rows with
                    // the same timestamp therefore count as one step of progress.
                    if (chkDate != setDate)
                    {
                        this.ProgressCnt++;                                //  進捗用：取得サーバ数を加算
                        chkDate = setDate;

                        if (q.Sel_MaxCapa != "")
                        {
                            // The shared-capacity column uses fixed sort number 1, below every
                            // per-NIC number, which start at 2.
                            SetCsvColumnToDt("SHARED NIC CAP", 1);
                        }
                    }

                        if (q.Sel_Capacity != "") 
                        {
                            // Per-NIC sort numbers are an offset of 2 to 12 plus 1000 ×
                            // `tempCount`. For example, the third counted row (`tempCount` = 2)
                            // gets 2004 here.
                            SetCsvColumnToDt(PhyNicName + "(PHY PORT CAP)", 4 + (1000 * tempCount));

                        }

                        if (q.Sel_Used != "") 
                        {
                            // Both columns depend only on `Sel_Used`; there is no separate field
                            // for the system-used percentage. For the third row they get 2002 and
                            // 2003.
                            SetCsvColumnToDt(PhyNicName + "(PHY USED)", 2 + (1000 * tempCount));
                            SetCsvColumnToDt(PhyNicName + "(PHY SYSTEM USED%)", 3 + (1000 * tempCount));

                        }

                        if (q.Sel_UsedPer != "") 
                        {
                            // Offsets 5 to 12 continue the same scheme for the remaining metrics,
                            // so one NIC's columns fall between 1000 × `tempCount` + 2 and 1000 ×
                            // `tempCount` + 12.
                            SetCsvColumnToDt(PhyNicName + "(PHY USED%)", 5 + (1000 * tempCount));

                        }

                        if (q.Sel_Int != "") 
                        {
                            SetCsvColumnToDt(PhyNicName + "(PHY INT)", 6 + (1000 * tempCount));

                        }

                        if (q.Sel_Rbyte != "")
                        {
                            SetCsvColumnToDt(PhyNicName + "(PHY R_BYTE)", 7 + (1000 * tempCount));

                        }

                        if (q.Sel_Sbyte != "") 
                        {
                            SetCsvColumnToDt(PhyNicName + "(PHY S_BYTE)", 8 + (1000 * tempCount));

                        }

                        if (q.Sel_Tbyte != "")
                        {
                            SetCsvColumnToDt(PhyNicName + "(PHY T_BYTE)", 9 + (1000 * tempCount));

                        }

                        if (q.Sel_Rpac != "")
                        {
                            SetCsvColumnToDt(PhyNicName + "(PHY R_PACKET)", 10 + (1000 * tempCount));

                        }

                        if (q.Sel_Spac != "")
                        {
                            SetCsvColumnToDt(PhyNicName + "(PHY S_PACKET)", 11 + (1000 * tempCount));

                        }

                        if (q.Sel_Tpac != "")
                        {
                            SetCsvColumnToDt(PhyNicName + "(PHY T_PACKET)", 12 + (1000 * tempCount));

                        }

                    // Advances the sort block only after every column of this row has been
                    // registered.
                    tempCount++;
                    
                }
                finally
                {
                    // Pairs with the acquire above for every row that reached the try.
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Works exactly like the NIC column method but reads `phyHba`. It declares write and frame
        /// columns in place of send and packet columns, and "SHARED HBA CAP" as the shared column.
        /// </summary>
        private void CSVPhyHBAColumnCreate(StDataStruct stDataStruct)
        {
            DateTime setDate;
            DateTime chkDate = DateTime.MaxValue;
            string chkData = "";

            var qtyHstPhyHba = from Sys in stDataStruct.sysHead
                               join Hba in stDataStruct.phyHba
                                on new { Sys.GetDate, Sys.GetTime, Sys.HvmName }
                                equals new { Hba.GetDate, Hba.GetTime, Hba.HvmName } into ps
                               from Hba in ps.DefaultIfEmpty()
                               select new
                               {
                                    // The HBA name is projected into `Sel_NicName`, and a null
                                    // name becomes "Error".
                                    Sel_GetDate = Sys.GetDate,
                                    Sel_GetTime = Sys.GetTime,
                                    Sel_NicName = Hba.HbaName != null ?  Hba.HbaName : "Error",
                                    Sel_MaxCapa = Hba.MaxCapa != null ? Hba.MaxCapa : "",
                                    Sel_Capacity = Hba.Capacity != null ? Hba.Capacity : "",
                                    Sel_Used = Hba.Used != null ? Hba.Used : "",
                                    Sel_UsedPer = Hba.UsedPer != null ? Hba.UsedPer : "",
                                    Sel_Int = Hba.Int != null ? Hba.Int : "",
                                    Sel_Rbyte = Hba.Rbyte != null ? Hba.Rbyte : "",
                                    Sel_Wbyte = Hba.Wbyte != null ? Hba.Wbyte : "",
                                    Sel_Tbyte = Hba.Tbyte != null ? Hba.Tbyte : "",
                                    Sel_Rframe = Hba.Rframe != null ? Hba.Rframe : "",
                                    Sel_Wframe = Hba.Wframe != null ? Hba.Wframe : "",
                                    Sel_Tframe = Hba.Tframe != null ? Hba.Tframe : "",
                                };
            // Advances once per HBA row that reaches the column step, giving each such row its own
            // block of 1000 sort numbers.
            int tempCount = 0;

            foreach (var q in qtyHstPhyHba)
            {
                chkData = (q.Sel_GetDate + " " + q.Sel_GetTime);
                
                // Rows with an unparseable date are logged and skipped before locking and do not
                // advance `tempCount`.
                if (!DateTime.TryParse(chkData, out setDate))
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \nDate=" + chkData + "  " + VirtLog._FncLine());
                    continue;    //日付データが異常な場合、当該行は処理しない
                }

                rwLockDtHistory.AcquireWriterLock(MonitorManage.LockToMSec);
                try
                {
                    String PhyHbaName = q.Sel_NicName;

                    //「 」のデータについては登録してはいけない。
                    if (PhyHbaName == " ")
                    {
                        // A blank single-space HBA name is skipped without advancing `tempCount`;
                        // the lock is still released by finally.
                        continue;
                    }

                    if (chkDate != setDate)
                    {
                        // Progress advances once per change of parsed timestamp, not once per HBA
                        // row.
                        this.ProgressCnt++;                                //  進捗用：取得サーバ数を加算
                        chkDate = setDate;

                        if (q.Sel_MaxCapa != "")
                        {
                            // Sort number 1 places the shared column ahead of every per-HBA block.
                            SetCsvColumnToDt("SHARED HBA CAP", 1);
                        }
                    }

                    if (q.Sel_Capacity != "")
                    {
                        // Same offset scheme as for NICs: for example, the second counted row
                        // (`tempCount` = 1) gets 1004 for port capacity.
                        SetCsvColumnToDt(PhyHbaName + "(PHY PORT CAP)", 4 + (1000 * tempCount));

                    }

                    if (q.Sel_Used != "") 
                    {

                        // Both the used column and the system-used percentage column depend on
                        // `Sel_Used` alone.
                        SetCsvColumnToDt(PhyHbaName + "(PHY USED)", 2 + (1000 * tempCount));
                        SetCsvColumnToDt(PhyHbaName + "(PHY SYSTEM USED%)", 3 + (1000 * tempCount));
                    }

                    if (q.Sel_UsedPer != "") 
                    {
                        SetCsvColumnToDt(PhyHbaName + "(PHY USED%)", 5 + (1000 * tempCount));

                    }

                    if (q.Sel_Int != "") 
                    {
                        SetCsvColumnToDt(PhyHbaName + "(PHY INT)", 6 + (1000 * tempCount));

                    }

                    if (q.Sel_Rbyte != "") 
                    {
                        SetCsvColumnToDt(PhyHbaName + "(PHY R_BYTE)", 7 + (1000 * tempCount));

                    }

                    if (q.Sel_Wbyte != "")
                    {
                        // Offset 8 holds the write-byte column here, where the NIC method puts
                        // send bytes.
                        SetCsvColumnToDt(PhyHbaName + "(PHY W_BYTE)", 8 + (1000 * tempCount));

                    }

                    if (q.Sel_Tbyte != "") 
                    {
                        SetCsvColumnToDt(PhyHbaName + "(PHY T_BYTE)", 9 + (1000 * tempCount));

                    }

                    if (q.Sel_Rframe != "")
                    {
                        SetCsvColumnToDt(PhyHbaName + "(PHY R_FRAME)", 10 + (1000 * tempCount));

                    }

                    if (q.Sel_Wframe != "") 
                    {
                        SetCsvColumnToDt(PhyHbaName + "(PHY W_FRAME)", 11 + (1000 * tempCount));

                    }

                    if (q.Sel_Tframe != "") 
                    {
                        SetCsvColumnToDt(PhyHbaName + "(PHY T_FRAME)", 12 + (1000 * tempCount));

                    }
                    // Increment happens inside the try, so it is skipped when the blank-name
                    // `continue` leaves early.
                    tempCount++;
                }
                finally
                {
                    // Released once per row, after both skipped and completed rows.
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
        }
    }
}
