/*
 * Shows a list of CReportRecordData records in a read-only grid and can write the same list to a
 * CSV file. Both columns and cells come from reflection: each public string field of a record
 * becomes one column, and the header set is taken from the first record only. The constructor
 * builds the controls and then fills columns and rows. The export button asks for a path and calls
 * ExportCSV, which reuses the same field lists, so the file and the grid share one column order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Common.Report;

namespace ZalroDex.Configuration.EasyStart
{
    /// <summary>
    /// HVM構成の比較表示（設定前・計画・設定後）
    /// </summary>
    public class FormCompareConfig : Form
    {
        private DataGridView dgvCompare;
        private Button btExport;
        private Button btClose;

        /// <summary>表示中の比較一覧</summary>
        public List<CReportRecordData> CompareConfigList { get; private set; }

        /// <summary>対象HVMのIPアドレス</summary>
        public string HvmIp { get; private set; }

        public FormCompareConfig(List<CReportRecordData> CompList, CHvmConfCompareData.ViewType Type, string InputFilename, string HvmIp)
        {
            // A null list becomes an empty one, so Columns and the row loop never dereference
            // null; with no records the grid gets no columns and no rows.
            this.CompareConfigList = CompList ?? new List<CReportRecordData>();
            this.HvmIp = HvmIp;

            this.dgvCompare = new DataGridView();
            this.btExport = new Button();
            this.btClose = new Button();
            this.SuspendLayout();
            this.dgvCompare.AllowUserToAddRows = false;
            this.dgvCompare.AllowUserToDeleteRows = false;
            this.dgvCompare.ReadOnly = true;
            this.dgvCompare.RowHeadersVisible = false;
            this.dgvCompare.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvCompare.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvCompare.Location = new System.Drawing.Point(12, 12);
            this.dgvCompare.Size = new System.Drawing.Size(560, 380);
            this.btExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btExport.Location = new System.Drawing.Point(406, 400);
            this.btExport.Size = new System.Drawing.Size(85, 23);
            this.btExport.Text = "Export CSV";
            this.btExport.Click += new EventHandler(this.btExport_Click);
            this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(497, 400);
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.Text = "Close";
            this.btClose.Click += (s, e) => this.Close();
            this.ClientSize = new System.Drawing.Size(584, 435);
            this.Controls.Add(this.dgvCompare);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btClose);
            this.Name = "FormCompareConfig";
            this.Text = "Compare Config - " + InputFilename + " (" + HvmIp + ")";
            this.ResumeLayout(false);

            // Columns must exist before rows, because Rows.Add(object[]) fills cells by column
            // position and a DataGridView with no columns refuses new rows.
            foreach (string col in Columns())
            {
                this.dgvCompare.Columns.Add(col, col);
            }
            foreach (CReportRecordData r in this.CompareConfigList)
            {
                List<object> vals = new List<object>();
                // Cells line up with the headers only when every record has the same runtime type
                // as the first one, since both lists come from Fields and follow the order
                // GetFields returns.
                foreach (FieldInfo f in Fields(r))
                {
                    vals.Add(f.GetValue(r));
                }
                this.dgvCompare.Rows.Add(vals.ToArray());
            }
        }

        /// <summary>
        /// GetFields() with no binding flags returns public fields only; of these, only fields
        /// declared as string are kept, so properties and fields of other types never show.
        /// Example: a record with public string A, int B and string C yields [A, C].
        /// </summary>
        private static List<FieldInfo> Fields(CReportRecordData r)
        {
            List<FieldInfo> list = new List<FieldInfo>();
            foreach (FieldInfo f in r.GetType().GetFields())
            {
                if (f.FieldType == typeof(string)) list.Add(f);
            }
            return list;
        }

        private List<string> Columns()
        {
            List<string> cols = new List<string>();
            // With an empty list no headers are made; ExportCSV then writes an empty first line
            // followed by no rows.
            if (this.CompareConfigList.Count > 0)
            {
                foreach (FieldInfo f in Fields(this.CompareConfigList[0])) cols.Add(f.Name);
            }
            return cols;
        }

        /// <summary>
        /// 比較一覧をCSVに出力する
        /// </summary>
        public void ExportCSV(string Path)
        {
            // The file is overwritten rather than appended to, and it is written in Shift-JIS.
            using (StreamWriter sw = new StreamWriter(Path, false, Encoding.GetEncoding("SHIFT-JIS")))
            {
                // Header names are written as they are, without quotes, while each value below is
                // quoted.
                sw.WriteLine(string.Join(",", Columns().ToArray()));
                foreach (CReportRecordData r in this.CompareConfigList)
                {
                    List<string> vals = new List<string>();
                    foreach (FieldInfo f in Fields(r))
                    {
                        // Each value is wrapped in double quotes with inner quotes doubled, so
                        // commas and line breaks stay inside one field; null becomes an empty
                        // quoted field. Example: He said "hi" is written as "He said ""hi""".
                        vals.Add("\"" + ((string)f.GetValue(r) ?? "").Replace("\"", "\"\"") + "\"");
                    }
                    sw.WriteLine(string.Join(",", vals.ToArray()));
                }
            }
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV (*.csv)|*.csv";
                // Only an OK result writes the file and logs the chosen path; Cancel leaves
                // everything as it is.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ExportCSV(dlg.FileName);
                    VirtLog.OpeTrace(LogLevel.Info, "[{0}] Export CSV {1}", this.Name, dlg.FileName);
                }
            }
        }
    }
}
