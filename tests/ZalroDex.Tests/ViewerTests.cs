using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Xunit;
using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.Planning.UserForm;
using ZalroDex.Resource;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Viewer.UC;
using ZalroDex.Viewer.UserForm;

namespace ZalroDex.Tests
{
    /// <summary>
    /// Viewer (a licensed function: these start behind the VirtLicense check and call what it guards):
    /// Update from the HVM (stand-in), the configuration diagram through the Nevron stand-in, the configuration
    /// list and its CSV export, system editing, and the rules of the configuration tree.
    /// </summary>
    [Collection("ResourceStore")]
    public class ViewerTests
    {
        /// <summary>
        /// Tests that use VFnc go through the static FormMain.ViewCom rather than a new
        /// VirtViewerFunction, so they work on the registered HVMs and systems it holds.
        /// </summary>
        private static VirtViewerFunction VFnc { get { return FormMain.ViewCom.VFnc; } }

        public ViewerTests()
        {
            string state = Path.Combine(Path.GetTempPath(), "zdx-hvmsh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(state);
            Environment.SetEnvironmentVariable("HVMSH_STATE_DIR", state);
            Directory.CreateDirectory(VirtLib.GetFullPathByExeDir("..\\RscData"));
            Directory.CreateDirectory(VirtLib.GetFullPathByExeDir("..\\TmpData"));
        }

        /// <summary>
        /// Appends the first 6 hex digits of a new GUID; for example, "upd" becomes something like
        /// "upd3fa9c2". This keeps names from separate tests and runs apart.
        /// </summary>
        private static string NewName(string head)
        {
            return head + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// Registers the HVM at ip as the Profile tab's Add does (as the only HVM: LPAR names must be
        /// unique over the registered HVMs), and, when sys is given, a system holding its chassis and the HVM (as FormSystemEdit saves it).
        /// </summary>
        private static CHvmData AddHvm(string ip, string sys)
        {
            string err;
            List<CHvmData> hvms;
            VFnc.GetHvmList(out hvms, "");
            // Removing every HVM that is already registered leaves the discovered one as the only
            // HVM, which the summary requires.
            foreach (CHvmData old in hvms)
            {
                CResource.GetInstance.RemoveHvm(old.ID, out err);
            }
            CHvmUpdateInfo info;
            VirtResult ret = CResource.GetInstance.HvmDiscovery(ip, VirtLib.GetHvmShSrcIp(), VirtLib.GetHvmShTO(), false, true,
                out err, out info, new VirtStopReq(), VirtLib.GetHvmAdpSecureSettings(ip));
            Assert.True(ret == VirtResult.SUCCESS, ret + " " + err);
            CHvmData hvm;
            Assert.Equal(VirtResult.SUCCESS, VFnc.GetHvmList(ip, out hvm));
            if (sys != null)
            {
                Assert.Equal(VirtResult.SUCCESS, VFnc.SetSystem(new CSystemData { SystemName = sys, Note = "" }));
                Assert.Equal(VirtResult.SUCCESS, VFnc.SetSystemObject(sys, new[] { hvm.ID.Substring(0, hvm.ID.IndexOf('/') + 1), hvm.ID }));
            }
            return hvm;
        }

        // Job: Viewer Update: the HVMs of a system are refreshed from the HVM (what FormMain.StartUpdate runs)
        // and the system tree shows what the HVM now holds.
        [Fact]
        public void Update_RefreshesTheSystemsHvmsAndTheTreeShowsThem()
        {
            string sys = NewName("upd");
            CHvmData hvm = AddHvm("127.0.0.41", sys);
            string err;
            // Renames LPAR 1 directly on the HVM with a separate adapter, after discovery. The
            // registered data only learns the new name through the refresh below.
            Assert.Equal(VirtResult.SUCCESS, new HVMAdapter(30, VirtLib.GetHvmShSrcIp()).SetLparName("127.0.0.41", VirtLib.GetHvmShSrcIp(), 1, "WEB01", out err));

            Assert.Equal(VirtResult.SUCCESS, VFnc.HvmRefreshSystem(sys, new VirtStopReq()));

            TreeView tv = new TreeView();
            Assert.Equal(VirtResult.SUCCESS, FormMain.ViewCom.CreateTree(tv, sys, true));
            TreeNode hNode = FormMain.ViewCom.FindNodeByNodeName(tv, hvm.ID);
            Assert.NotNull(hNode);
            // "LPAR1 WEB01" can come only from the refresh, because WEB01 was set on the HVM after
            // the HVM was registered.
            Assert.Contains(hNode.Nodes.Cast<TreeNode>(), n => n.Text == "LPAR1 WEB01");
            VFnc.RemoveSystem(sys);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree under parent. Single fails if the name matches no
            // control or more than one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the message loop until done holds (the forms load their data on a worker thread).</summary>
        private static void WaitFor(Func<bool> done)
        {
            // A 60-second deadline. Each pass checks done, fails the test if the deadline has
            // passed, otherwise runs queued UI events (which is how the worker's results reach the
            // form) and sleeps 20 ms.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs action while answering the modal dialogs it opens: the next of inputs goes into an input box,
        /// then OK is pressed. Returns each dialog's title and texts.
        /// </summary>
        private static List<string> Answering(Action action, params string[] inputs)
        {
            List<string> seen = new List<string>();
            Queue<string> queue = new Queue<string>(inputs);
            // A WinForms Timer ticks on the UI thread while the modal dialog opened by action
            // pumps messages. That is how the dialog gets answered while action is still blocked
            // inside ShowDialog.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because pressing OK or closing a dialog changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Flattens only two levels: the dialog's direct controls and their children.
                    // Deeper controls are neither read nor filled in.
                    List<Control> all = f.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                    seen.Add(f.Text + ": " + string.Join(" ", all.Select(c => c.Text)));
                    // Only the first editable TextBox receives an input. For example,
                    // Answering(action, sys) types sys into the first dialog that has a box. Once
                    // the queue is empty, later dialogs are confirmed without typing anything.
                    TextBox box = all.OfType<TextBox>().FirstOrDefault(b => !b.ReadOnly);
                    if (box != null && queue.Count > 0)
                    {
                        box.Text = queue.Dequeue();
                    }
                    Button ok = all.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                    // A dialog with no "OK" button is closed instead, which still ends its
                    // ShowDialog.
                    if (ok != null) ok.PerformClick(); else f.Close();
                }
            };
            t.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing the timer in finally stops the answering even when action throws.
                t.Dispose();
            }
            return seen;
        }

        private static List<string> ShowListColumns(FormProfile prof)
        {
            // Opens Show List, waits until its grid is enabled (loaded), reads the column headers
            // and closes the dialog. using also disposes it.
            Find<Button>(prof, "btnShowListALL").PerformClick();
            using (Form sel = Application.OpenForms.OfType<FormProfileSelect>().Single())
            {
                WaitFor(() => Find<DataGridView>(sel, "dgvSelectProfile").Enabled);
                List<string> cols = Find<DataGridView>(sel, "dgvSelectProfile").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();
                sel.Close();
                return cols;
            }
        }

        // Job: Config List: FormProfile lists the system's HVMs; Export writes the checked lists as CSV
        // (FormExport -> FormProfileSelect); Show List shows the columns of the options chosen.
        [Fact]
        public void ConfigList_ListsExportsCsvAndSelectsColumns()
        {
            string sys = NewName("list");
            AddHvm("127.0.0.43", sys);
            string dir = Path.Combine(Path.GetTempPath(), NewName("zdx_csv_"));
            Directory.CreateDirectory(dir);
            using (FormProfile prof = new FormProfile(sys))
            {
                prof.Show();
                DataGridView grid = Find<DataGridView>(prof, "dgvVirtageProfile");
                Button export = Find<Button>(prof, "btnExport");
                // Export becoming enabled marks the end of loading, so the grid rows are checked
                // only after that.
                WaitFor(() => export.Enabled);
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["HVM IP Address"].Value == "127.0.0.43");

                export.PerformClick();
                Form exp = Application.OpenForms.OfType<FormExport>().Single();
                // Setting the text box directly replaces choosing a folder in the browse dialog.
                Find<TextBox>(exp, "txtPathExpCsv").Text = dir;       // what the folder dialog sets
                CheckBox cfg = Find<CheckBox>(exp, "chkHVM_Config");
                cfg.Checked = false;
                // Unchecking and then checking makes sure CheckedChanged fires for the change to
                // checked, whatever the box's state when the form opened.
                cfg.Checked = true;
                List<string> msgs = Answering(() => Find<Button>(exp, "btnExportCSV").PerformClick());
                // Exactly one dialog whose title starts with "Result" must appear during the
                // export.
                Assert.Single(msgs, m => m.StartsWith("Result"));
                string hvmCsv = Directory.GetFiles(dir, "HVM_List__Config*.csv").Single();
                // The CSV is read as Shift_JIS and must contain the HVM address in double quotes.
                Assert.Contains("\"127.0.0.43\"", File.ReadAllText(hvmCsv, System.Text.Encoding.GetEncoding("Shift_JIS")));
                exp.Close();

                // Show List with only Config chosen, then with Config and Physical NIC.
                Find<CheckBox>(prof, "chkExpNo1").Checked = true;
                Find<CheckBox>(prof, "chkExpNo2").Checked = false;
                Find<CheckBox>(prof, "chkExpNo3").Checked = false;
                Find<CheckBox>(prof, "chkExpNo4").Checked = false;
                List<string> configOnly = ShowListColumns(prof);
                // Adding chkExpNo2 to chkExpNo1 is the only change between the two lists, so it
                // alone brings in the "PCI No." column.
                Find<CheckBox>(prof, "chkExpNo2").Checked = true;
                List<string> withNic = ShowListColumns(prof);
                Assert.Contains("HVM IP Address", configOnly);
                Assert.DoesNotContain("PCI No.", configOnly);
                Assert.Contains("PCI No.", withNic);
                prof.Close();
            }
            Directory.Delete(dir, true);
            VFnc.RemoveSystem(sys);
        }

