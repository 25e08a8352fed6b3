/*
 * Draws one partition's per-processor breakdown as horizontal stacked bars on the chart ct, using
 * the values in one row of srcDt: the last row in real-time mode, or row HistoryBarDataPoint
 * otherwise. Columns whose names contain ViewLparNo and match one of seven 'LPAR:nn
 * PROC:nn(X_FAST…AVE)' patterns are read, made non-negative, grouped by processor ID and summed
 * per category. Processors are then ordered by their summed plotted values or by ID, limited by
 * the sort-mode radio buttons, and plotted from the highest X position downward, with one Total or
 * Average bar above them. A transparent Dummy series carries each bar's total as its label, and
 * the per-series enable flags in dicSeriesEnable persist between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.ApplicationServices;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;
using System.Runtime;
using System.Data.SqlClient;
using ZalroDex.Monitoring;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSubScreen : Form
    {
        #region "<<DrawChart Method>>"
        /// <summary>
        /// Rebuilds every series on ct on each call. srcDt must contain the row that 'to' selects,
        /// because Rows[to] is read both for the date label and for every value.
        /// </summary>
        private void LogicalFastAverageBarChartChange(DataTable srcDt)
        {
            //init value
            bool bValueVisible = ValueView_Main_ON.Checked;
            // When checked, only the combined FastAve series is drawn. Otherwise the six breakdown
            // series (FastTimerAve, FastNICAve, FastHBAAve, FastIPIAve, FastWINIAve, FastOTHERAve)
            // are stacked in its place.
            bool bFastEnable = FastView_Main_Normal.Checked;
            // All eight series share the Cylinder drawing style and point width 0.7, so the
            // stacked bars and the Dummy overlay line up exactly.
            string strSeriesType = "Cylinder";
            string strPointWidth = "0.7";
            // Index of the srcDt row that supplies every plotted value.
            int to = 0;
            //ドリルダウンによるモードの選択
            if (VMode == ViewMode.RealTime)
            {
                // Real-time mode always shows the newest row. An empty srcDt gives -1 here, and
                // the Rows[to] lookup below then throws.
                to = srcDt.Rows.Count - 1;
            }
            else
            {
                // History mode shows the row picked by drill-down and copies that row's first
                // column into lbDate.
                to = HistoryBarDataPoint;
                DataRow dr = srcDt.Rows[HistoryBarDataPoint];
                if (dr != null)
                {
                    lbDate.Text = dr[0].ToString();
                }
            }

            // initChart runs once per mode change. Clearing the flag stops later refreshes in the
            // same mode from resetting the chart again.
            if (GraphModeChangeEnable)
            {
                initChart();
                GraphModeChangeEnable = false;
            }

            //Logicalのソートモードチェック
            bool bSortAllMode = SortMode_Main_OFF_All.Checked | SortMode_Main_OFF_10.Checked | SortMode_Main_OFF_20.Checked | SortMode_Main_OFF_40.Checked | SortMode_Main_OFF_80.Checked;
            // bSortAllMode (any OFF option) selects ascending ID order below, and bSortTopMode
            // (any TOP option) limits how many processors are plotted. The ON options set neither
            // flag, so they sort by value, largest first, and still plot every processor.
            bool bSortTopMode = SortMode_Main_TOP_10.Checked | SortMode_Main_TOP_20.Checked | SortMode_Main_TOP_40.Checked | SortMode_Main_TOP_80.Checked;

            //Seriesの初期化
            ct.Series.Clear();
            
            //FastAverage
            System.Windows.Forms.DataVisualization.Charting.Series series_FastAve = new Series(FastAveStr);
            // Each category is a StackedBar, so a processor's categories add up along a single
            // bar. Colors come from PProcColorDic at fixed indices.
            series_FastAve.Color = this.PProcColorDic[LogFastAveIndex];
            series_FastAve.ChartType = SeriesChartType.StackedBar;
            // PointWidth, DrawSideBySide and DrawingStyle are custom chart properties, set through
            // the series' string indexer.
            series_FastAve["PointWidth"] = strPointWidth;
            series_FastAve["DrawSideBySide"] = "false";
            series_FastAve["DrawingStyle"] = strSeriesType;
            series_FastAve.IsValueShownAsLabel = false;
            //FastTimerAverage
            System.Windows.Forms.DataVisualization.Charting.Series series_FastTimerAve = new Series(FastTimerAveStr);
            series_FastTimerAve.Color = this.PProcColorDic[LogFastTimAveIndex];
            series_FastTimerAve.ChartType = SeriesChartType.StackedBar;
            series_FastTimerAve["PointWidth"] = strPointWidth;
            series_FastTimerAve["DrawSideBySide"] = "false";
            series_FastTimerAve["DrawingStyle"] = strSeriesType;
            series_FastTimerAve.IsValueShownAsLabel = false;
            //FastNICAverage
            System.Windows.Forms.DataVisualization.Charting.Series series_FastNICAve = new Series(FastNicAveStr);
            series_FastNICAve.Color = this.PProcColorDic[LogFastNicAveIndex];
            series_FastNICAve.ChartType = SeriesChartType.StackedBar;
            series_FastNICAve["PointWidth"] = strPointWidth;
            series_FastNICAve["DrawSideBySide"] = "false";
            series_FastNICAve["DrawingStyle"] = strSeriesType;
            series_FastNICAve.IsValueShownAsLabel = false;
            //FastHBAAverage
            System.Windows.Forms.DataVisualization.Charting.Series series_FastHBAAve = new Series(FastHbaAveStr);
            series_FastHBAAve.Color = this.PProcColorDic[LogFastHbaAveIndex];
            series_FastHBAAve.ChartType = SeriesChartType.StackedBar;
            series_FastHBAAve["PointWidth"] = strPointWidth;
            series_FastHBAAve["DrawSideBySide"] = "false";
            series_FastHBAAve["DrawingStyle"] = strSeriesType;
            series_FastHBAAve.IsValueShownAsLabel = false;
            //FastIPIAverage
            System.Windows.Forms.DataVisualization.Charting.Series series_FastIPIAve = new Series(FastIpiAveStr);
            series_FastIPIAve.Color = this.PProcColorDic[LogFastIpiAveIndex];
            series_FastIPIAve.ChartType = SeriesChartType.StackedBar;
            series_FastIPIAve["PointWidth"] = strPointWidth;
            series_FastIPIAve["DrawSideBySide"] = "false";
            series_FastIPIAve["DrawingStyle"] = strSeriesType;
            series_FastIPIAve.IsValueShownAsLabel = false;
            //FastWINIAverage
            System.Windows.Forms.DataVisualization.Charting.Series series_FastWINIAve = new Series(FastWiniAveStr);
            series_FastWINIAve.Color = this.PProcColorDic[LogFastWiniAveIndex];
            series_FastWINIAve.ChartType = SeriesChartType.StackedBar;
            series_FastWINIAve["PointWidth"] = strPointWidth;
            series_FastWINIAve["DrawSideBySide"] = "false";
            series_FastWINIAve["DrawingStyle"] = strSeriesType;
            series_FastWINIAve.IsValueShownAsLabel = false;
            //FastOTHERAverage
            System.Windows.Forms.DataVisualization.Charting.Series series_FastOTHERAve = new Series(FastOthAveStr);
            series_FastOTHERAve.Color = this.PProcColorDic[LogFastOthAveIndex];
            series_FastOTHERAve.ChartType = SeriesChartType.StackedBar;
            series_FastOTHERAve["PointWidth"] = strPointWidth;
            series_FastOTHERAve["DrawSideBySide"] = "false";
            series_FastOTHERAve["DrawingStyle"] = strSeriesType;
            series_FastOTHERAve.IsValueShownAsLabel = false;

            // Dummy is a plain Bar drawn in a transparent color. It shows no fill, but it holds
            // one point per bar whose value is that bar's total, so its labels display the total.
            System.Windows.Forms.DataVisualization.Charting.Series series_Dummy = new Series("Dummy");
            series_Dummy.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            series_Dummy.Enabled = true;
            series_Dummy.IsVisibleInLegend = false;
            series_Dummy["PointWidth"] = strPointWidth;
            series_Dummy["DrawSideBySide"] = "false";
            series_Dummy["DrawingStyle"] = strSeriesType;
            // Label color comes from VirtMonGraphConst, and the bold font is derived from the
            // other series' font.
            series_Dummy.LabelForeColor = VirtMonGraphConst.ValueLabelColor;
            series_Dummy.Font = new System.Drawing.Font(series_FastOTHERAve.Font,System.Drawing.FontStyle.Bold);
            series_Dummy.Color = Color.Transparent;


            // Missing entries default to enabled. Existing entries are left untouched, so toggles
            // made elsewhere survive this rebuild.
            if (!dicSeriesEnable.ContainsKey(FastAveStr))
                this.dicSeriesEnable.Add(FastAveStr, true);
            if (!dicSeriesEnable.ContainsKey(FastTimerAveStr))
                this.dicSeriesEnable.Add(FastTimerAveStr, true);
            if (!dicSeriesEnable.ContainsKey(FastNicAveStr))
                this.dicSeriesEnable.Add(FastNicAveStr, true);
            if (!dicSeriesEnable.ContainsKey(FastHbaAveStr))
                this.dicSeriesEnable.Add(FastHbaAveStr, true);
            if (!dicSeriesEnable.ContainsKey(FastIpiAveStr))
                this.dicSeriesEnable.Add(FastIpiAveStr, true);
            if (!dicSeriesEnable.ContainsKey(FastWiniAveStr))
                this.dicSeriesEnable.Add(FastWiniAveStr, true);
            if (!dicSeriesEnable.ContainsKey(FastOthAveStr))
                this.dicSeriesEnable.Add(FastOthAveStr, true);

            // IsVisibleInLegend also acts as the enable flag, because the point-adding code below
            // checks it. A disabled category is therefore neither listed in the legend nor
            // plotted.
            series_FastAve.IsVisibleInLegend = this.dicSeriesEnable[FastAveStr];
            series_FastTimerAve.IsVisibleInLegend = this.dicSeriesEnable[FastTimerAveStr];
            series_FastNICAve.IsVisibleInLegend = this.dicSeriesEnable[FastNicAveStr];
            series_FastHBAAve.IsVisibleInLegend = this.dicSeriesEnable[FastHbaAveStr];
            series_FastIPIAve.IsVisibleInLegend = this.dicSeriesEnable[FastIpiAveStr];
            series_FastWINIAve.IsVisibleInLegend = this.dicSeriesEnable[FastWiniAveStr];
            series_FastOTHERAve.IsVisibleInLegend = this.dicSeriesEnable[FastOthAveStr];

            // Only the series for the current view are added. Later lookups by name touch only
            // series added in the matching branch, because bFastEnable decides both.
            if (bFastEnable)
            {
                ct.Series.Add(series_FastAve);
            }
            else
            {
                // The order of addition here sets the order in which the categories stack within
                // each bar.
                ct.Series.Add(series_FastTimerAve);
                ct.Series.Add(series_FastWINIAve);
                ct.Series.Add(series_FastIPIAve);
                ct.Series.Add(series_FastNICAve);
                ct.Series.Add(series_FastHBAAve);
                ct.Series.Add(series_FastOTHERAve);
            }
            // Dummy goes in last, after the category series, so its points overlay the stacked
            // bars.
            ct.Series.Add(series_Dummy);

            //Chartのタイトル設定
            ct.Titles.Clear();
            // The title is the same partition string that filters the columns below.
            System.Windows.Forms.DataVisualization.Charting.Title title = new Title(ViewLparNo);
            ct.Titles.Add(title);

            //グラフエリア設定
            System.Windows.Forms.DataVisualization.Charting.ChartArea myChartArea;
            System.Windows.Forms.DataVisualization.Charting.StripLine stripline;
            // The chart area, its axis label settings and the Y-axis strip line are created only
            // when the chart has no area yet, so repeated calls reuse a single area.
            if (ct.ChartAreas.Count == 0)
            {
                myChartArea = new ChartArea();
                ct.ChartAreas.Add(myChartArea);
                // End labels are hidden and auto-fit is off, which keeps the one-per-bar axis
                // labels at a fixed size.
                ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
                ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
                ct.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                // A strip line with interval offset 0 and no width draws a 3-pixel black line at Y
                // = 0.
                stripline = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                stripline.IntervalOffset = 0;
                stripline.BorderColor = System.Drawing.Color.Black;
                stripline.BorderWidth = 3;
                ct.ChartAreas[0].AxisY.StripLines.Add(stripline);
            }


            // Scratch table holding one row per processor ID with its summed plotted value. It
            // exists only so a DataView can sort the processors.
            DataTable subDt = new DataTable();
            subDt.Columns.Add("NO");
            subDt.Columns.Add("USED");
            // USED is typed Double so that sorting on 'USED DESC' is numeric rather than textual.
            subDt.Columns["USED"].DataType = typeof(System.Double);

            // Counts the processors plotted so far, for the TOP limit.
            int ViewItemCount = 0;
            string regStr = "";

            // Per-category maps from a processor ID such as 'PROC:07' to its value as text with
            // three decimals.
            Dictionary<string, string> dicPhysical_FastAve = new Dictionary<string, string>();
            Dictionary<string, string> dicPhysical_FastTimerAve = new Dictionary<string, string>();
            Dictionary<string, string> dicPhysical_FastNICAve = new Dictionary<string, string>();
            Dictionary<string, string> dicPhysical_FastHBAAve = new Dictionary<string, string>();
            Dictionary<string, string> dicPhysical_FastIPIAve = new Dictionary<string, string>();
            Dictionary<string, string> dicPhysical_FastWINIAve = new Dictionary<string, string>();
            Dictionary<string, string> dicPhysical_FastOTHERAve = new Dictionary<string, string>();

            // Each pattern accepts exactly 'LPAR:', two digits, ' PROC:', two digits and the
            // category tag in parentheses, with nothing before or after. For example, 'LPAR:01
            // PROC:07(X_FAST_NICAVE)' matches only patFastNICAve.
            Regex patFastAve = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FASTAVE\)$");
            Regex patFastTimerAve = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_TIMERAVE\)$");
            Regex patFastNICAve = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_NICAVE\)$");
            Regex patFastHBAAve = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_HBAAVE\)$");
            Regex patFastIPIAve = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_IPIAVE\)$");
            Regex patFastWINIAve = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_WINIAVE\)$");
            Regex patFastOTHERAve = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_OTHERAVE\)$");

            // The category sums include every matching column, whether or not its series is
            // enabled or shown in the current mode. They feed the Total/Average bar.
            double SumFastAve = 0;
            double SumFastTimerAve = 0;
            double SumFastNICAve = 0;
            double SumFastHBAAve = 0;
            double SumFastIPIAve = 0;
            double SumFastWINIAve = 0;
            double SumFastOTHERAve = 0;

            // Per-processor total of only the values that will be plotted. Its keys decide which
            // processors appear on the chart at all.
            Dictionary<string, double> sortDic = new Dictionary<string, double>();
            bool isAdd;

            foreach (DataColumn col in srcDt.Columns)
            {
                isAdd = true;
                // Substring test on the whole column name. Only columns naming the viewed
                // partition go on to the pattern checks.
                if (col.ColumnName.Contains(this.ViewLparNo))
                {
                    if ((patFastAve.IsMatch(col.ColumnName)) || (patFastTimerAve.IsMatch(col.ColumnName)) || (patFastNICAve.IsMatch(col.ColumnName)) || (patFastHBAAve.IsMatch(col.ColumnName)) || (patFastIPIAve.IsMatch(col.ColumnName)) || (patFastWINIAve.IsMatch(col.ColumnName)) || (patFastOTHERAve.IsMatch(col.ColumnName)))
                    {
                        // Takes the two characters after 'PROC:'. For 'LPAR:01
                        // PROC:07(X_FASTAVE)', IndexOf returns 8, so characters 13–14 give
                        // 'PROC:07'.
                        string aveProcID = "PROC:" + col.ColumnName.Substring(col.ColumnName.IndexOf("PROC:") + 5, 2);
                        // Reads the cell in the selected row. DBNull becomes an empty string,
                        // which then fails to parse.
                        string aveProcVal = srcDt.Rows[to][col].ToString();
                        double curVal;
                        //-値を+に直す
                        if (!double.TryParse(aveProcVal, out curVal))
                        {
                            curVal = 0;
                        }
                        if (curVal < 0)
                        {
                            curVal = curVal * -1;
                        }
                        // PhySerList receives every matching column name. This method only adds to
                        // it and never clears it.
                        PhySerList.Add(col.ColumnName);
                        if (patFastAve.IsMatch(col.ColumnName))
                        {
                            // Add throws if a processor ID appears twice for one category, so each
                            // PROC number may occur at most once per category among the filtered
                            // columns.
                            dicPhysical_FastAve.Add(aveProcID, curVal.ToString("0.000"));
                            SumFastAve += curVal;
                            // FastAve counts toward the bar only in FastAve mode with its series
                            // enabled. Each breakdown category below follows the opposite rule: it
                            // counts only when bFastEnable is false and its own series is enabled.
                            if ((!this.dicSeriesEnable[FastAveStr]) || (!bFastEnable))
                                isAdd = false;
                        }
                        else if (patFastTimerAve.IsMatch(col.ColumnName))
                        {
                            dicPhysical_FastTimerAve.Add(aveProcID, curVal.ToString("0.000"));
                            SumFastTimerAve += curVal;
                            if ((!this.dicSeriesEnable[FastTimerAveStr]) || (bFastEnable))
                                isAdd = false;
                        }
                        else if (patFastNICAve.IsMatch(col.ColumnName))
                        {
                            dicPhysical_FastNICAve.Add(aveProcID, curVal.ToString("0.000"));
                            SumFastNICAve += curVal;
                            if ((!this.dicSeriesEnable[FastNicAveStr]) || (bFastEnable))
                                isAdd = false;
                        }
                        else if (patFastHBAAve.IsMatch(col.ColumnName))
                        {
                            dicPhysical_FastHBAAve.Add(aveProcID, curVal.ToString("0.000"));
                            SumFastHBAAve += curVal;
                            if ((!this.dicSeriesEnable[FastHbaAveStr]) || (bFastEnable))
                                isAdd = false;
                        }
                        else if (patFastIPIAve.IsMatch(col.ColumnName))
                        {
                            dicPhysical_FastIPIAve.Add(aveProcID, curVal.ToString("0.000"));
                            SumFastIPIAve += curVal;
                            if ((!this.dicSeriesEnable[FastIpiAveStr]) || (bFastEnable))
                                isAdd = false;
                        }
                        else if (patFastWINIAve.IsMatch(col.ColumnName))
                        {
                            dicPhysical_FastWINIAve.Add(aveProcID, curVal.ToString("0.000"));
                            SumFastWINIAve += curVal;
                            if ((!this.dicSeriesEnable[FastWiniAveStr]) || (bFastEnable))
                                isAdd = false;
                        }
                        else if (patFastOTHERAve.IsMatch(col.ColumnName))
                        {
                            dicPhysical_FastOTHERAve.Add(aveProcID, curVal.ToString("0.000"));
                            SumFastOTHERAve += curVal;
                            if ((!this.dicSeriesEnable[FastOthAveStr]) || (bFastEnable))
                                isAdd = false;
                        }

                        // Accumulates only plotted values per processor, so the value used for
                        // sorting equals the stacked length shown. For example, PROC:03 with timer
                        // 1.5 and NIC 0.25, both enabled, gets 1.75.
                        if (isAdd)
                        {
                            if (sortDic.ContainsKey(aveProcID))
                            {
                                sortDic[aveProcID] = sortDic[aveProcID] + curVal;
                            }
                            else
                            {
                                sortDic.Add(aveProcID, curVal);
                            }
                        }
                    }
                }
            }


            DataRow dr1;
            foreach (string key in sortDic.Keys)
            {
                // Rows.Add(key) fills the first column, NO. USED receives the rounded text, which
                // the Double column type converts to a number.
                dr1 = subDt.Rows.Add(key);
                dr1["USED"] = sortDic[key].ToString("0.000");
            }

            DataView dv = new DataView(subDt);
            // viewPhyNum counts the processors with at least one plotted value. Sorting afterwards
            // does not change that count.
            int viewPhyNum = dv.Count;
            // Value order, largest first, applies to the ON and TOP modes. OFF modes list IDs in
            // ascending order, which matches numeric order because the IDs are zero-padded to two
            // digits.
            if (!bSortAllMode)
            {
                dv.Sort = "USED DESC";
            }
            else
            {
                dv.Sort = "NO ASC";
            }

            //グラフの設定
            ct.BorderlineWidth = 3;
            // The scroll bar lets the user move through processors that lie outside the visible
            // window set below.
            ct.ChartAreas[0].AxisX.ScrollBar.Size = 10;
            ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
            ct.ChartAreas[0].AxisX.ScrollBar.BackColor = System.Drawing.Color.LemonChiffon;
            ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            // An interval of 1 places a label and grid line at every integer X position, one per
            // bar.
            ct.ChartAreas[0].AxisX.Interval = 1;
            ct.ChartAreas[0].AxisX.IntervalOffset = 1;

            ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;

            System.Windows.Forms.DataVisualization.Charting.Grid grid = new Grid();
            grid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            grid.LineWidth = 1;
            grid.LineColor = Color.Gray;
            ct.ChartAreas[0].AxisX.MajorGrid = grid;
            // Equals is used here because NaN == NaN is false, while double.NaN.Equals(double.NaN)
            // is true. An unset scroll position is moved to 1, and an existing position is kept.
            if (ct.ChartAreas[0].AxisX.ScaleView.Position.Equals(double.NaN))
                ct.ChartAreas[0].AxisX.ScaleView.Position = 1;

            // cntArgn is both the visible window size and the X position of the first plotted
            // processor. Later positions count down from it.
            double cntArgn;
            // Window rule: a fixed size of 10, 20, 40 or 80 is used only when that option is
            // checked and at least that many processors exist. Otherwise the window covers all
            // processors. For example, 25 processors with the 40 option gives 25, and with the 10
            // option gives 10.
            if (!bSortTopMode)
            {
                //Allモードの場合には表示件数表示で終了
                if ((this.SortMode_Main_OFF_All.Checked) || (this.SortMode_Main_ON_All.Checked))
                {
                    ct.ChartAreas[0].AxisX.ScaleView.Size = viewPhyNum;
                    ct.ChartAreas[0].AxisX.Maximum = viewPhyNum;
                    cntArgn = viewPhyNum;
                }
                else
                {
                    if ((viewPhyNum >= 10) && (this.SortMode_Main_OFF_10.Checked || this.SortMode_Main_ON_10.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
                        ct.ChartAreas[0].AxisX.Maximum = 10;
                        cntArgn = 10;
                    }
                    else if ((viewPhyNum >= 20) && (this.SortMode_Main_OFF_20.Checked || this.SortMode_Main_ON_20.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
                        ct.ChartAreas[0].AxisX.Maximum = 20;
                        cntArgn = 20;
                    }
                    else if ((viewPhyNum >= 40) &&  (this.SortMode_Main_OFF_40.Checked || this.SortMode_Main_ON_40.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
                        ct.ChartAreas[0].AxisX.Maximum = 40;
                        cntArgn = 40;
                    }
                    else if ((viewPhyNum >= 80) && (this.SortMode_Main_OFF_80.Checked || this.SortMode_Main_ON_80.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
                        ct.ChartAreas[0].AxisX.Maximum = 80;
                        cntArgn = 80;
                    }
                    else
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = viewPhyNum;
                        ct.ChartAreas[0].AxisX.Maximum = viewPhyNum;
                        cntArgn = viewPhyNum;
                    }
                }
            }
            else if ((viewPhyNum >= 10) && (this.SortMode_Main_TOP_10.Checked))
            {
                // The TOP branches use the same window rule. Here the window also equals the
                // number actually plotted, because the loop below stops at setSortMode. For
                // example, TOP 40 with 25 processors plots all 25 in a 25-wide window.
                ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
                ct.ChartAreas[0].AxisX.Maximum = 10;
                cntArgn = 10;
            }
            else if ((viewPhyNum >= 20) && (this.SortMode_Main_TOP_20.Checked))
            {
                ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
                ct.ChartAreas[0].AxisX.Maximum = 20;
                cntArgn = 20;
            }
            else if ((viewPhyNum >= 40) && (this.SortMode_Main_TOP_40.Checked))
            {
                ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
                ct.ChartAreas[0].AxisX.Maximum = 40;
                cntArgn = 40;
            }
            else if ((viewPhyNum >= 80) && (this.SortMode_Main_TOP_80.Checked))
            {
                ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
                ct.ChartAreas[0].AxisX.Maximum = 80;
                cntArgn = 80;
            }
            else
            {
                ct.ChartAreas[0].AxisX.ScaleView.Size = viewPhyNum;
                ct.ChartAreas[0].AxisX.Maximum = viewPhyNum;
                cntArgn = viewPhyNum;
            }

            //グラフ間空白設定
            ct.ChartAreas[0].AxisX.Maximum = ct.ChartAreas[0].AxisX.Maximum + 2;

            //Total/Averageの設定
            double cntSum = cntArgn + 1;
            // cntSum = cntArgn + 1 places the summary bar just above the first processor, and the
            // +2 on Maximum leaves room for it plus one spare slot. For example, cntArgn 10 puts
            // processors at 10, 9, and so on, the summary at 11, and Maximum at 12. setSortMode
            // falls back to 80 when no TOP option is checked, but it is then ignored, because the
            // loop tests bSortTopMode first.
            int setSortMode = 0;
            if (this.SortMode_Main_TOP_10.Checked)
            {
                setSortMode = 10;
            }
            else if (this.SortMode_Main_TOP_20.Checked)
            {
                setSortMode = 20;
            }
            else if (this.SortMode_Main_TOP_40.Checked)
            {
                setSortMode = 40;
            }
            else
            {
                setSortMode = 80;
            }
            
            // Walks the processors in sorted order. In TOP mode only the first setSortMode
            // processors are plotted. Otherwise all are plotted, and those beyond the window get X
            // positions that keep falling, down past zero.
            for (int i = 0; i < dv.Count; i++)
            {
                if ((!bSortTopMode) || (ViewItemCount < setSortMode))
                {
                    string saveprocID = dv[i].Row["NO"].ToString();
                    //各Seriesにデータを追加
                    string valFastAve = "0";
                    string valFastTimerAve = "0";
                    string valFastNICAve = "0";
                    string valFastHBAAve = "0";
                    string valFastIPIAve = "0";
                    string valFastWINIAve = "0";
                    string valFastOTHERAve = "0";

                    if(dicPhysical_FastAve.ContainsKey(saveprocID))
                        valFastAve = dicPhysical_FastAve[saveprocID];
                    if (dicPhysical_FastTimerAve.ContainsKey(saveprocID))
                        valFastTimerAve = dicPhysical_FastTimerAve[saveprocID];
                    if (dicPhysical_FastNICAve.ContainsKey(saveprocID))
                        valFastNICAve = dicPhysical_FastNICAve[saveprocID];
                    if (dicPhysical_FastHBAAve.ContainsKey(saveprocID))
                        valFastHBAAve = dicPhysical_FastHBAAve[saveprocID];
                    if (dicPhysical_FastIPIAve.ContainsKey(saveprocID))
                        valFastIPIAve = dicPhysical_FastIPIAve[saveprocID];
                    if (dicPhysical_FastWINIAve.ContainsKey(saveprocID))
                        valFastWINIAve = dicPhysical_FastWINIAve[saveprocID];
                    if (dicPhysical_FastOTHERAve.ContainsKey(saveprocID))
                        valFastOTHERAve = dicPhysical_FastOTHERAve[saveprocID];

                    // Points go only to enabled series. The string overload of DataPoint parses
                    // the text into the Y value, and AxisLabel puts the processor ID on the axis.
                    if (bFastEnable)
                    {
                        if (ct.Series[FastAveStr].IsVisibleInLegend)
                        {
                            DataPoint dpFastAve = new DataPoint(cntArgn, valFastAve);
                            dpFastAve.AxisLabel = saveprocID;
                            ct.Series[FastAveStr].Points.Add(dpFastAve);
                        }
                    }
                    else
                    {
                        if (ct.Series[FastTimerAveStr].IsVisibleInLegend)
                        {
                            DataPoint dpFastTimerAve = new DataPoint(cntArgn, valFastTimerAve);
                            dpFastTimerAve.AxisLabel = saveprocID;
                            ct.Series[FastTimerAveStr].Points.Add(dpFastTimerAve);
                        }
                        if (ct.Series[FastNicAveStr].IsVisibleInLegend)
                        {
                            DataPoint dpFastNICAve = new DataPoint(cntArgn, valFastNICAve);
                            dpFastNICAve.AxisLabel = saveprocID;
                            ct.Series[FastNicAveStr].Points.Add(dpFastNICAve);
                        }
                        if (ct.Series[FastHbaAveStr].IsVisibleInLegend)
                        { 
                            DataPoint dpFastHBAAve = new DataPoint(cntArgn, valFastHBAAve);
                            dpFastHBAAve.AxisLabel = saveprocID;
                            ct.Series[FastHbaAveStr].Points.Add(dpFastHBAAve);
                        }
                        if (ct.Series[FastIpiAveStr].IsVisibleInLegend)
                        {
                            DataPoint dpFastIPIAve = new DataPoint(cntArgn, valFastIPIAve);
                            dpFastIPIAve.AxisLabel = saveprocID;
                            ct.Series[FastIpiAveStr].Points.Add(dpFastIPIAve);
                        }
                        if (ct.Series[FastWiniAveStr].IsVisibleInLegend)
                        {
                            DataPoint dpFastWINIAve = new DataPoint(cntArgn, valFastWINIAve);
                            dpFastWINIAve.AxisLabel = saveprocID;
                            ct.Series[FastWiniAveStr].Points.Add(dpFastWINIAve);
                        }
                        if (ct.Series[FastOthAveStr].IsVisibleInLegend)
                        { 
                            DataPoint dpFastOTHERAve = new DataPoint(cntArgn, valFastOTHERAve);
                            dpFastOTHERAve.AxisLabel = saveprocID;
                            ct.Series[FastOthAveStr].Points.Add(dpFastOTHERAve);
                        }
                    }

                    // USED comes back as a Double and round-trips through ToString and Parse in
                    // the current culture.
                    string strPhyAlloc = dv[i].Row["USED"].ToString();
                    double doublePhyAlloc = double.Parse(strPhyAlloc);
                    // The Dummy point carries the bar's total at the same X position, so its label
                    // sits on that bar. A zero total gets an empty label.
                    DataPoint dp = new DataPoint(cntArgn, strPhyAlloc);
                    dp.IsVisibleInLegend = false;
                    dp.AxisLabel = saveprocID;
                    if ((bValueVisible) && (doublePhyAlloc != 0))
                    {
                        dp.Label = strPhyAlloc;
                        dp.IsValueShownAsLabel = true;
                        ct.Series["Dummy"].Points.Add(dp);
                        // The series-level label flag is rewritten on every point, so after the
                        // loop it matches the last point added. The per-point flags set above
                        // still govern each individual label.
                        ct.Series["Dummy"].IsValueShownAsLabel = true;
                    }
                    else
                    {
                        dp.Label = "";
                        dp.IsValueShownAsLabel = false;
                        ct.Series["Dummy"].Points.Add(dp);
                        ct.Series["Dummy"].IsValueShownAsLabel = false;
                    }
                    // The next processor goes one position lower.
                    ViewItemCount++;
                    cntArgn--;
                }
            }
            
            // Total mode divides by 1, which gives the plain sum. Average mode divides by the
            // plotted processor count. With no processor plotted that count is 0, so each division
            // gives NaN for a zero sum and infinity otherwise.
            int cntPhyNum = viewPhyNum;
            if (this.ViewMode_Main_Total.Checked)
            {
                cntPhyNum = 1;
                regStr = TotalStr;
            }
            else
            {
                regStr = AveStr;
            }
            // The averages use sums over all matching columns, including processors left out by
            // the TOP limit or by disabled categories.
            double doubleFastAveAve = SumFastAve / cntPhyNum;
            double doubleFastTimerAveAve = SumFastTimerAve / cntPhyNum;
            double doubleFastNICAveAve = SumFastNICAve / cntPhyNum;
            double doubleFastHBAAveAve = SumFastHBAAve / cntPhyNum;
            double doubleFastIPIAveAve = SumFastIPIAve / cntPhyNum;
            double doubleFastWINIAveAve = SumFastWINIAve / cntPhyNum;
            double doubleFastOTHERAveAve = SumFastOTHERAve / cntPhyNum;
            // The summary bar sits at cntSum and is labelled TotalStr or AveStr. In FastAve mode
            // its Dummy point uses the form's Name as the axis label, and the label test checks
            // the raw sum.
            if (bFastEnable)
            {
                if (ct.Series[FastAveStr].IsVisibleInLegend)
                {
                    DataPoint dpFastSum = new DataPoint(cntSum, doubleFastAveAve.ToString("0.000"));
                    dpFastSum.AxisLabel = regStr;
                    ct.Series[FastAveStr].Points.Add(dpFastSum);
                    DataPoint dp = new DataPoint(cntSum, doubleFastAveAve.ToString("0.000"));
                    dp.IsVisibleInLegend = false;
                    dp.AxisLabel = this.Name;
                    if ((bValueVisible) && (SumFastAve != 0))
                    {
                        dp.IsValueShownAsLabel = true;
                        ct.Series["Dummy"].Points.Add(dp);
                        ct.Series["Dummy"].IsValueShownAsLabel = true;
                    }
                    else
                    {
                        dp.IsValueShownAsLabel = false;
                        ct.Series["Dummy"].Points.Add(dp);
                        ct.Series["Dummy"].IsValueShownAsLabel = false;
                    }
                }
            }
            else
            {
                // Sums only the enabled breakdown series, so the Dummy label equals the visible
                // stack height of the summary bar.
                double doublePhyAllocAll = 0.0;
                if (ct.Series[FastTimerAveStr].IsVisibleInLegend)
                {
                    DataPoint dpFastTimerAveSum = new DataPoint(cntSum, doubleFastTimerAveAve.ToString("0.000"));
                    dpFastTimerAveSum.AxisLabel = regStr;
                    ct.Series[FastTimerAveStr].Points.Add(dpFastTimerAveSum);
                    doublePhyAllocAll += doubleFastTimerAveAve;
                }
                if (ct.Series[FastNicAveStr].IsVisibleInLegend)
                {
                    DataPoint dpFastNICAveSum = new DataPoint(cntSum, doubleFastNICAveAve.ToString("0.000"));
                    dpFastNICAveSum.AxisLabel = regStr;
                    ct.Series[FastNicAveStr].Points.Add(dpFastNICAveSum);
                    doublePhyAllocAll += doubleFastNICAveAve;
                }
                if (ct.Series[FastHbaAveStr].IsVisibleInLegend)
                {
                    DataPoint dpFastHBAAveSum = new DataPoint(cntSum, doubleFastHBAAveAve.ToString("0.000"));
                    dpFastHBAAveSum.AxisLabel = regStr;
                    ct.Series[FastHbaAveStr].Points.Add(dpFastHBAAveSum);
                    doublePhyAllocAll += doubleFastHBAAveAve;
                }
                if (ct.Series[FastIpiAveStr].IsVisibleInLegend)
                {
                    DataPoint dpFastIPIAveSum = new DataPoint(cntSum, doubleFastIPIAveAve.ToString("0.000"));
                    dpFastIPIAveSum.AxisLabel = regStr;
                    ct.Series[FastIpiAveStr].Points.Add(dpFastIPIAveSum);
                    doublePhyAllocAll += doubleFastIPIAveAve;
                }
                if (ct.Series[FastWiniAveStr].IsVisibleInLegend)
                {
                    DataPoint dpFastWINIAveSum = new DataPoint(cntSum, doubleFastWINIAveAve.ToString("0.000"));
                    dpFastWINIAveSum.AxisLabel = regStr;
                    ct.Series[FastWiniAveStr].Points.Add(dpFastWINIAveSum);
                    doublePhyAllocAll += doubleFastWINIAveAve;
                }
                if (ct.Series[FastOthAveStr].IsVisibleInLegend)
                {
                    DataPoint dpFastOTHERAveSum = new DataPoint(cntSum, doubleFastOTHERAveAve.ToString("0.000"));
                    dpFastOTHERAveSum.AxisLabel = regStr;
                    ct.Series[FastOthAveStr].Points.Add(dpFastOTHERAveSum);
                    doublePhyAllocAll += doubleFastOTHERAveAve;
                }

                DataPoint dpAll = new DataPoint(cntSum, doublePhyAllocAll.ToString("0.000"));
                dpAll.IsVisibleInLegend = false;
                dpAll.AxisLabel = regStr;
                if ((bValueVisible) && (doublePhyAllocAll != 0))
                {
                    dpAll.IsValueShownAsLabel = true;
                    ct.Series["Dummy"].Points.Add(dpAll);
                    ct.Series["Dummy"].IsValueShownAsLabel = true;
                }
                else
                {
                    dpAll.IsValueShownAsLabel = false;
                    ct.Series["Dummy"].Points.Add(dpAll);
                    ct.Series["Dummy"].IsValueShownAsLabel = false;
                }
            }

            // Each point already holds its own parsed value, so the view and the scratch table are
            // released once plotting is done.
            dv.Dispose();
            subDt.Clear();
            subDt.Dispose();
        }
        #endregion
    }
}
