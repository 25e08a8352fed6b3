/*
 * Shows a sizing result table in a read-only grid, with a one-line summary of the sizing condition
 * above it. Both constructors end in the LoadSizingResult(DataTable, SizingCondition) overload,
 * which stores the table and condition, binds the grid and builds the label text. The DataSet
 * overload takes the result from the "DtSizingResult" table and the condition from the first row
 * of "DtSzCondCom". It keeps the default condition values when that table is missing or empty.
 * GetResult returns the table currently bound to the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Planning.Function;

namespace ZalroDex.Planning.UserForm
{
    /// <summary>
    /// サイジング結果画面（移行先ブレード・LPAR毎の割付結果）
    /// </summary>
    public class FormSizingResult : Form
    {
        /// <summary>
        /// グリッドのマウス押下位置（ドラッグ開始判定用）
        /// </summary>
        public struct MouseInfoForDGV
        {
            public MouseEventArgs MouseInformation;
            public DataGridView.HitTestInfo info;
        }

        private FormMain fmain;
        private SizingCondition condition;
        private DataTable dtResult;
        private DataGridView dgvResult;
        private Label lblCondition;

        /// <summary>結果グラフ画面</summary>
        public FormSizingResultChart frmSzgResChart;

        public FormSizingResult(FormMain owner, SizingCondition cond, DataTable result)
        {
            fmain = owner;
            InitializeComponent();
            LoadSizingResult(result, cond);
        }

        public FormSizingResult(FormMain owner, DataSet dsResult)
        {
            fmain = owner;
            InitializeComponent();
            LoadSizingResult(dsResult);
        }

        private void InitializeComponent()
        {
            this.dgvResult = new DataGridView();
            this.lblCondition = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            this.lblCondition.Dock = DockStyle.Top;
            this.lblCondition.Height = 24;
            this.lblCondition.Name = "lblCondition";
            this.dgvResult.Dock = DockStyle.Fill;
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.lblCondition);
            this.Name = "FormSizingResult";
            this.Text = "Sizing Result";
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 結果の表示（保存されていた結果と条件）
        /// </summary>
        public void LoadSizingResult(DataTable result, SizingCondition cond)
        {
            condition = cond;
            // A null result is replaced by an empty table, so the grid binds to it and GetResult
            // returns it instead of null.
            dtResult = result ?? new DataTable("DtSizingResult");
            dgvResult.DataSource = dtResult;
            lblCondition.Text = "Project: " + cond.SizingActionName + "  Destination: " + cond.DestinationBladeName
                + "  CPU: " + cond.CPUName + " x " + cond.NumofCPU;
        }

        /// <summary>
        /// 結果の表示（適合化の結果）
        /// </summary>
        public void LoadSizingResult(DataSet dsResult)
        {
            SizingCondition cond = new SizingCondition();
            // Looking up a missing table by name gives null, and the other overload then turns
            // that null into an empty table.
            DataTable dt = (dsResult != null) ? dsResult.Tables["DtSizingResult"] : null;
            if (dsResult != null && dsResult.Tables.Contains("DtSzCondCom") && dsResult.Tables["DtSzCondCom"].Rows.Count > 0)
            {
                DataRow r = dsResult.Tables["DtSzCondCom"].Rows[0];
                cond.SizingActionName = r["SzName"].ToString();
                cond.DestinationBladeName = r["DesSrvName"].ToString();
                cond.CPUName = r["CpuName"].ToString();
                // Any CpuSockNum value that is not boxed as an int, such as DBNull or a long,
                // gives 0 sockets.
                cond.NumofCPU = (r["CpuSockNum"] is int) ? (int)r["CpuSockNum"] : 0;
            }
            LoadSizingResult(dt, cond);
        }

        /// <summary>
        /// 表示中の結果
        /// </summary>
        public DataTable GetResult()
        {
            return dtResult;
        }
    }
}