        // Job: Edit a system: a new system gets the HVM added and is saved; an empty name is refused
        // with a message; Save As stores a copy under a new name, which is then deleted.
        [Fact]
        public void SystemEdit_AddsHvmSavesRefusesEmptyNameAndDeletes()
        {
            // sys is null, so AddHvm only registers the HVM and creates no system; the form
            // creates the system.
            CHvmData hvm = AddHvm("127.0.0.44", null);
            string sys = NewName("edit"), copy = NewName("copy");
            using (FormSystemEdit frm = new FormSystemEdit(new CreateObj(), VFnc, "All configuration"))
            {
                frm.Show();
                // groupBox3 becoming enabled marks the end of the form's loading.
                WaitFor(() => Find<GroupBox>(frm, "groupBox3").Enabled);
                // New opens an input box. Answering types sys into it and confirms, and the new
                // system then becomes the selected one.
                List<string> msgs = Answering(() => Find<Button>(frm, "btnNew").PerformClick(), sys);
                Assert.Equal(sys, Find<ComboBox>(frm, "cboAllSystem").Text);

                TreeView all = Find<TreeView>(frm, "treeAllSystem");
                // Checking the HVM's node in treeAllSystem and pressing Add copies it into
                // treeSelectedSystem.
                FormMain.ViewCom.FindNodeByNodeName(all, hvm.ID).Checked = true;
                Find<Button>(frm, "btnAdd").PerformClick();
                Assert.NotNull(FormMain.ViewCom.FindNodeByNodeName(Find<TreeView>(frm, "treeSelectedSystem"), hvm.ID));

                // An empty answer to Save As is refused with a "Save As Error" dialog. The checks
                // after the form closes also confirm that no system named "" was stored.
                msgs = Answering(() => Find<Button>(frm, "btnSaveAs").PerformClick(), "");
                Assert.Contains(msgs, m => m.StartsWith("Save As Error"));

                // Saving stores the selection under sys, and GetHvmList must then find just this
                // HVM in it.
                Find<Button>(frm, "btnSelSystemSave").PerformClick();
                List<CHvmData> inSys;
                Assert.Equal(VirtResult.SUCCESS, VFnc.GetHvmList(out inSys, sys));
                Assert.Equal(hvm.ID, Assert.Single(inSys).ID);

                // Save As stores a copy under a new name, and the form switches to it. Delete then
                // removes the copy, which is the system now shown, and Answering confirms the
                // deletion.
                msgs = Answering(() => Find<Button>(frm, "btnSaveAs").PerformClick(), copy);
                Assert.Equal(VirtResult.SUCCESS, VFnc.GetHvmList(out inSys, copy));
                Assert.Single(inSys);
                Assert.Equal(copy, Find<ComboBox>(frm, "cboAllSystem").Text);
                msgs = Answering(() => Find<Button>(frm, "btnSystemDel").PerformClick());
                frm.Close();
            }
            List<CSystemData> systems;
            VFnc.GetSystemList(out systems);
            Assert.Contains(systems, x => x.SystemName == sys);
            Assert.DoesNotContain(systems, x => x.SystemName == copy);
            Assert.DoesNotContain(systems, x => x.SystemName == "");
            VFnc.RemoveSystem(sys);
        }

