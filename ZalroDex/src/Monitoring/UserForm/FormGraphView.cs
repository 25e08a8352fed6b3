/*
 * Shows one HVM's monitoring data as line charts, either live from the collector's table or from
 * one day of logged history. The first constructor gets the display name, log folder and an
 * optional refresh period from the function object. The second takes a folder path and uses that
 * folder's parent as the log root. Both constructors end in InitView, which fills the kind list
 * and then either starts the timer for real time or lists history dates, and picking a date runs
 * LoadHistory. Every redraw goes through DrawChart, and ChartResetFlg makes the next draw drop all
 * series first.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using ZalroDex.Common;
using ZalroDex.Monitoring.Function;
using ZalroDex.Monitoring.Function.VirtFunction;
using MM = ZalroDex.Monitoring.Function.MonitorManage;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// モニタのグラフ画面: リアルタイム (収集中のテーブル)、履歴 (ログフォルダの1日分)、
    /// 履歴ファイル (バックアップフォルダの1日分)
    /// </summary>
    public partial class FormGraphView : Form
    {
        public string HvmIp = "";                       // HVM IPアドレス
        public string HvmName = "";                     // 表示HVM名
        public Form Creator;                            // 開いた画面
        private VirtMonitorFunction MyFnc;
        private ViewMode VMode;
        private string LogPath = "";                    // ログフォルダ (HvmName_HvmIp の親)
        private string HvmLogFolderName = "";           // ログフォルダのHVM名
        private MM.MonitorManage History = null;        // 履歴の読込
        private DataTable ViewDt = null;                // 表示中のテーブル
        private bool ChartResetFlg = true;              // 系列を作り直す

        /// <summary>
        /// リアルタイム / 履歴 (ログフォルダ)
        /// </summary>
        public FormGraphView(string Ip, string Date, ViewMode Mode, VirtMonitorFunction Fnc, string SecMode)
        {
            InitializeComponent();
            this.HvmIp = Ip;
            this.MyFnc = Fnc;
            this.VMode = Mode;
            this.HvmName = Fnc.GetViewHvmName(Ip);
            this.LogPath = Fnc.GetCurrentLogFolder(Ip);
            this.HvmLogFolderName = Fnc.GetLogFolderHvmName(Ip);
            int sec;
            // Only the leading digits of SecMode are used, so "10sec" gives 10 and an interval of
            // 10000 ms. A null value, an empty value, text with no leading digits, or 0 keeps the
            // 5000 ms set in the designer.
            if (int.TryParse(new string((SecMode ?? "").TakeWhile(char.IsDigit).ToArray()), out sec) && sec > 0)
            {
                this.timer1.Interval = sec * 1000;
            }
            InitView(Date);
        }

        /// <summary>
        /// 履歴ファイル (Path は HvmId_HvmIp のフォルダ)
        /// </summary>
        public FormGraphView(string HvmId, string Ip, string ViewIp, string Date, ViewMode Mode, VirtMonitorFunction Fnc, string Path)
        {
            InitializeComponent();
            this.HvmIp = Ip;
            this.MyFnc = Fnc;
            this.VMode = Mode;
            this.HvmName = HvmId;
            this.HvmLogFolderName = HvmId;
            DirectoryInfo di = new DirectoryInfo(Path);
            // The log root is the parent of the given HVM folder. If the path has no parent, for
            // example a drive root, the path itself is used.
            this.LogPath = (di.Parent != null) ? di.Parent.FullName : Path;
            InitView(Date);
        }

        private void InitView(string Date)
        {
            this.lblHvm.Text = HvmName + " [" + HvmIp + "]";
            this.cbKind.Items.AddRange(new object[] { "CPU", "NIC", "HBA", "CPU(Fast)" });
            // Moving the index from -1 to 0 raises cbKind_SelectedIndexChanged. In real time this
            // draws the chart once before the timer starts. In history mode History is still null
            // here, so nothing is drawn yet.
            this.cbKind.SelectedIndex = 0;
            if (VMode == ViewMode.RealTime)
            {
                this.Text = "Real Time View - " + HvmName;
                this.cbDate.Visible = false;
                MonitorStatusUpdate();
                this.timer1.Start();
                return;
            }
            this.Text = "History View - " + HvmName;
            this.lbStatus.Text = LogPath;
            string[] dates = MyFnc.GetHvmHistoryDate(HvmIp, HvmLogFolderName, LogPath);
            this.cbDate.Items.AddRange(dates);
            if (dates.Length > 0)
            {
                // Setting SelectedItem raises cbDate_SelectedIndexChanged, which loads that day.
                // If the requested Date is not in the list, the last entry is used. With no dates,
                // nothing is loaded and the chart stays empty.
                this.cbDate.SelectedItem = dates.Contains(Date) ? Date : dates.Last();
            }
        }

        /// <summary>
        /// Maps the kind index to a mode in the same order as the items added in InitView. Index
        /// -1, when nothing is selected, falls back to CPU.
        /// </summary>
        private MonitorMode SelectedMode()
        {
            switch (cbKind.SelectedIndex)
            {
                case 1: return MonitorMode.NIC;
                case 2: return MonitorMode.HBA;
                case 3: return MonitorMode.CPUFAST;
                default: return MonitorMode.CPU;
            }
        }

        /// <summary>
        /// 収集中のテーブルで描き直す
        /// </summary>
        public void RefreshRealTime()
        {
            // If no collector exists for this IP, the method returns and the chart keeps whatever
            // it last showed.
            MM.MonitorManage mm = MyFnc.GetCollector(HvmIp);
            if (mm == null)
            {
                return;
            }
            ViewDt = mm.getDtRealTime(SelectedMode());
            DrawChart(ViewDt);
        }

        /// <summary>
        /// 1日分の履歴を読み、描く
        /// </summary>
        public void LoadHistory(string Date)
        {
            // A new reader is built for each date. It is kept in History so that changing the kind
            // re-reads its tables without loading the day again.
            History = new MM.MonitorManage(HvmIp, HvmName, HvmLogFolderName, LogPath);
            History.HistoryViewRun(Date);
            ViewDt = History.getDtHistory(SelectedMode());
            ChartResetFlg = true;
            DrawChart(ViewDt);
        }

        /// <summary>
        /// 数値の列を折れ線で描く (横軸は Time)
        /// </summary>
        private void DrawChart(DataTable dt)
        {
            // After a reset all series are removed. Otherwise the existing series are kept and
            // only their points are cleared, so a series whose column has disappeared stays in the
            // legend with no points. Only columns of type double are plotted. Each row's x value
            // comes from its "Time" column, and DBNull is drawn as 0. For example, a table with
            // Time, CPU0 (double) and Name (string) gives one series, "CPU0".
            if (ChartResetFlg)
            {
                chart1.Series.Clear();
                ChartResetFlg = false;
            }
            foreach (Series s in chart1.Series)
            {
                s.Points.Clear();
            }
            // With a null table the series are left empty and the axis format is not updated.
            if (dt == null)
            {
                return;
            }
            foreach (DataColumn col in dt.Columns)
            {
                if (col.DataType != typeof(double))
                {
                    continue;
                }
                Series s = chart1.Series.FindByName(col.ColumnName);
                if (s == null)
                {
                    s = new Series(col.ColumnName);
                    s.ChartType = SeriesChartType.Line;
                    s.XValueType = ChartValueType.DateTime;
                    chart1.Series.Add(s);
                }
                foreach (DataRow row in dt.Rows)
                {
                    s.Points.AddXY((DateTime)row["Time"], row[col] == DBNull.Value ? 0.0 : (double)row[col]);
                }
            }
            // Real time shows only the time of day, while history adds month and day.
            chart1.ChartAreas[0].AxisX.LabelStyle.Format = (VMode == ViewMode.RealTime) ? "HH:mm:ss" : "MM/dd HH:mm";
            chart1.ChartAreas[0].RecalculateAxesScale();
        }

        /// <summary>
        /// グラフの種類・モードが変わった時に系列を作り直させる
        /// </summary>
        public void resetHvmShAndGroupModeFlg()
        {
            // Only sets the flag, so the series are rebuilt on the next DrawChart.
            ChartResetFlg = true;
        }

        /// <summary>
        /// 監視状態の表示
        /// </summary>
        public void MonitorStatusUpdate()
        {
            // The method can be called from a thread other than the UI thread, so in that case it
            // re-invokes itself on the form's thread before touching the label.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(MonitorStatusUpdate));
                return;
            }
            lbStatus.Text = "Status : " + MyFnc.GetMonitorStatus(HvmIp);
        }

        /// <summary>
        /// 閾値超過の表示 (Mode: 1 注意, 2 以上 危険)
        /// </summary>
        public void SetThresholdMessage(string Time, int Mode)
        {
            // A Mode of 2 or more is shown as an error in red. Any lower value, including 0 or a
            // negative number, is shown as a caution in orange.
            lbStatus.Text = "Threshold over : " + Time + ((Mode >= 2) ? " <<ERROR>>" : " <<CAUTION>>");
            lbStatus.ForeColor = (Mode >= 2) ? System.Drawing.Color.Red : System.Drawing.Color.DarkOrange;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                RefreshRealTime();
            }
            catch (Exception ex)
            {
                // The timer is stopped first so that a failing refresh does not open a new error
                // box every interval.
                timer1.Stop();
                VirtLog.ExceptionTrace(ex, "HvmIp:" + HvmIp);
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDate.SelectedItem == null)
            {
                return;
            }
            // The finally block restores the cursor even when loading throws.
            this.UseWaitCursor = true;
            try
            {
                LoadHistory(cbDate.SelectedItem.ToString());
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        private void cbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new kind has different columns, so the series are rebuilt. In history mode this
            // reuses the loaded day; before any day is loaded, it does nothing.
            ChartResetFlg = true;
            if (VMode == ViewMode.RealTime)
            {
                RefreshRealTime();
            }
            else if (History != null)
            {
                ViewDt = History.getDtHistory(SelectedMode());
                DrawChart(ViewDt);
            }
        }

        /// <summary>
        /// 詳細画面 (CPU毎)
        /// </summary>
        private void btDetail_Click(object sender, EventArgs e)
        {
            // Does nothing when no table is shown or the table has no rows.
            if (ViewDt == null || ViewDt.Rows.Count == 0)
            {
                return;
            }
            FormMonitorSubScreen sub;
            if (VMode == ViewMode.RealTime)
            {
                sub = new FormMonitorSubScreen(HvmIp, HvmName, MyFnc);
            }
            else
            {
                // History mode also passes the index of the last row, for example 287 for a table
                // of 288 rows.
                sub = new FormMonitorSubScreen(HvmIp, HvmName, MyFnc, ViewDt.Rows.Count - 1);
            }
            // The folder, the per-CPU mode, the table and the scroll bar setting are all given
            // before the window is shown, and drawing is called after Show.
            sub.SettingTargetPath(MM.MonitorManage.GetHvmFolderPath(HvmIp, HvmLogFolderName, LogPath));
            sub.SettingViewMode(VirtComConst.EachCpuMode.EachCpu);
            sub.SetDataTable(ViewDt);
            sub.SettingScrollBar(VMode == ViewMode.RealTime);
            sub.Show(this);
            sub.DrawChartWithDT();
        }

        private void FormGraphView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped before the creator is notified, so no refresh runs on a closed
            // form.
            timer1.Stop();
            NotifyCreatorClosed();
        }

        /// <summary>開いた画面の一覧から外す (FormGraphView.Creator.cs)</summary>
        partial void NotifyCreatorClosed();
    }
}
