/*
 * Builds the history table's group columns and fills their values from one data structure, in four
 * passes over its physical-group and logical-group records. The first two passes add a double
 * column with default 0 for each group field that parses as a number and has no column yet. The
 * last two find the row already keyed by each record's timestamp and write values into those
 * columns. Every record is handled under the rwLockDtHistory writer lock, taken and released per
 * record. When _DoSleep is set, the thread parks in an infinite sleep until it is interrupted.
 */
using System;
using System.Data;
using System.Threading;
using ZalroDex.Common;
namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorManage
    {
        /// <summary>
        /// Only fills rows that already exist: a record whose timestamp has no row still adds
        /// columns, but no values. In every pass, group number 9999, a non-numeric group number or
        /// any number above 59 is skipped; negative numbers pass the check.
        /// </summary>
        private void LogViewRunGroup(StDataStruct stDataStruct)
        {
            double dUsed;
            int iGroupNo;
            string sDateVarType = "";
            // MaxValue means no row found yet. The column passes never change it; the write passes
            // set it to the timestamp of the last row found.
            DateTime dtPrvDateTime = DateTime.MaxValue;
            DateTime dtDateTime;
            System.Data.DataColumn dataColumn;
            // Column pass for physical groups. It must finish before the write passes, because
            // writing to a row by a column name that does not exist throws.
            foreach (StPhyGroup phyGroup in stDataStruct.phyGroup)
            {
                #region DATETIME取得
                // Date and time text are joined with a space and parsed under the current culture.
                // A record that fails is logged and skipped here, and again in its write pass, so
                // each bad record is logged twice.
                sDateVarType = phyGroup.GetDate + " " + phyGroup.GetTime;
                if (DateTime.TryParse(sDateVarType, out dtDateTime) == false)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : " + "\n" +
                        "Date=" + sDateVarType + "  " + VirtLog._FncLine());
                    continue;
                }
                #endregion  DATETIME取得
                // dtPrvDateTime is never updated in this pass, so with _DoSleep set the thread
                // blocks before every record whose time is anything but DateTime.MaxValue.
                if (_DoSleep && dtPrvDateTime != dtDateTime)
                {
                    try
                    {
                        // Blocks until another thread calls Interrupt on this thread. The
                        // interrupt exception is swallowed, and the record is then processed.
                        Thread.Sleep(Timeout.Infinite);
                    }
                    catch (System.Threading.ThreadInterruptedException) { }
                }
                DtHistory.BeginInit();
                // The writer lock covers one record only, so readers can get in between records.
                // AcquireWriterLock throws if LockToMSec passes without the lock being granted.
                rwLockDtHistory.AcquireWriterLock(MonitorManage.LockToMSec);
                try
                {
                    // A continue inside the try still runs the finally, so a skipped record also
                    // ends the init and releases the lock.
                    if (phyGroup.GroupNo == "9999") continue;
                    if (int.TryParse(phyGroup.GroupNo, out iGroupNo) == false) continue;
                    // The group number must parse as an int and be at most 59; "60" or "A1" is
                    // dropped.
                    if (59 < iGroupNo) continue;
                    #region PhyGroup
                    if (phyGroup.GroupCap != "")
                    {
                        // The column name is built from the GroupNo text as it stands, so "5" and
                        // "05" make two separate columns. The write pass must build the same text
                        // to reach the column.
                        string colamnName = string.Format("Group:{0,0:d2}(GROUP CAP)", phyGroup.GroupNo);
                        // dUsed only tests that the text parses, and its value is discarded. A
                        // column is added once, by the first record of that group whose field
                        // parses; later records find it through IndexOf.
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(phyGroup.GroupCap, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            // Default 0 fills any cell the write passes leave alone, so zero and
                            // unparsable values read as 0.
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    if (phyGroup.Used != "")
                    {
                        string colamnName = string.Format("Group:{0,0:d2}", phyGroup.GroupNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(phyGroup.Used, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    // The insufficiency columns are made like the others, but the write pass
                    // stores their values negated.
                    if (phyGroup.Insuff != "")
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(HSTINSUFF)", phyGroup.GroupNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(phyGroup.Insuff, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    if (phyGroup.GrpUsed != "")
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(USED)", phyGroup.GroupNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(phyGroup.GrpUsed, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    if (phyGroup.GrpInsuff != "")
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(INSUFF)", phyGroup.GroupNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(phyGroup.GrpInsuff, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    if (phyGroup.GrpCpuUsed != "")
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(CPU USED)", phyGroup.GroupNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(phyGroup.GrpCpuUsed, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    if (phyGroup.GrpCpuInsuff != "")
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(CPU INSUFF)", phyGroup.GroupNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(phyGroup.GrpCpuInsuff, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    #endregion PhyGroup
                }
                finally
                {
                    // Runs on every exit from the try, including each continue.
                    DtHistory.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            // Column pass for logical groups. It works like the physical pass but keys each column
            // on both group and LPAR numbers.
            foreach (StLogGroup logGroup in stDataStruct.logGroup)
            {
                #region DATETIME取得
                sDateVarType = logGroup.GetDate + " " + logGroup.GetTime;
                if (System.DateTime.TryParse(sDateVarType, out dtDateTime) == false)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : " + "\n" +
                        "Date=" + sDateVarType + "  " + VirtLog._FncLine());
                    continue;
                }
                #endregion  DATETIME取得
                if (_DoSleep && dtPrvDateTime != dtDateTime)
                {
                    try
                    {
                        Thread.Sleep(Timeout.Infinite);
                    }
                    catch (System.Threading.ThreadInterruptedException) { }
                }
                DtHistory.BeginInit();
                rwLockDtHistory.AcquireWriterLock(MonitorManage.LockToMSec);
                try
                {
                    if (logGroup.GroupNo == "9999") continue;
                    if (int.TryParse(logGroup.GroupNo, out iGroupNo) == false) continue;
                    if (59 < iGroupNo) continue;
                    // The LPAR number must also parse as an int. The result overwrites iGroupNo,
                    // but nothing after this reads it.
                    if (int.TryParse(logGroup.LparNo, out iGroupNo) == false) continue;
                    #region LogGroup
                    if (logGroup.GroupUsed != "")
                    {
                        // GroupNo "3" with LparNo "1" gives "Group:3 LPAR:1(Group RATE)"; the LPAR
                        // text, like the group text, is used unchanged.
                        string colamnName = string.Format("Group:{0,0:d2} LPAR:{1,0:d2}(Group RATE)", logGroup.GroupNo, logGroup.LparNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(logGroup.GroupUsed, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    if (logGroup.HstUsed != "")
                    {
                        string colamnName = string.Format("Group:{0,0:d2} LPAR:{1,0:d2}(SYSTEM)", logGroup.GroupNo, logGroup.LparNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(logGroup.HstUsed, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    if (logGroup.CpuUsed != "")
                    {
                        string colamnName = string.Format("Group:{0,0:d2} LPAR:{1,0:d2}(CPU USED)", logGroup.GroupNo, logGroup.LparNo);
                        if (DtHistory.Columns.IndexOf(colamnName) < 0 && double.TryParse(logGroup.CpuUsed, out dUsed))
                        {
                            dataColumn = new System.Data.DataColumn(colamnName, typeof(double));
                            dataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(dataColumn);
                        }
                    }
                    #endregion LogGroup
                }
                finally
                {
                    DtHistory.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }

            // Write passes. dataRow carries over between records, so records sharing a timestamp
            // write into one row.
            DataRow dataRow = null;
            // Reset so that the first parsed record of the list always triggers a row lookup.
            dtPrvDateTime = DateTime.MaxValue;
            foreach (StPhyGroup phyGroup in stDataStruct.phyGroup)
            {
                #region DATETIME取得
                sDateVarType = phyGroup.GetDate + " " + phyGroup.GetTime;
                if (DateTime.TryParse(sDateVarType, out dtDateTime) == false)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : " + "\n" +
                        "Date=" + sDateVarType + "  " + VirtLog._FncLine());
                    continue;
                }
                #endregion  DATETIME取得
                // Here dtPrvDateTime follows the last row found, so with _DoSleep set the thread
                // pauses once per new timestamp, not once per record.
                if (_DoSleep && dtPrvDateTime != dtDateTime)
                {
                    try
                    {
                        Thread.Sleep(Timeout.Infinite);
                    }
                    catch (System.Threading.ThreadInterruptedException) { }
                }
                DtHistory.BeginInit();
                rwLockDtHistory.AcquireWriterLock(MonitorManage.LockToMSec);
                try
                {
                    // The row is looked up only when the timestamp changes. Records at 10:00,
                    // 10:00 and 10:05 cause two Find calls.
                    if (dtPrvDateTime != dtDateTime)
                    {
                        // Rows.Find searches by primary key, so DtHistory must already be keyed by
                        // the timestamp alone; without a primary key it throws.
                        dataRow = DtHistory.Rows.Find(dtDateTime);
                        if (dataRow == null)
                        {
                            // No row for this time: dtPrvDateTime stays unchanged, so the next
                            // record with the same time searches again.
                            continue;
                        }
                        dtPrvDateTime = dtDateTime;
                    }
                    // The group filters run after the lookup, so a skipped group record still sets
                    // the current row and timestamp.
                    if (phyGroup.GroupNo == "9999") continue;
                    if (int.TryParse(phyGroup.GroupNo, out iGroupNo) == false) continue;
                    if (59 < iGroupNo) continue;
                    double dValue;
                    // The edit covers all fields of this one record; EndEdit below commits them
                    // together.
                    dataRow.BeginEdit();
                    #region PhyGroup
                    // Only nonzero values that parse are written. A zero or empty field leaves the
                    // cell at whatever it already holds.
                    if (double.TryParse(phyGroup.GroupCap, out dValue) && dValue != 0)
                    {
                        // The GroupNo string is formatted here, as in the column pass, so d2 does
                        // nothing: "05" gives "Group:05(GROUP CAP)".
                        string colamnName = string.Format("Group:{0,0:d2}(GROUP CAP)", phyGroup.GroupNo);
                        // Setting a cell by name throws when the column is missing. The column
                        // pass has added it whenever this same text parsed there.
                        dataRow[colamnName] = dValue;
                    }
                    if (double.TryParse(phyGroup.Used, out dValue) && dValue != 0)
                    {
                        string colamnName = string.Format("Group:{0,0:d2}", phyGroup.GroupNo);
                        dataRow[colamnName] = dValue;
                    }
                    if (double.TryParse(phyGroup.GrpUsed, out dValue) && dValue != 0)
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(USED)", phyGroup.GroupNo);
                        dataRow[colamnName] = dValue;
                    }
                    if (double.TryParse(phyGroup.Insuff, out dValue) && dValue != 0)
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(HSTINSUFF)", phyGroup.GroupNo);
                        // Insufficiency is stored as a negative number, for example "12.5" becomes
                        // -12.5, while usage stays positive.
                        dataRow[colamnName] = -dValue;
                    }
                    if (double.TryParse(phyGroup.GrpInsuff, out dValue) && dValue != 0)
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(INSUFF)", phyGroup.GroupNo);
                        dataRow[colamnName] = -dValue;
                    }
                    if (double.TryParse(phyGroup.GrpCpuUsed, out dValue) && dValue != 0)
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(CPU USED)", phyGroup.GroupNo);
                        dataRow[colamnName] = dValue;
                    }
                    // Unlike the other fields, zero is also written here; "0" stores -0.0, which
                    // compares equal to 0.
                    if (double.TryParse(phyGroup.GrpCpuInsuff, out dValue))
                    {
                        string colamnName = string.Format("Group:{0,0:d2}(CPU INSUFF)", phyGroup.GroupNo);
                        dataRow[colamnName] = -dValue;
                    }
                    #endregion PhyGroup
                    // Commits this record's cells to the row before the finally releases the lock.
                    dataRow.EndEdit();
                }
                finally
                {
                    DtHistory.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }

            dataRow = null;
            dtPrvDateTime = DateTime.MaxValue;
            // Write pass for logical groups, mirroring the physical pass with its own reset of the
            // row and timestamp.
            foreach (StLogGroup logGroup in stDataStruct.logGroup)
            {
                #region DATETIME取得
                sDateVarType = logGroup.GetDate + " " + logGroup.GetTime;
                if (DateTime.TryParse(sDateVarType, out dtDateTime) == false)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : " + "\n" +
                        "Date=" + sDateVarType + "  " + VirtLog._FncLine());
                    continue;
                }
                #endregion  DATETIME取得
                if (_DoSleep && dtPrvDateTime != dtDateTime)
                {
                    try
                    {
                        Thread.Sleep(Timeout.Infinite);
                    }
                    catch (System.Threading.ThreadInterruptedException) { }
                }
                DtHistory.BeginInit();
                rwLockDtHistory.AcquireWriterLock(MonitorManage.LockToMSec);
                try
                {
                    // Same cached lookup as the physical pass; a timestamp with no row skips its
                    // records without changing dtPrvDateTime.
                    if (dtPrvDateTime != dtDateTime)
                    {
                        dataRow = DtHistory.Rows.Find(dtDateTime);
                        if (dataRow == null)
                        {
                            continue;
                        }
                        dtPrvDateTime = dtDateTime;
                    }
                    if (logGroup.GroupNo == "9999") continue;
                    if (int.TryParse(logGroup.GroupNo, out iGroupNo) == false) continue;
                    if (59 < iGroupNo) continue;
                    // Records whose LPAR number does not parse are dropped here too, matching the
                    // column pass, so every name written below was created there.
                    if (int.TryParse(logGroup.LparNo, out iGroupNo) == false) continue;
                    double dValue;
                    dataRow.BeginEdit();
                    #region LogGroup
                    // Logical-group values are written positive. Zero and unparsable fields are
                    // left untouched.
                    if (double.TryParse(logGroup.GroupUsed, out dValue) && dValue != 0)
                    {
                        string colamnName = string.Format("Group:{0,0:d2} LPAR:{1,0:d2}(Group RATE)", logGroup.GroupNo, logGroup.LparNo);
                        dataRow[colamnName] = dValue;
                    }
                    if (double.TryParse(logGroup.HstUsed, out dValue) && dValue != 0)
                    {
                        string colamnName = string.Format("Group:{0,0:d2} LPAR:{1,0:d2}(SYSTEM)", logGroup.GroupNo, logGroup.LparNo);
                        dataRow[colamnName] = dValue;
                    }
                    if (double.TryParse(logGroup.CpuUsed, out dValue) && dValue != 0)
                    {
                        string colamnName = string.Format("Group:{0,0:d2} LPAR:{1,0:d2}(CPU USED)", logGroup.GroupNo, logGroup.LparNo);
                        dataRow[colamnName] = dValue;
                    }
                    #endregion LogGroup
                    // Ends the edit begun above, once all three fields of this record are set.
                    dataRow.EndEdit();
                }
                finally
                {
                    // Each record ends its init and releases the writer lock before the next
                    // record is read.
                    DtHistory.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
        }
    }
}
