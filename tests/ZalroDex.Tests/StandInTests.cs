using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Xunit;
using ZalroDex.Adapter.HVM;
using ZalroDex.Adapter.SVP;
using ZalroDex.Common;
using ZalroDex.Common.XmlRpc;
using ZalroDex.ConsoleFunc;

namespace ZalroDex.Tests
{
    /// <summary>The adapters driving the device stand-ins (stubs/HvmSh, stubs/SVPCLI, stubs/SvpHttp) as the jobs do.</summary>
    [Collection("StandIns")]
    public class StandInTests : IDisposable
    {
        readonly StandIns standIns = new StandIns();

        public void Dispose() { standIns.Dispose(); }

        /// <summary>
        /// Calls GetCmdResult for request number accept every 200 ms for up to about 20 seconds. It
        /// returns the first result other than PROCESSING, or PROCESSING if time runs out.
        /// </summary>
        static VirtResult WaitResult(HVMAdapter adp, string ip, int accept)
        {
            string err;
            // Starting at PROCESSING makes the loop poll at least once. The sleep sits in the
            // loop's increment, so the first poll happens without delay.
            VirtResult r = VirtResult.PROCESSING;
            for (Stopwatch sw = Stopwatch.StartNew(); r == VirtResult.PROCESSING && sw.Elapsed.TotalSeconds < 20; Thread.Sleep(200))
                r = adp.GetCmdResult(ip, "", accept, out err);
            return r;
        }

        [Fact]
        public void HvmAdapter_ReadsConfiguration_ActivatesLpar_ReadsNewStatus()
        {
            string ip = StandIns.Hvm(2);
            HVMAdapter adp = new HVMAdapter(30, "");
            CHvmConfigData config;
            string err;
            Assert.Equal(VirtResult.SUCCESS, adp.GetHvmAllConfig(ip, "", out config, out err));
            Assert.Equal(ip, config.Hvm.HvmIP);
            // Single fails the test if LPAR 1 appears zero times or more than once in the
            // configuration read back.
            CLpar lpar1 = config.Lpar.Single(l => l.LparNo == 1);
            Assert.True(lpar1.isDefine);
            Assert.Equal("DEACT", lpar1.Status);
            Assert.Equal(15, config.Hvm.MaxVNicNo);

            int accept;
            // OprLparAct only accepts the request. The activation counts as finished once
            // WaitResult reports SUCCESS for the returned accept number, so the status is read
            // only after that.
            Assert.Equal(VirtResult.SUCCESS, adp.OprLparAct(ip, "", 1, out err, out accept));
            Assert.Equal(VirtResult.SUCCESS, WaitResult(adp, ip, accept));
            ELparStatus status;
            Assert.Equal(VirtResult.SUCCESS, adp.GetLparStatus(ip, 1, "", out status, out err));
            Assert.Equal(ELparStatus.Activated, status);
            bool last;
            // Only LPAR 1 was activated on this HVM, so isLastActLpar is expected to report true
            // for it.
            Assert.Equal(VirtResult.SUCCESS, adp.isLastActLpar(ip, 1, "", out last, out err));
            Assert.True(last);
        }

        [Fact]
        public void HvmAdapter_HvmRefusals_MapToResults()
        {
            string ip = StandIns.Hvm(3);
            HVMAdapter adp = new HVMAdapter(30, "");
            string err;
            int accept;
            ELparStatus status;
            // An undefined LPAR answers 0x04000000, which the adapter reads as Undefined.
            Assert.Equal(VirtResult.SUCCESS, adp.GetLparStatus(ip, 5, "", out status, out err));
            Assert.Equal(ELparStatus.Undefined, status);
            // Activating a deactivated LPAR twice: the second is refused with the HVM's message.
            Assert.Equal(VirtResult.SUCCESS, adp.OprLparAct(ip, "", 2, out err, out accept));
            // The refusal comes back as ERROR_RESPONSE, with accept set to -1 because there is no
            // request to poll. The HVM's own message ends up in err.
            Assert.Equal(VirtResult.ERROR_RESPONSE, adp.OprLparAct(ip, "", 2, out err, out accept));
            Assert.Equal(-1, accept);
            Assert.Contains("already activated", err);
            // An HVM that does not answer gives TIMEOUT.
            standIns.HvmSh(ip, "opr HvmShutDown");
            CHvmConfigData config;
            Assert.Equal(VirtResult.TIMEOUT, adp.GetHvmAllConfig(ip, "", out config, out err));
        }

