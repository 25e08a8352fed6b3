using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;

namespace ZalroDex.Tests
{
    /// <summary>
    /// LPAR migration through VirtMigrationFunction / MigrationAdapter against the stand-ins: the migration
    /// management service (..\mms\hvm_mms.exe and the hvm_*_lpar scripts) moving LPARs between two HVM
    /// stand-in states (HvmSh), and the storage array CLI (au*.exe) for WWN registration.
    /// </summary>
    [Collection("ResourceStore")]
    public class MigrationTests : IDisposable
    {
        static readonly string Bin = Path.GetDirectoryName(typeof(VirtMigrationFunction).Assembly.Location);
        static readonly string MmsDir = Path.GetFullPath(Path.Combine(Bin, "..", "mms"));
        const string SRC = "127.0.0.52", DST = "127.0.0.53";
        readonly string hvmDir = Path.Combine(Path.GetTempPath(), "mig_hvm_" + Guid.NewGuid().ToString("N"));
        readonly string strgDir = Path.Combine(Path.GetTempPath(), "mig_strg_" + Guid.NewGuid().ToString("N"));
        readonly VirtMigrationFunction fnc = new VirtMigrationFunction();

        public MigrationTests()
        {
            Environment.SetEnvironmentVariable("HVMSH_STATE_DIR", hvmDir);
            Environment.SetEnvironmentVariable("STORAGECLI_STATE_DIR", strgDir);
            Directory.CreateDirectory(strgDir);
            HvmSh(SRC, "get HvmStatus");
            HvmSh(DST, "get HvmStatus");
            // The service's configuration as the program writes it (the adapter is made at the start,
            // CResource.StartService): the managed HVMs and the port.
            CResource.GetInstance.StartService();
            CResource.GetInstance.mms.AddHvmToConfig(SRC);
            CResource.GetInstance.mms.AddHvmToConfig(DST);
            CResource.GetInstance.mms.SetPortToConfig((23500 + new Random().Next(400)).ToString());
            // The service runs beside the program (..\mms): started as the migration management
            // service is, with its own start command.
            Assert.Contains("Success", Run(Path.Combine(MmsDir, "hvm_mms.exe"), "start"));
        }

        public void Dispose()
        {
            Run(Path.Combine(MmsDir, "hvm_mms.exe"), "stop");
            foreach (string d in new[] { hvmDir, strgDir })
                try { Directory.Delete(d, true); } catch (IOException) { }
        }

        static string Run(string exe, string args)
        {
            var psi = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                string o = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit(60000);
                return o;
            }
        }

        static string HvmSh(string host, string cmd) { return Run(Path.Combine(Bin, "HvmSh.exe"), "-host=" + host + " " + cmd); }

        /// <summary>The [LPAR_CONFIGURATION] NAME of LPAR n in an HVM stand-in's state file.</summary>
        string LparName(string host, int n)
        {
            string[] lines = File.ReadAllLines(Path.Combine(hvmDir, "hvm_" + host + ".txt"));
            int i = Array.IndexOf(lines, "[LPAR_CONFIGURATION]");
            string[] head = lines[i + 1].Split('\t');
            string[] row = lines.Skip(i + 2).Select(l => l.Split('\t')).First(r => r[0] == n.ToString());
            return row[Array.IndexOf(head, "NAME")];
        }

        void SetHvmSetting(string host, string name, string value)
        {
            string f = Path.Combine(hvmDir, "hvm_" + host + ".txt");
            File.WriteAllText(f, File.ReadAllText(f).Replace("[STANDIN_SETTINGS]\nNAME\tVALUE\n", "[STANDIN_SETTINGS]\nNAME\tVALUE\n" + name + "\t" + value + "\n"));
        }

        /// <summary>Runs DoMigration and waits for the final status; collects the stages seen.</summary>
        Tuple<uint, MigrationStatus, List<string>> Migrate(MigrationRequest req)
        {
            var done = new ManualResetEvent(false);
            uint code = 0; MigrationStatus last = null; var stages = new List<string>();
            object o;
            fnc.DoMigration(req, (uint ec, MigrationStatus st) =>
            {
                lock (stages)
                {
                    if (st.Stage != null && !stages.Contains(st.Stage)) stages.Add(st.Stage);
                    if (st.Status != VirtResult.PROCESSING) { code = ec; last = st; done.Set(); }
                }
            }, out o);
            Assert.True(done.WaitOne(60000), "migration did not end");
            return Tuple.Create(code, last, stages);
        }

