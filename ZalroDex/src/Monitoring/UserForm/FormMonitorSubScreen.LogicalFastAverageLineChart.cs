/*
 * Builds a seven-series line chart of per-timestamp averages from a table whose first column holds
 * times and whose other columns follow a fixed naming pattern, and handles the top-menu items for
 * legend, scale and menu captions. LogicalFastAverageLineChartChange rebuilds the series, sums the
 * matching columns row by row, divides by the number of fast-average columns, then sets the X-axis
 * range. That range is either a trailing window or snapped outward to label boundaries. The click
 * handlers set check marks and shared caption text, redraw through DrawChartWithDT, and log and
 * show any exception. GraphMenuTextChange reads those check states to write each parent menu's
 * caption.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using ZalroDex.Common;
using System.Runtime;


namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSubScreen : Form
    {
        #region ---------- MonitorOn ----------
        #region ---------- LogicalProcessorModeAverageLineChartChange ----------
        /// <summary>
        /// Rebuilds the chart from srcDt on every call. Column 0 must hold DateTime values, because
        /// it is used both as each point's X value and for the MIN/MAX range. Every other column is
        /// read only if its name passes the ViewLparNo filter and one of seven name patterns.
        /// </summary>
        private void LogicalFastAverageLineChartChange( DataTable srcDt )
        {
            double dwPhyCount;

            List<string> dwLparCountList;

            // One-shot reset: when the flag is raised, initChart runs once and the flag is
            // cleared, so later redraws keep the existing chart setup.
            if (GraphModeChangeEnable)
            {
                initChart();
                GraphModeChangeEnable = false;
            }

            bool FastViewMainChecked = FastView_Main_Normal.Checked;

            // Clearing first means points never pile up across redraws. Every series below is
            // rebuilt from scratch.
            ct.Series.Clear();
            // The seven series differ only in name and colour key. Their names are the keys used
            // later for ct.Series lookups and for dicSeriesEnable.
            Series sWinA = new Series(FastAveStr);
            sWinA.ChartType = SeriesChartType.Line;
            sWinA.Color = PProcColorDic[LogFastAveIndex];
            sWinA.BorderWidth = 3;
            sWinA.MarkerStyle = MarkerStyle.None;

            Series sWinA2 = new Series(FastTimerAveStr);
            sWinA2.ChartType = SeriesChartType.Line;
            sWinA2.Color = PProcColorDic[LogFastTimAveIndex];
            sWinA2.BorderWidth = 3;
            sWinA2.MarkerStyle = MarkerStyle.None;

            Series sWinA3 = new Series(FastNicAveStr);
            sWinA3.Color = PProcColorDic[LogFastNicAveIndex];
            sWinA3.ChartType = SeriesChartType.Line;
            sWinA3.BorderWidth = 3;
            sWinA3.MarkerStyle = MarkerStyle.None;

            Series sWinA4 = new Series(FastHbaAveStr);
            sWinA4.Color = PProcColorDic[LogFastHbaAveIndex];
            sWinA4.ChartType = SeriesChartType.Line;
            sWinA4.BorderWidth = 3;
            sWinA4.MarkerStyle = MarkerStyle.None;

            Series sWinA5 = new Series(FastIpiAveStr);
            sWinA5.Color = PProcColorDic[LogFastIpiAveIndex];
            sWinA5.ChartType = SeriesChartType.Line;
            sWinA5.BorderWidth = 3;
            sWinA5.MarkerStyle = MarkerStyle.None;

            Series sWinA6 = new Series(FastWiniAveStr);
            sWinA6.Color = PProcColorDic[LogFastWiniAveIndex];
            sWinA6.ChartType = SeriesChartType.Line;
            sWinA6.BorderWidth = 3;
            sWinA6.MarkerStyle = MarkerStyle.None;

            Series sWinA7 = new Series(FastOthAveStr);
            sWinA7.Color = PProcColorDic[LogFastOthAveIndex];
            sWinA7.ChartType = SeriesChartType.Line;
            sWinA7.BorderWidth = 3;
            sWinA7.MarkerStyle = MarkerStyle.None;



            // A key is seeded as true only when it is absent. An existing false value is kept, so
            // a series switched off stays off across redraws. AllStr is seeded here but not read
            // in this method.
            if (!dicSeriesEnable.ContainsKey(FastAveStr))
            {
                dicSeriesEnable.Add(FastAveStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastTimerAveStr))
            {
                dicSeriesEnable.Add(FastTimerAveStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastNicAveStr))
            {
                dicSeriesEnable.Add(FastNicAveStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastHbaAveStr))
            {
                dicSeriesEnable.Add(FastHbaAveStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastIpiAveStr))
            {
                dicSeriesEnable.Add(FastIpiAveStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastWiniAveStr))
            {
                dicSeriesEnable.Add(FastWiniAveStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(FastOthAveStr))
            {
                dicSeriesEnable.Add(FastOthAveStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(AllStr))
            {
                dicSeriesEnable.Add(AllStr, true);
            }

            // The flag copied here does more than hide the legend entry. It is checked again per
            // row, and a series whose flag is false gets no points at all.
            sWinA.IsVisibleInLegend = dicSeriesEnable[FastAveStr];
            sWinA2.IsVisibleInLegend = dicSeriesEnable[FastTimerAveStr];
            sWinA3.IsVisibleInLegend = dicSeriesEnable[FastNicAveStr];
            sWinA4.IsVisibleInLegend = dicSeriesEnable[FastHbaAveStr];
            sWinA5.IsVisibleInLegend = dicSeriesEnable[FastIpiAveStr];
            sWinA6.IsVisibleInLegend = dicSeriesEnable[FastWiniAveStr];
            sWinA7.IsVisibleInLegend = dicSeriesEnable[FastOthAveStr];

            // Add order sets legend and drawing order, which differs from creation order (1, 2, 6,
            // 5, 3, 4, 7). Later lookups go by name, so reordering these lines changes only the
            // display.
            ct.Series.Add(sWinA);
            ct.Series.Add(sWinA2);
            ct.Series.Add(sWinA6);
            ct.Series.Add(sWinA5);
            ct.Series.Add(sWinA3);
            ct.Series.Add(sWinA4);
            ct.Series.Add(sWinA7);

            // The chart area and its strip line are created only once. Every later call reuses
            // ChartAreas[0], so the code below can index it safely.
            if (ct.ChartAreas.Count == 0)
            {
                ChartArea chba = new ChartArea();
                ct.ChartAreas.Add(chba);
                ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
                ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
                ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
                // With IntervalOffset 0 and no interval set, the strip line draws as a single
                // thick black line at Y offset zero.
                StripLine str = new StripLine();
                str.IntervalOffset = 0;
                str.BorderColor = Color.Black;
                str.BorderWidth = 3;
                ct.ChartAreas[0].AxisY.StripLines.Add(str);
            }

            // These settings are reapplied on every call, whether the area was just created or
            // reused.
            ct.BorderlineWidth = 3;
            ct.ChartAreas[0].AxisX.ScrollBar.Size = 10;
            ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
            ct.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.LemonChiffon;
            ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
            ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
            ct.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            // A fresh Grid object replaces the X major grid on each call rather than changing the
            // old one.
            Grid grid = new Grid();
            grid.LineDashStyle = ChartDashStyle.Dot;
            grid.LineWidth = 1;
            grid.LineColor = Color.Gray;
            ct.ChartAreas[0].AxisX.MajorGrid = grid;

            // Each pattern is anchored at both ends and needs exactly two digits after each label.
            // The suffixes differ, so one column matches at most one of the seven.
            Regex reginLine1 = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FASTAVE\)$");
            Regex reginLine2 = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_TIMERAVE\)$");
            Regex reginLine3 = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_NICAVE\)$");
            Regex reginLine4 = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_HBAAVE\)$");
            Regex reginLine5 = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_IPIAVE\)$");
            Regex reginLine6 = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_WINIAVE\)$");
            Regex reginLine7 = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_OTHERAVE\)$");


            // Each row yields one point per visible series, with X taken from column 0 of that
            // row.
            foreach (DataRow myRow3 in srcDt.Rows)
            {
                // Sums are reset per row, so each point reflects only that row's columns.
                double WinA = 0;
                double WinA2 = 0;
                double WinA3 = 0;
                double WinA4 = 0;
                double WinA5 = 0;
                double WinA6 = 0;
                double WinA7 = 0;

                // Rebuilt per row. Its count becomes the divisor for every series in that row.
                dwLparCountList = new List<string>();


                foreach (DataColumn DC in srcDt.Columns)
                {
                    // A column is tested against the patterns only if its name contains ViewLparNo
                    // as a substring.
                    if (DC.ColumnName.Contains(ViewLparNo))
                    {
                        #region [i]
                        if (reginLine1.IsMatch(DC.ColumnName))
                        {
                            // The cell must hold a boxed double. A DBNull or any other type throws
                            // InvalidCastException at this cast, which leaves the series partly
                            // filled.
                            WinA += (double)myRow3[DC.ColumnName];

                            // PhySerList is form state that keeps growing across calls and is not
                            // cleared here. The Contains check keeps each column name in it only
                            // once.
                            if (!PhySerList.Contains(DC.ColumnName))
                            {
                                PhySerList.Add(DC.ColumnName);
                            }
                            // Only fast-average columns are counted. The timer, NIC, HBA, IPI,
                            // WINI and other sums are divided by this same count.
                            dwLparCountList.Add(DC.ColumnName);
                        }
                        else if (reginLine2.IsMatch(DC.ColumnName))
                        {
                            WinA2 += (double)myRow3[DC.ColumnName];
                            if (!PhySerList.Contains(DC.ColumnName))
                            {
                                PhySerList.Add(DC.ColumnName);
                            }
                        }
                        else if (reginLine3.IsMatch(DC.ColumnName))
                        {
                            WinA3 += (double)myRow3[DC.ColumnName];
                            if (!PhySerList.Contains(DC.ColumnName))
                            {
                                PhySerList.Add(DC.ColumnName);
                            }
                        }
                        else if (reginLine4.IsMatch(DC.ColumnName))
                        {
                            WinA4 += (double)myRow3[DC.ColumnName];
                            if (!PhySerList.Contains(DC.ColumnName))
                            {
                                PhySerList.Add(DC.ColumnName);
                            }
                        }
                        else if (reginLine5.IsMatch(DC.ColumnName))
                        {
                            WinA5 += (double)myRow3[DC.ColumnName];
                            if (!PhySerList.Contains(DC.ColumnName))
                            {
                                PhySerList.Add(DC.ColumnName);
                            }
                        }
                        else if (reginLine6.IsMatch(DC.ColumnName))
                        {
                            WinA6 += (double)myRow3[DC.ColumnName];
                            if (!PhySerList.Contains(DC.ColumnName))
                            {
                                PhySerList.Add(DC.ColumnName);
                            }
                        }
                        else if (reginLine7.IsMatch(DC.ColumnName))
                        {
                            WinA7 += (double)myRow3[DC.ColumnName];
                            if (!PhySerList.Contains(DC.ColumnName))
                            {
                                PhySerList.Add(DC.ColumnName);
                            }
                        }
                        #endregion
                    }
                }

                // Example: two matching fast-average columns holding 40 and 60 give WinA 100 and
                // count 2, so the plotted value is 50. With no matching column, the count is 0 and
                // the double division yields NaN or infinity.
                dwPhyCount = dwLparCountList.Count;

                // Total mode sets the divisor to 1, so each series plots the raw sum. In the
                // example above that is 100 instead of 50.
                if(ViewMode_Main_Total.Checked)
                {
                    dwPhyCount = 1;

                }

                // Points go only to series whose flag is set, so a hidden series stays empty
                // rather than drawn invisible.
                if (ct.Series[FastAveStr].IsVisibleInLegend)
                {
                    ct.Series[FastAveStr].Points.AddXY(myRow3[0], (WinA / dwPhyCount));
                }
                if (ct.Series[FastTimerAveStr].IsVisibleInLegend)
                {
                    ct.Series[FastTimerAveStr].Points.AddXY(myRow3[0], (WinA2 / dwPhyCount));
                }
                if (ct.Series[FastNicAveStr].IsVisibleInLegend)
                {
                    ct.Series[FastNicAveStr].Points.AddXY(myRow3[0], (WinA3 / dwPhyCount));
                }
                if (ct.Series[FastHbaAveStr].IsVisibleInLegend)
                {
                    ct.Series[FastHbaAveStr].Points.AddXY(myRow3[0], (WinA4 / dwPhyCount));
                }
                if (ct.Series[FastIpiAveStr].IsVisibleInLegend)
                {
                    ct.Series[FastIpiAveStr].Points.AddXY(myRow3[0], (WinA5 / dwPhyCount));
                }
                if (ct.Series[FastWiniAveStr].IsVisibleInLegend)
                {
                    ct.Series[FastWiniAveStr].Points.AddXY(myRow3[0], (WinA6 / dwPhyCount));
                }
                if (ct.Series[FastOthAveStr].IsVisibleInLegend)
                {
                    ct.Series[FastOthAveStr].Points.AddXY(myRow3[0], (WinA7 / dwPhyCount));
                }
            }

            // The expression is built from the column's string form. On an empty table Compute
            // returns DBNull, and the DateTime cast throws.
            DateTime dtmin = (DateTime)srcDt.Compute("MIN(" + srcDt.Columns[0] + ")", "");
            DateTime dtmax = (DateTime)srcDt.Compute("MAX(" + srcDt.Columns[0] + ")", "");

            DateTime tempDTStart = DateTime.MinValue;


            // In mode 0 the axis shows a trailing window ending at the latest timestamp, and the
            // label format keeps the time of day only.
            if ((int)VMode == 0)
            {
                // GetInterval's result times 60 is taken as seconds. For example, 5 gives a window
                // starting 300 seconds before dtmax, and that start replaces the table minimum.
                tempDTStart = dtmax - TimeSpan.FromSeconds(MyFnc.GetInterval(HvmIp) * 60);
                dtmin = tempDTStart;
                ct.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";

            }
            else
            {
                // In other modes, labels include the date on a second line, the end label is
                // shown, and the range is aligned below.
                ct.ChartAreas[0].AxisX.LabelStyle.Format = "MM/dd\nHH:mm:ss";
                ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = true;
                SetXIntervalAndType(dtmin, dtmax);

                #region Align axis range
                // The Interval and IntervalType read next are those left on the axis label style
                // after this call.
                SetXIntervalAndType(dtmin, dtmax);
                // When the min and max are equal, no alignment is done and the axis range is a
                // single instant.
                if (dtmin != dtmax)
                {

                    double cWinMod;

                    cWinMod = ct.ChartAreas[0].AxisX.LabelStyle.Interval;

                    // Each branch moves dtmin down and dtmax up to the nearest label boundary, so
                    // the first and last labels fall on whole units.
                    if ((ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Hours))
                    {
                        // Interval 1 hour: 10:25:30 becomes 10:00:00, and 13:40:15 gives c = 1 and
                        // becomes 14:00:00. A time with minute 0 but nonzero seconds is left as
                        // is.
                        if (cWinMod == 1)
                        {
                            if (dtmin.Minute != 0)
                            {
                                int cWinPro = (int)(dtmin.Hour % cWinMod);
                                dtmin = (dtmin + new TimeSpan(-cWinPro, -dtmin.Minute, -dtmin.Second));
                            }

                            if (dtmax.Minute != 0)
                            {
                                int c = (int)(dtmax.Hour + (cWinMod - dtmax.Hour % cWinMod));
                                c -= dtmax.Hour;
                                dtmax = (dtmax + new TimeSpan(c, -dtmax.Minute, -dtmax.Second));
                            }
                        }
                        else
                        {
                            // Interval 3 hours: 07:20 has 7 % 3 = 1 and snaps down to 06:00. 10:05
                            // gives c = 12 - 10 = 2 and snaps up to 12:00. A value already on a
                            // boundary with minute 0 is kept.
                            if (dtmin.Hour % cWinMod != 0 || dtmin.Minute != 0)
                            {
                                int cWinPro = (int)(dtmin.Hour % cWinMod);
                                dtmin = (dtmin + new TimeSpan(-cWinPro, -dtmin.Minute, -dtmin.Second));
                            }

                            if (dtmax.Hour % cWinMod != 0 || dtmax.Minute != 0)
                            {
                                int c = (int)(dtmax.Hour + (cWinMod - dtmax.Hour % cWinMod));
                                c -= dtmax.Hour;
                                dtmax = (dtmax + new TimeSpan(c, -dtmax.Minute, -dtmax.Second));
                            }
                        }
                    }
                    else if ((ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Minutes))
                    {
                        // Interval 1 minute: 10:07:12 becomes 10:07:00, and 10:13:40 gives c = 1
                        // and becomes 10:14:00.
                        if (cWinMod == 1)
                        {
                            if (dtmin.Second != 0)
                            {
                                int cWinPro = (int)(dtmin.Minute % cWinMod);
                                dtmin = (dtmin + new TimeSpan(0, -cWinPro, -dtmin.Second));
                            }

                            if (dtmax.Second != 0)
                            {
                                int c = (int)(dtmax.Minute + (cWinMod - dtmax.Minute % cWinMod));
                                c -= dtmax.Minute;
                                dtmax = (dtmax + new TimeSpan(0, c, -dtmax.Second));
                            }
                        }
                        else
                        {
                            // Interval 5 minutes: 10:07:12 has 7 % 5 = 2 and becomes 10:05:00.
                            // 10:13:40 gives c = 15 - 13 = 2 and becomes 10:15:00.
                            if (dtmin.Minute % cWinMod != 0 || dtmin.Second != 0)
                            {
                                int cWinPro = (int)(dtmin.Minute % cWinMod);
                                dtmin = (dtmin + new TimeSpan(0, -cWinPro, -dtmin.Second));
                            }

                            if (dtmax.Minute % cWinMod != 0 || dtmax.Second != 0)
                            {
                                int c = (int)(dtmax.Minute + (cWinMod - dtmax.Minute % cWinMod));
                                c -= dtmax.Minute;
                                dtmax = (dtmax + new TimeSpan(0, c, -dtmax.Second));
                            }
                        }
                    }
                    else if ((ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Days))
                    {
                        // dtmin is cut to midnight. With interval 1, Day % 1 is 0, so c = 1 and a
                        // dtmax of 15:20:10 moves to midnight of the next day. With interval 2 on
                        // day 3, c = 2 and dtmax moves two days on.
                        dtmin = (dtmin + new TimeSpan(-dtmin.Hour, -dtmin.Minute, -dtmin.Second));
                        int c = (int)(dtmax.Day % cWinMod) + 1;
                        dtmax = (dtmax + new TimeSpan(c, -dtmax.Hour, -dtmax.Minute, -dtmax.Second));
                    }
                }
                #endregion
            }
            // The chart stores DateTime X values as OLE automation dates, so the limits are
            // converted the same way.
            ct.ChartAreas[0].AxisX.Minimum = (dtmin.ToOADate());
            ct.ChartAreas[0].AxisX.Maximum = (dtmax.ToOADate());
        }
        #endregion

        #region ---------- Drawing graph Change (TopMenu) ----------
        /// <summary>
        /// Shows the legend and marks the On item. The redraw is wrapped so that any failure is
        /// logged with the host address and name, then shown in a message box instead of escaping
        /// the event.
        /// </summary>
        private void ItemDisplay_Main_On_Click(object sender, EventArgs e)
        {
            //表示
            ItemDisplay_Main_On.Checked = true;
            ItemDisplay_Main_Off.Checked = false;
            ct.Legends[0].Enabled = true;

            try
            {
                DrawChartWithDT();
            }
            catch (System.Exception ex)
            {
                string title = "Monitor View";
                VirtLog.ExceptionTrace(ex, "HvmIp:" + HvmIp + "  HvmName:" + ViewHvmName);
                string msg = "Unexpected internal error occurred" + "\n\n" +
                    "----------------------------------------" + "\n" +
                    "[ Error information ]" + "\n\n" + ex.Message + "\n" +
                    "----------------------------------------" + "\n";
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Mirror of the On handler: it hides the legend, swaps the check marks and redraws with
        /// the same error handling.
        /// </summary>
        private void ItemDisplay_Main_Off_Click(object sender, EventArgs e)
        {
            //非表示
            ItemDisplay_Main_Off.Checked = true;
            ItemDisplay_Main_On.Checked = false;

            ct.Legends[0].Enabled = false;

            try
            {
                DrawChartWithDT();
            }
            catch (System.Exception ex)
            {
                string title = "Monitor View";
                VirtLog.ExceptionTrace(ex, "HvmIp:" + HvmIp + "  HvmName:" + ViewHvmName);
                string msg = "Unexpected internal error occurred" + "\n\n" +
                    "----------------------------------------" + "\n" +
                    "[ Error information ]" + "\n\n" + ex.Message + "\n" +
                    "----------------------------------------" + "\n";
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Shared click handler for the preset scale items. Clicking the item that is already
        /// checked does nothing. Otherwise all ten items are cleared and only the sender is
        /// checked, which keeps the group single-choice.
        /// </summary>
        private void HorAxisChg_MainMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmtmp = (ToolStripMenuItem)sender;
            
            if (tsmtmp.Checked)
            {
                return;
            }
            // Uncheck → check
            HorAxisChg_Main_100.Checked = false;
            HorAxisChg_Main_50.Checked = false;
            HorAxisChg_Main_20.Checked = false;
            HorAxisChg_Main_10.Checked = false;
            HorAxisChg_Main_5.Checked = false;
            HorAxisChg_Main_2.Checked = false;
            HorAxisChg_Main_1.Checked = false;
            HorAxisChg_Main_05.Checked = false;
            HorAxisChg_Main_01.Checked = false;
            HorAxisChg_Main_Other.Checked = false;

            tsmtmp.Checked = true;
            // The hidden Dummy item carries the current scale text. GraphMenuTextChange reads it
            // to build the Scale caption.
            HorAxisChg_Main_Dummy.Text = tsmtmp.Text;
            

            try
            {
                DrawChartWithDT();
            }
            catch (System.Exception ex)
            {
                string title = "Monitor View";
                VirtLog.ExceptionTrace(ex, "HvmIp:" + HvmIp + "  HvmName:" + ViewHvmName);
                string msg = "Unexpected internal error occurred" + "\n\n" +
                    "----------------------------------------" + "\n" +
                    "[ Error information ]" + "\n\n" + ex.Message + "\n" +
                    "----------------------------------------" + "\n";
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens a dialog seeded with the current scale text. Unlike the preset handler, it runs
        /// even when Other is already checked, so a new custom value can be entered.
        /// </summary>
        private void HorAxisChg_Main_Other_Click(object sender, EventArgs e)
        {
            try
            {
                FormScaleChange frm = new FormScaleChange(HorAxisChg_Main_Dummy.Text);
                DialogResult drtmp = frm.ShowDialog();
                // On Cancel or close, the dialog is disposed and nothing else changes: the check
                // marks, Dummy text and chart stay as they were.
                if (drtmp != DialogResult.OK)
                {
                    frm.Dispose();
                    return;
                }
                // The dialog value is stored in Dummy before the check marks are updated, so the
                // redraw and captions see the new scale.
                HorAxisChg_Main_Dummy.Text = frm.getScaleValue();
                frm.Dispose();
                ToolStripMenuItem tsmtmp = (ToolStripMenuItem)sender;

                // Uncheck → check
                HorAxisChg_Main_100.Checked = false;
                HorAxisChg_Main_50.Checked = false;
                HorAxisChg_Main_20.Checked = false;
                HorAxisChg_Main_10.Checked = false;
                HorAxisChg_Main_5.Checked = false;
                HorAxisChg_Main_2.Checked = false;
                HorAxisChg_Main_1.Checked = false;
                HorAxisChg_Main_05.Checked = false;
                HorAxisChg_Main_01.Checked = false;
                HorAxisChg_Main_Other.Checked = false;
                tsmtmp.Checked = true;

                DrawChartWithDT();
            }
            catch (System.Exception ex)
            {
                string title = "Monitor View";
                VirtLog.ExceptionTrace(ex, "HvmIp:" + HvmIp + "  HvmName:" + ViewHvmName);
                string msg = "Unexpected internal error occurred" + "\n\n" +
                    "----------------------------------------" + "\n" +
                    "[ Error information ]" + "\n\n" + ex.Message + "\n" +
                    "----------------------------------------" + "\n";
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same single-choice pattern as the preset scale handler, for the eight items of the other
        /// scale menu and its own Dummy text holder.
        /// </summary>
        private void HorAxisChg_MainInte_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmtmp = (ToolStripMenuItem)sender;

            if (tsmtmp.Checked)
            {
                return;
            }
            // Uncheck → check
            HorAxisChg_MainInte_1000000.Checked = false;
            HorAxisChg_MainInte_500000.Checked = false;
            HorAxisChg_MainInte_100000.Checked = false;
            HorAxisChg_MainInte_50000.Checked = false;
            HorAxisChg_MainInte_10000.Checked = false;
            HorAxisChg_MainInte_1000.Checked = false;
            HorAxisChg_MainInte_100.Checked = false;
            HorAxisChg_MainInte_Other.Checked = false;

            tsmtmp.Checked = true;
            HorAxisChg_MainInte_Dummy.Text = tsmtmp.Text;


            try
            {
                DrawChartWithDT();
            }
            catch (System.Exception ex)
            {
                string title = "Monitor View";
                VirtLog.ExceptionTrace(ex, "HvmIp:" + HvmIp + "  HvmName:" + ViewHvmName);
                string msg = "Unexpected internal error occurred" + "\n\n" +
                    "----------------------------------------" + "\n" +
                    "[ Error information ]" + "\n\n" + ex.Message + "\n" +
                    "----------------------------------------" + "\n";
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds each parent menu caption from whichever child is checked, in the form "Name[
        /// child text ]".
        /// </summary>
        private void GraphMenuTextChange()
        {
            //Legend Menu
            if (ItemDisplay_Main_On.Checked)
            {
                ItemDisplay_Main.Text = "Legend[ " + ItemDisplay_Main_On.Text + " ]";
            }
            else
            {
                ItemDisplay_Main.Text = "Legend[ " + ItemDisplay_Main_Off.Text + " ]";
            }
            // Only the visible scale menu gets a caption. Which one is shown decides which Dummy
            // text is used.
            if (HorAxisChg_Main.Visible)
            {
                HorAxisChg_Main.Text = "Scale[ " + HorAxisChg_Main_Dummy.Text + " ]";
            }
            else
            {
                HorAxisChg_MainInte.Text = "Scale[ " + HorAxisChg_MainInte_Dummy.Text + " ]";
            }

            // The OFF items are checked first. If none of the OFF, ON or TOP items is checked, the
            // sort caption keeps its previous text.
            if ((SortMode_Main_OFF_All.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_OFF.Text + "(" + SortMode_Main_OFF_All.Text + ") ]";
            }
            else if ((SortMode_Main_OFF_80.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_OFF.Text + "(" + SortMode_Main_OFF_80.Text + ") ]";
            }
            else if ((SortMode_Main_OFF_40.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_OFF.Text + "(" + SortMode_Main_OFF_40.Text + ") ]";
            }
            else if ((SortMode_Main_OFF_20.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_OFF.Text + "(" + SortMode_Main_OFF_20.Text + ") ]";
            }
            else if ((SortMode_Main_OFF_10.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_OFF.Text + "(" + SortMode_Main_OFF_10.Text + ") ]";
            }
            // This chain runs after the OFF chain, so any checked ON or TOP item overwrites a
            // caption set from an OFF item.
            if ((SortMode_Main_ON_All.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_ON.Text + "(" + SortMode_Main_ON_All.Text + ") ]";
            }
            else if ((SortMode_Main_ON_80.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_ON.Text + "(" + SortMode_Main_ON_80.Text + ") ]";
            }
            else if ((SortMode_Main_ON_40.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_ON.Text + "(" + SortMode_Main_ON_40.Text + ") ]";
            }
            else if ((SortMode_Main_ON_20.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_ON.Text + "(" + SortMode_Main_ON_20.Text + ") ]";
            }
            else if ((SortMode_Main_ON_10.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_ON.Text + "(" + SortMode_Main_ON_10.Text + ") ]";
            }
            else if ((SortMode_Main_TOP_80.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_TOP.Text + "(" + SortMode_Main_TOP_80.Text + ") ]";
            }
            else if ((SortMode_Main_TOP_40.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_TOP.Text + "(" + SortMode_Main_TOP_40.Text + ") ]";
            }
            else if ((SortMode_Main_TOP_20.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_TOP.Text + "(" + SortMode_Main_TOP_20.Text + ") ]";
            }
            else if ((SortMode_Main_TOP_10.Checked))
            {
                SortMode_Main.Text = MenuSortMode + "[ " + SortMode_Main_TOP.Text + "(" + SortMode_Main_TOP_10.Text + ") ]";
            }
            //ValueView
            if (ValueView_Main_ON.Checked)
            {
                ValueView_Main.Text = "Value[ " + ValueView_Main_ON.Text + " ]";
            }
            else
            {
                ValueView_Main.Text = "Value[ " + ValueView_Main_OFF.Text + " ]";
            }
            //グラフ形式
            if (LineMode_Main_Line.Checked)
            {
                LineMode_Main.Text = "Graph Style[ " + LineMode_Main_Line.Text + " ]";
            }
            else
            {
                LineMode_Main.Text = "Graph Style[ " + LineMode_Main_Bar.Text + " ]";
            }
            // Only the Normal check is read here. Any state other than Normal is captioned with
            // the Detail item's text.
            if (FastView_Main_Normal.Checked)
            {
                FastView_Main.Text = "Fast View[ " + FastView_Main_Normal.Text + " ]";
            }
            else
            {
                FastView_Main.Text = "Fast View[ " + FastView_Main_Detail.Text + " ]";
            }
            //表示モード
            if (ViewMode_Main_Total.Checked)
            {
                ViewMode_Main.Text = "View Mode[ " + ViewMode_Main_Total.Text + " ]";
            }
            else
            {
                ViewMode_Main.Text = "View Mode[ " + ViewMode_Main_Average.Text + " ]";
            }

            HorizontalAxisChg_Min_Main.Text = "Min Scale[ " + HorizontalAxisChg_Min_Main_Dummy + " ]";
        }
        #endregion
        #endregion
    }
}