        // A Save that cannot write the system file leaves the edits unsaved: closing still asks before discarding them.
        [Fact]
        public void SystemEdit_FailedSaveStillWarnsOnClose()
        {
            CHvmData hvm = AddHvm("127.0.0.44", null);
            // Creating a directory at the sysconf.xml.tmp path in the resource folder makes Save
            // unable to write the system file.
            string sys = NewName("fail"), blocker = Path.Combine(CResource.RscFilePath, "sysconf.xml.tmp");
            using (FormSystemEdit frm = new FormSystemEdit(new CreateObj(), VFnc, "All configuration"))
            {
                frm.Show();
                WaitFor(() => Find<GroupBox>(frm, "groupBox3").Enabled);
                Answering(() => Find<Button>(frm, "btnNew").PerformClick(), sys);
                FormMain.ViewCom.FindNodeByNodeName(Find<TreeView>(frm, "treeAllSystem"), hvm.ID).Checked = true;
                Find<Button>(frm, "btnAdd").PerformClick();

                Directory.CreateDirectory(blocker);
                List<string> msgs = Answering(() => Find<Button>(frm, "btnSelSystemSave").PerformClick());
                // The directory is removed right after Save, so RemoveSystem and the tests that
                // follow can write again.
                Directory.Delete(blocker);
                Assert.Contains(msgs, m => m.StartsWith("Save Error"));
                // Closing must raise a "Confirmation" dialog about the unsaved edits. Answering
                // confirms it with OK, so the form still closes.
                msgs = Answering(() => frm.Close());
                Assert.Contains(msgs, m => m.StartsWith("Confirmation"));
            }
            VFnc.RemoveSystem(sys);
        }

