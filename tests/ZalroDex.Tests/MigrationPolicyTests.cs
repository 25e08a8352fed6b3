using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalroDex.Common;
using ZalroDex.Migration.UserForm;
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Tests
{
    /// <summary>
    /// Policy (multi) migration from FormMigrationPolicyMain and re-running a migration from the
    /// migration history (FormMigrationHistory), opened from the Migration tab, against the stand-ins
    /// MigrationTests sets up (the migration management service and two HVM stand-ins).
    /// </summary>
    [Collection("ResourceStore")]
    public class MigrationPolicyTests : IDisposable
    {
        const string SRC = MigrationTests.SRC, DST = MigrationTests.DST;
        static readonly string PolicyFile = VirtLib.GetFullPathByExeDir("\\..\\AppData\\MigrationPolicy.xml");
        readonly MigrationTests mig = new MigrationTests();

        public MigrationPolicyTests()
        {
            File.Delete(PolicyFile);
        }

        public void Dispose()
        {
            mig.Dispose();
            File.Delete(PolicyFile);
        }

        // Job 6: a migration added to a policy through the policy window's Add (the migration window in its
        // policy mode) runs from the policy window's Execute and moves the LPAR; the history window then opens
        // the migration window on that migration, reversed.
        [Fact]
        public void PolicyRunsItsEntryAndTheHistoryOpensItAgainReversed()
        {
            mig.RegisterHvms();
            MigrationTests.OnUiThread(() =>
            {
                using (var main = new FormMain())
                {
                    main.Show();       // closed below, so it leaves the monitor's events as the program's window does
                    MigrationTests.Invoke(main, "btnMultiMigration_Click", MigrationTests.Field<Button>(main, "btnMultiMigration"));
                    var pol = MigrationTests.Field<FormMigrationPolicyMain>(main, "frmMigraPolicy");
                    MigrationTests.Field<Button>(pol, "btnAdd").PerformClick();
                    // The source, the destination's free slot 3 and "shutdown and reboot", as the user picks them.
                    FormMigrationMain fm = Application.OpenForms.OfType<FormMigrationMain>().Single(f => f.Visible);
                    MigrationTests.PickLpar1ToSlot(fm, "#3 : [Undefined]");
                    MigrationTests.Field<RadioButton>(fm, "rdbtnShutdown").Checked = true;
                    MigrationTests.Field<CheckBox>(fm, "chkActDstLPAR").Checked = true;
                    MigrationTests.Invoke(fm, "btnDoMigra_Click", MigrationTests.Field<Button>(fm, "btnDoMigra"));
                    Assert.Equal(1, MigrationTests.Field<DataGridView>(pol, "dgvDetail").Rows.Count);
                    fm.Close();
                    MigrationTests.Field<Button>(pol, "btnExecute").PerformClick();
                    Assert.Equal("CompleteIcon", MigrationTests.Field<DataGridView>(pol, "dgvDetail").Rows[0].Cells["colStatus"].Value);
                    Assert.Equal("LPAR1", mig.LparName(DST, 3));

                    MigrationTests.Field<CheckBox>(main, "chkHistoryList").Checked = true;
                    var his = MigrationTests.Field<FormMigrationHistory>(main, "fmMigraHis");
                    DataGridView rows = MigrationTests.Field<DataGridView>(his, "dgvHistory");
                    rows.CurrentCell = rows.Rows[0].Cells[0];
                    MigrationTests.Field<Button>(his, "btnRerun").PerformClick();
                    FormMigrationMain again = Application.OpenForms.OfType<FormMigrationMain>().Single(f => f.Visible);
                    Assert.StartsWith("Reverse Migration", again.Text);
                    // The LPAR is offered back from where it went to the slot it came from.
                    Assert.Equal("#3 : LPAR1", MigrationTests.Field<TreeView>(again, "treeViewSrc").SelectedNode.Text);
                    TreeNode back = MigrationTests.Field<TreeView>(again, "treeViewDst").SelectedNode;
                    Assert.Equal("#1 : [Undefined]", back.Text);
                    Assert.Contains(SRC, back.Parent.Parent.Text);
                    // fault 4: the selected nodes reach the combo boxes, and the migration can run
                    Assert.EndsWith(DST, MigrationTests.Field<ComboBox>(again, "cmbSrcHVM").Text);
                    Assert.EndsWith("LPAR1", MigrationTests.Field<ComboBox>(again, "cmbSrcLPAR").Text);
                    Assert.EndsWith(SRC, MigrationTests.Field<ComboBox>(again, "cmbDstHVM").Text);
                    Assert.Equal("#1 : [Undefined]", MigrationTests.Field<ComboBox>(again, "cmbDstLPAR").Text);
                    Assert.True(MigrationTests.Field<Button>(again, "btnDoMigra").Enabled);
                    again.Close();
                    pol.Close();
                    his.Close();
                    main.Close();
                }
            });
        }
    }
}