        MmsManegedInfo List(string hvm)
        {
            var done = new ManualResetEvent(false);
            MmsManegedInfo info = null; uint code = 1;
            object o;
            fnc.GetMngListHVM(hvm, (ec, i) => { code = ec; info = i; done.Set(); }, out o);
            Assert.True(done.WaitOne(60000));
            Assert.Equal(0u, code);
            return info;
        }

        static MigrationRequest Req(string method, int lpar, string action = "migration")
        {
            return new MigrationRequest
            {
                SrcIp = SRC, SrcLpar = lpar, DstIp = DST, DstLpar = 0,
                method = (MigrationMethod)Enum.Parse(typeof(MigrationMethod), method),
                action = (MigrationAction)Enum.Parse(typeof(MigrationAction), action)
            };
        }

        [Fact]
        public void ShutdownMigrationMovesTheLparWithStagesAndRehearsalLeavesItInPlace()
        {
            var reh = Migrate(Req("shutdown", 1, "rehearsal"));
            Assert.Equal(0u, reh.Item1);
            Assert.Equal("LPAR1", LparName(SRC, 1));

            var r = Migrate(Req("shutdown", 1));
            Assert.Equal(0u, r.Item1);
            Assert.Equal(VirtResult.SUCCESS, r.Item2.Status);
            Assert.Contains(r.Item3, s => s.StartsWith("0x3000"));
            Assert.Equal(3, r.Item2.request.DstLpar);          // the service chose the first free slot
            Assert.Equal("*", LparName(SRC, 1));
            Assert.Equal("LPAR1", LparName(DST, 3));
            Assert.Equal(0x5000, fnc.GetMigrationStageCode(r.Item2.Stage));
        }

        [Fact]
        public void ConnectivityTestAnswersSuccessWithoutMovingAnything()
        {
            var req = Req("pathtest", 0);
            var r = Migrate(req);
            Assert.Equal(0u, r.Item1);
            Assert.Equal("LPAR1", LparName(SRC, 1));
        }

        [Fact]
        public void ConcurrentMaintenanceMigratesAnActiveLparAndShutdownRefusesIt()
        {
            HvmSh(SRC, "opr Activate lpar=2");
            var refused = Migrate(Req("shutdown", 2));
            Assert.Equal(0x90000104u, refused.Item1);          // EMG ... f00903: the source LPAR is active
            Assert.StartsWith("EMG", refused.Item2.Message);

            var r = Migrate(Req("cmaintenance", 2));
            Assert.Equal(0u, r.Item1);
            Assert.Equal("LPAR2", LparName(DST, r.Item2.request.DstLpar));
        }

        [Fact]
        public void FailedMigrationIsListedForRecoveryAndRecoveryClearsIt()
        {
            SetHvmSetting(DST, "MigrationFailAtStage", "3");
            var r = Migrate(Req("shutdown", 1));
            Assert.Equal(0x90000103u, r.Item1);
            // EMG layout: code1 at 3, code2 at 19, code3 at 37 (16 hex digits each).
            Assert.Equal(0x3004ul, Convert.ToUInt64(r.Item2.Message.Substring(3, 16), 16));
            Assert.Equal(49ul, Convert.ToUInt64(r.Item2.Message.Substring(37, 16), 16));
            Assert.True(List(SRC).BladeList.Single().LparList.Single(l => l.LparNo == 1).NeedRecovery);

            var done = new ManualResetEvent(false);
            uint code = 1; MigrationRecoveryStatus rs = null;
            fnc.DoRecovery(SRC, 1, (ec, st) => { code = ec; rs = st; done.Set(); });
            Assert.True(done.WaitOne(60000));
            Assert.Equal(0u, code);
            Assert.Contains(SRC, rs.EffectHvmIPList);
            Assert.False(List(SRC).BladeList.Single().LparList.Single(l => l.LparNo == 1).NeedRecovery);
        }

        [Fact]
        public void CancelThroughTheSourceHvmStopsARunningMigration()
        {
            SetHvmSetting(DST, "MigrationStageMs", "2000");
            Tuple<uint, MigrationStatus, List<string>> r = null;
            var t = new Thread(() => r = Migrate(Req("cmaintenance", 1)));
            t.Start();
            Thread.Sleep(2500);
            var canceled = new ManualResetEvent(false);
            object o;
            fnc.OprLparMigCancel(SRC, "", 1, (st, msg) => canceled.Set(), out o);
            Assert.True(canceled.WaitOne(60000));
            t.Join(60000);
            Assert.Equal(0x90000103u, r.Item1);
            Assert.Equal(32ul, Convert.ToUInt64(r.Item2.Message.Substring(37, 16), 16));
            Assert.Equal("LPAR1", LparName(SRC, 1));
        }

