/*
 * Exercises the monitoring layer end to end: HVMs are registered on a VirtMonitorFunction shared
 * by all tests, sampled at a one-second interval, stopped, and then checked through their CSV
 * history, real-time tables, WinForms screens, log management jobs, thresholds and mail. Each test
 * uses its own loopback address, so tests sharing the static Fnc do not see each other's HVMs.
 * Each test also gets a fresh temporary log folder, and Dispose unregisters and deletes
 * everything. A test must call Register before MonitorStart, and must stop with the three-call
 * sequence in Stop. The last group of tests drives parsing, file naming, averaging and threshold
 * checks directly with hand-made data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Monitoring.Function;
using ZalroDex.Monitoring.Function.VirtFunction;
using ZalroDex.Monitoring.UserForm;
using MM = ZalroDex.Monitoring.Function.MonitorManage;
using DS = ZalroDex.Monitoring.Function.DsHvmInfo;

namespace ZalroDex.Tests
{
    /// <summary>
    /// Performance monitoring against the HvmSh stand-in (any 127.0.0.x is an HVM; its HVM_ID is "HVM" + last octet).
    /// Each test uses its own address and removes it again; history goes to a temporary log folder.
    /// </summary>
    public class MonitoringTests : IDisposable
    {
        /// <summary>
        /// Static, so it outlives each test instance. xUnit builds a new MonitoringTests for every
        /// test, which means logDir and registered are fresh each time, but all registrations land
        /// in this one object.
        /// </summary>
        static readonly VirtMonitorFunction Fnc = new VirtMonitorFunction();
        /// <summary>
        /// Guid "N" format gives 32 hex digits with no dashes, so every test instance writes its
        /// history under a folder no other test uses.
        /// </summary>
        readonly string logDir = Path.Combine(Path.GetTempPath(), "mon_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Only Register appends here. An HVM registered by another route, as in the Add HVM dialog
        /// attempt, is not removed by Dispose.
        /// </summary>
        readonly List<string> registered = new List<string>();

        public MonitoringTests()
        {
            // Created up front because Register points the HVM's history at this folder right
            // after registration.
            Directory.CreateDirectory(logDir);
        }

        public void Dispose()
        {
            // xUnit calls Dispose after every test, pass or fail, so each HVM registered through
            // Register is removed even when an assertion threw midway.
            foreach (string ip in registered)
            {
                // The result is ignored here. Job1 has already removed its address itself, so this
                // second removal's outcome does not matter.
                VirtMonitorFunction.RemoveHvm(ip);
            }
            // Only IOException is swallowed, for example a file still held open by a writer. Any
            // other exception from the delete fails the test.
            try { Directory.Delete(logDir, true); } catch (IOException) { }
        }

        /// <summary>Registers the HVM as the Add HVM dialog does (behind the licence check), history in logDir, 1 s interval.</summary>
        string Register(string ip)
        {
            // TestConfig fills mode through an out parameter; Job1 shows it is "HvmSh" for these
            // addresses.
            string mode;
            // This MonitorManage is used only to search the address. Job1 shows the returned name
            // is "HVM" plus the last octet, e.g. HVM62 for an address ending in .62.
            string name = new MM.MonitorManage(ip, Fnc).TestConfig(ip, out mode);
            // The address goes into registered only after RegistHvm succeeds. A refused
            // registration is therefore never passed to RemoveHvm in Dispose.
            Assert.Equal(VirtResult.SUCCESS, Fnc.RegistHvm(ip, name, mode));
            registered.Add(ip);
            // Called after RegistHvm, on an HVM that is already registered. From here on, history
            // files go under logDir/<name>_<address>/<yyyyMMdd>.
            Fnc.SetCurrentLogFolder(ip, name, logDir);
            // A one-second interval lets Collect's 3.5 s wait produce several samples. Job2
            // requires at least two SystemHeader lines.
            Fnc.SetInterval(ip, 1);
            return name;
        }

        static void Stop(string ip)
        {
            // Stopping takes three calls that must each succeed, made in this order: state change,
            // then the end check, then MonitorStop.
            Assert.Equal(VirtResult.SUCCESS, Fnc.MonitorStopStateChange(ip));
            Assert.Equal(VirtResult.SUCCESS, Fnc.MonitoringStopEndCheck(ip));
            Assert.Equal(VirtResult.SUCCESS, Fnc.MonitorStop(ip));
        }

        /// <summary>Monitors for a few intervals and stops; returns the day folder of the history.</summary>
        string Collect(string ip, string name)
        {
            // The HVM must already be registered by Register, so samples go into logDir at the
            // one-second interval.
            Assert.Equal(VirtResult.SUCCESS, Fnc.MonitorStart(ip));
            // At one sample per second, 3.5 s leaves room for about three samples before stopping.
            Thread.Sleep(3500);
            Stop(ip);
            // Builds the day folder from the current clock in yyyyMMdd form. For name HVM62 that
            // is logDir/HVM62_<address>/<today>.
            return Path.Combine(logDir, name + "_" + ip, DateTime.Now.ToString("yyyyMMdd"));
        }

        /// <summary>The Detail button opens the per-CPU sub screen; its bar series carry one point per CPU.</summary>
        static void AssertDetailDrawsEachCpu(FormGraphView graph)
        {
            ((Button)graph.Controls.Find("btDetail", true).Single()).PerformClick();
            // The Detail click must create exactly one FormMonitorSubScreen owned by the graph
            // form, or Single throws.
            using (FormMonitorSubScreen sub = graph.OwnedForms.OfType<FormMonitorSubScreen>().Single())
            {
                Assert.True(sub.ClientSize.Width > 600);     // the designer's size, not the default form size
                // Controls walks nested containers, because the chart need not be a direct child
                // of the form. Single requires exactly one chart in the whole tree.
                Chart ct = Controls(sub).OfType<Chart>().Single();
                Assert.NotEmpty(ct.Series);
                // Every series, not just one, must have points. A CPU with no drawn value fails
                // here.
                Assert.All(ct.Series, s => Assert.NotEmpty(s.Points));
            }
        }

        static IEnumerable<Control> Controls(Control c)
        {
            // Control.Controls lists only direct children. This recursion yields each child
            // followed by all of its descendants, depth first, so the whole control tree comes
            // back flat.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
        }

        static string[] Lines(string file)
        {
            // Blank lines are dropped, so array lengths count data lines only. Job2's modulo-8
            // check and the export header indexes rely on this.
            return File.ReadAllLines(file).Where(l => l.Length > 0).ToArray();
        }

        // ---- jobs ----

        [Fact]
        public void Job1_SearchRegistersAndDeleteRemovesHvm()
        {
            string mode;
            // A throwaway MonitorManage used only to run the address search; it is not registered.
            MM.MonitorManage mm = new MM.MonitorManage("127.0.0.61", Fnc);
            // The name comes from the address's last octet, 61.
            Assert.Equal("HVM61", mm.TestConfig("127.0.0.61", out mode));
            Assert.Equal("HvmSh", mode);

            Register("127.0.0.61");
            // Register has already asserted RegistHvm success; this checks the lookup agrees.
            Assert.True(Fnc.IsHvmRegisted("127.0.0.61"));
            List<MonitorList> list;
            Assert.Equal(VirtResult.SUCCESS, VirtMonitorFunction.GetMonitorList(out list));
            // A freshly registered HVM is listed with the stop status, because nothing has started
            // it.
            Assert.Contains(list, m => m.HvmIp == "127.0.0.61" && m.HvmName == "HVM61" && m.Status == VirtMonitorFunction.StopStr);

            // Removal is called directly so the test can see IsHvmRegisted turn false. Dispose
            // later repeats it and ignores the result.
            Assert.Equal(VirtResult.SUCCESS, VirtMonitorFunction.RemoveHvm("127.0.0.61"));
            Assert.False(Fnc.IsHvmRegisted("127.0.0.61"));
        }

        [Fact]
        public void Job2_MonitoringWritesDailyCsvHistoryAndStops()
        {
            // Register returns the searched name, which Collect needs to build the day folder
            // path.
            string name = Register("127.0.0.62");
            // Auto Average every second, so SystemHeaderUserAve.csv gets lines even within this
            // short run.
            Fnc.setLogAutoAverageEnable("127.0.0.62", true, "1s");   // Auto Average, every second
            string day = Collect("127.0.0.62", name);

            // One line is expected per sample in SystemHeader.csv.
            string[] sys = Lines(Path.Combine(day, "SystemHeader.csv"));
            Assert.True(sys.Length >= 2, "samples: " + sys.Length);
            // The first CSV field of every line is the monitor revision constant, e.g. "1.3" in
            // the rules test's hand-made file.
            Assert.All(sys, l => Assert.StartsWith(MM.MonitorManage.MONITOR_REV + ",", l));
            // 8 physical CPUs per sample
            Assert.Equal(0, Lines(Path.Combine(day, "PhyCpu.csv")).Length % 8);
            // Only existence is checked; the file may have no lines.
            Assert.True(File.Exists(Path.Combine(day, "LparHeader.csv")));
            Assert.NotEmpty(Lines(Path.Combine(day, "SystemHeaderUserAve.csv")));
            // After Stop, the status is back to the stop string.
            Assert.Equal(VirtMonitorFunction.StopStr, Fnc.GetMonitorStatus("127.0.0.62"));
            // The last-update text is "-" until a sample has been taken, so this proves at least
            // one was taken.
            Assert.NotEqual("-", Fnc.GetLastUpdate("127.0.0.62"));
        }

        [Fact]
        public void Job3_SetIntervalIsStoredAndShown()
        {
            // The return value is unused; only the address is needed here.
            Register("127.0.0.63");
            int shown = 0;
            // MonIntervalUpdate is static and reports every HVM's changes, so the handler filters
            // on this test's address.
            del_MonitorIntervalUpdate h = (ip, interval) => { if (ip == "127.0.0.63") shown = interval; };
            // Subscribed just around SetInterval and removed in finally, so the handler cannot
            // outlive the test or fire for later tests.
            VirtMonitorFunction.MonIntervalUpdate += h;
            try
            {
                // shown is asserted right after this call returns, so the event is expected to
                // fire before SetInterval returns.
                Fnc.SetInterval("127.0.0.63", 7);
            }
            finally
            {
                VirtMonitorFunction.MonIntervalUpdate -= h;
            }
            // The value is both stored (GetInterval) and announced (the event) as 7.
            Assert.Equal(7, Fnc.GetInterval("127.0.0.63"));
            Assert.Equal(7, shown);
        }

        /// <summary>
        /// The real-time tables the graph screens draw, and the table screen over them.
        /// </summary>
        [Fact]
        public void Job4_RealTimeTablesAndTableScreen()
        {
            // Monitoring runs while the real-time table is read, so Stop sits in finally and runs
            // even if an assertion fails.
            Register("127.0.0.64");
            Assert.Equal(VirtResult.SUCCESS, Fnc.MonitorStart("127.0.0.64"));
            try
            {
                Thread.Sleep(3000);
                // GetCollector gives the running collector; after Stop it returns null, as checked
                // at the end.
                MM.MonitorManage collector = Fnc.GetCollector("127.0.0.64");
                // After about three one-second samples, the CPU table has at least one row.
                DataTable dt = collector.getDtRealTime(MonitorMode.CPU);
                Assert.True(dt.Rows.Count >= 1);
                Assert.Contains("SYS1", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // Per-CPU columns are named Proc#NNN with the system in brackets, e.g.
                // Proc#000(SYS1) for CPU 0.
                Assert.Contains("Proc#000(SYS1)", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // The NIC table only has to exist; its rows are not checked.
                Assert.NotNull(collector.getDtRealTime(MonitorMode.NIC));

                // An empty column list with false is passed here; the test then expects a grid row
                // whose first cell is SYS1, the name of a dt column.
                using (FormViewTable table = new FormViewTable("Max/Ave", dt, new List<string>(), false))
                {
                    DataGridView grid = (DataGridView)table.Controls.Find("dgvTable", true).Single();
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "SYS1");
                }
            }
            finally
            {
                Stop("127.0.0.64");
            }
            // After Stop, no collector is kept for the address.
            Assert.Null(Fnc.GetCollector("127.0.0.64"));
        }

        /// <summary>The real-time graph window of a monitored HVM draws one line per collected column.</summary>
        [Fact]
        public void Job4_RealTimeGraphShowsTheCollectedSeries()
        {
            // The graph reads live data, so monitoring runs during the whole check and is stopped
            // in finally.
            Register("127.0.0.72");
            Assert.Equal(VirtResult.SUCCESS, Fnc.MonitorStart("127.0.0.72"));
            try
            {
                Thread.Sleep(3000);
                // "" is passed for the date in RealTime mode; the history test passes the day
                // instead.
                using (FormGraphView graph = new FormGraphView("127.0.0.72", "", ViewMode.RealTime, Fnc, "1 sec"))
                {
                    graph.Show();
                    // Called after Show, so the chart is filled from the collector before its
                    // series are read.
                    graph.RefreshRealTime();
                    // Found by name anywhere in the form's control tree; Single requires exactly
                    // one control named chart1.
                    Chart chart = (Chart)graph.Controls.Find("chart1", true).Single();
                    Series sys1 = chart.Series.FindByName("SYS1");
                    Assert.NotNull(sys1);
                    Assert.Equal(SeriesChartType.Line, sys1.ChartType);
                    Assert.NotEmpty(sys1.Points);
                    // X values are OLE Automation dates. The newest point must lie within a minute
                    // either side of now, which allows for clock skew and the sleep.
                    Assert.InRange(DateTime.FromOADate(sys1.Points.Last().XValue), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
                    Assert.NotNull(chart.Series.FindByName("Proc#000(SYS1)"));
                    // The Detail button in real-time mode must open the per-CPU sub screen with
                    // data.
                    AssertDetailDrawsEachCpu(graph);
                }
            }
            finally
            {
                Stop("127.0.0.72");
            }
        }

        [Fact]
        public void Job5_HistoryOfADayAndFromABackupFolder()
        {
            // Collect needs the returned name to build the day folder path.
            string name = Register("127.0.0.65");
            // the per-CPU rates go to PhyCpu.csv only with "Physical CPU log" on (Log Management, off by default)
            Fnc.setLogPhyCpuEnable("127.0.0.65", true);
            // Monitors for a few seconds and stops, leaving one day folder of history.
            string day = Collect("127.0.0.65", name);
            // The folder name is the yyyyMMdd date, which the history calls take as their date
            // key.
            string date = Path.GetFileName(day);

            // The date list for the HVM is built from the folder names under logDir.
            Assert.Contains(date, Fnc.GetHvmHistoryDate("127.0.0.65", name, logDir));
            // This constructor reads history from logDir directly and is given no
            // VirtMonitorFunction. HistoryViewRun loads the day before the tables are read.
            MM.MonitorManage history = new MM.MonitorManage("127.0.0.65", name, name, logDir);
            history.HistoryViewRun(date);
            DataTable dt = history.getDtHistory(MonitorMode.CPU);
            // At least two samples were written in Collect's window.
            Assert.True(dt.Rows.Count >= 2);
            Assert.True(dt.Columns.Contains("SYS1"));
            // History mode gets the day instead of an interval text.
            using (FormGraphView graph = new FormGraphView("127.0.0.65", date, ViewMode.History, Fnc, ""))
            {
                graph.Show();
                AssertDetailDrawsEachCpu(graph);
            }

            string hvmId, hvmIp;
            // The parent of the day folder is <name>_<address>. GetInfoFromPath splits it back
            // into the HVM ID and the address.
            Assert.True(Fnc.GetInfoFromPath(Path.GetDirectoryName(day), out hvmId, out hvmIp));
            Assert.Equal(name, hvmId);
            Assert.Equal("127.0.0.65", hvmIp);
            // logDir itself has no <name>_<address> form, so it is rejected.
            Assert.False(Fnc.GetInfoFromPath(logDir, out hvmId, out hvmIp));
        }

        [Fact]
        public void Job6_InformationScreenShowsTheMonitorState()
        {
            string name = Register("127.0.0.66");
            // The info screen is constructed without Show; the grid already holds its rows.
            using (FormMonitorInfo info = new FormMonitorInfo("127.0.0.66", name, Fnc))
            {
                DataGridView grid = (DataGridView)info.Controls.Find("dgvInfo", true).Single();
                // Rows are keyed by the label in the first cell. A repeated label would make
                // ToDictionary throw.
                Dictionary<string, string> rows = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value, r => (string)r.Cells[1].Value);
                Assert.Equal(name, rows["HVM ID"]);
                Assert.Equal(VirtMonitorFunction.StopStr, rows["Status"]);
                // Register set the interval to 1, and it is shown as text.
                Assert.Equal("1", rows["Interval (sec)"]);
                // The folder set in Register is shown as is.
                Assert.Equal(logDir, rows["Log Folder"]);
            }
        }

        [Fact]
        public void Job7_LogManagementBackupExportClearAndSettings()
        {
            // Covers four jobs in sequence on one HVM: backup, export, clear, then the auto-clear
            // settings. Clear removes the day's interval files, so it runs after backup and export
            // have read them.
            string name = Register("127.0.0.67");
            // no output or clear kind is preselected: the kind the jobs use is set only by choosing one
            using (FormMonitorLogManage frm = new FormMonitorLogManage("127.0.0.67", name, Fnc))
            {
                // Only radio buttons named rbSelection… or rbClear… are checked; others may start
                // ticked.
                Assert.DoesNotContain(Controls(frm).OfType<RadioButton>(), r => r.Checked && (r.Name.StartsWith("rbSelection") || r.Name.StartsWith("rbClear")));
            }
            // Gives one day of history to back up, export and clear.
            string day = Collect("127.0.0.67", name);
            string date = Path.GetFileName(day);

            // back up
            string backup = Path.Combine(logDir, "backup");
            Directory.CreateDirectory(backup);
            object bk;
            // The numeric Mode and LogTarget values and the format are passed as the backup job
            // takes them.
            MonitorAutoBackupSetting setting = new MonitorAutoBackupSetting() { Mode = 1, LogTarget = 1, Format = "Format1" };
            // A positive count means files were found for the day. bk then carries the job into
            // BackUpHistory.
            Assert.True(Fnc.getBackUpHistoryTargetCount("127.0.0.67", name, backup, date, date, out bk, setting) > 0);
            Thread worker;
            // The backup runs on a worker thread handed back through out.
            Fnc.BackUpHistory("127.0.0.67", name, bk, out worker);
            // Join is bounded at 60 s, so a hung job fails instead of blocking the run.
            Assert.True(worker.Join(60000));
            // An empty error message counts as success.
            Assert.Equal("", Fnc.getBackUpHistoryErrMsg(bk));
            // The backup folder's layout is not checked, only that CSV files reached it somewhere
            // below.
            Assert.NotEmpty(Directory.GetFiles(backup, "*.csv", SearchOption.AllDirectories));

            // export
            string export = Path.Combine(logDir, "export");
            Directory.CreateDirectory(export);
            object obj;
            // The export runs on its own worker; obj comes back as the MonitorManage that did the
            // work, and its ErrMsg is read after the join.
            Fnc.HistoryOutputStart("127.0.0.67", name, name, logDir, export, date, date, false, MonitorLogFileType.Interval, "Spacific", out worker, out obj, 1);
            Assert.True(worker.Join(60000));
            Assert.Equal("", ((MM.MonitorManage)obj).ErrMsg);
            // Exactly one CSV is expected in the export folder for a single day.
            string csv = Directory.GetFiles(export, "*.csv").Single();
            string[] lines = Lines(csv);
            // Indexes count non-blank lines. The first line names the HVM, and the fourth starts
            // the Time header, with at least one data row after it.
            Assert.Equal("HVM ID: " + name, lines[0]);
            Assert.StartsWith("Time,", lines[3]);
            Assert.True(lines.Length >= 5);

            // clear
            object cl;
            // Interval files of the day are counted first; cl carries the job into ClearHistory.
            Assert.True(Fnc.getClearHistoryTargetCount("127.0.0.67", name, MonitorLogFileType.Interval, date, date, out cl) > 0);
            Fnc.ClearHistory("127.0.0.67", name, cl, out worker);
            Assert.True(worker.Join(60000));
            // After clearing, the interval system file of the day is gone.
            Assert.False(File.Exists(Path.Combine(day, "SystemHeader.csv")));

            // settings
            string shown = null;
            // MonClearUpdate is static, so the handler filters on this address. It receives the
            // interval as text.
            del_MonitorClearUpdate h = (ip, status) => { if (ip == "127.0.0.67") shown = status; };
            VirtMonitorFunction.MonClearUpdate += h;
            try
            {
                // 30 with "All" turns auto clear on; the handler is expected to run before this
                // call returns.
                Fnc.setLogAutoClearEnable("127.0.0.67", true, 30, "All");
            }
            finally
            {
                VirtMonitorFunction.MonClearUpdate -= h;
            }
            Assert.True(Fnc.getLogAutoClearEnable("127.0.0.67"));
            Assert.Equal(30, Fnc.getLogAutoClearInterval("127.0.0.67"));
            // The event carries "30" as a string, while the getter returns the int 30.
            Assert.Equal("30", shown);
        }

        [Fact]
        public void Job8_ThresholdAndMailSettingsAreKept()
        {
            // Only settings are stored and read back; no monitoring runs here.
            Register("127.0.0.68");
            Fnc.setThresholdEnable("127.0.0.68", "ON");
            // The test expects getThresholdMode to give back the second argument, 1, and the
            // physical count to equal the first, 3.
            Fnc.setThresholdModeSetting("127.0.0.68", 3, 1);
            // Five enable flags and four physical values (two pairs), which are read back
            // unchanged.
            Fnc.setPhyThresholdSetting("127.0.0.68", new[] { "ON", "OFF", "", "", "" }, new[] { "70", "90", "150", "180" });
            // Three rows of 120 LPAR values each; only the first row is filled, with "60".
            string[][] lpar = { Enumerable.Repeat("60", 120).ToArray(), Enumerable.Repeat("", 120).ToArray(), Enumerable.Repeat("", 120).ToArray() };
            // 60 per-LPAR enable slots; only the first is ON.
            string[] lparOn = Enumerable.Repeat("", 60).ToArray();
            lparOn[0] = "ON";
            Fnc.setLparThresholdSetting("127.0.0.68", new[] { "ON", "OFF", "ON", "OFF", "OFF" }, lparOn, lpar);
            Fnc.setMailReportEnable("127.0.0.68", "ON");
            // The four mail fields, the port, the report interval and the password-enable flag are
            // stored together.
            Fnc.setMailReportSetting("127.0.0.68", new[] { "admin@127.0.0.1", "127.0.0.1", "user", "secret" }, 2525, "5min", "ON");

            Assert.True(Fnc.getThresholdEnable("127.0.0.68"));
            Assert.Equal(1, Fnc.getThresholdMode("127.0.0.68"));
            string[] phy;
            int count;
            Fnc.getPhysicalThresholdSetting("127.0.0.68", out phy, out count);
            // The physical values come back exactly as given.
            Assert.Equal(new[] { "70", "90", "150", "180" }, phy);
            Assert.Equal(3, count);
            string[] enables;
            string[][] values;
            Fnc.getLparThresholdSetting("127.0.0.68", out enables, out values);
            Assert.Equal("60", values[0][0]);
            Assert.Equal("ON", enables[0]);
            string[] mail;
            int port;
            string interval, passEnable;
            Fnc.getMailReportSetting("127.0.0.68", out mail, out port, out interval, out passEnable);
            // The mail fields come back in the order they were set.
            Assert.Equal(new[] { "admin@127.0.0.1", "127.0.0.1", "user", "secret" }, mail);
            Assert.Equal(2525, port);
            Assert.True(Fnc.getMailReportEnable("127.0.0.68"));
        }

        // ---- the Monitor tab and Log Manage in use ----

        /// <summary>The Monitor tab's Add HVM and Delete HVM: Add is refused by the licence limit; behind it, one of two HVMs is deleted.</summary>
        [Fact]
        public void Fault1_AddAndDeleteHvmOnTheMonitorTab()
        {
            // Collects the title and private message text of each modal dialog the timer answers.
            // It is also the failure message of the join and the later asserts.
            string dialogs = "";
            // Exceptions on the UI thread would not reach xUnit, so they are caught there and
            // rethrown here after the join.
            Exception err = null;
            // FormMain and its dialogs live on their own STA thread; the test thread only waits
            // for it and checks the results.
            Thread t = new Thread(() =>
            {
                // A WinForms timer ticks on the thread that runs the message loop, including the
                // loops of modal dialogs, so it can answer dialogs that PerformClick leaves open.
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 };
                answer.Tick += (s, e) =>
                {
                    // The list is copied with ToList because setting DialogResult closes forms
                    // while the loop runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Only the Add HVM dialog has its address field looked up; other forms get
                        // null here.
                        TextBox ip = (f is FormAddHvm) ? MigrationTests.Field<TextBox>(f, "textBox_HvmIp") : null;
                        // The address is set only once. When the Add dialog is seen again with the
                        // address already entered, it is recorded and closed like any other
                        // dialog.
                        if (ip != null && ip.Text != "127.0.0.73")
                        {
                            // the user enters an address, searches it and confirms it
                            ip.Text = "127.0.0.73";
                            // BeginInvoke posts the Discovery and OK clicks, so they run after
                            // this tick returns, inside the dialog's own loop.
                            f.BeginInvoke((Action)(() => { MigrationTests.Field<Button>(f, "btDiscovery").PerformClick(); MigrationTests.Field<Button>(f, "btOK").PerformClick(); }));
                            // The Add dialog stays open this tick; the posted clicks drive it.
                            continue;
                        }
                        // msgbox_text is a private field read by reflection. The ?. leaves it
                        // blank on forms that have no such field.
                        dialogs += f.Text + ":" + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f) + "\n";
                        // Every other modal form is closed with OK, so the thread is never stuck
                        // on a dialog.
                        f.DialogResult = DialogResult.OK;
                    }
                };
                // Started before FormMain exists, so it is already ticking when the first modal
                // dialog opens.
                answer.Start();
                ZalroDex.Planning.UserForm.FormMain main = new ZalroDex.Planning.UserForm.FormMain();
                try
                {
                    // The form must be shown for the tab switch and the button sizes to take
                    // effect.
                    main.Show();
                    MigrationTests.Field<TabControl>(main, "tabMain").SelectedTab = MigrationTests.Field<TabPage>(main, "tabPageMonitor");
                    Button add = MigrationTests.Field<Button>(main, "btMonAddHvm"), del = MigrationTests.Field<Button>(main, "btMonDelHvm");
                    // Both buttons must be visible and at least as wide as their text as measured
                    // in their own font, so no caption is cut off.
                    Assert.All(new[] { add, del }, b => Assert.True(b.Visible && b.Width >= TextRenderer.MeasureText(b.Text, b.Font).Width, b.Text));
                    // PerformClick returns only after the modal chain the timer answers has
                    // closed.
                    add.PerformClick();
                    // The licence dialog text was recorded by the timer, showing Add was refused.
                    Assert.Contains("LICENSE_LIMIT_OVER", dialogs);
                    Assert.False(Fnc.IsHvmRegisted("127.0.0.73"));

                    // behind the licence check: registered as Add HVM does once allowed; Delete HVM removes the ticked one
                    Register("127.0.0.73");
                    Register("127.0.0.75");
                    DataGridView grid = MigrationTests.Field<DataGridView>(main, "dgvMonHvmList");
                    // The row is found by any cell holding the address, since the column holding
                    // it is not named here.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => "127.0.0.73".Equals(c.Value)));
                    // Setting Value alone does not raise the grid's content-click event, so the
                    // handler is called next by reflection with the same cell.
                    row.Cells["Target"].Value = true;
                    main.GetType().GetMethod("dgvMonHvmList_CellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(main, new object[] { grid, new DataGridViewCellEventArgs(row.Cells["Target"].ColumnIndex, row.Index) });
                    // Delete HVM acts on the ticked row only; the other HVM must survive.
                    del.PerformClick();
                }
                catch (Exception x) { err = x; }
                finally { main.Close(); answer.Dispose(); }
            });
            // STA is needed for WinForms forms and their message loops on this thread.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Allows two minutes for the whole UI run; on timeout the recorded dialog texts are
            // the message.
            Assert.True(t.Join(120000), dialogs);
            // Rethrows what the UI thread caught, so xUnit reports the real error.
            if (err != null) throw err;
            // Only the ticked HVM is gone.
            Assert.False(Fnc.IsHvmRegisted("127.0.0.73"), dialogs);
            Assert.True(Fnc.IsHvmRegisted("127.0.0.75"));
        }

        /// <summary>Log Manage lists the dates of the HVM's log folder; a Specific date picked from the lists is backed up.</summary>
        [Fact]
        public void Fault2_LogManageDateListsComeFromTheLogFolder()
        {
            // Register gives the name that Collect and the form need.
            string name = Register("127.0.0.74");
            // One day of history gives the form a date to list.
            string date = Path.GetFileName(Collect("127.0.0.74", name));
            // The backup target lies inside logDir, so Dispose deletes it too.
            string backup = Path.Combine(logDir, "backup");
            Directory.CreateDirectory(backup);
            // The form work runs through MigrationTests.OnUiThread; the file check follows
            // afterwards on the test thread.
            MigrationTests.OnUiThread(() =>
            {
                using (FormMonitorLogManage frm = new FormMonitorLogManage("127.0.0.74", name, Fnc))
                {
                    // Shown so the date lists are filled before they are read.
                    frm.Show();
                    // Each triple of year, month and day combos (Specific, From and To) is checked
                    // in turn.
                    foreach (string[] ymd in new[] { new[] { "cbSpeYear", "cbSpeMonth", "cbSpeDay" }, new[] { "cbFromYear", "cbFromMonth", "cbFromDay" }, new[] { "cbToYear", "cbToMonth", "cbToDay" } })
                    {
                        // Joining the three selections must rebuild the yyyyMMdd folder name, so
                        // each must hold the folder date, with months and days as two digits.
                        Assert.Equal(date, string.Concat(ymd.Select(n => MigrationTests.Field<ComboBox>(frm, n).SelectedItem)));
                    }
                    // Switching to the backup tab comes before the backup fields are set.
                    MigrationTests.Field<TabControl>(frm, "tabctlOperation").SelectedTab = MigrationTests.Field<TabPage>(frm, "tabBackUp");
                    // the folder as the folder button leaves it; then the date picked from the lists
                    MigrationTests.Field<TextBox>(frm, "txtManualBackupPath").Text = backup;
                    // "rdSpacific" is the control's name as given.
                    MigrationTests.Field<RadioButton>(frm, "rdSpacific").Checked = true;
                    MigrationTests.Field<CheckBox>(frm, "cbManualCPU").Checked = true;
                    MigrationTests.Field<CheckBox>(frm, "cbManualInterval").Checked = true;
                    MigrationTests.Field<RadioButton>(frm, "rbManualFormat1").Checked = true;
                    // The click starts the job on the form's worker thread, which is joined next
                    // within 60 s.
                    MigrationTests.Field<Button>(frm, "btExecuteBackup").PerformClick();
                    Assert.True(MigrationTests.Field<Thread>(frm, "thWorker").Join(60000));
                }
            });
            // Checked after the UI work: CSV files were written somewhere below the backup folder.
            Assert.NotEmpty(Directory.GetFiles(backup, "*.csv", SearchOption.AllDirectories));
        }

        /// <summary>A history log folder saved in Log Manage is where the next samples go.</summary>
        [Fact]
        public void Fault3_LogManageLogFolderTakesEffect()
        {
            // The HVM is registered with logDir; the form then moves its history to a subfolder.
            string name = Register("127.0.0.76");
            // Lies inside logDir, so Dispose removes it too.
            string moved = Path.Combine(logDir, "moved");
            Directory.CreateDirectory(moved);
            // The form work runs through MigrationTests.OnUiThread.
            MigrationTests.OnUiThread(() =>
            {
                using (FormMonitorLogManage frm = new FormMonitorLogManage("127.0.0.76", name, Fnc))
                {
                    // the folder as Select Setting leaves it once chosen
                    MigrationTests.Field<TextBox>(frm, "txtPathSetting").Text = moved;
                    // The private save flag is set by reflection, as choosing a folder through the
                    // dialog would leave it; the save handler is then called by its name.
                    typeof(FormMonitorLogManage).GetField("PathChangeSaveFlg", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(frm, true);
                    MigrationTests.Invoke(frm, "btAutoAverageLogSave_Click", MigrationTests.Field<Button>(frm, "btLogManageSave"));
                }
            });
            // Collect builds the path under logDir; Replace swaps that prefix for the moved
            // folder, where the samples are expected now.
            string day = Collect("127.0.0.76", name).Replace(logDir, moved);
            // Samples were written under the new folder.
            Assert.NotEmpty(Lines(Path.Combine(day, "SystemHeader.csv")));
        }

        /// <summary>Ticking Enable Auto Average Log and Enable Auto Back Up enables their fields; the picked average time is saved.</summary>
        [Fact]
        public void Fault4_LogManageAutoSettingsEnableTheirFields()
        {
            // Only settings are saved here; no monitoring runs.
            string name = Register("127.0.0.77");
            // The form work runs through MigrationTests.OnUiThread.
            MigrationTests.OnUiThread(() =>
            {
                using (FormMonitorLogManage frm = new FormMonitorLogManage("127.0.0.77", name, Fnc))
                {
                    // The average time combo and the backup days box start disabled and follow
                    // their check boxes.
                    ComboBox time = MigrationTests.Field<ComboBox>(frm, "cmbBAverageTime");
                    TextBox days = MigrationTests.Field<TextBox>(frm, "txtAutoBackUpDays");
                    // Both fields are disabled before either box is ticked.
                    Assert.False(time.Enabled || days.Enabled);
                    MigrationTests.Field<CheckBox>(frm, "cbEnableAutoAverageLog").Checked = true;
                    MigrationTests.Field<CheckBox>(frm, "cbEnableAutoBackUp").Checked = true;
                    // Ticking the check boxes in code is enough to enable both fields.
                    Assert.True(time.Enabled && days.Enabled);
                    time.SelectedItem = "1min";
                    // Saved through the same handler the Save button uses, called by name.
                    MigrationTests.Invoke(frm, "btAutoAverageLogSave_Click", MigrationTests.Field<Button>(frm, "btLogManageSave"));
                }
            });
            Assert.True(Fnc.getLogAutoAverageEnable("127.0.0.77"));
            // The picked "1min" is stored as given.
            Assert.Equal("1min", Fnc.getLogAutoAverageTime("127.0.0.77"));
        }

        /// <summary>Log Manage of a host with no history yet shows today in its month and day lists.</summary>
        [Fact]
        public void LogManageDatesDefaultToTodayWithoutHistory()
        {
            // No Collect here, so the HVM has no day folders.
            string name = Register("127.0.0.78");
            // A yyyyMMdd string; Substring(4,2) is the month and Substring(6,2) the day, both two
            // digits.
            string today = DateTime.Now.ToString("yyyyMMdd");
            MigrationTests.OnUiThread(() =>
            {
                using (FormMonitorLogManage frm = new FormMonitorLogManage("127.0.0.78", name, Fnc))
                {
                    frm.Show();
                    // The prefix plus "Month" or "Day" names each combo of the Specific, From and
                    // To groups.
                    foreach (string md in new[] { "cbSpe", "cbFrom", "cbTo" })
                    {
                        Assert.Equal(today.Substring(4, 2), MigrationTests.Field<ComboBox>(frm, md + "Month").SelectedItem);
                        Assert.Equal(today.Substring(6, 2), MigrationTests.Field<ComboBox>(frm, md + "Day").SelectedItem);
                    }
                }
            });
        }

        /// <summary>The Each CPU table fills an LPAR's service shortage column, shown positive as the other shortages.</summary>
        [Fact]
        public void TableScreenFillsTheLparServiceShortage()
        {
            // A single-row table built by hand, so no HVM or monitoring is needed.
            DataTable dt = new DataTable();
            dt.Columns.Add("Time", typeof(string));
            dt.Columns.Add("LPAR:01(SRVINSUFF)", typeof(double));
            // The shortage is stored as a negative number, -2.5.
            dt.Rows.Add("10:00:00", -2.5);
            using (FormViewTable table = new FormViewTable("Each CPU", dt, new List<string> { "Time", "LPAR:01(SRVINSUFF)" }, true))
            {
                DataGridView grid = (DataGridView)table.Controls.Find("dgvTable", true).Single();
                // The header becomes three lines, LPAR number, (INSUFF) and (%). The cell shows
                // 2.5, the sign turned positive.
                Assert.Equal(2.5, grid["LPAR:01\r\n(INSUFF)\r\n(%)", 0].Value);
            }
        }

        // ---- rules ----

        const string Block1 = "Return: 0x00000000\n[MONITORING_INFORMATION]\nHVM_ID\tHVM_IP\tCURR_DATE_TIME\tPCPU_COUNT\tLPAR_COUNT\n" +
            "HVM9\t127.0.0.9\t2026/01/02 03:04:05 +09:00\t2\t1\n" +
            "[PHYSICAL_CPU_INFORMATION]\nCPU#\tGROUP#\tSYS_TIME\tLPAR_TIME\tTOTAL_TIME\n0\t0\t100\t0\t10000\n1\t0\t100\t0\t10000\n" +
            "[LPAR_CPU_INFORMATION]\nL#\tNAME\tSTATUS\tGROUP#\tDED_CPU\tSHR_CPU\tSRV\tCPU_TIME\tHVM_TIME\n1\tL1\tACT\t0\t0\t1\t100\t1000\t20\n" +
            "[PHYSICAL_NIC_INFORMATION]\nSEG#\tCAPACITY\tRBYTE\tSBYTE\tRPACKET\tSPACKET\n1a\t1000\t0\t0\t0\t0\nEnd\n";
        /// <summary>
        /// Taken 10 s after the first block: each CPU's TOTAL_TIME grows by 10000, CPU 0's SYS_TIME
        /// by 500, the LPAR CPU times by 3000 and 5000, LPAR 1's CPU_TIME by 5000, and the NIC's
        /// RBYTE by 1250000. The rates in the parsing test come from these differences.
        /// </summary>
        const string Block2 = "Return: 0x00000000\n[MONITORING_INFORMATION]\nHVM_ID\tHVM_IP\tCURR_DATE_TIME\tPCPU_COUNT\tLPAR_COUNT\n" +
            "HVM9\t127.0.0.9\t2026/01/02 03:04:15 +09:00\t2\t1\n" +
            "[PHYSICAL_CPU_INFORMATION]\nCPU#\tGROUP#\tSYS_TIME\tLPAR_TIME\tTOTAL_TIME\n0\t0\t600\t3000\t20000\n1\t0\t100\t5000\t20000\n" +
            "[LPAR_CPU_INFORMATION]\nL#\tNAME\tSTATUS\tGROUP#\tDED_CPU\tSHR_CPU\tSRV\tCPU_TIME\tHVM_TIME\n1\tL1\tACT\t0\t0\t1\t100\t6000\t120\n" +
            "[PHYSICAL_NIC_INFORMATION]\nSEG#\tCAPACITY\tRBYTE\tSBYTE\tRPACKET\tSPACKET\n1a\t1000\t1250000\t0\t100\t0\nEnd\n";

        [Fact]
        public void ParsingTurnsTwoCollectedBlocksIntoRates()
        {
            // A history-style MonitorManage with no VirtMonitorFunction. It keeps the previous
            // parsed block, so the order of the two parses matters.
            MM.MonitorManage mm = new MM.MonitorManage("127.0.0.9", "HVM9", "HVM9", logDir);
            MM.MonitorManage.StDataStruct first = new MM.MonitorManage.StDataStruct();
            string id;
            DateTime t;
            // Succeeds and returns the HVM_ID with the time from CURR_DATE_TIME. The +09:00 offset
            // is not applied: the wall-clock part 03:04:05 is kept.
            Assert.True(mm.ParseHvmShData(Block1, first, out id, out t));
            Assert.Equal("HVM9", id);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), t);
            Assert.Empty(first.phyCpu);                       // no earlier sample: nothing to compare

            // The second parse works against the first block kept inside mm.
            MM.MonitorManage.StDataStruct second = new MM.MonitorManage.StDataStruct();
            Assert.True(mm.ParseHvmShData(Block2, second, out id, out t));
            // (600-100) / (20000-10000) = 0.05, shown as a percentage with two decimals.
            Assert.Equal("5.00", second.phyCpu[0].Sys1Data);  // 500 of 10000 ms
            // (3000-0) / 10000 = 30%; CPU 1 gives 5000 / 10000 = 50%.
            Assert.Equal("30.00", second.phyCpu[0].LparData);
            Assert.Equal("50.00", second.phyCpu[1].LparData);
            Assert.Equal("2026/01/02", second.sysHead[0].GetDate);
            Assert.Equal("03:04:15", second.sysHead[0].GetTime);
            // CPU 0 contributes 500/10000 = 0.05 of a core; CPU 1's SYS_TIME did not change.
            Assert.Equal("0.05", second.sysHead[0].Sys1Core);  // 0.05 + 0 cores
            // (6000-1000) ms over 10 s with one shared processor is 50%, i.e. 0.50 of a core.
            Assert.Equal("50.00", second.lprHead[0].Used);    // 5000 ms of 1 processor in 10 s
            Assert.Equal("0.50", second.lprHead[0].CoreUsed);
            // 1250000 bytes in 10 s is 125000 B/s, times 8 is 1,000,000 bit/s, or 1 Mbps. Against
            // a capacity of 1000 that is 0.10%.
            Assert.Equal("1.00", second.phyNic[0].Used);      // 125000 B/s = 1 Mbps
            Assert.Equal("0.10", second.phyNic[0].UsedPer);

            MM.MonitorManage.StDataStruct none = new MM.MonitorManage.StDataStruct();
            // A block with none of the known sections fails to parse.
            Assert.False(mm.ParseHvmShData("Return: 0x00000000\n[OTHER]\nA\n1\nEnd\n", none, out id, out t));
        }

        [Fact]
        public void IntervalAndAverageFilesAreNamedAndReadByTime()
        {
            // Min5Ave gives twelve paths, each the folder joined with a backslash.
            string[] min5 = MM.MonitorManage.getIntervalFileName(MonitorLogFileType.Min5Ave, "D");
            Assert.Equal(12, min5.Length);
            Assert.Equal("D\\SystemHeaderMinAve.csv", min5[0]);
            // Entry 11 of the hour-average set is the logical CPU detail file.
            Assert.Equal("D\\LogCpuDetHourAve.csv", MM.MonitorManage.getIntervalFileName(MonitorLogFileType.HourAve, "D")[11]);
            Assert.Equal("D\\PhyCpu.csv", MM.MonitorManage.getIntervalFileName(MonitorLogFileType.Interval, "D")[3]);

            // MonitorLogFileType combines with |, and the name list holds just the files of the
            // chosen kinds.
            string[] names = MM.MonitorManage.makeTargetFileNames(MonitorLogFileType.UserAve | MonitorLogFileType.LparName);
            Assert.Contains("SystemHeaderUserAve.csv", names);
            Assert.Contains("LparName.csv", names);
            Assert.DoesNotContain("SystemHeader.csv", names);
            // Interval output also includes the WorkMin system file.
            Assert.Contains("SystemHeaderWorkMin.csv", MM.MonitorManage.makeTargetFileNames(MonitorLogFileType.Interval));

            // the readers keep only the rows inside the asked time range
            string dir = Path.Combine(logDir, "20260102");
            Directory.CreateDirectory(dir);
            // Four rows at 00:59:59, 01:00:00, 01:30:00 and 02:00:00. The sixth field, Sys1Pph, is
            // 1 to 4, so the kept rows can be told apart.
            File.WriteAllText(Path.Combine(dir, "SystemHeader.csv"),
                "1.3,2026/01/02,00:59:59,HVM9,100,1,0,0.01,0,0,0.1,0.9,0,1\r\n" +
                "1.3,2026/01/02,01:00:00,HVM9,100,2,0,0.02,0,0,0.2,0.8,0,1\r\n" +
                "1.3,2026/01/02,01:30:00,HVM9,100,3,0,0.03,0,0,0.3,0.7,0,1\r\n" +
                "1.3,2026/01/02,02:00:00,HVM9,100,4,0,0.04,0,0,0.4,0.6,0,1\r\n");
            MM.MonitorManage.StDataStruct data;
            bool over;
            // The range is 01:00:00 to 01:59:59, and the file list is the Interval set for this
            // folder.
            MM.MonitorManage.GetMonLogFile(out data, new DirectoryInfo(dir), MM.MonitorManage.getIntervalFileName(MonitorLogFileType.Interval, dir),
                false, new DateTime(2026, 1, 2, 1, 0, 0), new DateTime(2026, 1, 2, 1, 59, 59), out over, false, 0, (int)MonitorMode.All);
            // The start bound is inclusive: 01:00:00 is kept, while 00:59:59 and 02:00:00 fall
            // outside.
            Assert.Equal(new[] { "2", "3" }, data.sysHead.Select(s => s.Sys1Pph).ToArray());
            // No LparHeader file exists here, so the LPAR array is empty.
            Assert.Empty(data.lprHead);
        }

        static MM.MonitorManage.StDataStruct Sample(string time, string coreUsed)
        {
            // One sample with a single system header; only its time and CoreUsed vary between
            // calls.
            MM.MonitorManage.StDataStruct d = new MM.MonitorManage.StDataStruct();
            d.indexTime = DateTime.Parse("2026/01/02 " + time);
            d.sysHead = new[] { new MM.MonitorManage.StSysHead { GetDate = "2026/01/02", GetTime = time, HvmName = "HVM9", CpuCap = "800", Sys1Pph = "2",
                Sys2Pph = "0", Sys1Core = "0.1", Sys2Core = "0", Insuff = "0", CoreUsed = coreUsed, CoreUnUsed = "7", CoreInsuff = "0" } };
            // Every other array is set empty instead of left null.
            d.lprHead = new MM.MonitorManage.StLprHead[0];
            d.lprData = new MM.MonitorManage.StLprData[0];
            d.phyCpu = new MM.MonitorManage.StPhyCpu[0];
            d.phyGroup = new MM.MonitorManage.StPhyGroup[0];
            d.logGroup = new MM.MonitorManage.StLogGroup[0];
            d.phyNic = new MM.MonitorManage.StPhyNic[0];
            d.logNic = new MM.MonitorManage.StLogNic[0];
            d.phyHba = new MM.MonitorManage.StPhyHba[0];
            d.logHba = new MM.MonitorManage.StLogHba[0];
            d.phyCpuDet = new MM.MonitorManage.StPhyCpuDet[0];
            d.logCpuDet = new MM.MonitorManage.StLogCpuDet[0];
            return d;
        }

        [Fact]
        public void FiveMinuteAverageIsWrittenOnceTheBoundaryIsPassed()
        {
            // Mode 0 writes the fixed averages. Judging by the writer indexes checked below, that
            // means the five-minute file at index 12 and the hour file at 60.
            MM.MonitorAdjustLog adjust = new MM.MonitorAdjustLog("127.0.0.9", "HVM9", 0, "-");
            // 84 in-memory streams stand in for the log files, each reached by the writer at the
            // same index.
            MemoryStream[] files = Enumerable.Range(0, 84).Select(i => new MemoryStream()).ToArray();
            StreamWriter[] writers = files.Select(f => new StreamWriter(f)).ToArray();
            // Mode 2 with "2min" writes the user average in two-minute windows at writer 36.
            MM.MonitorAdjustLog user = new MM.MonitorAdjustLog("127.0.0.9", "HVM9", 2, "-", "2min");   // Auto Average every 2 minutes
            MM.MonitorManage.StDataStruct pending = null, pendingUser = null;
            foreach (string[] t in new[] { new[] { "00:01:00", "0.20" }, new[] { "00:03:00", "0.40" } })
            {
                // AppendLog adds the sample to what is pending. adjustLogWrite writes any window
                // the time has passed and returns what remains, so the result must be fed back in.
                pending = MM.MonitorManage.AppendLog(pending, Sample(t[0], t[1]));
                pending = adjust.adjustLogWrite(pending, DateTime.Parse("2026/01/02 " + t[0]), writers, false);
                pendingUser = MM.MonitorManage.AppendLog(pendingUser, Sample(t[0], t[1]));
                pendingUser = user.adjustLogWrite(pendingUser, DateTime.Parse("2026/01/02 " + t[0]), writers, false);
            }
            // Samples at 00:01 and 00:03 stay pending, because 00:05 has not been passed.
            Assert.Equal(0, files[12].Length);              // 00:00-00:05 not over yet
            // StreamWriter buffers, so it is flushed before its MemoryStream is read.
            writers[36].Flush();
            string[] userLine = Encoding.UTF8.GetString(files[36].ToArray()).Trim().Split(',');
            Assert.Equal(14, userLine.Length);              // one line: 00:00-00:02, closed by 00:03, holds the 00:01 sample alone
            // The 00:00-00:02 window is stamped 00:02:00, and CoreUsed at field 10 is the 00:01
            // sample's 0.20.
            Assert.Equal(new[] { "00:02:00", "0.20" }, new[] { userLine[2], userLine[10] });
            // Both five-minute samples are still pending.
            Assert.Equal(2, pending.sysHead.Length);

            pending = MM.MonitorManage.AppendLog(pending, Sample("00:06:00", "0.90"));
            // 00:06 passes the 00:05 boundary, which writes the first window.
            pending = adjust.adjustLogWrite(pending, DateTime.Parse("2026/01/02 00:06:00"), writers, false);
            writers[12].Flush();
            string[] line = Encoding.UTF8.GetString(files[12].ToArray()).Trim().Split(',');
            // The line is stamped with the window end, 00:05:00. CpuCap comes from the samples.
            Assert.Equal(new[] { "1.3", "2026/01/02", "00:05:00", "HVM9", "800" }, line.Take(5).ToArray());
            // (0.20 + 0.40) / 2 = 0.30, while 0.90 from 00:06 is left out.
            Assert.Equal("0.30", line[10]);                 // CoreUsed of 00:01 and 00:03
            // Only the 00:06 sample remains pending for the next window.
            Assert.Equal(new[] { "00:06:00" }, pending.sysHead.Select(h => h.GetTime).ToArray());
            // The hour-average writer got the same amount of data as the five-minute one.
            Assert.Equal(files[12].Length, files[60].Length); // also kept for the hour average
        }

        // LPAR 01 with one logical CPU (lproc), sampled twice on 2026/01/02 (23-column layout: date, time, HVM, LPAR, LPROC,
        // ALL, MM1, ...), read back by the history view.
        MM.MonitorManage OneLparHistory(string lproc)
        {
            // Writes into logDir's own day folder; history is then read with logDir as the root.
            string day = Path.Combine(logDir, "20260102");
            Directory.CreateDirectory(day);
            // Sixteen zero fields follow ALL and MM1, making 7 + 16 = 23 columns.
            string zeros = string.Concat(Enumerable.Repeat(",0", 16));
            // Two samples one second apart: ALL is 10 then 20, and MM1 is 1 then 2.
            File.WriteAllText(Path.Combine(day, "LogCpuDet.csv"),
                "2026/01/02,00:00:01,HVM9,01," + lproc + ",10,1" + zeros + "\r\n" +
                "2026/01/02,00:00:02,HVM9,01," + lproc + ",20,2" + zeros + "\r\n");
            MM.MonitorManage history = new MM.MonitorManage("127.0.0.9", "HVM9", "HVM9", logDir);
            // Loads the hand-written day so the fast-path tables can be read.
            history.HistoryViewRun("20260102");
            return history;
        }

        [Fact]
        public void LogicalCpuHistoryKeepsEachSampleOfOneLpar()
        {
            MM.MonitorManage history = OneLparHistory("0");
            // An empty ErrMsg means the day loaded without error.
            Assert.Equal("", history.ErrMsg);
            // The fast-path tables are keyed by LPAR number, here "01".
            DataTable used = history.getDtHistoryLogFastUser()["01"];
            // One row per sample, and the MM1 column is named after the LPAR and logical CPU. The
            // values 1 and 2 come from the two rows.
            Assert.Equal(new[] { 1.0, 2.0 }, used.Rows.Cast<DataRow>().Select(r => (double)r["LPAR:01 PROC:0(X_MM1)"]).ToArray());
        }

        /// <summary>The LPAR detail line chart draws its total line in the combined fast-path view as in the breakdown view.</summary>
        [Fact]
        public void LogicalDetailLineDrawsTheTotalInTheCombinedFastView()
        {
            // Logical CPU "00" this time, sampled twice as before.
            MM.MonitorManage history = OneLparHistory("00");
            // The sub screen is built directly and fed the history tables, without a graph window.
            using (FormMonitorSubScreen sub = new FormMonitorSubScreen("127.0.0.9", "HVM9", Fnc, 0))
            {
                sub.SettingViewMode(VirtComConst.EachCpuMode.LogicalDetail);
                sub.SettingViewLparNo("LPAR:01");
                // Both the user table and the average table go in together.
                sub.SetDataLogFastUsedDicDt(history.getDtHistoryLogFastUser(), history.getDtHistoryLogFastAve());
                ((ToolStripMenuItem)sub.MainMenuStrip.Items["LineMode_Main"]).DropDownItems["LineMode_Main_Line"].PerformClick();
                ((ToolStripMenuItem)sub.MainMenuStrip.Items["FastView_Main"]).DropDownItems["FastView_Main_Normal"].PerformClick();
                Chart ct = Controls(sub).OfType<Chart>().Single();
                // Both the fast line and the total line get one point per sample, so two each.
                Assert.Equal(2, ct.Series[FormMonitorSubScreen.FastStr].Points.Count);
                Assert.Equal(2, ct.Series[FormMonitorSubScreen.AllStr].Points.Count);
            }
        }

        [Fact]
        public void ThresholdValuesDefaultAndGroupRowsAreCreated()
        {
            // No threshold rows have been written for this HVM, so the getters give defaults.
            Register("127.0.0.69");
            string[] enables;
            string[][] values;
            Fnc.getLparThresholdSetting("127.0.0.69", out enables, out values);
            // Three LPAR value rows come back even with nothing stored.
            Assert.Equal(3, values.Length);
            Assert.All(values, v => Assert.Equal("80", v[0]));    // no row yet: caution 80, error 95, off
            Assert.All(values, v => Assert.Equal("95", v[1]));
            Assert.All(enables, e => Assert.Equal("OFF", e));

            string[] phy;
            int count;
            Fnc.getPhysicalThresholdSetting("127.0.0.69", out phy, out count);
            // The physical defaults hold two pairs, 80/95 and 160/190.
            Assert.Equal(new[] { "80", "95", "160", "190" }, phy);  // rows made at registration

            // a group row is created for each group; empty input takes the column defaults and "OFF"
            string[][] grp = { Enumerable.Repeat("", 120).ToArray(), Enumerable.Repeat("", 120).ToArray(), Enumerable.Repeat("", 120).ToArray() };
            // Row 1, column 4 is set to 70; every other field is empty and takes its column
            // default.
            grp[1][4] = "70";
            string[] grpOn = Enumerable.Repeat("", 60).ToArray();
            // Only group slot 2 is ON; the rest are empty and become "OFF".
            grpOn[2] = "ON";
            // The first array of five is the per-kind enable set, read back unchanged through
            // getGroupThresholdPerEnable.
            Fnc.setGroupThresholdSetting("127.0.0.69", new[] { "OFF", "OFF", "ON", "ON", "OFF" }, grpOn, grp);
            Fnc.getGroupThresholdSetting("127.0.0.69", out enables, out values);
            Assert.Equal("70", values[1][4]);
            // Row 0 was empty and falls back to 80.
            Assert.Equal("80", values[0][4]);
            Assert.Equal("ON", enables[2]);
            Assert.Equal("OFF", enables[0]);
            string[] per;
            Fnc.getGroupThresholdPerEnable("127.0.0.69", out per);
            Assert.Equal(new[] { "OFF", "OFF", "ON", "ON", "OFF" }, per);
        }

        /// <summary>An SMTP server on 127.0.0.1 that keeps the first message it is given.</summary>
        sealed class SmtpSink : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free loopback port, read back from LocalEndpoint once
            /// started.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly int Port;
            /// <summary>
            /// volatile so the test thread sees the message written by the accept thread while it
            /// polls.
            /// </summary>
            public volatile string Data = "";

            public SmtpSink()
            {
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // A background thread, so a client that never connects cannot keep the process
                // alive.
                new Thread(Run) { IsBackground = true }.Start();
            }

            void Run()
            {
                try
                {
                    // Accepts one connection only; any later client is not served.
                    using (TcpClient c = listener.AcceptTcpClient())
                    using (NetworkStream s = c.GetStream())
                    {
                        StreamReader r = new StreamReader(s);
                        StreamWriter w = new StreamWriter(s) { AutoFlush = true, NewLine = "\r\n" };
                        // 220 opens the session. Every command except DATA and QUIT is answered
                        // 250.
                        w.WriteLine("220 127.0.0.1");
                        StringBuilder sb = new StringBuilder();
                        bool data = false;
                        string line;
                        while ((line = r.ReadLine()) != null)
                        {
                            if (data)
                            {
                                // A lone "." ends DATA. The collected lines become Data, and later
                                // messages on the connection would replace it.
                                if (line == ".") { data = false; Data = sb.ToString(); w.WriteLine("250 OK"); }
                                else sb.AppendLine(line);
                                continue;
                            }
                            string u = line.ToUpperInvariant();
                            // Case-insensitive command match. DATA gets 354 and switches to
                            // collecting lines.
                            if (u.StartsWith("DATA")) { data = true; w.WriteLine("354 go on"); }
                            else if (u.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                            else w.WriteLine("250 OK");
                        }
                    }
                }
                catch (IOException) { }
                catch (SocketException) { }
            }

            /// <summary>
            /// Stopping the listener makes a waiting AcceptTcpClient throw SocketException, which
            /// Run swallows, so the thread ends quietly.
            /// </summary>
            public void Dispose() { listener.Stop(); }
        }

        [Fact]
        public void ThresholdOverIsReportedAndMailed()
        {
            // One test covers the live path (monitoring, event, mail), then checkThreshold
            // directly on hand-made data. The tests read its 2 as error, 1 as caution and 0 as
            // none.
            Register("127.0.0.70");
            Fnc.setThresholdEnable("127.0.0.70", "ON");
            // Arguments 1 and 2, in the same order as Job8's (3, 1).
            Fnc.setThresholdModeSetting("127.0.0.70", 1, 2);
            // the stand-in's HVM uses 2% of its processors: over a caution of 1%, under an error of 99%
            Fnc.setPhyThresholdSetting("127.0.0.70", new[] { "ON", "OFF", "", "", "" }, new[] { "1", "99", "160", "190" });
            // The sink is set up before mail settings, so its port is known.
            using (SmtpSink smtp = new SmtpSink())
            {
                Fnc.setMailReportEnable("127.0.0.70", "ON");
                // Empty password with the password flag OFF; mail goes to the sink's port.
                Fnc.setMailReportSetting("127.0.0.70", new[] { "admin@127.0.0.1", "127.0.0.1", "user", "" }, smtp.Port, "5min", "OFF");
                int level = 0;
                // MonThreMesUpdate is static, so the handler filters on this address. mode carries
                // the level, 1 for caution.
                del_MonitorThresholdMessageUpdate h = (ip, time, mode) => { if (ip == "127.0.0.70") level = mode; };
                VirtMonitorFunction.MonThreMesUpdate += h;
                try
                {
                    Assert.Equal(VirtResult.SUCCESS, Fnc.MonitorStart("127.0.0.70"));
                    Thread.Sleep(3500);
                    Stop("127.0.0.70");
                }
                finally
                {
                    VirtMonitorFunction.MonThreMesUpdate -= h;
                }
                Assert.Equal(1, level);
                // Mail may arrive after Stop, so the test polls up to 50 × 100 ms = 5 s.
                for (int i = 0; i < 50 && smtp.Data.Length == 0; i++) Thread.Sleep(100);
                Assert.Contains("Physical CPU use rate is 2.00%", smtp.Data);
                Assert.Contains("CAUTION", smtp.Data);
            }

            // LPAR 2's service base (used + ROB + delay) alone, physical check off: 91% passes its error of 90%, 46% stays under its caution of 50%
            MM.MonitorAdjustLog adj = new MM.MonitorAdjustLog("127.0.0.70", "hvm70", 0, "");
            // 60 LPAR enable slots; slot 1, LPAR 2, is ON.
            string[] lparOn = new string[60];
            lparOn[1] = "ON";
            // Even indexes hold 50 and odd indexes 90, so each LPAR's caution and error pair is 50
            // and 90.
            string[][] lpar = { Enumerable.Range(0, 120).Select(i => (i % 2 == 0) ? "50" : "90").ToArray(), new string[120], new string[120] };
            // The third of five enables is on and the physical check is off, so only the LPAR
            // service base counts.
            adj.setThresholdSetting(true, new[] { "OFF", "OFF", "ON", "OFF", "OFF" }, 2, lparOn, new string[60], new[] { "1", "99", "", "" }, lpar, new string[3][], 1);
            MM.MonitorManage.StDataStruct data = new MM.MonitorManage.StDataStruct();
            data.sysHead = new[] { new MM.MonitorManage.StSysHead() { GetDate = "2026/12/14", GetTime = "02:00:00", CpuCap = "100", CoreUsed = "0.5" } };
            data.lprHead = new[] { new MM.MonitorManage.StLprHead() { LparNo = "02", Used = "85", Rob = "3", Delay = "3" } };
            // 85 + 3 + 3 = 91, which passes the error of 90.
            Assert.Equal(2, adj.checkThreshold(data));
            data.lprHead[0].Used = "40";
            // 40 + 3 + 3 = 46, under the caution of 50.
            Assert.Equal(0, adj.checkThreshold(data));

            // system base of LPAR 2 and of group 1, each behind its own enable (Phy, Lpar, then Grp enables): error 90, caution 50
            string[] grpOn = new string[60];
            // Group slot 0, group 01, is ON.
            grpOn[0] = "ON";
            // Eight enables this time; the group and LPAR value rows both carry the 50/90 pairs in
            // row 1.
            adj.setThresholdSetting(true, new[] { "OFF", "OFF", "OFF", "ON", "OFF", "OFF", "ON", "OFF" }, 2, lparOn, grpOn, new[] { "1", "99", "", "" },
                new[] { new string[120], lpar[0], new string[120] }, new[] { new string[120], lpar[0], new string[120] }, 1);
            data.lprData = new[] { new MM.MonitorManage.StLprData() { LparNo = "02", SystemBase = "95" } };
            // The system base of 95 passes the error of 90.
            Assert.Equal(2, adj.checkThreshold(data));
            data.lprData[0].SystemBase = "10";
            data.phyGroup = new[] { new MM.MonitorManage.StPhyGroup() { GroupNo = "01", Used = "60", GrpUsed = "99" } };
            // With the system base at 10, the expected level drops to caution, not error.
            Assert.Equal(1, adj.checkThreshold(data));     // group base 99% is not enabled

            // physical CPU insuff (SYSTEM_INSUFF) against the second physical pair: 170% passes the caution of 160
            adj.setThresholdSetting(true, new[] { "OFF", "ON", "OFF", "OFF", "OFF" }, 2, lparOn, new string[60], new[] { "1", "99", "160", "190" }, lpar, new string[3][], 1);
            data.sysHead[0].Insuff = "170";
            // 170 passes the caution of 160 but stays under the error of 190.
            Assert.Equal(1, adj.checkThreshold(data));
        }
    }
}
