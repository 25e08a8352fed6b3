/*
 * Shows the data behind a chart as a grid, either row by row or as one Max/Ave line per series
 * column. The constructor stores the title and the RawData choice, then calls Update, which picks
 * the path from RawData. MaxAverage rebuilds the whole grid on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// グラフのデータを表で見る画面
    /// </summary>
    public partial class FormViewTable : Form
    {
        public string ChartTitle = "";                  // 開いたグラフの名前
        public ViewMode VMode = ViewMode.History;       // リアルタイムなら最新10行だけ
        /// <summary>
        /// Fixed when the form is built; Update reads it on every redraw to pick the grid layout.
        /// </summary>
        private bool RawData = true;                    // 生データ / 最大・平均

        public FormViewTable(string Title, DataTable Dt, List<string> SerList, bool rawData)
        {
            InitializeComponent();
            this.ChartTitle = Title;
            // This must be set before Update runs, because Update reads it.
            this.RawData = rawData;
            this.Text = Title;
            this.Update(Dt, SerList);
        }

        /// <summary>
        /// 表を描き直す
        /// </summary>
        public void Update(DataTable Dt, List<string> SerList)
        {
            // A null table leaves the grid exactly as it was.
            if (Dt == null)
            {
                return;
            }
            if (RawData)
            {
                ConvertRawDataCPU(Dt, SerList);
            }
            else
            {
                MaxAverage(Dt, SerList);
            }
        }

        /// <summary>
        /// 系列列の最大・平均
        /// </summary>
        private void MaxAverage(DataTable Dt, List<string> SerList)
        {
            dgvTable.Columns.Clear();
            dgvTable.Rows.Clear();
            dgvTable.Columns.Add("Item", "Item");
            dgvTable.Columns.Add("Max", "Max");
            dgvTable.Columns.Add("Ave", "Ave");
            foreach (DataColumn col in Dt.Columns)
            {
                // Only double columns are summarized. An empty SerList keeps every one of them;
                // otherwise only the listed column names are kept.
                if (col.DataType != typeof(double) || (SerList.Count > 0 && !SerList.Contains(col.ColumnName)))
                {
                    continue;
                }
                // DBNull cells are skipped. For example, 1.0, DBNull and 3.0 give Max 3.00 and Ave
                // 2.00.
                double[] values = Dt.Rows.Cast<DataRow>().Where(r => r[col] != DBNull.Value).Select(r => (double)r[col]).ToArray();
                // A column with no non-null values gets no row, and Max or Average never sees an
                // empty sequence.
                if (values.Length == 0)
                {
                    continue;
                }
                dgvTable.Rows.Add(col.ColumnName, values.Max().ToString("0.00"), values.Average().ToString("0.00"));
            }
        }
    }
}
