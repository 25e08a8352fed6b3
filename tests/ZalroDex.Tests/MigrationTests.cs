using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Migration.UserForm;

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
        internal const string SRC = "127.0.0.52", DST = "127.0.0.53";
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
            // CResource.StartService, once: each start adds a worker thread that the runner must stop): the
            // managed HVMs and the port.
            if (CResource.GetInstance.mms == null)
                CResource.GetInstance.StartService();
            MmsConfigInfo conf;
            CResource.GetInstance.mms.GetMmsConfig(out conf);
            foreach (string ip in conf.ip_List)
                CResource.GetInstance.mms.RemoveHvmFromConfig(ip);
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
        internal string LparName(string host, int n)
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


        /// <summary>
        /// Registers both HVM stand-ins as the Profile tab does and refreshes them as the Migration tab's
        /// refresh does. The HVMs are set up with the LPAR migration facility and their LPARs' WWN switch
        /// rows (HVM_FACILITY_INFORMATION / LPAR_WWNSW_INFORMATION), which the stored LPAR list needs.
        /// </summary>
        internal void RegisterHvms()
        {
            foreach (string ip in new[] { SRC, DST })
            {
                string f = Path.Combine(hvmDir, "hvm_" + ip + ".txt");
                File.WriteAllText(f, File.ReadAllText(f)
                    .Replace("[HVM_FACILITY_INFORMATION]\nNAME\tVALUE\n", "[HVM_FACILITY_INFORMATION]\nNAME\tVALUE\nLparMigrationInfo\tON\nCMainteMigration\tON\n")
                    .Replace("WWNSW_EXEC_TIME\n", "WWNSW_EXEC_TIME\n1\tNormal\t*\t180\t0\n2\tNormal\t*\t180\t0\n"));
                string err;
                CHvmUpdateInfo h;
                Assert.Equal(VirtResult.SUCCESS, CResource.GetInstance.HvmDiscovery(ip, "127.0.0.1", 30, false, false, out err, out h, null, null));
                Assert.Equal(VirtResult.SUCCESS, CResource.GetInstance.HvmRefresh(CResource.GetInstance.GetHvmObjID(ip), out err, out h, null));
                // paths an earlier test stored stay with the HVM: a new registration starts without them
                CResource.GetInstance.SetMigraPathList(CResource.GetInstance.GetHvmObjID(ip), new List<CMigraPathData>(), "");
            }
        }

        /// <summary>The Migration tab's history rows, newest first.</summary>
        internal static List<DataGridViewRow> History(Form main)
        {
            return Field<DataGridView>(main, "dgvMigraHistory").Rows.Cast<DataGridViewRow>().OrderByDescending(r => (string)r.Cells["colDate"].Value).ToList();
        }

        /// <summary>Concurrent maintenance needs HVMs of the Advanced or Enterprise edition (LICENSETYPE).</summary>
        void AdvancedEdition()
        {
            foreach (string ip in new[] { SRC, DST })
            {
                string f = Path.Combine(hvmDir, "hvm_" + ip + ".txt");
                File.WriteAllText(f, File.ReadAllText(f).Replace("\tEssential\t", "\tAdvanced\t"));
            }
        }

        /// <summary>Stores a migration path (NIC 0000.01.00.0) of the HVM as the path window does.</summary>
        static void StorePath(string hvmIp, string name, string addr)
        {
            using (var fp = new FormMigrationPath())
            {
                fp.Show();
                ComboBox hvm = Field<ComboBox>(fp, "cmbHvm");
                hvm.SelectedIndex = hvm.Items.IndexOf(hvmIp);
                Field<DataGridView>(fp, "dgvPath").Rows.Add(name, "0000", "01", "00", "0", addr, "255.255.255.0", "");
                Field<Button>(fp, "btnApply").PerformClick();
            }
        }

        /// <summary>
        /// Runs a window's work on an STA thread, as the main window's thread runs it; a message box the
        /// work opens is closed and fails the test with its text.
        /// </summary>
        internal static void OnUiThread(Action a, bool answerOk = false)
        {
            Exception err = null;
            string dialogs = "";
            var t = new Thread(() =>
            {
                var closer = new System.Windows.Forms.Timer { Interval = 300 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal || f is FormMigrationMsgBox).ToList())
                    {
                        // The migration's confirmation is answered as the user does: OK.
                        if (f is FormConfirm && Field<Button>(f, "btnOK").Enabled) { Field<Button>(f, "btnOK").PerformClick(); continue; }
                        // A job that asks for confirmations (the storage password, "WWNs will be added.") is answered OK.
                        Button ok = answerOk && !(f.GetType().Name.Contains("MessageBox")) ? Buttons(f).FirstOrDefault(b => b.Text == "OK" && b.Enabled) : null;
                        if (ok != null) { ok.PerformClick(); continue; }
                        // (Mono's message box keeps its text in msgbox_text.)
                        dialogs += f.Text + ": " + string.Join(" ", Texts(f)) + "|" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) + "\n";
                        f.Close();
                    }
                };
                closer.Start();
                try { a(); } catch (Exception e) { err = e; } finally { closer.Dispose(); }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(120000), "the window did not finish: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text + " modal=" + f.Modal)));
            Assert.True(dialogs == "", dialogs);
            if (err != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(err).Throw();
        }

        internal static void Invoke(object o, string handler, Control sender)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { sender, EventArgs.Empty });
        }

        /// <summary>Raises a button's Click as a click does; the licensed buttons stay disabled without a licence.</summary>
        internal static void Click(Button b)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        }

        static IEnumerable<Button> Buttons(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => (x is Button ? new[] { (Button)x } : new Button[0]).Concat(Buttons(x)));
        }

        static IEnumerable<string> Texts(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x.Text }.Concat(Texts(x))).Where(t => t != "");
        }

        /// <summary>Picks a migration window's combo box entry as the user does.</summary>
        internal static void Pick(Form fm, string name, Func<string, bool> match)
        {
            ComboBox c = Field<ComboBox>(fm, name);
            c.SelectedIndex = c.Items.Cast<object>().ToList().FindIndex(i => match(i.ToString()));
        }

        /// <summary>A concurrent maintenance move of the active LPAR 1 of SRC (Advanced edition) whose stages take stageMs;
        /// the destination's LPARs are renamed (both stand-ins name theirs LPAR1/LPAR2).</summary>
        void ArrangeConcurrentMove(string stageMs)
        {
            SetHvmSetting(DST, "MigrationStageMs", stageMs);
            HvmSh(DST, "set LPARName lpar=1 lparname=DST1");
            HvmSh(DST, "set LPARName lpar=2 lparname=DST2");
            HvmSh(SRC, "opr Activate lpar=1");
            AdvancedEdition();
            RegisterHvms();
        }

        /// <summary>The main window's Migration window in concurrent maintenance: LPAR 1 of SRC to slot 4 of DST over
        /// path1, each HVM's path stored as the path window stores it.</summary>
        static FormMigrationMain OpenConcurrentMove(ZalroDex.Planning.UserForm.FormMain main)
        {
            StorePath(SRC, "path1", "192.168.10.5");
            StorePath(DST, "path1", "192.168.10.6");
            main.Show();
            Field<RadioButton>(main, "rbtnCMainte").Checked = true;
            Invoke(main, "btnMigration_Click", Field<Button>(main, "btnMigration"));
            var fm = Field<FormMigrationMain>(main, "frmMigraForCMainte");
            PickLpar1ToSlot(fm, "#4 : [Undefined]");
            Pick(fm, "cmbDstProcGrp", i => i.StartsWith("#0 "));
            Pick(fm, "cmbMPSrc", i => i.StartsWith("path1"));
            Pick(fm, "cmbMPDst", i => i.StartsWith("path1"));
            return fm;
        }

        /// <summary>Picks LPAR1 of the source HVM and the free slot of the destination HVM in a migration window.</summary>
        internal static void PickLpar1ToSlot(Form fm, string dstSlot)
        {
            Pick(fm, "cmbSrcChassis", i => true);
            Pick(fm, "cmbSrcHVM", i => i.EndsWith(SRC));
            Pick(fm, "cmbSrcLPAR", i => i.EndsWith("LPAR1"));
            Pick(fm, "cmbDstChassis", i => true);
            Pick(fm, "cmbDstHVM", i => i.EndsWith(DST));
            Pick(fm, "cmbDstLPAR", i => i == dstSlot);
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        // Job 1 (window): the Migration tab's single migration opens FormMigrationMain, which lists the
        // service's managed blades and the stored HVMs' LPARs as the source choices.
        [Fact]
        public void MigrationWindowListsTheServicesHvmsAndTheirLparsAsSources()
        {
            RegisterHvms();
            OnUiThread(() =>
            {
                using (var fm = new FormMigrationMain())
                {
                    Assert.True(fm.LoadMigrationSelection());
                    Assert.Equal(2, Field<MmsManegedInfo>(fm, "m_MMSInfo").BladeList.Count);
                    ComboBox chassis = Field<ComboBox>(fm, "cmbSrcChassis"), hvm = Field<ComboBox>(fm, "cmbSrcHVM"), lpar = Field<ComboBox>(fm, "cmbSrcLPAR");
                    chassis.SelectedIndex = 0;
                    Assert.Contains(hvm.Items.Cast<object>(), i => i.ToString().EndsWith(SRC));
                    hvm.SelectedIndex = hvm.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith(SRC));
                    Assert.Contains(lpar.Items.Cast<object>(), i => i.ToString().EndsWith("LPAR1"));
                    // Picking the source and then the other HVM offers that HVM's free slots as destinations.
                    lpar.SelectedIndex = lpar.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith("LPAR1"));
                    ComboBox dChassis = Field<ComboBox>(fm, "cmbDstChassis"), dHvm = Field<ComboBox>(fm, "cmbDstHVM"), dLpar = Field<ComboBox>(fm, "cmbDstLPAR");
                    dChassis.SelectedIndex = 0;
                    dHvm.SelectedIndex = dHvm.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith(DST));
                    Assert.Contains(dLpar.Items.Cast<object>(), i => i.ToString() == "#3 : [Undefined]");
                }
            });
        }

        // Job 1 (window): a single shutdown migration chosen in FormMigrationMain as the user does (source
        // HVM and LPAR, destination HVM and free slot) and run with the buttons' handlers, rehearsal first,
        // moves the LPAR into that slot of the destination HVM.
        [Fact]
        public void SingleMigrationFromTheWindowMovesTheLparIntoTheChosenSlot()
        {
            RegisterHvms();
            OnUiThread(() =>
            {
                // The Migration tab's single migration button opens the window.
                using (var main = new ZalroDex.Planning.UserForm.FormMain())
                {
                    main.Show();       // closed below, so it leaves the monitor's events as the program's window does
                    Invoke(main, "btnSingleMigration_Click", Field<Button>(main, "btnSingleMigration"));
                    var fm = Field<FormMigrationMain>(main, "frmMigraForSingle");
                    Assert.True(fm.Visible);
                    PickLpar1ToSlot(fm, "#4 : [Undefined]");
                    Assert.Equal("#4", Field<TextBox>(fm, "txtSelectedLPARDst").Text);
                    Field<RadioButton>(fm, "rdbtnShutdown").Checked = true;
                    Field<CheckBox>(fm, "chkActDstLPAR").Checked = true;          // "shutdown and reboot": -m shutdown
                    Invoke(fm, "btnRehearsal_Click", Field<Button>(fm, "btnRehearsal"));
                    Assert.Equal("LPAR1", LparName(SRC, 1));
                    Invoke(fm, "btnDoMigra_Click", Field<Button>(fm, "btnDoMigra"));
                    // the Migration tab's history lists it in its own columns (the result icon column holds no text)
                    Assert.Contains(Field<DataGridView>(main, "dgvMigraHistory").Rows.Cast<DataGridViewRow>(),
                        r => (string)r.Cells["colSrc"].Value == SRC + " #1" && !(r.Cells["colResultImg"].Value is string));
                    fm.Close();
                    main.Close();
                }
            });
            Assert.Equal("*", LparName(SRC, 1));
            Assert.Equal("LPAR1", LparName(DST, 4));
        }

        // Fault 1: the Migration tab's "Multi Migration", "Migration Path Setting" and "Reflesh HVMData" buttons
        // reach their windows and work ("Register WWN": RegisterWwnWindowRegistersRenamesAndUnregistersOnTheArray).
        [Fact]
        public void MigrationTabButtonsReachTheirWindows()
        {
            RegisterHvms();
            OnUiThread(() =>
            {
                using (var main = new ZalroDex.Planning.UserForm.FormMain())
                {
                    main.Show();
                    Click(Field<Button>(main, "btnMultiMigration"));
                    Assert.True(Field<FormMigrationPolicyMain>(main, "frmMigraPolicy").Visible);
                    Click(Field<Button>(main, "btnSetMigraPath"));
                    Assert.True(Field<FormMigrationPath>(main, "frmMigraPath").Visible);
                    // the refresh runs (meanwhile the button cancels it) and ends
                    Button refresh = Field<Button>(main, "btnRefresh");
                    string caption = refresh.Text;
                    Click(refresh);
                    Assert.NotEqual(caption, refresh.Text);
                    for (int i = 0; i < 600 && refresh.Text != caption; i++) { Application.DoEvents(); Thread.Sleep(100); }
                    Assert.Equal(caption, refresh.Text);
                    Field<Form>(main, "frmMigraPolicy").Close();
                    Field<Form>(main, "frmMigraPath").Close();
                    main.Close();
                }
            });
        }

        // Faults 3 and 8: an LPAR whose move failed is offered for recovery in the migration window; Recovery, from
        // the source LPAR alone, clears it on the HVM, and the history names the HVM by its ID and its address.
        [Fact]
        public void FailedMoveIsRecoveredFromTheWindow()
        {
            RegisterHvms();
            SetHvmSetting(DST, "MigrationFailAtStage", "3");
            Assert.Equal(0x90000103u, Migrate(Req("shutdown", 1)).Item1);
            string err;
            CHvmUpdateInfo h;
            Assert.Equal(VirtResult.SUCCESS, CResource.GetInstance.HvmRefresh(CResource.GetInstance.GetHvmObjID(SRC), out err, out h, null));
            OnUiThread(() =>
            {
                using (var main = new ZalroDex.Planning.UserForm.FormMain())
                {
                    main.Show();
                    Invoke(main, "btnSingleMigration_Click", Field<Button>(main, "btnSingleMigration"));
                    var fm = Field<FormMigrationMain>(main, "frmMigraForSingle");
                    Pick(fm, "cmbSrcChassis", i => true);
                    Pick(fm, "cmbSrcHVM", i => i.EndsWith(SRC));
                    Pick(fm, "cmbSrcLPAR", i => i.EndsWith("LPAR1"));
                    Assert.Equal(FormMigrationMain.STR_CAPTION_DOMIGRABUTTON_RECOV, Field<Button>(fm, "btnDoMigra").Text);
                    Invoke(fm, "btnDoMigra_Click", Field<Button>(fm, "btnDoMigra"));
                    DataGridViewRow row = History(main)[0];
                    Assert.Equal("Recovery", row.Cells["colMethod"].Value);
                    Assert.Equal(SRC + " #1", row.Cells["colSrc"].Value);
                    Assert.Contains("ID:" + CResource.GetInstance.GetHvm(SRC).HvmID + " ", (string)row.Cells["colInfo"].Value);
                    fm.Close();
                    main.Close();
                }
            });
            Assert.False(List(SRC).BladeList.Single().LparList.Single(l => l.LparNo == 1).NeedRecovery);
        }

        // Fault 5: the connectivity test of the "Concurrent Maintenance" window tests the chosen paths: a path address
        // an HVM holds passes, one that no HVM holds fails, and the history lists both runs.
        [Fact]
        public void ConnectivityTestFailsForAPathAddressNoHvmHolds()
        {
            AdvancedEdition();
            RegisterHvms();
            OnUiThread(() =>
            {
                StorePath(SRC, "good", SRC);
                StorePath(DST, "good", DST);
                StorePath(DST, "bad", "192.168.10.6");
                using (var main = new ZalroDex.Planning.UserForm.FormMain())
                {
                    main.Show();
                    Field<RadioButton>(main, "rbtnCMainte").Checked = true;
                    Invoke(main, "btnMigration_Click", Field<Button>(main, "btnMigration"));
                    var fm = Field<FormMigrationMain>(main, "frmMigraForCMainte");
                    Pick(fm, "cmbSrcChassis", i => true);
                    Pick(fm, "cmbSrcHVM", i => i.EndsWith(SRC));
                    Pick(fm, "cmbDstChassis", i => true);
                    Pick(fm, "cmbDstHVM", i => i.EndsWith(DST));
                    Pick(fm, "cmbMPSrc", i => i.StartsWith("good"));
                    foreach (string dst in new[] { "good", "bad" })
                    {
                        Pick(fm, "cmbMPDst", i => i.StartsWith(dst));
                        Invoke(fm, "btnConnTest_Click", Field<Button>(fm, "btnConnTest"));
                    }
                    List<DataGridViewRow> rows = History(main).Take(2).ToList();
                    Assert.Equal(new[] { "Connectivity Test", "Connectivity Test" }, rows.Select(r => r.Cells["colMethod"].Value));
                    Assert.Equal(new[] { "Error", "Information" }, rows.Select(r => r.Cells["colResult"].Value));
                    fm.Close();
                    main.Close();
                }
            });
        }

        // Job 3 (window): in the Migration tab's "Concurrent Maintenance" mode the window moves an active LPAR
        // through the full pre-checks, with the migration monitor open while it runs. The destination's
        // LPARs are renamed first (both stand-ins name theirs LPAR1/LPAR2) and each HVM gets its
        // migration path as the path window stores it.
        [Fact]
        public void ConcurrentMaintenanceFromTheWindowMovesTheActiveLpar()
        {
            int monitorRows = -1, mapRows = -1;
            DateTime start = DateTime.Now.AddSeconds(-1);
            ArrangeConcurrentMove("2000");                     // a move long enough for the monitor to show data
            OnUiThread(() =>
            {
                using (var main = new ZalroDex.Planning.UserForm.FormMain())
                {
                    var fm = OpenConcurrentMove(main);
                    Assert.True(fm.Visible);
                    // The monitor the window opens while the move runs, the rows it shows, and its dirty memory map.
                    var watch = new System.Windows.Forms.Timer { Interval = 100 };
                    watch.Tick += (s, e) =>
                    {
                        foreach (FormMigrationMonitor m in Application.OpenForms.OfType<FormMigrationMonitor>().ToList())
                        {
                            monitorRows = Math.Max(monitorRows, Field<DataGridView>(m, "dataGridView1").Rows.Count);
                            if (monitorRows > 0 && mapRows < 0)
                                Field<ToolStripMenuItem>(m, "viewDirtyMemoryMapToolStripMenuItem").PerformClick();
                        }
                        foreach (FormMigrationDirtyMemoryMap d in Application.OpenForms.OfType<FormMigrationDirtyMemoryMap>().ToList())
                            mapRows = Math.Max(mapRows, Field<DataGridView>(d, "dgvMap").Rows.Count);
                    };
                    watch.Start();
                    Invoke(fm, "btnDoMigra_Click", Field<Button>(fm, "btnDoMigra"));
                    watch.Dispose();
                    Assert.Empty(Application.OpenForms.OfType<FormMigrationMonitor>());
                    Assert.Empty(Application.OpenForms.OfType<FormMigrationDirtyMemoryMap>());
                    fm.Close();
                    main.Close();
                }
            });
            Assert.True(monitorRows > 0 && mapRows > 0, "monitor rows: " + monitorRows + ", map rows: " + mapRows);
            // the HVM backup after the move: the destination's dump in its two parts, compressed
            Assert.Equal(2, Directory.GetFiles(VirtLib.GetFullPathByExeDir("..\\MigrationData"), "*_AtMigra_Dst_Dump_0?.dmp.gz", SearchOption.AllDirectories)
                .Count(f => File.GetLastWriteTime(f) >= start));
            Assert.Equal("*", LparName(SRC, 1));
            Assert.Equal("LPAR1", LparName(DST, 4));
            Assert.Contains("status=Activated", HvmSh(DST, "get LparStatus lpar=4"));
        }

        // Fault 9: a concurrent maintenance move cancelled from its progress window (Cancel while the memory is
        // transferred) is logged as the first commit's cancel path records it, a warning; the LPAR stays in the source.
        [Fact]
        public void CancelledMoveIsLoggedAsAWarning()
        {
            ArrangeConcurrentMove("4000");                     // time for the cancel to reach the source HVM
            OnUiThread(() =>
            {
                using (var main = new ZalroDex.Planning.UserForm.FormMain())
                {
                    var fm = OpenConcurrentMove(main);
                    var watch = new System.Windows.Forms.Timer { Interval = 100 };
                    watch.Tick += (s, e) =>
                    {
                        foreach (FormProgressDisplay pd in Application.OpenForms.OfType<FormProgressDisplay>().ToList())
                            if (Field<bool>(pd, "bCancelWindow") && Field<Button>(pd, "btnCancel").Enabled)
                                Field<Button>(pd, "btnCancel").PerformClick();
                    };
                    watch.Start();
                    Invoke(fm, "btnDoMigra_Click", Field<Button>(fm, "btnDoMigra"));
                    watch.Dispose();
                    DataGridViewRow row = History(main)[0];
                    Assert.Equal("Concurrent Maintenance", row.Cells["colMethod"].Value);
                    Assert.Equal("Warning", row.Cells["colResult"].Value);
                    fm.Close();
                    main.Close();
                }
            });
            Assert.Equal("LPAR1", LparName(SRC, 1));
        }

        // The program's own control of the service (the Option window's migration page: status, restart,
        // stop) runs ..\mms\hvm_mms.exe status|start|stop and reads Running/Stop and MMSVer from it.
        [Fact]
        public void ProgramQueriesStopsAndRestartsTheService()
        {
            eMmsStatus st;
            string msg, ver;
            Assert.Equal(0u, fnc.MmsStatus(out st, out msg));
            Assert.Equal(eMmsStatus.Run, st);
            Assert.Equal(0u, fnc.MmsStop());
            fnc.MmsStatus(out st, out msg);
            Assert.Equal(eMmsStatus.Stop, st);

            Assert.Equal(0u, fnc.MmsReStart());
            // The start runs on its own thread: the status turns Run once hvm_mms.exe start has answered.
            for (int i = 0; i < 100 && fnc.MmsStatus(out st, out msg) == 0 && st != eMmsStatus.Run; i++)
                Thread.Sleep(100);
            Assert.Equal(eMmsStatus.Run, st);
            Assert.Equal(0u, CResource.GetInstance.mms.Version(out ver));
            Assert.Equal("01-00", ver);
            Assert.Single(List(SRC).BladeList);                // the restarted service answers
            fnc.MmsStop();
        }

        // Job 9: the configuration comparison view shows the chosen source and destination side by side.
        [Fact]
        public void ConfigViewComparesTheSourceAndDestinationLpars()
        {
            RegisterHvms();
            OnUiThread(() =>
            {
                var vf = new ZalroDex.Viewer.Function.VirtViewerFunction();
                List<CLparData> src, dst;
                vf.GetLparList("", CResource.GetInstance.GetHvmObjID(SRC), out src);
                vf.GetLparList("", CResource.GetInstance.GetHvmObjID(DST), out dst);
                using (var fm = new FormMigrationMain())
                {
                    Assert.True(fm.LoadMigrationSelection());
                    using (var cv = new FormMigrationConfigView(Field<MmsManegedInfo>(fm, "m_MMSInfo")))
                    {
                        cv.Show();
                        cv.Update(src.Single(l => l.LparNo == 1).ID, dst.Single(l => l.LparNo == 3).ID, "");
                        DataGridView dgv = Field<DataGridView>(cv, cv.IsCMainteSupported ? "dgvConfig2" : "dgvConfig");
                        List<string> cells = dgv.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => (c.Value ?? "").ToString()).ToList();
                        Assert.Contains(SRC, cells);
                        Assert.Contains(DST, cells);
                        Assert.Contains("LPAR1", cells);
                    }
                }
            });
        }

        // Job 7: the migration path setting window stores an HVM's paths; the window shows them again,
        // also after the HVM's next refresh (fault 2: new paths had no ID, so the refresh put the default back).
        [Fact]
        public void MigrationPathIsStoredForTheHvmAndShownAgain()
        {
            RegisterHvms();
            OnUiThread(() =>
            {
                using (var fp = new FormMigrationPath())
                {
                    fp.Show();
                    ComboBox hvm = Field<ComboBox>(fp, "cmbHvm");
                    DataGridView dgv = Field<DataGridView>(fp, "dgvPath");
                    hvm.SelectedIndex = hvm.Items.IndexOf(SRC);
                    dgv.Rows.Add("path1", "0000", "02", "00", "0", "192.168.10.5", "255.255.255.0", "");
                    dgv.Rows.Add("path2", "0000", "01", "00", "1", "192.168.10.7", "255.255.255.0", "");
                    Field<Button>(fp, "btnApply").PerformClick();
                }
                string err;
                CHvmUpdateInfo h;
                Assert.Equal(VirtResult.SUCCESS, CResource.GetInstance.HvmRefresh(CResource.GetInstance.GetHvmObjID(SRC), out err, out h, null));
                using (var fp = new FormMigrationPath())
                {
                    ComboBox hvm = Field<ComboBox>(fp, "cmbHvm");
                    hvm.SelectedIndex = hvm.Items.IndexOf(SRC);
                    List<DataGridViewRow> rows = Field<DataGridView>(fp, "dgvPath").Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).ToList();
                    Assert.Equal(new[] { "path1", "path2" }, rows.Select(x => (string)x.Cells[0].Value).OrderBy(x => x));
                    DataGridViewRow row = rows.Single(x => "path1".Equals(x.Cells[0].Value));
                    Assert.Equal("192.168.10.5", row.Cells[5].Value);
                    Assert.Equal("0000.02.00.0", FormMigrationPath.MakePCIAddress((CMigraPathData)row.Tag));
                }
            });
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

        // Fault 6: Setting > Option > Migration Option takes the storage CLI folder (the stand-in's au*.exe beside the program).
        [Fact]
        public void OptionTakesTheStorageCliFolder()
        {
            OnUiThread(() =>
            {
                using (var c = new ZalroDex.Common.UserForm.OptionControl.Ctrl_MigrationOption())
                {
                    Field<TextBox>(c, "txtSNMPath").Text = Bin;
                    Assert.True(c.isCheckOK());
                    c.DoSave();
                }
            });
            Assert.Equal(Bin, new VirtMigrationRegistWWNFunction().GetStoNaviPath());
        }

        // A decimal pasted into the storage CLI timeout box (a whole number of seconds) leaves the page invalid,
        // so Save is not offered for a value that DoSave's int.Parse cannot take.
        [Fact]
        public void OptionRefusesADecimalStorageCliTimeout()
        {
            OnUiThread(() =>
            {
                using (var c = new ZalroDex.Common.UserForm.OptionControl.Ctrl_MigrationOption())
                {
                    Field<TextBox>(c, "txtSNMPath").Text = Bin;
                    Assert.True(c.isCheckOK());
                    Field<TextBox>(c, "txtSNMTO").Text = "30" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5";
                    Assert.False(c.isCheckOK());
                }
            });
        }

        // LPAR1's first vfc (PCI 1 port 0 vfc 1) gets its migration WWNs (MG_WWPN, MG_WWNN) and the array AMS01 is
        // registered; the Register WWN window (from the Migration tab's button) gets the array's ports from ports(vfc),
        // the LPAR checked and the simple list updated, and runs body(window, vfc, array state file).
        void InRegisterWwnWindow(Func<CLogHBAPortData, string> ports, Action<FormMigrationRegistWWN, CLogHBAPortData, string> body)
        {
            string hf = Path.Combine(hvmDir, "hvm_" + SRC + ".txt");
            File.WriteAllLines(hf, File.ReadAllLines(hf).Select(l => System.Text.RegularExpressions.Regex.Replace(l, @"^(1\t0\t1\t1\t(?:[^\t]*\t){6})\*\t\*", "${1}53000087003410A1\t54000087003410A1")));
            RegisterHvms();
            string err, stdout, f = Path.Combine(strgDir, "AMS01.xml");
            File.WriteAllText(f, "<ArrayState><Name>AMS01</Name><Type>HUS110</Type><Ip0>127.0.0.60</Ip0><Ip1>127.0.0.61</Ip1><Security>None</Security><Ports/></ArrayState>");
            CResource.option.StoNaviPath = Bin;
            Assert.Equal(VirtResult.SUCCESS, new VirtMigrationRegistWWNFunction().DoAddUnitInfo("127.0.0.60", out err, out stdout));
            OnUiThread(() =>
            {
                using (var main = new ZalroDex.Planning.UserForm.FormMain())
                {
                    main.Show();
                    Click(Field<Button>(main, "btnRegisterWWN"));
                    var fw = Field<FormMigrationRegistWWN>(main, "frmRegisterWWN");
                    Func<TreeNode, IEnumerable<TreeNode>> all = null;
                    all = n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(all));
                    TreeNode lpar = Field<TreeView>(fw, "tvTarget").Nodes.Cast<TreeNode>().SelectMany(all)
                        .First(n => n.Tag is CLparData && ((CLparData)n.Tag).LparNo == 1 && n.Parent.Text == SRC);
                    CLogHBAPortData hba = ((CLparData)lpar.Tag).ListLHba[0];
                    File.WriteAllText(f, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(f), "<Ports ?/>", "<Ports>" + ports(hba) + "</Ports>"));
                    lpar.Checked = true;
                    Field<List<CStorageData>>(fw, "_lstStorage")[0].Security.SecurityType = ZalroDex.Migration.Function.StorageSecurityType.ManageMode;
                    Field<RadioButton>(fw, "rbWWNSimple").Checked = true;
                    Field<Button>(fw, "btnUpdate").PerformClick();
                    body(fw, hba, f);
                    fw.Close();
                    main.Close();
                }
            }, true);
        }

        // The user ticks the row's select box in the Register WWN window's list.
        static void SelectWwnRow(FormMigrationRegistWWN fw, DataGridViewRow r)
        {
            DataGridView dgv = r.DataGridView;
            dgv.CurrentCell = r.Cells["colSelect"];
            dgv.BeginEdit(false);
            ((IDataGridViewEditingCell)r.Cells["colSelect"]).EditingCellFormattedValue = true;
            fw.GetType().GetMethod("dgvWWNList_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fw, new object[] { dgv, new DataGridViewCellEventArgs(0, r.Index) });
        }

        // Fault 7: the Register WWN window (from the Migration tab's button) lists the array's host group of the
        // checked LPAR's vfcWWPN, and registers, renames and unregisters the LPAR's migration WWN on the array.
        [Fact]
        public void RegisterWwnWindowRegistersRenamesAndUnregistersOnTheArray()
        {
            // the array: the LPAR's vfcWWPN in host group 001 of port 0A, its migration WWPN detected there
            InRegisterWwnWindow(hba => "<Port><Name>0A</Name><Assignable><Wwn><Name>" + hba.MgWWPN + "</Name><Nickname></Nickname></Wwn></Assignable>" +
                "<Groups><HostGroup><No>001</No><Name>G001</Name><Wwns><Wwn><Name>" + hba.WWPN + "</Name><Nickname></Nickname></Wwn></Wwns></HostGroup></Groups></Port>", (fw, hba, f) =>
            {
                DataGridView dgv = Field<DataGridView>(fw, "dgvWWNList");
                DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colVfcWWPN"].Value == hba.WWPN);
                Assert.Equal("001", row.Cells["colHostGroupNo"].Value);
                SelectWwnRow(fw, row);
                Field<Button>(fw, "btnRegister").PerformClick();
                Assert.Contains("<Name>" + hba.MgWWPN.ToUpperInvariant() + "</Name>", File.ReadAllText(f).Split(new[] { "<Wwns>" }, StringSplitOptions.None)[1]);
                // the nickname is edited in the list of the multiple mode
                Field<RadioButton>(fw, "rbWWNMultiple").Checked = true;
                row = dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colVfcWWPN"].Value == hba.WWPN);
                SelectWwnRow(fw, row);
                row.Cells["colMigWWNNickname"].Value = "MIG_2";
                Field<Button>(fw, "btnChangeNickname").PerformClick();
                Assert.Contains("<Nickname>MIG_2</Nickname>", File.ReadAllText(f));
                row = dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colVfcWWPN"].Value == hba.WWPN);
                SelectWwnRow(fw, row);
                Field<Button>(fw, "btnUnregister").PerformClick();
                Assert.DoesNotContain(hba.MgWWPN.ToUpperInvariant(), File.ReadAllText(f).Split(new[] { "<Wwns>" }, StringSplitOptions.None)[1]);
            });
        }

        // The simple list's Change Nickname with two selected rows of one vfcWWPN (the LPAR's WWN in a host group of
        // ports 0A and 0B, its migration WWN registered in both) offers each of the two settings once.
        [Fact]
        public void ChangeNicknameOffersEachSettingOfOneWwpnOnce()
        {
            Func<CLogHBAPortData, string> port = hba => "<Assignable/><Groups><HostGroup><No>001</No><Name>G001</Name><Wwns><Wwn><Name>" + hba.WWPN + "</Name><Nickname></Nickname></Wwn>" +
                "<Wwn><Name>" + hba.MgWWPN + "</Name><Nickname>MIG_1</Nickname></Wwn></Wwns></HostGroup></Groups></Port>";
            InRegisterWwnWindow(hba => "<Port><Name>0A</Name>" + port(hba) + "<Port><Name>0B</Name>" + port(hba), (fw, hba, f) =>
            {
                List<DataGridViewRow> rows = Field<DataGridView>(fw, "dgvWWNList").Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["colVfcWWPN"].Value == hba.WWPN).ToList();
                Assert.Equal(2, rows.Count);
                // the user ticks the first row's select box; the simple list ticks the other row of its vfcWWPN too
                SelectWwnRow(fw, rows[0]);
                Field<Button>(fw, "btnChangeNickname").PerformClick();
                Assert.Equal(new[] { "0A", "0B" }, Field<List<ZalroDex.Migration.StorageSettingData>>(fw, "LiNicnameTmp").Select(s => s.port_name).OrderBy(p => p));
            });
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

        // A BIOS version with a hyphenated prefix and suffix is judged by the F/G version between them.
        [Fact]
        public void BiosVersionBetweenHyphensIsJudgedByItsFgPart()
        {
            var bios = new FwVerMngBIOS("A-G15.00.000-B");
            Assert.True(bios.isSupported());
            Assert.True(bios.canHvmSetting());
        }
    }
}
