/*
 * Drives the Easy Start wizard form page by page on XML configuration files written to a temp
 * folder, then checks what each step records and what the HVM holds afterwards. Every wizard test
 * first calls ReadConfigFile on the step-1 page and only then calls Next, with Execute run on each
 * later page to fill that server's CListData results. Tests share the temp folder, the HVM state
 * reset in the constructor and the resource-store collection, so they do not run in parallel with
 * other tests of that collection. The final tests cover the step-result bookkeeping of
 * CListData.Result without a form, and the event history written for a run.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Configuration.EasyStart;
using ZalroDex.Configuration.EasyStart.UC;
using ZalroDex.HvmConf;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Tests
{
    /// <summary>Easy Start (Solution tab): the wizard on plain configuration files against the SVP and HVM stand-ins.</summary>
    [Collection("ResourceStore")]
    public class EasyStartTests
    {
        /// <summary>
        /// One folder for every test's files; a file name reused by a later run is simply
        /// overwritten.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "es11");

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test method.
        /// </summary>
        public EasyStartTests()
        {
            Directory.CreateDirectory(Dir);
            CloudTests.FreshHvmState();
            // Set before any form reads a file, since the files below are written as plain XML
            // text.
            VirtInitialValue.SetInitialValue("NotEncryptXml", "true");
        }

        /// <summary>A plain configuration file: one HVM at hvmIp (blank leaves it out), one LPAR.</summary>
        static string ConfFile(string name, string hvmIp, string initialSetup)
        {
            // The tests patch this text by plain string replacement, so the fragments ">1024<",
            // "<LparNo>3<" and ">0</DedCPU><ShrCPU>1<" must each occur exactly once; they do, in
            // MemSize, LparNo and the CPU fields.
            string xml = "<?xml version=\"1.0\" encoding=\"shift_jis\"?><CConfFileData>"
                + "<FileInfo><OrderNo>1</OrderNo><Comment>test</Comment><InitialSetup>" + initialSetup + "</InitialSetup></FileInfo>"
                + "<ChassisInfo><SvpIP>127.0.0.1</SvpIP><SvpUserId>admin</SvpUserId><SvpPass>password</SvpPass></ChassisInfo>"
                + "<HvmConf><HvmIP>" + hvmIp + "</HvmIP><SubMask>255.255.255.0</SubMask><HvmID>HVM11</HvmID><Location>1</Location>"
                + "<BladeType>BS500</BladeType><VNicSystemNo>11</VNicSystemNo></HvmConf>"
                + "<HvmBiosConf><SmtEnable>blank</SmtEnable></HvmBiosConf><HvmOptConf /><PNicList /><PHbaList />"
                + "<LparList><CLparConfData><EditMode>AddEdit</EditMode><LparNo>3</LparNo><Name>ES11LPAR</Name>"
                + "<MemSize>1024</MemSize><DedCPU>0</DedCPU><ShrCPU>1</ShrCPU></CLparConfData></LparList></CConfFileData>";
            string path = Path.Combine(Dir, name + ".xml");
            // Written in shift_jis to match the encoding named in the XML declaration.
            File.WriteAllText(path, xml, Encoding.GetEncoding("shift_jis"));
            return path;
        }

        static void Ok(VirtErrInfo err)
        {
            Assert.True(err.isSuccess(), err.GetMsgWithEC());
        }

        static CListData Only(FormEasyStartMain form)
        {
            // Single throws unless exactly one server entry was taken from the file, so callers
            // also check that count.
            return ((CEasyStartInputData)form.InputHandle).EasyStartDataList.Values.Single();
        }

        [Fact]
        public void WizardReadsChecksSetsHvmAndLparsAndShowsResult()
        {
            using (FormEasyStartMain form = new FormEasyStartMain())
            {
                form.Show();
                var es1 = (ES1_ReadConfigFile_UC)form.CurrentUc;
                Ok(es1.ReadConfigFile(ConfFile("es_job", "127.0.0.61", "true"), ""));
                // Three passes, for steps 2, 3 and 4; each Next moves to the next page and Execute
                // runs it, filling ResultSVPConnect, ResultInitSet and ResultLparSet in that
                // order.
                for (int step = 2; step <= 4; step++)
                {
                    Assert.True(form.Next());
                    ((ES_StepBase_UC)form.CurrentUc).Execute();
                }
                CListData d = Only(form);
                Assert.True(d.ResultSVPConnect.isSuccess, d.ResultSVPConnect.Msg.GetMsgWithEC());
                Assert.True(d.ResultInitSet.isSuccess, d.ResultInitSet.Msg.GetMsgWithEC());
                Assert.True(d.ResultLparSet.isSuccess, d.ResultLparSet.Msg.GetMsgWithEC());
                // After the three executed steps the next page is the result page.
                Assert.True(form.Next());
                Assert.IsType<ES5_SettingResult_UC>(form.CurrentUc);
                DataGridView grid = (DataGridView)form.CurrentUc.Controls.Find("dgvHvmList", true)[0];
                // Row 0 is the only server, as the file holds one HVM.
                Assert.Equal(EasyStartWords.STR_OPESTATUS_Success, grid.Rows[0].Cells["Result"].Value);

                // what the HVM stand-in now holds, read back through HvmSh
                CHvmData hvm; VirtErrInfo err;
                // Read straight from the HVM at that address, not from the wizard's own data, so
                // this checks what was actually set.
                new HvmExternal().GetHvmData("127.0.0.61", out hvm, out err, null);
                CLparData lpar = hvm.ListLpar.Single(l => l.LparNo == 3);
                Assert.True(lpar.Defined);
                Assert.Equal("ES11LPAR", lpar.Name);
                Assert.Equal(1024, lpar.MemSize);

                // Finish: the confirmations are answered OK, the compare report is written under ..\Evidence and the wizard closes
                System.DateTime start = System.DateTime.Now.AddSeconds(-1);
                // PerformClick blocks while the finish confirmations are shown; this UI-thread
                // timer keeps ticking inside their modal loop and answers each open modal form
                // with OK every 100 ms.
                using (Timer ok = new Timer { Interval = 100 })
                {
                    ok.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.OK; };
                    ok.Start();
                    ((Button)form.CurrentUc.Controls.Find("btCancel", true)[0]).PerformClick();
                }
                // Only reports written after start count, so a report left by an earlier run with
                // the same file name cannot satisfy the check.
                string html = Directory.GetFiles(VirtLib.GetFullPathByExeDir("..\\Evidence"), "*_es_job_*.html")
                    .FirstOrDefault(f => File.GetLastWriteTime(f) >= start);
                Assert.NotNull(html);
                Assert.Contains("<TD BGCOLOR=FFFFFF>LPAR3 Name</TD>", File.ReadAllText(html));
                // The wizard hides itself once the finish completes.
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void ConfigurationFileCheckReportsMissingHvmAddressAndKeepsValidFile()
        {
            using (FormEasyStartMain form = new FormEasyStartMain())
            {
                var es1 = (ES1_ReadConfigFile_UC)form.CurrentUc;
                // A blank HvmIP gives ERRCODE_NULLDATA and adds no server entry.
                VirtErrInfo err = es1.ReadConfigFile(ConfFile("es_noip", "", "false"), "");
                Assert.Equal(ChkExtData.ERRCODE_NULLDATA, err.ErrCode);
                Assert.Empty(((CEasyStartInputData)form.InputHandle).EasyStartDataList);

                // The same page then still accepts a valid file, so a failed read leaves the form
                // usable.
                Ok(es1.ReadConfigFile(ConfFile("es_ok", "127.0.0.62", "false"), ""));
                // InputFilename is the name without folder or extension: es_ok.xml gives "es_ok".
                Assert.Equal("es_ok", Only(form).InputFilename);
            }
        }

        // Job: a memory size that is not a number (a typo in the file) is reported as invalid data; the file is not taken.
        [Fact]
        public void ConfigurationFileCheckReportsNonNumericMemorySize()
        {
            using (FormEasyStartMain form = new FormEasyStartMain())
            {
                string file = ConfFile("es_memtext", "127.0.0.62", "false");
                // "1GB" replaces 1024 in MemSize, so the value is no longer a number.
                File.WriteAllText(file, File.ReadAllText(file).Replace(">1024<", ">1GB<"), Encoding.GetEncoding("shift_jis"));
                VirtErrInfo err = ((ES1_ReadConfigFile_UC)form.CurrentUc).ReadConfigFile(file, "");
                Assert.Equal(ChkExtData.ERRCODE_INVALIDDATA, err.ErrCode);
                Assert.Empty(((CEasyStartInputData)form.InputHandle).EasyStartDataList);
            }
        }

        // Job: the connect check compares the file with the HVM: an LPAR asking more memory than the HVM has, or another
        // blade type (BS500 on the stand-in's BS1000), stops that server.
        [Fact]
        public void ConnectCheckRefusesMoreMemoryThanTheHvmHas()
        {
            using (FormEasyStartMain form = new FormEasyStartMain())
            {
                form.Show();
                string file = ConfFile("es_mem", "127.0.0.64", "false");
                // 131072 replaces 1024, asking more memory than this HVM has.
                File.WriteAllText(file, File.ReadAllText(file).Replace(">1024<", ">131072<"), Encoding.GetEncoding("shift_jis"));
                Ok(((ES1_ReadConfigFile_UC)form.CurrentUc).ReadConfigFile(file, ""));
                Assert.True(form.Next());
                ((ES_StepBase_UC)form.CurrentUc).Execute();
                CListData d = Only(form);
                // Both mismatches are collected in MsgErr of the connect result rather than
                // stopping at the first one.
                Assert.Equal(COperationEntry.OPE_ERROR, d.ResultSVPConnect.iLastOpeStatus);
                Assert.Contains(d.ResultSVPConnect.MsgErr, e => e.GetMsg().Contains("<MemSize>, 131072"));
                Assert.Contains(d.ResultSVPConnect.MsgErr, e => e.GetMsg().Contains("<BladeType>, BS500"));
                // Select is cleared, so the server is dropped from the later steps.
                Assert.False(d.Select);
            }
        }

        // Job: an LPAR that only renames (memory and CPUs empty) passes the connect check of a BS500 HVM against its maxima;
        // the existing LPAR and the other vNIC system number are cautions.
        [Fact]
        public void ConnectCheckPassesAnLparThatOnlyRenames()
        {
            using (FormEasyStartMain form = new FormEasyStartMain())
            {
                form.Show();
                CHvmData hvm; VirtErrInfo err;
                // The HVM is read once before its state file is edited.
                new HvmExternal().GetHvmData("127.0.0.65", out hvm, out err, null);
                string state = Path.Combine(System.Environment.GetEnvironmentVariable("HVMSH_STATE_DIR"), "hvm_127.0.0.65.txt");
                // The tab-delimited blade type field changes from BS1000 to BS500 so it matches
                // the file's BladeType.
                File.WriteAllText(state, File.ReadAllText(state).Replace("\tBS1000\t", "\tBS500\t"));
                string file = ConfFile("es_ren", "127.0.0.65", "false");
                // LPAR 1 already exists on the HVM; memory and both CPU counts become empty, so
                // the LPAR only takes the new name.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<LparNo>3<", "<LparNo>1<").Replace(">1024<", "><")
                    .Replace(">0</DedCPU><ShrCPU>1<", "></DedCPU><ShrCPU><"), Encoding.GetEncoding("shift_jis"));
                Ok(((ES1_ReadConfigFile_UC)form.CurrentUc).ReadConfigFile(file, ""));
                Assert.True(form.Next());
                ((ES_StepBase_UC)form.CurrentUc).Execute();
                CListData d = Only(form);
                // The existing LPAR and the differing vNIC system number give a warning, not an
                // error, and the server stays selected.
                Assert.Equal(COperationEntry.OPE_WARNING, d.ResultSVPConnect.iLastOpeStatus);
                Assert.True(d.Select);
            }
        }

        [Fact]
        public void StepResultRecordsErrorWarningAndDone()
        {
            var r = new CListData.Result();
            // Success with a null message list counts as success.
            r.SetResult(VirtErrInfo.Success, null);
            Assert.True(r.isSuccess);
            // Success that carries a message list, here a user cancel, is recorded as a warning.
            r.SetResult(VirtErrInfo.Success, new System.Collections.Generic.List<VirtErrInfo> { VirtErrInfo.UserCancel });
            Assert.Equal(COperationEntry.OPE_WARNING, r.iLastOpeStatus);
            // An error result sets the error status; MsgErr then holds one entry.
            r.SetResult(VirtErrInfo.InternalError, null);
            Assert.Equal(COperationEntry.OPE_ERROR, r.iLastOpeStatus);
            Assert.Single(r.MsgErr);
        }

        [Fact]
        public void HistoryListsTheRuns()
        {
            using (FormEasyStartMain form = new FormEasyStartMain())
            using (FormEasyStartHistory hist = new FormEasyStartHistory())
            {
                var es1 = (ES1_ReadConfigFile_UC)form.CurrentUc;
                Ok(es1.ReadConfigFile(ConfFile("es_hist", "127.0.0.63", "false"), ""));
                // LoadHistory returns the number of history entries it loaded; writing one run
                // must raise it by exactly one.
                int before = hist.LoadHistory();
                FormEasyStartMain.writeEventHistory((CEasyStartInputData)form.InputHandle);
                Assert.Equal(before + 1, hist.LoadHistory());
                // The entry is found by the HVM address and the input file name that the
                // configuration file gave.
                Assert.Contains(VirtEventHistory.GetEntryList(FunctionType.EasyStart),
                    e => ((CVirtEventHistoryEasyStart)e).HVM_IP == "127.0.0.63" && ((CVirtEventHistoryEasyStart)e).InputFileName == "es_hist");
            }
        }
    }
}
