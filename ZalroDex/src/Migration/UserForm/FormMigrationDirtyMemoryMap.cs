/*
 * Shows a read-only grid that fills the window and displays a copy of a dirty-memory-map table for
 * one HVM and LPAR. The constructor stores the HVM address and LPAR number and puts them in the
 * title. Update(DataTable) rebinds the grid to a fresh copy, and it is an overload beside the
 * inherited parameterless Control.Update.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// マイグレーションモニタのダーティメモリマップ表を表示する画面
    /// </summary>
    public class FormMigrationDirtyMemoryMap : Form
    {
        private DataGridView dgvMap = new DataGridView();

        /// <summary>この画面を開いたモニタ画面</summary>
        public Form Creator = null;
        /// <summary>対象HVMのIPアドレス</summary>
        public string HvmIp;
        /// <summary>対象LPAR番号</summary>
        public int LparNo;

        public FormMigrationDirtyMemoryMap(string HvmIp, int LparNo, DataTable ViewDtMap)
        {
            this.HvmIp = HvmIp;
            this.LparNo = LparNo;
            // With LparNo 3, the title ends in "LPAR3", since no space is added before the number.
            this.Text = "Dirty Memory Map - HVM " + HvmIp + " LPAR" + LparNo;
            this.ClientSize = new Size(600, 400);
            dgvMap.Dock = DockStyle.Fill;
            dgvMap.ReadOnly = true;
            dgvMap.AllowUserToAddRows = false;
            // The grid shows a copy, so later edits to the caller's table appear only after Update
            // is called. A null table shows as an empty grid.
            dgvMap.DataSource = (ViewDtMap != null) ? ViewDtMap.Copy() : new DataTable();
            this.Controls.Add(dgvMap);
        }

        /// <summary>表示するマップ表を更新する</summary>
        public void Update(DataTable ViewDtMap)
        {
            dgvMap.DataSource = (ViewDtMap != null) ? ViewDtMap.Copy() : new DataTable();
        }
    }
}
