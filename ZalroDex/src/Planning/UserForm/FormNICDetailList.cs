/*
 * Shows a read-only grid of each server's NIC and disk figures from an IFDetailList, with one row
 * per NIC or disk. The constructor replaces a null list or a null DetailList with empty ones
 * before ShowDetail builds the grid, so ShowDetail can loop over DetailList without checking it
 * for null. Rows are limited to server names found in the "SrvName" column of the supplied server
 * table, ignoring deleted rows. When that table is null, has no such column, or yields no names,
 * every server is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ZalroDex.Planning.Function;

namespace ZalroDex.Planning.UserForm
{
    /// <summary>
    /// サーバ毎のNIC・ディスク使用量一覧
    /// </summary>
    public class FormNICDetailList : Form
    {
        /// <summary>表示・編集したIF使用量</summary>
        public IFDetailList m_ifdtlList;

        private DataTable dtServerList;
        private DataGridView dgvDetail;

        public FormNICDetailList(DataTable dtServerGroupList, IFDetailList ifdtlList)
        {
            dtServerList = dtServerGroupList;
            m_ifdtlList = ifdtlList ?? new IFDetailList();
            if (m_ifdtlList.DetailList == null)
            {
                m_ifdtlList.DetailList = new List<IFDetail>();
            }
            InitializeComponent();
            ShowDetail();
        }

        private void InitializeComponent()
        {
            this.dgvDetail = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            this.dgvDetail.Dock = DockStyle.Fill;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDetail.Columns.Add("colSrvName", "Server");
            this.dgvDetail.Columns.Add("colKind", "Kind");
            this.dgvDetail.Columns.Add("colName", "Name");
            this.dgvDetail.Columns.Add("colSize", "Band/Capacity");
            this.dgvDetail.Columns.Add("colAve", "Average");
            this.dgvDetail.Columns.Add("colMax", "Max");
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.dgvDetail);
            this.Name = "FormNICDetailList";
            this.Text = "NIC / Disk Detail List";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
        }

        // サーバ一覧の順に、各サーバのNIC・ディスクを並べる
        private void ShowDetail()
        {
            dgvDetail.Rows.Clear();
            List<string> names = new List<string>();
            if (dtServerList != null && dtServerList.Columns.Contains("SrvName"))
            {
                foreach (DataRow r in dtServerList.Rows)
                {
                    if (r.RowState != DataRowState.Deleted) names.Add(r["SrvName"].ToString());
                }
            }
            foreach (IFDetail d in m_ifdtlList.DetailList)
            {
                // A detail whose ServerName is not in a non-empty name list gets no rows; for
                // example, names {"A","B"} skip a detail for "C".
                if (names.Count > 0 && !names.Contains(d.ServerName)) continue;
                if (d.NICDetailList != null)
                    foreach (NICDetail n in d.NICDetailList)
                        dgvDetail.Rows.Add(d.ServerName, "NIC", n.NICName, n.NICBand, n.NICUsageAve, n.NICUsageMax);
                if (d.DiskDetailList != null)
                    foreach (DiskDetail k in d.DiskDetailList)
                        dgvDetail.Rows.Add(d.ServerName, "Disk", k.DiskName, k.DiskCapacity, k.DiskUsageAve, k.DiskUsageMax);
            }
        }
    }
}