        [Fact]
        public void WwnsAreRegisteredRenamedAndUnregisteredOnTheArray()
        {
            File.WriteAllText(Path.Combine(strgDir, "AMS01.xml"),
                "<ArrayState><Name>AMS01</Name><Type>HUS110</Type><Ip0>127.0.0.60</Ip0><Ip1>127.0.0.61</Ip1><Security>None</Security>" +
                "<Ports><Port><Name>0A</Name><Assignable><Wwn><Name>5000008700A1B2C3</Name><Nickname></Nickname></Wwn></Assignable><Groups/></Port></Ports></ArrayState>");
            CResource.option.StoNaviPath = Bin;
            var wf = new VirtMigrationRegistWWNFunction();
            string err, stdout;
            Assert.Equal(VirtResult.SUCCESS, wf.DoAddUnitInfo("127.0.0.60", out err, out stdout));
            List<CStorageData> arrays;
            Assert.Equal(VirtResult.SUCCESS, wf.GetStorageInfo(out arrays, out err));
            Assert.Equal("AMS01", arrays.Single().UnitName);

            Assert.Equal(VirtResult.SUCCESS, wf.AddWWN("AMS01", "0", "A", "5000008700A1B2C3", "001", "G001", "", "MIG_1", "HUS110", true, out err));
            List<CStragePortData> ports;
            wf.GetWWNInfo("AMS01", "HUS110", out ports, out err);
            var hg = ports.Single(p => p.PortName == "0A").ListHG.Single();
            Assert.Equal("MIG_1", hg.ListAssignedWWN.Single().WWN_Nickname);

            Assert.Equal(VirtResult.SUCCESS, wf.ChangeWWNNickName("AMS01", "0", "A", "5000008700A1B2C3", "001", "MIG_2", "", "", "HUS110", out err));
            wf.GetWWNInfo("AMS01", "HUS110", out ports, out err);
            Assert.Equal("MIG_2", ports.Single().ListHG.Single().ListAssignedWWN.Single().WWN_Nickname);

            Assert.Equal(VirtResult.SUCCESS, wf.DeleateWWN("AMS01", "0", "A", "5000008700A1B2C3", "001", "", "", "HUS110", out err));
            wf.GetWWNInfo("AMS01", "HUS110", out ports, out err);
            Assert.Empty(ports.SelectMany(p => p.ListHG).SelectMany(g => g.ListAssignedWWN));
        }

        [Fact]
        public void PreMigrationChecksFollowTheLparStateAndMemoryRules()
        {
            var chk = new VirtMigrationCheckFunction();
            VirtErrInfo e;
            var act = new CLparData { LparNo = 1, Name = "L1", Defined = true, Status = "ACT", MemSize = 4096 };
            var free = new CLparData { LparNo = 3, Defined = false, Status = "" };
            Assert.Equal(VirtResult.SUCCESS, chk.CheckLparStatus(act, free, MigrationMethod.cmaintenance, out e));
            Assert.Equal(VirtResult.INVALID_DATA, chk.CheckLparStatus(act, free, MigrationMethod.shutdown, out e));
            Assert.Equal(0x60004205ul, e.ErrCode);
            Assert.Equal(eErrLevel.warn, e.Level);
            var used = new CLparData { LparNo = 3, Defined = true, Status = "" };
            chk.CheckLparStatus(act, used, MigrationMethod.cmaintenance, out e);
            Assert.Equal(0x60004201ul, e.ErrCode);
            Assert.Equal(VirtResult.INVALID_PARAM, chk.CheckLparStatus(act, free, MigrationMethod.pathtest, out e));

            var hvm = new CHvmData { RemainMem = 4096 };
            Assert.Equal(VirtResult.SUCCESS, chk.CheckLparMemAssign(act, hvm, MigrationMethod.shutdown, out e));
            hvm.RemainMem = 2048;
            Assert.Equal(VirtResult.INVALID_DATA, chk.CheckLparMemAssign(act, hvm, MigrationMethod.shutdown, out e));
            Assert.Equal(0x60004401ul, e.ErrCode);
        }
    }
}
