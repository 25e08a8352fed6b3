/*
 * Lists the saved migration policies and, for the selected one, shows its entries in a read-only
 * grid, adds new entries, runs the policy and tracks a stop request. Policies are read from an XML
 * file when the form is built and rewritten in full after every added entry. lstPolicyData and the
 * list box items are built in the same order, so a list box index is also an index into
 * lstPolicyData. Adding is done by opening FormMigrationMain with this form set as m_fmPolMain.
 * Running hands the selected policy to a new FormMigrationMain and waits for that call to return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZalroDex.Common;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 移行ポリシー(複数LPARの移行手順)の一覧と実行画面
    /// ポリシーは ..\AppData\MigrationPolicy.xml に保存する。
    /// </summary>
    public class FormMigrationPolicyMain : Form
    {
        /// <summary>
        /// Relative to the executable folder; it is passed to VirtLib.GetFullPathByExeDir before
        /// each read or write.
        /// </summary>
        private const string PolicyFile = "\\..\\AppData\\MigrationPolicy.xml";

        private ListBox lstPolicy = new ListBox();
        private DataGridView dgvDetail = new DataGridView();
        private Button btnExecute = new Button();
        private Button btnStop = new Button();
        private Button btnShowConfig = new Button();
        private Button btnAdd = new Button();
        /// <summary>
        /// Kept parallel to lstPolicy.Items, so the same index refers to the same policy in both.
        /// </summary>
        private List<CMigrationPolicy> lstPolicyData = new List<CMigrationPolicy>();
        /// <summary>
        /// Volatile, so a read on any thread sees the latest value written by SetIsPolicyStop or
        /// ClearIsPolicyStop.
        /// </summary>
        private volatile bool _IsPolicyStop = false;
        /// <summary>
        /// While false, SetIsPolicyStop ignores Stop clicks; ClearIsPolicyStop sets it and
        /// DisableIsPolicyStop clears it.
        /// </summary>
        private bool bCanStop = true;

        /// <summary>メイン画面</summary>
        public ZalroDex.Planning.UserForm.FormMain m_fmMain = null;

        /// <summary>ポリシー実行の中止が指示されたか</summary>
        public bool IsPolicyStop { get { return _IsPolicyStop; } }

        public FormMigrationPolicyMain()
        {
            this.Text = "Migration Policy";
            this.ClientSize = new Size(800, 460);
            lstPolicy.Dock = DockStyle.Left;
            lstPolicy.Width = 200;
            // Every selection change rebuilds the grid, including the programmatic selections made
            // by LoadMigrationPolicy and AddMigrationEntry.
            lstPolicy.SelectedIndexChanged += (s, e) => RefreshPolicyDetatil();
            dgvDetail.Dock = DockStyle.Fill;
            dgvDetail.ReadOnly = true;
            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Each pair is a column name and its header; ReflectMigraProgress finds the status
            // cell by the name "colStatus".
            foreach (string[] c in new string[][] { new[] { "colNo", "#" }, new[] { "colStatus", "Status" }, new[] { "colSrc", "Source" },
                new[] { "colDst", "Destination" }, new[] { "colMethod", "Method" }, new[] { "colAction", "Action" } })
            {
                dgvDetail.Columns.Add(c[0], c[1]);
            }
            // With right-to-left flow the first button added sits at the right edge, so Execute
            // ends up rightmost and Add Migration leftmost.
            FlowLayoutPanel pnl = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            btnExecute.Text = "Execute";
            btnExecute.Click += btnExecute_Click;
            btnStop.Text = "Stop";
            btnStop.Click += (s, e) => SetIsPolicyStop();
            btnAdd.Text = "Add Migration";
            btnAdd.Click += btnAdd_Click;
            btnShowConfig.Text = "Show Config";
            // Stays disabled until ChangeEnableShowConfig(true) is called; no Click handler is
            // attached in this form.
            btnShowConfig.Enabled = false;
            pnl.Controls.Add(btnExecute);
            pnl.Controls.Add(btnStop);
            pnl.Controls.Add(btnShowConfig);
            pnl.Controls.Add(btnAdd);
            // The Fill grid is added before the docked list and panel, so it takes only the space
            // that the bottom panel and left list leave.
            this.Controls.Add(dgvDetail);
            this.Controls.Add(lstPolicy);
            this.Controls.Add(pnl);
            LoadMigrationPolicy();
        }

        /// <summary>ポリシー一覧をファイルから読み込む</summary>
        public void LoadMigrationPolicy()
        {
            // Reset first, so a missing or unreadable file leaves an empty list rather than the
            // previous contents.
            lstPolicyData = new List<CMigrationPolicy>();
            string file = VirtLib.GetFullPathByExeDir(PolicyFile);
            try
            {
                if (File.Exists(file))
                {
                    using (StreamReader sr = new StreamReader(file))
                    {
                        lstPolicyData = (List<CMigrationPolicy>)new XmlSerializer(typeof(List<CMigrationPolicy>)).Deserialize(sr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown; the form then shows no policies.
                VirtLog.ExceptionTrace(ex, "FormMigrationPolicyMain::LoadMigrationPolicy()");
            }
            // Refilled in the order of lstPolicyData, which keeps the list index to data index
            // mapping valid.
            lstPolicy.Items.Clear();
            foreach (CMigrationPolicy p in lstPolicyData)
            {
                lstPolicy.Items.Add(p.PolicyName);
            }
            if (lstPolicy.Items.Count > 0)
            {
                // After Clear the index is -1, so setting 0 raises SelectedIndexChanged and fills
                // the grid for the first policy.
                lstPolicy.SelectedIndex = 0;
            }
        }

        /// <summary>選択ポリシーの詳細を表示する</summary>
        public void RefreshPolicyDetatil()
        {
            // Cleared before the null check, so when nothing is selected the grid is left empty.
            dgvDetail.Rows.Clear();
            CMigrationPolicy cmp = SelectedPolicy();
            if (cmp == null)
            {
                return;
            }
            foreach (CMigrationPolicyEntry e in cmp.EntryList)
            {
                // Status starts blank and is filled later by ReflectMigraProgress; LPAR number 3
                // is shown as the HVM IP followed by " LPAR3".
                dgvDetail.Rows.Add(e.EntryNo, "", e.SrcHvmIp + " LPAR" + e.SrcLparNo, e.DstHvmIp + " LPAR" + e.DstLparNo, e.Method, e.Action);
            }
        }

        private CMigrationPolicy SelectedPolicy()
        {
            int idx = lstPolicy.SelectedIndex;
            // Returns null for -1 (no selection) and for any index outside lstPolicyData.
            return (idx >= 0 && idx < lstPolicyData.Count) ? lstPolicyData[idx] : null;
        }

        /// <summary>
        /// 選択ポリシー(無ければ新しいポリシー)へ追加する移行を設定する移行画面を開く
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            CMigrationPolicy cmp = SelectedPolicy();
            // With no selection the name comes from the count, e.g. two stored policies give
            // "Policy3".
            string name = (cmp != null) ? cmp.PolicyName : "Policy" + (lstPolicyData.Count + 1);
            FormMigrationMain fm = new FormMigrationMain();
            fm.m_fmMain = m_fmMain;
            fm.m_fmPolMain = this;
            fm.Owner = this;
            // The form is shown without blocking only when the load succeeds; otherwise it is
            // disposed straight away.
            if (fm.LoadMigrationSelectionForPolicy(name))
            {
                fm.Show();
            }
            else
            {
                fm.Dispose();
            }
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            CMigrationPolicy cmp = SelectedPolicy();
            if (cmp == null)
            {
                return;
            }
            // Each run starts with no stop request and with Stop clickable again.
            ClearIsPolicyStop();
            // Execute stays disabled for the whole synchronous call and is re-enabled in finally,
            // even when the call throws.
            btnExecute.Enabled = false;
            try
            {
                FormMigrationMain fm = new FormMigrationMain();
                fm.m_fmPolMain = this;
                fm.m_fmMain = m_fmMain;
                fm.MajorProcessPolicyMigration(cmp);
                // The migration form may already be disposed when the call returns, so it is
                // disposed only if it is not.
                if (!fm.IsDisposed)
                {
                    fm.Dispose();
                }
            }
            finally
            {
                btnExecute.Enabled = true;
            }
        }

        /// <summary>
        /// 移行画面で設定した移行を選択ポリシーへエントリとして追加し、保存する
        /// </summary>
        public void AddMigrationEntry(FormMigrationMain.MigraListPara mlp)
        {
            CMigrationPolicy cmp = SelectedPolicy();
            if (cmp == null)
            {
                // With no selection a new policy is appended to both lists and selected, so the
                // entry below goes into it.
                cmp = new CMigrationPolicy() { PolicyName = "Policy" + (lstPolicyData.Count + 1) };
                lstPolicyData.Add(cmp);
                lstPolicy.Items.Add(cmp.PolicyName);
                lstPolicy.SelectedIndex = lstPolicy.Items.Count - 1;
            }
            CMigrationPolicyEntry e = new CMigrationPolicyEntry();
            // Entry numbers are 1-based and follow the current count, so the first entry is 1 and
            // a policy with 4 entries gets 5.
            e.EntryNo = cmp.EntryList.Count + 1;
            e.SrcHvmIp = mlp.chdSrc.HvmIP;
            e.SrcLparNo = mlp.cldSrc.LparNo;
            e.DstHvmIp = mlp.chdDst.HvmIP;
            // No destination LPAR is stored as 0.
            e.DstLparNo = (mlp.cldDst != null) ? mlp.cldDst.LparNo : 0;
            // Any migration type other than the three listed is saved as shutdown.
            switch (mlp.MigraType)
            {
                case FormMigrationMain.TYPE_MIGRAMETHOD_ACTIVE: e.Method = ZalroDex.Migration.Common.MigrationMethod.cmaintenance; break;
                case FormMigrationMain.TYPE_MIGRAMETHOD_STANDBYRESUME: e.Method = ZalroDex.Migration.Common.MigrationMethod.standby; break;
                case FormMigrationMain.TYPE_MIGRAMETHOD_INACTIVE: e.Method = ZalroDex.Migration.Common.MigrationMethod.inactive; break;
                default: e.Method = ZalroDex.Migration.Common.MigrationMethod.shutdown; break;
            }
            // Only the rehearsal-only action becomes rehearsal; every other action type is saved
            // as migration.
            e.Action = (mlp.ActionType == FormMigrationMain.TYPE_MIGRAACTION_REHEARSALONLY)
                ? ZalroDex.Migration.Common.MigrationAction.rehearsal : ZalroDex.Migration.Common.MigrationAction.migration;
            e.AfterHvmAction = mlp.AfterHvmAction;
            e.AutoShutdown = mlp.bAutoShutdown;
            e.ForceShutdown = mlp.bForced;
            e.ProcGrpNo = mlp.ProcGroupNo;
            e.SrcMigraPath = mlp.MPSrc;
            e.DstMigraPath = mlp.MPDst;
            cmp.EntryList.Add(e);
            // The whole policy list is written after each added entry, then the grid is redrawn to
            // show it.
            SaveMigrationPolicy();
            RefreshPolicyDetatil();
        }

        /// <summary>ポリシー一覧をファイルへ保存する</summary>
        private void SaveMigrationPolicy()
        {
            string file = VirtLib.GetFullPathByExeDir(PolicyFile);
            try
            {
                // Creates the AppData folder if it does not exist; an existing folder is left as
                // it is.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // The file is overwritten with the full serialized list.
                using (StreamWriter sw = new StreamWriter(file))
                {
                    new XmlSerializer(typeof(List<CMigrationPolicy>)).Serialize(sw, lstPolicyData);
                }
            }
            catch (Exception ex)
            {
                // A failed save is only logged; the in-memory list still holds the new entry.
                VirtLog.ExceptionTrace(ex, "FormMigrationPolicyMain::SaveMigrationPolicy()");
            }
        }

        /// <summary>中止を指示する</summary>
        public void SetIsPolicyStop()
        {
            // Requests made after DisableIsPolicyStop are dropped until the next
            // ClearIsPolicyStop.
            if (bCanStop)
            {
                _IsPolicyStop = true;
            }
        }

        /// <summary>中止指示を取り消し、中止を受け付ける状態にする</summary>
        public void ClearIsPolicyStop()
        {
            _IsPolicyStop = false;
            bCanStop = true;
            btnStop.Enabled = true;
        }

        /// <summary>中止を受け付けない状態にする</summary>
        public void DisableIsPolicyStop()
        {
            // Disables the Stop button as well, so the stop request cannot be made from the form.
            bCanStop = false;
            btnStop.Enabled = false;
        }

        /// <summary>構成表示ボタンの有効/無効を切り替える</summary>
        public void ChangeEnableShowConfig(bool bEnable)
        {
            btnShowConfig.Enabled = bEnable;
        }

        /// <summary>詳細一覧の行を選択する(-1で選択解除)</summary>
        public void SelectedPolicyDetail(int index)
        {
            // Selection is cleared first, so -1 or any index outside the rows leaves no row
            // selected.
            dgvDetail.ClearSelection();
            if (index >= 0 && index < dgvDetail.Rows.Count)
            {
                dgvDetail.Rows[index].Selected = true;
            }
        }

        /// <summary>エントリの進捗状態を表示する</summary>
        public void ReflectMigraProgress(int index, string state)
        {
            // Indexes outside the grid rows are ignored and nothing changes.
            if (index >= 0 && index < dgvDetail.Rows.Count)
            {
                dgvDetail.Rows[index].Cells["colStatus"].Value = state;
            }
        }
    }
}
