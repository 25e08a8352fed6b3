/*
 * Turns the CPU detail records in a StDataStruct into history tables, with one pair of DataTables
 * per partition number (LparNo) held in dicHistUsedFast and dicHistAvePerFast. Each pair starts as
 * a copy of DtHistoryCpuLogFast. A first pass over the records adds any missing "LPAR:x
 * PROC:y(...)" double columns. A second pass then groups consecutive records by LparNo and sample
 * time and fills one row per group in each table, adding new rows once the group ends. Both passes
 * change the shared tables only while holding rwLockDtHistory as writer, and both can block while
 * _DoSleep is set.
 */
using System;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
  public partial class MonitorManage
  {
    /// <summary>
    /// Walks stDataStruct.logCpuDet twice, and the order matters: the second pass writes through
    /// the row indexer by column name, so each column it writes must already have been created by
    /// the first pass. Count, TC and interrupt-type values go to the partition's usedTable, while
    /// usage, PER and AVE values go to its avePerTable. Records are taken in list order, and
    /// grouping in the second pass depends on that order.
    /// </summary>
    private void LogViewRunLogCpuDetail(MonitorManage.StDataStruct stDataStruct)
    {
      // In the first pass fieldValue is only a parse check before a column is created, and the
      // parsed number is thrown away. In the second pass it holds the value actually written into
      // the row.
      double fieldValue;
      // Receives the parsed LparNo and then the parsed LProc in the same filter expression, so
      // after the filter it holds the processor number, not the partition number.
      int parsedNumber = 0;
      string dateTimeText = "";
      DateTime sampleTime;
      // columnPassNoPauseTime is never reassigned in this method, so it stays DateTime.MaxValue.
      // While _DoSleep is set, every record whose date parses therefore meets the pause condition.
      DateTime columnPassNoPauseTime = DateTime.MaxValue;
      // First pass: schema only. No row data is written here; each record can only add columns to
      // its partition's two tables.
      foreach (MonitorManage.StLogCpuDet logCpuDet in stDataStruct.logCpuDet)
      {
        // Date and time come as separate strings joined by one space, so a record with date
        // "2020/01/02" and time "10:00:00" gives "2020/01/02 10:00:00" for DateTime.TryParse under
        // the current culture.
        dateTimeText = logCpuDet.GetDate + " " + logCpuDet.GetTime;
        if (!DateTime.TryParse(dateTimeText, out sampleTime))
        {
          // A record whose date text does not parse is logged and skipped completely, so no table
          // is created and no column is added for it in this pass.
          ZalroDex.Common.VirtLog.Trace(Common.LogType.Dat, Common.LogLevel.Error, "Date of the History data is abnormal : \nDate=" + dateTimeText + "  " + Common.VirtLog._FncLine());
        }
        else
        {
          // When _DoSleep is true, every record with a valid date blocks here before any table is
          // touched, and it moves on only after another thread interrupts this one.
          if (this._DoSleep && columnPassNoPauseTime != sampleTime)
          {
            try
            {
              // A timeout of -1 means Timeout.Infinite, so the thread wakes only through
              // Thread.Interrupt. The resulting ThreadInterruptedException is caught and ignored,
              // and processing of the same record then continues. An interrupt sent while the
              // thread is not blocked makes the next Sleep throw at once.
              System.Threading.Thread.Sleep(-1);
            }
            catch (System.Threading.ThreadInterruptedException ex)
            {
            }
          }
          System.Data.DataTable usedTable;
          // Tables are looked up or created before the LparNo/LProc filter, so even a record that
          // the filter skips later still leaves a usedTable and avePerTable for its LparNo in the
          // dictionaries. Keys are the raw LparNo text, so "3" and "03" get separate tables.
          if (this.dicHistUsedFast.ContainsKey(logCpuDet.LparNo))
          {
            usedTable = this.dicHistUsedFast[logCpuDet.LparNo];
          }
          else
          {
            // DataTable.Copy clones both the schema and the rows of DtHistoryCpuLogFast. Each new
            // partition therefore starts with the template's columns, primary key and any rows it
            // holds, and changes to it do not affect the template.
            usedTable = this.DtHistoryCpuLogFast.Copy();
            this.dicHistUsedFast.Add(logCpuDet.LparNo, usedTable);
          }
          System.Data.DataTable avePerTable;
          if (this.dicHistAvePerFast.ContainsKey(logCpuDet.LparNo))
          {
            avePerTable = this.dicHistAvePerFast[logCpuDet.LparNo];
          }
          else
          {
            // avePerTable is a separate copy of the same template, so the two tables of one
            // partition begin with the same columns and then grow different "LPAR:x PROC:y"
            // columns.
            avePerTable = this.DtHistoryCpuLogFast.Copy();
            this.dicHistAvePerFast.Add(logCpuDet.LparNo, avePerTable);
          }
          // BeginInit and EndInit bracket the column additions for this record. EndInit is called
          // for both tables in the finally block, so it runs even when a continue inside the try
          // leaves the record early.
          usedTable.BeginInit();
          avePerTable.BeginInit();
          // rwLockDtHistory is taken as writer once per record, with LockToMSec as the timeout. On
          // timeout ReaderWriterLock throws ApplicationException before the try is entered, so the
          // finally, and with it the release and EndInit, does not run for that record.
          this.rwLockDtHistory.AcquireWriterLock(LockToMSec);
          try
          {
            // Skips records whose LparNo is exactly "0" or "0000", is not an integer, or is
            // greater than 60, and records whose LProc is not an integer. Only those two zero
            // spellings are matched literally: "00" parses to 0, passes, and is used as a key.
            // Because continue sits inside try, the finally still releases the lock.
            if (logCpuDet.LparNo == "0" || logCpuDet.LparNo == "0000" || (!int.TryParse(logCpuDet.LparNo, out parsedNumber) || parsedNumber > 60) || !int.TryParse(logCpuDet.LProc, out parsedNumber))
              continue;
            // Each block below follows the same rule. An empty field adds nothing. A non-empty
            // field adds a double column only if the name is not there yet and the text parses. If
            // a non-empty field fails to parse while its column is missing, continue drops every
            // remaining field of this record, so the later columns are not added for it.
            if (logCpuDet.MM1 != "")
            {
              // Both arguments are strings, so the d2 specifier has no effect and alignment 0 adds
              // no padding. LparNo "3" and LProc "1" give "LPAR:3 PROC:1(X_MM1)", and "03" gives
              // "LPAR:03 PROC:1(X_MM1)". The second pass builds its names the same way, so the
              // names match between passes.
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_MM1)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.MM1, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                // DefaultValue 0 is converted to the column's double type. Rows that already exist
                // in the table, for example from earlier calls, read 0 in the new column, as do
                // rows created later that never receive a value for it.
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.MM2 != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_MM2)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.MM2, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.MM3 != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_MM3)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.MM3, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            // Same pattern as the MM blocks: the IOP value only decides whether an X_IOP column is
            // created, and the value itself is stored in the second pass.
            if (logCpuDet.IOP != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_IOP)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.IOP, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.IPI != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_IPI)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.IPI, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.EXTG != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EXTG)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EXTG, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.EXTH != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EXTH)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EXTH, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.HALT1 != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_HALT1)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.HALT1, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.HALT2 != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_HALT2)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.HALT2, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.OTH != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_OTH)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.OTH, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            // The column suffix is always the field name with an "X_" prefix for this run of
            // usedTable fields, from MM1 through EPT.
            if (logCpuDet.CPUID != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_CPUID)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.CPUID, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.EXCEPT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EXCEPT)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EXCEPT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.EXTINT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EXTINT)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EXTINT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.MSR != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_MSR)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.MSR, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.VMCALL != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_VMCALL)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.VMCALL, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.VMX != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_VMX)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.VMX, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            // EPT is the last field of the plain count group, and all of these columns live only
            // in usedTable.
            if (logCpuDet.EPT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_EPT)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.EPT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            // From here on the target alternates between tables. Usage, PER and AVE columns go to
            // avePerTable, and count and TC columns go to usedTable. The second pass must write
            // each value to the table whose column was created here.
            if (logCpuDet.XUSED != "")
            {
              // The field is XUSED, but the column is named "(X_USED)" with an underscore. The
              // second pass writes to the same name in avePerRow, so a rename must change both
              // places.
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_USED)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.XUSED, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.GUSED != "")
            {
              // G_USED and VTX_USED follow X_USED into avePerTable, so one partition's three usage
              // columns sit beside its PER and AVE columns, not beside its counts.
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(G_USED)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.GUSED, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.VTXUSED != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(VTX_USED)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.VTXUSED, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            // The _CNT suffix is dropped from the column name, so X_FAST_CNT becomes "(X_FAST)".
            // The same dropping applies to the TIMER, NIC, HBA, IPI, WINI and OTHER groups below.
            if (logCpuDet.X_FAST_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_CNT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            // For each fast-path group, CNT and TC go to usedTable and PER and AVE go to
            // avePerTable. The TC, PER and AVE column names join the suffix without an underscore,
            // for example X_FAST_TC becomes "(X_FASTTC)".
            if (logCpuDet.X_FAST_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FASTTC)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TC, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            // X_FAST_PER is the first PER field. Its column goes to avePerTable even though the
            // preceding CNT and TC columns of the same group went to usedTable.
            if (logCpuDet.X_FAST_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FASTPER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_PER, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FASTAVE)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_AVE, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            // The TIMER group keeps the group name in the column and adds the suffix directly,
            // giving "(X_FAST_TIMER)", "(X_FAST_TIMERPER)", "(X_FAST_TIMERTC)" and
            // "(X_FAST_TIMERAVE)". The NIC, HBA, IPI, WINI and OTHER groups use the same scheme.
            if (logCpuDet.X_FAST_TIMER_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_TIMER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TIMER_CNT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_TIMER_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_TIMERPER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TIMER_PER, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_TIMER_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_TIMERTC)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TIMER_TC, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_TIMER_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_TIMERAVE)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_TIMER_AVE, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            // NIC group: the column names and the table split follow the TIMER group exactly, with
            // CNT and TC in usedTable and PER and AVE in avePerTable.
            if (logCpuDet.X_FAST_NIC_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_NIC)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_NIC_CNT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_NIC_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_NICPER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_NIC_PER, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_NIC_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_NICTC)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_NIC_TC, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_NIC_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_NICAVE)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_NIC_AVE, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            // HBA group, with the same four-column split between the two tables as the groups
            // before it.
            if (logCpuDet.X_FAST_HBA_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_HBA)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_HBA_CNT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_HBA_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_HBAPER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_HBA_PER, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_HBA_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_HBATC)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_HBA_TC, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_HBA_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_HBAAVE)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_HBA_AVE, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            // IPI group under the fast path. Its count column "(X_FAST_IPI)" is separate from the
            // plain "(X_IPI)" column created earlier from the IPI field.
            if (logCpuDet.X_FAST_IPI_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_IPI)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_IPI_CNT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_IPI_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_IPIPER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_IPI_PER, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_IPI_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_IPITC)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_IPI_TC, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_IPI_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_IPIAVE)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_IPI_AVE, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            // WINI group, handled like the other fast-path groups.
            if (logCpuDet.X_FAST_WINI_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_WINI)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_WINI_CNT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_WINI_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_WINIPER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_WINI_PER, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_WINI_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_WINITC)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_WINI_TC, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_WINI_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_WINIAVE)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_WINI_AVE, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            // OTHER is the last group. Once it is handled, each column the second pass may write
            // for this record exists, unless a continue ended the record earlier.
            if (logCpuDet.X_FAST_OTHER_CNT != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_OTHER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_OTHER_CNT, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_OTHER_PER != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_OTHERPER)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_OTHER_PER, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_OTHER_TC != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_OTHERTC)", logCpuDet.LparNo, logCpuDet.LProc);
              if (usedTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_OTHER_TC, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                usedTable.Columns.Add(column);
              }
            }
            if (logCpuDet.X_FAST_OTHER_AVE != "")
            {
              string columnName = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}(X_FAST_OTHERAVE)", logCpuDet.LparNo, logCpuDet.LProc);
              if (avePerTable.Columns.IndexOf(columnName) < 0)
              {
                if (!double.TryParse(logCpuDet.X_FAST_OTHER_AVE, out fieldValue))
                  continue;
                System.Data.DataColumn column = new System.Data.DataColumn(columnName, typeof (double));
                column.DefaultValue = 0;
                avePerTable.Columns.Add(column);
              }
            }
          }
          finally
          {
            // Runs on normal completion, on every continue above and on exceptions thrown inside
            // the try. This closes both tables' initialisation and frees the writer lock before
            // the next record.
            usedTable.EndInit();
            avePerTable.EndInit();
            // The lock is released per record, so other threads holding rwLockDtHistory can read
            // the tables between records, between this pass and the next, and within the next
            // pass.
            this.rwLockDtHistory.ReleaseWriterLock();
          }
        }
      }
      // usedRow and avePerRow hold the rows currently being filled, which may be new and not yet
      // added to their tables. They persist across iterations so that consecutive records for the
      // same partition write into one row.
      System.Data.DataRow usedRow = null;
      // Both row references start null, so the commit code skips them until the first group
      // boundary has created or found rows.
      System.Data.DataRow avePerRow = null;
      // rowPassNoPauseTime is never reassigned here, so the pause below works the same way as in
      // the first pass.
      DateTime rowPassNoPauseTime = DateTime.MaxValue;
      // groupLparNo holds the LparNo of the current group and decides when a new row is started.
      // pendingLparNo names the partition that owns the pending rows, so they are committed to the
      // right tables.
      string groupLparNo = "";
      string pendingLparNo = "";
      // groupLparNo "" and groupTime MinValue make the first record with a parsed date start a
      // group, unless its LparNo is empty and its time equals DateTime.MinValue.
      DateTime groupTime = DateTime.MinValue;
      // Second pass: data. Each record with a parsed date writes its non-zero values into the
      // current rows of its partition's two tables, starting new rows whenever LparNo or sample
      // time changes from the previous record.
      foreach (MonitorManage.StLogCpuDet logCpuDet in stDataStruct.logCpuDet)
      {
        // pendingLparNo is seeded from the first record so the dictionary lookups for pending rows
        // never use an empty key. Those lookups run only after usedRow or avePerRow has been set,
        // and by then pendingLparNo has been set to a real LparNo.
        if (string.IsNullOrEmpty(pendingLparNo))
          pendingLparNo = logCpuDet.LparNo;
        // The date text is rebuilt and parsed exactly as in the first pass, so the same records
        // are skipped and the same timestamps are used for grouping.
        dateTimeText = logCpuDet.GetDate + " " + logCpuDet.GetTime;
        if (!DateTime.TryParse(dateTimeText, out sampleTime))
        {
          // A record with an unparseable date neither ends the current group nor writes anything,
          // so the records around it may still fall into one group.
          ZalroDex.Common.VirtLog.Trace(Common.LogType.Dat, Common.LogLevel.Error, "Date of the History data is abnormal : \nDate=" + dateTimeText + "  " + Common.VirtLog._FncLine());
        }
        else
        {
          if (this._DoSleep && rowPassNoPauseTime != sampleTime)
          {
            try
            {
              // Same infinite wait as in the first pass. Each record with a valid date needs its
              // own interrupt to continue when _DoSleep is set.
              System.Threading.Thread.Sleep(-1);
            }
            catch (System.Threading.ThreadInterruptedException ex)
            {
            }
          }
          // The local copy is compared with groupLparNo to detect a group boundary, and it becomes
          // the new pendingLparNo.
          string lparNo = logCpuDet.LparNo;
          System.Data.DataTable usedTable = null;
          System.Data.DataTable avePerTable = null;
          // For any record whose date parsed in the first pass, this lookup finds the table
          // created there. The create branch only builds a fresh template copy when no entry
          // exists yet.
          if (this.dicHistUsedFast.ContainsKey(logCpuDet.LparNo))
          {
            usedTable = this.dicHistUsedFast[logCpuDet.LparNo];
          }
          else
          {
            usedTable = this.DtHistoryCpuLogFast.Copy();
            this.dicHistUsedFast.Add(logCpuDet.LparNo, usedTable);
          }
          if (this.dicHistAvePerFast.ContainsKey(logCpuDet.LparNo))
          {
            avePerTable = this.dicHistAvePerFast[logCpuDet.LparNo];
          }
          else
          {
            avePerTable = this.DtHistoryCpuLogFast.Copy();
            this.dicHistAvePerFast.Add(logCpuDet.LparNo, avePerTable);
          }
          // BeginInit is called on both tables for every record in this pass, as in the first
          // pass, before the writer lock is taken.
          usedTable.BeginInit();
          avePerTable.BeginInit();
          // The lock is taken per record, with the same timeout behaviour as in the first pass,
          // and released in the finally below.
          this.rwLockDtHistory.AcquireWriterLock(LockToMSec);
          try
          {
            // A group boundary is a change of LparNo or sample time between consecutive records. The rows of the
            // previous group are committed first, and then rows for the new partition are looked
            // up or created at this record's time. Records are expected to arrive grouped by
            // partition. If a partition appears again later with the same time, Find returns its
            // existing row.
            if (groupLparNo != lparNo || groupTime != sampleTime)
            {
              // Commits the previous group before switching. Example: records (LparNo "1", 10:00),
              // ("1", 10:00), ("2", 10:00), ("1", 10:05). The second record writes into the same
              // rows. The third commits partition 1's 10:00 rows and opens rows in partition 2's
              // tables. The fourth commits those rows and opens 10:05 rows for partition 1.
              if (usedRow != null)
              {
                // Find looks up by the value in the row's first column and returns a row only if
                // that key is already in the table. That is the case when the row was found rather
                // than created, so only detached new rows are added, and none is added twice.
                if (this.dicHistUsedFast[pendingLparNo].Rows.Find(usedRow.ItemArray[0]) == null)
                  this.dicHistUsedFast[pendingLparNo].Rows.Add(usedRow);
              }
              if (avePerRow != null)
              {
                if (this.dicHistAvePerFast[pendingLparNo].Rows.Find(avePerRow.ItemArray[0]) == null)
                  this.dicHistAvePerFast[pendingLparNo].Rows.Add(avePerRow);
              }
              // Rows.Find relies on the primary key that the table got from the template copy. An
              // existing row for this time is reused and edited in place, while a missing one is
              // created detached with only Time set until it is committed.
              if (usedTable.Rows.Find(sampleTime) == null)
              {
                usedRow = usedTable.NewRow();
                usedRow["Time"] = sampleTime;
              }
              else
                usedRow = usedTable.Rows.Find(sampleTime);
              // avePerRow is chosen independently of usedRow, so one table can reuse an existing
              // row while the other starts a new one for the same time.
              if (avePerTable.Rows.Find(sampleTime) == null)
              {
                avePerRow = avePerTable.NewRow();
                avePerRow["Time"] = sampleTime;
              }
              else
                avePerRow = avePerTable.Rows.Find(sampleTime);
              // All three group markers change together, so later records with the same LparNo and
              // time skip this block and write into the same two rows.
              groupLparNo = lparNo;
              pendingLparNo = lparNo;
              groupTime = sampleTime;
            }
            // The filter runs after the boundary step, so a record with LparNo "0", a number above
            // 60 or a non-numeric LProc still commits the previous group and sets up rows for its
            // own LparNo and time before it is skipped.
            if (logCpuDet.LparNo == "0" || logCpuDet.LparNo == "0000" || (!int.TryParse(logCpuDet.LparNo, out parsedNumber) || parsedNumber > 60) || !int.TryParse(logCpuDet.LProc, out parsedNumber))
              continue;
            // Built from the same string arguments as the first pass, so "LPAR:03 PROC:1" here
            // matches the columns created there for the same record text.
            string columnPrefix = string.Format("LPAR:{0,0:d2} PROC:{1,0:d2}", logCpuDet.LparNo, logCpuDet.LProc);
            // Both rows enter edit mode for every accepted record. For an attached row, the values
            // stay proposed until the EndEdit calls below.
            usedRow.BeginEdit();
            avePerRow.BeginEdit();
            // Only values that parse and are non-zero are written, so a zero or empty field leaves
            // the column at its current value: 0 by default on a new row, or whatever was stored
            // earlier on a reused row. Negative values are written.
            if (double.TryParse(logCpuDet.MM1, out fieldValue) && fieldValue != 0.0)
            {
              // ToString("0") rounds to a whole number as text, for example 12.6 becomes "13", and
              // the double column converts the text back, so these plain counts are stored as
              // whole numbers.
              usedRow[columnPrefix + "(X_MM1)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.MM2, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_MM2)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.MM3, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_MM3)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.IOP, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_IOP)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.IPI, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_IPI)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.EXTG, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_EXTG)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.EXTH, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_EXTH)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.HALT1, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_HALT1)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.HALT2, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_HALT2)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.OTH, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_OTH)"] = fieldValue.ToString("0");
            }
            // Same whole-number rounding as the fields above. Every value in this run goes to
            // usedRow under the "(X_...)" name built from the field.
            if (double.TryParse(logCpuDet.CPUID, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_CPUID)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.EXCEPT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_EXCEPT)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.EXTINT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_EXTINT)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.MSR, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_MSR)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.VMCALL, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_VMCALL)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.VMX, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_VMX)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.EPT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_EPT)"] = fieldValue.ToString("0");
            }
            // The fast-path CNT and TC values for the X_FAST group are still rounded through
            // ToString("0") before storing.
            if (double.TryParse(logCpuDet.X_FAST_CNT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST)"] = fieldValue.ToString("0");
            }
            if (double.TryParse(logCpuDet.X_FAST_TC, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FASTTC)"] = fieldValue.ToString("0");
            }
            // From the TIMER group on, usedRow gets the parsed double unchanged, so a value such
            // as 3.7 is stored as 3.7, not rounded.
            if (double.TryParse(logCpuDet.X_FAST_TIMER_CNT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_TIMER)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_TIMER_TC, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_TIMERTC)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_NIC_CNT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_NIC)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_NIC_TC, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_NICTC)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_HBA_CNT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_HBA)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_HBA_TC, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_HBATC)"] = fieldValue;
            }
            // The fast-path IPI count goes to "(X_FAST_IPI)", so it is kept apart from the plain
            // IPI value written to "(X_IPI)" above.
            if (double.TryParse(logCpuDet.X_FAST_IPI_CNT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_IPI)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_IPI_TC, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_IPITC)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_WINI_CNT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_WINI)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_WINI_TC, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_WINITC)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_OTHER_CNT, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_OTHER)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_OTHER_TC, out fieldValue) && fieldValue != 0.0)
            {
              usedRow[columnPrefix + "(X_FAST_OTHERTC)"] = fieldValue;
            }
            // Usage values keep two decimals through ToString("0.00"), so 45.678 is stored as
            // 45.68 in avePerRow.
            if (double.TryParse(logCpuDet.XUSED, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_USED)"] = fieldValue.ToString("0.00");
            }
            if (double.TryParse(logCpuDet.GUSED, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(G_USED)"] = fieldValue.ToString("0.00");
            }
            if (double.TryParse(logCpuDet.VTXUSED, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(VTX_USED)"] = fieldValue.ToString("0.00");
            }
            // X_FAST_PER is rounded to a whole number with ToString("0"), while all the PER and
            // AVE values after it are stored without rounding.
            if (double.TryParse(logCpuDet.X_FAST_PER, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FASTPER)"] = fieldValue.ToString("0");
            }
            // From here to the end of the group, every PER and AVE value goes to avePerRow as the
            // parsed double, unchanged.
            if (double.TryParse(logCpuDet.X_FAST_AVE, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FASTAVE)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_TIMER_PER, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_TIMERPER)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_TIMER_AVE, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_TIMERAVE)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_NIC_PER, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_NICPER)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_NIC_AVE, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_NICAVE)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_HBA_PER, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_HBAPER)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_HBA_AVE, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_HBAAVE)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_IPI_PER, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_IPIPER)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_IPI_AVE, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_IPIAVE)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_WINI_PER, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_WINIPER)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_WINI_AVE, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_WINIAVE)"] = fieldValue;
            }
            if (double.TryParse(logCpuDet.X_FAST_OTHER_PER, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_OTHERPER)"] = fieldValue;
            }
            // X_FAST_OTHER_AVE is the last field. Every column written to avePerRow was created in
            // avePerTable by the first pass, as long as the same names are kept in both places.
            if (double.TryParse(logCpuDet.X_FAST_OTHER_AVE, out fieldValue) && fieldValue != 0.0)
            {
              avePerRow[columnPrefix + "(X_FAST_OTHERAVE)"] = fieldValue;
            }
            // EndEdit commits the values to a row that is already in its table. For a new row, the
            // values stay in the row and it joins its table only when a later change of LparNo or
            // time, or the end of the data, triggers an Add.
            usedRow.EndEdit();
            // avePerRow is closed after usedRow. If either row is new and detached, its values
            // stay with the row object held in these variables.
            avePerRow.EndEdit();
          }
          finally
          {
            // Only the lock is released here. The rows stay referenced in usedRow and avePerRow
            // for the next record or for the final commit below.
            this.rwLockDtHistory.ReleaseWriterLock();
          }
        }
      }
      // After the loop the last group's rows have not been committed yet, because commits only
      // happen when a later record starts a new group.
      if (usedRow != null || avePerRow != null)
      {
        // The final commit takes the writer lock once, with the same timeout as the per-record
        // acquisitions.
        this.rwLockDtHistory.AcquireWriterLock(LockToMSec);
        try
        {
          // pendingLparNo names the partition of the last group that was opened, so both rows go
          // back to the tables they came from. The Find check skips rows that were found in, and
          // so already belong to, the table.
          if (usedRow != null && this.dicHistUsedFast[pendingLparNo].Rows.Find(usedRow.ItemArray[0]) == null)
            this.dicHistUsedFast[pendingLparNo].Rows.Add(usedRow);
          // avePerRow is checked and added independently of usedRow, so either table can receive a
          // new row while the other's row already existed.
          if (avePerRow != null && this.dicHistAvePerFast[pendingLparNo].Rows.Find(avePerRow.ItemArray[0]) == null)
            this.dicHistAvePerFast[pendingLparNo].Rows.Add(avePerRow);
        }
        finally
        {
          // Released in finally, so an exception from Rows.Add, such as a constraint failure,
          // still frees the lock before it leaves the method.
          this.rwLockDtHistory.ReleaseWriterLock();
        }
      }
    }
  }
}
