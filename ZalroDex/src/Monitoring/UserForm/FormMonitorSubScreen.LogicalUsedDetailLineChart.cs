/*
 * Draws a multi-series line chart from a DataTable whose first column holds timestamps. Each call
 * clears and rebuilds the chart's series, and the FastView_Main_Normal check box decides whether
 * one combined fast series or six split fast series are added. Per-series on/off flags live in
 * dicSeriesEnable and survive across calls. For each row it adds up, across all processor columns
 * whose names contain ViewLparNo, the values of each suffix category and plots each sum at that
 * row's timestamp, while PhySerList collects the names of the matched columns. Last, it sets the
 * X-axis range: in real-time mode a trailing window ending at the newest timestamp, otherwise the
 * data span widened outward to whole label intervals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ZalroDex.Monitoring;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSubScreen : Form
    {
        /// <summary>
        /// Rebuilds the chart from srcDt. Column 0 must hold DateTime values, because it is both
        /// the X value of every point and the subject of the MIN/MAX casts at the end. Every
        /// matched category cell must unbox as double. A DBNull or a value of another type in such
        /// a cell makes the cast throw partway through drawing.
        /// </summary>
        private void LogicalUsedDetailLineChartChange(DataTable srcDt)
        {
            // initChart runs only on the first call after GraphModeChangeEnable is set, and the
            // flag is then cleared. Later redraws keep whatever chart setup already exists.
            if (GraphModeChangeEnable)
            {
                this.initChart();
                GraphModeChangeEnable = false;
            }
            // Read once and used twice: first to decide which fast series are added, then in the
            // row loop to decide which series names are looked up. The two must agree, or
            // ct.Series[name] would be asked for a series that was never added.
            bool FastModeFlg = this.FastView_Main_Normal.Checked;
            // Clearing first means no points carry over from earlier calls, so the plot reflects
            // srcDt alone.
            this.ct.Series.Clear();

            // Each series name is also its key, both in ct.Series[...] lookups in the row loop and
            // in dicSeriesEnable. Colours come from PProcColorDic by the matching index constant.
            // All fifteen series share the same line style and differ only in name and colour.
            Series sUsedMain = new Series(GUsedPerStr);
            sUsedMain.Color = PProcColorDic[LogGUsedIndex];
            sUsedMain.ChartType = SeriesChartType.Line;
            sUsedMain.BorderWidth = 3;
            sUsedMain.MarkerStyle = MarkerStyle.None;

            Series sUsedEach = new Series(HUsedPerStr);
            sUsedEach.Color = PProcColorDic[LogHUsedIndex];
            sUsedEach.ChartType = SeriesChartType.Line;
            sUsedEach.BorderWidth = 3;
            sUsedEach.MarkerStyle = MarkerStyle.None;

            Series sUsedSvx = new Series(VTXUsedPerStr);
            sUsedSvx.Color = PProcColorDic[LogXUsedIndex];
            sUsedSvx.ChartType = SeriesChartType.Line;
            sUsedSvx.BorderWidth = 3;
            sUsedSvx.MarkerStyle = MarkerStyle.None;

            Series sRob = new Series(RobPerStr);
            sRob.Color = PProcColorDic[LogRobIndex];
            sRob.ChartType = SeriesChartType.Line;
            sRob.BorderWidth = 3;
            sRob.MarkerStyle = MarkerStyle.None;

            Series sDelay = new Series(DelayPerStr);
            sDelay.Color = PProcColorDic[LogDelayIndex];
            sDelay.ChartType = SeriesChartType.Line;
            sDelay.BorderWidth = 3;
            sDelay.MarkerStyle = MarkerStyle.None;

            Series sIow = new Series(IowPerStr);
            sIow.Color = PProcColorDic[LogIowIndex];
            sIow.ChartType = SeriesChartType.Line;
            sIow.BorderWidth = 3;
            sIow.MarkerStyle = MarkerStyle.None;

            Series sNiow = new Series(NiowPerStr);
            sNiow.Color = PProcColorDic[LogNiowIndex];
            sNiow.ChartType = SeriesChartType.Line;
            sNiow.BorderWidth = 3;
            sNiow.MarkerStyle = MarkerStyle.None;

            Series sIntrun = new Series(IntrunPerStr);
            sIntrun.Color = PProcColorDic[LogIntrunPerIndex];
            sIntrun.ChartType = SeriesChartType.Line;
            sIntrun.BorderWidth = 3;
            sIntrun.MarkerStyle = MarkerStyle.None;

            // sFast and the six split series built below are alternatives. Only one group is added
            // to the chart, depending on FastModeFlg.
            Series sFast = new Series(FastPerStr);
            sFast.Color = PProcColorDic[LogFastPerIndex];
            sFast.ChartType = SeriesChartType.Line;
            sFast.BorderWidth = 3;
            sFast.MarkerStyle = MarkerStyle.None;

            Series sFastTimer = new Series(FastTimerPerStr);
            sFastTimer.Color = PProcColorDic[LogFastTimPerIndex];
            sFastTimer.ChartType = SeriesChartType.Line;
            sFastTimer.BorderWidth = 3;
            sFastTimer.MarkerStyle = MarkerStyle.None;

            Series sFastNic = new Series(FastNicPerStr);
            sFastNic.Color = PProcColorDic[LogFastNicPerIndex];
            sFastNic.ChartType = SeriesChartType.Line;
            sFastNic.BorderWidth = 3;
            sFastNic.MarkerStyle = MarkerStyle.None;

            Series sFastHba = new Series(FastHbaPerStr);
            sFastHba.Color = PProcColorDic[LogFastHbaPerIndex];
            sFastHba.ChartType = SeriesChartType.Line;
            sFastHba.BorderWidth = 3;
            sFastHba.MarkerStyle = MarkerStyle.None;

            Series sFastIpi = new Series(FastIpiPerStr);
            sFastIpi.Color = PProcColorDic[LogFastIpiPerIndex];
            sFastIpi.ChartType = SeriesChartType.Line;
            sFastIpi.BorderWidth = 3;
            sFastIpi.MarkerStyle = MarkerStyle.None;

            Series sFastWini = new Series(FastWiniPerStr);
            sFastWini.Color = PProcColorDic[LogFastWiniPerIndex];
            sFastWini.ChartType = SeriesChartType.Line;
            sFastWini.BorderWidth = 3;
            sFastWini.MarkerStyle = MarkerStyle.None;

            Series sFastOth = new Series(FastOthPerStr);
            sFastOth.Color = PProcColorDic[LogFastOthPerIndex];
            sFastOth.ChartType = SeriesChartType.Line;
            sFastOth.BorderWidth = 3;
            sFastOth.MarkerStyle = MarkerStyle.None;

            // A flag is added as true only when its key is missing. So the first draw shows every
            // series, and later draws keep any value already stored under that name.
            if (!dicSeriesEnable.ContainsKey(GUsedPerStr))
            {
                dicSeriesEnable.Add(GUsedPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(HUsedPerStr))
            {
                dicSeriesEnable.Add(HUsedPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(VTXUsedPerStr))
            {
                dicSeriesEnable.Add(VTXUsedPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(RobPerStr))
            {
                dicSeriesEnable.Add(RobPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(DelayPerStr))
            {
                dicSeriesEnable.Add(DelayPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(IowPerStr))
            {
                dicSeriesEnable.Add(IowPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(NiowPerStr))
            {
                dicSeriesEnable.Add(NiowPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(IntrunPerStr))
            {
                dicSeriesEnable.Add(IntrunPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastPerStr))
            {
                dicSeriesEnable.Add(FastPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastTimerPerStr))
            {
                dicSeriesEnable.Add(FastTimerPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastNicPerStr))
            {
                dicSeriesEnable.Add(FastNicPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastHbaPerStr))
            {
                dicSeriesEnable.Add(FastHbaPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastIpiPerStr))
            {
                dicSeriesEnable.Add(FastIpiPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastWiniPerStr))
            {
                dicSeriesEnable.Add(FastWiniPerStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastOthPerStr))
            {
                dicSeriesEnable.Add(FastOthPerStr, true);
            }
            // IsVisibleInLegend also serves as the on/off switch. The row loop adds points only to
            // series whose flag is true, so a switched-off series is added empty and also hidden
            // from the legend.
            sUsedMain.IsVisibleInLegend = dicSeriesEnable[GUsedPerStr];
            sUsedEach.IsVisibleInLegend = dicSeriesEnable[HUsedPerStr];
            sUsedSvx.IsVisibleInLegend = dicSeriesEnable[VTXUsedPerStr];
            sRob.IsVisibleInLegend = dicSeriesEnable[RobPerStr];
            sDelay.IsVisibleInLegend = dicSeriesEnable[DelayPerStr];
            sIow.IsVisibleInLegend = dicSeriesEnable[IowPerStr];
            sNiow.IsVisibleInLegend = dicSeriesEnable[NiowPerStr];
            sIntrun.IsVisibleInLegend = dicSeriesEnable[IntrunPerStr];
            sFast.IsVisibleInLegend = dicSeriesEnable[FastPerStr];
            sFastTimer.IsVisibleInLegend = dicSeriesEnable[FastTimerPerStr];
            sFastNic.IsVisibleInLegend = dicSeriesEnable[FastNicPerStr];
            sFastHba.IsVisibleInLegend = dicSeriesEnable[FastHbaPerStr];
            sFastIpi.IsVisibleInLegend = dicSeriesEnable[FastIpiPerStr];
            sFastWini.IsVisibleInLegend = dicSeriesEnable[FastWiniPerStr];
            sFastOth.IsVisibleInLegend = dicSeriesEnable[FastOthPerStr];

            this.ct.Series.Add(sUsedMain);
            this.ct.Series.Add(sUsedEach);
            this.ct.Series.Add(sUsedSvx);
            this.ct.Series.Add(sRob);
            this.ct.Series.Add(sDelay);
            this.ct.Series.Add(sIow);
            this.ct.Series.Add(sNiow);
            this.ct.Series.Add(sIntrun);
            // In fast mode one combined series is shown. Otherwise the six split series are shown
            // in this order, which sets their legend order.
            if (FastModeFlg)
            {
                this.ct.Series.Add(sFast);
            }
            else
            {
                this.ct.Series.Add(sFastTimer);
                this.ct.Series.Add(sFastWini);
                this.ct.Series.Add(sFastIpi);
                this.ct.Series.Add(sFastNic);
                this.ct.Series.Add(sFastHba);
                this.ct.Series.Add(sFastOth);
            }

            // The chart area and the Y-axis strip line are created only when the chart has no area
            // yet, so repeated calls do not stack extra strip lines.
            if (this.ct.ChartAreas.Count == 0)
            {
                ChartArea ca = new ChartArea();
                this.ct.ChartAreas.Add(ca);
                this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
                this.ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
                this.ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;

                // With no Interval set, the strip line is drawn once at IntervalOffset, giving a
                // 3-pixel black line at Y = 0.
                StripLine sl = new StripLine();
                sl.IntervalOffset = 0;
                sl.BorderColor = Color.Black;
                sl.BorderWidth = 3;
                this.ct.ChartAreas[0].AxisY.StripLines.Add(sl);
            }
            ct.BorderlineWidth = 3;

            // These settings run on every call, so the scroll bar and X-axis look are reapplied
            // even when the area already existed.
            this.ct.ChartAreas[0].AxisX.ScrollBar.Size = 10;
            this.ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
            this.ct.ChartAreas[0].AxisX.ScrollBar.BackColor = System.Drawing.Color.LemonChiffon;
            this.ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            this.ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;

            this.ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
            this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
            this.ct.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            this.ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;

            // A new Grid object replaces the X-axis major grid each time, so earlier grid settings
            // are not carried over.
            Grid g = new Grid();
            g.LineDashStyle = ChartDashStyle.Dot;
            g.LineWidth = 1;
            g.LineColor = System.Drawing.Color.Gray;
            this.ct.ChartAreas[0].AxisX.MajorGrid = g;

            // Each pattern matches a whole column name: a fixed prefix with two two-digit numbers,
            // then one suffix in parentheses. Because of the anchors and the literal parentheses,
            // "(X_USED)" never matches a "(VTX_USED)" column, and "(X_FAST_USEDPER)" never matches
            // "(X_FAST_TIMERPER)".
            Regex LogicalTotalPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(TOTAL\\)$");
            Regex LogicalUsedPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(USED\\)$");
            Regex LogicalRobPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(ROB\\)$");
            Regex LogicalDelayPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(DELAY\\)$");
            Regex LogicalIowPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(IOW\\)$");
            Regex LogicalNiowPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(NIOW\\)$");
            Regex LogicalIntrunPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(INTRUN\\)$");
            Regex LogicalGUsedPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(G_USED\\)$");
            Regex LogicalXUsedPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_USED\\)$");
            Regex LogicalVTXUsedPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(VTX_USED\\)$");
            Regex LogicalXFastPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_USEDPER\\)$");
            Regex LogicalXFastTimerPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_TIMERPER\\)$");
            Regex LogicalXFastNicPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_NICPER\\)$");
            Regex LogicalXFastHbaPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_HBAPER\\)$");
            Regex LogicalXFastIpiPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_IPIPER\\)$");
            Regex LogicalXFastWiniPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_WINIPER\\)$");
            Regex LogicalXFastOthPerReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_OTHERPER\\)$");
            Regex LogicalXFastTcReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FASTTC\\)$");
            Regex LogicalXFastTimerTcReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_TIMERTC\\)$");
            Regex LogicalXFastNicTcReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_NICTC\\)$");
            Regex LogicalXFastHbaTcReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_HBATC\\)$");
            Regex LogicalXFastIpiTcReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_IPITC\\)$");
            Regex LogicalXFastWiniTcReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_WINITC\\)$");
            Regex LogicalXFastOthTcReg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_OTHERTC\\)$");
            // One accumulator per plotted series. Each holds the sum, over every processor column
            // of the selected number, of that category's values in the current row.
            double GMRob = 0;
            double GMDelay = 0;
            double GMIow = 0;
            double GMNiow = 0;
            double GMIntrun = 0;
            double GMGUsedPhys = 0;
            double GMXUsedPhys = 0;
            double GMVTXUsedPhys = 0;
            double GMXFastPhys = 0;
            double GMXFastTimerPhys = 0;
            double GMXFastNicPhys = 0;
            double GMXFastHbaPhys = 0;
            double GMXFastIpiPhys = 0;
            double GMXFastWiniPhys = 0;
            double GMXFastOthPhys = 0;

            foreach (DataRow dr in srcDt.Rows)
            {
                // Reset per row so each plotted point is one row's sum, not a running total over
                // rows.
                GMRob = 0;
                GMDelay = 0;
                GMIow = 0;
                GMNiow = 0;
                GMIntrun = 0;
                GMGUsedPhys = 0;
                GMXUsedPhys = 0;
                GMVTXUsedPhys = 0;
                GMXFastPhys = 0;
                GMXFastTimerPhys = 0;
                GMXFastNicPhys = 0;
                GMXFastHbaPhys = 0;
                GMXFastIpiPhys = 0;
                GMXFastWiniPhys = 0;
                GMXFastOthPhys = 0;

                foreach (DataColumn dc in srcDt.Columns)
                {
                    // Plain substring test on the column name. Only columns passing it are summed
                    // or recorded in PhySerList.
                    if (dc.ColumnName.Contains(this.ViewLparNo))
                    {
                        // The chain is ordered and the first matching pattern wins. Each column is
                        // added to at most one accumulator.
                        if (LogicalGUsedPerReg.IsMatch(dc.ColumnName))
                        {
                            // Unboxing cast: a DBNull or non-double cell throws here rather than
                            // counting as zero.
                            GMGUsedPhys += (double)dr[dc.ColumnName];
                        }
                        else if (LogicalXUsedPerReg.IsMatch(dc.ColumnName))
                        {
                            GMXUsedPhys += (double)dr[dc.ColumnName];
                        }
                        else if (LogicalVTXUsedPerReg.IsMatch(dc.ColumnName))
                        {
                            GMVTXUsedPhys += (double)dr[dc.ColumnName];
                        }
                        else if (LogicalRobPerReg.IsMatch(dc.ColumnName))
                        {
                            GMRob += (double)dr[dc.ColumnName];
                        }
                        else if (LogicalDelayPerReg.IsMatch(dc.ColumnName))
                        {
                            GMDelay += (double)dr[dc.ColumnName];
                        }
                        else if (LogicalIowPerReg.IsMatch(dc.ColumnName))
                        {
                            GMIow += (double)dr[dc.ColumnName];
                        }
                        else if (LogicalNiowPerReg.IsMatch(dc.ColumnName))
                        {
                            GMNiow += (double)dr[dc.ColumnName];
                        }
                        else if (LogicalIntrunPerReg.IsMatch(dc.ColumnName))
                        {
                            GMIntrun += (double)dr[dc.ColumnName];
                        }
                        //定時間FAST側
                        else if (LogicalXFastPerReg.IsMatch(dc.ColumnName))
                        {
                            GMXFastPhys += (double)dr[dc.ColumnName];
                        }
                        else if (!LogicalUsedPerReg.IsMatch(dc.ColumnName))
                        {
                            //TIMER
                            if (LogicalXFastTimerPerReg.IsMatch(dc.ColumnName))
                            {
                                // Reached only for columns that are not "(USED)". A "(USED)"
                                // column skips this whole block, is summed nowhere, and is still
                                // recorded in PhySerList below.
                                GMXFastTimerPhys += (double)dr[dc.ColumnName];
                            }
                            //NIC
                            else if (LogicalXFastNicPerReg.IsMatch(dc.ColumnName))
                            {
                                GMXFastNicPhys += (double)dr[dc.ColumnName];
                            }
                            //HBA
                            else if (LogicalXFastHbaPerReg.IsMatch(dc.ColumnName))
                            {
                                GMXFastHbaPhys += (double)dr[dc.ColumnName];
                            }
                            //IPI
                            else if (LogicalXFastIpiPerReg.IsMatch(dc.ColumnName))
                            {
                                GMXFastIpiPhys += (double)dr[dc.ColumnName];
                            }
                            //WINI
                            else if (LogicalXFastWiniPerReg.IsMatch(dc.ColumnName))
                            {
                                GMXFastWiniPhys += (double)dr[dc.ColumnName];
                            }
                            //OTH
                            else if (LogicalXFastOthPerReg.IsMatch(dc.ColumnName))
                            {
                                GMXFastOthPhys += (double)dr[dc.ColumnName];
                            }
                            //定時間制御時間
                            else if (!LogicalXFastTcReg.IsMatch(dc.ColumnName) && !LogicalXFastTimerTcReg.IsMatch(dc.ColumnName) &&
                                !LogicalXFastNicTcReg.IsMatch(dc.ColumnName) && !LogicalXFastHbaTcReg.IsMatch(dc.ColumnName) &&
                                !LogicalXFastIpiTcReg.IsMatch(dc.ColumnName) && !LogicalXFastWiniTcReg.IsMatch(dc.ColumnName) &&
                                !LogicalXFastOthTcReg.IsMatch(dc.ColumnName))
                            {
                                // A column that matches no category and none of the seven TC
                                // patterns is skipped without being recorded. A TC column falls
                                // through instead and is recorded in PhySerList but summed
                                // nowhere.
                                continue;
                            }

                        }//詳細
                        // PhySerList is not cleared here, so names accumulate across calls. The
                        // Contains check keeps each name once, even though the check runs for
                        // every row.
                        if (!this.PhySerList.Contains(dc.ColumnName))
                        {
                            this.PhySerList.Add(dc.ColumnName);
                        }
                    }
                }
                // Points go only to series whose flag is on. The X value is the raw column-0 value
                // of the row, and the Y value is that row's summed category.
                if (ct.Series[GUsedPerStr].IsVisibleInLegend)
                {
                    ct.Series[GUsedPerStr].Points.AddXY(dr[0], GMGUsedPhys);
                }
                if (ct.Series[HUsedPerStr].IsVisibleInLegend)
                {
                    ct.Series[HUsedPerStr].Points.AddXY(dr[0], GMXUsedPhys);
                }
                if (ct.Series[VTXUsedPerStr].IsVisibleInLegend)
                {
                    ct.Series[VTXUsedPerStr].Points.AddXY(dr[0], GMVTXUsedPhys);
                }
                if (ct.Series[RobPerStr].IsVisibleInLegend)
                {
                    ct.Series[RobPerStr].Points.AddXY(dr[0], GMRob);
                }
                if (ct.Series[DelayPerStr].IsVisibleInLegend)
                {
                    ct.Series[DelayPerStr].Points.AddXY(dr[0], GMDelay);
                }
                if (ct.Series[IowPerStr].IsVisibleInLegend)
                {
                    ct.Series[IowPerStr].Points.AddXY(dr[0], GMIow);
                }
                if (ct.Series[NiowPerStr].IsVisibleInLegend)
                {
                    ct.Series[NiowPerStr].Points.AddXY(dr[0], GMNiow);
                }
                if (ct.Series[IntrunPerStr].IsVisibleInLegend)
                {
                    ct.Series[IntrunPerStr].Points.AddXY(dr[0], GMIntrun);
                }
                // Matches the series chosen at the top, so only series that were added are looked
                // up by name.
                if (FastModeFlg)
                {
                    if (ct.Series[FastPerStr].IsVisibleInLegend)
                    {
                        ct.Series[FastPerStr].Points.AddXY(dr[0], GMXFastPhys);
                    }
                }
                else
                {
                    if (ct.Series[FastTimerPerStr].IsVisibleInLegend)
                    {
                        ct.Series[FastTimerPerStr].Points.AddXY(dr[0], GMXFastTimerPhys);
                    }
                    if (ct.Series[FastNicPerStr].IsVisibleInLegend)
                    {
                        ct.Series[FastNicPerStr].Points.AddXY(dr[0], GMXFastNicPhys);
                    }
                    if (ct.Series[FastHbaPerStr].IsVisibleInLegend)
                    {
                        ct.Series[FastHbaPerStr].Points.AddXY(dr[0], GMXFastHbaPhys);
                    }
                    if (ct.Series[FastIpiPerStr].IsVisibleInLegend)
                    {
                        ct.Series[FastIpiPerStr].Points.AddXY(dr[0], GMXFastIpiPhys);
                    }
                    if (ct.Series[FastWiniPerStr].IsVisibleInLegend)
                    {
                        ct.Series[FastWiniPerStr].Points.AddXY(dr[0], GMXFastWiniPhys);
                    }
                    if (ct.Series[FastOthPerStr].IsVisibleInLegend)
                    {
                        ct.Series[FastOthPerStr].Points.AddXY(dr[0], GMXFastOthPhys);
                    }
                }
            }
            {
                // The first column's string form is used as the column name in the aggregate
                // expression. On an empty table Compute returns DBNull, and the DateTime cast
                // throws.
                DateTime minX = (DateTime)srcDt.Compute("MIN(" + srcDt.Columns[0] + ")", "");
                DateTime maxX = (DateTime)srcDt.Compute("MAX(" + srcDt.Columns[0] + ")", "");
                DateTime minXn = DateTime.MinValue;

                // Real-time mode shows a trailing window ending at the newest timestamp and
                // ignores the oldest one. With GetInterval returning 5, the window is 300 seconds,
                // so maxX 12:00:00 gives minX 11:55:00.
                if (this.VMode == ViewMode.RealTime)
                {
                    minXn = maxX - TimeSpan.FromSeconds(MyFnc.GetInterval(HvmIp) * 60);
                    minX = minXn;
                    this.ct.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";
                }
                else
                {
                    // History mode shows the date on every label, including the end label. The
                    // axis range is then widened to whole label intervals.
                    this.ct.ChartAreas[0].AxisX.LabelStyle.Format = "MM/dd\nHH:mm:ss";
                    this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = true;
                    SetXIntervalAndType(minX, maxX);


                    SetXIntervalAndType(minX, maxX);
                    // When all rows share one timestamp, no rounding is done and the range stays a
                    // single instant.
                    if (minX != maxX)
                    {
                        // Intvl and IntervalType are the label settings in force after
                        // SetXIntervalAndType. Intvl is a double, so remainders below are taken in
                        // double and cast to int.
                        var Intvl = this.ct.ChartAreas[0].AxisX.LabelStyle.Interval;
                        if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Hours)
                        {
                            if (Intvl == 1)
                            {
                                // With a one-hour interval, only a non-zero minute triggers
                                // rounding, so 07:00:30 is left as it is. As an example, minX
                                // 07:20:15 has tmp 0 and drops its 20 minutes and 15 seconds to
                                // become 07:00:00.
                                if (minX.Minute != 0)
                                {
                                    int tmp = (int)(minX.Hour % Intvl);
                                    minX += new TimeSpan(0 - tmp, 0 - minX.Minute, 0 - minX.Second);
                                }
                                if (maxX.Minute != 0)
                                {
                                    // Rounds maxX up to the next whole hour. For 13:10:05, tmp =
                                    // 13 + (1 - 0) - 13 = 1, giving 14:00:00.
                                    int tmp = (int)(maxX.Hour + (Intvl - maxX.Hour % Intvl));
                                    tmp -= maxX.Hour;
                                    maxX += new TimeSpan(tmp, 0 - maxX.Minute, 0 - maxX.Second);
                                }
                            }
                            else
                            {
                                // Rounds minX down to a multiple of Intvl hours. With Intvl 3,
                                // 07:20:15 has 7 % 3 = 1, so it becomes 06:00:00.
                                if ((minX.Hour % Intvl != 0) || (minX.Minute != 0))
                                {
                                    int tmp = (int)(minX.Hour % Intvl);
                                    minX += new TimeSpan(0 - tmp, 0 - minX.Minute, 0 - minX.Second);
                                }
                                if ((maxX.Hour % Intvl != 0) || (maxX.Minute != 0))
                                {
                                    // Rounds maxX up to the next multiple of Intvl hours. With
                                    // Intvl 3, 13:10:05 gives tmp = 13 + (3 - 1) - 13 = 2, so it
                                    // becomes 15:00:00.
                                    int tmp = (int)(maxX.Hour + (Intvl - maxX.Hour % Intvl));
                                    tmp -= maxX.Hour;
                                    maxX += new TimeSpan(tmp, 0 - maxX.Minute, 0 - maxX.Second);
                                }



                            }
                        }
                        else if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Minutes)
                        {
                            if (Intvl == 1)
                            {
                                // With a one-minute interval, only non-zero seconds trigger
                                // rounding. minX 10:07:30 becomes 10:07:00, and maxX 10:52:10
                                // becomes 10:53:00.
                                if (minX.Second != 0)
                                {
                                    int tmp = (int)(minX.Minute % Intvl);
                                    minX += new TimeSpan(0, 0 - tmp, 0 - minX.Second);
                                }
                                if (maxX.Second != 0)
                                {
                                    int tmp = (int)(maxX.Minute + (Intvl - maxX.Minute % Intvl));
                                    tmp -= maxX.Minute;
                                    maxX += new TimeSpan(0, tmp, 0 - maxX.Second);
                                }
                            }
                            else
                            {
                                // Rounds minX down to a multiple of Intvl minutes. With Intvl 15,
                                // 10:07:30 has 7 % 15 = 7, so it becomes 10:00:00.
                                if ((minX.Minute % Intvl != 0) || (minX.Second != 0))
                                {
                                    int tmp = (int)(minX.Minute % Intvl);
                                    minX += new TimeSpan(0, 0 - tmp, 0 - minX.Second);
                                }
                                if ((maxX.Minute % Intvl != 0) || (maxX.Second != 0))
                                {
                                    // Rounds maxX up to the next multiple of Intvl minutes. With
                                    // Intvl 15, 10:52:10 gives tmp = 52 + (15 - 7) - 52 = 8, so it
                                    // becomes 11:00:00.
                                    int tmp = (int)(maxX.Minute + (Intvl - maxX.Minute % Intvl));
                                    tmp -= maxX.Minute;
                                    maxX += new TimeSpan(0, tmp, 0 - maxX.Second);
                                }
                            }
                        }
                        else if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Days)
                        {
                            // minX is cut back to midnight of its own day. maxX is cleared to
                            // midnight and moved forward by (Day % Intvl) + 1 days. With Intvl 1
                            // and maxX on the 5th at 14:20:00, tmp is 1, so it becomes midnight on
                            // the 6th.
                            minX += new TimeSpan(0 - minX.Hour, 0 - minX.Minute, 0 - minX.Second);
                            int tmp = (int)(maxX.Day % Intvl) + 1;
                            maxX += new TimeSpan(tmp, 0 - maxX.Hour, 0 - maxX.Minute, 0 - maxX.Second);
                        }
                    }
                }

                // The chart keeps DateTime X values as OLE Automation dates, so the bounds are
                // converted the same way to line up with the plotted points.
                this.ct.ChartAreas[0].AxisX.Minimum = minX.ToOADate();
                this.ct.ChartAreas[0].AxisX.Maximum = maxX.ToOADate();
            }
        }
    }
}
