/*
 * Lets the user view and edit each HVM's migration paths in a grid. The constructor collects the
 * HVMs of every chassis into lstHvm and adds their IPs to the combo in the same order, so the
 * combo index picks the HVM. Changing the selection reloads the grid. Apply copies every filled
 * row back into path objects, sends the whole list for that HVM and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// HVM毎のマイグレーションパス(移行に使うNICとIPアドレス)を設定する画面
    /// </summary>
    public class FormMigrationPath : Form
    {
        private ComboBox cmbHvm = new ComboBox();
        private DataGridView dgvPath = new DataGridView();
        private Button btnApply = new Button();
        private List<CHvmData> lstHvm = new List<CHvmData>();
        private VirtViewerFunction VFnc = new VirtViewerFunction();

        /// <summary>マイグレーションパスのPCIアドレス文字列を作る</summary>
        public static string MakePCIAddress(CMigraPathData path)
        {
            // A null path gives an empty string instead of calling through null.
            return (path == null) ? "" : path.MakePCIAddress();
        }

        public FormMigrationPath()
        {
            this.Text = "Migration Path Setting";
            this.ClientSize = new Size(760, 380);
            cmbHvm.Dock = DockStyle.Top;
            cmbHvm.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbHvm.SelectedIndexChanged += (s, e) => LoadPath();
            dgvPath.Dock = DockStyle.Fill;
            // The grid's blank new row is how paths are added; SavePath turns each filled-in new
            // row into a new path object.
            dgvPath.AllowUserToAddRows = true;
            foreach (string[] c in new string[][] { new[] { "colName", "Name" }, new[] { "colSeg", "PCI Seg" }, new[] { "colBus", "PCI Bus" },
                new[] { "colDev", "PCI Dev" }, new[] { "colFnc", "PCI Fnc" }, new[] { "colIP", "IP Address" }, new[] { "colMask", "Subnet Mask" }, new[] { "colVlan", "VLAN ID" } })
            {
                dgvPath.Columns.Add(c[0], c[1]);
            }
            btnApply.Text = "Apply";
            btnApply.Dock = DockStyle.Bottom;
            btnApply.Click += (s, e) => SavePath();
            this.Controls.Add(dgvPath);
            this.Controls.Add(btnApply);
            this.Controls.Add(cmbHvm);

            List<CChassisData> lstChassis;
            // A null chassis list, or a null HVM list for one chassis, is skipped, leaving the
            // combo empty or partly filled.
            VFnc.GetChassisList(out lstChassis);
            if (lstChassis != null)
            {
                foreach (CChassisData ccd in lstChassis)
                {
                    List<CHvmData> hvms;
                    VFnc.GetHvmList("", ccd.ID, out hvms);
                    if (hvms != null)
                    {
                        lstHvm.AddRange(hvms);
                    }
                }
            }
            foreach (CHvmData h in lstHvm)
            {
                cmbHvm.Items.Add(h.HvmIP);
            }
            if (cmbHvm.Items.Count > 0)
            {
                // Selecting the first HVM raises SelectedIndexChanged, which loads its paths
                // straight away.
                cmbHvm.SelectedIndex = 0;
            }
        }

        /// <summary>選択HVMのパス一覧を表示する</summary>
        private void LoadPath()
        {
            // The grid is cleared first, so no selection or a null path list leaves it empty.
            dgvPath.Rows.Clear();
            if (cmbHvm.SelectedIndex < 0)
            {
                return;
            }
            List<CMigraPathData> list;
            VFnc.GetMigraPathList(lstHvm[cmbHvm.SelectedIndex].ID, out list);
            if (list == null)
            {
                return;
            }
            foreach (CMigraPathData p in list)
            {
                int idx = dgvPath.Rows.Add(p.Name, p.PCI_Seg, p.PCI_Bus, p.PCI_Dev, p.PCI_Fnc, p.IPAddress, p.SubMask, p.VLanID);
                // Each row keeps its path object in Tag so SavePath updates that object rather
                // than creating a new one; management paths are read-only.
                dgvPath.Rows[idx].Tag = p;
                dgvPath.Rows[idx].ReadOnly = p.isManagePath;
            }
        }

        /// <summary>編集したパス一覧を保存する</summary>
        private void SavePath()
        {
            if (cmbHvm.SelectedIndex < 0)
            {
                return;
            }
            // EndEdit commits a cell that is still being edited; without it, the value just typed
            // would not be read.
            dgvPath.EndEdit();
            List<CMigraPathData> list = new List<CMigraPathData>();
            string hvmId = lstHvm[cmbHvm.SelectedIndex].ID;
            foreach (DataGridViewRow row in dgvPath.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                // Rows without a Tag were added in the grid and get a PathID made for this HVM.
                CMigraPathData p = (row.Tag as CMigraPathData) ?? new CMigraPathData { PathID = CResource.GetInstance.MakeMigraPathID(hvmId) };
                // All eight fields are overwritten from the cells as text, including rows shown
                // read-only.
                p.Name = Cell(row, "colName");
                p.PCI_Seg = Cell(row, "colSeg");
                p.PCI_Bus = Cell(row, "colBus");
                p.PCI_Dev = Cell(row, "colDev");
                p.PCI_Fnc = Cell(row, "colFnc");
                p.IPAddress = Cell(row, "colIP");
                p.SubMask = Cell(row, "colMask");
                p.VLanID = Cell(row, "colVlan");
                list.Add(p);
            }
            // The full list is sent for the HVM with the first row's PathID as the third argument,
            // or an empty string when no rows remain. The result is only logged, and the grid is
            // then reloaded.
            VirtResult ret = CResource.GetInstance.SetMigraPathList(hvmId, list, list.Count > 0 ? list[0].PathID : "");
            VirtLog.OpeTrace(LogLevel.Info, "SetMigraPathList HVM={0} count={1} ret={2}", hvmId, list.Count, ret);
            LoadPath();
        }

        private static string Cell(DataGridViewRow row, string name)
        {
            // A cell with no value reads as an empty string.
            return (row.Cells[name].Value ?? "").ToString();
        }
    }
}