        // Job: Config View: FormViewer draws the system's chassis and HVMs through the diagram library.
        [Fact]
        public void ConfigView_DrawsTheSystemsChassisAndHvms()
        {
            string sys = NewName("view");
            CHvmData hvm = AddHvm("127.0.0.42", sys);
            ViewerInfo.CUser user;
            // CreateLocalDataSys builds the CUser that FormViewer draws the system from.
            Assert.Equal(VirtResult.SUCCESS, FormMain.ViewCom.CreateLocalDataSys(sys, out user));
            CreateObj obj = new CreateObj();
            using (FormViewer frm = new FormViewer(sys, obj, "00", user))
            {
                // obj is given the form before it is shown. After Close, obj.FormViewer_S must be
                // null again.
                obj.FormViewer_S = frm;
                frm.Show();
                // A single DoEvents lets the form's load and drawing run before its shapes are
                // read.
                Application.DoEvents();
                List<NShape> shapes = frm.viewDocument.Document.GetAllShapes();
                // Shapes are named by object ID, so the HVM ID and its chassis prefix must both be
                // present.
                Assert.Contains(shapes, s => s.Name == hvm.ID);
                Assert.Contains(shapes, s => s.Name == hvm.ID.Substring(0, hvm.ID.IndexOf('/') + 1));
                frm.Close();
            }
            Assert.Null(obj.FormViewer_S);
            VFnc.RemoveSystem(sys);
        }

        private static ViewerInfo.CUser User()
        {
            // Builds two chassis, CHAS0/ and CHAS1/, each with one HVM, and BladeNum set to the
            // chassis index. hvm0 has the same UpdateTime and LastRefreshTime ("t1"). hvm1's
            // LastRefreshTime "t2" differs from its UpdateTime, which the drawing test expects to
            // show as a failed refresh.
            ViewerInfo.CUser u = new ViewerInfo.CUser();
            u.clPc = new ViewerInfo.CPc[0];
            u.clBlServer = new List<ViewerInfo.CBlServer>();
            for (int c = 0; c < 2; c++)
            {
                ViewerInfo.CBlServer bl = new ViewerInfo.CBlServer { ID = "CHAS" + c + "/", Name = "Chassis" + c, BladeNum = c, clHvm = new List<ViewerInfo.CHVM>() };
                bl.clHvm.Add(new ViewerInfo.CHVM { ID = "CHAS" + c + "/BLAD0/HVM_10.0.0." + c + "/", Name = "hvm" + c, UpdateTime = "t1", LastRefreshTime = (c == 1) ? "t2" : "t1" });
                u.clBlServer.Add(bl);
            }
            u.BladeSevCount = 2;
            return u;
        }

