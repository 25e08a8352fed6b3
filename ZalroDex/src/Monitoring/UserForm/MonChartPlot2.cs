/*
 * Wraps a Windows Forms Chart so that it plots time-stamped values in a window that scrolls as new
 * points arrive. The constructor styles the first chart area, and also the second one when CpuMode
 * is true. Series are then created by SetLparSeries or AddLparSeries, and AddValue appends points
 * and slides the X axis so it spans Xwide seconds up to the newest time. Xwide and chartType are
 * shared state: SetXwide changes the window used by later AddValue calls, and ChangeSeriesStyle
 * sets the type for later AddLparSeries calls and applies it to existing series. The setters
 * return 0 on success and rethrow chart exceptions; only AddValue by index returns -1.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

using Microsoft.VisualBasic.Devices;
using System.Management;

using System.Drawing;

namespace ZalroDex.Monitoring.UserForm
{   
    class VirtMonGraphConst
    {
        /// <summary>
        /// Static colours whose alpha of 80 or 90 out of 255 makes them partly transparent over the
        /// plot.
        /// </summary>
        public static Color insuffColor = Color.FromArgb(80, 255, 0, 0);
        public static Color ValueLabelColor = Color.DarkMagenta;
        public static Color ErrorColor = Color.FromArgb(90, Color.DarkOrange);
        public static Color CautionColor = Color.FromArgb(90, Color.Yellow);
    }


    class VirtHvmMonChartControl
    {
        /// <summary>
        /// The chart given to the constructor; every method acts on it, and most touch only
        /// ChartAreas[0].
        /// </summary>
        Chart BaseChart;
        /// <summary>
        /// Width of the visible X window in seconds, read by AddValue each time it moves the axis.
        /// </summary>
        private double Xwide = 20;
        /// <summary>
        /// Chart type given to series created by AddLparSeries; ChangeSeriesStyle updates it.
        /// </summary>
        private SeriesChartType chartType = SeriesChartType.StackedArea;

        /// <summary>
        /// The chart must already have ChartAreas[0], and also ChartAreas[1] when CpuMode is true,
        /// or the indexing throws.
        /// </summary>
        public VirtHvmMonChartControl(Chart chart,bool CpuMode)
        {
            BaseChart = chart;

            BaseChart.Palette = ChartColorPalette.BrightPastel;

            // AddValue stores X values as OLE Automation dates, so a seconds interval and the
            // HH:mm:ss format give clock-time labels.
            BaseChart.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Seconds;

            BaseChart.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";

            BaseChart.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;

            BaseChart.ChartAreas[0].AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;

            // The Y range starts at 0..100 until SetYMinimum or SetYMaximum change it, and those
            // affect area 0 only.
            BaseChart.ChartAreas[0].AxisY.Maximum = 100;

            BaseChart.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 16.0F);


            BaseChart.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;

            BaseChart.BackColor = System.Drawing.Color.LightBlue;
            BaseChart.BackGradientStyle = GradientStyle.TopBottom;

            System.Windows.Forms.DataVisualization.Charting.Cursor myCursorY = null;

            // The dash-dot red Y cursor line is styled only for area 0; area 1 keeps its default
            // cursor line.
            myCursorY = BaseChart.ChartAreas[0].CursorY;

            myCursorY.LineWidth = 2;

            myCursorY.LineDashStyle = ChartDashStyle.DashDot;

            myCursorY.LineColor = Color.Red;

            myCursorY.SelectionColor = Color.Yellow;

            BaseChart.ChartAreas[0].CursorX.IntervalType = DateTimeIntervalType.Seconds;

            BaseChart.ChartAreas[0].CursorX.IntervalType = DateTimeIntervalType.Auto;

            BaseChart.ChartAreas[0].CursorX.SelectionColor = Color.Yellow;

            // Zoomable axes plus cursor auto-scroll let the user drag out a selection to zoom and
            // then scroll the view.
            BaseChart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;

            BaseChart.ChartAreas[0].AxisY.ScaleView.Zoomable = true;

            BaseChart.ChartAreas[0].CursorX.AutoScroll = true;

            BaseChart.ChartAreas[0].CursorY.AutoScroll = true;

            // The second area gets the same axis and cursor setup; the background colour and
            // gradient set above apply to the whole chart.
            if(CpuMode ==true)
            {
                BaseChart.ChartAreas[1].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Seconds;

                BaseChart.ChartAreas[1].AxisX.LabelStyle.Format = "HH:mm:ss";

                BaseChart.ChartAreas[1].AxisX.LabelStyle.IsEndLabelVisible = false;

                BaseChart.ChartAreas[1].AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;

                BaseChart.ChartAreas[1].AxisY.Maximum = 100;

                BaseChart.ChartAreas[1].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 16.0F);


                BaseChart.ChartAreas[1].BorderDashStyle = ChartDashStyle.Solid;

                BaseChart.ChartAreas[1].CursorX.IntervalType = DateTimeIntervalType.Seconds;

                BaseChart.ChartAreas[1].CursorX.IntervalType = DateTimeIntervalType.Auto;

                BaseChart.ChartAreas[1].CursorX.SelectionColor = Color.Yellow;

                BaseChart.ChartAreas[1].AxisX.ScaleView.Zoomable = true;

                BaseChart.ChartAreas[1].AxisY.ScaleView.Zoomable = true;

                BaseChart.ChartAreas[1].CursorX.AutoScroll = true;

                BaseChart.ChartAreas[1].CursorY.AutoScroll = true;
            }
        }

        /// <summary>
        /// Replaces all series with one per given name, copying the chart type of the current first
        /// series. At least one series must already exist, or Series[0] throws before Clear runs
        /// and the chart is left unchanged. A duplicate name makes Add throw, leaving only the
        /// series added before it. Unlike AddLparSeries, it assigns no chart area or legend.
        /// </summary>
        public int SetLparSeries(string[] SeriesName)
        {
            int SerNum = SeriesName.Length;

            int ret, i;

            try
            {
                // The type is read first because Clear removes the series it comes from.
                SeriesChartType temp = BaseChart.Series[0].ChartType;
                BaseChart.Series.Clear();

                for (i = 0; i < SerNum; i++)
                {
                    Series myseries = new Series(SeriesName[i]);

                    myseries.ChartType = temp;

                    BaseChart.Series.Add(myseries);
                }

                ret = 0;
            }
            catch (Exception syserr)
            {
                throw syserr;
            }

            return ret;
        }

        public void ClearLparSeries()
        {
            BaseChart.Series.Clear();
        }

        /// <summary>
        /// Appends one series using the current chartType and binds it to the first chart area and
        /// the first legend, so the chart needs at least one legend.
        /// </summary>
        public int AddLparSeries(string SeriesName)
        {
            int ret;

            try
            {
                Series myseries = new Series(SeriesName);
                myseries.ChartType = chartType;

                myseries.ChartArea = BaseChart.ChartAreas[0].Name;

                myseries.Legend = BaseChart.Legends[0].Name;
                
                BaseChart.Series.Add(myseries);

                ret = 0;
            }
            catch (Exception syserr)
            {
                throw syserr;
            }

            return ret;
        }

        /// <summary>
        /// Only stores the width. The axis keeps its current range until the next AddValue call
        /// that moves it.
        /// </summary>
        public int SetXwide(double wideVal)
        {
            int ret;

            Xwide = wideVal;

            ret = 0;

            return ret;
        }

        public int SetYMinimum(double YminVal)
        {
            int ret;

            try
            {
                BaseChart.ChartAreas[0].AxisY.Minimum = YminVal;
                ret = 0;
            }

            catch (Exception syserr)
            {
                throw syserr;
            }
            return ret;
        }

        public int SetYMaximum(double YmaxVal)
        {
            int ret;

            try
            {
                BaseChart.ChartAreas[0].AxisY.Maximum = YmaxVal;
                ret = 0;
            }

            catch (Exception syserr)
            {
                throw syserr;
            }
            return ret;
        }

        public int SetXInterval(double XInterVal)
        {
            int ret;

            try
            {
                BaseChart.ChartAreas[0].AxisX.Interval = XInterVal;
                ret = 0;
            }

            catch (Exception syserr)
            {
                throw syserr;
            }
            return ret;
        }

        public int SetYInterval(double YInterVal)
        {
            int ret;

            try
            {
                BaseChart.ChartAreas[0].AxisY.Interval = YInterVal;
                ret = 0;
            }

            catch (Exception syserr)
            {
                throw syserr;
            }
            return ret;
        }
        
        /// <summary>
        /// Trace with Xwide 20: the first point at 10:00:00 sets the axis to 10:00:00..10:00:20. A
        /// point at 10:00:20 reaches the maximum, so the window becomes 10:00:01..10:00:20, because
        /// the minimum is X minus 19 seconds. A missing series name makes the lookup throw.
        /// </summary>
        public int AddValue(string SeriesName, DateTime Xvalue, double Yvalue)
        {
            int ret;

            try
            {
                if (BaseChart.Series[SeriesName].Points.Count > 0)
                {
                    BaseChart.Series[SeriesName].Points.AddXY(Xvalue, Yvalue);

                    // The axis limits are doubles, so the new time is compared in OLE Automation
                    // date form.
                    if (BaseChart.ChartAreas[0].AxisX.Maximum <= Xvalue.ToOADate())
                    {
                        BaseChart.ChartAreas[0].AxisX.Minimum = Xvalue.AddSeconds(-Xwide + 1).ToOADate();
                        BaseChart.ChartAreas[0].AxisX.Maximum = Xvalue.ToOADate();
                        // The second point is tested rather than the first, so one point left of
                        // the window can remain and the plot still reaches the left edge. At most
                        // one old point is dropped per call, and only from this series, although
                        // the axis is shared.
                        if (BaseChart.Series[SeriesName].Points.Count > 1 && BaseChart.Series[SeriesName].Points[1].XValue < BaseChart.ChartAreas[0].AxisX.Minimum)
                        {
                            BaseChart.Series[SeriesName].Points.RemoveAt(0);
                            BaseChart.ChartAreas[0].InnerPlotPosition.Auto = false;
                        }
                    }
                }
                else
                {
                    // The first point of any series resets the shared axis to start at that time
                    // and span Xwide seconds ahead. This also moves the window for series that
                    // already hold points.
                    BaseChart.Series[SeriesName].Points.AddXY(Xvalue, Yvalue);
                    BaseChart.ChartAreas[0].AxisX.Minimum = Xvalue.ToOADate();
                    BaseChart.ChartAreas[0].AxisX.Maximum = Xvalue.AddSeconds(Xwide).ToOADate();
                }

                ret = 0;
            }
            catch (Exception syserr)
            {
                throw syserr;
            }

            return ret;
        }
        
        /// <summary>
        /// An out-of-range index returns -1 instead of throwing, and a valid index forwards to the
        /// name-based overload.
        /// </summary>
        public int AddValue(int SeriesNum, DateTime Xvalue, double Yvalue)
        {
            int ret;

            if (SeriesNum >= 0 && BaseChart.Series.Count > SeriesNum)
            {
                string SeriesName = BaseChart.Series[SeriesNum].Name.ToString();
                ret = AddValue(SeriesName, Xvalue, Yvalue);
            }
            else
            {
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Switches value labels on or off for one named series; an unknown name makes the lookup
        /// throw.
        /// </summary>
        public int showValue(string SeriesName, bool ShowLabel)
        {
            int ret;
            try
            {
                BaseChart.Series[SeriesName].IsValueShownAsLabel = ShowLabel;

                ret = 0;
            }
            catch (Exception syserr)
            {
                throw syserr;
            }
            return ret;
        }

        /// <summary>
        /// Empties the points of every series but keeps the series and the axis limits. The next
        /// AddValue for each series then takes the first-point path and resets the window.
        /// </summary>
        public int ClearPoints()
        {
            int ret;
            int CountVal = BaseChart.Series.Count(); 

            try
            {
                for (int i = 0;i< CountVal; i++)
                {
                    BaseChart.Series[i].Points.Clear();
                }

                ret = 0;
            }
            catch (Exception syserr)
            {
                throw syserr;
            }
            return ret;
        }

        // スタイル変更処理
        public int ChangeSeriesStyle(SeriesChartType Type)
        {
            int ret;
            try
            {
                // chartType is stored before the empty-chart checks, so later AddLparSeries calls
                // use the new type even when no series exist yet.
                if (chartType == Type)
                {
                    return 0;
                }
                this.chartType = Type;
                if (BaseChart.Series == null)
                {
                    return 0;
                }
                if (BaseChart.Series.Count == 0)
                {
                    return 0;
                }

                // The series are copied out, cleared, and re-added in their original order with
                // the new type. Any series whose name contains "INSUFF" keeps its own type.
                Series[] serieslist = new Series[BaseChart.Series.Count];

                serieslist = BaseChart.Series.ToArray();

                BaseChart.Series.Clear();

                foreach (var item in serieslist)
                {

                    if (!item.Name.Contains("INSUFF"))
                    {
                        item.ChartType = Type;
                    }
                    BaseChart.Series.Add(item);
                }
                ret = 0;
            }
            catch (Exception syserr)
            {
                throw syserr;
            }

            return ret;
        }
    }
}
