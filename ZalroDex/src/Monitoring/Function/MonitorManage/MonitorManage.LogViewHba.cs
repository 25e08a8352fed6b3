/*
 * Builds the shared DtHistoryHba table from joined HBA history records, with one row per sampled
 * timestamp and one double column per HBA and metric. Two left-join queries pair each system
 * header with its physical and its logical HBA records on date, time and HVM name. The method
 * makes four passes in a fixed order. The first two add any missing physical and then logical
 * columns, the third creates and fills rows from physical records, and the fourth writes logical
 * values into rows that already exist. Each record is handled under rwLockDtHistory's writer lock,
 * taken and released per record, and every pass can pause at a timestamp change while _DoSleep is
 * set.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using ZalroDex.Common;

namespace ZalroDex.Monitoring.Function.MonitorManage {
    public partial class MonitorManage {

        #region Hba
        // Hba情報ビュー取得
        private void LogViewRunHba(StDataStruct stDataStruct) {
            // Shared output of every double.TryParse below; its value is only meaningful right
            // after the parse that set it.
            double doubleval;
            //物理ポート
            string datetime = "";
            // Last timestamp seen in the current pass. Starting at DateTime.MaxValue makes the
            // first parsed record count as a new timestamp, so a pass can pause even before its
            // first record.
            var setDate = DateTime.MaxValue; ;
            DateTime dateTimeval;
            // Left join, so each system header yields a result even without a physical record, and
            // one result for each matching HBA when there are several. Null metric fields become
            // empty strings, so the checks and parses below see "" rather than null. The query is
            // deferred and runs again when the fill pass enumerates _target.
            var _target = from Sys in stDataStruct.sysHead
                          join Phd in stDataStruct.phyHba on new { Sys.GetDate, Sys.GetTime, Sys.HvmName }
                          equals new { Phd.GetDate, Phd.GetTime, Phd.HvmName }
                          into ps
                          from PNd in ps.DefaultIfEmpty()
                          select new { Sel_HvmName = Sys.HvmName, Sel_GetDate = Sys.GetDate, Sel_GetTime = Sys.GetTime, Sel_HbaName = PNd.HbaName, Sel_MaxCapa = PNd.MaxCapa == null ? "" : PNd.MaxCapa, Sel_Capacity = PNd.Capacity == null ? "" : PNd.Capacity, Sel_Used = PNd.Used == null ? "" : PNd.Used, Sel_UsedPer = PNd.UsedPer == null ? "" : PNd.UsedPer, Sel_Int = PNd.Int == null ? "" : PNd.Int, Sel_Rbyte = PNd.Rbyte == null ? "" : PNd.Rbyte, Sel_Wbyte = PNd.Wbyte == null ? "" : PNd.Wbyte, Sel_Tbyte = PNd.Tbyte == null ? "" : PNd.Tbyte, Sel_Rframe = PNd.Rframe == null ? "" : PNd.Rframe, Sel_Wframe = PNd.Wframe == null ? "" : PNd.Wframe, Sel_Tframe = PNd.Tframe == null ? "" : PNd.Tframe };
            // Column pass for physical ports: it only adds missing columns and touches no rows.
            foreach (var rec in _target) {
                // Date and time are joined with a space and parsed as one value. A record whose
                // combination does not parse is logged and skipped in every pass, so it gets
                // neither columns nor values.
                datetime = rec.Sel_GetDate + " " + rec.Sel_GetTime;
                if (!DateTime.TryParse(datetime, out dateTimeval)) {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \nDate=" + datetime + "  " + VirtLog._FncLine());
                    continue;
                }
                // While _DoSleep is set, the thread sleeps with an infinite timeout at each new
                // timestamp and only wakes when another thread interrupts it. The
                // ThreadInterruptedException is swallowed so the pass simply continues. The wait
                // comes before the lock is taken, so a paused pass holds no lock.
                if (_DoSleep && setDate != dateTimeval) {
                    try {
                        Thread.Sleep(-1);
                    } catch (ThreadInterruptedException) {
                    }
                }
                // BeginInit and the writer lock are matched by EndInit and ReleaseWriterLock in
                // the finally. The finally also runs on the continue below, so the lock is
                // released after every record and readers can get in between records.
                DtHistoryHba.BeginInit();
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try {
                    // A record whose HBA name is a single space is skipped and gets no columns.
                    if (rec.Sel_HbaName == " ") {
                        continue;
                    }
                    // Here setDate moves only after the name check. While it has not moved, each
                    // skipped record at a new timestamp checks for a pause again.
                    if (setDate != dateTimeval) {
                        setDate = dateTimeval;
                    }
                    // A column is added only when the field is non-empty, the column is still
                    // absent and the value parses as a double. The absence check stops duplicates
                    // when many timestamps carry the same HBA. MaxCapacity is one column shared by
                    // all HBAs, not one per name.
                    if (rec.Sel_MaxCapa != "" && DtHistoryHba.Columns.IndexOf("MaxCapacity") < 0 && double.TryParse(rec.Sel_MaxCapa, out doubleval)) {
                        // New columns default to 0, so a cell that is never assigned reads 0.
                        DataColumn dtCol = new DataColumn("MaxCapacity", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    // Per-HBA column names are the HBA name followed by the metric in parentheses;
                    // an HBA named hba0 gives "hba0(PhyCapacity)".
                    if (rec.Sel_Capacity != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyCapacity)") < 0 && double.TryParse(rec.Sel_Capacity, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyCapacity)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Used != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyUSED)") < 0 && double.TryParse(rec.Sel_Used, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyUSED)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                        // PhyHSTUSED% has no source field of its own. It is created together with
                        // PhyUSED because the fill pass computes it from the used value and
                        // MaxCapacity.
                        DataColumn dtCol2 = new DataColumn(rec.Sel_HbaName + "(PhyHSTUSED%)", typeof(System.Double));
                        dtCol2.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol2);
                    }
                    if (rec.Sel_UsedPer != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyUSED%)") < 0 && double.TryParse(rec.Sel_UsedPer, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyUSED%)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Int != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyINT)") < 0 && double.TryParse(rec.Sel_Int, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyINT)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Rbyte != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyR_BYTE)") < 0 && double.TryParse(rec.Sel_Rbyte, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyR_BYTE)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Wbyte != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyW_BYTE)") < 0 && double.TryParse(rec.Sel_Wbyte, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyW_BYTE)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Tbyte != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyT_BYTE)") < 0 && double.TryParse(rec.Sel_Tbyte, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyT_BYTE)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Rframe != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyR_FRAME)") < 0 && double.TryParse(rec.Sel_Rframe, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyR_FRAME)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Wframe != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyW_FRAME)") < 0 && double.TryParse(rec.Sel_Wframe, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyW_FRAME)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Tframe != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(PhyT_FRAME)") < 0 && double.TryParse(rec.Sel_Tframe, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(PhyT_FRAME)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                } finally {
                    DtHistoryHba.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            //論理ポート
            var _targetLog = from Sys in stDataStruct.sysHead
                             join Lhd in stDataStruct.logHba on new { Sys.GetDate, Sys.GetTime, Sys.HvmName }
                 equals new { Lhd.GetDate, Lhd.GetTime, Lhd.HvmName }
                 into ps2
                             from LNd in ps2.DefaultIfEmpty()
                             select new { Sel_HvmName = Sys.HvmName, Sel_GetDate = Sys.GetDate, Sel_GetTime = Sys.GetTime, Sel_HbaName = LNd.HbaName, Sel_Used = (LNd.Used == null ? "" : LNd.Used), Sel_UsedPer = (LNd.UsedPer == null ? "" : LNd.UsedPer), Sel_Req = (LNd.Req == null ? "" : LNd.Req), Sel_Int = (LNd.Int == null ? "" : LNd.Int), Sel_Rbyte = (LNd.Rbyte == null ? "" : LNd.Rbyte), Sel_Wbyte = (LNd.Wbyte == null ? "" : LNd.Wbyte), Sel_Tbyte = (LNd.Tbyte == null ? "" : LNd.Tbyte), Sel_Rframe = (LNd.Rframe == null ? "" : LNd.Rframe), Sel_Wframe = (LNd.Wframe == null ? "" : LNd.Wframe), Sel_Tframe = (LNd.Tframe == null ? "" : LNd.Tframe) };
            // Column pass for logical ports, adding Log-tagged columns to the same table. Logical
            // records carry a request count (LogREQ) and no capacity fields.
            foreach (var rec in _targetLog) {
                datetime = rec.Sel_GetDate + " " + rec.Sel_GetTime;
                if (!DateTime.TryParse(datetime, out dateTimeval)) {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \nDate=" + datetime + "  " + VirtLog._FncLine());
                    continue;
                }
                // Same pause rule as the physical pass: wait before taking the lock, only at a new
                // timestamp.
                if (_DoSleep && setDate != dateTimeval) {
                    try {
                        Thread.Sleep(-1);
                    } catch (ThreadInterruptedException) {
                    }
                }
                // Same pairing as above; the continue still releases the lock through the finally.
                DtHistoryHba.BeginInit();
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try {
                    if (rec.Sel_HbaName == " ") {
                        continue;
                    }
                    if (setDate != dateTimeval) {
                        setDate = dateTimeval;
                    }
                    // Same three conditions as for physical columns: non-empty, not yet present,
                    // parsable.
                    if (rec.Sel_Used != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogUSED)") < 0 && double.TryParse(rec.Sel_Used, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogUSED)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_UsedPer != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogUSED%)") < 0 && double.TryParse(rec.Sel_UsedPer, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogUSED%)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Req != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogREQ)") < 0 && double.TryParse(rec.Sel_Req, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogREQ)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Int != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogINT)") < 0 && double.TryParse(rec.Sel_Int, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogINT)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Rbyte != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogR_BYTE)") < 0 && double.TryParse(rec.Sel_Rbyte, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogR_BYTE)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Wbyte != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogW_BYTE)") < 0 && double.TryParse(rec.Sel_Wbyte, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogW_BYTE)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Tbyte != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogT_BYTE)") < 0 && double.TryParse(rec.Sel_Tbyte, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogT_BYTE)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Rframe != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogR_FRAME)") < 0 && double.TryParse(rec.Sel_Rframe, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogR_FRAME)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Wframe != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogW_FRAME)") < 0 && double.TryParse(rec.Sel_Wframe, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogW_FRAME)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                    if (rec.Sel_Tframe != "" && DtHistoryHba.Columns.IndexOf(rec.Sel_HbaName + "(LogT_FRAME)") < 0 && double.TryParse(rec.Sel_Tframe, out doubleval)) {
                        DataColumn dtCol = new DataColumn(rec.Sel_HbaName + "(LogT_FRAME)", typeof(System.Double));
                        dtCol.DefaultValue = 0;
                        DtHistoryHba.Columns.Add(dtCol);
                    }
                } finally {
                    DtHistoryHba.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            //取得DetaTableにデータを格納
            //物理ポート
            DataRow row = null;
            // Reset so the first physical record in the fill pass starts a new row.
            setDate = DateTime.MaxValue;
            // Fill pass for physical ports. It builds one row per timestamp and attaches it only
            // when the next timestamp begins, so every HBA of one sample lands in the same row
            // first.
            foreach (var rec in _target) {
                datetime = rec.Sel_GetDate + " " + rec.Sel_GetTime;
                if (!DateTime.TryParse(datetime, out dateTimeval)) {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \nDate=" + datetime + "  " + VirtLog._FncLine());
                    continue;
                }
                if (_DoSleep && setDate != dateTimeval) {
                    try {
                        Thread.Sleep(-1);
                    } catch (ThreadInterruptedException) {
                    }
                }
                DtHistoryHba.BeginInit();
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try {
                    // The name is read before the timestamp check, because a skipped name must
                    // still start the row for its timestamp.
                    string HbaName = rec.Sel_HbaName;
                    // On a timestamp change, the pending row is added unless the table already has
                    // a row whose key equals the pending row's first item. Rows.Find needs a
                    // primary key on the table. When a row already exists, the pending row is
                    // discarded along with its values.
                    if (setDate != dateTimeval) {
                        if (row != null) {
                            DataRow FindRow = DtHistoryHba.Rows.Find(row.ItemArray[0]);
                            if (FindRow == null) {
                                DtHistoryHba.Rows.Add(row);
                            }
                        }
                        // A fresh detached row is started for the new timestamp and ProgressCnt
                        // counts one per timestamp. Unlike the column passes, setDate moves before
                        // the name check, so a timestamp whose only record is skipped still gets a
                        // row.
                        row = DtHistoryHba.NewRow();
                        row["Time"] = dateTimeval;
                        setDate = dateTimeval;
                        ProgressCnt++;
                    }
                    // The skip comes after row creation, so the timestamp's row exists even if it
                    // receives no values.
                    if (HbaName == " ") {
                        continue;
                    }
                    row.BeginEdit();
                    // This record's MaxCapacity is kept for the percentage below. A MaxCapa that
                    // fails to parse becomes 0 without a log entry, unlike the other fields.
                    double phyCapacityInfo = 0;
                    if (!double.TryParse(rec.Sel_MaxCapa, out doubleval)) {
                        doubleval = 0;
                    }
                    // Zero is never written; the column default already gives 0. Any nonzero value
                    // here parsed, so the column pass, which saw the same field, created its
                    // column. Later HBAs of the same timestamp overwrite MaxCapacity, so the last
                    // nonzero value wins.
                    if (doubleval != 0) {
                        row["MaxCapacity"] = doubleval;
                        phyCapacityInfo = doubleval;
                    }
                    // From here on a failed parse, including an empty field, is logged as an error
                    // and treated as 0, which writes nothing.
                    if (!double.TryParse(rec.Sel_Capacity, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Capacity of the History data is abnormal : Sel_Capacity=" + rec.Sel_Capacity + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyCapacity)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Used, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Used of the History data is abnormal : Sel_Used=" + rec.Sel_Used + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyUSED)"] = doubleval;
                        // The historical used percentage is used divided by this record's
                        // MaxCapacity times 100. With used 25 and MaxCapacity 200 the cell gets
                        // 12.5. When MaxCapacity is 0 or missing, the cell keeps its default of 0
                        // and no division happens.
                        if (phyCapacityInfo != 0) {
                            row[HbaName + "(PhyHSTUSED%)"] = ((doubleval / phyCapacityInfo) * 100);
                        }
                    }
                    // The reported percentage is stored as given, separately from the computed
                    // PhyHSTUSED% above.
                    if (!double.TryParse(rec.Sel_UsedPer, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_UsedPer of the History data is abnormal : Sel_UsedPer=" + rec.Sel_UsedPer + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyUSED%)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Int, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Int of the History data is abnormal : Sel_Int=" + rec.Sel_Int + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyINT)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Rbyte, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Rbyte of the History data is abnormal : Sel_Rbyte=" + rec.Sel_Rbyte + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyR_BYTE)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Wbyte, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Sbyte of the History data is abnormal : Sel_Sbyte=" + rec.Sel_Wbyte + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyW_BYTE)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Tbyte, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Tbyte of the History data is abnormal : Sel_Tbyte=" + rec.Sel_Tbyte + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyT_BYTE)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Rframe, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Rpac of the History data is abnormal : Sel_Rpac=" + rec.Sel_Rframe + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyR_FRAME)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Wframe, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Spac of the History data is abnormal : Sel_Spac=" + rec.Sel_Wframe + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyW_FRAME)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Tframe, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Tpac of the History data is abnormal : Sel_Tpac=" + rec.Sel_Tframe + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(PhyT_FRAME)"] = doubleval;
                    }
                    // EndEdit commits the values. A new row stays detached until the next
                    // timestamp or the final step below attaches it.
                    row.EndEdit();
                } finally {
                    DtHistoryHba.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            //最終の処理
            if (row != null) {
                // The last timestamp has no following timestamp to trigger its attach, so its row
                // is added here. As in the loop, it is added only when no row with the same key
                // exists.
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try {
                    DataRow findRow = DtHistoryHba.Rows.Find(row.ItemArray[0]);
                    if (findRow == null) {
                        DtHistoryHba.BeginInit();
                        // This final row is also added under the writer lock.
                        DtHistoryHba.Rows.Add(row);  //日時ごとに一回
                        DtHistoryHba.EndInit();
                    }
                } finally {
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            //論理ポート
            setDate = DateTime.MaxValue;
            // Logical fill pass. It writes logical values into rows already in the table, found by
            // timestamp, and never creates rows.
            foreach (var rec in _targetLog) {
                datetime = rec.Sel_GetDate + " " + rec.Sel_GetTime;
                if (!DateTime.TryParse(datetime, out dateTimeval)) {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \nDate=" + datetime + "  " + VirtLog._FncLine());
                    continue;
                }
                if (_DoSleep && setDate != dateTimeval) {
                    try {
                        Thread.Sleep(-1);
                    } catch (ThreadInterruptedException) {
                    }
                }
                DtHistoryHba.BeginInit();
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try {
                    string HbaName = rec.Sel_HbaName;
                    if (setDate != dateTimeval) {
                        // Looks up the row with the parsed time as key. If none exists, the record
                        // is skipped and setDate stays unchanged. Each later record of that
                        // timestamp then repeats the lookup and is skipped too, so no write ever
                        // reaches a null row.
                        row = DtHistoryHba.Rows.Find(dateTimeval);
                        if (row == null) {
                            continue;
                        }
                        
                        setDate = dateTimeval;
                    }
                    // The name check follows the lookup, so a skipped record still advances
                    // setDate when its row exists.
                    if (HbaName == " ") {
                        continue;
                    }
                    // The row is already attached to the table, so this edits it in place while
                    // the writer lock is held.
                    row.BeginEdit();
                    // Same rule as the physical fill: a failed parse is logged and counts as 0. A
                    // zero value leaves the cell unchanged, whatever it held before.
                    if (!double.TryParse(rec.Sel_Used, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Used of the History data is abnormal : Sel_Used=" + rec.Sel_Used + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogUSED)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_UsedPer, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_UsedPer of the History data is abnormal : Sel_UsedPer=" + rec.Sel_UsedPer + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogUSED%)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Req, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Req of the History data is abnormal : Sel_Req=" + rec.Sel_Req + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        // LogREQ is the one logical metric with no physical counterpart.
                        row[HbaName + "(LogREQ)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Int, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Int of the History data is abnormal : Sel_Int=" + rec.Sel_Int + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogINT)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Rbyte, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Rbyte of the History data is abnormal : Sel_Rbyte=" + rec.Sel_Rbyte + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogR_BYTE)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Wbyte, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Sbyte of the History data is abnormal : Sel_Sbyte=" + rec.Sel_Wbyte + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogW_BYTE)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Tbyte, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Tbyte of the History data is abnormal : Sel_Tbyte=" + rec.Sel_Tbyte + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogT_BYTE)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Rframe, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Rpac of the History data is abnormal : Sel_Rpac=" + rec.Sel_Rframe + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogR_FRAME)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Wframe, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Spac of the History data is abnormal : Sel_Spac=" + rec.Sel_Wframe + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogW_FRAME)"] = doubleval;
                    }
                    if (!double.TryParse(rec.Sel_Tframe, out doubleval)) {
                        VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Tpac of the History data is abnormal : Sel_Tpac=" + rec.Sel_Tframe + "  " + VirtLog._FncLine());
                        doubleval = 0;
                    }
                    if (doubleval != 0) {
                        row[HbaName + "(LogT_FRAME)"] = doubleval;
                    }
                    // Commits the logical values; the row needs no re-add because it is already in
                    // the table.
                    row.EndEdit();
                } finally {
                    DtHistoryHba.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
        }
        #endregion
    }
}