        // Job: clicking an HVM node of the Profile tree shows its details, and the window keeps painting.
        [Fact]
        public void ProfileNodeShowsItsDetails()
        {
            CHvmData hvm = AddHvm("127.0.0.45", null);
            using (FormMain main = new FormMain())
            {
                main.Show();
                // The Profile tab is selected first. Selecting the HVM's node then fills
                // dgvCompositionSystem with rows of item name and value.
                Find<TabControl>(main, "tabMain").SelectedTab = Find<TabPage>(main, "tabPageProfile");
                TreeView tree = Find<TreeView>(main, "treeCompositionSystem");
                tree.SelectedNode = FormMain.ViewCom.FindNodeByNodeName(tree, hvm.ID);
                DataGridView grid = Find<DataGridView>(main, "dgvCompositionSystem");
                grid.Refresh();
                Application.DoEvents();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "HvmIP" && (string)r.Cells[1].Value == "127.0.0.45");
                main.Close();
            }
        }

        [Fact]
        public void SystemViewDrawsEachChassisWithItsHvms()
        {
            CreateObj obj = new CreateObj();
            NDrawingDocument doc = new NDrawingDocument();
            NDrawingView view = new NDrawingView { Size = new Size(600, 400) };
            view.Document = doc;
            ViewerInfo.CUser u = User();
            // The system view is attached to obj, with its document and view, before any chassis
            // is drawn.
            obj.FormSystem = new CreateObj.cFormSystem(obj, doc, view);
            for (int i = 0; i < u.BladeSevCount; i++)
            {
                // One cBladeView per chassis index from 0 to BladeSevCount-1, here 0 and 1, each
                // drawing from the same user data.
                new CreateObj.cBladeView(obj).CreateBladeServer(doc, i, u);
            }
            List<NShape> shapes = doc.GetAllShapes();
            Assert.Contains(shapes, s => s.Text == "Chassis0");
            Assert.Contains(shapes, s => s.Text == "Chassis1");
            Assert.Equal("SHAPES_NORMAL", shapes.Single(s => s.Text == "hvm0").StyleSheetName);
            Assert.Equal("SHAPES_UPDATE_F", shapes.Single(s => s.Text == "hvm1").StyleSheetName);   // last refresh failed
            // Filtering on NRectangleShape picks the chassis rectangle among the shapes named
            // CHAS0/. Its bounds must contain hvm0's.
            NShape chassis = shapes.First(s => s.Name == "CHAS0/" && s is NRectangleShape);
            Assert.True(chassis.Bounds.ToRectangleF().Contains(shapes.Single(s => s.Text == "hvm0").Bounds.ToRectangleF()));

            using (Bitmap bmp = new Bitmap(600, 400))
            {
                view.DrawToBitmap(bmp, new Rectangle(0, 0, 600, 400));
                // Checks all 600×400 pixels for one that is not white, which shows that the view
                // really rendered something.
                Assert.Contains(Enumerable.Range(0, 600).SelectMany(x => Enumerable.Range(0, 400).Select(y => bmp.GetPixel(x, y))),
                    p => p.ToArgb() != Color.White.ToArgb());
            }
        }

