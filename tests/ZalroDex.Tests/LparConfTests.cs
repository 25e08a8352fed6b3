/*
 * Drives the LPAR and HVM configuration screens and then checks the HVM's own state by reading it
 * back through HVMAdapter. Most tests register an HVM at a loopback address through CResource and
 * open a FormConfigCommon screen. They reach the screen's private controls and handlers by
 * reflection and press buttons in the order a user would. Message boxes and dialogs are handled by
 * a WinForms timer that ticks while the action pumps messages, so a test can assert on what was
 * shown instead of blocking on it. Each test instance owns one temp folder, created in the
 * constructor and deleted in Dispose, and UseHvmStandIn points HVMSH_STATE_DIR at it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Configuration;
using ZalroDex.Configuration.SetUpHvm;
using ZalroDex.Configuration.SetUpHvm.UC;
using ZalroDex.EasyLpar.Function;
using ZalroDex.HvmConf;
using ZalroDex.HvmConf.Function;
using ZalroDex.LparConf;
using ZalroDex.LparConf.HVM_Screen;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter.HVM;
using ZalroDex.Resource;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Tests
{
    /// <summary>
    /// LPAR Configuration: the boot setting screen (EfiBootSetting) and its commit, the HVM
    /// configuration functions against the HVM stand-in (HvmSh.exe beside ZalroDex.dll).
    /// </summary>
    public class LparConfTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder; the "N"
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "lparconf_" + Guid.NewGuid().ToString("N"));

        public LparConfTests()
        {
            Directory.CreateDirectory(tmp);
        }

        /// <summary>
        /// Deletes the folder recursively; only IOException is swallowed (for instance a file still
        /// held open), so any other failure still fails the test.
        /// </summary>
        public void Dispose() { try { Directory.Delete(tmp, true); } catch (IOException) { } }

        static T Field<T>(object o, string name)
        {
            // Finds the field on the runtime type, public or not; an unknown name makes GetField
            // return null and this line throw NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found; an exception inside the handler reaches
            // the test wrapped in TargetInvocationException.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Runs the action; every FormMessage it opens is closed at once and its text kept.</summary>
        static List<string> CloseMessages(Action a)
        {
            // Timer is System.Windows.Forms.Timer, whose Tick runs on the UI thread only while
            // messages are pumped, such as inside a modal dialog's loop or DoEvents within a, so a
            // FormMessage opened modally is closed within about 50 ms.
            List<string> texts = new List<string>();
            using (Timer t = new Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToList because Close removes the form from that
                    // collection while it is being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is FormMessage)
                        {
                            // Each entry is the caption, ": ", then the message box's text, which
                            // is what the tests search with Contains.
                            texts.Add(f.Text + ": " + Field<TextBox>(f, "txtMessage").Text);
                            f.Close();
                        }
                    }
                };
                t.Start();
                a();
            }
            // Leaving the using block disposes the timer, so no message is closed after a returns.
            return texts;
        }

        /// <summary>The HVM at Ip as the functions need it: its address and LPAR 1 (deactivated).</summary>
        static CHvmData NewHvm(string Ip)
        {
            // Only the address and one defined, deactivated LPAR numbered 1 are filled in; other
            // members keep their defaults.
            CHvmData hvm = new CHvmData();
            hvm.HvmIP = Ip;
            CLparData l = new CLparData();
            l.LparNo = 1;
            l.Defined = true;
            l.Status = "DEACT";
            hvm.ListLpar = new List<CLparData> { l };
            return hvm;
        }

        /// <summary>The HVM stand-in keeps its state under this test's folder.</summary>
        void UseHvmStandIn()
        {
            // The variable is process-wide, so it also holds for any later test in the same
            // process until that test sets it again.
            Environment.SetEnvironmentVariable("HVMSH_STATE_DIR", Path.Combine(tmp, "hvm"));
        }

        [Fact]
        public void HvmDumpIsWrittenToFile()
        {
            UseHvmStandIn();
            string file = Path.Combine(tmp, "hvmdump.dat");
            // The HVM passed in has the same address as the one given as the third argument.
            CHvmDumpCreate dump = new CHvmDumpCreate("test", file, "127.0.0.82", NewHvm("127.0.0.82"));

            dump.CreateHvmDumpStart();
            // Join returns false after 120000 ms (two minutes), failing the test instead of
            // hanging it; Result is read only after the thread has ended.
            Assert.True(dump.thread.Join(120000));

            Assert.Equal(VirtResult.SUCCESS, dump.Result);
            // Without an offset the HVM writes the dump in its two parts, file_01 and file_02.
            Assert.True(new FileInfo(Path.Combine(tmp, "hvmdump_01.dat")).Length > 0);
        }

        /// <summary>Registers the HVM stand-in at Ip as the Profile tab's "Add" does and reads it back.</summary>
        CHvmData Discover(string Ip)
        {
            // The RscData and TmpData folders next to the executable must exist before CResource
            // stores anything.
            UseHvmStandIn();
            Directory.CreateDirectory(VirtLib.GetFullPathByExeDir("..\\RscData"));
            Directory.CreateDirectory(VirtLib.GetFullPathByExeDir("..\\TmpData"));
            CResource rsc = CResource.GetInstance;
            string err;
            CHvmData h;
            // A record left at this address by an earlier run is removed first, so discovery
            // always adds it afresh; a failure to remove is ignored.
            if (rsc.GetHvmDataAll("", Ip, out h) == VirtResult.SUCCESS) rsc.RemoveHvm(h.ID, out err);
            CHvmUpdateInfo info;
            VirtResult r = rsc.HvmDiscovery(Ip, VirtLib.GetHvmShSrcIp(), VirtLib.GetHvmShTO(), false, true,
                out err, out info, new VirtStopReq(), VirtLib.GetHvmAdpSecureSettings(Ip));
            // On failure the assert message carries both the result code and the error text.
            Assert.True(r == VirtResult.SUCCESS, r + " " + err);
            // The data is read back through the viewer functions so the caller gets the stored
            // record, including its ID.
            Assert.Equal(VirtResult.SUCCESS, new VirtViewerFunction().GetHvmDataAll("", Ip, out h));
            return h;
        }

        /// <summary>The boot order the HVM stand-in holds for the LPAR, one device name a line.</summary>
        List<string> HvmBootOrder(string Ip, int LparNo)
        {
            // The boot device listing is written to a file in this test's folder and parsed from
            // there.
            string file = Path.Combine(tmp, "bootdev_" + LparNo + ".txt");
            string err;
            Assert.Equal(VirtResult.SUCCESS, new HVMAdapter(30, "").GetBootDevice(Ip, "", LparNo, file, out err));
            // Only lines containing "PXE" count, and each yields its last tab-separated field; for
            // example "x\ty\tNAME" gives "NAME", and a line without a tab is kept whole.
            return File.ReadAllLines(file).Where(l => l.Contains("PXE")).Select(l => l.Split('\t').Last()).ToList();
        }

        [Fact]
        public void BootOrderRefreshedChangedAndCommittedToHvm()
        {
            const string ip = "127.0.0.84";
            CHvmData hvm = Discover(ip);
            List<string> before = HvmBootOrder(ip, 2);
            // With exactly two devices, moving the first row down reverses the whole order, which
            // the final check relies on.
            Assert.Equal(2, before.Count);

            using (FormConfigCommon frm = new FormConfigCommon("Related Console", hvm))
            {
                EfiBootSetting scr = Field<EfiBootSetting>(frm, "Screen");
                List<string> msgs = CloseMessages(() =>
                {
                    frm.Show();
                    Application.DoEvents();
                    // Choosing LPAR 2 by the combo box's item text triggers the screen's own
                    // selection handling.
                    Field<ComboBox>(scr, "cbLparSelect").SelectedItem = "2 : LPAR2";
                    // Update: opr Activate ... opt=GetBootDevice, get BootDevice
                    Field<Button>(scr, "btBootOrderUpdate").PerformClick();
                    DataGridView order = Field<DataGridView>(scr, "dgvdBootOrder");
                    Assert.Equal(before, order.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["BootOrderName"].Value.ToString()));
                    // A second update reads the boot order again (the LPAR's EFI ran for the first one only).
                    Field<Button>(scr, "btBootOrderUpdate").PerformClick();
                    // An empty error text on the update button means the second read raised no
                    // error.
                    Assert.Equal("", Field<ErrorProvider>(scr, "errorProvider1").GetError(Field<Button>(scr, "btBootOrderUpdate")));
                    // The first visible cell is chosen because setting CurrentCell to a hidden
                    // cell throws InvalidOperationException.
                    order.CurrentCell = order.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Call(scr, "btDownOrder_Click", scr, EventArgs.Empty);
                    // Moving row 0 down swaps the two rows, so the second device now comes first.
                    Assert.Equal(before[1], order.Rows[0].Cells["BootOrderName"].Value.ToString());
                    // F11: MakeCommitData, then set BootOrder / opr Activate opt=SetBootOrder
                    frm_KeyDown(frm, Keys.F11);
                });
                // No message box may appear anywhere along the way, including during the commit.
                Assert.Empty(msgs);
            }
            // List.Reverse works in place: before now holds the expected committed order, for
            // example [A, B] becomes [B, A].
            before.Reverse();
            Assert.Equal(before, HvmBootOrder(ip, 2));
        }

        [Fact]
        public void WindowReadsBootOrderOnOpenAndClosesWithoutValidatingHiddenBoxes()
        {
            CHvmData hvm = Discover("127.0.0.89");
            // There is no using block here; the test asserts that Close alone disposes the shown
            // form.
            FormConfigCommon frm = new FormConfigCommon("Related Console", hvm);
            EfiBootSetting scr = Field<EfiBootSetting>(frm, "Screen");
            int rows = 0;
            List<string> msgs = CloseMessages(() =>
            {
                frm.Show();
                Application.DoEvents();
                rows = Field<DataGridView>(scr, "dgvdBootOrder").Rows.Count;
                frm.Close();
            });
            Assert.Empty(msgs);
            // A modeless form is disposed only when Close goes through, so IsDisposed shows that
            // closing was not cancelled by validation.
            Assert.True(frm.IsDisposed);
            // Opening read LPAR 1's boot order (one device) from the HVM.
            Assert.Equal(1, rows);
            // The grid's row count must match what the HVM itself reports for LPAR 1.
            Assert.Equal(rows, HvmBootOrder("127.0.0.89", 1).Count);
        }

        static void frm_KeyDown(Form frm, Keys key)
        {
            // Calling the handler directly sends the key to the form without focus or KeyPreview
            // playing any part.
            Call(frm, "FormConfigCommon_KeyDown", frm, new KeyEventArgs(key));
        }

        [Fact]
        public void WrongInitiatorNameShowsMessageAndCommitsNothing()
        {
            const string ip = "127.0.0.85";
            CHvmData hvm = Discover(ip);
            List<string> before = HvmBootOrder(ip, 2);

            using (FormConfigCommon frm = new FormConfigCommon("Related Console", hvm))
            {
                EfiBootSetting scr = Field<EfiBootSetting>(frm, "Screen");
                List<string> msgs = CloseMessages(() =>
                {
                    frm.Show();
                    Application.DoEvents();
                    Field<ComboBox>(scr, "cbLparSelect").SelectedItem = "2 : LPAR2";
                    Field<RadioButton>(scr, "radioButton2").Checked = true;
                    Field<TextBox>(scr, "textBox1").Text = "iqn.ab";
                    // With "iqn.ab" in textBox1, the commit shows a message and sends nothing to
                    // the HVM.
                    frm_KeyDown(frm, Keys.F11);
                });
                Assert.Single(msgs);
                Assert.Contains("Initiator Name", msgs[0]);
            }
            // The boot order on the HVM is unchanged from before the attempt.
            Assert.Equal(before, HvmBootOrder(ip, 2));
        }

        static string LparStatus(string Ip, int LparNo)
        {
            CHvmConfigData cfg;
            string err;
            // The whole HVM configuration is read on each call; First throws if the LPAR number is
            // not in it.
            Assert.Equal(VirtResult.SUCCESS, new HVMAdapter(30, "").GetHvmAllConfig(Ip, "", out cfg, out err));
            return cfg.Lpar.First(l => l.LparNo == LparNo).Status;
        }

        /// <summary>Runs the action; when a T opens, inDialog works it (and closes it). Returns 1 if a T opened, else 0.</summary>
        static int OnDialog<T>(Action a, Action<T> inDialog) where T : Form
        {
            // Unlike CloseMessages, only the first visible T is handled; any later T is left open.
            int opened = 0;
            using (Timer t = new Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    // The timer stops before inDialog runs, because clicks inside inDialog may
                    // pump messages and would otherwise fire Tick again on the same dialog.
                    t.Stop();
                    opened++;
                    inDialog(f);
                };
                t.Start();
                // If inDialog leaves the dialog open, a() does not return while the dialog is
                // modal.
                a();
            }
            // 0 means no T became visible while a() ran, which the tests use to show that a dialog
            // was refused.
            return opened;
        }

        /// <summary>Enter on the size cell of the row, as the user edits it; the FormLparMemSet that opens gets the clicks, then OK.</summary>
        static int EditNumaSize(FormNumaMemSet frm, int Row, params string[] Buttons)
        {
            DataGridView dgv = Field<DataGridView>(frm, "dgvMemAssign");
            // The current cell decides which row's size the Return key edits.
            dgv.CurrentCell = dgv["colMemSize", Row];
            // The buttons are clicked in the order given, then btnOK; for example ("btnGbSub")
            // clicks btnGbSub, then btnOK.
            return OnDialog<FormLparMemSet>(() => Call(frm, "dgvMemAssign_PreviewKeyDown", dgv, new PreviewKeyDownEventArgs(Keys.Return)),
                d => { foreach (string b in Buttons.Concat(new[] { "btnOK" })) Field<Button>(d, b).PerformClick(); });
        }

        /// <summary>
        /// Find searches all nested controls; [0] throws IndexOutOfRangeException when no control
        /// has that name.
        /// </summary>
        static void Press(Control scr, string Name)
        {
            ((Button)scr.Controls.Find(Name, true)[0]).PerformClick();
        }

        static void SelectLpar(Control scr, int LparNo)
        {
            DataGridView dgv = (DataGridView)scr.Controls.Find("dgvLpar", true)[0];
            // Rows are matched on the LparNo cell's text; First throws if no row has that number,
            // and Cells[0] must be visible for CurrentCell to accept it.
            dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["LparNo"].Value.ToString() == LparNo.ToString()).Cells[0];
        }

        [Fact]
        public void MakeLparAddsActivatesRemovesAndSetsNumaMemory()
        {
            const string ip = "127.0.0.90";
            Discover(ip);
            string err;
            // Guest NUMA is switched on for LPAR 1 before the second discovery, so the registered
            // data already includes it.
            Assert.Equal(VirtResult.SUCCESS, new HVMAdapter(30, "").SetLPARGuestNUMA(ip, "", 1, true, out err));
            CHvmData hvm = Discover(ip);
            using (FormConfigCommon frm = new FormConfigCommon("Make LPAR", hvm))
            {
                MakeLpar_UC scr = Field<MakeLpar_UC>(frm, "Screen");
                List<string> msgs = CloseMessages(() =>
                {
                    frm.Show();
                    Application.DoEvents();
                    // Two LPARs exist before this step, and the new one is then selected as number
                    // 3.
                    Press(scr, "btnAdd");
                    SelectLpar(scr, 3);
                    Press(scr, "btnActivate");
                    Assert.Equal("ACT", LparStatus(ip, 3));
                    // An active LPAR is not removed: the HVM's refusal is shown.
                    Press(scr, "btnRemove");
                    Press(scr, "btnDeactivate");
                    Assert.Equal("DEACT", LparStatus(ip, 3));
                    // Removal succeeds only now that LPAR 3 is deactivated.
                    Press(scr, "btnRemove");
                    // LPAR 1 holds its 4096 MB on node 0: one GB less there.
                    SelectLpar(scr, 1);
                    Assert.Equal(1, OnDialog<FormNumaMemSet>(() => Press(scr, "btnMemory"), f =>
                    {
                        EditNumaSize(f, 0, "btnGbSub");
                        // After the FormLparMemSet dialog is confirmed, this OK on FormNumaMemSet
                        // commits the node sizes.
                        Field<Button>(f, "btnOK").PerformClick();
                    }));
                    // The boot setting stays reachable from the LPAR screen.
                    Press(scr, "btnBootSetting");
                    Assert.IsType<EfiBootSetting>(Field<ConfigCommonUC>(frm, "Screen"));
                });
                Assert.Single(msgs);
                // The one message is the refused removal; its code is shown as "0x" plus eight
                // uppercase hex digits of the MsgNo value.
                Assert.Contains("0x" + ((uint)MsgNo.MsgNo_00000702).ToString("X8"), msgs[0]);
                Assert.Equal(new[] { "1", "2" }, Field<DataGridView>(scr, "dgvLpar").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LparNo"].Value.ToString()));
            }
            CHvmConfigData cfg;
            Assert.Equal(VirtResult.SUCCESS, new HVMAdapter(30, "").GetHvmAllConfig(ip, "", out cfg, out err));
            Assert.False(cfg.Lpar.First(l => l.LparNo == 3).isDefine);
            // 4096 MB on node 0 less one GB gives 3072, and node 1 keeps 0.
            Assert.Equal(new[] { "0:3072", "1:0" }, cfg.NumaMemAssign.Where(n => n.LparNo == 1).Select(n => n.NodeNo + ":" + n.MemSize));
        }

        [Fact]
        public void SystemLogFromMigrationLinkListsDetailsOutputsAndHvmMenuSwitches()
        {
            const string ip = "127.0.0.91";
            Discover(ip);
            string file = Path.Combine(tmp, "syslog.xml");
            // The Migration window's HVM console link.
            VirtGuiLib.ShowHvmConsole(ip, HvmCnfMenuID.SysLog);
            FormConfigCommon frm = FormConfigCommon.FindForm("HVM Console", Discover(ip));
            // The form comes from FindForm rather than a using block, so finally disposes it even
            // when an assert fails.
            try
            {
                SystemLog_UC scr = (SystemLog_UC)Field<ConfigCommonUC>(frm, "Screen");
                DataGridView dgv = Field<DataGridView>(scr, "dgvSysLog");
                List<string> msgs = CloseMessages(() =>
                {
                    Application.DoEvents();
                    Assert.Contains("HVM started", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Event"].Value));
                    Field<ComboBox>(scr, "cbLevel").SelectedItem = "Info";
                    // After the "Info" level is chosen, every row that remains must show that
                    // level.
                    Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Info", r.Cells["Level"].Value));
                    dgv.CurrentCell = dgv.Rows[0].Cells[0];
                    Assert.Equal(1, OnDialog<FormSystemLogDetail>(() => Press(scr, "btnDetail"), d =>
                    {
                        // The detail dialog must show the Detail cell of the selected row.
                        Assert.Equal(dgv.Rows[0].Cells["Detail"].Value, d.LogDetail);
                        d.Close();
                    }));
                    // OutputLog writes the XML that is deserialized below.
                    Call(scr, "OutputLog", file);
                    // Esc: the HVM menu; its Boot Setting shows the boot screen.
                    frm_KeyDown(frm, Keys.Escape);
                    HvmMenu_UC menu = (HvmMenu_UC)Field<ConfigCommonUC>(frm, "Screen");
                    Field<ListBox>(menu, "lbMenu").SelectedIndex = 0;
                    Press(menu, "btnOpen");
                    Assert.IsType<EfiBootSetting>(Field<ConfigCommonUC>(frm, "Screen"));
                });
                Assert.Empty(msgs);
                List<HvmSysLogOutput> outList;
                using (StreamReader sr = new StreamReader(file))
                {
                    outList = (List<HvmSysLogOutput>)new System.Xml.Serialization.XmlSerializer(typeof(List<HvmSysLogOutput>)).Deserialize(sr);
                }
                // The file holds as many entries as the grid shows after filtering.
                Assert.Equal(dgv.Rows.Count, outList.Count);
                Assert.Contains(outList, o => o.Event == "HVM started" && o.Level == "Info");
            }
            finally
            {
                frm.Dispose();
            }
        }

        [Fact]
        public void NumaSizeKeeps256OnOnlyNodeAndOtherLparsLocked()
        {
            // Builds one NUMA row from an LPAR number, a node and a size in MB.
            Func<int, string, int, CNumaMemAssignData> n = (l, node, size) => new CNumaMemAssignData { LparNo = l, NodeNo = node, MemSize = size };
            List<CNumaMemAssignData> lst = new List<CNumaMemAssignData> { n(1, "0", 1024), n(1, "1", 0), n(2, "0", 2048), n(2, "1", 0) };
            List<CMemAssignData> mem = new List<CMemAssignData> {
                new CMemAssignData { LparNo = -1, Name = "*", NodeNo = "0", MemSize = 8192 },
                new CMemAssignData { LparNo = -1, Name = "*", NodeNo = "1", MemSize = 8192 } };
            // EditLparNo = 1 makes only LPAR 1's rows editable; Show runs before SetData.
            using (FormNumaMemSet frm = new FormNumaMemSet { EditLparNo = 1 })
            {
                frm.Show();
                // The grid rows follow the list order: rows 0 and 1 are LPAR 1's nodes 0 and 1,
                // and row 2 is LPAR 2's node 0.
                frm.SetData(lst, lst, mem);
                DataGridView dgv = Field<DataGridView>(frm, "dgvMemAssign");
                // No memory on another node: the size stops at 256 MB.
                EditNumaSize(frm, 0, "btnGbSub", "btnGbSub");
                Assert.Equal("256", dgv["colMemSize", 0].Value);
                // With 1 GB on node 1, node 0 may go down to 0.
                EditNumaSize(frm, 1, "btnGbAdd");
                EditNumaSize(frm, 0, "btnGbSub");
                // Adding a GB to node 1 (0 to 1024) lets node 0 go from 256 to 0.
                Assert.Equal(new[] { "0", "1024" }, new[] { dgv["colMemSize", 0].Value, dgv["colMemSize", 1].Value });
                // LPAR 2 is not the one edited: its sizes open no dialog.
                Assert.Equal(0, EditNumaSize(frm, 2, "btnGbSub"));
                Assert.Equal("2048", dgv["colMemSize", 2].Value);
            }
        }

        static void Type(Control page, string Name, string Text)
        {
            // Only the first control found with that name gets the text.
            page.Controls.Find(Name, true)[0].Text = Text;
        }

        [Fact]
        public void InitialSetupSetsHvmThroughSvpAndPowersPartitionOn()
        {
            using (StandIns si = new StandIns())
            using (FormSetUpHvmMain frm = new FormSetUpHvmMain())
            {
                List<string> msgs = CloseMessages(() =>
                {
                    frm.Show();
                    // The first page takes the SVP address and account, which StandIns supplies.
                    Type(frm.CurrentUc, "txtSvpIp", StandIns.SvpIp);
                    Type(frm.CurrentUc, "txtSvpUser", StandIns.SvpUser);
                    Type(frm.CurrentUc, "txtSvpPass", StandIns.SvpPass);
                    Press(frm, "btnNext");
                    // Partition 2 (its HVM 127.0.0.4), powered off.
                    DataGridView dgv = (DataGridView)frm.CurrentUc.Controls.Find("dgvBlade", true)[0];
                    // PartNo cells hold int values, so they are compared without conversion.
                    dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["PartNo"].Value == 2).Cells[0];
                    Press(frm, "btnNext");
                    Type(frm.CurrentUc, "txtHvmId", "HVM15");
                    Type(frm.CurrentUc, "txtHvmMask", "255.255.255.0");
                    Type(frm.CurrentUc, "txtVnicSysNo", "15");
                    Type(frm.CurrentUc, "txtCliIp", "127.0.0.1");
                    // No HVM IP address: the setting's message, the page stays.
                    Press(frm, "btnNext");
                    // The page must still be the HVM setting page after the refused Next.
                    Assert.IsType<SU3_HvmSetting_UC>(frm.CurrentUc);
                    Type(frm.CurrentUc, "txtHvmIp", StandIns.Hvm(4));
                    Press(frm, "btnNext");
                    Assert.Contains("Chassis ID : CHASSIS1 > Partition # : 2 > HVM : ", frm.CurrentUc.Controls.Find("txtResult", true)[0].Text);
                    Press(frm, "btnNext");
                });
                Assert.Single(msgs);
                // The single message is the one from the refused HVM setting page.
                Assert.Contains("0x10000003", msgs[0]);
                // The final Next hides the wizard.
                Assert.False(frm.Visible);
                // The SVP's state file in si.StateDir must show partition 2 powered on with the
                // values typed into the wizard.
                XElement part = XDocument.Load(Path.Combine(si.StateDir, "svp_127.0.0.1.xml")).Descendants("Partition").First(p => (string)p.Element("Number") == "2");
                Assert.Equal(new[] { "On", "HVM15", "127.0.0.4", "15", "127.0.0.1" },
                    new[] { "Power", "HvmId", "HvmIp", "VnicSystemNo", "CliIps" }.Select(n => part.Element(n).Value));
            }
        }

        [Fact]
        public void SecurityConnectionTestLogsInAndReadsConfig()
        {
            const string ip = "127.0.0.87";
            Discover(ip);
            string passRemain;
            VirtErrInfo err;

            // As the Execute button of the security settings passes them: protocol, verify, user, password, file user.
            VirtResult r = new VirtHvmConfFunction().HvmConnectionTest("", ip, out passRemain, out err, new VirtStopReq(),
                "auto", "False", "admin", "password", "");

            Assert.True(r == VirtResult.SUCCESS, r + " " + err);
            // The value returned in passRemain must be "90" for this account.
            Assert.Equal("90", passRemain);
        }
    }
}
