/*
 * Builds a wide history table from detail records, with one row per timestamp and one double
 * column per processor and category (NIC, HBA, USB, IPI, TIM, OTH). The method walks the record
 * list twice. The first pass adds any missing columns and the second fills rows, so every column a
 * value is written to already exists. Both passes take the shared writer lock on DtHistoryCpuFast
 * for each record. With _DoSleep set, they park the thread in an infinite sleep that only an
 * interrupt from another thread ends.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Threading;

using ZalroDex.Common;


namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorManage
    {
        /// <summary>
        /// Records with the same timestamp that sit next to each other in phyCpuDet merge into one
        /// row. A row is added only when its first-column value is not already in the table, so a
        /// later, non-adjacent group with an existing timestamp is dropped.
        /// </summary>
        private void LogViewRunPhyCpuDetail(StDataStruct stDataStruct)
        {
            // First pass: it changes the schema only and touches no row.
            foreach (StPhyCpuDet cpudet in stDataStruct.phyCpuDet)
            {
                // Date and time are joined with a space and parsed with the current culture. A
                // record that fails is logged and left out of both passes, because the second pass
                // parses the same way.
                string dstr = cpudet.GetDate + " " + cpudet.GetTime;
                DateTime recdatetime;

                if (DateTime.TryParse(dstr, out recdatetime) == false)
                {
                    VirtLog.Trace(LogType.Dat
                        , LogLevel.Error
                        , "Date of the History data is abnormal : \nDate=" + dstr + "  " + VirtLog._FncLine());
                    continue;
                }

                var dtmtemp = DateTime.MaxValue;
                // dtmtemp is always DateTime.MaxValue here, so with _DoSleep set the thread waits
                // once per record unless the parsed time is exactly MaxValue.
                if (_DoSleep && dtmtemp != recdatetime)
                {
                    try
                    {
                        // Sleep(Infinite) returns only when another thread calls Interrupt on this
                        // one; the ThreadInterruptedException is swallowed and processing resumes.
                        Thread.Sleep(Timeout.Infinite);
                    }
                    catch (ThreadInterruptedException) { }
                }

                DtHistoryCpuFast.BeginInit();
                // AcquireWriterLock throws ApplicationException if LockToMSec elapses first. For
                // every record that gets the lock, the finally releases it and calls EndInit.
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try
                {
                    // Setting of column of a DataTable
                    //
                    //-------  Time     Proc1(NIC)    Proc2(NIC) ... ProcN(NIC)  Proc1(HBA) ...
                    //-------  0000/00/00 00:00:00      0            0              0       0

                    DataColumn colwk;
                    string colName;
                    double dwk;

                    // Each of the six categories follows the same rule: a column is created only
                    // when the field is non-empty, parses as a double and no column with that name
                    // exists yet, so repeat records for the same processor add nothing.
                    if (cpudet.NIC != "")
                    {
                        // nicusage
                        colName = string.Format("Proc#{0,0:d3}(I_NIC)", cpudet.PProc);
                        // The {0,0:d3} format pads the processor number to three digits, so PProc
                        // 7 gives the column name Proc#007(I_NIC).
                        if (DtHistoryCpuFast.Columns.IndexOf(colName) < 0 && double.TryParse(cpudet.NIC, out dwk))
                        {
                            if (double.TryParse(cpudet.NIC, out dwk) == false)
                            {
                                continue;
                            }
                            colwk = new DataColumn(colName, typeof(double));
                            // DefaultValue 0 makes rows created later with NewRow start at 0 in
                            // this column, which is what a processor with no reading or a zero
                            // reading ends up showing.
                            colwk.DefaultValue = 0;
                            DtHistoryCpuFast.Columns.Add(colwk);
                        }
                    }

                    if (cpudet.HBA != "")
                    {
                        // hbausage
                        colName = string.Format("Proc#{0,0:d3}(I_HBA)", cpudet.PProc);
                        if (DtHistoryCpuFast.Columns.IndexOf(colName) < 0 && double.TryParse(cpudet.HBA, out dwk))
                        {
                            if (double.TryParse(cpudet.HBA, out dwk) == false)
                            {
                                continue;
                            }
                            colwk = new DataColumn(colName, typeof(double));
                            colwk.DefaultValue = 0;
                            DtHistoryCpuFast.Columns.Add(colwk);
                        }
                    }

                    if (cpudet.USB != "")
                    {
                        // usbusage
                        colName = string.Format("Proc#{0,0:d3}(I_USB)", cpudet.PProc);
                        if (DtHistoryCpuFast.Columns.IndexOf(colName) < 0 && double.TryParse(cpudet.USB, out dwk))
                        {
                            if (double.TryParse(cpudet.USB, out dwk) == false)
                            {
                                continue;
                            }
                            colwk = new DataColumn(colName, typeof(double));
                            colwk.DefaultValue = 0;
                            DtHistoryCpuFast.Columns.Add(colwk);
                        }
                    }

                    if (cpudet.IPI != "")
                    {
                        // ipiusage
                        colName = string.Format("Proc#{0,0:d3}(I_IPI)", cpudet.PProc);
                        if (DtHistoryCpuFast.Columns.IndexOf(colName) < 0 && double.TryParse(cpudet.IPI, out dwk))
                        {
                            if (double.TryParse(cpudet.IPI, out dwk) == false)
                            {
                                continue;
                            }
                            colwk = new DataColumn(colName, typeof(double));
                            colwk.DefaultValue = 0;
                            DtHistoryCpuFast.Columns.Add(colwk);
                        }
                    }

                    if (cpudet.TIM != "")
                    {
                        // timusage
                        colName = string.Format("Proc#{0,0:d3}(I_TIM)", cpudet.PProc);
                        if (DtHistoryCpuFast.Columns.IndexOf(colName) < 0 && double.TryParse(cpudet.TIM, out dwk))
                        {
                            if (double.TryParse(cpudet.TIM, out dwk) == false)
                            {
                                continue;
                            }
                            colwk = new DataColumn(colName, typeof(double));
                            colwk.DefaultValue = 0;
                            DtHistoryCpuFast.Columns.Add(colwk);
                        }
                    }
                    if (cpudet.OTH != "")
                    {
                        // othusage
                        colName = string.Format("Proc#{0,0:d3}(I_OTH)", cpudet.PProc);
                        // Here the parse test sits only inside, so a non-empty OTH value that does
                        // not parse reaches continue. That ends work on this record and moves to
                        // the next one, and the finally still runs.
                        if (DtHistoryCpuFast.Columns.IndexOf(colName) < 0)
                        {
                            if (double.TryParse(cpudet.OTH, out dwk) == false)
                            {
                                continue;
                            }
                            colwk = new DataColumn(colName, typeof(double));
                            colwk.DefaultValue = 0;
                            DtHistoryCpuFast.Columns.Add(colwk);
                        }
                    }
                }
                finally
                {
                    // EndInit and the lock release run even when continue leaves the try block
                    // early.
                    DtHistoryCpuFast.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            // Setting of a data-item of a DataTable
            {
                // rowwk holds the row being built for the current timestamp and dtmtemp holds its
                // time. MaxValue means no row yet, so the first parsed record starts one unless it
                // parses to MaxValue itself.
                DataRow rowwk = null;
                var dtmtemp = DateTime.MaxValue;
                foreach (StPhyCpuDet cpudet in stDataStruct.phyCpuDet)
                {
                    string dstr = cpudet.GetDate + " " + cpudet.GetTime;
                    DateTime recdatetime;

                    if (DateTime.TryParse(dstr, out recdatetime) == false)
                    {
                        VirtLog.Trace(LogType.Dat
                            , LogLevel.Error
                            , "Date of the History data is abnormal : \nDate=" + dstr + "  " + VirtLog._FncLine());
                        continue;
                    }

                    // Unlike the first pass, the wait happens only when the timestamp changes, so
                    // a group of records sharing one time costs one wait instead of one per
                    // record.
                    if (_DoSleep && dtmtemp != recdatetime)
                    {
                        try
                        {
                            Thread.Sleep(Timeout.Infinite);
                        }
                        catch (ThreadInterruptedException) { }
                    }

                    DtHistoryCpuFast.BeginInit();
                    rwLockDtHistory.AcquireWriterLock(LockToMSec);
                    try
                    {
                        // A new timestamp closes the previous row, which is added unless its key
                        // is already present, and then a fresh row is started. Example: times
                        // 10:00, 10:00, 10:01 build one row for 10:00, commit it on the third
                        // record and start the 10:01 row.
                        if (dtmtemp != recdatetime)
                        {
                            if (rowwk != null)
                            {
                                // Rows.Find looks up by the table's primary key, so the table must
                                // have one set or Find throws.
                                DataRow rowtemp = DtHistoryCpuFast.Rows.Find(rowwk.ItemArray[0]);
                                if (rowtemp == null)
                                {
                                    DtHistoryCpuFast.Rows.Add(rowwk);
                                }
                            }

                            // NewRow creates a detached row holding every column's default, so a
                            // category never written stays 0.
                            rowwk = DtHistoryCpuFast.NewRow();
                            rowwk["Time"] = recdatetime;
                            dtmtemp = recdatetime;
                        }

                        string colname;
                        double dwk;

                        // colname is only the processor prefix. The category suffix added below
                        // must match the names the first pass built, or the indexer throws for an
                        // unknown column.
                        colname = string.Format("Proc#{0,0:d3}", cpudet.PProc);
                        rowwk.BeginEdit();

                        // Zero and unparsable values are skipped and keep the default 0. Nonzero
                        // values are rounded to whole numbers by the "0" format and the string is
                        // converted back into the double column: NIC "12.6" becomes "13" and is
                        // stored as 13.
                        if (double.TryParse(cpudet.NIC, out dwk) && dwk != 0)
                        {
                            string colwkname = colname + "(I_NIC)";
                            rowwk[colwkname] = dwk.ToString("0");
                        }

                        if (double.TryParse(cpudet.HBA, out dwk) && dwk != 0)
                        {
                            string colwkname = colname + "(I_HBA)";
                            rowwk[colwkname] = dwk.ToString("0");
                        }

                        if (double.TryParse(cpudet.USB, out dwk) && dwk != 0)
                        {
                            string colwkname = colname + "(I_USB)";
                            rowwk[colwkname] = dwk.ToString("0");
                        }

                        if (double.TryParse(cpudet.IPI, out dwk) && dwk != 0)
                        {
                            string colwkname = colname + "(I_IPI)";
                            rowwk[colwkname] = dwk.ToString("0");
                        }

                        if (double.TryParse(cpudet.TIM, out dwk) && dwk != 0)
                        {
                            string colwkname = colname + "(I_TIM)";
                            rowwk[colwkname] = dwk.ToString("0");
                        }
                        if (double.TryParse(cpudet.OTH, out dwk) && dwk != 0)
                        {
                            string colwkname = colname + "(I_OTH)";
                            rowwk[colwkname] = dwk.ToString("0");
                        }

                        // EndEdit commits the field changes on the detached row. The row joins the
                        // table only when a later timestamp commits it or when the final add after
                        // the loop does.
                        rowwk.EndEdit();
                    }
                    finally
                    {
                        DtHistoryCpuFast.EndInit();
                        rwLockDtHistory.ReleaseWriterLock();
                    }
                }

                // The last row is committed after the loop, because the loop only commits a row
                // when a later timestamp replaces it. This add happens under BeginInit and the
                // writer lock.
                if (rowwk != null)
                {
                    rwLockDtHistory.AcquireWriterLock(LockToMSec);
                    try
                    {
                        // This is the same key check as in the loop, so a timestamp already in the
                        // table keeps its existing row and the values gathered here are discarded.
                        var rowtemp = DtHistoryCpuFast.Rows.Find(rowwk.ItemArray[0]);
                        if (rowtemp == null)
                        {
                            DtHistoryCpuFast.BeginInit();
                            DtHistoryCpuFast.Rows.Add(rowwk);
                            DtHistoryCpuFast.EndInit();
                        }
                    }
                    finally
                    {
                        rwLockDtHistory.ReleaseWriterLock();
                    }
                }
            }
        }
    }
}