        [Fact]
        public void HvmViewColoursLparsByState()
        {
            ViewDocument vd = new ViewDocument();
            CHvmData hvm = new CHvmData { ID = "CHAS0/BLAD0/HVM_127.0.0.9/", HvmIP = "127.0.0.9", HvmID = "01" };
            // Three LPARs: one activated, one failed, and one undefined with an empty status.
            List<CLparData> lpars = new List<CLparData> {
                new CLparData { ID = "L1", LparNo = 1, Name = "web", Defined = true, Status = CLparData.STATUS_STR_LPAR_ACT },
                new CLparData { ID = "L2", LparNo = 2, Name = "db", Defined = true, Status = CLparData.STATUS_STR_LPAR_FAI },
                new CLparData { ID = "L3", LparNo = 3, Name = "", Defined = false, Status = "" } };
            vd.CreateView(hvm, lpars);
            List<NShape> shapes = vd.Document.GetAllShapes();
            Assert.Equal("SHAPES_LPAR_ACT", shapes.Single(s => s.Name == "L1").StyleSheetName);
            Assert.Equal("SHAPES_LPAR_FAIL", shapes.Single(s => s.Name == "L2").StyleSheetName);
            Assert.Equal("SHAPES_NOTHING", shapes.Single(s => s.Name == "L3").StyleSheetName);
            // ResolveStyle turns the style sheet name into its style, and the activated LPAR's
            // fill must be GreenYellow.
            Assert.Equal(Color.GreenYellow, vd.Document.ResolveStyle(shapes.Single(s => s.Name == "L1")).FillStyle.Color);
        }

        [Fact]
        public void SystemIsAddedShownAsTreeAndRemoved()
        {
            // Uses a new VirtViewerFunction, not VFnc, to add and remove a system.
            VirtViewerFunction vf = new VirtViewerFunction();
            string name = NewName("sys");
            Assert.Equal(VirtResult.SUCCESS, vf.SetSystem(new CSystemData { SystemName = name, Note = "" }));
            List<CSystemData> list;
            vf.GetSystemList(out list);
            Assert.Contains(list, s => s.SystemName == name);

            // A system without servers shows the placeholder under the root.
            TreeView tv = new TreeView();
            // Built with the UpdateFail flag. The root node is named "BladeServer", and with no
            // servers its only child is the "Unregistration" placeholder.
            new ViewerCommon().CreateTree(tv, name, CreateTreeFlags.UpdateFail);
            Assert.Equal("BladeServer", tv.Nodes[0].Name);
            Assert.Equal("Unregistration", tv.Nodes[0].Nodes[0].Text);

            Assert.Equal(VirtResult.SUCCESS, vf.RemoveSystem(name));
            vf.GetSystemList(out list);
            Assert.DoesNotContain(list, s => s.SystemName == name);
        }

        [Fact]
        public void TreeChecksFollowTheUsersCheck()
        {
            ViewerCommon vc = new ViewerCommon();
            TreeView tv = new TreeView { CheckBoxes = true };
            VirtTreeNode root = new VirtTreeNode(VirtTreeNodeType.Other, "BladeServer", "BladeServer");
            VirtTreeNode cha = new VirtTreeNode(VirtTreeNodeType.Chassis, "CHAS1/", "Chassis1");
            cha.Nodes.Add(new VirtTreeNode(VirtTreeNodeType.HVM, "CHAS1/BLAD0/HVM_127.0.0.1/", "hvm1"));
            cha.Nodes.Add(new VirtTreeNode(VirtTreeNodeType.HVM, "CHAS1/BLAD1/HVM_127.0.0.2/", "hvm2"));
            root.Nodes.Add(cha);
            tv.Nodes.Add(root);

            // FindNodeByNodeName finds a nested node by its ID. Here it must return the second HVM
            // node itself.
            Assert.Same(cha.Nodes[1], vc.FindNodeByNodeName(tv, "CHAS1/BLAD1/HVM_127.0.0.2/"));
            // With nothing checked, TreeCheckON_OFF is false. It turns true below once some node
            // is checked.
            Assert.False(vc.TreeCheckON_OFF(tv));

            cha.Checked = true;
            // A user check (ByMouse) on the chassis is passed down to every child.
            vc.AllCheck(new TreeViewEventArgs(cha, TreeViewAction.ByMouse));
            Assert.True(cha.Nodes.Cast<TreeNode>().All(n => n.Checked));
            // A check the program makes itself (Unknown) is not passed on.
            cha.Checked = false;
            vc.AllCheck(new TreeViewEventArgs(cha, TreeViewAction.Unknown));
            Assert.True(cha.Nodes[0].Checked);

            // A parent counts as checked only when all of its children are.
            cha.Nodes[1].Checked = false;
            // With the chassis already unchecked, hvm1 checked and hvm2 unchecked, the sync must
            // leave the chassis unchecked.
            vc.TreeCheckSync(tv);
            Assert.False(cha.Checked);
            // One HVM node is still checked, so TreeCheckON_OFF is now true.
            Assert.True(vc.TreeCheckON_OFF(tv));
        }
    }
}
