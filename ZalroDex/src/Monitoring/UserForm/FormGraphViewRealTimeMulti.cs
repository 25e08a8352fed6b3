/*
 * Charts live CPU data for several HVMs in one chart control, with one chart area per HVM named by
 * its IP. The constructor builds the areas, draws once and starts the timer, and each tick calls
 * RefreshRealTime again. ChartResetFlg makes the next refresh remove every series before
 * redrawing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using ZalroDex.Common;
using ZalroDex.Monitoring.Function;
using ZalroDex.Monitoring.Function.VirtFunction;
using MM = ZalroDex.Monitoring.Function.MonitorManage;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// 複数HVMのリアルタイムグラフ (HVM毎に一つのグラフ領域)
    /// </summary>
    public partial class FormGraphViewRealTimeMulti : Form
    {
        public Form Creator;                            // 開いた画面
        /// <summary>
        /// The IP at index 1 names the HVM's chart area and prefixes its series names.
        /// </summary>
        private string[][] Hvm;                         // {HVM名, HVM IP}
        private VirtMonitorFunction MyFnc;
        private bool ChartResetFlg = true;              // 系列を作り直す

        public FormGraphViewRealTimeMulti(Form Creator, string[][] HvmList, VirtMonitorFunction Fnc)
        {
            InitializeComponent();
            this.Creator = Creator;
            this.Hvm = HvmList;
            this.MyFnc = Fnc;
            chart1.ChartAreas.Clear();
            foreach (string[] h in Hvm)
            {
                ChartArea area = new ChartArea(h[1]);
                area.AxisX.Title = h[0] + " [" + h[1] + "]";
                area.AxisX.LabelStyle.Format = "HH:mm:ss";
                chart1.ChartAreas.Add(area);
            }
            RefreshRealTime();
            timer1.Start();
        }

        /// <summary>
        /// 収集中の各HVMのCPUテーブルで描き直す
        /// </summary>
        public void RefreshRealTime()
        {
            if (ChartResetFlg)
            {
                chart1.Series.Clear();
                ChartResetFlg = false;
            }
            foreach (string[] h in Hvm)
            {
                MM.MonitorManage mm = MyFnc.GetCollector(h[1]);
                // An HVM without a collector is skipped, so any series it already has keep their
                // points from the last refresh.
                if (mm == null)
                {
                    continue;
                }
                DataTable dt = mm.getDtRealTime(MonitorMode.CPU);
                foreach (DataColumn col in dt.Columns)
                {
                    if (col.DataType != typeof(double))
                    {
                        continue;
                    }
                    // The IP prefix keeps equal column names from different HVMs apart; for
                    // example, IP "A" and column "CPU0" give series "A CPU0".
                    string name = h[1] + " " + col.ColumnName;
                    Series s = chart1.Series.FindByName(name);
                    if (s == null)
                    {
                        s = new Series(name);
                        s.ChartType = SeriesChartType.Line;
                        s.XValueType = ChartValueType.DateTime;
                        // This places the series in the chart area that the constructor created
                        // for the same IP.
                        s.ChartArea = h[1];
                        chart1.Series.Add(s);
                    }
                    // All points are replaced on each refresh, so the series always shows the
                    // collector's whole current table. DBNull values are drawn as 0.
                    s.Points.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        s.Points.AddXY((DateTime)row["Time"], row[col] == DBNull.Value ? 0.0 : (double)row[col]);
                    }
                }
            }
        }

        /// <summary>
        /// グラフのモードが変わった時に系列を作り直させる
        /// </summary>
        public void resetHvmShAndGroupModeFlg()
        {
            ChartResetFlg = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                RefreshRealTime();
            }
            catch (Exception ex)
            {
                // The timer is stopped so that a failing refresh opens only one error box.
                timer1.Stop();
                VirtLog.ExceptionTrace(ex, "");
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormGraphViewRealTimeMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped before the creator is notified, so no tick runs after the form
            // closes.
            timer1.Stop();
            NotifyCreatorClosed();
        }

        /// <summary>開いた画面の一覧から外す (FormGraphViewRealTimeMulti.Creator.cs)</summary>
        partial void NotifyCreatorClosed();
    }
}
