using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZalroDex.Adapter.HVM;
using ZalroDex.Adapter.TCP;
using ZalroDex.Cloud.Common;
using ZalroDex.Cloud.Function;
using ZalroDex.Cloud.Service;
using ZalroDex.Cloud.UserForm;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Tests
{
    /// <summary>
    /// Remote LPAR Control: the service is licensed, so it is started behind the licence check,
    /// through VirtCloudFunction.CloudServiceStart as CResource.StartCloudService does once licensed.
    /// </summary>
    [Collection("ResourceStore")]
    public class CloudTests
    {
        /// <summary>
        /// Expected ReturnCode values. The tests read ReturnCode as hexadecimal text with
        /// Convert.ToUInt64(..., 16) and compare the result with these.
        /// </summary>
        const ulong RC_VERSION = 1879048193, RC_SESSION = 1879048194, RC_LOGIN = 1879048196, RC_LPAR = 1879048198;

        public CloudTests()
        {
            // xUnit creates a new instance for each test, so every test starts with its own empty
            // state folder.
            FreshHvmState();
        }

        /// <summary>A fresh HvmSh stand-in state: each 127.0.0.x starts as a new HVM.</summary>
        internal static void FreshHvmState()
        {
            // A GUID names the folder, so each call gets a distinct path even when tests run one
            // after another in the same temp directory.
            string state = Path.Combine(Path.GetTempPath(), "zdx-cl11-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(state);
            Environment.SetEnvironmentVariable("HVMSH_STATE_DIR", state);
        }

        /// <summary>
        /// The HVM's web pages (https://&lt;hvm&gt;/cgi-bin/...) come from the SvpHttp stand-in, which serves plain HTTP on its own port:
        /// the https prefix of that HVM is pointed at it (the WebRequest prefix setting), the product's URLs stay as they are.
        /// </summary>
        sealed class HvmWebPages : IWebRequestCreate
        {
            readonly int port;
            public HvmWebPages(int port) { this.port = port; }
            public WebRequest Create(Uri uri) { return WebRequest.Create("http://" + uri.Host + ":" + port + uri.PathAndQuery); }
        }

        static Process StartHvmWeb(string hvmIp)
        {
            // Binding to port 0 makes the system pick a free port, which is read and then released
            // so that SvpHttp can listen on it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            ProcessStartInfo psi = new ProcessStartInfo(VirtLib.GetFullPathByExeDir(".\\SvpHttp.exe"), "--port=" + port);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process p = Process.Start(psi);
            // SvpHttp prints this line only after its listener has started, so waiting for the
            // line means requests sent after it are not refused.
            Assert.StartsWith("SvpHttp listening", p.StandardOutput.ReadLine());
            // From here on, WebRequest.Create for any URI beginning with this HVM's https address
            // goes through HvmWebPages.
            WebRequest.RegisterPrefix("https://" + hvmIp + "/", new HvmWebPages(port));
            return p;
        }

        static string Send(int port, string xml)
        {
            // The service's worker thread opens the listener after CloudServiceStart returns.
            TcpClient c = null;
            // Up to 51 connection attempts with 200 ms between them, about 10 seconds in all,
            // before the SocketException is thrown.
            for (int i = 0; c == null; i++)
            {
                try { c = new TcpClient("127.0.0.1", port); }
                catch (SocketException) { if (i >= 50) throw; Thread.Sleep(200); }
            }
            using (c)
            {
                NetworkStream s = c.GetStream();
                // Each message is UTF-8 text followed by two zero bytes, which mark its end.
                byte[] req = Encoding.UTF8.GetBytes(xml).Concat(new byte[] { 0, 0 }).ToArray();
                s.Write(req, 0, req.Length);
                List<byte> res = new List<byte>();
                s.ReadTimeout = 60000;
                // Reads one byte at a time until the last two bytes are both zero, or until the
                // server closes the stream. The 60-second timeout applies to each read.
                while (res.Count < 2 || res[res.Count - 1] != 0 || res[res.Count - 2] != 0)
                {
                    int b = s.ReadByte();
                    if (b < 0) break;
                    res.Add((byte)b);
                }
                // The two trailing zero bytes are removed so the reply can be loaded as XML.
                return Encoding.UTF8.GetString(res.ToArray()).TrimEnd('\0');
            }
        }

        /// <summary>
        /// The RequestId selects the operation. These tests use 1 for login, 2 for logout, 3 for
        /// the LPAR list, 4 for activate, 5 for deactivate and 8 for snapshot. The session is empty
        /// on login.
        /// </summary>
        static string Req(int id, string session, string body)
        {
            return "<Request><Header><FormatVersion>1.0</FormatVersion><RequestId>" + id + "</RequestId><SessionId>" + session
                + "</SessionId></Header><Body>" + body + "</Body></Request>";
        }

        static string Get(string xml, string tag)
        {
            XmlDocument d = new XmlDocument(); d.LoadXml(xml);
            XmlNodeList n = d.GetElementsByTagName(tag);
            // Returns the text of the first element with that tag anywhere in the document, or
            // null when there is none.
            return n.Count == 0 ? null : n[0].InnerText;
        }

        static CloudResponse Receive(CloudRequest req)
        {
            CloudResponse res;
            // Calls the service's request handling directly, with no TCP connection or running
            // service.
            new VirtCloudOperation().ReceiveMessage(System.Net.IPAddress.Loopback, 0, new VirtStopReq(), req, out res);
            return res;
        }

        static void SaveUser(string id, string pass, params string[] lpars)
        {
            using (FormCloudUser f = new FormCloudUser())
            {
                // Loads the saved users first, so that saving adds this user to them.
                f.LoadUser();
                Assert.Equal(VirtResult.SUCCESS, f.SetUser(id, pass, lpars));
                Assert.Equal(VirtResult.SUCCESS, f.SaveUser());
            }
        }

        /// <summary>An LPAR named on the HVM stand-in, and the HVM registered in the profile.</summary>
        static void HvmWithLpar(string ip, int no, string name)
        {
            HVMAdapter a = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            string src = VirtLib.GetHvmShSrcIp(), msg, err;
            // The result of adding the LPAR is not asserted. Naming the LPAR and discovering the
            // HVM afterwards must succeed.
            a.OprLparAdd(ip, src, no, out msg);
            Assert.Equal(VirtResult.SUCCESS, a.SetLparName(ip, src, no, name, out msg));
            CHvmUpdateInfo info;
            // Discovery registers the HVM and its named LPAR in the profile, so a user can be
            // given that LPAR by name.
            VirtResult ret = CResource.GetInstance.HvmDiscovery(ip, src, CResource.option.HvmShTimeOut, false, false,
                out err, out info, new VirtStopReq(), VirtLib.GetHvmAdpSecureSettings(ip));
            Assert.True(ret == VirtResult.SUCCESS, ret + " " + err);
        }

        [Fact]
        public void TcpClientLogsInListsPowersOnOffAndTakesSnapshot()
        {
            HvmWithLpar("127.0.0.111", 2, "CL11LPAR");
            // The first TCP server address is loopback, where Send connects, and the other three
            // are left empty.
            VirtLib.SetTcpServerIPList(new List<string> { "127.0.0.1", "", "", "" });
            SaveUser("cl11", "pw11", "CL11LPAR");
            Process web = StartHvmWeb("127.0.0.111");
            VirtCloudFunction fnc = new VirtCloudFunction();
            // No Remote LPAR Control licence is present, so the service start below succeeds only
            // because CloudServiceStart is called directly.
            Assert.False(ZalroDex.Common.VirtLicense.VirtLicense.isRemoteLparControl());
            Assert.Equal(VirtResult.SUCCESS, fnc.CloudServiceStart());
            try
            {
                int port = VirtLib.GetTcpPort();
                string res = Send(port, Req(1, "", "<LoginId>cl11</LoginId><Password>pw11</Password>"));
                Assert.True(Convert.ToUInt64(Get(res, "ReturnCode"), 16) == 0, res);
                // This session ID is what the later requests carry in their headers.
                string sid = Get(res, "SessionId");

                res = Send(port, Req(3, sid, ""));
                Assert.Equal("CL11LPAR", Get(res, "LPARName"));

                res = Send(port, Req(4, sid, "<LPARName>CL11LPAR</LPARName>"));
                Assert.True(Convert.ToUInt64(Get(res, "ReturnCode"), 16) == 0, res);
                Assert.Equal("Activated", Get(Send(port, Req(3, sid, "")), "LPARStatus"));

                res = Send(port, Req(5, sid, "<LPARName>CL11LPAR</LPARName>"));
                Assert.True(Convert.ToUInt64(Get(res, "ReturnCode"), 16) == 0, res);
                Assert.Equal("Deactivated", Get(Send(port, Req(3, sid, "")), "LPARStatus"));

                res = Send(port, Req(8, sid, "<LPARName>CL11LPAR</LPARName>"));
                Assert.True(Convert.ToUInt64(Get(res, "ReturnCode"), 16) == 0, res);
                // The comparison ignores case, so the hex text may use either upper or lower case.
                // 424D is the hex of 'B' and 'M', the first two bytes HvmWeb.Bitmap writes.
                Assert.StartsWith("424D", Get(res, "ImageData").Trim(), StringComparison.OrdinalIgnoreCase);   // the LPAR screen (BMP) from the HVM web page

                Send(port, Req(2, sid, ""));
                // After logout, a wrong password must still come back as a login error.
                res = Send(port, Req(1, "", "<LoginId>cl11</LoginId><Password>wrong</Password>"));
                Assert.Equal(RC_LOGIN, Convert.ToUInt64(Get(res, "ReturnCode"), 16));
            }
            finally
            {
                // Stops the service and the SvpHttp process even when an assertion fails, so a
                // later test can use the port.
                fnc.CloudServiceStop(true);
                web.Kill();
            }
        }

        [Fact]
        public void SettingUserAndStatusFormsSaveWhatTheySave()
        {
            int port = VirtLib.GetTcpPort();
            using (FormCloudTcpSetting f = new FormCloudTcpSetting())
            {
                // Show is needed because PerformClick raises Click only on a button that is
                // visible and enabled.
                f.Show();
                // Picks 20661, or 20662 when the port is already 20661, so the saved value always
                // differs from the current one.
                f.Controls.Find("txtTcpPort", true)[0].Text = (port == 20661 ? 20662 : 20661).ToString();
                ((Button)f.Controls.Find("btOK", true)[0]).PerformClick();
            }
            Assert.NotEqual(port, VirtLib.GetTcpPort());

            SaveUser("cl11form", "pw", "LPAR_A", "LPAR_B");
            CCloudUserData user;
            Assert.Equal(VirtResult.SUCCESS, new VirtCloudFunction().GetCloudUser("cl11form", out user));
            Assert.Equal("pw", user.Password);
            // The LPARs come back in the order they were given to SetUser.
            Assert.Equal(new[] { "LPAR_A", "LPAR_B" }, user.ListLpar.Select(l => l.LparName).ToArray());

            using (FormCloudStatus s = new FormCloudStatus())
            {
                // Starting through the status form goes through the licence check, which fails
                // here, unlike the direct CloudServiceStart in the first test.
                Assert.Equal(VirtResult.LICENSE_LIMIT_OVER, s.StartService());
                Assert.NotEqual(eServiceStatus.Started, s.RefreshStatus());
            }
        }

        [Fact]
        public void RequestsAreCheckedForVersionSessionAndPassword()
        {
            SaveUser("cl11rule", "right");
            // Replace changes only the FormatVersion, since no other part of this request contains
            // "1.0". The credentials are correct, so the version alone causes the refusal.
            CloudRequest req = new CloudRequest(Doc(Req(1, "", "<LoginId>cl11rule</LoginId><Password>right</Password>").Replace("1.0", "2.0")));
            Assert.Equal(RC_VERSION, Receive(req).returnCode);

            // A list request with a session ID that no login has issued.
            req = new CloudRequest(Doc(Req(3, "DEADBEEF", "")));
            Assert.Equal(RC_SESSION, Receive(req).returnCode);

            req = new CloudRequest(Doc(Req(1, "", "<LoginId>cl11rule</LoginId><Password>bad</Password>")));
            Assert.Equal(RC_LOGIN, Receive(req).returnCode);

            req = new CloudRequest(Doc(Req(1, "", "<LoginId>cl11rule</LoginId><Password>right</Password>")));
            CloudResponse ok = Receive(req);
            Assert.Equal(0UL, ok.returnCode);
            // The return code is written as 16 characters, the full width of a 64-bit value in
            // hex.
            Assert.Equal(16, ok.CreateResponseDocument().GetElementsByTagName("ReturnCode")[0].InnerText.Length);

            // an LPAR the user was not given is refused before anything reaches an HVM
            req = new CloudRequest(Doc(Req(4, ok.sessionId, "<LPARName>NOT_MINE</LPARName>")));
            Assert.Equal(RC_LPAR, Receive(req).returnCode);
            // Logs out so the session does not stay open in the shared service state.
            Receive(new CloudRequest(Doc(Req(2, ok.sessionId, ""))));
        }

        // Job: the Remote LPAR Control status window shows each request's message (a refused login here).
        [Fact]
        public void StatusRowsCarryTheirMessages()
        {
            SaveUser("cl18msg", "right");
            // The refused login leaves a log entry for this user.
            Receive(new CloudRequest(Doc(Req(1, "", "<LoginId>cl18msg</LoginId><Password>bad</Password>"))));
            using (FormCloudStatus s = new FormCloudStatus())
            {
                s.RefreshStatus();
                DataGridView log = (DataGridView)s.Controls.Find("dgvLog", true)[0];
                // Column 1 holds the user ID and column 4 the message text of each log row.
                Assert.Contains(log.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[1].Value == "cl18msg" && ((string)r.Cells[4].Value).StartsWith("Message 0x7"));
            }
        }

        /// <summary>
        /// Wraps request XML as the XmlDocument that CloudRequest is built from.
        /// </summary>
        static XmlDocument Doc(string xml) { XmlDocument d = new XmlDocument(); d.LoadXml(xml); return d; }
    }
}