        [Fact]
        public void HvmAdapter_ConsoleLogRefused_GivesTheHvmMessage()
        {
            string ip = StandIns.Hvm(3);
            HVMAdapter adp = new HVMAdapter(30, "");
            string log, err;
            // LPAR 5 is not defined: the HVM refuses the console log request with its message.
            Assert.Equal(VirtResult.ERROR_RESPONSE, adp.GetLPARConsoleLog(ip, "", 5, out log, out err));
            Assert.Contains("not defined", err);
        }

        [Fact]
        public void HvmAdapter_ServerCertificate_RenewsTheHvmCertificate()
        {
            string ip = StandIns.Hvm(4);
            HVMAdapter adp = new HVMAdapter(30, "");
            string err;
            int accept;
            // Renews the certificate with country "US". After the request completes, the secure
            // communication settings are read back, and the one certificate must carry that
            // country.
            Assert.Equal(VirtResult.SUCCESS, adp.OprHvmServerCertificate(ip, "", "", "US", out err, out accept));
            Assert.Equal(VirtResult.SUCCESS, WaitResult(adp, ip, accept));
            List<CHvmSecMode> sec;
            List<CHvmCertificate> cer;
            List<CHvmShCertificate> shcer;
            Assert.Equal(VirtResult.SUCCESS, adp.GetHvmSecureCmmConfig(ip, "", out sec, out cer, out shcer, out err));
            Assert.Equal("US", cer.Single().Country);
        }

        [Fact]
        public void HvmAdapter_Csr_WritesTheRequestToTheFileGiven()
        {
            string ip = StandIns.Hvm(4);
            HVMAdapter adp = new HVMAdapter(30, "");
            // The CSR file goes into the test's state folder, so StandIns.Dispose deletes it with
            // the rest of the state.
            string file = Path.Combine(standIns.StateDir, "hvm4.csr");
            string err;
            int accept;
            Assert.Equal(VirtResult.SUCCESS, adp.OprHvmCSR(ip, "", "", "PEM", "JP", file, out err, out accept));
            Assert.Equal(VirtResult.SUCCESS, WaitResult(adp, ip, accept));
            // The file is read only after WaitResult has reported SUCCESS for the request.
            Assert.Contains("BEGIN CERTIFICATE REQUEST", File.ReadAllText(file));
        }

        [Fact]
        public void SvpAdapter_ReadsChassis_PowersPartitionOn()
        {
            // using disposes the adapter even when an assertion throws partway through.
            using (SVPAdapter svp = new SVPAdapter())
            {
                VirtErrInfo err;
                // The later calls take no address or credentials, so they depend on the session
                // this CLILogin opens; it has to come first.
                Assert.Equal(VirtResult.SUCCESS, svp.CLILogin(StandIns.SvpIp, StandIns.SvpUser, StandIns.SvpPass, 30, out err));
                ServerChassis chassis;
                Assert.Equal(VirtResult.SUCCESS, svp.GetChassisID(out chassis, out err));
                Assert.True(chassis.isTrustData);
                Assert.Equal("CHS0000001", chassis.SerialNumber);
                PartitionStatus ps;
                // In a fresh state folder, partition "2" starts powered off.
                Assert.Equal(VirtResult.SUCCESS, svp.GetBladePowerStatus(out ps, "2", out err));
                Assert.Equal("Off", ps.Power);

                Event ev;
                Assert.Equal(VirtResult.SUCCESS, svp.SetBladePowerOn("2", out err, out ev));
                Assert.Equal(VirtResult.SUCCESS, svp.GetBladePowerStatus(out ps, "2", out err));
                Assert.Equal("On", ps.Power);
                // A second power-on is refused with the SVP's event.
                Assert.Equal(VirtResult.SVP_ERROR_RESPONSE, svp.SetBladePowerOn("2", out err, out ev));
                Assert.Contains("already powered on", ev.EvMessage);
                // Exit ends the CLI session before using disposes the adapter.
                Assert.Equal(VirtResult.SUCCESS, svp.Exit(out err));
            }
        }

