/*
 * Shows a window with a message label above two read-only grids, the first bound to the MAC list
 * and the second to the WWN list, each grid taking its columns from the properties of its item
 * type. All layout and binding happen in the constructor, and ErrorMessage reads and writes the
 * label's text, so the message can also be set after construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 重複したMACアドレス・WWNの一覧を表示する画面
    /// </summary>
    public class FormConfigCheck : Form
    {
        private Label lblMessage = new Label();
        private DataGridView dgvMac = new DataGridView();
        private DataGridView dgvWwn = new DataGridView();

        /// <summary>画面上部に表示するメッセージ</summary>
        public string ErrorMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public FormConfigCheck(List<CVNicMacAllData> MacList, List<CLogHbaInfoData> WWNList, Form owner)
        {
            this.Text = "Configuration Check";
            this.ClientSize = new Size(640, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Height = 80;
            foreach (DataGridView dgv in new DataGridView[] { dgvMac, dgvWwn })
            {
                dgv.Dock = DockStyle.Top;
                dgv.Height = 190;
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.AutoGenerateColumns = true;
            }
            // A null list is bound as an empty list of the same item type, so each grid always
            // gets a typed list.
            dgvMac.DataSource = (MacList != null) ? MacList : new List<CVNicMacAllData>();
            dgvWwn.DataSource = (WWNList != null) ? WWNList : new List<CLogHbaInfoData>();
            // Top-docked controls are stacked from the last one added, so this order puts the
            // label at the top, the MAC grid under it and the WWN grid below it. That takes 80 +
            // 190 + 190 = 460 of the 480-pixel client height.
            this.Controls.Add(dgvWwn);
            this.Controls.Add(dgvMac);
            this.Controls.Add(lblMessage);
        }
    }
}
