/*
 * Shows sizing results as a horizontal bar chart drawn by hand on a panel, and lets the user
 * export a report. The constructor builds the controls and then passes the result table to
 * LoadSizingResut. LoadSizingResut turns each row into a labelled bar, stores it in the bar list
 * and invalidates the panel. The panel's Paint handler reads that list and scales every bar
 * against the largest value. The Report button sends a chosen folder to the owning FormMain's
 * OutputReport and shows the result it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using ZalroDex.Common;

namespace ZalroDex.Planning.UserForm
{
    /// <summary>
    /// サイジング結果グラフ（LPAR毎のCPU使用コア数、ブレード毎の合計）とレポート出力
    /// グラフは棒グラフとして自前で描く（Mono の DataVisualization.Charting は未実装のため Chart は使わない）。
    /// </summary>
    public class FormSizingResultChart : Form
    {
        /// <summary>結果画面</summary>
        public FormSizingResult frmSizingResult;

        private Panel pnlChart;
        private ToolStrip toolStrip1;
        private ToolStripButton btnReport;
        private DataTable dtResult;

        /// <summary>描画する棒（ラベル, 値, LPARか）</summary>
        private List<Tuple<string, double, bool>> bars = new List<Tuple<string, double, bool>>();

        /// <summary>
        /// The order matters. InitializeComponent must run before LoadSizingResut, because
        /// LoadSizingResut ends with pnlChart.Invalidate(), which would throw while pnlChart is
        /// still null.
        /// </summary>
        public FormSizingResultChart(DataTable result)
        {
            InitializeComponent();
            LoadSizingResut(result);
        }

        private void InitializeComponent()
        {
            this.pnlChart = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.btnReport = new ToolStripButton();
            this.SuspendLayout();
            this.btnReport.Name = "btnReport";
            this.btnReport.Text = "Report";
            this.btnReport.Click += new EventHandler(this.btnReport_Click);
            this.toolStrip1.Items.Add(this.btnReport);
            this.pnlChart.Dock = DockStyle.Fill;
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.BackColor = Color.White;
            this.pnlChart.AutoScroll = true;
            this.pnlChart.Paint += new PaintEventHandler(this.pnlChart_Paint);
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormSizingResultChart";
            this.Text = "Sizing Result Chart";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// グラフの作成（DataType 1:LPAR の CpuUsage をサーバ毎、2:合計 をブレード毎）
        /// </summary>
        public void LoadSizingResut(DataTable result)
        {
            dtResult = result;
            bars.Clear();
            // A null table, or one without a DataType column, gives no bars. The panel is still
            // invalidated, so bars from an earlier load disappear.
            if (result != null && result.Columns.Contains("DataType"))
            {
                foreach (DataRow r in result.Rows)
                {
                    // CpuUsage and the blade label are read before DataType is checked. A row
                    // whose DataType is neither 1 nor 2 is skipped, but a DBNull CpuUsage on such
                    // a row still throws.
                    int type = Convert.ToInt32(r["DataType"]);
                    double usage = Convert.ToDouble(r["CpuUsage"]);
                    // For example, ChassisNo 1 and BladeNo 3 give "Chassis1-Blade3". A type-1 row
                    // adds its SrvName in front, and a type-2 row adds " Total" after.
                    string blade = "Chassis" + r["ChassisNo"] + "-Blade" + r["BladeNo"];
                    if (type == 1)
                    {
                        bars.Add(Tuple.Create(r["SrvName"] + " (" + blade + ")", usage, true));
                    }
                    else if (type == 2)
                    {
                        bars.Add(Tuple.Create(blade + " Total", usage, false));
                    }
                }
            }
            pnlChart.Invalidate();
        }

        // 横棒グラフ（値はCPUコア数）
        private void pnlChart_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // max starts at 1, not 0. An empty or all-zero list never divides by zero, and values
            // below 1 are drawn against a scale of 1 rather than stretched to full width.
            double max = 1;
            foreach (var b in bars) max = Math.Max(max, b.Item2);
            int labelW = 260, rowH = 22, y = 10;
            // At the initial client width of 800, the longest bar gets 800 - 260 - 80 = 460
            // pixels. A narrow panel still keeps at least 50 pixels for bars.
            float width = Math.Max(50, pnlChart.ClientSize.Width - labelW - 80);
            foreach (var b in bars)
            {
                g.DrawString(b.Item1, this.Font, Brushes.Black, 5, y + 3);
                // For example, usage 2.5 with max 5 and width 460 gives a 230-pixel bar. The value
                // text is drawn 5 pixels past the bar's end.
                float w = (float)(b.Item2 / max * width);
                // LPAR bars are steel blue and blade totals orange. Each bar is rowH - 6 = 16
                // pixels tall, leaving a 6-pixel gap before the next row.
                g.FillRectangle(b.Item3 ? Brushes.SteelBlue : Brushes.Orange, labelW, y, w, rowH - 6);
                g.DrawString(b.Item2.ToString("0.00"), this.Font, Brushes.Black, labelW + w + 5, y + 3);
                y += rowH;
            }
        }

        // レポート出力（保存先フォルダを選んでメイン画面のレポート出力を呼ぶ）
        private void btnReport_Click(object sender, EventArgs e)
        {
            try
            {
                // The export works only when this form's Owner is a FormMain. Otherwise the click
                // returns silently, without any message.
                FormMain fm = this.Owner as FormMain;
                if (fm == null)
                {
                    return;
                }
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // An empty Chart array is passed by reference, so OutputReport gets no chart
                    // images from this form.
                    Chart[] charts = new Chart[0];
                    VirtResult ret = fm.OutputReport(dlg.SelectedPath, ref charts);
                    MessageBox.Show(ret == VirtResult.SUCCESS ? "Report Success" : "Report Failure (" + ret + ")", this.Text);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or the export is only logged, and the user sees no
                // message.
                VirtLog.ExceptionTrace(ex);
            }
        }
    }
}
