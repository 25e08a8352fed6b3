/*
 * Lists migration history entries in a grid filled by VirtMigrationFunction.LoadMigrationHistory.
 * The list reloads whenever "Show all" is toggled. Selecting a row shows the detail text of the
 * entry stored in its Tag. The button opens the migration window preloaded from the selected row's
 * entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 移行履歴(イベント履歴ファイルの移行エントリ)を一覧表示する画面
    /// </summary>
    public class FormMigrationHistory : Form
    {
        private DataGridView dgvHistory = new DataGridView();
        private ImageList imgLevel = new ImageList();
        private CheckBox chkAll = new CheckBox();
        private TextBox txtDetail = new TextBox();
        private Button btnRerun = new Button();

        public FormMigrationHistory()
        {
            this.Text = "Migration History";
            this.ClientSize = new Size(800, 500);
            chkAll.Text = "Show all";
            chkAll.Dock = DockStyle.Top;
            // Each toggle reloads the grid, passing the new checked state as the show-all flag.
            chkAll.CheckedChanged += (s, e) => LoadMigrationHitory();
            dgvHistory.Dock = DockStyle.Fill;
            dgvHistory.ReadOnly = true;
            dgvHistory.AllowUserToAddRows = false;
            dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvHistory.SelectionChanged += (s, e) =>
            {
                // The detail text is filled only when the current row's Tag is a
                // VirtEventHistoryEntry; in any other case the box is cleared.
                txtDetail.Text = (dgvHistory.CurrentRow != null && dgvHistory.CurrentRow.Tag is VirtEventHistoryEntry)
                    ? ((VirtEventHistoryEntry)dgvHistory.CurrentRow.Tag).GetDetailMessage() : "";
            };
            txtDetail.Dock = DockStyle.Bottom;
            txtDetail.Multiline = true;
            txtDetail.ReadOnly = true;
            txtDetail.ScrollBars = ScrollBars.Vertical;
            txtDetail.Height = 150;
            btnRerun.Text = "Migrate Again";
            btnRerun.Dock = DockStyle.Bottom;
            btnRerun.Click += btnRerun_Click;
            // Docking is applied from the last control added. So chkAll takes the top edge,
            // btnRerun the bottom edge and txtDetail the space above the button, and the Fill
            // grid, added first, takes what remains.
            this.Controls.Add(dgvHistory);
            this.Controls.Add(txtDetail);
            this.Controls.Add(btnRerun);
            this.Controls.Add(chkAll);
            // The first load runs with chkAll unchecked, passing false as the show-all flag.
            LoadMigrationHitory();
        }

        /// <summary>
        /// 選択した履歴の移行元・移行先・方式を設定した移行画面を開く
        /// </summary>
        private void btnRerun_Click(object sender, EventArgs e)
        {
            // A row with no Tag, or with a Tag that is not a CMigrationHistoryEntry, gives null,
            // and the click then does nothing.
            CMigrationHistoryEntry cmhe = (dgvHistory.CurrentRow != null) ? dgvHistory.CurrentRow.Tag as CMigrationHistoryEntry : null;
            if (cmhe == null)
            {
                return;
            }
            FormMigrationMain fm = new FormMigrationMain();
            fm.m_fmMain = ZalroDex.Planning.UserForm.FormMain.fMain;
            // Because of the && operator, the entry is applied only after the parameterless load
            // succeeds. If either call returns false, the window is disposed without being shown.
            if (fm.LoadMigrationSelection() && fm.LoadMigrationSelection(cmhe))
            {
                fm.Show();
            }
            else
            {
                fm.Dispose();
            }
        }

        /// <summary>表示を初期化する</summary>
        public void RefreshMigrationHistory()
        {
            // This only empties the grid and the detail box; it does not reload anything.
            dgvHistory.Rows.Clear();
            txtDetail.Text = "";
        }

        /// <summary>移行履歴を読み込んで表示する</summary>
        public void LoadMigrationHitory()
        {
            new VirtMigrationFunction().LoadMigrationHistory(dgvHistory, imgLevel, chkAll.Checked);
        }
    }
}
