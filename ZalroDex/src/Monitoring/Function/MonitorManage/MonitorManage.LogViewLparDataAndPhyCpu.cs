/*
 * Loads partition CPU records and physical processor records into the shared history table
 * DtHistory. Partition records also go into per-partition tables kept in dicHistAvePerFast. Each
 * method makes two passes over its input. The first pass adds double columns named from the
 * record's identifiers. The second pass uses Rows.Find to get the row already present for each new
 * timestamp and writes parsed values into it. The LPAR method never creates rows, so timestamp
 * rows must be in the tables before either method runs; each record's table work happens between
 * BeginInit and EndInit under the writer lock rwLockDtHistory, taken per record.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorManage
    {
        /// <summary>
        /// Fills the shared history table and each partition's table in two passes over the same
        /// records. Pass one adds the columns and pass two writes the values. Pass two indexes rows
        /// by column name, so every name it writes must already exist from pass one.
        /// </summary>
        private void LogViewRunLparData(StDataStruct stDataStruct)
        {
            // Date and time text are joined with a space and parsed by DateTime.TryParse under the
            // current culture, so a record whose text that culture cannot read is logged and
            // dropped from this pass.
            string GetDate = "";
            DateTime dDtTime;
            // intWk only checks that text parses as an integer; its value is overwritten by each
            // check and is otherwise used only for the limit of 60.
            int intWk;
            // dblWk receives each TryParse result; pass one uses it only to test that the text is
            // numeric, while pass two writes it into cells.
            double dblWk;
            // DateTime.MaxValue is the starting value, so the first record's time differs from it
            // unless that time is itself MaxValue.
            var PreviousDateTime = DateTime.MaxValue;
            foreach (StLprData p in stDataStruct.lprData)
            {
                GetDate = p.GetDate + " " + p.GetTime;
                if (!DateTime.TryParse(GetDate, out dDtTime))
                {
                    // The record is dropped before any dictionary, table or lock is touched.
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.Dat, ZalroDex.Common.LogLevel.Error, "Date of the History data is abnormal : \nDate=" + GetDate + "  " + ZalroDex.Common.VirtLog._FncLine());
                    continue;
                }
                // _DoSleep is read again for each record, so a change to it takes effect from the
                // next record.
                if (this._DoSleep && PreviousDateTime != dDtTime)
                {
                    try
                    {
                        // Sleep(-1) blocks without a timeout. Only another thread calling
                        // Interrupt wakes it, and that raises the ThreadInterruptedException
                        // swallowed here so processing carries on.
                        Thread.Sleep(-1);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                }
                // DtHistory enters initialization before the lock is taken; the EndInit in the
                // finally below ends it together with the partition table's.
                DtHistory.BeginInit();
                DataTable dtHistAvePerFast;
                // The dictionary key is the raw LparNo text, so "3" and "03" get separate tables
                // even though both parse to 3.
                if (dicHistAvePerFast.ContainsKey(p.LparNo))
                {
                    dtHistAvePerFast = dicHistAvePerFast[p.LparNo];
                }
                else
                {
                    // Each partition gets its own copy of the fast CPU log template, cached by
                    // LparNo and shared by both passes.
                    dtHistAvePerFast = DtHistoryCpuLogFast.Copy();
                    // The entry is added before the partition number is validated, so partitions
                    // that fail the checks below, including "0", also receive a table.
                    dicHistAvePerFast.Add(p.LparNo, dtHistAvePerFast);
                }
                // The partition table stays in initialization for the same span as DtHistory and
                // leaves it in the finally.
                dtHistAvePerFast.BeginInit();

                // AcquireWriterLock throws ApplicationException on timeout. It is called before
                // the try, so ReleaseWriterLock is not reached on that path.
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try
                {
                    // Partition "0" or "0000" gets no columns. The "&" evaluates both comparisons,
                    // and the result is the same as "&&".
                    if (p.LparNo != "0" & p.LparNo != "0000")
                    {
                        // A "continue" inside this try still runs the finally, so EndInit and the
                        // lock release happen for every record.
                        if (!int.TryParse(p.LparNo, out intWk))
                            continue;
                        // Only partition numbers up to 60 are kept. Negative numbers pass this
                        // check.
                        if (intWk > 60)
                            continue;
                        // LProc is validated only as an integer; unlike LparNo, no range limit is
                        // applied to it.
                        if (!int.TryParse(p.LProc, out intWk))
                            continue;
                        string strWkLpar;
                        // The test compares with the empty string only, so a null value enters the
                        // block, where TryParse of null returns false and no column is added.
                        if (p.ServiceBase != "")
                        {
                            // The argument is a string, and strings ignore the ":d2" format, so no
                            // zero padding is applied. For example, LparNo "3" and LProc "1" give
                            // "LPAR:3 PROC:1(SERVICE RATE)". Pass two builds names the same way,
                            // so both passes must keep matching formats.
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(SERVICE RATE)", p.LparNo, p.LProc);
                            // IndexOf returns -1 when no column has that name, so the parse check
                            // runs only while the column is missing; once it exists, later
                            // records' values are not checked in this pass.
                            if (DtHistory.Columns.IndexOf(strWkLpar) < 0)
                            {
                                // A column is created only after some record has a value that
                                // parses. An empty or non-numeric value adds no column, and the
                                // record's other fields are still processed.
                                if (double.TryParse(p.ServiceBase, out dblWk))
                                {
                                    // Adding the column gives every row already in DtHistory the
                                    // default of 0 for it.
                                    DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                    columnAry.DefaultValue = (object)0;
                                    DtHistory.Columns.Add(columnAry);
                                }
                            }
                        }
                        if (p.SystemBase != "")
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(SYSTEM)", p.LparNo, p.LProc);
                            if (DtHistory.Columns.IndexOf(strWkLpar) < 0)
                            {
                                // Unlike SERVICE RATE, a failed parse here ends the whole record
                                // with continue, so none of this record's later fields add columns
                                // to either table. This happens only while the column is still
                                // missing.
                                if (!double.TryParse(p.SystemBase, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                DtHistory.Columns.Add(columnAry);
                            }
                        }
                        if (p.ResourceBase != "")
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(RESOURCE)", p.LparNo, p.LProc);
                            if (DtHistory.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.ResourceBase, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                DtHistory.Columns.Add(columnAry);
                            }
                        }

                        if (p.Used != "")
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(USED)", p.LparNo, p.LProc);
                            // A failed USED parse here stops the record before the TOTAL check, so
                            // TOTAL is created only by records whose USED text parses.
                            if (DtHistory.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Used, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                DtHistory.Columns.Add(columnAry);
                            }
                            // USED, ROB and DELAY go into both the shared table and the partition
                            // table. IOW, NIOW and INTRUN below go only into the partition table.
                            if (dtHistAvePerFast.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Used, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                dtHistAvePerFast.Columns.Add(columnAry);
                            }
                        }
                        if (p.Rob != "")
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(ROB)", p.LparNo, p.LProc);
                            if (DtHistory.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Rob, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                DtHistory.Columns.Add(columnAry);
                            }
                            if (dtHistAvePerFast.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Rob, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                dtHistAvePerFast.Columns.Add(columnAry);
                            }
                        }
                        if (p.Delay != "")
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(DELAY)", p.LparNo, p.LProc);
                            if (DtHistory.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Delay, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                DtHistory.Columns.Add(columnAry);
                            }
                            if (dtHistAvePerFast.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Delay, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                dtHistAvePerFast.Columns.Add(columnAry);
                            }
                        }

                        // IOW, NIOW and INTRUN use IsNullOrEmpty, so a null value skips the block
                        // instead of reaching TryParse.
                        if (!string.IsNullOrEmpty(p.Iow))
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(IOW)", p.LparNo, p.LProc);
                            if (dtHistAvePerFast.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Iow, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                dtHistAvePerFast.Columns.Add(columnAry);
                            }
                        }
                        if (!string.IsNullOrEmpty(p.Niow))
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(NIOW)", p.LparNo, p.LProc);
                            if (dtHistAvePerFast.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Niow, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                dtHistAvePerFast.Columns.Add(columnAry);
                            }
                        }
                        if (!string.IsNullOrEmpty(p.Intrun))
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(INTRUN)", p.LparNo, p.LProc);
                            if (dtHistAvePerFast.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Intrun, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                dtHistAvePerFast.Columns.Add(columnAry);
                            }
                        }
                        // TOTAL exists only in the partition table. It is created from the USED
                        // value, and pass two writes it when the partition row has this column.
                        if (p.Used != "")
                        {
                            strWkLpar = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(TOTAL)", p.LparNo, p.LProc);
                            if (dtHistAvePerFast.Columns.IndexOf(strWkLpar) < 0)
                            {
                                if (!double.TryParse(p.Used, out dblWk))
                                    continue;
                                DataColumn columnAry = new DataColumn(strWkLpar, typeof(double));
                                columnAry.DefaultValue = (object)0;
                                dtHistAvePerFast.Columns.Add(columnAry);

                            }
                        }
                    }
                }
                finally
                {
                    DtHistory.EndInit();
                    dtHistAvePerFast.EndInit();
                    // The lock is held for one record at a time and released here, so other
                    // threads can take it between records.
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            // The record count enumerates lprData once more.
            Console.WriteLine("DataCnt: " + stDataStruct.lprData.Count());

            string strWk = "";
            string strLpar = "";
            double wkUsed = 0;
            double wkRob = 0;
            double wkDelay = 0;
            double wkIow = 0, wkNiow = 0, wkIntrun = 0;
            // drWk and drBf carry over from record to record: drWk stays set while records share a
            // time, and drBf stays set while the partition and time stay the same.
            DataRow drWk = null;
            DataRow drBf = null;
            // Pass two restarts the comparison from the same starting value, so the first record
            // with a found row always triggers a lookup.
            PreviousDateTime = DateTime.MaxValue;
            string strPreLpar = "";
            // dtAveSlow refers to the same per-partition tables in dicHistAvePerFast that pass one
            // filled.
            DataTable dtAveSlow;
            foreach (StLprData p in stDataStruct.lprData)
            {
                // Pass two parses the same text the same way, so it drops the same records for
                // their dates as pass one.
                GetDate = p.GetDate + " " + p.GetTime;
                if (!DateTime.TryParse(GetDate, out dDtTime))
                {
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.Dat, ZalroDex.Common.LogLevel.Error, "Date of the History data is abnormal : \nDate=" + GetDate + "  " + ZalroDex.Common.VirtLog._FncLine());
                    continue;
                }
                // Here PreviousDateTime advances only when a row is found, so with _DoSleep set
                // the loop pauses before the first record of each new matched time. A time with no
                // row keeps the old value, so each of that time's records pauses again.
                if (this._DoSleep && PreviousDateTime != dDtTime)
                {
                    try
                    {
                        Thread.Sleep(-1);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                }
                DtHistory.BeginInit();

                // strLpar holds the raw partition text that is compared with strPreLpar below.
                strLpar = p.LparNo;
                if (dicHistAvePerFast.ContainsKey(p.LparNo))
                    dtAveSlow = dicHistAvePerFast[p.LparNo];
                else
                {
                    // Pass one already added an entry for each partition whose record date parsed,
                    // so this branch only covers a key that is not in the dictionary at this
                    // point.
                    dtAveSlow = DtHistoryCpuLogFast.Copy();
                    dicHistAvePerFast.Add(p.LparNo, dtAveSlow);
                }

                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try
                {
                    // A row is looked up only when the timestamp changes. Records with the same
                    // time reuse drWk, so records for one time must be consecutive.
                    if (PreviousDateTime != dDtTime)
                    {
                        // Find by time requires DtHistory to have a primary key. Without one, Find
                        // throws MissingPrimaryKeyException.
                        drWk = DtHistory.Rows.Find(dDtTime);
                        if (drWk == null)
                        {
                            // When there is no row for this time, PreviousDateTime is left as is,
                            // so the next record looks the time up again. The record writes
                            // nothing.
                            continue;
                        }
                        // Counts distinct timestamps that matched a row.
                        ProgressCnt += 1;
                        PreviousDateTime = dDtTime;
                        // Clearing strPreLpar forces a fresh drBf lookup at the new time, even
                        // when the partition is the same as the previous record's.
                        strPreLpar = "";
                    }
                    // drBf is looked up again when the partition or the timestamp changes.
                    if (strPreLpar != strLpar)
                    {
                        // Find on the partition table also needs a primary key, which Copy carries
                        // over from the template's schema. A null result means that partition has
                        // no row for this time, and then only drWk is written. For records at one
                        // time for partitions 1, 2 and 1, drBf is looked up three times, because
                        // only the previous partition is remembered.
                        drBf = dtAveSlow.Rows.Find(dDtTime);
                        strPreLpar = strLpar;
                    }

                    // The filter runs after the row lookup, so records for partition "0" still
                    // advance PreviousDateTime and ProgressCnt but write nothing.
                    if (p.LparNo != "0" & p.LparNo != "0000")
                    {
                        if (!int.TryParse(p.LparNo, out intWk))
                            continue;
                        if (intWk > 60)
                            continue;
                        // A continue here comes after drWk was found, so later records with this
                        // time still reuse that row.
                        if (!int.TryParse(p.LProc, out intWk))
                            continue;

                        strWk = "LPAR:" + string.Format("{0,0:d2} PROC:{1,0:d2}", p.LparNo, p.LProc);

                        // Reset per record so that an empty or zero field counts as 0 in TOTAL.
                        wkUsed = 0;
                        wkRob = 0;
                        wkDelay = 0;
                        wkIow = 0; wkNiow = 0; wkIntrun = 0;
                        // BeginEdit makes the assignments below proposed values on the shared row,
                        // and EndEdit commits them together.
                        drWk.BeginEdit();
                        if (drBf != null)
                        {
                            drBf.BeginEdit();
                        }
                        // Zero and unparsable values are not written, so the cell keeps its
                        // previous value or the default of 0.
                        if (double.TryParse(p.ServiceBase, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(SERVICE RATE)";
                            drWk[strWk1] = dblWk;
                        }
                        if (double.TryParse(p.SystemBase, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(SYSTEM)";
                            drWk[strWk1] = dblWk;
                        }
                        if (double.TryParse(p.ResourceBase, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(RESOURCE)";
                            drWk[strWk1] = dblWk;
                        }
                        if (double.TryParse(p.Used, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(USED)";
                            drWk[strWk1] = dblWk;
                            if (drBf != null)
                            {
                                drBf[strWk1] = dblWk;
                            }
                            wkUsed = dblWk;
                        }
                        if (double.TryParse(p.Rob, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(ROB)";
                            // ROB and DELAY are stored negated, but TOTAL adds their positive
                            // values. For example, USED 40, ROB 5 and DELAY 3 store 40, -5 and -3,
                            // and TOTAL is 48.
                            drWk[strWk1] = -dblWk;
                            if (drBf != null)
                            {
                                drBf[strWk1] = -dblWk;
                            }
                            wkRob = dblWk;
                        }
                        if (double.TryParse(p.Delay, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(DELAY)";
                            drWk[strWk1] = -dblWk;
                            if (drBf != null)
                            {
                                drBf[strWk1] = -dblWk;
                            }
                            wkDelay = dblWk;
                        }

                        if (double.TryParse(p.Iow, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(IOW)";
                            if (drBf != null)
                            {
                                drBf[strWk1] = dblWk;
                            }
                            wkIow = dblWk;
                        }
                        if (double.TryParse(p.Niow, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(NIOW)";
                            if (drBf != null)
                            {
                                drBf[strWk1] = dblWk;
                            }
                            wkNiow = dblWk;
                        }
                        if (double.TryParse(p.Intrun, out dblWk) && dblWk != 0)
                        {
                            string strWk1 = strWk + "(INTRUN)";
                            if (drBf != null)
                            {
                                drBf[strWk1] = dblWk;
                            }
                            wkIntrun = dblWk;
                        }

                        // The sum of the six positive values, written only to the partition row.
                        // If drBf is null or has no TOTAL column it is discarded.
                        double wkTotal = wkUsed + wkRob + wkDelay + wkIow + wkNiow + wkIntrun;
                        // TOTAL is written even when the sum is 0, unlike the other fields, so
                        // every record that reaches here overwrites that cell.
                        string strWk2 = strWk + "(TOTAL)";
                        // Only TOTAL is guarded with Contains. The other cells are written by name
                        // without a check.
                        if (drBf != null && drBf.Table.Columns.Contains(strWk2))
                        {
                            drBf[strWk2] = wkTotal;
                        }
                        // EndEdit commits this record's values to the shared row, then the
                        // partition row is committed the same way.
                        drWk.EndEdit();
                        if (drBf != null)
                        {
                            drBf.EndEdit();
                        }
                    }
                }
                finally
                {
                    DtHistory.EndInit();
                    dtAveSlow.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
        }

        /// <summary>
        /// 物理プロセッサのデータをテーブルに展開
        /// </summary>
        private void LogViewRunPhyCpu(StDataStruct stDataStruct)
        {
            // _D and _I receive TryParse results; _I is used only to check that the processor
            // number is an integer.
            double _D;
            int _I;
            string GetDate = "";
            DateTime dDtTime;
            var PreviousDateTime = DateTime.MaxValue;
            // This query is deferred, so the join runs again each time it is enumerated. Both
            // loops below enumerate it.
            var combinPCuData =
                from Sys in stDataStruct.sysHead
                join PCu in stDataStruct.phyCpu
                    on new { Sys.GetDate, Sys.GetTime, Sys.HvmName } equals new { PCu.GetDate, PCu.GetTime, PCu.HvmName }
                into ps
                from p in ps.DefaultIfEmpty(new StPhyCpu())
                select new
                {
                    // The group join pairs each sysHead entry with the phyCpu entries that have
                    // equal date, time and HvmName, and compares the anonymous-type keys by value.
                    // A header with N matches yields N items. A header with none yields one item
                    // built from new StPhyCpu(), so its fields take that type's defaults and its
                    // null data fields become empty strings.
                    Sel_HvmName = Sys.HvmName,
                    Sel_GetDate = Sys.GetDate,
                    Sel_GetTime = Sys.GetTime,
                    Sel_PNo = p.PProc,
                    Sel_Sys1 = p.Sys1Data == null ? "" : p.Sys1Data,
                    Sel_Sys2 = p.Sys2Data == null ? "" : p.Sys2Data,
                    Sel_Lpar = p.LparData == null ? "" : p.LparData,
                    Sel_Total = p.TotalData == null ? "" : p.TotalData
                };

            // Pass one over the joined records adds the four processor columns. A value that does
            // not parse leaves out only its own column, and the other three are still tried.
            foreach (var j in combinPCuData)
            {
                GetDate = j.Sel_GetDate + " " + j.Sel_GetTime;
                if (!DateTime.TryParse(GetDate, out dDtTime))
                {
                    // Here a bad date is handled by the else branch instead of continue; the
                    // record is logged and skipped.
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.Dat, ZalroDex.Common.LogLevel.Error, "Date of the History data is abnormal : \nDate=" + GetDate + "  " + ZalroDex.Common.VirtLog._FncLine());
                }
                else
                {
                    if (this._DoSleep && PreviousDateTime != dDtTime)
                    {
                        try
                        {
                            Thread.Sleep(-1);
                        }
                        catch (ThreadInterruptedException)
                        {
                        }
                    }
                    // As in the LPAR method, DtHistory enters initialization before the lock, but
                    // no per-partition table is involved here.
                    DtHistory.BeginInit();
                    rwLockDtHistory.AcquireWriterLock(LockToMSec);
                    try
                    {
                        // Processor number "9999" gets no columns.
                        if (j.Sel_PNo != "9999")
                        {
                            // A processor number that is not an integer, including a null PProc,
                            // skips the record through continue, and the finally still ends
                            // initialization and releases the lock.
                            if (!int.TryParse(j.Sel_PNo, out _I))
                                continue;
                            // Processor columns use the raw PProc text, because ":d3" has no
                            // effect on strings. For example, "2" gives "Proc#2(SYS1)".
                            if (DtHistory.Columns.IndexOf(string.Format("Proc#{0,0:d3}(SYS1)", j.Sel_PNo)) < 0)
                            {
                                // An unparsable value leaves the column missing for now. A later
                                // record at another time can still add it.
                                if (double.TryParse(j.Sel_Sys1, out _D))
                                {
                                    DataColumn columnAry = new DataColumn(string.Format("Proc#{0,0:d3}(SYS1)", j.Sel_PNo), typeof(double)); columnAry.DefaultValue = (object)0; DtHistory.Columns.Add(columnAry);
                                }
                            }
                            if (DtHistory.Columns.IndexOf(string.Format("Proc#{0,0:d3}(SYS2)", j.Sel_PNo)) < 0)
                            {
                                if (double.TryParse(j.Sel_Sys2, out _D))
                                {
                                    DataColumn columnAry = new DataColumn(string.Format("Proc#{0,0:d3}(SYS2)", j.Sel_PNo), typeof(double)); columnAry.DefaultValue = (object)0; DtHistory.Columns.Add(columnAry);
                                }
                            }
                            if (DtHistory.Columns.IndexOf(string.Format("Proc#{0,0:d3}(LPAR)", j.Sel_PNo)) < 0)
                            {
                                if (double.TryParse(j.Sel_Lpar, out _D))
                                {
                                    DataColumn columnAry = new DataColumn(string.Format("Proc#{0,0:d3}(LPAR)", j.Sel_PNo), typeof(double)); columnAry.DefaultValue = (object)0; DtHistory.Columns.Add(columnAry);
                                }
                            }
                            if (DtHistory.Columns.IndexOf(string.Format("Proc#{0,0:d3}(TOTAL)", j.Sel_PNo)) < 0)
                            {
                                if (double.TryParse(j.Sel_Total, out _D))
                                {
                                    DataColumn columnAry = new DataColumn(string.Format("Proc#{0,0:d3}(TOTAL)", j.Sel_PNo), typeof(double)); columnAry.DefaultValue = (object)0; DtHistory.Columns.Add(columnAry);
                                }
                            }
                        }
                    }
                    finally
                    {
                        DtHistory.EndInit();
                        rwLockDtHistory.ReleaseWriterLock();
                    }
                }
            }
            // drNext keeps the last row found, across records and after the loop, where it is
            // checked once more.
            DataRow drNext = null;
            PreviousDateTime = DateTime.MaxValue;
            foreach (var j in combinPCuData)
            {
                GetDate = j.Sel_GetDate + " " + j.Sel_GetTime;
                if (!DateTime.TryParse(GetDate, out dDtTime))
                {
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.Dat, ZalroDex.Common.LogLevel.Error, "Date of the History data is abnormal : \nDate=" + GetDate + "  " + ZalroDex.Common.VirtLog._FncLine());
                }
                else
                {
                    if (this._DoSleep && PreviousDateTime != dDtTime)
                    {
                        try
                        {
                            Thread.Sleep(-1);
                        }
                        catch (ThreadInterruptedException)
                        {
                        }
                    }
                    DtHistory.BeginInit();
                    rwLockDtHistory.AcquireWriterLock(LockToMSec);
                    try
                    {
                        // Records for processor "9999" skip the time lookup as well, so they never
                        // advance PreviousDateTime.
                        if (j.Sel_PNo != "9999")
                        {
                            // The history row is fetched only when the timestamp changes. A
                            // missing row skips the record without updating PreviousDateTime.
                            if (PreviousDateTime != dDtTime)
                            {
                                drNext = DtHistory.Rows.Find(dDtTime);
                                if (drNext == null)
                                    continue;
                                PreviousDateTime = dDtTime;
                            }
                            // The processor number is checked after the lookup, so a record with a
                            // bad number still sets drNext and PreviousDateTime for the records
                            // that follow.
                            if (!int.TryParse(j.Sel_PNo, out _I))
                                continue;
                            // Each record writes only its own processor's four columns of the
                            // shared row, so several processors at one time fill the same row in
                            // turn.
                            drNext.BeginEdit();
                            // An unparsable value is logged and treated as 0, and 0 is not
                            // written.
                            if (!double.TryParse(j.Sel_Sys1, out _D))
                            {
                                // A null field from the join is logged here as empty text, because
                                // the query replaced it with "".
                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.Dat, ZalroDex.Common.LogLevel.Error, "Sel_Sys1 of the History data is abnormal : \nSel_Sys1=" + j.Sel_Sys1 + "  " + ZalroDex.Common.VirtLog._FncLine());
                                _D = 0;
                            }
                            if (_D != 0)
                            {
                                // The name must match pass one's format exactly, because the
                                // indexer throws ArgumentException when DtHistory has no such
                                // column.
                                drNext[string.Format("Proc#{0,0:d3}(SYS1)", j.Sel_PNo)] = _D;
                            }
                            if (!double.TryParse(j.Sel_Sys2, out _D))
                            {
                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.Dat, ZalroDex.Common.LogLevel.Error, "Sel_Sys2 of the History data is abnormal : \nSel_Sys2=" + j.Sel_Sys2 + "  " + ZalroDex.Common.VirtLog._FncLine());
                                _D = 0;
                            }
                            if (_D != 0)
                            {
                                drNext[string.Format("Proc#{0,0:d3}(SYS2)", j.Sel_PNo)] = _D;
                            }
                            if (!double.TryParse(j.Sel_Lpar, out _D))
                            {
                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.Dat, ZalroDex.Common.LogLevel.Error, "Sel_Lpar of the History data is abnormal : \nSel_Lpar=" + j.Sel_Lpar + "  " + ZalroDex.Common.VirtLog._FncLine());
                                _D = 0;
                            }
                            if (_D != 0)
                            {
                                drNext[string.Format("Proc#{0,0:d3}(LPAR)", j.Sel_PNo)] = _D;
                            }
                            if (!double.TryParse(j.Sel_Total, out _D))
                            {
                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.Dat, ZalroDex.Common.LogLevel.Error, "Sel_Total of the History data is abnormal : \nSel_Total=" + j.Sel_Total + "  " + ZalroDex.Common.VirtLog._FncLine());
                                _D = 0;
                            }
                            if (_D != 0)
                            {
                                drNext[string.Format("Proc#{0,0:d3}(TOTAL)", j.Sel_PNo)] = _D;
                            }
                            // EndEdit commits this processor's values before the row is used by
                            // the next record.
                            drNext.EndEdit();
                        }
                    }
                    finally
                    {
                        DtHistory.EndInit();
                        rwLockDtHistory.ReleaseWriterLock();
                    }
                }
            }
            // Only the last row looked up is checked. ItemArray[0] is the first column's value and
            // serves as its key for Find.
            if (drNext != null)
            {
                // ItemArray builds a new array of all the row's values, and only the first of them
                // is used.
                var drWk = DtHistory.Rows.Find(drNext.ItemArray[0]);
                if (drWk == null)
                {
                    // The row is added only when no row with that key is present.
                    DtHistory.BeginInit(); DtHistory.Rows.Add(drNext); DtHistory.EndInit();
                }

            }
        }
    }
}
