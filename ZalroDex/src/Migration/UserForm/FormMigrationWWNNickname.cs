/*
 * Lets the user edit the nickname of each migration WWPN in a grid built from the objects returned
 * by each setting's Clone. Each row keeps its object in Tag. Pressing OK writes the grid's
 * Nickname column back into those objects, which the caller then reads through ListSettingData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 移行用WWNのニックネームを編集する画面
    /// </summary>
    public class FormMigrationWWNNickname : Form
    {
        private DataGridView dgv = new DataGridView();
        private List<StorageSettingData> lstData;

        /// <summary>編集後の設定データ</summary>
        public List<StorageSettingData> ListSettingData { get { return lstData; } }

        public FormMigrationWWNNickname(List<StorageSettingData> datasetting, Form owner, string message)
        {
            lstData = datasetting.ConvertAll(x => x.Clone());
            this.Text = "WWN Nickname";
            this.ClientSize = new Size(640, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            Label lbl = new Label() { Text = message, Dock = DockStyle.Top, Height = 30 };
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.Columns.Add("colUnit", "Array Unit");
            dgv.Columns.Add("colPort", "Port");
            dgv.Columns.Add("colWWPN", "Migration WWPN");
            dgv.Columns.Add("colNick", "Nickname");
            // The unit, port and WWPN columns are read-only, so Nickname is the only cell the user
            // can change.
            for (int i = 0; i < 3; i++)
            {
                dgv.Columns[i].ReadOnly = true;
            }
            foreach (StorageSettingData ssd in lstData)
            {
                int idx = dgv.Rows.Add(ssd.unitname, ssd.port_name, ssd.migration_WWPN, ssd.MigraWWNNickname);
                dgv.Rows[idx].Tag = ssd;
            }
            FlowLayoutPanel pnl = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            btnOK.Click += (s, e) =>
            {
                // EndEdit commits a cell still being edited when OK is pressed; without it, the
                // last nickname typed would not reach the row's value.
                dgv.EndEdit();
                // A cleared or never-filled cell has a null Value and is stored as an empty
                // string.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    ((StorageSettingData)row.Tag).MigraWWNNickname = (row.Cells["colNick"].Value ?? "").ToString();
                }
            };
            pnl.Controls.Add(btnCancel);
            pnl.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            // The Fill grid is added before the bottom panel and top label, so those two claim
            // their edges first and the grid fills the rest.
            this.Controls.Add(dgv);
            this.Controls.Add(pnl);
            this.Controls.Add(lbl);
        }
    }
}
