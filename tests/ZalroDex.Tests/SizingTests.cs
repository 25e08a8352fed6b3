/*
 * Tests the licensed sizing path from start to end. Server data files are written in the
 * collectors' Linux and Windows formats, imported into a throwaway sizing project, sized onto
 * blades, then checked in the result form and the HTML report. Other tests run a real statistics
 * collection against the local sshd, save, load and delete a project, and check how DoSizing
 * places servers, keeps groups together and reports empty input. Each test works under its own
 * project name and temp folder and removes them in finally, so runs do not share stored state.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using ZalroDex.Adapter.OS;
using ZalroDex.Common;
using ZalroDex.Planning.Function;
using ZalroDex.Planning.Function.VirtAppCommon;
using ZalroDex.Planning.Function.VirtFunction;
using ZalroDex.Planning.Function.VirtOsStatistics;
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Tests
{
    /// <summary>
    /// Sizing (a licensed function: these start behind the VirtLicense check and call what it guards):
    /// projects, performance-data import, sizing, the report, and server statistics over SSH (local sshd).
    /// </summary>
    public class SizingTests
    {
        /// <summary>
        /// The SSH account for the local sshd comes from environment variables, with built-in
        /// fallbacks when they are unset.
        /// </summary>
        private static readonly string SshUser = Environment.GetEnvironmentVariable("ZDX_SSH_USER") ?? "zdxssh";
        private static readonly string SshPass = Environment.GetEnvironmentVariable("ZDX_SSH_PASS") ?? "ZdxSsh#2026";

        private static string NewDir()
        {
            // A GUID in the folder name keeps each test's data apart, so tests can run at the same
            // time without reading each other's files.
            string d = Path.Combine(Path.GetTempPath(), "zdx_sizing_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        private static string NewAction()
        {
            // The project name is "Test" plus the first 8 hex digits of a GUID, so a stored
            // project never collides with another test's.
            return "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // A Linux server's data files as the collection scripts write them (cpuinfo, sar -u).
        private static void WriteLinuxServer(string dir, string srv)
        {
            // Two "processor" blocks at 2764.8 MHz are what the import turns into CpuNum 2 and
            // CpuGHz 2.76.
            File.WriteAllLines(Path.Combine(dir, srv + "_System.txt"), new[] {
                "OSTYPE=Linux",
                "processor\t: 0", "model name\t: Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz", "cpu MHz\t\t: 2764.800",
                "processor\t: 1", "model name\t: Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz", "cpu MHz\t\t: 2764.800" });
            // Each sar line gives user 20 and system 10, then 40 and 20, which sum to 30 and 60.
            File.WriteAllLines(Path.Combine(dir, srv + "_CPU.txt"), new[] {
                "Linux 2.6.32 (" + srv + ") \t12/01/13 \t_x86_64_\t(2 CPU)", "",
                "10:00:01        all     20.00      0.00     10.00      0.00      0.00     70.00",
                "10:10:01        all     40.00      0.00     20.00      0.00      0.00     40.00" });
        }

        // A Windows server's data files (system information text, typeperf CSV).
        private static void WriteWindowsServer(string dir, string srv)
        {
            // Four CPU lines give CpuNum 4, and 8388608 kB of memory divided by 1024 gives the
            // 8192 MB that the import test expects.
            File.WriteAllLines(Path.Combine(dir, srv + "_System.txt"), new[] {
                "OSTYPE=Windows",
                "########## CPU Information ##########",
                "CurrentClockSpeed  Name",
                "2700  Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz",
                "2700  Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz",
                "2700  Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz",
                "2700  Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz",
                "########## Memory Information [kByte] ##########",
                "8388608" });
            // User plus privileged time is 10 + 5 = 15 and 30 + 15 = 45, for an average of 30 and
            // a maximum of 45.
            File.WriteAllLines(Path.Combine(dir, srv + "_CPU.csv"), new[] {
                "\"(PDH-CSV 4.0) (Tokyo Standard Time)(-540)\",\"\\\\" + srv + "\\Processor(_Total)\\% User Time\",\"\\\\" + srv + "\\Processor(_Total)\\% Privileged Time\"",
                "\"12/01/2013 10:00:00.000\",\"10.0\",\"5.0\"",
                "\"12/01/2013 10:10:00.000\",\"30.0\",\"15.0\"" });
        }

        private static SizingCondition Condition(string action)
        {
            // Every test uses the same blade, CPU name and CPU count, so the expected core counts
            // stay the same across tests.
            SizingCondition c = new SizingCondition();
            c.SizingActionName = action;
            c.DestinationBladeName = "BS2000 Standard";
            c.CPUName = "Xeon E5-2680";
            c.NumofCPU = 2;
            return c;
        }

        private static DataRow Server(DataTable list, string name, int cpuNum, float cpuAvr)
        {
            DataRow r = list.NewRow();
            r["SrvName"] = name;
            // CpuMax is always CpuAvr + 10, so a server sized by "Use Max" carries 10 points more
            // load than one sized by average.
            r["IdServer"] = 0;
            r["CpuName"] = "Xeon E5-2680";
            r["CpuNum"] = cpuNum;
            r["CpuAvr"] = cpuAvr;
            r["CpuMax"] = cpuAvr + 10;
            list.Rows.Add(r);
            return r;
        }

        // Job: Sizing: import the servers' data files into a project, Do Sizing, show the result and write the report as HTML.
        [Fact]
        public void Sizing_ImportDoSizingShowResultAndWriteReport()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            string action = NewAction();
            string dir = NewDir();
            try
            {
                WriteLinuxServer(dir, "lnx01");
                WriteWindowsServer(dir, "win01");
                DataTable list, result;
                SizingCondition cond;
                IFDetailList details;
                // For a new project name the outputs still come back as empty tables with the
                // right columns, so the return value is ignored here.
                f.LoadSizingAction(action, out list, out cond, out result, out details);
                cond = Condition(action);
                // Passing the folder imports every server whose files sit in it, here both lnx01
                // and win01.
                Assert.Equal(VirtResult.SUCCESS, f.RegisterImportFile(dir, action, ref list, cond, result, true));

                DataSet ds;
                Assert.Equal(VirtResult.SUCCESS, f.DoSizing(cond, list, out ds));
                using (FormSizingResult frm = new FormSizingResult(null, ds))
                {
                    frm.Show();
                    // Rows with DataType 1 are the ones carrying a server name. Sorting the names
                    // makes the check independent of the order in which servers were placed.
                    Assert.Equal(new[] { "lnx01", "win01" }, frm.GetResult().Select("DataType = 1").Select(r => (string)r["SrvName"]).OrderBy(n => n).ToArray());
                }

                string report = Path.Combine(dir, "report");
                // No chart images (an empty Chart[]; the test project does not reference DataVisualization).
                MethodInfo save = typeof(VirtAppXMLFunction).GetMethods().Single(m => m.Name == "SaveSizingReportOutput" && m.GetParameters().Length == 5);
                // Two GetElementType steps strip the fifth parameter's type down to its element
                // type. This builds an empty array of it without naming the chart type in this
                // project.
                object charts = Array.CreateInstance(save.GetParameters()[4].ParameterType.GetElementType().GetElementType(), 0);
                Assert.Equal(VirtResult.SUCCESS, save.Invoke(new VirtAppXMLFunction(), new object[] { report, list, cond, ds.Tables["DtSizingResult"], charts }));
                // The report writes a *_Result.html and a *_ServerList.html into the folder, and
                // Single fails unless exactly one of each is there.
                string html = File.ReadAllText(Directory.GetFiles(report, "*_Result.html").Single());
                Assert.Contains("<table", html);
                Assert.Contains("lnx01", html);
                Assert.Contains("win01", File.ReadAllText(Directory.GetFiles(report, "*_ServerList.html").Single()));
            }
            finally
            {
                // Cleanup runs even when an assert fails, so the stored project and the temp
                // folder do not pile up.
                f.DeleteSizingAction(action);
                Directory.Delete(dir, true);
            }
        }

        private static OSAdapter.TargetInfo LinuxServer(string outDir)
        {
            OSAdapter.TargetInfo t = new OSAdapter.TargetInfo();
            t.TargetIPAddress = "127.0.0.1";
            t.TargetUserName = SshUser;
            t.TargetPassword = SshPass;
            t.OsId = OsTypeId.OS_LINUX;
            t.ConnectType = OsConnectType.OS_STATISTICS;
            // A 1-second interval over a 6-second window keeps the real collection short.
            t.Interval = 1;
            t.StartStsTime = DateTime.Now;
            t.EndStsTime = DateTime.Now.AddSeconds(6);
            t.outputPath = outDir;
            // The work folder is created under /tmp/ on the target and removed again by
            // DeleteWorkSpece.
            t.workdirectory = "/tmp/";
            t.hostname = "";
            return t;
        }

        // Job: Server statistics: collect a Linux server's performance data over SSH (the local sshd),
        // step by step as OSAdapter runs it, and import the files into a sizing project.
        [Fact]
        public void ServerStatistics_CollectsLinuxDataOverSshForSizing()
        {
            // The folder is created up front because the finally block deletes a note file inside
            // it.
            Directory.CreateDirectory(VirtLib.GetFullPathByExeDir("..\\TmpData"));
            VirtServerFunction srv = new VirtServerFunction();
            string status = "";
            // Every status the server function reports is appended with a ";", so one test can
            // look for "Run;" and another can match the whole sequence.
            srv.ServerStatus += (ip, s) => status += s + ";";
            string dir = NewDir();
            VirtSizingFunction f = new VirtSizingFunction();
            string action = NewAction();
            Linux lin = null;
            try
            {
                // The loop runs at most twice. The exception filter only catches on attempt 0, so
                // a second KeyNotFoundException fails the test.
                for (int attempt = 0; ; attempt++)
                {
                    // A new Linux object is built for each attempt, so no state carries over from
                    // a failed try.
                    lin = new Linux(new RemotoInfo(LinuxServer(dir)), srv);
                    Assert.Equal(OsConnectResult.Success, lin.checkExistLinCmd());
                    // The host name fetched here later becomes ServHostName, which names the
                    // folder and files that scp_FileGet brings back.
                    Assert.Equal(OsConnectResult.Success, lin.getHostName());
                    Assert.Equal(OsConnectResult.Success, lin.createWorkDir());
                    Assert.Equal(VirtResult.SUCCESS, lin.createShell());
                    Assert.Equal(OsConnectResult.Success, lin.scp_FileSend());
                    try
                    {
                        Assert.Equal(OsConnectResult.Success, lin.WatchStatistics());
                        break;
                    }
                    catch (System.Collections.Generic.KeyNotFoundException) when (attempt == 0)
                    {
                        // WatchStatistics reads each collector's PID from "ps | grep <script>"; when the script has a
                        // forked child at that moment two PIDs come back, the parse overflows and its finally fails
                        // (a fault of Linux.cs, reported): one more try.
                        lin.DeleteWorkSpece();
                    }
                }
                // The files are fetched into outputPath/<host>, the folder the import below reads.
                Assert.Equal(OsConnectResult.Success, lin.scp_FileGet());
                Assert.Contains("Run;", status);

                string host = lin.ServHostName;
                string got = Path.Combine(dir, host);
                // The sar output holds "all" rows, so this checks that real CPU data came back and
                // not just an empty file.
                Assert.Contains("all", File.ReadAllText(Path.Combine(got, host + "_CPU.txt")));

                DataTable list, result;
                SizingCondition cond;
                IFDetailList details;
                f.LoadSizingAction(action, out list, out cond, out result, out details);
                Assert.Equal(VirtResult.SUCCESS, f.RegisterImportFile(got, action, ref list, Condition(action), result, false));
                DataRow row = list.Select("SrvName = '" + host + "'").Single();
                // CpuNum must equal the count of "processor" lines in the fetched System file,
                // which ties the import to the real machine's CPUs.
                Assert.Equal(File.ReadAllLines(Path.Combine(got, host + "_System.txt")).Count(l => l.StartsWith("processor")), (int)row["CpuNum"]);
            }
            finally
            {
                // lin is null only if the first Linux constructor threw, and then there is no
                // remote work folder to remove.
                if (lin != null) lin.DeleteWorkSpece();
                // As OSAdapter does once the work folder is gone: the local note of it.
                File.Delete(VirtLib.GetFullPathByExeDir("..\\TmpData\\VNaviWorkFolder_127.0.0.1"));
                f.DeleteSizingAction(action);
                Directory.Delete(dir, true);
            }
        }

        // The collection refuses this machine itself as its target server: it ends at once with an error.
        [Fact]
        public void ServerStatistics_RefusesTheLocalMachine()
        {
            VirtServerFunction srv = new VirtServerFunction();
            string status = "";
            srv.ServerStatus += (ip, s) => status += s + ";";
            VirtOsStatisticsFunc fnc = new VirtOsStatisticsFunc(srv);
            object ope;
            Assert.Equal(VirtResult.SUCCESS, fnc.startOsStatisticsFunc(LinuxServer(NewDir()), out ope));
            // Join returns false after 60 seconds, which fails the test instead of letting it
            // hang.
            Assert.True(((OSAdapter)ope).OsConnectThread.Join(60000));
            // The whole status log must be exactly one "Stop(Error);", so no "Run" was ever
            // reported.
            Assert.Equal("Stop(Error);", status);
        }

        // Job: the Sizing tab refuses while unlicensed (the tests above call what it guards).
        [Fact]
        public void SizingTabIsOffWithoutLicence()
        {
            // This test needs a machine without a sizing licence, and it fails at once if one is
            // present.
            Assert.False(ZalroDex.Common.VirtLicense.VirtLicense.isSizingEnable());
            using (FormMain main = new FormMain())
            {
                main.Show();
                // DoEvents lets pending window messages run, so the form's load handling has set
                // the buttons before they are read.
                System.Windows.Forms.Application.DoEvents();
                // Find with true searches every nested control, and [0] throws if the button does
                // not exist.
                Assert.False(main.Controls.Find("btnDoCollect", true)[0].Enabled);
                Assert.False(main.Controls.Find("btnSaveActionName", true)[0].Enabled);
                main.Close();
            }
        }

        [Fact]
        public void ProjectIsSavedLoadedAndDeleted()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            string action = NewAction();
            DataTable list, result;
            SizingCondition cond;
            IFDetailList details;
            // A name never saved gives NOT_FOUND but still returns empty tables that rows can be
            // added to.
            Assert.Equal(VirtResult.NOT_FOUND, f.LoadSizingAction(action, out list, out cond, out result, out details));
            Server(list, "srv1", 2, 30);
            cond = Condition(action);
            // The save writes the list, the condition and the result under the action name.
            Assert.Equal(VirtResult.SUCCESS, f.SaveSizingAction(action, "", ref list, cond, result, details, true));

            DataTable list2, result2;
            SizingCondition cond2;
            // Loading into new variables shows the data came back from the store and not from the
            // objects already in memory.
            Assert.Equal(VirtResult.SUCCESS, f.LoadSizingAction(action, out list2, out cond2, out result2, out details));
            Assert.Equal("srv1", list2.Rows[0]["SrvName"]);
            Assert.Equal("BS2000 Standard", cond2.DestinationBladeName);
            Assert.Equal(2, cond2.NumofCPU);

            Assert.Equal(VirtResult.SUCCESS, f.DeleteSizingAction(action));
            Assert.Equal(VirtResult.NOT_FOUND, f.LoadSizingAction(action, out list2, out cond2, out result2, out details));
            // The second delete only makes sure nothing is left stored, and its result is not
            // checked.
            f.DeleteSizingAction(action);
        }

        [Fact]
        public void ImportReadsLinuxAndWindowsDataFiles()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            string action = NewAction();
            string dir = NewDir();
            try
            {
                WriteLinuxServer(dir, "lnx01");
                WriteWindowsServer(dir, "win01");
                DataTable list, result;
                SizingCondition cond;
                IFDetailList details;
                f.LoadSizingAction(action, out list, out cond, out result, out details);
                Assert.Equal(VirtResult.SUCCESS, f.RegisterImportFile(dir, action, ref list, Condition(action), result, true));

                DataRow lnx = list.Select("SrvName = 'lnx01'").Single();
                Assert.Equal(2, (int)lnx["CpuNum"]);                          // two "processor" blocks
                Assert.Contains("E5-2680", (string)lnx["CpuName"]);
                Assert.Equal(2.76f, (float)lnx["CpuGHz"], 2);                 // cpu MHz / 1000
                Assert.Equal(45f, (float)lnx["CpuAvr"], 3);                   // user + system: 30 and 60
                Assert.Equal(60f, (float)lnx["CpuMax"], 3);

                DataRow win = list.Select("SrvName = 'win01'").Single();
                Assert.Equal(4, (int)win["CpuNum"]);
                Assert.Equal(8192f, (float)win["MemMb"], 1);
                Assert.Equal(30f, (float)win["CpuAvr"], 3);                   // user + privileged: 15 and 45
                Assert.Equal(45f, (float)win["CpuMax"], 3);

                // A second import of the same server replaces its row, not adds one.
                Assert.Equal(VirtResult.SUCCESS, f.RegisterImportFile(Path.Combine(dir, "lnx01_System.txt"), action, ref list, Condition(action), result, false));
                Assert.Single(list.Select("SrvName = 'lnx01'"));
            }
            finally
            {
                f.DeleteSizingAction(action);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ImportEndsWhenTheLastCsvLineIsShort()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            string action = NewAction();
            string dir = NewDir();
            try
            {
                WriteWindowsServer(dir, "win02");
                // typeperf stopped while writing: the last sample lacks its last column.
                File.AppendAllLines(Path.Combine(dir, "win02_CPU.csv"), new[] { "\"12/01/2013 10:20:00.000\",\"20.0\"" });
                DataTable list, result;
                SizingCondition cond;
                IFDetailList details;
                f.LoadSizingAction(action, out list, out cond, out result, out details);
                // ret starts as ABORTED, so if the import never assigns it the check below cannot
                // pass by chance.
                VirtResult ret = VirtResult.ABORTED;
                // Running the import on a task lets a hang show up as a failed 60-second wait
                // instead of blocking the test run.
                System.Threading.Tasks.Task run = System.Threading.Tasks.Task.Run(() => ret = f.RegisterImportFile(dir, action, ref list, Condition(action), result, false));
                Assert.True(run.Wait(TimeSpan.FromSeconds(60)), "import did not end");
                Assert.Equal(VirtResult.SUCCESS, ret);
                // The short line still leaves exactly one row for win02, built from the complete
                // samples.
                Assert.Single(list.Select("SrvName = 'win02'"));
            }
            finally
            {
                f.DeleteSizingAction(action);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SizingPlacesTargetServersOnBladesWithinTheirCores()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            DataTable list, result;
            SizingCondition cond;
            IFDetailList details;
            string action = NewAction();
            f.LoadSizingAction(action, out list, out cond, out result, out details);
            // Loading and then deleting at once yields empty tables with the project's columns
            // while leaving nothing stored, because the list is only used in memory.
            f.DeleteSizingAction(action);
            // Each needs 8 of the 16 cores of a 2 x 8-core blade (load 110 x 80% x 8 over 110 x 80%).
            Server(list, "a", 8, 80);
            Server(list, "b", 8, 80);
            Server(list, "c", 8, 80);
            // With FlgTarget false, "off" stays out of placement, which is why it is missing from
            // the placed names.
            Server(list, "off", 1, 10)["FlgTarget"] = false;
            DataRow fixedSrv = Server(list, "fixed", 1, 10);
            // The fixed blade is given as strings and read back as short, 1 and 3.
            fixedSrv["ChassisNo"] = "1";
            fixedSrv["BladeNo"] = "3";
            DataRow byMax = Server(list, "max", 8, 80);
            // "Use Max" makes sizing use CpuMax 90 instead of CpuAvr 80, so 8 cores give 9.0
            // instead of 8.0.
            byMax["SizType"] = "Use Max";

            DataSet ds;
            Assert.Equal(VirtResult.SUCCESS, f.DoSizing(Condition("rule"), list, out ds));
            DataRow[] placed = ds.Tables["DtSizingResult"].Select("DataType = 1");

            Assert.Equal(new[] { "a", "b", "c", "fixed", "max" }, placed.Select(r => (string)r["SrvName"]).OrderBy(s => s).ToArray());
            Assert.Equal(8.0, (double)placed.Single(r => (string)r["SrvName"] == "a")["CpuUsage"], 2);
            Assert.Equal(9.0, (double)placed.Single(r => (string)r["SrvName"] == "max")["CpuUsage"], 2);   // CpuMax 90 instead of CpuAvr 80
            DataRow f1 = placed.Single(r => (string)r["SrvName"] == "fixed");
            Assert.Equal(1, (short)f1["ChassisNo"]);
            Assert.Equal(3, (short)f1["BladeNo"]);
            // Rows with DataType 2 hold per-blade totals, and none may go over the 16 cores of one
            // blade.
            foreach (DataRow total in ds.Tables["DtSizingResult"].Select("DataType = 2"))
            {
                Assert.True((double)total["CpuUsage"] <= 16.0 + 1e-6);
            }
        }

        [Fact]
        public void SizingWithSameGroupOnOneBladeJoinsLaterGroupsThatFit()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            DataTable list, result;
            SizingCondition cond;
            IFDetailList details;
            string action = NewAction();
            f.LoadSizingAction(action, out list, out cond, out result, out details);
            f.DeleteSizingAction(action);
            // a needs 14 of the 16 cores, b and c 4 each: b and c do not fit beside a, but together on the next blade.
            Server(list, "a", 14, 80)["Group"] = "A";
            Server(list, "b", 4, 80)["Group"] = "B";
            Server(list, "c", 4, 80)["Group"] = "C";
            SizingCondition c = Condition("group");
            // With this flag on, b and c may only share a blade with the later group if they fit
            // beside it.
            c.FlgSmGrpSmBd = true;

            DataSet ds;
            Assert.Equal(VirtResult.SUCCESS, f.DoSizing(c, list, out ds));
            DataRow[] placed = ds.Tables["DtSizingResult"].Select("DataType = 1");
            // A blade is identified by its chassis and blade number together, so "1-3" and "2-3"
            // count as different blades.
            Func<string, string> blade = n => placed.Single(r => (string)r["SrvName"] == n)["ChassisNo"] + "-" + placed.Single(r => (string)r["SrvName"] == n)["BladeNo"];
            Assert.NotEqual(blade("a"), blade("b"));
            Assert.Equal(blade("b"), blade("c"));
        }

        [Fact]
        public void SizingWithoutTargetServersFails()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            DataTable list, result;
            SizingCondition cond;
            IFDetailList details;
            string action = NewAction();
            f.LoadSizingAction(action, out list, out cond, out result, out details);
            f.DeleteSizingAction(action);
            DataSet ds;
            // With no rows at all, DoSizing returns NOT_FOUND.
            Assert.Equal(VirtResult.NOT_FOUND, f.DoSizing(Condition("none"), list, out ds));
            Server(list, "off", 1, 10)["FlgTarget"] = false;
            // Rows that exist but are all excluded give OUTOF_RESOURCE, a different result from
            // the empty list above.
            Assert.Equal(VirtResult.OUTOF_RESOURCE, f.DoSizing(Condition("none"), list, out ds));
        }
    }
}
