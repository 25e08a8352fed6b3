using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Adapter.HVM;
using ZalroDex.Adapter.OS;
using ZalroDex.Adapter.TCP;
using ZalroDex.Cloud.Common;
using ZalroDex.Resource;
using ZalroDex.Resource.Data;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Tests
{
    /// <summary>
    /// The data model, the resource store and the adapters: HVM refresh through HvmSh,
    /// the stored configuration under ..\RscData, SSH to a Linux server, the remote-LPAR TCP service.
    /// </summary>
    [Collection("ResourceStore")]
    public class DataModelTests
    {
        private static readonly string SshUser = Environment.GetEnvironmentVariable("ZDX_SSH_USER") ?? "zdxssh";
        private static readonly string SshPass = Environment.GetEnvironmentVariable("ZDX_SSH_PASS") ?? "ZdxSsh#2026";

        public DataModelTests()
        {
            // The HvmSh stand-in keeps each HVM's state in this folder; a new host starts as a fresh HVM.
            string state = Path.Combine(Path.GetTempPath(), "zdx-hvmsh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(state);
            Environment.SetEnvironmentVariable("HVMSH_STATE_DIR", state);
            Directory.CreateDirectory(VirtLib.GetFullPathByExeDir("..\\RscData"));
            Directory.CreateDirectory(VirtLib.GetFullPathByExeDir("..\\TmpData"));
        }

        // Job: refresh one HVM's configuration (get ConfigAll VNavi), store it and write it to disk.
        [Fact]
        public void RefreshHvm_ParsesConfigAllAndStoresItOnDisk()
        {
            HVMAdapter adp = new HVMAdapter(30, "127.0.0.1");
            CHvmConfigData cfg;
            string err;
            Assert.Equal(VirtResult.SUCCESS, adp.GetHvmAllConfig("127.0.0.3", "127.0.0.1", out cfg, out err));
            Assert.Equal("127.0.0.3", cfg.Hvm.HvmIP);
            Assert.Equal(16, cfg.Hvm.MaxLparCount);
            Assert.Equal("LPAR1", cfg.Lpar.First(l => l.LparNo == 1).LparName);
            Assert.False(cfg.Lpar.First(l => l.LparNo == 3).isDefine);
            Assert.NotEmpty(cfg.PhyIoDevice);

            CHvmUpdateInfo h;
            VirtResult saved = CResource.GetInstance.SaveConfigData(cfg, out err, out h);
            Assert.True(saved == VirtResult.SUCCESS, saved + " " + err);
            Assert.Equal("127.0.0.3", h.HvmIP);

            DsHvmConfig reread = new DsHvmConfig();
            Assert.Equal(VirtResult.SUCCESS, reread.ReadFile());
            CRscLpar lpar = reread.GetLPAR("127.0.0.3", 2);
            Assert.Equal("LPAR2", lpar.LparName);
            Assert.Equal(8192, lpar.MemSize);
            Assert.Equal(cfg.PhyIoDevice.Count, reread.GetPIOList("127.0.0.3").Count);
        }

        // Job: register an HVM as the Profile tab's "Add" does, and read its LPARs, NICs and HVM data back.
        [Fact]
        public void HvmDiscovery_RegistersHvmReadBackThroughViewer()
        {
            const string ip = "127.0.0.71";
            CResource rsc = CResource.GetInstance;
            string err;
            CHvmData old;
            if (rsc.GetHvmDataAll("", ip, out old) == VirtResult.SUCCESS) rsc.RemoveHvm(old.ID, out err);
            CHvmUpdateInfo info;
            VirtResult r = rsc.HvmDiscovery(ip, VirtLib.GetHvmShSrcIp(), VirtLib.GetHvmShTO(), false, true,
                out err, out info, new VirtStopReq(), VirtLib.GetHvmAdpSecureSettings(ip));
            Assert.True(r == VirtResult.SUCCESS, r + " " + err);

            VirtViewerFunction vf = new VirtViewerFunction();
            CHvmData h;
            Assert.Equal(VirtResult.SUCCESS, vf.GetHvmDataAll("", ip, out h));
            Assert.Equal(ip, h.HvmIP);
            Assert.NotNull(h.Clone());
            List<CLparData> lpars;
            Assert.Equal(VirtResult.SUCCESS, vf.GetLparList("", h.ID, out lpars));
            Assert.Equal(new[] { "LPAR1", "LPAR2" }, lpars.Where(l => l.Defined).Select(l => l.Name));
            List<CPhyNICData> nics;
            Assert.Equal(VirtResult.SUCCESS, vf.GetPhyNicListAll("", h.ID, out nics));
            // The stand-in's NIC ports 1a and 1b run Shared (SCH_MOD "S").
            Assert.Equal(new[] { "1a", "1b" }, nics.SelectMany(n => n.ListPNicPort).Where(p => p.SchMod == "S").Select(p => p.SegId).OrderBy(x => x));
        }

        // An LPAR whose HVM reported no migration status (none is read at discovery) reads back with the
        // "not reported" defaults, not as missing.
        [Fact]
        public void Store_LparWithoutMigrationStatusGetsNotReportedDefaults()
        {
            DsHvmConfig ds = new DsHvmConfig();
            ds.AutoSaveStop();
            CRscLparMigratoinStatus s;
            Assert.Equal(VirtResult.SUCCESS, ds.GetLparMigStatusValue("127.0.0.98", 1, out s));
            Assert.Equal("*", s.MigMainStatus);
            Assert.Equal(-1, s.MigTimeOut);
        }

        // Job: load and save the stored configuration (option.xml, sysconf.xml, HVMGui.xml, ...).
        [Fact]
        public void StoredConfiguration_LoadsAndSavesUnderRscData()
        {
            CResource rsc = CResource.GetInstance;
            Assert.Equal(VirtResult.SUCCESS, rsc.LoadOptionData());
            Assert.Equal(VirtResult.SUCCESS, rsc.LoadData());

            CResource.option.StatisticsTimeOut = 77;
            Assert.Equal(VirtResult.SUCCESS, CResource.option.SaveToFile());
            ResourceOption loaded;
            Assert.Equal(VirtResult.SUCCESS, ResourceOption.LoadFromFile(out loaded));
            Assert.Equal(77, loaded.StatisticsTimeOut);

            // Saved at exit (SaveDataSets) and read back at the next start.
            Assert.Equal(VirtResult.SUCCESS, rsc.SetSystem("SysA", "note"));
            Assert.Equal(VirtResult.SUCCESS, rsc.SetObjectToSystem("SysA", new string[] { "CHASX/" }));
            rsc.SaveDataSets();
            DsSystem again = new DsSystem();
            Assert.Equal(VirtResult.SUCCESS, again.ReadFile());
            Assert.True(again.isMappedInSystem("SysA", "CHASX/"));
            Assert.Contains(again.GetSystemList(), s => s[0] == "SysA" && s[1] == "note");
        }

        // The store keeps the HVM -> LPAR relation: an LPAR of an unknown HVM is refused and nothing is kept.
        [Fact]
        public void Store_RefusesLparOfUnknownHvm()
        {
            DsHvmConfig ds = new DsHvmConfig();
            ds.AutoSaveStop();
            CRscLpar l = new CRscLpar { HvmIP = "127.0.0.99", LparNo = 1, LparName = "X" };
            Assert.Equal(VirtResult.INVALID_DATA, ds.SetLPAR(l));
            Assert.Null(ds.GetLPAR("127.0.0.99", 1));
        }

        // A broken file is reported as INVALID_DATA, not taken as an empty store.
        [Fact]
        public void Store_BrokenFileIsInvalidData()
        {
            string path = Path.Combine(VirtLib.GetFullPathByExeDir("..\\RscData"), DsHvmConfig.FileName);
            string keep = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                File.WriteAllText(path, "<DsHvmConfig><DtHvm>");
                Assert.Equal(VirtResult.INVALID_DATA, new DsHvmConfig().ReadFile());
            }
            finally
            {
                if (keep != null) File.WriteAllText(path, keep); else File.Delete(path);
            }
        }

        private static RemotoInfo LinuxTarget(string pass)
        {
            OSAdapter.TargetInfo t = new OSAdapter.TargetInfo();
            t.TargetIPAddress = "127.0.0.1";
            t.TargetUserName = SshUser;
            t.TargetPassword = pass;
            t.OsId = OsTypeId.OS_LINUX;
            t.ConnectType = OsConnectType.OS_STATISTICS;
            t.Interval = 1;
            t.StartStsTime = DateTime.Now;
            t.EndStsTime = DateTime.Now.AddMinutes(1);
            t.outputPath = Path.GetTempPath();
            t.workdirectory = "/tmp/";
            t.hostname = "";
            return new RemotoInfo(t);
        }

        // Job: run a command on a Linux server over SSH and copy files to it (local sshd).
        [Fact]
        public void Linux_RunsCommandAndCopiesScriptsOverSsh()
        {
            Linux lin = new Linux(LinuxTarget(SshPass));
            Assert.Equal(OsConnectResult.Success, lin.getHostName());
            Assert.Equal(System.Net.Dns.GetHostName(), lin.ServHostName);
            Assert.Equal(OsConnectResult.Success, lin.createWorkDir());
            Assert.Equal(VirtResult.SUCCESS, lin.createShell());
            Assert.Equal(OsConnectResult.Success, lin.scp_FileSend());
            // sshd runs on this machine, so the copied script is visible here.
            Assert.True(File.Exists(lin.workDirPath + "/" + lin.ServHostName + "_CPU.sh"));
            Assert.Equal(OsConnectResult.Success, lin.DeleteWorkSpece());
        }

        // A wrong password fails the SSH login instead of hanging or passing.
        [Fact]
        public void Linux_WrongPasswordFails()
        {
            Linux lin = new Linux(LinuxTarget("wrong-password"));
            Assert.NotEqual(OsConnectResult.Success, lin.getHostName());
        }

        // Job: the OS login check with plink (through cmd): a server whose host key plink has not
        // cached is not logged in to; once its key is cached, the login succeeds.
        [Fact]
        public void Linux_LoginTryRefusesUnknownHostKey()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zdx-plink-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string plink = Path.Combine(dir, "plink.exe");
            System.Diagnostics.Process.Start("ln", "-s /usr/bin/plink " + plink).WaitForExit();
            string oldPath = CResource.option.SshExePath;
            string oldComSpec = Environment.GetEnvironmentVariable("ComSpec");
            string oldPuttyDir = Environment.GetEnvironmentVariable("PUTTYDIR");
            try
            {
                CResource.option.SshExePath = plink;
                Environment.SetEnvironmentVariable("ComSpec", Path.Combine(Path.GetDirectoryName(typeof(DataModelTests).Assembly.Location), "stubs", "cmd", "cmd"));
                Environment.SetEnvironmentVariable("PUTTYDIR", dir);   // plink's host key cache: empty
                string err;
                Assert.NotEqual(OsConnectResult.Success, new Linux().execLinLoginTry(LinuxTarget(SshPass), out err));
                Assert.Contains("Connection abandoned", err);
                System.Diagnostics.Process.Start("sh", "-c \"echo y | " + plink + " -pw '" + SshPass + "' " + SshUser + "@127.0.0.1 true >/dev/null 2>&1\"").WaitForExit();
                Assert.Equal(OsConnectResult.Success, new Linux().execLinLoginTry(LinuxTarget(SshPass), out err));
            }
            finally
            {
                CResource.option.SshExePath = oldPath;
                Environment.SetEnvironmentVariable("ComSpec", oldComSpec);
                Environment.SetEnvironmentVariable("PUTTYDIR", oldPuttyDir);
                Directory.Delete(dir, true);
            }
        }

        private static XmlDocument Send(int port, CloudRequest req)
        {
            using (TcpClient c = new TcpClient("127.0.0.1", port))
            using (NetworkStream s = c.GetStream())
            {
                byte[] body = Encoding.UTF8.GetBytes(req.CreateRequestDocument().OuterXml);
                s.Write(body, 0, body.Length);
                s.Write(new byte[] { 0, 0 }, 0, 2);
                MemoryStream ms = new MemoryStream();
                byte[] buf = new byte[1024];
                int n;
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                {
                    ms.Write(buf, 0, n);
                    byte[] all = ms.ToArray();
                    if (all.Length >= 2 && all[all.Length - 1] == 0 && all[all.Length - 2] == 0) break;
                }
                string xml = Encoding.UTF8.GetString(ms.ToArray()).TrimEnd('\0');
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                return doc;
            }
        }

        // Job: serve one remote-LPAR request over TCP: log in and list the LPARs of a registered HVM.
        [Fact]
        public void CloudServer_LoginAndListLpars()
        {
            // Registered HVM with its LPARs, and a remote user allowed on LPAR1.
            HVMAdapter adp = new HVMAdapter(30, "127.0.0.1");
            CHvmConfigData cfg;
            string err;
            Assert.Equal(VirtResult.SUCCESS, adp.GetHvmAllConfig("127.0.0.4", "127.0.0.1", out cfg, out err));
            CHvmUpdateInfo h;
            Assert.Equal(VirtResult.SUCCESS, CResource.GetInstance.SaveConfigData(cfg, out err, out h));
            // LPAR names must be unique over the registered HVMs (each stand-in HVM has an LPAR1),
            // so only this HVM stays registered.
            DsHvmConfig stored = new DsHvmConfig();
            stored.ReadFile();
            List<CHvmData> hvms;
            stored.GetHVMList(out hvms);
            foreach (CHvmData other in hvms.Where(x => x.HvmIP != "127.0.0.4"))
            {
                Assert.Equal(VirtResult.SUCCESS, CResource.GetInstance.RemoveHvm(other.ID, out err));
            }
            CCloudUserDataAll users = new CCloudUserDataAll();
            CCloudUserData u = new CCloudUserData { UserID = "remote1", Password = "pw1" };
            u.ListLpar.Add(new CCloudLparData { LparName = "LPAR1", HostName = "host1", HvmIP = "127.0.0.4", HvmID = cfg.Hvm.HvmID, LparNo = 1 });
            users.ListUser.Add(u);
            Assert.Equal(VirtResult.SUCCESS, CResource.GetInstance.SetCloudUserAll(users));
            VirtLib.SetTcpServerIPList(new List<string> { "127.0.0.1" });

            int port = 15678;
            CloudServerAdapter srv = new CloudServerAdapter();
            srv.Start(port);
            try
            {
                CloudRequest login = new CloudRequest { commandId = CloudRequest.COMMAND_LOGIN, loginId = "remote1", password = "pw1" };
                XmlDocument res = Send(port, login);
                Assert.Equal("1", res.SelectSingleNode("//Header/ResponseId").InnerText);
                string session = res.SelectSingleNode("//Header/SessionId").InnerText;
                Assert.False(String.IsNullOrEmpty(session));

                CloudRequest list = new CloudRequest { commandId = CloudRequest.COMMAND_LPAR_INFO_LIST, sessionId = session };
                res = Send(port, list);
                XmlNodeList lpars = res.SelectNodes("//LPARInfoList/LPARInfo");
                Assert.Equal(1, lpars.Count);
                Assert.True(lpars[0].SelectSingleNode("LPARName").InnerText == "LPAR1", lpars[0].SelectSingleNode("GetMessage").InnerText);
                Assert.Equal("Deactivated", lpars[0].SelectSingleNode("LPARStatus").InnerText);
            }
            finally
            {
                srv.Stop();
            }
        }
    }
}
