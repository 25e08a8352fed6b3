/*
 * Shows one grid row per storage unit for choosing its security type and entering an
 * administration-mode password, user ID and password. The rows hold the objects returned by each
 * item's Clone, with a missing Security filled in first. On OK, ApplyInput copies the grid back
 * into those objects, and the caller reads them through ListStorage along with the IsSavePassword
 * choice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// ストレージ毎のセキュリティ(管理モード・パスワード保護・アカウント認証)を入力する画面
    /// </summary>
    public class FormStoragePassword : Form
    {
        private DataGridView dgv = new DataGridView();
        private Label lblAnnounce = new Label();
        private CheckBox chkSave = new CheckBox();
        private List<CStorageData> lstStorage;

        /// <summary>入力後のストレージ一覧</summary>
        public List<CStorageData> ListStorage { get { return lstStorage; } }

        /// <summary>画面上部の説明</summary>
        public string AnnounceMessage { get { return lblAnnounce.Text; } set { lblAnnounce.Text = value; } }

        /// <summary>パスワードを保存するか</summary>
        public bool IsSavePassword { get { return chkSave.Checked; } set { chkSave.Checked = value; } }

        /// <summary>
        /// This shortcut passes no owner, an empty message and no previous list.
        /// </summary>
        public FormStoragePassword(List<CStorageData> lstStorage)
            : this(lstStorage, null, "", null)
        {
        }

        public FormStoragePassword(List<CStorageData> lstStorage, Form owner, string message, List<CStorageData> lstPrevious)
        {
            // A null list yields an empty grid and an empty ListStorage instead of an exception.
            this.lstStorage = (lstStorage != null) ? lstStorage.ConvertAll(x => x.Clone()) : new List<CStorageData>();
            this.Text = "Storage Password Setting";
            this.ClientSize = new Size(700, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            lblAnnounce.Dock = DockStyle.Top;
            lblAnnounce.Height = 40;
            lblAnnounce.Text = message;
            chkSave.Text = "Save password";
            chkSave.Dock = DockStyle.Bottom;

            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colUnit", HeaderText = "Array Unit", ReadOnly = true });
            DataGridViewComboBoxColumn colType = new DataGridViewComboBoxColumn() { Name = "colType", HeaderText = "Security" };
            // The combo offers each StorageSecurityType name, and its cells hold those names as
            // strings, which ApplyInput parses back.
            foreach (StorageSecurityType t in Enum.GetValues(typeof(StorageSecurityType)))
            {
                colType.Items.Add(t.ToString());
            }
            dgv.Columns.Add(colType);
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colManagePass", HeaderText = "Administration Mode Password" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colUser", HeaderText = "User ID" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colPass", HeaderText = "Password" });
            foreach (CStorageData s in this.lstStorage)
            {
                // Each row reads fields of Security, so a missing one is replaced by a new
                // CStorageSecurity on the copy.
                if (s.Security == null)
                {
                    s.Security = new CStorageSecurity();
                }
                int idx = dgv.Rows.Add(s.UnitName, s.Security.SecurityType.ToString(), s.Security.MangeModePassword, s.Security.UserID, s.Security.Password);
                dgv.Rows[idx].Tag = s;
            }

            FlowLayoutPanel pnl = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            btnOK.Click += (s, e) => ApplyInput();
            pnl.Controls.Add(btnCancel);
            pnl.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            // The Fill grid is added first so the checkbox, the button panel and the label take
            // their edges before the grid fills what is left.
            this.Controls.Add(dgv);
            this.Controls.Add(chkSave);
            this.Controls.Add(pnl);
            this.Controls.Add(lblAnnounce);
        }

        /// <summary>入力値をストレージ一覧へ反映する</summary>
        private void ApplyInput()
        {
            // EndEdit commits a cell still being edited when OK is pressed, so the last value
            // typed is included.
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                CStorageData s = (CStorageData)row.Tag;
                StorageSecurityType type;
                // If the cell is empty or its text is not a StorageSecurityType name, the parse
                // fails and the previous type is kept.
                if (Enum.TryParse((row.Cells["colType"].Value ?? "").ToString(), out type))
                {
                    s.Security.SecurityType = type;
                }
                // Empty cells are stored as empty strings, never null.
                s.Security.MangeModePassword = (row.Cells["colManagePass"].Value ?? "").ToString();
                s.Security.UserID = (row.Cells["colUser"].Value ?? "").ToString();
                s.Security.Password = (row.Cells["colPass"].Value ?? "").ToString();
                // The user ID and password are also copied to the storage's own fields, so both
                // places hold the same values after OK.
                s.UserID = s.Security.UserID;
                s.Password = s.Security.Password;
            }
        }
    }
}
