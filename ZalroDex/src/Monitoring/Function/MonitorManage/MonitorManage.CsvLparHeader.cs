/*
 * Builds the per-LPAR and per-physical-group parts of the History View CSV from the parsed history
 * tables in StDataStruct. CSVLparHeaderViewRun joins each system record to its LPAR records by
 * date, time and HvmName. It stores system and LPAR values under named columns for each timestamp
 * through SetMonHistoryToCsvDt. Whenever the timestamp changes it writes the finished line for the
 * previous one to fsHtViewLog, and it writes the last one after the loop. CSVPhyGroupColumnCreate
 * left-joins system records to physical-group records and only registers group column names with
 * numeric sort keys through SetCsvColumnToDt. Both take rwLockDtHistory's writer lock once per row
 * while they touch the shared CSV table, and both log unparsable input through VirtLog.
 */
using System;
using System.Linq;
using System.IO;
using System.Web;
using ZalroDex.Common;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /************************************/
    /* History View  ＣＳＶ          */
    /*   主となる処理クラス               */
    /*     2011/05/26                      */
    /************************************/
    //
    /// <summary>
    /// クラス定義(MonitorManage)
    /// </summary>
    public partial class MonitorManage
    {
        #region "◆LPAR毎"
        //************************************************************************
        //* <<2>> ＣＳＶ View編集
        //*   LPAR毎項目列作成
        //*  (引数)stDataStruct:編集後HistoryＤＴ/dirName:Path
        //************************************************************************
        private void CSVLparHeaderViewRun(StDataStruct stDataStruct, string dirName, string[] lparName)
        {
            // Sel_GetDate holds the parsed timestamp of the current row, and Sel_TimDate holds the
            // timestamp whose CSV line is being filled. Starting Sel_TimDate at DateTime.MaxValue
            // makes the first parsed row count as a new timestamp.
            DateTime Sel_GetDate = DateTime.MinValue;
            DateTime Sel_TimDate = DateTime.MaxValue;
            double dVal;
            int iVal;
            string strdt = "";
            //Sys, LParＲＥＣＯＲＤを編集
            var query = from Sys in stDataStruct.sysHead
                        join LHd in stDataStruct.lprHead
                        on new { f1 = Sys.GetDate, f2 = Sys.GetTime, f3 = Sys.HvmName } equals new { f1 = LHd.GetDate, f2 = LHd.GetTime, f3 = LHd.HvmName }
                        select new
                        {
                            // The inner join keeps only system records that have at least one LPAR
                            // record with the same date, time and HvmName. It gives one row per
                            // matching LPAR record, so the system fields repeat on each of those
                            // rows. Null LPAR strings become "", so the TryParse calls below fail
                            // on them and the logged value shows as empty.
                            Sel_HvmName = Sys.HvmName,
                            Sel_GetDate = Sys.GetDate,           //HstData基準日付
                            Sel_GetTime = Sys.GetTime,           //HstData基準時間
                            Sel_SysCpuCap = Sys.CpuCap,           //システムCPU_CAP
                            Sel_Sys1Pph = Sys.Sys1Pph,           //SYSTEM1 USED
                            Sel_Sys2Pph = Sys.Sys2Pph,           //SYSTEM2 USED
                            Sel_Sys1Core = Sys.Sys1Core,          //SYSTEM1 CPU USED
                            Sel_Sys2Core = Sys.Sys2Core,          //SYSTEM2 CPU USED
                            Sel_Insuff = Sys.Insuff,             //SYSTEM_INSUFF
                            Sel_SysCoreUsed = Sys.CoreUsed,          //CPU_USED
                            Sel_SysCoreUnUsed = Sys.CoreUnUsed,        //CPU_UNUSED
                            Sel_SysCoreIns = Sys.CoreInsuff,         //CPU_INSUFF
                            Sel_LparNo = LHd.LparNo,              //ＬＰＡＲ番号
                            Sel_LparCap = LHd.CpuCap,             //ＬＰＡＲ_CAP
                            Sel_LparSrv = LHd.CpuSrv,             //ＬＰＡＲ_SRV
                            Sel_DspPph = LHd.DspPph,             //SYSTEM_USED
                            Sel_SrvUsed = (LHd.SrvUsed == null) ? "" : LHd.SrvUsed, //SERVICE_USED
                            Sel_LparUsed = (LHd.Used == null) ? "" : LHd.Used,    //RESOURCE_USED
                            Sel_LparRob = (LHd.Rob == null) ? "" : LHd.Rob,     //RESOURCE_ROB
                            Sel_LparDelay = (LHd.Delay == null) ? "" : LHd.Delay,   //RESOURCE_DELAY
                            Sel_HstInsuff = (LHd.HstInsuff == null) ? "" : LHd.HstInsuff, //SYSTEM_INSUFF
                            Sel_SrvInsuff = (LHd.SrvInsuff == null) ? "" : LHd.SrvInsuff, //SERVICE_INSUFF
                            Sel_LparCoreUsed = (LHd.CoreUsed == null) ? "" : LHd.CoreUsed, //CPU_USED
                            Sel_LparCoreIns = (LHd.CoreInsuff == null) ? "" : LHd.CoreInsuff  //CPU_INSUFF
                        };

            //Where
            if (query == null || query.Count() == 0)
            {
                // Count() runs the join once just to test for emptiness, and the foreach below
                // runs it again. With no matching rows the method returns before any line is
                // written.
                return;
            }

            //View編集
            foreach (var data in query)
            {
                // Date and time are joined with a space and parsed under the current culture. A
                // row that fails is logged and dropped whole, system values included, before the
                // lock is taken.
                strdt = data.Sel_GetDate + " " + data.Sel_GetTime;
                if (!DateTime.TryParse(strdt, out Sel_GetDate))
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \n"
                           + "Date=" + strdt + "  " + VirtLog._FncLine());
                    continue;
                }

                // LPAR情報を考えて、rwLockDtをロックする
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                // The writer lock is taken before the try, so a timeout from AcquireWriterLock
                // leaves the method without running the finally. Every continue inside the try
                // still passes through the finally, which releases the lock.
                try
                {
                    //１行出力(CPU/PHISICAL情報)
                    if (Sel_TimDate != Sel_GetDate)
                    {
                        //今回行出力
                        ProgressCnt++;
                        // A new timestamp means the previous one is complete, so its line is built
                        // from the table and written, ending in CRLF, before the new values go in.
                        // On the first row Sel_TimDate is still DateTime.MaxValue, and only a
                        // non-empty result is written. Rows must arrive grouped by timestamp. Join
                        // keeps sysHead's order, so the rows from one system record are adjacent.
                        string strWriteData = GetCsvDataStrFromCsvDt(Sel_TimDate);
                        if (!string.IsNullOrEmpty(strWriteData)) {
                            fsHtViewLog.Write(strWriteData + "\r\n");
                        }

                        // CPU CAP
                        if (!double.TryParse(data.Sel_SysCpuCap, out dVal)) {
                            // System-wide values are stored once per timestamp, from the first row
                            // that carries it, because the join repeats them on every LPAR row.
                            // CAP, SYS1, SYS2 and both core values are stored even when they are
                            // zero. An unparsable value is logged and skipped, and the rest of the
                            // row still goes on.
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_SysCpuCap of the History data is abnormal : \n"
                           + "Sel_SysCpuCap=" + data.Sel_SysCpuCap + "  " + VirtLog._FncLine());
                        } else {
                            SetMonHistoryToCsvDt("CPU CAP", Sel_GetDate, dVal);
                        }
                        // SYSTEM1
                        if (!double.TryParse(data.Sel_Sys1Pph, out dVal)) {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "SysPph of the History data is abnormal : \n"
                                   + "Sel_Sys1Pph=" + data.Sel_Sys1Pph + "  " + VirtLog._FncLine());
                        } else {
                            SetMonHistoryToCsvDt("SYS1", Sel_GetDate, dVal);
                        }
                        // SYSTEM2
                        if (!double.TryParse(data.Sel_Sys2Pph, out dVal)) {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sys2Pph of the History data is abnormal : \n"
                                   + "Sel_Sys2Pph=" + data.Sel_Sys2Pph + "  " + VirtLog._FncLine());
                        } else {
                            SetMonHistoryToCsvDt("SYS2", Sel_GetDate, dVal);
                        }
                        // SYSTEM1 CORE
                        if (!double.TryParse(data.Sel_Sys1Core, out dVal)) {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Sys1Core of the History data is abnormal : \n"
                                   + "Sel_Sys1Core=" + data.Sel_Sys1Core + "  " + VirtLog._FncLine());
                        } else {
                            SetMonHistoryToCsvDt("SYS1 CPU USED", Sel_GetDate, dVal);
                        }
                        // SYSTEM2 CORE
                        if (!double.TryParse(data.Sel_Sys2Core, out dVal)) {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Sys2Core of the History data is abnormal : \n"
                                   + "Sel_Sys2Core=" + data.Sel_Sys2Core + "  " + VirtLog._FncLine());
                        } else {
                            SetMonHistoryToCsvDt("SYS2 CPU USED", Sel_GetDate, dVal);
                        }
                        // SYSTEM INSUFF
                        if (!double.TryParse(data.Sel_Insuff, out dVal)) {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Insuff of the History data is abnormal : \n"
                                   + "Insuff=" + data.Sel_Insuff + "  " + VirtLog._FncLine());
                        } else if (dVal != 0) {
                            // INSUFF differs from the columns above it: a zero is not stored, so
                            // no INSUFF value is set for that timestamp.
                            SetMonHistoryToCsvDt("INSUFF", Sel_GetDate, dVal);
                        }
                        // CPU USED
                        if (double.TryParse(data.Sel_SysCoreUsed, out dVal) && dVal != 0) {
                            // The three CPU columns neither log a parse failure nor store a zero.
                            // An empty or non-numeric string is passed over silently.
                            SetMonHistoryToCsvDt("CPU USED", Sel_GetDate, dVal);
                        }
                        // CPU UNUSED
                        if (double.TryParse(data.Sel_SysCoreUnUsed, out dVal) && dVal != 0) {
                            SetMonHistoryToCsvDt("CPU UNUSED", Sel_GetDate, dVal);
                        }
                        // CPU INSUFF
                        if (double.TryParse(data.Sel_SysCoreIns, out dVal) && dVal != 0) {
                            SetMonHistoryToCsvDt("CPU INSUFF", Sel_GetDate, dVal);
                        }
                        // Sel_TimDate changes only here, after the system columns are stored, and
                        // the comparison uses only the parsed date and time. Consecutive rows from
                        // different HvmName values that have the same timestamp therefore share
                        // one CSV line, and only the first of them supplies the system columns.
                        Sel_TimDate = Sel_GetDate;
                    }

                    //LPAR情報がブランクのとき
                    if (data.Sel_LparNo == "0" || data.Sel_LparNo == "0000")
                    {
                        // LPAR number "0" or "0000" marks a row without LPAR data. The system
                        // columns above were still stored for that row.
                        continue;
                    }

                    //LPAR数の制限確認
                    if (!int.TryParse(data.Sel_LparNo, out iVal))
                    {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparNo of the History data is abnormal : \n"
                               + "LparNo=" + data.Sel_LparNo + "  " + VirtLog._FncLine());
                        // A non-numeric LPAR number drops only the LPAR part of the row, and the
                        // lock is released through the finally.
                        continue;
                    }
                    // Numbers above 60 are rejected, so the accepted numbers 1 to 60 map to
                    // lparName indexes 0 to 59 below.
                    if (iVal > 60)
                    {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparNo of the History data is abnormal : \n"
                               + "LparNo=" + data.Sel_LparNo + "  " + VirtLog._FncLine());
                        continue;
                    }

                    //LPARの項目名によって
                    string strLparName = "";
                    // The column prefix comes from lparName when that entry is set. Otherwise the
                    // raw number string is used with its zeros kept. For example, LparNo "0003"
                    // reads lparName[2], and if that entry is empty the columns become
                    // "LPAR:0003(CPU CAP)" and so on.
                    if (lparName[iVal - 1] == "")
                    {
                        strLparName = "LPAR:" + data.Sel_LparNo;
                    }
                    else
                    {
                        strLparName = lparName[iVal - 1];
                    }

                    //CPU_CAP
                    if (double.TryParse(data.Sel_LparCap, out dVal))
                    {
                        // CAP, SRV, SYSTEM USED and SERVICE USED store any parsed value, zero
                        // included, and pass over parse failures without logging.
                        SetMonHistoryToCsvDt(strLparName + "(CPU CAP)", Sel_GetDate, dVal);
                    }
                    //CPU_SRV
                    if (double.TryParse(data.Sel_LparSrv, out dVal))
                    {
                        SetMonHistoryToCsvDt(strLparName + "(CPU SRV)", Sel_GetDate, dVal);
                    }
                    //SYSTEM_USED
                    if (double.TryParse(data.Sel_DspPph, out dVal))
                    {
                        SetMonHistoryToCsvDt(strLparName + "(SYSTEM USED)", Sel_GetDate, dVal);
                    }
                    //SERVICE_USED
                    if (double.TryParse(data.Sel_SrvUsed, out dVal))
                    {
                        SetMonHistoryToCsvDt(strLparName + "(SERVICE USED)", Sel_GetDate, dVal);
                    }

                    //RESOURCE_USED(CPU_USED+ROB+DELAY)
                    double dblUsed = 0;
                    // dblUsed totals USED, ROB and DELAY for RESOURCE REQUIRED, and dblUsedInsuff
                    // totals only ROB and DELAY for RESOURCE INSUFF. For example, USED 2.5, ROB
                    // 0.5 and DELAY 1.0 store 4.0 and 1.5.
                    double dblUsedInsuff = 0;
                    // An unparsable or zero USED is skipped without a log entry and adds nothing
                    // to either total.
                    if (double.TryParse(data.Sel_LparUsed, out dVal) && dVal != 0)
                    {
                        //CPU_USED
                        dblUsed += dVal;
                        SetMonHistoryToCsvDt(strLparName + "(RESOURCE USED)", Sel_GetDate, dVal);
                    }
                    //ROB
                    if (!double.TryParse(data.Sel_LparRob, out dVal))
                    {
                        // An unparsable ROB is logged and adds nothing to either total. A zero ROB
                        // is neither stored nor added.
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_LparRob of the History data is abnormal : \n"
                               + "Sel_LparRob=" + data.Sel_LparRob + "  " + VirtLog._FncLine());
                    } else if (dVal != 0) {
                        //ROB
                        dblUsed += dVal;
                        dblUsedInsuff += dVal;
                        SetMonHistoryToCsvDt(strLparName + "(RESOURCE ROB)", Sel_GetDate, dVal);
                    }
                    //DELAY
                    if (!double.TryParse(data.Sel_LparDelay, out dVal))
                    {
                        // DELAY follows the same rules as ROB and feeds both totals.
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_LparDelay of the History data is abnormal : \n"
                               + "Sel_LparDelay=" + data.Sel_LparDelay + "  " + VirtLog._FncLine());
                    } else if (dVal != 0)
                    {
                        dblUsed += dVal;
                        dblUsedInsuff += dVal;
                        SetMonHistoryToCsvDt(strLparName + "(RESOURCE DELAY)", Sel_GetDate, dVal);
                    }
                    //RESOURCE_REQUIRED
                    if (dblUsed != 0)
                    {
                        // The totals are stored only when they are non-zero. If all three parts
                        // are zero or missing, this LPAR gets no REQUIRED or INSUFF value for the
                        // timestamp.
                        SetMonHistoryToCsvDt(strLparName + "(RESOURCE REQUIRED)", Sel_GetDate, dblUsed);
                    }
                    //RESOURCE_INSUFF
                    if (dblUsedInsuff != 0)
                    {
                        SetMonHistoryToCsvDt(strLparName + "(RESOURCE INSUFF)", Sel_GetDate, dblUsedInsuff);
                    }

                    //SYSTEM_INSUFF
                    if (!double.TryParse(data.Sel_HstInsuff, out dVal))
                    {
                        // The four remaining LPAR values share one rule: parse failures are
                        // logged, and zeros are not stored.
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_HstInsuff of the History data is abnormal : \n"
                               + "Sel_HstInsuff=" + data.Sel_HstInsuff + "  " + VirtLog._FncLine());
                    } else if (dVal != 0)
                    {
                        SetMonHistoryToCsvDt(strLparName + "(SYSTEM INSUFF)", Sel_GetDate, dVal);
                    }
                    //SERVICE_INSUFF
                    if (!double.TryParse(data.Sel_SrvInsuff, out dVal))
                    {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_SrvInsuff of the History data is abnormal : \n"
                               + "Sel_SrvInsuff=" + data.Sel_SrvInsuff + "  " + VirtLog._FncLine());
                    } else if (dVal != 0)
                    {
                        SetMonHistoryToCsvDt(strLparName + "(SERVICE INSUFF)", Sel_GetDate, dVal);
                    }
                    //CPU_USED
                    if (!double.TryParse(data.Sel_LparCoreUsed, out dVal))
                    {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_LparCoreUsed of the History data is abnormal : \n"
                               + "Sel_LparCoreUsed=" + data.Sel_LparCoreUsed + "  " + VirtLog._FncLine());
                    } else if (dVal != 0)
                    {
                        SetMonHistoryToCsvDt(strLparName + "(CPU USED)", Sel_GetDate, dVal);
                    }
                    //CPU_INSUFF
                    if (!double.TryParse(data.Sel_LparCoreIns, out dVal))
                    {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_LparCoreIns of the History data is abnormal : \n"
                               + "Sel_LparCoreIns=" + data.Sel_LparCoreIns + "  " + VirtLog._FncLine());
                    } else if (dVal != 0)
                    {
                        SetMonHistoryToCsvDt(strLparName + "(CPU INSUFF)", Sel_GetDate, dVal);
                    }
                } finally {
                    // The lock is released after each row, so other users of rwLockDtHistory can
                    // get in between the rows of one timestamp.
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            //１行出力
            if (Sel_TimDate == Sel_GetDate)
            {
                // Lines are flushed inside the loop only when a newer timestamp arrives, so the
                // last timestamp's line is written here. If no row had a valid date, Sel_TimDate
                // is still DateTime.MaxValue and nothing is written.
                string strWriteData = GetCsvDataStrFromCsvDt(Sel_TimDate);
                if (!string.IsNullOrEmpty(strWriteData)) {
                    fsHtViewLog.Write(strWriteData + "\r\n");
                }
            }
        }
        #endregion

        #region "◆PHYSICAL GROUP毎"
        //************************************************************************
        //*    ◆PHYSICAL GROUP毎
        //*   PHYSICAL GROUP毎項目列作成
        //*  (引数)stDataStruct:編集後HistoryＤＴ/groupName:グループ名
        //************************************************************************
        /// <summary>
        /// View編集(PHYSICAL GROUP毎項目列作成)
        /// </summary>
        private void CSVPhyGroupColumnCreate(StDataStruct stDataStruct, string[] groupName)
        {
            // Unlike the LPAR pass, this method stores no values and writes nothing to
            // fsHtViewLog. It only registers column names and sort keys, and dVal serves only to
            // test whether a value parses.
            DateTime Sel_GetDate;
            DateTime Sel_TimDate = DateTime.MaxValue;
            double dVal;
            int iVal;
            string strWkCol = "";

            //Sys, PGrｐＲＥＣＯＲＤを編集
            var query = from Sys in stDataStruct.sysHead
                        join PCg in stDataStruct.phyGroup
                          on new { f1 = Sys.GetDate, f2 = Sys.GetTime, f3 = Sys.HvmName } equals new { f1 = PCg.GetDate, f2 = PCg.GetTime, f3 = PCg.HvmName } into ps
                        from PCg in ps.DefaultIfEmpty()
                        select new
                        {
                            // Left join: every system record yields at least one row, and
                            // DefaultIfEmpty supplies the default element when no group record
                            // matches. A null GroupNo becomes "9999", which the loop treats as a
                            // row without group data.
                            Sel_GetDate = Sys.GetDate,               //HstData基準日付
                            Sel_GetTime = Sys.GetTime,               //HstData基準時間
                            Sel_GrpNo = (PCg.GroupNo == null) ? "9999" : PCg.GroupNo,   //Physical Grop No
                            Sel_GrpCap = (PCg.GroupCap == null) ? "" : PCg.GroupCap,               //Physical Grop CAP
                            Sel_PhyHstUsed = (PCg.Used == null) ? "" : PCg.Used,       //Physical Grop システム Used
                            Sel_PhyHstIns = (PCg.Insuff == null) ? "" : PCg.Insuff,      //Physical Grop システム Insuff
                            Sel_GrpUsed = (PCg.GrpUsed == null) ? "" : PCg.GrpUsed,            //GROP_USED
                            Sel_GrpIns = (PCg.GrpInsuff == null) ? "" : PCg.GrpInsuff,           //GROP_INSUFF
                            Sel_GrpCpuUsed = (PCg.GrpCpuUsed == null) ? "" : PCg.GrpCpuUsed,          //GROP CPU USED
                            Sel_GrpCpuIns = (PCg.GrpCpuInsuff == null) ? "" : PCg.GrpCpuInsuff        //GROP CPU INSUFF
                        };

            //View編集
            string strdt = "";
            // No emptiness check comes before this loop, so an empty join registers nothing.
            foreach (var data in query)
            {
                strdt = data.Sel_GetDate + " " + data.Sel_GetTime;
                // A row whose date and time fail to parse is logged and skipped before the lock is
                // taken.
                if (!DateTime.TryParse(strdt, out Sel_GetDate))
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \n"
                           + "Date=" + strdt + "  " + VirtLog._FncLine());
                    continue;
                }

                // PHYSICALグループ情報を考えて、rwLockDtをロックする
                rwLockDtHistory.AcquireWriterLock(LockToMSec);

                // As in the LPAR pass, the lock is taken before the try, and each continue inside
                // the try still runs the finally that releases it.
                try
                {
                    //１行出力(PHYSICAL Group kobetu情報)
                    if (Sel_TimDate != Sel_GetDate) {
                        Sel_TimDate = Sel_GetDate;
                    }

                    //PHYSICALグループ情報がブランクのとき
                    if (data.Sel_GrpNo != "9999")
                    {
                        //グループ数の制限確認
                        if (!int.TryParse(data.Sel_GrpNo, out iVal))
                        {
                            // A non-numeric group number skips the whole row, so none of that
                            // group's columns are registered from it.
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "GrpNo of the History data is abnormal : \n"
                                   + "GrpNo=" + data.Sel_GrpNo + "  " + VirtLog._FncLine());
                            continue;
                        }
                        // Group numbers 0 to 59 are accepted and index groupName directly, while
                        // LPAR numbers are shifted down by one.
                        if (iVal >= 60)
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "GrpNo of the History data is abnormal : \n"
                                    + "GrpNo=" + data.Sel_GrpNo + "  " + VirtLog._FncLine());
                            continue;
                        }

                        //GROUP CAP
                        if (!double.TryParse(data.Sel_GrpCap, out dVal))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_GrpCap of the History data is abnormal : \n"
                                   + "Sel_GrpCap=" + data.Sel_GrpCap + "  " + VirtLog._FncLine());
                        } else if (groupName[iVal] == "")
                        {
                            // Sort key is (group + 1) * 50000 plus a fixed offset from 1 to 7 per
                            // column, so one group's keys fall in one block that rises with the
                            // group number. For example, group 2 gives 150001 for CPU CAP up to
                            // 150007 for CPU INSUFF. Without a group name, the label uses the raw
                            // number string, such as "GROUP:2(CPU CAP)".
                            SetCsvColumnToDt("GROUP:" + data.Sel_GrpNo + "(CPU CAP)", (iVal + 1) * 50000 + 1);
                        }
                        else
                        {
                            // A set group name is used after every case-sensitive "Group" in it is
                            // replaced by "GROUP", so "Group1" gives "GROUP1(CPU CAP)".
                            strWkCol = groupName[iVal].Replace("Group", "GROUP") + "(CPU CAP)";
                            SetCsvColumnToDt(strWkCol, (iVal + 1) * 50000 + 1);
                        }
                        //PHYSICAL INFO SYSTEM USED
                        if (!double.TryParse(data.Sel_PhyHstUsed, out dVal))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "PhyGrpUsed of the History data is abnormal : \n"
                                   + "Sel_PhyGrpUsed=" + data.Sel_PhyHstUsed + "  " + VirtLog._FncLine());
                        } else if (groupName[iVal] == "")
                        {
                            // SYSTEM USED takes offset 2 and follows the same naming rule. Its
                            // column is registered only when the value parses.
                            SetCsvColumnToDt("GROUP:" + data.Sel_GrpNo + "(SYSTEM USED)", (iVal + 1) * 50000 + 2);
                        }
                        else
                        {
                            strWkCol = groupName[iVal].Replace("Group", "GROUP") + "(SYSTEM USED)";
                            SetCsvColumnToDt(strWkCol, (iVal + 1) * 50000 + 2);
                        }
                        //PHYSICAL INFO SYSTEM INSUFF
                        if (!double.TryParse(data.Sel_PhyHstIns, out dVal))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_PhyGrpIns of the History data is abnormal : \n"
                                   + "Sel_PhyGrpIns=" + data.Sel_PhyHstIns + "  " + VirtLog._FncLine());
                        } else if (groupName[iVal] == "")
                        {
                            // SYSTEM INSUFF takes offset 3. A failed parse is logged and leaves
                            // this group's column unregistered for the row.
                            SetCsvColumnToDt("GROUP:" + data.Sel_GrpNo + "(SYSTEM INSUFF)", (iVal + 1) * 50000 + 3);
                        }
                        else
                        {
                            strWkCol = groupName[iVal].Replace("Group", "GROUP") + "(SYSTEM INSUFF)";
                            SetCsvColumnToDt(strWkCol, (iVal + 1) * 50000 + 3);
                        }
                        //GROUP USED
                        if (!double.TryParse(data.Sel_GrpUsed, out dVal))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "PhyGrpUsed of the History data is abnormal : \n"
                                   + "Sel_PhyGrpUsed=" + data.Sel_PhyHstUsed + "  " + VirtLog._FncLine());
                        } else if (groupName[iVal] == "")
                        {
                            // GROUP USED takes offset 4 and uses the same name choice between
                            // groupName and the raw number.
                            SetCsvColumnToDt("GROUP:" + data.Sel_GrpNo + "(GROUP USED)", (iVal + 1) * 50000 + 4);
                        }
                        else
                        {
                            strWkCol = groupName[iVal].Replace("Group", "GROUP") + "(GROUP USED)";
                            SetCsvColumnToDt(strWkCol, (iVal + 1) * 50000 + 4);
                        }
                        //GROUP INSUFF
                        if (!double.TryParse(data.Sel_GrpIns, out dVal))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_GrpIns of the History data is abnormal : \n"
                                   + "Sel_GrpIns=" + data.Sel_GrpIns + "  " + VirtLog._FncLine());
                        } else if (groupName[iVal] == "")
                        {
                            // GROUP INSUFF takes offset 5.
                            SetCsvColumnToDt("GROUP:" + data.Sel_GrpNo + "(GROUP INSUFF)", (iVal + 1) * 50000 + 5);
                        }
                        else
                        {
                            strWkCol = groupName[iVal].Replace("Group", "GROUP") + "(GROUP INSUFF)";
                            SetCsvColumnToDt(strWkCol, (iVal + 1) * 50000 + 5);
                        }
                        //GROUP CPU USED
                        if (!double.TryParse(data.Sel_GrpCpuUsed, out dVal))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "PhyGrpUsed of the History data is abnormal : \n"
                                   + "Sel_GrpCpuUsed=" + data.Sel_GrpCpuUsed + "  " + VirtLog._FncLine());
                        } else if (groupName[iVal] == "")
                        {
                            // CPU USED takes offset 6, the second-to-last key in the group's
                            // block.
                            SetCsvColumnToDt("GROUP:" + data.Sel_GrpNo + "(CPU USED)", (iVal + 1) * 50000 + 6);
                        }
                        else
                        {
                            strWkCol = groupName[iVal].Replace("Group", "GROUP") + "(CPU USED)";
                            SetCsvColumnToDt(strWkCol, (iVal + 1) * 50000 + 6);
                        }
                        //GROUP CPU INSUFF
                        if (!double.TryParse(data.Sel_GrpCpuIns, out dVal))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_GrpCpuIns of the History data is abnormal : \n"
                                   + "Sel_GrpCpuIns=" + data.Sel_GrpCpuIns + "  " + VirtLog._FncLine());
                        } else if (groupName[iVal] == "")
                        {
                            // CPU INSUFF takes offset 7, the last key in the group's block, for
                            // example 150007 for group 2.
                            SetCsvColumnToDt("GROUP:" + data.Sel_GrpNo + "(CPU INSUFF)", (iVal + 1) * 50000 + 7);
                        }
                        else
                        {
                            strWkCol = groupName[iVal].Replace("Group", "GROUP") + "(CPU INSUFF)";
                            SetCsvColumnToDt(strWkCol, (iVal + 1) * 50000 + 7);
                        }
                    }
                } finally {
                    // The lock is released after each row whether columns were registered or a
                    // continue was taken.
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
        }
        #endregion
    }
}
