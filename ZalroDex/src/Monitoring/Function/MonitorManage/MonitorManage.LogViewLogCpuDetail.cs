using System;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
  public partial class MonitorManage
  {
    /// <summary>
    /// Turns the CPU detail records in stDataStruct into two history tables per partition, both
    /// keyed by LparNo. dicHistUsedFast gets the count and time columns, and dicHistAvePerFast gets
    /// the usage, percentage and average columns. The first pass only adds the columns each
    /// partition needs. The second pass fills one row per partition group, keyed by the parsed
    /// sample time. Columns must exist before values are written, so the passes cannot be merged
    /// without checking for each column on every assignment.
    /// </summary>
    private void LogViewRunLogCpuDetail(MonitorManage.StDataStruct stDataStruct)
    {
      double result;
      int num1 = 0;
      string s1 = "";
      DateTime result1;
      // dateTime1 is never reassigned in this method, so it stays DateTime.MaxValue. While
      // _DoSleep is set, every record whose date parses therefore meets the pause condition.
      DateTime dateTime1 = DateTime.MaxValue;
      foreach (MonitorManage.StLogCpuDet logCpuDet in stDataStruct.logCpuDet)
      {
        // The date and time arrive as separate strings. They are joined with a space so
        // DateTime.TryParse can read them under the current culture. If either part is malformed,
        // the record is logged and skipped, and no table is created for it.
        s1 = logCpuDet.GetDate + " " + logCpuDet.GetTime;
        if (!DateTime.TryParse(s1, out result1))
        {
          ZalroDex.Common.VirtLog.Trace(Common.LogType.Dat, Common.LogLevel.Error, "Date of the History data is abnormal : \nDate=" + s1 + "  " + Common.VirtLog._FncLine());
        }
        else
        {
          // Thread.Sleep(-1) waits with no timeout. The thread stays blocked until another thread
          // calls Interrupt on it. The ThreadInterruptedException raised by that call is the
          // wake-up signal, so it is caught and ignored and the record is processed.
          if (this._DoSleep && dateTime1 != result1)
          {
            try
            {
              System.Threading.Thread.Sleep(-1);
            }
            catch (System.Threading.ThreadInterruptedException ex)
            {
            }
          }
          System.Data.DataTable dataTable1;
          // Each partition owns its own table, created on first sight. This happens before the
          // partition filter below, so a partition that is later skipped still gets an empty table
          // in both dictionaries.
          if (this.dicHistUsedFast.ContainsKey(logCpuDet.LparNo))
          {
            dataTable1 = this.dicHistUsedFast[logCpuDet.LparNo];
          }
          else
          {
            // Copy() takes the template's schema and rows, so every partition starts from the same
            // base columns, including "Time". Both dictionaries are seeded from the same template.
            dataTable1 = this.DtHistoryCpuLogFast.Copy();
            this.dicHistUsedFast.Add(logCpuDet.LparNo, dataTable1);
          }
          System.Data.DataTable dataTable2;
          if (this.dicHistAvePerFast.ContainsKey(logCpuDet.LparNo))
          {
            dataTable2 = this.dicHistAvePerFast[logCpuDet.LparNo];
          }
          else
          {
            dataTable2 = this.DtHistoryCpuLogFast.Copy();
            this.dicHistAvePerFast.Add(logCpuDet.LparNo, dataTable2);
          }
          // BeginInit and EndInit bracket the column additions for this record. EndInit runs in
          // the finally block, so it still runs when a record is skipped with continue.
          dataTable1.BeginInit();
          dataTable2.BeginInit();
          // AcquireWriterLock sits outside the try block on purpose. If it times out after
          // LockToMSec it throws ApplicationException, and then ReleaseWriterLock must not run
          // because the lock is not held. Moving the call inside the try would attempt to release
          // a lock that was never taken.
          this.rwLockDtHistory.AcquireWriterLock(LockToMSec);
          try
          {
            // A record is accepted only when LparNo is not "0" or "0000", parses as an int no
            // greater than 60, and LProc parses as an int. The number parsed from LparNo is only
            // checked and then discarded. Column names still use the original strings, so "05" and
            // "5" produce different columns. A continue here still runs the finally block, which
            // ends init and releases the lock.
            if (!(logCpuDet.LparNo != "0") || !(logCpuDet.LparNo != "0000") || (!int.TryParse(logCpuDet.LparNo, out num1) || num1 > 60) || !int.TryParse(logCpuDet.LProc, out num1))
              continue;
            // Each block below follows the same rule. An empty field adds no column. A field is
            // checked only while its column is missing. If the first value seen does not parse as
            // a double, continue skips every later field of this record, including fields for the
            // other table. A later record with a parsable value can still add the column.
            if (logCpuDet.MM1 != "")
            {
              // The format specifier d2 has no effect on a string argument, and an alignment of 0
              // adds no padding. For example, LparNo "5" and LProc "3" produce "LPAR:5
              // PROC:3(X_MM1)". The second pass builds the same prefix with the same format, and
              // the names must match exactly or the row assignment will not find the column.
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_MM1)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.MM1, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                // A default of 0 means that counters missing from a sample read as zero in new
                // rows instead of DBNull, so charts get a number for every time point.
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.MM2 != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_MM2)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.MM2, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.MM3 != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_MM3)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.MM3, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.IOP != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_IOP)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.IOP, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.IPI != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_IPI)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.IPI, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.EXTG != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EXTG)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EXTG, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.EXTH != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EXTH)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EXTH, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.HALT1 != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_HALT1)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.HALT1, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.HALT2 != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_HALT2)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.HALT2, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.OTH != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_OTH)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.OTH, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.CPUID != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_CPUID)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.CPUID, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.EXCEPT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EXCEPT)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EXCEPT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.EXTINT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EXTINT)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EXTINT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.MSR != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_MSR)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.MSR, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.VMCALL != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_VMCALL)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.VMCALL, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.VMX != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_VMX)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.VMX, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.EPT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EPT)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EPT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            // From here on the target alternates between tables. Usage, PER and AVE columns go to
            // dataTable2, and count and TC columns go to dataTable1. The second pass must write
            // each value to the table whose column was created here.
            if (logCpuDet.XUSED != "")
            {
              // The suffix "X_USED" differs from the field name XUSED. The second pass builds its
              // name from this suffix.
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_USED)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.XUSED, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.GUSED != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(G_USED)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.GUSED, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.VTXUSED != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(VTX_USED)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.VTXUSED, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_CNT != "")
            {
              // The suffixes in this group drop the "_CNT" part of the field name. For example,
              // X_FAST_CNT becomes "(X_FAST)" and X_FAST_TC becomes "(X_FASTTC)". The second pass
              // repeats these suffixes exactly.
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_CNT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FASTTC)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TC, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FASTPER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_PER, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FASTAVE)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_AVE, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_TIMER_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_TIMER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TIMER_CNT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_TIMER_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_TIMERPER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TIMER_PER, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_TIMER_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_TIMERTC)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TIMER_TC, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_TIMER_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_TIMERAVE)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TIMER_AVE, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_NIC_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_NIC)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_NIC_CNT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_NIC_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_NICPER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_NIC_PER, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_NIC_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_NICTC)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_NIC_TC, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_NIC_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_NICAVE)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_NIC_AVE, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_HBA_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_HBA)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_HBA_CNT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_HBA_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_HBAPER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_HBA_PER, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_HBA_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_HBATC)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_HBA_TC, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_HBA_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_HBAAVE)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_HBA_AVE, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_IPI_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_IPI)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_IPI_CNT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_IPI_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_IPIPER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_IPI_PER, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_IPI_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_IPITC)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_IPI_TC, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_IPI_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_IPIAVE)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_IPI_AVE, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_WINI_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_WINI)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_WINI_CNT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_WINI_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_WINIPER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_WINI_PER, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_WINI_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_WINITC)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_WINI_TC, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_WINI_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_WINIAVE)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_WINI_AVE, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_OTHER_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_OTHER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_OTHER_CNT, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_OTHER_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_OTHERPER)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_OTHER_PER, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_OTHER_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_OTHERTC)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable1.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_OTHER_TC, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable1.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_OTHER_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_OTHERAVE)", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
              if (dataTable2.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_OTHER_AVE, out result))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = (object) 0;
                dataTable2.Columns.Add(column);
              }
            }
          }
          finally
          {
            // EndInit runs here for every record that reached the try block, including records
            // that were skipped, so BeginInit and EndInit always come in pairs in this pass.
            dataTable1.EndInit();
            dataTable2.EndInit();
            this.rwLockDtHistory.ReleaseWriterLock();
          }
        }
      }
      // dataRow1 and dataRow2 hold the rows currently being filled, which may be new and not yet
      // added to their tables. They persist across iterations so that consecutive records for the
      // same partition write into one row.
      System.Data.DataRow dataRow1 = (System.Data.DataRow) null;
      System.Data.DataRow dataRow2 = (System.Data.DataRow) null;
      // dateTime2 is never reassigned here, so the pause below works the same way as in the first
      // pass.
      DateTime dateTime2 = DateTime.MaxValue;
      // str1 holds the LparNo of the current group and decides when a new row is started. s2 names
      // the partition that owns the pending rows, so they are committed to the right tables.
      string str1 = "";
      string s2 = "";
      DateTime dateTime3 = DateTime.MinValue;
      foreach (MonitorManage.StLogCpuDet logCpuDet in stDataStruct.logCpuDet)
      {
        // s2 is seeded from the first record so the dictionary lookups for pending rows never use
        // an empty key. Those lookups run only after dataRow1 or dataRow2 has been set, and by
        // then s2 has been set to a real LparNo.
        if (string.IsNullOrEmpty(s2))
          s2 = logCpuDet.LparNo;
        s1 = logCpuDet.GetDate + " " + logCpuDet.GetTime;
        if (!DateTime.TryParse(s1, out result1))
        {
          ZalroDex.Common.VirtLog.Trace(Common.LogType.Dat, Common.LogLevel.Error, "Date of the History data is abnormal : \nDate=" + s1 + "  " + Common.VirtLog._FncLine());
        }
        else
        {
          // Thread.Sleep(-1) blocks until another thread interrupts this one. The interrupt
          // exception is the resume signal, not an error.
          if (this._DoSleep && dateTime2 != result1)
          {
            try
            {
              System.Threading.Thread.Sleep(-1);
            }
            catch (System.Threading.ThreadInterruptedException ex)
            {
            }
          }
          string lparNo = logCpuDet.LparNo;
          System.Data.DataTable dataTable1 = (System.Data.DataTable) null;
          System.Data.DataTable dataTable2 = (System.Data.DataTable) null;
          // The table lookup repeats the first pass so that a record whose date parses here always
          // has both tables, even if the first pass handled it differently.
          if (this.dicHistUsedFast.ContainsKey(logCpuDet.LparNo))
          {
            dataTable1 = this.dicHistUsedFast[logCpuDet.LparNo];
          }
          else
          {
            dataTable1 = this.DtHistoryCpuLogFast.Copy();
            this.dicHistUsedFast.Add(logCpuDet.LparNo, dataTable1);
          }
          if (this.dicHistAvePerFast.ContainsKey(logCpuDet.LparNo))
          {
            dataTable2 = this.dicHistAvePerFast[logCpuDet.LparNo];
          }
          else
          {
            dataTable2 = this.DtHistoryCpuLogFast.Copy();
            this.dicHistAvePerFast.Add(logCpuDet.LparNo, dataTable2);
          }
          dataTable1.BeginInit();
          dataTable2.BeginInit();
          // This lock acquisition is also outside the try block. A timeout throws before the try
          // block, so the finally block never releases a lock that is not held.
          this.rwLockDtHistory.AcquireWriterLock(LockToMSec);
          try
          {
            // A group boundary is a change of LparNo or sample time between consecutive records. The rows of the
            // previous group are committed first, and then rows for the new partition are looked
            // up or created at this record's time. Records are expected to arrive grouped by
            // partition. If a partition appears again later with the same time, Find returns its
            // existing row.
            if (str1 != lparNo || dateTime3 != result1)
            {
              if (dataRow1 != null)
              {
                // Rows.Find needs a primary key on the template's table, or it throws
                // MissingPrimaryKeyException. ItemArray[0] is taken as the key value, so "Time"
                // must stay the first column. The check for an existing row prevents adding a row
                // that Find returned. Adding a row that is already in a table throws, and adding a
                // second row with the same key breaks the key constraint.
                if (this.dicHistUsedFast[s2].Rows.Find(dataRow1.ItemArray[0]) == null)
                  this.dicHistUsedFast[s2].Rows.Add(dataRow1);
              }
              if (dataRow2 != null)
              {
                if (this.dicHistAvePerFast[s2].Rows.Find(dataRow2.ItemArray[0]) == null)
                  this.dicHistAvePerFast[s2].Rows.Add(dataRow2);
              }
              // A row that already exists for this time is reused, so a repeated sample time
              // updates that row in place instead of adding a duplicate.
              if (dataTable1.Rows.Find((object) result1) == null)
              {
                dataRow1 = dataTable1.NewRow();
                // "Time" is the key that Find uses, both later in this method and on later calls.
                dataRow1["Time"] = (object) result1;
              }
              else
                dataRow1 = dataTable1.Rows.Find((object) result1);
              if (dataTable2.Rows.Find((object) result1) == null)
              {
                dataRow2 = dataTable2.NewRow();
                dataRow2["Time"] = (object) result1;
              }
              else
                dataRow2 = dataTable2.Rows.Find((object) result1);
              str1 = lparNo;
              s2 = lparNo;
              dateTime3 = result1;
            }
            // This is the same partition filter as in the first pass. It runs after the group
            // handling, so a rejected record can still start a group and create a row. The
            // continue skips BeginEdit and EndEdit for this record, while the lock is still
            // released in the finally block.
            if (!(logCpuDet.LparNo != "0") || !(logCpuDet.LparNo != "0000") || (!int.TryParse(logCpuDet.LparNo, out num1) || num1 > 60) || !int.TryParse(logCpuDet.LProc, out num1))
              continue;
            // This prefix must match the column names from the first pass character for character.
            // For example, LparNo "12" and LProc "7" give "LPAR:12 PROC:7".
            string str2 = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}", (object) logCpuDet.LparNo, (object) logCpuDet.LProc);
            // BeginEdit and EndEdit collect the many assignments below into one edit per row, so
            // each row changes once per record instead of once for each column.
            dataRow1.BeginEdit();
            dataRow2.BeginEdit();
            // Values that fail to parse or equal zero are not written. A new row keeps the column
            // default of 0. An existing row keeps the value it already had, so a zero in a later
            // record for the same time does not clear an earlier nonzero value.
            if (double.TryParse(logCpuDet.MM1, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_MM1)";
              // The string is converted back to double by the double column. ToString("0") rounds
              // to a whole number, so 12.6 is stored as 13 and 12.4 as 12. The string depends on
              // the current culture, and the column converts it back in the same thread.
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.MM2, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_MM2)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.MM3, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_MM3)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.IOP, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_IOP)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.IPI, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_IPI)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.EXTG, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_EXTG)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.EXTH, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_EXTH)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.HALT1, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_HALT1)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.HALT2, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_HALT2)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.OTH, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_OTH)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.CPUID, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_CPUID)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.EXCEPT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_EXCEPT)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.EXTINT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_EXTINT)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.MSR, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_MSR)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.VMCALL, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_VMCALL)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.VMX, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_VMX)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.EPT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_EPT)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.X_FAST_CNT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.X_FAST_TC, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FASTTC)";
              dataRow1[str3] = (object) result.ToString("0");
            }
            // From here on, the count and time fields for timer, NIC, HBA, IPI, WINI and other are
            // stored as the full double without rounding. This differs from X_FAST and X_FASTTC
            // above, which are rounded to whole numbers.
            if (double.TryParse(logCpuDet.X_FAST_TIMER_CNT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_TIMER)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_TIMER_TC, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_TIMERTC)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_NIC_CNT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_NIC)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_NIC_TC, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_NICTC)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_HBA_CNT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_HBA)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_HBA_TC, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_HBATC)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_IPI_CNT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_IPI)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_IPI_TC, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_IPITC)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_WINI_CNT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_WINI)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_WINI_TC, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_WINITC)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_OTHER_CNT, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_OTHER)";
              dataRow1[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_OTHER_TC, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_OTHERTC)";
              dataRow1[str3] = (object) result;
            }
            // The usage values are rounded to two decimals before they are stored. For example,
            // 45.678 is stored as 45.68 and 0.004 as 0.00, which is 0 in the column.
            if (double.TryParse(logCpuDet.XUSED, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_USED)";
              dataRow2[str3] = (object) result.ToString("0.00");
            }
            if (double.TryParse(logCpuDet.GUSED, out result) && result != 0.0)
            {
              string str3 = str2 + "(G_USED)";
              dataRow2[str3] = (object) result.ToString("0.00");
            }
            if (double.TryParse(logCpuDet.VTXUSED, out result) && result != 0.0)
            {
              string str3 = str2 + "(VTX_USED)";
              dataRow2[str3] = (object) result.ToString("0.00");
            }
            // X_FASTPER is rounded to a whole number, so 7.5 is stored as 8. The other PER and AVE
            // values below are stored unrounded.
            if (double.TryParse(logCpuDet.X_FAST_PER, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FASTPER)";
              dataRow2[str3] = (object) result.ToString("0");
            }
            if (double.TryParse(logCpuDet.X_FAST_AVE, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FASTAVE)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_TIMER_PER, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_TIMERPER)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_TIMER_AVE, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_TIMERAVE)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_NIC_PER, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_NICPER)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_NIC_AVE, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_NICAVE)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_HBA_PER, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_HBAPER)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_HBA_AVE, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_HBAAVE)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_IPI_PER, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_IPIPER)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_IPI_AVE, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_IPIAVE)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_WINI_PER, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_WINIPER)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_WINI_AVE, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_WINIAVE)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_OTHER_PER, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_OTHERPER)";
              dataRow2[str3] = (object) result;
            }
            if (double.TryParse(logCpuDet.X_FAST_OTHER_AVE, out result) && result != 0.0)
            {
              string str3 = str2 + "(X_FAST_OTHERAVE)";
              dataRow2[str3] = (object) result;
            }
            // EndEdit commits the values to a row that is already in its table. For a new row, the
            // values stay in the row and it joins its table only when a later change of LparNo or
            // time, or the end of the data, triggers an Add.
            dataRow1.EndEdit();
            dataRow2.EndEdit();
          }
          finally
          {
            // Only the writer lock is released here. The BeginInit calls of this pass have no
            // matching EndInit in this method.
            this.rwLockDtHistory.ReleaseWriterLock();
          }
        }
      }
      if (dataRow1 != null || dataRow2 != null)
      {
        this.rwLockDtHistory.AcquireWriterLock(LockToMSec);
        try
        {
          if (dataRow1 != null && this.dicHistUsedFast[s2].Rows.Find(dataRow1.ItemArray[0]) == null)
            this.dicHistUsedFast[s2].Rows.Add(dataRow1);
          if (dataRow2 != null && this.dicHistAvePerFast[s2].Rows.Find(dataRow2.ItemArray[0]) == null)
            this.dicHistAvePerFast[s2].Rows.Add(dataRow2);
        }
        finally
        {
          this.rwLockDtHistory.ReleaseWriterLock();
        }
      }
    }
  }
}