        [Fact]
        public void SvpXmlRpc_LogsIn_ReadsPartitionInformation_ForKvmSso()
        {
            standIns.StartHttp();
            string tmpData = VirtLib.GetFullPathByExeDir(@"..\TmpData");
            // Lists every .jnlp below TmpData, in any subfolder, whose name ends in "_<svp
            // address>_1.jnlp", and gives an empty list if TmpData does not exist. Deleting these
            // first lets Single below find only the file this run writes.
            Func<string[]> jnlps = () => Directory.Exists(tmpData) ? Directory.GetFiles(tmpData, "*_" + StandIns.SvpIp + "_1.jnlp", SearchOption.AllDirectories) : new string[0];
            foreach (string f in jnlps()) File.Delete(f);
            VirtErrInfo err;
            RKvmJavaSso sso = new RKvmJavaSso(StandIns.SvpIp, StandIns.SvpUser, StandIns.SvpPass) { DebugNoOpenJava = true };
            Assert.Equal(VirtResult.SUCCESS, sso.OpenFromSVP(1, out err));
            // The program writes ..\TmpData\KvmTmp\_<svp>_<partition>.jnlp (on this machine the last separator may stay a backslash).
            string jnlp = jnlps().Single();
            Assert.Contains("5901", File.ReadAllText(jnlp));
            // Partition 3 is powered off: the SVP reports no KVM single sign-on for it.
            Assert.Equal(VirtResult.NOT_READY, sso.OpenFromSVP(3, out err));
            // A wrong password is refused at svp.login.
            Assert.Equal(VirtResult.ERROR_RESPONSE, new RKvmJavaSso(StandIns.SvpIp, StandIns.SvpUser, "wrong") { DebugNoOpenJava = true }.OpenFromSVP(1, out err));
        }

        [Fact]
        public void SvpXmlRpc_LogoutWithoutLogin_IsNotReportedAsSuccess()
        {
            VirtErrInfo err;
            using (SVPXmlRpc rpc = new SVPXmlRpc(StandIns.SvpIp, StandIns.SvpUser, StandIns.SvpPass))
                Assert.Equal(VirtResult.EXCEPTION, rpc.logout(out err));
        }

        // KVM single sign-on reads the SVP's partition reply: a member left empty (<value/>) keeps the members after it.
        [Fact]
        public void SvpXmlRpcReply_EmptyMemberValue_KeepsTheMembersAfterIt()
        {
            XmlDocument reply = new XmlDocument();
            reply.LoadXml("<value><struct><member><name>hvmIpAddress</name><value/></member>"
                + "<member><name>capabilityInfo</name><value><struct><member><name>remoteKvmSso</name><value><boolean>1</boolean></value></member></struct></value></member>"
                + "</struct></value>");
            // convertRpcToStruct turns each member into an element under /params named after the
            // member's name. A nested struct becomes child elements, as the
            // capabilityInfo/remoteKvmSso path shows. The empty <value/> yields an empty
            // hvmIpAddress, and the member after it must still be there.
            XmlDocument parHwConfig = XmlChanger.convertRpcToStruct(reply.DocumentElement);
            Assert.Equal("", parHwConfig.SelectSingleNode("/params/hvmIpAddress").InnerText);
            Assert.True(XmlChanger.getBoolean(parHwConfig.SelectSingleNode("/params/capabilityInfo/remoteKvmSso")));
        }
    }
}
