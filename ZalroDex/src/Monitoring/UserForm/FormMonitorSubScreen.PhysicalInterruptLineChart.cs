/*
 * Plots a DataTable of interrupt counts as one line per interrupt category, then fits the X axis
 * to the data's time range. Each call clears and rebuilds every series. For each row, it sums the
 * columns whose names match a category pattern into one point, and the row's first column gives
 * the X value. In real-time mode the axis shows a fixed window ending at the newest time.
 * Otherwise SetXIntervalAndType picks the label spacing, and the start and end are widened outward
 * to whole multiples of that spacing. The chart ct, dicSeriesEnable, PhySerList and
 * GraphModeChangeEnable are state shared with the rest of the form.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSubScreen : Form
    {

        #region Virtsa PhysicalInterrupt
        /// <summary>
        /// srcDt's first column must hold DateTime values, and every column matching a pattern must
        /// hold boxed doubles. Both are unboxed directly below, so any other type, DBNull included,
        /// makes the cast throw.
        /// </summary>
        private void PhysicalInterruptLineChartChange(DataTable srcDt)
        {
            // initChart runs only on the first refresh after GraphModeChangeEnable is set, and
            // clearing the flag makes later refreshes skip it.
            if (GraphModeChangeEnable)
            {
                initChart();
                GraphModeChangeEnable = false;
            }

            // Series are dropped on every call, so the whole of srcDt is re-plotted each time
            // rather than appended to.
            this.ct.Series.Clear();
            Series sr1 = new Series(NicStr);
            // Each category's color is looked up in PProcColorDic by that category's index field,
            // so colors stay fixed between refreshes.
            sr1.Color = PProcColorDic[PhyNicIndex];
            sr1.ChartType = SeriesChartType.Line;
            sr1.BorderWidth = 3;
            sr1.MarkerStyle = MarkerStyle.None;

            Series sr2 = new Series(HbaStr);
            sr2.Color = PProcColorDic[PhyHbaIndex];
            sr2.ChartType = SeriesChartType.Line;
            sr2.BorderWidth = 3;
            sr2.MarkerStyle = MarkerStyle.None;

            Series sr3 = new Series(UsbStr);
            sr3.Color = PProcColorDic[PhyUsbIndex];
            sr3.ChartType = SeriesChartType.Line;
            sr3.BorderWidth = 3;
            sr3.MarkerStyle = MarkerStyle.None;

            Series sr4 = new Series(IpiStr);
            sr4.Color = PProcColorDic[PhyIpiIndex];
            sr4.ChartType = SeriesChartType.Line;
            sr4.BorderWidth = 3;
            sr4.MarkerStyle = MarkerStyle.None;

            Series sr5 = new Series(TimStr);
            sr5.Color = PProcColorDic[PhyTimIndex];
            sr5.ChartType = SeriesChartType.Line;
            sr5.BorderWidth = 3;
            sr5.MarkerStyle = MarkerStyle.None;

            Series sr6 = new Series(OthStr);
            sr6.Color = PProcColorDic[PhyOthIndex];
            sr6.ChartType = SeriesChartType.Line;
            sr6.BorderWidth = 3;
            sr6.MarkerStyle = MarkerStyle.None;

            // Like the six series before it, sr7 is a thick line with no markers, and it is drawn
            // in the color stored under AllIndex.
            Series sr7 = new Series(AllStr);
            sr7.ChartType = SeriesChartType.Line;
            sr7.Color = PProcColorDic[AllIndex];
            sr7.BorderWidth = 3;
            sr7.MarkerStyle = MarkerStyle.None;

            // A category gets a default entry of true only the first time it is seen. An existing
            // entry is kept, so a series the user switched off stays off across refreshes.
            if (!this.dicSeriesEnable.ContainsKey(NicStr))
            {
                this.dicSeriesEnable.Add(NicStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(HbaStr))
            {
                this.dicSeriesEnable.Add(HbaStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(UsbStr))
            {
                this.dicSeriesEnable.Add(UsbStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(IpiStr))
            {
                this.dicSeriesEnable.Add(IpiStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(TimStr))
            {
                this.dicSeriesEnable.Add(TimStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(OthStr))
            {
                this.dicSeriesEnable.Add(OthStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(AllStr))
            {
                this.dicSeriesEnable.Add(AllStr, true);
            }

            // The legend flag taken from dicSeriesEnable is later used as the switch for whether
            // that series receives any points at all.
            sr1.IsVisibleInLegend = this.dicSeriesEnable[NicStr];
            sr2.IsVisibleInLegend = this.dicSeriesEnable[HbaStr];
            sr3.IsVisibleInLegend = this.dicSeriesEnable[UsbStr];
            sr4.IsVisibleInLegend = this.dicSeriesEnable[IpiStr];
            sr5.IsVisibleInLegend = this.dicSeriesEnable[TimStr];
            sr6.IsVisibleInLegend = this.dicSeriesEnable[OthStr];
            sr7.IsVisibleInLegend = this.dicSeriesEnable[AllStr];

            this.ct.Series.Add(sr1);
            this.ct.Series.Add(sr2);
            this.ct.Series.Add(sr3);
            this.ct.Series.Add(sr4);
            this.ct.Series.Add(sr5);
            this.ct.Series.Add(sr6);

            // The "All" series is added last, and its points come from its own I_ALL columns, not
            // from adding up the six other categories.
            this.ct.Series.Add(sr7);

            // The chart area, its label settings and the strip line are created only once. An area
            // that already exists is reused, so strip lines are not stacked up on later calls.
            if (this.ct.ChartAreas.Count == 0)
            {
                ChartArea ca = new ChartArea();
                this.ct.ChartAreas.Add(ca);
                this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
                this.ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
                this.ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;

                // With IntervalOffset 0, the strip line draws a thick black horizontal line at Y =
                // 0 on the Y axis.
                StripLine sl = new StripLine();
                sl.IntervalOffset = 0;
                sl.BorderColor = Color.Black;
                sl.BorderWidth = 3;
                this.ct.ChartAreas[0].AxisY.StripLines.Add(sl);

            }

            // These X-axis settings are applied again on every call, including to an area made
            // earlier, so they take effect whatever initChart left behind.
            this.ct.BorderlineWidth = 3;
            this.ct.ChartAreas[0].AxisX.ScrollBar.Size = 10;
            this.ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
            this.ct.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.LemonChiffon;
            this.ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            this.ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            this.ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
            this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
            this.ct.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            this.ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            var major_grid_y = new Grid
            {
                LineDashStyle = ChartDashStyle.Dot,
                LineWidth = 1,
                LineColor = Color.Gray,
            };
            // Although the grid is named major_grid_y, it is assigned to the X axis, so it draws
            // dotted gray vertical lines at each X interval.
            this.ct.ChartAreas[0].AxisX.MajorGrid = major_grid_y;

            // Each pattern is anchored only at the start. A column such as "Proc#012(I_NIC)" or
            // "Proc#012(I_NIC)_x" matches reg_nic, but "Proc#12(I_NIC)" does not, because exactly
            // three digits are required.
            System.Text.RegularExpressions.Regex reg_all = new System.Text.RegularExpressions.Regex(@"^Proc\#\d{3}\(I_ALL\)");
            System.Text.RegularExpressions.Regex reg_nic = new System.Text.RegularExpressions.Regex(@"^Proc\#\d{3}\(I_NIC\)");
            System.Text.RegularExpressions.Regex reg_hba = new System.Text.RegularExpressions.Regex(@"^Proc\#\d{3}\(I_HBA\)");
            System.Text.RegularExpressions.Regex reg_usb = new System.Text.RegularExpressions.Regex(@"^Proc\#\d{3}\(I_USB\)");
            System.Text.RegularExpressions.Regex reg_ipi = new System.Text.RegularExpressions.Regex(@"^Proc\#\d{3}\(I_IPI\)");
            System.Text.RegularExpressions.Regex reg_tim = new System.Text.RegularExpressions.Regex(@"^Proc\#\d{3}\(I_TIM\)");
            System.Text.RegularExpressions.Regex reg_oth = new System.Text.RegularExpressions.Regex(@"^Proc\#\d{3}\(I_OTH\)");

            // Each row becomes one X position carrying seven summed values. Columns that match no
            // pattern, including the first (time) column, are ignored.
            foreach (DataRow dr in srcDt.Rows)
            {
                double intr_nic = 0;
                double intr_hba = 0;
                double intr_usb = 0;
                double intr_ipi = 0;
                double intr_tim = 0;
                double intr_oth = 0;
                double intr_all = 0;

                // The else-if chain adds each column to at most one category. For example,
                // "Proc#000(I_NIC)" = 5 and "Proc#001(I_NIC)" = 7 in a row give intr_nic = 12 for
                // that row.
                foreach (DataColumn dc in srcDt.Columns)
                {
                    if (reg_nic.IsMatch(dc.ColumnName))
                    {
                        intr_nic += (double)dr[dc.ColumnName];
                        // PhySerList collects each matched column name once, and it keeps growing
                        // across calls without being cleared here.
                        if (!this.PhySerList.Contains(dc.ColumnName))
                        {
                            this.PhySerList.Add(dc.ColumnName);
                        }
                    }
                    else if (reg_hba.IsMatch(dc.ColumnName))
                    {
                        intr_hba += (double)dr[dc.ColumnName];
                        if (!this.PhySerList.Contains(dc.ColumnName))
                        {
                            this.PhySerList.Add(dc.ColumnName);
                        }
                    }
                    else if (reg_usb.IsMatch(dc.ColumnName))
                    {
                        intr_usb += (double)dr[dc.ColumnName];
                        if (!this.PhySerList.Contains(dc.ColumnName))
                        {
                            this.PhySerList.Add(dc.ColumnName);
                        }
                    }
                    else if (reg_ipi.IsMatch(dc.ColumnName))
                    {
                        intr_ipi += (double)dr[dc.ColumnName];
                        if (!this.PhySerList.Contains(dc.ColumnName))
                        {
                            this.PhySerList.Add(dc.ColumnName);
                        }
                    }
                    else if (reg_tim.IsMatch(dc.ColumnName))
                    {
                        intr_tim += (double)dr[dc.ColumnName];
                        if (!this.PhySerList.Contains(dc.ColumnName))
                        {
                            this.PhySerList.Add(dc.ColumnName);
                        }
                    }
                    else if (reg_oth.IsMatch(dc.ColumnName))
                    {
                        intr_oth += (double)dr[dc.ColumnName];
                        if (!this.PhySerList.Contains(dc.ColumnName))
                        {
                            this.PhySerList.Add(dc.ColumnName);
                        }
                    }
                    else if (reg_all.IsMatch(dc.ColumnName))
                    {
                        intr_all += (double)dr[dc.ColumnName];
                        if (!this.PhySerList.Contains(dc.ColumnName))
                        {
                            this.PhySerList.Add(dc.ColumnName);
                        }
                    }
                }
                // A hidden series gets no points, so it draws nothing while its Series object
                // still exists for lookup by name.
                if (this.ct.Series[NicStr].IsVisibleInLegend)
                {
                    this.ct.Series[NicStr].Points.AddXY(dr[0], intr_nic);
                }
                if (this.ct.Series[HbaStr].IsVisibleInLegend)
                {
                    this.ct.Series[HbaStr].Points.AddXY(dr[0], intr_hba);
                }
                if (this.ct.Series[UsbStr].IsVisibleInLegend)
                {
                    this.ct.Series[UsbStr].Points.AddXY(dr[0], intr_usb);
                }
                if (this.ct.Series[IpiStr].IsVisibleInLegend)
                {
                    this.ct.Series[IpiStr].Points.AddXY(dr[0], intr_ipi);
                }
                if (this.ct.Series[TimStr].IsVisibleInLegend)
                {
                    this.ct.Series[TimStr].Points.AddXY(dr[0], intr_tim);
                }
                if (this.ct.Series[OthStr].IsVisibleInLegend)
                {
                    this.ct.Series[OthStr].Points.AddXY(dr[0], intr_oth);
                }
                if (this.ct.Series[AllStr].IsVisibleInLegend)
                {
                    this.ct.Series[AllStr].Points.AddXY(dr[0], intr_all);
                }
            }

            // X軸を設定
            DateTime start_time = (DateTime)srcDt.Compute("MIN(" + srcDt.Columns[0] + ")", "");
            // Compute needs at least one row. On an empty table MIN and MAX return DBNull, and the
            // DateTime cast throws.
            DateTime last_time = (DateTime)srcDt.Compute("MAX(" + srcDt.Columns[0] + ")", "");


            DateTime axSetMax = DateTime.MinValue;

            if (this.VMode == ViewMode.RealTime)
            {
                // The window is last_time minus GetInterval(HvmIp) × 60 seconds. If GetInterval
                // returns 5 and last_time is 12:10:00, the axis spans 12:05:00 to 12:10:00, and
                // older points lie outside the visible range.
                axSetMax = last_time - TimeSpan.FromSeconds(this.MyFnc.GetInterval(this.HvmIp) * 60);
                start_time = axSetMax;
                this.ct.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";
            }
            else
            {
                // The date is shown above the time because history views can span more than one
                // day.
                this.ct.ChartAreas[0].AxisX.LabelStyle.Format = "MM/dd\nHH:mm:ss";
                this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = true;
                // This writes the chosen interval and type into both AxisX and its LabelStyle, and
                // the rounding below reads them back from LabelStyle.
                SetXIntervalAndType(start_time, last_time);

                SetXIntervalAndType(start_time, last_time);

                // Rounding is skipped when all rows share one timestamp. In that case the axis
                // minimum and maximum end up equal.
                if (start_time != last_time)
                {
                    double xInterval = this.ct.ChartAreas[0].AxisX.LabelStyle.Interval;
                    if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Hours)
                    {
                        // Hour intervals come from ceil(Hours/8), so xInterval here is 1, 2 or 3.
                        if (xInterval == 1)
                        {
                            // start_time is HH:MM:xx
                            if (start_time.Minute != 0)
                            {
                                // Because xInterval is 1, the modulo is 0, so only minutes and
                                // seconds are cut: 13:27:45 becomes 13:00:00. A time like 13:00:30
                                // is left unchanged, because only a nonzero minute triggers the
                                // cut.
                                int work = (int)(start_time.Hour % xInterval);
                                start_time += new TimeSpan(-work, -start_time.Minute, -start_time.Second);
                            }
                            // end_time is HH:MM:xx
                            if (last_time.Minute != 0)
                            {
                                // The end moves up one hour with minutes and seconds removed:
                                // 15:27:45 becomes 16:00:00.
                                int work = (int)(last_time.Hour + (xInterval - (last_time.Hour % xInterval)));
                                work -= last_time.Hour;
                                last_time += new TimeSpan(work, -last_time.Minute, -last_time.Second);
                            }
                        }
                        else
                        {
                            // start_time is HH:00:00
                            if (start_time.Hour % xInterval != 0 || start_time.Minute != 0)
                            {
                                // The start moves down to the previous multiple of xInterval
                                // hours. With an interval of 2, 13:27:45 gives work = 1 and
                                // becomes 12:00:00.
                                int work = (int)(start_time.Hour % xInterval);
                                start_time += new TimeSpan(-work, -start_time.Minute, -start_time.Second);
                            }
                            // end_time is HH:00:00
                            if (last_time.Hour % xInterval != 0 || last_time.Minute != 0)
                            {
                                // The end moves up to the next multiple of xInterval hours. With
                                // an interval of 2, 15:27:45 gives work = 16 − 15 = 1 and becomes
                                // 16:00:00, and 14:30:00 gives work = 2 and becomes 16:00:00.
                                int work = (int)(last_time.Hour + (xInterval - (last_time.Hour % xInterval)));
                                work -= last_time.Hour;
                                last_time += new TimeSpan(work, -last_time.Minute, -last_time.Second);
                            }
                        }
                    }
                    else if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Minutes)
                    {
                        // Minute intervals are 1 to 6 (ceil(Minutes/10)) for spans under an hour,
                        // or 10, 20 or 30 for spans of 1 to 3 hours.
                        if (xInterval == 1)
                        {
                            // start_time is HH:xx:xx
                            if (start_time.Second != 0)
                            {
                                // With an interval of 1 only the seconds are cut: 10:04:30 becomes
                                // 10:04:00.
                                int work = (int)(start_time.Minute % xInterval);
                                start_time += new TimeSpan(0, -work, -start_time.Second);
                            }
                            // end_time is HH:xx:xx
                            if (last_time.Second != 0)
                            {
                                // The end moves up one minute with seconds removed: 10:04:30
                                // becomes 10:05:00.
                                int work = (int)(last_time.Minute + (xInterval - (last_time.Minute % xInterval)));
                                work -= last_time.Minute;
                                last_time += new TimeSpan(0, work, -last_time.Second);
                            }
                        }
                        else
                        {
                            // start_time is HH:xx:00
                            if (start_time.Minute % xInterval != 0 || start_time.Second != 0)
                            {
                                // The start moves down to a multiple of xInterval minutes. With an
                                // interval of 3, 10:07:20 gives work = 1 and becomes 10:06:00.
                                int work = (int)(start_time.Minute % xInterval);
                                start_time += new TimeSpan(0, -work, -start_time.Second);
                            }
                            // end_time is HH:xx:00
                            if (last_time.Minute % xInterval != 0 || last_time.Second != 0)
                            {
                                // The end moves up to the next multiple. With an interval of 30,
                                // 11:45:10 gives work = 15 and becomes 12:00:00, because adding a
                                // TimeSpan carries into the next hour.
                                int work = (int)(last_time.Minute + (xInterval - (last_time.Minute % xInterval)));
                                work -= last_time.Minute;
                                last_time += new TimeSpan(0, work, -last_time.Second);
                            }
                        }
                    }
                    else if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Days)
                    {
                        // start_time is xx/xx 00:00:00
                        start_time += new TimeSpan(-start_time.Hour, -start_time.Minute, -start_time.Second);
                        // end_time is xx/xx 00:00:00 +xx day
                        int work = (int)((last_time.Day) % xInterval) + 1;
                        // The end is truncated to midnight and then moved forward (Day %
                        // xInterval) + 1 days. With an interval of 1, 05/17 15:00 becomes 05/18
                        // 00:00. Seconds-type intervals get no rounding and keep the raw times.
                        last_time += new TimeSpan(work, -last_time.Hour, -last_time.Minute, -last_time.Second);
                    }
                }
            }

            // The axis limits are set as OLE Automation dates, which is how the chart holds
            // DateTime X values added through AddXY.
            this.ct.ChartAreas[0].AxisX.Minimum = start_time.ToOADate();
            this.ct.ChartAreas[0].AxisX.Maximum = last_time.ToOADate();
        }

        /// <summary>
        /// The label spacing is chosen so that a span shows roughly ten labels, or eight for
        /// multi-hour spans. The choice is made from the components of the TimeSpan, not from its
        /// totals, and whole days take precedence.
        /// </summary>
        private void SetXIntervalAndType(DateTime start,DateTime end)
        {
            // A negative span, where end is before start, has negative components and falls
            // through to the branches below with negative or zero intervals.
            TimeSpan DiffTime = end - start;
            double work_interval = 1;
            DateTimeIntervalType work_type = DateTimeIntervalType.Minutes;
            // Any span of a day or more uses days, with the interval set to ceil(Days/10). For
            // example, 1 day 5 hours gives 1 day, and 23 days gives 3 days.
            if (DiffTime.Days >= 1)
            {
                // >=Days
                work_interval = DiffTime.Days / 10;
                if (DiffTime.Days % 10 != 0)
                {
                    work_interval++;
                }
                work_type = DateTimeIntervalType.Days;
            }
            else if (DiffTime.Hours == 0)
            {
                // 00 hour
                if (DiffTime.Minutes == 0)
                {
                    // 00 minute
                    work_type = DateTimeIntervalType.Seconds;
                    // The integer division plus the remainder step computes ceil(Seconds/10): 37
                    // seconds gives 4. A zero span gives 0.
                    work_interval = DiffTime.Seconds / 10;
                    if (DiffTime.Seconds % 10 != 0)
                    {
                        work_interval++;
                    }
                }
                else
                {
                    // 01 minute - 59 minute
                    work_type = DateTimeIntervalType.Minutes;
                    // The same ceiling applies to minutes: 45 minutes gives 5-minute labels.
                    // Leftover seconds are ignored.
                    work_interval = DiffTime.Minutes / 10;
                    if (DiffTime.Minutes % 10 != 0)
                    {
                        work_interval++;
                    }
                }
            }
            else if (DiffTime.Hours <= 3)
            {
                // 01 hour - 03 hour
                work_interval = 10 * DiffTime.Hours;
                work_type = DateTimeIntervalType.Minutes;
            }
            else
            {
                // 04 hour - 23 hour
                work_interval = DiffTime.Hours / 8;
                if (DiffTime.Hours % 8 != 0)
                {
                    work_interval++;
                }
                work_type = DateTimeIntervalType.Hours;
            }
            // The value is written to both LabelStyle and the axis itself, so that gridlines and
            // labels share the same spacing.
            this.ct.ChartAreas[0].AxisX.LabelStyle.Interval = work_interval;
            this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType = work_type;
            this.ct.ChartAreas[0].AxisX.Interval = work_interval;
            this.ct.ChartAreas[0].AxisX.IntervalType = work_type;
        }
        #endregion
    }
}
