/*
 * Builds the history DataTable DtHistory from system-header and LPAR-header records by running the
 * same LINQ join twice. The first pass only extends the schema: it adds double columns with
 * default 0 for the system metrics and for each metric of every LPAR whose number parses to at
 * most 60. Most of these columns are added only once some record's value parses as a number. The
 * second pass builds one row per timestamp and writes the nonzero values into those columns,
 * negating the insufficiency, ROB and DELAY figures and deriving per-LPAR RESOURCE and INSUFF
 * sums. Every table change happens under the writer lock rwLockDtHistory inside
 * DtHistory.BeginInit/EndInit, and the second pass writes only columns the first pass creates
 * under matching parse conditions, so the two passes must stay in step.
 */
using System;
using System.Linq;
using System.Threading;
using System.Data;
using ZalroDex.Common;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// クラス名：    MonitorManage
    /// クラス概要：  MonitorManageクラス
    /// 　
    /// 備考：       MonitorManageの取得を行う。
    /// さらに加工、格納。
    /// </summary>
    public partial class MonitorManage
    {
        /// <summary>
        /// Merges the records held in stDataStruct into DtHistory and returns nothing. A record
        /// with an unparsable timestamp is skipped entirely. A record with an unusable LPAR number
        /// loses only its LPAR part.
        /// </summary>
        private void LogViewRunLparHeader(StDataStruct stDataStruct)
        {
            double w_D;
            int w_LparNo;
            string w_DateTime = "";
            DateTime w_DTimeTest;
            // Timestamp of the previous record handled. Starting at DateTime.MaxValue makes the
            // first valid record count as new. Only a change from the previous record marks a new
            // timestamp, so a timestamp that comes back after another one starts a fresh row.
            DateTime w_BufChkTime = DateTime.MaxValue;

            // The group join with DefaultIfEmpty pairs every sysHead record with each lprHead
            // record that has the same GetDate, GetTime and HvmName; the anonymous-type key
            // compares all three by value. The query is deferred, so each foreach below runs it
            // again over the current contents of both collections.
            var ConData =
                      from Sys in stDataStruct.sysHead
                      join LHd in stDataStruct.lprHead
                      on new { Sys.GetDate, Sys.GetTime, Sys.HvmName }
                      equals new { LHd.GetDate, LHd.GetTime, LHd.HvmName }
                      into ps
                      from p in ps.DefaultIfEmpty()
                      select new
                      {
                          // System fields are taken from Sys unchanged. The LPAR text fields from
                          // p have null replaced by an empty string, which then fails
                          // double.TryParse and counts as 0 (and is logged in the second pass).
                          // LparNo, CpuCap, CpuSrv and DspPph are passed through as they are.
                          Sel_HvmName = Sys.HvmName,
                          Sel_GetDate = Sys.GetDate,
                          Sel_GetTime = Sys.GetTime,
                          Sel_CpuCap = Sys.CpuCap,
                          Sel_Sys1Pph = Sys.Sys1Pph,
                          Sel_Sys2Pph = Sys.Sys2Pph,
                          Sel_Sys1Core = Sys.Sys1Core,
                          Sel_Sys2Core = Sys.Sys2Core,
                          Sel_Insuff = Sys.Insuff,
                          Sel_SysCoreUsed = Sys.CoreUsed,
                          Sel_SysCoreUnUsed = Sys.CoreUnUsed,
                          Sel_SysCoreIns = Sys.CoreInsuff,
                          Sel_LparNo = p.LparNo,
                          Sel_LparCpuCap = p.CpuCap,
                          Sel_LparCpuSrv = p.CpuSrv,
                          Sel_DspPph = p.DspPph,
                          Sel_SrvUsed = p.SrvUsed == null ? "" : p.SrvUsed,
                          Sel_LparUsed = p.Used == null ? "" : p.Used,
                          Sel_LparRob = p.Rob == null ? "" : p.Rob,
                          Sel_LparDelay = p.Delay == null ? "" : p.Delay,
                          Sel_HstInsuff = p.HstInsuff == null ? "" : p.HstInsuff,
                          Sel_SrvInsuff = p.SrvInsuff == null ? "" : p.SrvInsuff,
                          Sel_LparCoreUsed = p.CoreUsed == null ? "" : p.CoreUsed,
                          Sel_LparCoreIns = p.CoreInsuff == null ? "" : p.CoreInsuff,
                      };
            //インポート
            //Dat
            foreach (var con in ConData)
            {
                // Date and time are joined with a single space and parsed with the current
                // culture's rules.
                w_DateTime = con.Sel_GetDate + " " + con.Sel_GetTime;

                // An unparsable timestamp is logged and the whole record is skipped, together with
                // any LPAR data it carries.
                if (!DateTime.TryParse(w_DateTime, out w_DTimeTest))
                {
                    // 日付異常
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \n" +
                              "Date=" + w_DateTime + "  " + VirtLog._FncLine());

                    continue;
                }
                // With _DoSleep set, the thread blocks before each new timestamp, not before each
                // further LPAR record of the same one. It resumes only when another thread calls
                // Interrupt on it, and the ThreadInterruptedException is swallowed so processing
                // goes on. The wait comes before the lock is taken.
                if (_DoSleep && w_BufChkTime != w_DTimeTest)
                {
                    try
                    {
                        Thread.Sleep(System.Threading.Timeout.Infinite);
                    }
                    catch (ThreadInterruptedException) { };
                }
                // BeginInit/EndInit bracket every change to DtHistory. AcquireWriterLock waits up
                // to LockToMSec milliseconds, and if the lock is not granted in time
                // ReaderWriterLock throws ApplicationException out of the method. The finally
                // below also runs when a continue leaves the try block.
                DtHistory.BeginInit();
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try
                {

                    //ヘッダーの作成
                    if (w_BufChkTime != w_DTimeTest)
                    {

                        // The five basic system columns are created, if absent, on the first
                        // record of each timestamp whatever the record's values, because the
                        // second pass always writes them.
                        if (DtHistory.Columns.IndexOf("CPU CAP") < 0)
                        {
                            DataColumn w_DataColumn = new DataColumn("CPU CAP", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf("SYS1") < 0)
                        {
                            DataColumn w_DataColumn = new DataColumn("SYS1", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf("SYS2") < 0)
                        {
                            DataColumn w_DataColumn = new DataColumn("SYS2", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf("SYS1 CORE") < 0)
                        {
                            DataColumn w_DataColumn = new DataColumn("SYS1 CORE", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf("SYS2 CORE") < 0)
                        {
                            DataColumn w_DataColumn = new DataColumn("SYS2 CORE", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        // INSUFF and the three system Core columns appear only once a record's
                        // value parses. The second pass writes them only when that same value is
                        // nonzero, so it never addresses a column this pass left out.
                        if (DtHistory.Columns.IndexOf("INSUFF") < 0
                            && double.TryParse(con.Sel_Insuff, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn("INSUFF", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf("Core USED") < 0
                            && double.TryParse(con.Sel_SysCoreUsed, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn("Core USED", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf("Core UNUSED") < 0
                            && double.TryParse(con.Sel_SysCoreUnUsed, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn("Core UNUSED", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf("Core INSUFF") < 0
                            && double.TryParse(con.Sel_SysCoreIns, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn("Core INSUFF", typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }

                        // Marks the timestamp as handled, so further LPAR records with the same
                        // timestamp skip the system column checks.
                        w_BufChkTime = w_DTimeTest;
                    }
                    //発生なし
                    if (con.Sel_LparNo != "0" && con.Sel_LparNo != "0000")
                    {
                        // LPAR number "0" or "0000" means the record has no LPAR data. Any other
                        // value must parse as an int, and numbers above 60 are ignored. The
                        // continue leaves the try, and the finally still ends init and releases
                        // the lock.
                        if (!int.TryParse(con.Sel_LparNo, out w_LparNo))
                        {
                            continue;
                        }
                        if (w_LparNo > 60)
                        {
                            continue;
                        }
                        //ヘッダーの作成
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(CPU CAP)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_LparCpuCap, out w_D))
                        {
                            // Sel_LparNo is a string, so the d2 specifier in {0,0:d2} has no
                            // effect and the name uses the text as supplied. "3" gives LPAR:3(CPU
                            // CAP) and "03" gives LPAR:03(CPU CAP), which are two different
                            // columns. The second pass builds names the same way, so they still
                            // match.
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(CPU CAP)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(CPU SRV)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_LparCpuSrv, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(CPU SRV)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        // The dispatch column is named "LPAR:" plus the number text, with no
                        // suffix.
                        if (DtHistory.Columns.IndexOf("LPAR:" + con.Sel_LparNo) < 0
                            && double.TryParse(con.Sel_DspPph, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn("LPAR:" + con.Sel_LparNo, typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(SERVICE)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_SrvUsed, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(SERVICE)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        double w_SysHsgo_Used = 0;
                        double w_SysHsgo_Recource = 0;
                        // w_Rb_FIND is set when the USEDPER column was still missing and the used
                        // value was not "FFFF". It decides whether a RESOURCE column is created
                        // for this LPAR.
                        bool w_Rb_FIND = false;
                        // A used value of "FFFF" adds neither USEDPER nor RESOURCE. A value that
                        // is not "FFFF" but fails to parse still sets w_Rb_FIND, so RESOURCE can
                        // exist without USEDPER.
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(USEDPER)", con.Sel_LparNo)) < 0
                            && !con.Sel_LparUsed.Equals("FFFF"))
                        {
                            if (double.TryParse(con.Sel_LparUsed, out w_D))
                            {
                                w_SysHsgo_Used += w_D;
                                DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(USEDPER)", con.Sel_LparNo), typeof(System.Double));
                                w_DataColumn.DefaultValue = 0;
                                DtHistory.Columns.Add(w_DataColumn);
                            }
                            w_Rb_FIND = true;
                        }
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(ROB)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_LparRob, out w_D))
                        {
                            w_SysHsgo_Used += w_D;
                            w_SysHsgo_Recource += w_D;
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(ROB)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(DELAY)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_LparDelay, out w_D))
                        {
                            w_SysHsgo_Used += w_D;
                            w_SysHsgo_Recource += w_D;
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(DELAY)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (w_Rb_FIND &&
                            DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(RESOURCE)", con.Sel_LparNo)) < 0)
                        {
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(RESOURCE)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        // The per-LPAR INSUFF column is always created for a valid LPAR number,
                        // because the second pass derives it from ROB and DELAY rather than from a
                        // single field.
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(INSUFF)", con.Sel_LparNo)) < 0)
                        {
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(INSUFF)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(HSTINSUFF)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_HstInsuff, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(HSTINSUFF)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(SRVINSUFF)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_SrvInsuff, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(SRVINSUFF)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(Core USED)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_LparCoreUsed, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(Core USED)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                        if (DtHistory.Columns.IndexOf(string.Format("LPAR:{0,0:d2}(Core INSUFF)", con.Sel_LparNo)) < 0
                            && double.TryParse(con.Sel_LparCoreIns, out w_D))
                        {
                            DataColumn w_DataColumn = new DataColumn(string.Format("LPAR:{0,0:d2}(Core INSUFF)", con.Sel_LparNo), typeof(System.Double));
                            w_DataColumn.DefaultValue = 0;
                            DtHistory.Columns.Add(w_DataColumn);
                        }
                    }
                }
                finally
                {
                    // EndInit runs before the lock is released, so the schema change is complete
                    // before other threads get access.
                    DtHistory.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            // dr is the row being built for the current timestamp. It is added to DtHistory only
            // when the next timestamp starts or after the loop, so all LPAR records of one
            // timestamp land in the same row.
            DataRow dr = null;
            // Reset so that the first valid record of this pass again counts as a new timestamp.
            w_BufChkTime = DateTime.MaxValue;
            foreach (var con in ConData)
            {
                w_DateTime = con.Sel_GetDate + " " + con.Sel_GetTime;

                if (!DateTime.TryParse(w_DateTime, out w_DTimeTest))
                {
                    // 日付異常
                    VirtLog.Trace(LogType.Dat, LogLevel.Error, "Date of the History data is abnormal : \n" +
                              "Date=" + w_DateTime + "  " + VirtLog._FncLine());

                    continue;

                }
                // This is the same pause as in the first pass, so with _DoSleep set the thread
                // blocks once per pass for each timestamp.
                if (_DoSleep && w_BufChkTime != w_DTimeTest)
                {
                    try
                    {
                        Thread.Sleep(System.Threading.Timeout.Infinite);
                    }
                    catch (ThreadInterruptedException) { };
                }
                DtHistory.BeginInit();
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try
                {

                    //ヘッダーの作成
                    if (w_BufChkTime != w_DTimeTest)
                    {
                        //新Timeがあれば
                        if (dr != null)
                        {
                            // Rows.Find needs a primary key on DtHistory and looks up the finished
                            // row by its first column's value. The row is added only when no row
                            // with that key exists, so a timestamp already stored keeps its old
                            // values and the new row is dropped.
                            DataRow finddr = DtHistory.Rows.Find(dr.ItemArray[0]);
                            if (finddr == null)
                            {
                                DtHistory.Rows.Add(dr);
                            }
                        }
                        // NewRow takes the schema the first pass has already extended. Every
                        // column written below therefore exists, and columns left unwritten keep
                        // DefaultValue 0.
                        dr = DtHistory.NewRow();
                        dr["Time"] = w_DTimeTest;
                        // An unparsable CPU CAP becomes 0 without a log entry, unlike the other
                        // system fields.
                        if (!(double.TryParse(con.Sel_CpuCap, out w_D)))
                        {
                            w_D = 0;
                        }
                        dr.BeginEdit();
                        dr["CPU CAP"] = w_D;
                        if (!(double.TryParse(con.Sel_Sys1Pph, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "SysPph of the History data is abnormal : \n" +
                                      "Sel_Sys1Pph=" + con.Sel_Sys1Pph + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        dr["SYS1"] = w_D;
                        if (!(double.TryParse(con.Sel_Sys2Pph, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sys2Pph of the History data is abnormal : \n" +
                                      "Sel_Sys2Pph=" + con.Sel_Sys2Pph + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        dr["SYS2"] = w_D;
                        if (!(double.TryParse(con.Sel_Sys1Core, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Sys1Core of the History data is abnormal : \n" +
                                      "Sel_Sys1Core=" + con.Sel_Sys1Core + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        dr["SYS1 CORE"] = w_D;
                        if (!(double.TryParse(con.Sel_Sys2Core, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_Sys2Core of the History data is abnormal : \n" +
                                      "Sel_Sys2Core=" + con.Sel_Sys2Core + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        dr["SYS2 CORE"] = w_D;
                        // INSUFF is stored negated, and only when nonzero. For example, an Insuff
                        // of 2.5 is written as -2.5, while 0 or an unparsable value leaves the
                        // default 0.
                        if (!double.TryParse(con.Sel_Insuff, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Insuff of the History data is abnormal : \n" +
                                      "Sel_Sys2Pph=" + con.Sel_Insuff + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        //発生があれば
                        if (w_D != 0)
                        {
                            //扱い単位の変更
                            dr["INSUFF"] = -w_D;
                        }
                        // Core USED and Core UNUSED keep their sign, while Core INSUFF below is
                        // negated like INSUFF.
                        if (!double.TryParse(con.Sel_SysCoreUsed, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Core USED of the History data is abnormal : \n" +
                                      "Sel_SysCoreUsed=" + con.Sel_SysCoreUsed + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            dr["Core USED"] = w_D;
                        }
                        if (!double.TryParse(con.Sel_SysCoreUnUsed, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Core UNUSED of the History data is abnormal : \n" +
                                      "Sel_SysCoreUsed=" + con.Sel_SysCoreUsed + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            dr["Core UNUSED"] = w_D;
                        }
                        if (!double.TryParse(con.Sel_SysCoreIns, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Core Insuff of the History data is abnormal : \n" +
                                      "Sel_SysCoreIns=" + con.Sel_SysCoreIns + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            //扱い単位の変更
                            dr["Core INSUFF"] = -w_D;
                        }
                        // This finishes the system part of the row. The LPAR part below reopens
                        // editing for each LPAR record of the timestamp.
                        dr.EndEdit();


                        w_BufChkTime = w_DTimeTest;
                    }
                    //発生なし
                    if (con.Sel_LparNo != "0" && con.Sel_LparNo != "0000")
                    {
                        // A bad or out-of-range LPAR number skips only the LPAR part; the system
                        // values of a new timestamp are already in dr.
                        if (!int.TryParse(con.Sel_LparNo, out w_LparNo))
                        {
                            continue;
                        }
                        if (w_LparNo > 60)
                        {
                            continue;
                        }
                        // Each LPAR field is written only when nonzero, under the same column
                        // names the first pass built. A later record for the same LPAR and
                        // timestamp overwrites the nonzero values it carries.
                        dr.BeginEdit();
                        if (!(double.TryParse(con.Sel_LparCpuCap, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_LparCpuCap of the History data is abnormal : \n" +
                                      "Sel_LparCpuCap=" + con.Sel_LparCpuCap + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            dr[string.Format("LPAR:{0,0:d2}(CPU CAP)", con.Sel_LparNo)] = w_D;
                        }
                        if (!(double.TryParse(con.Sel_LparCpuSrv, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_LparCpuSrv of the History data is abnormal : \n" +
                                      "Sel_LparCpuSrv=" + con.Sel_LparCpuSrv + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            dr[string.Format("LPAR:{0,0:d2}(CPU SRV)", con.Sel_LparNo)] = w_D;
                        }
                        if (!(double.TryParse(con.Sel_DspPph, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "DspPph of the History data is abnormal : \n" +
                                      "Sel_DspPph=" + con.Sel_DspPph + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            //発生があれば
                            dr["LPAR:" + con.Sel_LparNo] = w_D;
                        }
                        if (!double.TryParse(con.Sel_SrvUsed, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "Sel_SrvUsed of the History data is abnormal : \n" +
                                      "Sel_SrvUsed=" + con.Sel_SrvUsed + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            dr[string.Format("LPAR:{0,0:d2}(SERVICE)", con.Sel_LparNo)] = w_D;
                        }

                        // These hold the raw, unnegated used, ROB and DELAY values for the
                        // RESOURCE and INSUFF sums below.
                        double w_HostUsed = 0;
                        double w_Rb = 0;
                        double w_Lpar = 0;
                        bool w_Rb_FIND = false;
                        // With a used value of "FFFF", w_HostUsed stays 0, USEDPER is left alone
                        // and RESOURCE is not written for this record.
                        if (!con.Sel_LparUsed.Equals("FFFF"))
                        {
                            if (!(double.TryParse(con.Sel_LparUsed, out w_D)))
                            {
                                VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparRob of the History data is abnormal : \n" +
                                          "Sel_DspPph=" + con.Sel_DspPph + "  " + VirtLog._FncLine());
                                w_D = 0;
                            }
                            w_HostUsed = w_D;
                            if (w_D != 0)
                            {
                                dr[string.Format("LPAR:{0,0:d2}(USEDPER)", con.Sel_LparNo)] = w_D;
                            }
                            w_Rb_FIND = true;
                        }

                        if (!(double.TryParse(con.Sel_LparRob, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparRob of the History data is abnormal : \n" +
                                      "Sel_LparRob=" + con.Sel_LparRob + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        // ROB and DELAY are stored negated, but their raw values go into the sums.
                        w_Rb = w_D;
                        if (w_D != 0)
                        {
                            //発生があれば
                            dr[string.Format("LPAR:{0,0:d2}(ROB)", con.Sel_LparNo)] = -w_D;
                        }
                        if (!double.TryParse(con.Sel_LparDelay, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparDelay of the History data is abnormal : \n" +
                                      "Sel_LparDelay=" + con.Sel_LparDelay + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        w_Lpar = w_D;
                        if (w_D != 0)
                        {
                            dr[string.Format("LPAR:{0,0:d2}(DELAY)", con.Sel_LparNo)] = -w_D;
                        }
                        // Worked example: Used 40, Rob 5 and Delay 3 give USEDPER 40, ROB -5,
                        // DELAY -3, RESOURCE 48 and INSUFF -8. With Used "FFFF", the same record
                        // writes only ROB -5, DELAY -3 and INSUFF -8.
                        if (w_Rb_FIND && (w_HostUsed + w_Rb + w_Lpar) != 0)
                        {
                            dr[string.Format("LPAR:{0,0:d2}(RESOURCE)", con.Sel_LparNo)] = w_HostUsed + w_Rb + w_Lpar;
                        }
                        //QARディスパッチキューの発生
                        if ((w_Rb + w_Lpar) != 0)
                        {
                            // INSUFF is the negated sum of ROB and DELAY. It is written even when
                            // the used value is "FFFF".
                            dr[string.Format("LPAR:{0,0:d2}(INSUFF)", con.Sel_LparNo)] = -(w_Rb + w_Lpar);
                        }
                        // HSTINSUFF, SRVINSUFF and Core INSUFF are negated like the other
                        // insufficiency figures; Core USED keeps its sign.
                        if (!double.TryParse(con.Sel_HstInsuff, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparDelay of the History data is abnormal : \n" +
                                      "Sel_HstInsuff=" + con.Sel_HstInsuff + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            dr[string.Format("LPAR:{0,0:d2}(HSTINSUFF)", con.Sel_LparNo)] = -w_D;
                        }
                        if (!double.TryParse(con.Sel_SrvInsuff, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparDelay of the History data is abnormal : \n" +
                                      "Sel_SrvInsuff=" + con.Sel_SrvInsuff + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            dr[string.Format("LPAR:{0,0:d2}(SRVINSUFF)", con.Sel_LparNo)] = -w_D;
                        }
                        if (!double.TryParse(con.Sel_LparCoreUsed, out w_D))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparDelay of the History data is abnormal : \n" +
                                      "Sel_LparCoreUsed=" + con.Sel_LparCoreUsed + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            dr[string.Format("LPAR:{0,0:d2}(Core USED)", con.Sel_LparNo)] = w_D;
                        }
                        if (!(double.TryParse(con.Sel_LparCoreIns, out w_D)))
                        {
                            VirtLog.Trace(LogType.Dat, LogLevel.Error, "LparDelay of the History data is abnormal : \n" +
                                      "Sel_CoreInsuff=" + con.Sel_LparCoreIns + "  " + VirtLog._FncLine());
                            w_D = 0;
                        }
                        if (w_D != 0)
                        {
                            //扱い単位の変更
                            dr[string.Format("LPAR:{0,0:d2}(Core INSUFF)", con.Sel_LparNo)] = -w_D;
                        }
                        // This commits the LPAR values into the detached row. The row is still not
                        // in DtHistory until the timestamp changes or the loop ends.
                        dr.EndEdit();
                    }
                }
                finally
                {
                    DtHistory.EndInit();
                    rwLockDtHistory.ReleaseWriterLock();
                }
            }
            //最後の行を挿入する
            if (dr != null)
            {
                // The last timestamp's row never meets a following timestamp, so it is added here
                // under the writer lock with the same duplicate check. If no record had a valid
                // date, dr is still null and nothing is added.
                rwLockDtHistory.AcquireWriterLock(LockToMSec);
                try
                {
                    DataRow finddr = DtHistory.Rows.Find(dr.ItemArray[0]);
                    if (finddr == null)
                    {
                        // Here BeginInit/EndInit wrap only the insertion, inside the lock.
                        DtHistory.BeginInit();
                        DtHistory.Rows.Add(dr);
                        DtHistory.EndInit();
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
