using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Planning.Function;

namespace ZalroDex.Tests
{
    /// <summary>
    /// Sizing (a licensed function: these start behind the VirtLicense check and call what it guards):
    /// projects, performance-data import, sizing.
    /// </summary>
    public class SizingTests
    {
        private static string NewDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "zdx_sizing_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        private static string NewAction()
        {
            return "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // A Linux server's data files as the collection scripts write them (cpuinfo, sar -u).
        private static void WriteLinuxServer(string dir, string srv)
        {
            File.WriteAllLines(Path.Combine(dir, srv + "_System.txt"), new[] {
                "OSTYPE=Linux",
                "processor\t: 0", "model name\t: Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz", "cpu MHz\t\t: 2764.800",
                "processor\t: 1", "model name\t: Intel(R) Xeon(R) CPU E5-2680 0 @ 2.70GHz", "cpu MHz\t\t: 2764.800" });
            File.WriteAllLines(Path.Combine(dir, srv + "_CPU.txt"), new[] {
                "Linux 2.6.32 (" + srv + ") \t12/01/13 \t_x86_64_\t(2 CPU)", "",
                "10:00:01        all     20.00      0.00     10.00      0.00      0.00     70.00",
                "10:10:01        all     40.00      0.00     20.00      0.00      0.00     40.00" });
        }

        // A Windows server's data files (system information text, typeperf CSV).
        private static void WriteWindowsServer(string dir, string srv)
        {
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
            File.WriteAllLines(Path.Combine(dir, srv + "_CPU.csv"), new[] {
                "\"(PDH-CSV 4.0) (Tokyo Standard Time)(-540)\",\"\\\\" + srv + "\\Processor(_Total)\\% User Time\",\"\\\\" + srv + "\\Processor(_Total)\\% Privileged Time\"",
                "\"12/01/2013 10:00:00.000\",\"10.0\",\"5.0\"",
                "\"12/01/2013 10:10:00.000\",\"30.0\",\"15.0\"" });
        }

        private static SizingCondition Condition(string action)
        {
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
            r["IdServer"] = 0;
            r["CpuName"] = "Xeon E5-2680";
            r["CpuNum"] = cpuNum;
            r["CpuAvr"] = cpuAvr;
            r["CpuMax"] = cpuAvr + 10;
            list.Rows.Add(r);
            return r;
        }

        [Fact]
        public void ProjectIsSavedLoadedAndDeleted()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            string action = NewAction();
            DataTable list, result;
            SizingCondition cond;
            IFDetailList details;
            Assert.Equal(VirtResult.NOT_FOUND, f.LoadSizingAction(action, out list, out cond, out result, out details));
            Server(list, "srv1", 2, 30);
            cond = Condition(action);
            Assert.Equal(VirtResult.SUCCESS, f.SaveSizingAction(action, "", ref list, cond, result, details, true));

            DataTable list2, result2;
            SizingCondition cond2;
            Assert.Equal(VirtResult.SUCCESS, f.LoadSizingAction(action, out list2, out cond2, out result2, out details));
            Assert.Equal("srv1", list2.Rows[0]["SrvName"]);
            Assert.Equal("BS2000 Standard", cond2.DestinationBladeName);
            Assert.Equal(2, cond2.NumofCPU);

            Assert.Equal(VirtResult.SUCCESS, f.DeleteSizingAction(action));
            Assert.Equal(VirtResult.NOT_FOUND, f.LoadSizingAction(action, out list2, out cond2, out result2, out details));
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
                Assert.Equal(2.7f, (float)lnx["CpuGHz"], 2);                  // cpu MHz / 1024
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
        public void SizingPlacesTargetServersOnBladesWithinTheirCores()
        {
            VirtSizingFunction f = new VirtSizingFunction();
            DataTable list, result;
            SizingCondition cond;
            IFDetailList details;
            string action = NewAction();
            f.LoadSizingAction(action, out list, out cond, out result, out details);
            f.DeleteSizingAction(action);
            // Each needs 8 of the 16 cores of a 2 x 8-core blade (load 110 x 80% x 8 over 110 x 80%).
            Server(list, "a", 8, 80);
            Server(list, "b", 8, 80);
            Server(list, "c", 8, 80);
            Server(list, "off", 1, 10)["FlgTarget"] = false;
            DataRow fixedSrv = Server(list, "fixed", 1, 10);
            fixedSrv["ChassisNo"] = "1";
            fixedSrv["BladeNo"] = "3";
            DataRow byMax = Server(list, "max", 8, 80);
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
            foreach (DataRow total in ds.Tables["DtSizingResult"].Select("DataType = 2"))
            {
                Assert.True((double)total["CpuUsage"] <= 16.0 + 1e-6);
            }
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
            Assert.Equal(VirtResult.NOT_FOUND, f.DoSizing(Condition("none"), list, out ds));
            Server(list, "off", 1, 10)["FlgTarget"] = false;
            Assert.Equal(VirtResult.OUTOF_RESOURCE, f.DoSizing(Condition("none"), list, out ds));
        }
    }
}
