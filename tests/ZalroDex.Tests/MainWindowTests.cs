using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Planning.UserForm;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Tests
{
    /// <summary>
    /// The program's start and its main window: Main, login, operation mode, exit.
    /// </summary>
    [Collection("ResourceStore")]
    public class MainWindowTests
    {
        private static T Member<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs Program.Main on an STA thread; once the main window is shown, drive runs on the UI thread.
        /// Modal dialogs that drive opens are answered with their OK button (else closed), and their texts are collected.
        /// </summary>
        private static string RunProgram(Action<FormMain> drive)
        {
            Exception err = null;
            string dialogs = "";
            FormMain.fMain = null;
            Thread t = new Thread(() =>
            {
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        dialogs += f.Text + ":" + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + "\n";
                        Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                        if (ok != null) ok.PerformClick(); else f.Close();
                    }
                };
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    FormMain main = FormMain.fMain;
                    if (main == null || !main.Visible)
                    {
                        return;
                    }
                    Application.Idle -= idle;
                    closer.Start();
                    try
                    {
                        drive(main);
                    }
                    catch (Exception ex)
                    {
                        err = ex;
                        main.Close();
                    }
                };
                Application.Idle += idle;
                typeof(FormMain).Assembly.GetType("ZalroDex.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(180000), "the program did not end");
            if (err != null)
            {
                throw err;
            }
            return dialogs;
        }

        // Job: the program starts on its Login tab (the F/W Update tab holds its start screen), writes its log and
        // closes through File > Exit, saving its configuration.
        [Fact]
        public void Start_OpensLoginTab_ExitSavesConfiguration()
        {
            string rscData = VirtLib.GetFullPathByExeDir("..\\RscData");
            string sysconf = Path.Combine(rscData, "sysconf.xml");
            if (File.Exists(sysconf))
            {
                File.Delete(sysconf);
            }

            RunProgram(f =>
            {
                Assert.Same(Member<TabPage>(f, "tabPageLogin"), Member<TabControl>(f, "tabMain").SelectedTab);
                // the F/W Update tab holds its start screen
                Assert.Contains(Member<TabPage>(f, "tabPageFWUpdate").Controls.Cast<Control>(), c => c is ZalroDex.FWUpdate.UC.FW_UpdateStart_UC);
                Member<ToolStripMenuItem>(f, "exitXToolStripMenuItem").PerformClick();
            });

            Assert.True(File.Exists(sysconf), "the configuration was not saved on exit");
            string log = Path.Combine(VirtLib.GetFullPathByExeDir("..\\log"), "Service_00.log");
            Assert.Contains("Start Application", File.ReadAllText(log));
        }

        // Job: log in; an empty user ID is refused and the login tab stays.
        [Fact]
        public void Login_RecordsUser_EmptyUserIsRefused()
        {
            VirtGlobal.LoginUser = "";
            string dialogs = RunProgram(f =>
            {
                TextBox user = Member<TextBox>(f, "txtUserID");
                Button login = Member<Button>(f, "btnLogin");
                TabControl tabs = Member<TabControl>(f, "tabMain");

                user.Text = "  ";
                login.PerformClick();
                Assert.Equal("", VirtGlobal.LoginUser);
                Assert.Same(Member<TabPage>(f, "tabPageLogin"), tabs.SelectedTab);

                user.Text = "operator1";
                login.PerformClick();
                Assert.Equal("operator1", VirtGlobal.LoginUser);
                Assert.Same(Member<TabPage>(f, "tabPageProfile"), tabs.SelectedTab);
                f.Close();
            });
            Assert.StartsWith(ZalroDex.Properties.Resources.MSG_TITLE + ":", dialogs);   // the warning was shown
        }

        // Job: log in; the Login button lies wholly inside the Login tab, so it can be clicked.
        [Fact]
        public void Login_ButtonLiesInsideTheLoginTab()
        {
            RunProgram(f =>
            {
                Rectangle page = Member<TabPage>(f, "tabPageLogin").ClientRectangle;
                Assert.True(page.Contains(Member<Button>(f, "btnLogin").Bounds), "the Login button is clipped");
                f.Close();
            });
        }

        // Job: the Profile tab shows the stored HVMs from the program's start; Delete on an HVM node removes
        // that HVM, and it stays gone after the next start.
        [Fact]
        public void Profile_ShowsStoredHvmsAtStart_DeleteRemovesTheHvm()
        {
            using (new StandIns())
            {
                string ip = StandIns.Hvm(121), err;
                CHvmUpdateInfo info;
                Assert.Equal(VirtResult.SUCCESS, CResource.GetInstance.HvmDiscovery(ip, VirtLib.GetHvmShSrcIp(), VirtLib.GetHvmShTO(), false, true,
                    out err, out info, new VirtStopReq(), VirtLib.GetHvmAdpSecureSettings(ip)));
                CHvmData hvm;
                FormMain.ViewCom.VFnc.GetHvmList(ip, out hvm);
                RunProgram(f =>
                {
                    Member<TabControl>(f, "tabMain").SelectedTab = Member<TabPage>(f, "tabPageProfile");
                    TreeView tree = Member<TreeView>(f, "treeCompositionSystem");
                    tree.SelectedNode = FormMain.ViewCom.FindNodeByNodeName(tree, hvm.ID);
                    Assert.NotNull(tree.SelectedNode);
                    Member<Button>(f, "btnCompositionDel").PerformClick();
                    f.Close();
                });
                RunProgram(f =>
                {
                    Assert.Null(FormMain.ViewCom.FindNodeByNodeName(Member<TreeView>(f, "treeCompositionSystem"), hvm.ID));
                    f.Close();
                });
            }
        }

        // Job: Setting > Operation Mode switches between normal and reference (read-only) mode.
        [Fact]
        public void OperationMode_ReferenceHidesViewerEdit()
        {
            RunProgram(f =>
            {
                Member<TabControl>(f, "tabMain").SelectedTab = Member<TabPage>(f, "tabPageViewer");
                Member<ToolStripMenuItem>(f, "ReferenceToolStripMenuItem").PerformClick();
                Assert.Equal(VNaviOperationMode.ReadOnly, VirtGlobal.VNaviMode);
                Assert.False(Member<Button>(f, "btnViewEdit").Visible);

                Member<ToolStripMenuItem>(f, "NormalToolStripMenuItem").PerformClick();
                Assert.Equal(VNaviOperationMode.Normal, VirtGlobal.VNaviMode);
                Assert.True(Member<Button>(f, "btnViewEdit").Visible);
                f.Close();
            });
        }
    }
}
