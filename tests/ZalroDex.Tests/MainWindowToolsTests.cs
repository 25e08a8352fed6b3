using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Common.Controls;
using ZalroDex.Common.UserForm;
using ZalroDex.Common.UserForm.OptionControl;
using ZalroDex.Debug;
using ZalroDex.Migration.Function;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Tests
{
    /// <summary>
    /// The tools the main window's menus open: Setting > Option, Help > Get Technical Information,
    /// Help > Trouble (single, packet dump), Debug > Debug Window and the TCP test window, against
    /// the HVM stand-in (HvmSh.exe beside ZalroDex.dll; any 127.0.0.x is an HVM).
    /// </summary>
    public class MainWindowToolsTests : IDisposable
    {
        /// <summary>
        /// The forms pick the device by this address, and the run files the tests look for carry it
        /// in their names.
        /// </summary>
        const string Hvm = "127.0.0.91";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, and the
        /// .Single() checks on run folders see only that test's output.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "tools9_" + Guid.NewGuid().ToString("N"));

        public MainWindowToolsTests()
        {
            Directory.CreateDirectory(tmp);
            // Runs before any test body, so every test finds the options, the stored configuration
            // and the services already loaded.
            StartProgram();
        }

        /// <summary>
        /// An IOException while deleting, such as a file still held open, is ignored so that
        /// cleanup never fails a test; the folder then stays in the temp path.
        /// </summary>
        public void Dispose() { try { Directory.Delete(tmp, true); } catch (IOException) { } }

        /// <summary>
        /// Reads public or private instance fields of the runtime type. A private field declared
        /// only in a base class is not found, and GetValue on the null result then throws
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Finds only non-public instance methods. An overloaded name makes GetMethod throw
        /// AmbiguousMatchException, and an exception thrown by the handler arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Runs the action while every modal dialog (MessageBox, FormMessage) is answered with its OK button; returns their captions.</summary>
        static List<string> AnswerOk(Action a)
        {
            List<string> seen = new List<string>();
            // A WinForms timer ticks on the thread that created it, and only while that thread
            // pumps messages. So the action must pump, through WaitFor or through a modal dialog's
            // own message loop, or no dialog is answered.
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The form under test is shown with Show and is not modal, so it is passed
                        // over here.
                        if (!f.Modal || f.IsDisposed) continue;
                        // The search is recursive, so an OK button placed inside a panel is found
                        // too.
                        Button ok = Buttons(f).FirstOrDefault(b => b.Text == "OK");
                        // A modal form without an OK button is left open, and its caption is not
                        // recorded.
                        if (ok == null) continue;
                        lock (seen) seen.Add(f.Text);
                        // BeginInvoke runs the click after this tick returns, so the dialog's
                        // modal loop closes outside the timer handler.
                        f.BeginInvoke((MethodInvoker)(() => ok.PerformClick()));
                    }
                };
                t.Start();
                a();
            }
            // Captions come back in the order the dialogs were answered; the Trouble test expects
            // Confirm, then Trouble.
            return seen;
        }

        /// <summary>
        /// Walks the controls depth first: each child is yielded if it is a button, and then its
        /// own children are searched.
        /// </summary>
        static IEnumerable<Button> Buttons(Control c)
        {
            foreach (Control x in c.Controls)
            {
                if (x is Button) yield return (Button)x;
                foreach (Button b in Buttons(x)) yield return b;
            }
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        static bool WaitFor(Func<bool> cond, int ms)
        {
            // If the condition already holds, WaitFor returns true at once without pumping. On
            // timeout it returns false, after at least ms milliseconds.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!cond())
            {
                if (DateTime.Now > end) return false;
                // DoEvents lets queued BeginInvoke and Invoke calls and timer ticks run, and these
                // are what move the forms' runs forward.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Static, so it is shared by all instances of this class.
        /// </summary>
        static bool started;

        /// <summary>The program's start (Program.Main): options, stored configuration, services.</summary>
        static void StartProgram()
        {
            if (started) return;
            started = true;
            // Logging starts first and the options load before the data, the same order as the
            // program's own start.
            VirtLog.LoggingStart();
            CResource.GetInstance.LoadOptionData();
            CResource.GetInstance.LoadData();
            CResource.GetInstance.StartService();
        }

        /// <summary>Registers the HVM stand-in at the address in the configuration, as the Profile tab's discovery does.</summary>
        static void RegisterHvm(string ip)
        {
            string src = VirtLib.GetHvmShSrcIp(), err;
            CHvmUpdateInfo info;
            // The timeout is read straight from the loaded options, so a test that changes
            // HvmShTimeOut affects later discovery here.
            VirtResult r = CResource.GetInstance.HvmDiscovery(ip, src, CResource.option.HvmShTimeOut, false, false,
                out err, out info, new VirtStopReq(), VirtLib.GetHvmAdpSecureSettings(ip));
            // The message carries the result and the error text, so a failure shows why discovery
            // failed.
            Assert.True(r == VirtResult.SUCCESS, "HvmDiscovery " + r + " " + err);
        }

        [Fact]
        public void OptionsHvmShTimeoutSavedStandsAfterReopen()
        {
            VirtMigrationFunction mf = new VirtMigrationFunction();
            int old = mf.GetHvmShTO();
            // The new value always differs from the current one: 37 becomes 38, and anything else
            // becomes 37.
            int changed = (old == 37) ? 38 : 37;
            try
            {
                using (FormUtilityOptions f = new FormUtilityOptions())
                {
                    Ctrl_HVMSetting hvm = FindOption<Ctrl_HVMSetting>(f);
                    Field<TextBox>(hvm, "txtHvmShTO").Text = changed.ToString();
                    // Invokes the OK handler directly, with the form as sender, as a click on [OK]
                    // would.
                    Call(f, "btOK_Click", f, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }
                // The options are reloaded before the check, so the new value must survive that
                // load and not only the edit.
                CResource.GetInstance.LoadOptionData();
                Assert.Equal(changed, mf.GetHvmShTO());
                using (FormUtilityOptions f = new FormUtilityOptions())
                {
                    // A newly opened dialog shows the saved value in its text box.
                    Assert.Equal(changed.ToString(), Field<TextBox>(FindOption<Ctrl_HVMSetting>(f), "txtHvmShTO").Text);
                }

                // Out of range (1-3600): OK keeps the dialog open and nothing is saved.
                using (FormUtilityOptions f = new FormUtilityOptions())
                {
                    Field<TextBox>(FindOption<Ctrl_HVMSetting>(f), "txtHvmShTO").Text = "0";
                    Call(f, "btOK_Click", f, EventArgs.Empty);
                    Assert.NotEqual(DialogResult.OK, f.DialogResult);
                    // The invalid entry also leaves the OK button disabled.
                    Assert.False(Field<Button>(f, "btOK").Enabled);
                }
                Assert.Equal(changed, mf.GetHvmShTO());
            }
            finally
            {
                // Runs even when an assert fails, so later tests see the original timeout.
                mf.SetHvmShTO(old);
            }
        }

        static T FindOption<T>(FormUtilityOptions f) where T : Control
        {
            // Searches only the direct children of each tab page. Single throws if the option
            // control is missing or appears more than once.
            return Field<TabControl>(f, "tabOptions").TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<T>()).Single();
        }

        [Fact]
        public void GetTechnicalInformationCollectsDumpSystemLogsAndVirtGetLogs()
        {
            RegisterHvm(Hvm);
            CHvmData h;
            // The HVM's ID is read back because the output file names contain it, not the IP
            // address.
            Assert.Equal(VirtResult.SUCCESS, new VirtViewerFunction().GetHvmDataAll("", Hvm, out h));
            using (FormGetTecInfo f = new FormGetTecInfo())
            {
                f.ListTargets = new List<string> { Hvm };
                f.HvmDump = FormGetTecInfo.CheckType.Checked;
                f.SystemLogs = FormGetTecInfo.CheckType.Checked;
                f.TechnicalInformation = FormGetTecInfo.CheckType.Checked;

                // What [Execute] hands to the worker after the folder is chosen.
                Type tm = typeof(FormGetTecInfo).Assembly.GetType("ZalroDex.Common.UserForm.CThreadManageGTI");
                // The device name and the items to collect for it. The list of timeouts below
                // holds one entry for each item, in the same order.
                object target = Activator.CreateInstance(tm, Hvm, new string[] { "HVM Dump", "System Logs" });
                IList<int> to = (IList<int>)tm.GetField("lstTotalTimeout").GetValue(target);
                // 120000 goes with "HVM Dump" and 60000 with "System Logs".
                to.Add(120000); to.Add(60000);
                object navi = Activator.CreateInstance(tm, "Navi", new string[] { "Technical Information" });
                ((IList<int>)tm.GetField("lstTotalTimeout").GetValue(navi)).Add(120000);
                // The form's own list of device workers; ProcGTIforMig reads the targets from it.
                System.Collections.IList hvms = (System.Collections.IList)Field<object>(f, "lstTM");
                hvms.Add(target);

                // The folder is passed with a trailing separator, and the run creates its
                // GetTechInfo_* folder inside it.
                VirtResult r = (VirtResult)Call(f, "ProcGTIforMig", hvms, navi, tmp + "\\");
                Assert.Equal(VirtResult.SUCCESS, r);
            }
            string outDir = Directory.GetDirectories(tmp, "GetTechInfo_*").Single();
            Assert.Single(Directory.GetFiles(outDir, "*_" + h.HvmID + "_HVMDMP.gz"));
            string sysLog = Directory.GetFiles(outDir, "*_" + h.HvmID + "_SYSLOG.txt").Single();
            Assert.True(new FileInfo(sysLog).Length > 0);
            Assert.Single(Directory.GetDirectories(outDir, "VirtGetLog_*"));
        }

        [Fact]
        public void TroubleSingleCollectsPerfMonAndDumpOfOneHvm()
        {
            RegisterHvm(Hvm);
            bool dumpable;
            using (FormGetHvmData f = new FormGetHvmData(new VirtViewerFunction()))
            {
                // Showing the form creates its handles, which its invokes and its combo box events
                // need.
                f.Show();
                Field<ComboBox>(f, "cBTargetHvmIp").SelectedItem = Hvm;
                Field<TextBox>(f, "tBPath").Text = tmp;     // what [Select] puts there
                Field<TextBox>(f, "tBCount").Text = "1";
                Field<TextBox>(f, "tBInterval").Text = "1";
                Field<TextBox>(f, "tBLimitSize").Text = "1";
                Field<CheckBox>(f, "cBHvmPerfMon").Checked = true;
                // The dump is offered only for an HVM whose facility map has GetHvmDumpData ON.
                CheckBox dump = Field<CheckBox>(f, "cBHvmDump");
                dumpable = dump.Enabled;
                dump.Checked = dumpable;
                RadioButton start = Field<RadioButton>(f, "rBStart");
                Assert.True(start.Enabled);

                List<string> dialogs = AnswerOk(() =>
                {
                    start.Checked = true;
                    // The run is over once Stop is checked and Start is enabled again; WaitFor
                    // keeps pumping so AnswerOk can answer the dialogs on the way.
                    Assert.True(WaitFor(() => Field<RadioButton>(f, "rBStop").Checked && start.Enabled, 120000), "run did not end");
                });
                Assert.Equal(new[] { "Confirm", "Trouble" }, dialogs);
                DgvGroupView status = Field<DgvGroupView>(f, "dgvGroupView1");
                Assert.Equal("Stop", status.Rows[Field<int>(f, "StatusRowIdx")].Cells[1].Value.ToString());
                // One cycle, as set in tBCount.
                Assert.Equal("1", status.Rows[Field<int>(f, "CountRowIdx")].Cells[1].Value.ToString());
                f.Close();
            }
            string run = Directory.GetDirectories(tmp, "Trouble_*").Single();
            string perf = Directory.GetFiles(run, "*_" + Hvm + "_*_GetPerfMon1.txt").Single();
            Assert.Contains("[LPAR_CPU_INFORMATION]", File.ReadAllText(perf));   // the performance data, not only the return line
            // With the dump on, two parts are expected, matching _01 and _02 for example; with the
            // dump off, none.
            Assert.Equal(dumpable ? 2 : 0, Directory.GetFiles(run, "*_" + Hvm + "_*_HvmDump1_0?.bin").Length);   // the dump in its two parts
        }

        [Fact]
        public void TroubleSingleRunSetsItsStatusRowsThroughTheUiThread()
        {
            RegisterHvm(Hvm);
            using (FormGetHvmData f = new FormGetHvmData(new VirtViewerFunction()))
            {
                f.Show();
                Field<ComboBox>(f, "cBTargetHvmIp").SelectedItem = Hvm;
                Field<TextBox>(f, "tBPath").Text = tmp;
                // Three cycles at one-second intervals, so the run is still going when the test
                // stops it.
                Field<TextBox>(f, "tBCount").Text = "3";
                Field<TextBox>(f, "tBInterval").Text = "1";
                Field<TextBox>(f, "tBLimitSize").Text = "1";
                Field<CheckBox>(f, "cBHvmPerfMon").Checked = true;
                Field<CheckBox>(f, "cBHvmDump").Checked = false;
                DgvGroupView status = Field<DgvGroupView>(f, "dgvGroupView1");
                DataGridViewCell state = status.Rows[Field<int>(f, "StatusRowIdx")].Cells[1];
                // The thread running the test is the thread that owns the form.
                int ui = Thread.CurrentThread.ManagedThreadId, fromWorker = 0;
                // Counts cell changes raised on any other thread.
                status.CellValueChanged += (s, e) => { if (Thread.CurrentThread.ManagedThreadId != ui) fromWorker++; };
                AnswerOk(() => Field<RadioButton>(f, "rBStart").Checked = true);
                // Waits for the first counted cycle, so the stop below lands during a run.
                Assert.True(WaitFor(() => status.Rows[Field<int>(f, "CountRowIdx")].Cells[1].Value.ToString() != "0", 30000), "no cycle counted");
                Field<RadioButton>(f, "rBStop").Checked = true;     // Stop: the run ends without its closing dialog
                Assert.True(WaitFor(() => state.Value.ToString() != "Run", 30000), "run did not end");
                Assert.Equal("Stop", state.Value.ToString());
                Assert.Equal(0, fromWorker);                         // every cell the run wrote went through the form's thread
                f.Close();
            }
        }

        [Fact]
        public void PacketDumpStartsAndStopsAndDownloadsTheCapture()
        {
            RegisterHvm(Hvm);
            using (FormPacketDump f = new FormPacketDump(new VirtViewerFunction()))
            {
                f.Show();
                Field<ComboBox>(f, "cBTargetHvmIp").SelectedItem = Hvm;
                // The NIC list is filled when an HVM is selected.
                Assert.NotEmpty(Field<ComboBox>(f, "cbNic").Items);        // the HVM's shared NIC ports
                Field<TextBox>(f, "tBPath").Text = tmp;                     // what [Select] puts there,
                Call(f, "CheckParametor");                                  // and then checks
                RadioButton start = Field<RadioButton>(f, "rBStart");
                Assert.True(start.Enabled);
                AnswerOk(() =>
                {
                    start.Checked = true;
                    // Start records the capture's number before returning, so the test can refer
                    // to it right away.
                    Assert.False(string.IsNullOrEmpty(Field<string>(f, "FileNo")));
                    Field<RadioButton>(f, "rBStop").Checked = true;
                    Assert.True(WaitFor(() => start.Enabled, 30000));
                });
                DgvGroupView status = Field<DgvGroupView>(f, "dgvGroupView1");
                // A normal start and stop must not leave the status row at Error.
                Assert.NotEqual("Error", status.Rows[Field<int>(f, "StatusRowIdx")].Cells[1].Value.ToString());
                f.Close();
            }
            string run = Directory.GetDirectories(tmp, "Trouble_*").Single();
            Assert.NotEmpty(Directory.GetFiles(run));
        }

        [Fact]
        public void PacketDumpStopsTheNextCaptureAfterAPollFoundNoInfo()
        {
            RegisterHvm(Hvm);
            using (FormPacketDump f = new FormPacketDump(new VirtViewerFunction()))
            {
                f.Show();
                Field<ComboBox>(f, "cBTargetHvmIp").SelectedItem = Hvm;
                Field<TextBox>(f, "tBPath").Text = tmp;
                Call(f, "CheckParametor");
                RadioButton start = Field<RadioButton>(f, "rBStart");
                RadioButton stop = Field<RadioButton>(f, "rBStop");
                DgvGroupView status = Field<DgvGroupView>(f, "dgvGroupView1");
                AnswerOk(() =>
                {
                    start.Checked = true;
                    // The host no longer lists the capture when the first status poll comes.
                    string req, res;
                    new ZalroDex.Trouble.TroubleManage().SetPacketDumpRemove(Hvm, Field<string>(f, "FileNo"), out req, out res);
                    // The form then ends the capture by itself and marks the status row Error.
                    Assert.True(WaitFor(() => stop.Checked, 10000));
                    Assert.Equal("Error", status.Rows[Field<int>(f, "StatusRowIdx")].Cells[1].Value.ToString());
                    // A second start and stop checks that a new capture still runs and can be
                    // stopped after the failed one.
                    start.Checked = true;
                    stop.Checked = true;
                    Assert.True(WaitFor(() => start.Enabled, 30000));
                });
                f.Close();
            }
            string run = Directory.GetDirectories(tmp, "Trouble_*").Single();
            Assert.NotEmpty(Directory.GetFiles(run));
        }

        [Fact]
        public void DebugWindowRunsAnHvmAdapterCommand()
        {
            using (FormDebug f = new FormDebug())
            {
                f.Show();
                // Set through Text rather than SelectedItem, because the address need not be in
                // the list.
                Field<ComboBox>(f, "cmbHvmIpH").Text = Hvm;
                ComboBox cmd = Field<ComboBox>(f, "cmbCmdH");
                // The command is picked by its name out of the form's items.
                cmd.SelectedItem = cmd.Items.Cast<FormDebug.CmbItem>().First(i => i.Name == "GetHvmPerfMonEnable");
                DataGridView prm = Field<DataGridView>(f, "dgvParams");
                // Choosing the command fills its HvmIp parameter from the address box.
                Assert.Equal(Hvm, prm.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["clmName"].Value == "HvmIp").Cells["clmInput"].Value);
                Call(f, "btnExecuteH_Click", f, EventArgs.Empty);
                string res = Field<TextBox>(f, "txtResultH").Text;
                // The result text begins with the VirtResult name and then lists the returned
                // values.
                Assert.StartsWith("SUCCESS", res);
                Assert.Contains("HvmPerfMon=Enable", res);
                f.Close();
            }
        }

        [Fact]
        public void TcpTestConnectsAndSendsToTheListener()
        {
            // A free loopback port (the window's default 5678 is also the remote-LPAR service's).
            TcpListener l;
            // Tries ports from 6100 upward until one can be bound.
            int port = 6100;
            while (true)
            {
                try { l = new TcpListener(IPAddress.Loopback, port); l.Start(); break; }
                catch (SocketException) { port++; }
            }
            try
            {
                using (FormTCPTest f = new FormTCPTest())
                {
                    f.Show();
                    // Points the form's socket at the test listener instead of the form's default
                    // port.
                    Field<ZalroDex.Adapter.TCP.SocketCL>(f, "ssc").PortNo = port;
                    Field<ComboBox>(f, "comboBoxSendIP").Text = "127.0.0.1";
                    Call(f, "btnConnect_Click", f, EventArgs.Empty);
                    // Blocks until the form's connect reaches the listener.
                    using (TcpClient peer = l.AcceptTcpClient())
                    {
                        Field<TextBox>(f, "txtSendData").Text = "hello";
                        Call(f, "btnSend_Click", f, EventArgs.Empty);
                        byte[] buf = new byte[256];
                        int n = 0;
                        NetworkStream s = peer.GetStream();
                        // The timeout makes Read throw instead of hanging. The loop below reads 16
                        // bytes: a 3-byte header, "hello" as 10 bytes of UTF-16 and a 3-byte
                        // footer.
                        s.ReadTimeout = 10000;
                        while (n < 3 + 10 + 3) n += s.Read(buf, n, buf.Length - n);
                        // Header 00 01 00, the text in UTF-16, footer 00 02 00.
                        Assert.Equal(new byte[] { 0, 1, 0 }, buf.Take(3).ToArray());
                        Assert.Equal("hello", Encoding.Unicode.GetString(buf, 3, 10));
                        Assert.Equal(new byte[] { 0, 2, 0 }, buf.Skip(13).Take(3).ToArray());
                    }
                    // The peer sent nothing, so the receive box stays empty.
                    Assert.Equal("", Field<TextBox>(f, "txtRcvData").Text);
                    f.Close();
                }
            }
            finally
            {
                // Runs even after a failed assert, so the port is always released.
                l.Stop();
            }
        }
    }
}
