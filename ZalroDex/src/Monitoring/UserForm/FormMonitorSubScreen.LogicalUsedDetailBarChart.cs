/*
 * Redraws the form's chart ct as horizontal stacked bars, one bar per PROC key, for the srcDt
 * columns whose names contain ViewLparNo. It reads one row of srcDt: the last row in real-time
 * mode, or the row at HistoryBarDataPoint otherwise. Matching columns go into per-kind
 * dictionaries keyed by PROC. The enabled kinds are summed per PROC into a temporary table, and a
 * DataView sorts that table by total or by key. The sorted rows then become one point per visible
 * series plus a transparent total bar that carries the value label. The dicSeriesEnable field
 * keeps each series' on/off state across calls, and the chart area is created only when missing,
 * so its axis set-up and scroll position carry over while the series are rebuilt on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;
using ZalroDex.Monitoring;
using ZalroDex.Common;


namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSubScreen : Form
    {
        /// <summary>
        /// Rebuilds every series on each call, so calling it again for another row, or after a
        /// series, sort or fast-view setting changes, fully replaces the previous bars. Column
        /// names in srcDt are expected in the LPAR:nn PROC:nn(TAG) shape matched by the patterns
        /// below.
        /// </summary>
        private void LogicalUsedDetailBarChartChange(DataTable srcDt)
        {
            // Read once per redraw. valueView decides whether each bar's total label is shown.
            // fastView picks either the single combined fast series or its six-part breakdown,
            // both for the series added to the chart and for the values counted into each total.
            bool valueView = this.ValueView_Main_ON.Checked;
            bool fastView = this.FastView_Main_Normal.Checked;
            // Shared by all series, including the hidden total series, so the stacked bars and the
            // total bar have the same width and look. PointWidth 0.7 fills seven tenths of each X
            // slot and leaves the rest as a gap between bars.
            string DrawingStyle = "Cylinder";
            string PointWideness = "0.7";
            // Index of the srcDt row being drawn; every value read in the column loop comes from
            // this single row.
            int BarDataAddress = 0;


            if (this.VMode == ViewMode.RealTime)
            {
                // The newest row. With an empty table this becomes -1, and the row lookup for the
                // first matching column throws.
                BarDataAddress = srcDt.Rows.Count - 1;
            }
            else
            {
                // History mode draws the row the user picked, and lbDate shows that row's first
                // column. An index outside the table throws on the next line, before the null test
                // is reached.
                BarDataAddress = HistoryBarDataPoint;
                DataRow dr = srcDt.Rows[HistoryBarDataPoint];
                if (dr != null)
                {
                    lbDate.Text = dr[0].ToString();
                }
            }


            // initChart runs only once after a mode change. The flag is then cleared, so later
            // refreshes keep the existing chart set-up and only rebuild series and points.
            if (this.GraphModeChangeEnable == true)
            {
                initChart();
                this.GraphModeChangeEnable = false;
            }

            // True when any OFF mode is checked; bars are then ordered by PROC key instead of by
            // total.
            bool sortViewFlg = (this.SortMode_Main_OFF_All.Checked || this.SortMode_Main_OFF_10.Checked || this.SortMode_Main_OFF_20.Checked || this.SortMode_Main_OFF_40.Checked || this.SortMode_Main_OFF_80.Checked);
            // True when any TOP mode is checked; the plotting loop then stops adding bars after
            // TopMode rows.
            bool sortTopViewFlg = (this.SortMode_Main_TOP_10.Checked || this.SortMode_Main_TOP_20.Checked || this.SortMode_Main_TOP_40.Checked || this.SortMode_Main_TOP_80.Checked);

            // Clearing the collection drops all points from the previous call; the chart area and
            // its axes are kept.
            ct.Series.Clear();

            // The fifteen data series share one setup and differ only in name and colour. Each
            // name string is also the key into dicSeriesEnable and into ct.Series, so two series
            // with the same name would clash in both lookups.
            Series srs = new Series(GUsedPerStr);
            srs.Color = PProcColorDic[LogGUsedIndex]; //始めの色
            // Stacked bars of all series at the same X value are drawn end to end, in the order
            // the series are added to ct.Series further down.
            srs.ChartType = SeriesChartType.StackedBar;
            srs["PointWidth"] = PointWideness;
            srs["DrawSideBySide"] = "false";
            srs["DrawingStyle"] = DrawingStyle;
            srs.IsValueShownAsLabel = false;

            Series hrs = new Series(HUsedPerStr);
            hrs.Color = PProcColorDic[LogHUsedIndex]; //始めの色
            hrs.ChartType = SeriesChartType.StackedBar;
            hrs["PointWidth"] = PointWideness;
            hrs["DrawSideBySide"] = "false";
            hrs["DrawingStyle"] = DrawingStyle;
            hrs.IsValueShownAsLabel = false;

            Series vtxrs = new Series(VTXUsedPerStr);
            vtxrs.Color = PProcColorDic[LogXUsedIndex]; //始めの色
            vtxrs.ChartType = SeriesChartType.StackedBar;
            vtxrs["PointWidth"] = PointWideness;
            vtxrs["DrawSideBySide"] = "false";
            vtxrs["DrawingStyle"] = DrawingStyle;
            vtxrs.IsValueShownAsLabel = false;

            Series rs = new Series(RobPerStr);
            rs.Color = PProcColorDic[LogRobIndex]; //始めの色
            rs.ChartType = SeriesChartType.StackedBar;
            rs["PointWidth"] = PointWideness;
            rs["DrawSideBySide"] = "false";
            rs["DrawingStyle"] = DrawingStyle;
            rs.IsValueShownAsLabel = false;

            Series ds = new Series(DelayPerStr);
            ds.Color = PProcColorDic[LogDelayIndex]; //始めの色
            ds.ChartType = SeriesChartType.StackedBar;
            ds["PointWidth"] = PointWideness;
            ds["DrawSideBySide"] = "false";
            ds["DrawingStyle"] = DrawingStyle;
            ds.IsValueShownAsLabel = false;

            Series iows = new Series(IowPerStr);
            iows.Color = PProcColorDic[LogIowIndex]; //始めの色
            iows.ChartType = SeriesChartType.StackedBar;
            iows["PointWidth"] = PointWideness;
            iows["DrawSideBySide"] = "false";
            iows["DrawingStyle"] = DrawingStyle;
            iows.IsValueShownAsLabel = false;

            Series niows = new Series(NiowPerStr);
            niows.Color = PProcColorDic[LogNiowIndex]; //始めの色
            niows.ChartType = SeriesChartType.StackedBar;
            niows["PointWidth"] = PointWideness;
            niows["DrawSideBySide"] = "false";
            niows["DrawingStyle"] = DrawingStyle;
            niows.IsValueShownAsLabel = false;

            Series intruns = new Series(IntrunPerStr);
            intruns.Color = PProcColorDic[LogIntrunPerIndex]; //始めの色
            intruns.ChartType = SeriesChartType.StackedBar;
            intruns["PointWidth"] = PointWideness;
            intruns["DrawSideBySide"] = "false";
            intruns["DrawingStyle"] = DrawingStyle;
            intruns.IsValueShownAsLabel = false;

            // The combined fast value. It is added and plotted only when fastView is on, in place
            // of the six breakdown series that follow.
            Series fastps = new Series(FastPerStr);
            fastps.Color = PProcColorDic[LogFastPerIndex]; //始めの色
            fastps.ChartType = SeriesChartType.StackedBar;
            fastps["PointWidth"] = PointWideness;
            fastps["DrawSideBySide"] = "false";
            fastps["DrawingStyle"] = DrawingStyle;
            fastps.IsValueShownAsLabel = false;

            // First of six breakdown series (FastTimer, FastNic, FastHba, FastIpi, FastWini and
            // FastOth), added and plotted only when fastView is off.
            Series fasttims = new Series(FastTimerPerStr);
            fasttims.Color = PProcColorDic[LogFastTimPerIndex]; //始めの色
            fasttims.ChartType = SeriesChartType.StackedBar;
            fasttims["PointWidth"] = PointWideness;
            fasttims["DrawSideBySide"] = "false";
            fasttims["DrawingStyle"] = DrawingStyle;
            fasttims.IsValueShownAsLabel = false;

            Series fastns = new Series(FastNicPerStr);
            fastns.Color = PProcColorDic[LogFastNicPerIndex]; //始めの色
            fastns.ChartType = SeriesChartType.StackedBar;
            fastns["PointWidth"] = PointWideness;
            fastns["DrawSideBySide"] = "false";
            fastns["DrawingStyle"] = DrawingStyle;
            fastns.IsValueShownAsLabel = false;

            Series fasths = new Series(FastHbaPerStr);
            fasths.Color = PProcColorDic[LogFastHbaPerIndex]; //始めの色
            fasths.ChartType = SeriesChartType.StackedBar;
            fasths["PointWidth"] = PointWideness;
            fasths["DrawSideBySide"] = "false";
            fasths["DrawingStyle"] = DrawingStyle;
            fasths.IsValueShownAsLabel = false;

            Series fastis = new Series(FastIpiPerStr);
            fastis.Color = PProcColorDic[LogFastIpiPerIndex]; //始めの色
            fastis.ChartType = SeriesChartType.StackedBar;
            fastis["PointWidth"] = PointWideness;
            fastis["DrawSideBySide"] = "false";
            fastis["DrawingStyle"] = DrawingStyle;
            fastis.IsValueShownAsLabel = false;

            Series fastwins = new Series(FastWiniPerStr);
            fastwins.Color = PProcColorDic[LogFastWiniPerIndex]; //始めの色
            fastwins.ChartType = SeriesChartType.StackedBar;
            fastwins["PointWidth"] = PointWideness;
            fastwins["DrawSideBySide"] = "false";
            fastwins["DrawingStyle"] = DrawingStyle;
            fastwins.IsValueShownAsLabel = false;

            Series fastoths = new Series(FastOthPerStr);
            fastoths.Color = PProcColorDic[LogFastOthPerIndex]; //始めの色
            fastoths.ChartType = SeriesChartType.StackedBar;
            fastoths["PointWidth"] = PointWideness;
            fastoths["DrawSideBySide"] = "false";
            fastoths["DrawingStyle"] = DrawingStyle;
            fastoths.IsValueShownAsLabel = false;

            //1本の棒の合計値を表示するために使用(非表示)
            Series sddm = new Series("Dummy");
            // A plain Bar, not stacked, so it runs from zero to the row's total. When the enabled
            // parts add up to that total, its end meets the end of the stack. DrawSideBySide false
            // keeps it in the same slot as the stack rather than beside it, and the transparent
            // fill leaves only its label visible.
            sddm.ChartType = SeriesChartType.Bar;
            sddm.Enabled = true;
            sddm.IsVisibleInLegend = false;
            sddm["PointWidth"] = PointWideness;
            sddm["DrawSideBySide"] = "false";
            sddm["DrawingStyle"] = DrawingStyle;
            sddm.LabelForeColor = VirtMonGraphConst.ValueLabelColor;
            // Bold copy of the font taken from series ds, used for the total labels.
            sddm.Font = new Font(ds.Font, FontStyle.Bold);
            sddm.Color = Color.Transparent;

            // Missing keys default to enabled. Existing entries are never overwritten here, so a
            // series switched off elsewhere stays off across redraws.
            if (!dicSeriesEnable.ContainsKey(GUsedPerStr)) { dicSeriesEnable.Add(GUsedPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(HUsedPerStr)) { dicSeriesEnable.Add(HUsedPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(VTXUsedPerStr)) { dicSeriesEnable.Add(VTXUsedPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(RobPerStr)) { dicSeriesEnable.Add(RobPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(DelayPerStr)) { dicSeriesEnable.Add(DelayPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(IowPerStr)) { dicSeriesEnable.Add(IowPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(NiowPerStr)) { dicSeriesEnable.Add(NiowPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(IntrunPerStr)) { dicSeriesEnable.Add(IntrunPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(FastPerStr)) { dicSeriesEnable.Add(FastPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(FastTimerPerStr)) { dicSeriesEnable.Add(FastTimerPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(FastNicPerStr)) { dicSeriesEnable.Add(FastNicPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(FastHbaPerStr)) { dicSeriesEnable.Add(FastHbaPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(FastIpiPerStr)) { dicSeriesEnable.Add(FastIpiPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(FastWiniPerStr)) { dicSeriesEnable.Add(FastWiniPerStr, true); }
            if (!dicSeriesEnable.ContainsKey(FastOthPerStr)) { dicSeriesEnable.Add(FastOthPerStr, true); }

            // IsVisibleInLegend mirrors dicSeriesEnable, and the plotting loop checks it. A
            // disabled series is still added to the chart, but it gets no points and no legend
            // entry.
            srs.IsVisibleInLegend = dicSeriesEnable[GUsedPerStr];
            hrs.IsVisibleInLegend = dicSeriesEnable[HUsedPerStr];
            vtxrs.IsVisibleInLegend = dicSeriesEnable[VTXUsedPerStr];
            rs.IsVisibleInLegend = dicSeriesEnable[RobPerStr];
            ds.IsVisibleInLegend = dicSeriesEnable[DelayPerStr];
            iows.IsVisibleInLegend = dicSeriesEnable[IowPerStr];
            niows.IsVisibleInLegend = dicSeriesEnable[NiowPerStr];
            intruns.IsVisibleInLegend = dicSeriesEnable[IntrunPerStr];
            fastps.IsVisibleInLegend = dicSeriesEnable[FastPerStr];
            fasttims.IsVisibleInLegend = dicSeriesEnable[FastTimerPerStr];
            fastns.IsVisibleInLegend = dicSeriesEnable[FastNicPerStr];
            fasths.IsVisibleInLegend = dicSeriesEnable[FastHbaPerStr];
            fastis.IsVisibleInLegend = dicSeriesEnable[FastIpiPerStr];
            fastwins.IsVisibleInLegend = dicSeriesEnable[FastWiniPerStr];
            fastoths.IsVisibleInLegend = dicSeriesEnable[FastOthPerStr];


            // The add order sets the stacking order within each bar. Which fast series are added
            // depends on fastView, and the loop indexes ct.Series by name only inside the same
            // fastView split, because looking up a series name that was not added throws.
            ct.Series.Add(srs);
            ct.Series.Add(hrs);
            ct.Series.Add(vtxrs);
            ct.Series.Add(rs);
            ct.Series.Add(ds);
            ct.Series.Add(iows);
            ct.Series.Add(niows);
            ct.Series.Add(intruns);
            if (fastView)
            {
                ct.Series.Add(fastps);
            }
            else
            {
                ct.Series.Add(fasttims);
                ct.Series.Add(fastwins);
                ct.Series.Add(fastis);
                ct.Series.Add(fastns);
                ct.Series.Add(fasths);
                ct.Series.Add(fastoths);
            }
            // Added after all stacked series, with a point for every plotted row even when its
            // label is hidden.
            ct.Series.Add(sddm);


            ct.Titles.Clear();
            // The title shows the same ViewLparNo text that filters the columns below.
            Title t = new Title(ViewLparNo);
            ct.Titles.Add(t);

            //グラフや軸細かいものは↓のタグ内にプロパティ値設定
            if (ct.ChartAreas.Count == 0)
            {
                // Runs only when the chart has no area yet, so the settings and strip line made
                // here, and the scroll position set below, persist between redraws.
                ChartArea ca = new ChartArea();
                ct.ChartAreas.Add(ca);

                // End labels of the X axis are hidden, and automatic label fitting is turned off
                // so the chart keeps the label font as set instead of resizing it to fit.
                ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
                ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
                ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
                //グラフエリアのY軸の上のラインを太く
                var stripLine = new StripLine();
                // With no Interval or StripWidth set, the strip line is one line at Y value 0 (the
                // IntervalOffset), drawn 3 pixels wide in black along the base the bars grow from.
                stripLine.IntervalOffset = 0;
                stripLine.BorderColor = Color.Black;
                stripLine.BorderWidth = 3;
                ct.ChartAreas[0].AxisY.StripLines.Add(stripLine);
            }

            //sort
            DataTable newDt = new DataTable();
            // Temporary table with one row per PROC: NO holds the PROC key as text, and USED holds
            // the summed value.
            string NO = "NO";
            string USED = "USED";
            newDt.Columns.Add(NO);
            newDt.Columns.Add(USED);
            // USED is typed double so that the DataView sorts it numerically rather than as text.
            newDt.Columns[USED].DataType = typeof(double);

            // Counts the rows plotted so far; TOP modes compare it with TopMode.
            int SelectNum = 0;

            // Per-kind values for the chosen row, keyed by PROC key and stored as two-decimal
            // strings for later use as point Y values.
            Dictionary<String, String> UsedDic = new Dictionary<String, String>();
            Dictionary<String, String> GUsedDic = new Dictionary<String, String>();
            Dictionary<String, String> HUsedDic = new Dictionary<String, String>();
            Dictionary<String, String> XUsedDic = new Dictionary<String, String>();
            Dictionary<String, String> RobDic = new Dictionary<String, String>();
            Dictionary<String, String> DelayDic = new Dictionary<String, String>();

            Dictionary<String, String> IowDic = new Dictionary<String, String>();
            Dictionary<String, String> NiowDic = new Dictionary<String, String>();
            Dictionary<String, String> IntrunDic = new Dictionary<String, String>();


            Dictionary<String, String> FastPerDic = new Dictionary<String, String>();
            Dictionary<String, String> FastTimerPerDic = new Dictionary<String, String>();
            Dictionary<String, String> FastNicPerDic = new Dictionary<String, String>();
            Dictionary<String, String> FastHbaPerDic = new Dictionary<String, String>();
            Dictionary<String, String> FastIpiPerDic = new Dictionary<String, String>();
            Dictionary<String, String> FastWiniPerDic = new Dictionary<String, String>();
            Dictionary<String, String> FastOthPerDic = new Dictionary<String, String>();

            // Sum of the counted values per PROC key. Only keys with at least one counted column
            // get a row in newDt, and so a bar.
            Dictionary<String, double> TotalDic = new Dictionary<String, double>();

            // Each pattern must match the whole column name, for example LPAR:03 PROC:07(ROB): a
            // two-digit LPAR number, a two-digit PROC number and the tag in parentheses.
            Regex UsedRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(USED\)$");
            Regex RobRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(ROB\)$");
            Regex DelayRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(DELAY\)$");
            Regex IowRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(IOW\)$");
            Regex NiowRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(NIOW\)$");
            Regex IntrunRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(INTRUN\)$");
            // G_USED fills GUsedDic, X_USED fills HUsedDic and VTX_USED fills XUsedDic; these feed
            // the GUsedPerStr, HUsedPerStr and VTXUsedPerStr series respectively.
            Regex GUsedPercentRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(G_USED\)$");
            Regex HUsedPercentRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_USED\)$");
            Regex XUsedPercentRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(VTX_USED\)$");

            Regex FastPerRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FASTPER\)$");
            Regex FastTImerPerRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_TIMERPER\)$");
            Regex FastNifPerRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_NICPER\)$");
            Regex FastHbaPerRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_HBAPER\)$");
            Regex FastIpiPerRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_IPIPER\)$");
            Regex FastWiniPerRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_WINIPER\)$");
            Regex FastOthPerRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_OTHERPER\)$");

            Regex FastRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FASTTC\)$");
            Regex FastTImerRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_TIMERTC\)$");
            Regex FastNifRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_NICTC\)$");
            Regex FastHbaRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_HBATC\)$");
            Regex FastIpiRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_IPITC\)$");
            Regex FastWiniRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_WINITC\)$");
            Regex FastOthRegex = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(X_FAST_OTHERTC\)$");

            bool targetFlg;
            string targetPhyKey;
            string targetValueStr;
            double targetValue;

            // A column is read only if its name contains ViewLparNo and also matches one of the
            // patterns; all other columns are ignored.
            foreach (DataColumn dc in srcDt.Columns)
            {
                targetFlg = true;
                if (dc.ColumnName.Contains(ViewLparNo))
                {
                    if (UsedRegex.IsMatch(dc.ColumnName) ||
                        RobRegex.IsMatch(dc.ColumnName) ||
                        DelayRegex.IsMatch(dc.ColumnName) ||
                        IowRegex.IsMatch(dc.ColumnName) ||
                        NiowRegex.IsMatch(dc.ColumnName) ||
                        IntrunRegex.IsMatch(dc.ColumnName) ||
                        GUsedPercentRegex.IsMatch(dc.ColumnName) ||
                        HUsedPercentRegex.IsMatch(dc.ColumnName) ||
                        XUsedPercentRegex.IsMatch(dc.ColumnName) ||
                        FastPerRegex.IsMatch(dc.ColumnName) ||
                        FastTImerPerRegex.IsMatch(dc.ColumnName) ||
                        FastNifPerRegex.IsMatch(dc.ColumnName) ||
                        FastHbaPerRegex.IsMatch(dc.ColumnName) ||
                        FastIpiPerRegex.IsMatch(dc.ColumnName) ||
                        FastWiniPerRegex.IsMatch(dc.ColumnName) ||
                        FastOthPerRegex.IsMatch(dc.ColumnName) ||
                        FastRegex.IsMatch(dc.ColumnName) ||
                        FastTImerRegex.IsMatch(dc.ColumnName) ||
                        FastNifRegex.IsMatch(dc.ColumnName) ||
                        FastHbaRegex.IsMatch(dc.ColumnName) ||
                        FastIpiRegex.IsMatch(dc.ColumnName) ||
                        FastWiniRegex.IsMatch(dc.ColumnName) ||
                        FastOthRegex.IsMatch(dc.ColumnName)
                        )
                    {
                        // PROC:のキーは既に作っておく
                        targetPhyKey = "PROC:" + dc.ColumnName.Substring(dc.ColumnName.IndexOf("PROC:") + 5, 2);
                        // The key above keeps only PROC and its two digits, so every tag of the
                        // same PROC adds into one bar: LPAR:03 PROC:07(ROB) gives PROC:07. The
                        // value comes from the single row chosen at the top.
                        targetValueStr = srcDt.Rows[BarDataAddress][dc].ToString();

                        // Cells that do not parse count as 0. This includes empty or DBNull cells,
                        // whose text is empty.
                        if (double.TryParse(targetValueStr, out targetValue) == false)
                        {
                            targetValue = 0;
                        }
                        // Negative readings are turned positive, so -3.5 is both drawn and summed
                        // as 3.5.
                        if (targetValue < 0)
                        {
                            targetValue = targetValue * -1;
                        }

                        // Each branch stores the formatted value in its kind's dictionary, where
                        // Add throws if the same PROC key appears twice for that kind. It then
                        // clears targetFlg when that kind's series is disabled, which keeps the
                        // value out of the total.
                        if (UsedRegex.IsMatch(dc.ColumnName))
                        {
                            // USED values are stored but never count toward the total, whatever
                            // the series settings.
                            UsedDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            targetFlg = false;
                        }
                        else if (RobRegex.IsMatch(dc.ColumnName))
                        {
                            RobDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (dicSeriesEnable[RobPerStr] == false) { targetFlg = false; }
                        }
                        else if (DelayRegex.IsMatch(dc.ColumnName))
                        {
                            DelayDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (dicSeriesEnable[DelayPerStr] == false) { targetFlg = false; }
                        }
                        else if (IowRegex.IsMatch(dc.ColumnName))
                        {
                            IowDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (dicSeriesEnable[IowPerStr] == false) { targetFlg = false; }
                        }
                        else if (NiowRegex.IsMatch(dc.ColumnName))
                        {
                            NiowDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (dicSeriesEnable[NiowPerStr] == false) { targetFlg = false; }
                        }
                        else if (IntrunRegex.IsMatch(dc.ColumnName))
                        {
                            IntrunDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (dicSeriesEnable[IntrunPerStr] == false) { targetFlg = false; }
                        }
                        else if (GUsedPercentRegex.IsMatch(dc.ColumnName))
                        {
                            GUsedDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (dicSeriesEnable[GUsedPerStr] == false) { targetFlg = false; }
                        }
                        else if (HUsedPercentRegex.IsMatch(dc.ColumnName))
                        {
                            HUsedDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (dicSeriesEnable[HUsedPerStr] == false) { targetFlg = false; }
                        }
                        else if (XUsedPercentRegex.IsMatch(dc.ColumnName))
                        {
                            XUsedDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (dicSeriesEnable[VTXUsedPerStr] == false) { targetFlg = false; }
                        }
                        else if (FastPerRegex.IsMatch(dc.ColumnName))
                        {
                            FastPerDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            // The combined fast value counts only in fastView, and the six
                            // breakdown parts count only outside it. The total therefore matches
                            // the fast series on screen, and the combined value and its parts are
                            // never summed together.
                            if (fastView == false || dicSeriesEnable[FastPerStr] == false) { targetFlg = false; }
                        }
                        else if (FastTImerPerRegex.IsMatch(dc.ColumnName))
                        {
                            FastTimerPerDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (fastView || dicSeriesEnable[FastTimerPerStr] == false) { targetFlg = false; }
                        }
                        else if (FastNifPerRegex.IsMatch(dc.ColumnName))
                        {
                            FastNicPerDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (fastView || dicSeriesEnable[FastNicPerStr] == false) { targetFlg = false; }
                        }
                        else if (FastHbaPerRegex.IsMatch(dc.ColumnName))
                        {
                            FastHbaPerDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (fastView || dicSeriesEnable[FastHbaPerStr] == false) { targetFlg = false; }
                        }
                        else if (FastIpiPerRegex.IsMatch(dc.ColumnName))
                        {
                            FastIpiPerDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (fastView || dicSeriesEnable[FastIpiPerStr] == false) { targetFlg = false; }
                        }
                        else if (FastWiniPerRegex.IsMatch(dc.ColumnName))
                        {
                            FastWiniPerDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (fastView || dicSeriesEnable[FastWiniPerStr] == false) { targetFlg = false; }
                        }
                        else if (FastOthPerRegex.IsMatch(dc.ColumnName))
                        {
                            FastOthPerDic.Add(targetPhyKey, targetValue.ToString("0.00"));
                            if (fastView || dicSeriesEnable[FastOthPerStr] == false) { targetFlg = false; }
                        }

                        // Example: PROC:07 with enabled ROB 2.00 and DELAY 1.50 and a disabled IOW
                        // 4.00 totals 3.50.
                        if (targetFlg == true)
                        {
                            if (TotalDic.ContainsKey(targetPhyKey))
                            {
                                TotalDic[targetPhyKey] = TotalDic[targetPhyKey] + targetValue;
                            }
                            else
                            {
                                TotalDic.Add(targetPhyKey, targetValue);
                            }
                        }
                        // Every matched column name is appended to PhySerList, whether or not its
                        // value was counted.
                        PhySerList.Add(dc.ColumnName);
                    }
                }
            }

            // One row per PROC key. The total is written as a three-decimal string, which the
            // double-typed USED column converts back to a number.
            foreach (String key in TotalDic.Keys)
            {
                DataRow dr = newDt.Rows.Add(key);
                dr[USED] = TotalDic[key].ToString("0.000");
            }
            DataView dv = new DataView(newDt);
            {
                // Number of bars available; it sets the scale-view size and the axis maximum
                // below.
                int viewDataNum = dv.Count;
                if (sortViewFlg == false)
                {
                    // With no OFF mode checked, bars go largest total first, so a TOP mode keeps
                    // the N largest totals.
                    dv.Sort = "USED DESC";
                }
                else
                {
                    // Keys are PROC plus two digits, so text order equals numeric order: PROC:02
                    // sorts before PROC:10.
                    dv.Sort = "NO ASC";
                }


                ct.BorderlineWidth = 3;
                //グラフのスクロールの設定
                ct.ChartAreas[0].AxisX.ScrollBar.Size = 10;
                // The scrollbar sits inside the plot area and lets the user move through bars that
                // fall outside the scale view.
                ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
                ct.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.LemonChiffon;
                ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
                ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;

                // One label and grid step per whole X value, since each bar is placed on its own
                // whole-number X.
                ct.ChartAreas[0].AxisX.Interval = 1;
                //X軸の文字の開始地点を変更
                ct.ChartAreas[0].AxisX.IntervalOffset = 1;
                ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;

                // A fresh dotted grey grid replaces the X-axis grid on every call.
                Grid gr = new Grid();
                gr.LineDashStyle = ChartDashStyle.Dot;
                gr.LineWidth = 1;
                gr.LineColor = Color.Gray;
                ct.ChartAreas[0].AxisX.MajorGrid = gr;

                // Only an unset position (NaN) is reset to 1. A position the user has scrolled to
                // is therefore kept across refreshes, because the chart area itself is kept.
                if (ct.ChartAreas[0].AxisX.ScaleView.Position.Equals(Double.NaN) == true)
                {
                    ct.ChartAreas[0].AxisX.ScaleView.Position = 1.0d;
                }

                // X value of the first sorted row; each later row is placed one lower.
                double initX;
                if (sortTopViewFlg == false)
                {
                    // For N bars in view, Size is N and Maximum is N + 1, so from position 1 the
                    // window shows X 1 to N. Example: mode 10 with 25 bars gives Size 10, Maximum
                    // 11 and points at X 10 down to -14, so the first ten sorted rows sit at X 10
                    // to 1 inside the window.
                    if (this.SortMode_Main_OFF_All.Checked || this.SortMode_Main_ON_All.Checked)
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = viewDataNum;
                        ct.ChartAreas[0].AxisX.Maximum = viewDataNum + 1;
                        initX = viewDataNum;
                    }
                    else if (viewDataNum >= 10 && (this.SortMode_Main_OFF_10.Checked || this.SortMode_Main_ON_10.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
                        ct.ChartAreas[0].AxisX.Maximum = 11;
                        initX = 10;
                    }
                    else if (viewDataNum >= 20 && (this.SortMode_Main_OFF_20.Checked || this.SortMode_Main_ON_20.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
                        ct.ChartAreas[0].AxisX.Maximum = 21;
                        initX = 20;
                    }
                    else if (viewDataNum >= 40 && (this.SortMode_Main_OFF_40.Checked || this.SortMode_Main_ON_40.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
                        ct.ChartAreas[0].AxisX.Maximum = 41;
                        initX = 40;
                    }
                    else if (viewDataNum >= 80 && (this.SortMode_Main_OFF_80.Checked || this.SortMode_Main_ON_80.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
                        ct.ChartAreas[0].AxisX.Maximum = 81;
                        initX = 80;
                    }
                    else
                    {
                        // Fallback when there are fewer bars than the chosen mode or no mode
                        // matches: every bar fits in one window.
                        ct.ChartAreas[0].AxisX.ScaleView.Size = viewDataNum;
                        ct.ChartAreas[0].AxisX.Maximum = viewDataNum + 1;
                        initX = viewDataNum;
                    }
                }
                else
                {
                    // TOP modes use the same window sizes. The loop plots only the first TopMode
                    // rows, so with enough bars exactly the window's N rows get points, at X N
                    // down to 1.
                    if (viewDataNum >= 10 && (this.SortMode_Main_TOP_10.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
                        ct.ChartAreas[0].AxisX.Maximum = 11;
                        initX = 10;
                    }
                    else if (viewDataNum >= 20 && (this.SortMode_Main_TOP_20.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
                        ct.ChartAreas[0].AxisX.Maximum = 21;
                        initX = 20;
                    }
                    else if (viewDataNum >= 40 && (this.SortMode_Main_TOP_40.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
                        ct.ChartAreas[0].AxisX.Maximum = 41;
                        initX = 40;
                    }
                    else if (viewDataNum >= 80 && (this.SortMode_Main_TOP_80.Checked))
                    {
                        ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
                        ct.ChartAreas[0].AxisX.Maximum = 81;
                        initX = 80;
                    }
                    else
                    {
                        // With fewer bars than the TOP count, all bars are plotted and shown in
                        // one window.
                        ct.ChartAreas[0].AxisX.ScaleView.Size = viewDataNum;
                        ct.ChartAreas[0].AxisX.Maximum = viewDataNum + 1;
                        initX = viewDataNum;
                    }
                }
                // With no TOP mode checked, TopMode ends up as 80. It is then unused, because
                // sortTopViewFlg is false and every row is plotted.
                int TopMode = 0;
                if (this.SortMode_Main_TOP_10.Checked) { TopMode = 10; }
                else if (this.SortMode_Main_TOP_20.Checked) { TopMode = 20; }
                else if (this.SortMode_Main_TOP_40.Checked) { TopMode = 40; }
                else { TopMode = 80; }
                // Walks the sorted view. Each plotted row becomes one bar at X = initX, made of
                // one point per visible series plus one Dummy point.
                for (int df = 0; df < dv.Count; df++)
                {
                    // Outside TOP modes every row is plotted. In a TOP mode the loop still runs to
                    // the end but adds nothing once SelectNum reaches TopMode.
                    if (sortTopViewFlg == false || SelectNum < TopMode)
                    {
                        // The PROC key, used to look up every kind and as the bar's axis label.
                        string sample = dv[df].Row[NO].ToString();
                        // A kind with no column for this PROC stays at "0", which gives a
                        // zero-length segment.
                        string sgu = "0";
                        string shu = "0";
                        string svu = "0";
                        string sru = "0";
                        string sdu = "0";
                        string sius = "0";
                        string snu = "0";
                        string siu = "0";
                        string sfp = "0";
                        string sfp1 = "0";
                        string sfp2 = "0";
                        string sfp3 = "0";
                        string sfp4 = "0";
                        string sfp5 = "0";
                        string sfp6 = "0";
                        // !!!!!Totalがない可能性があるが対応していす
                        if (GUsedDic.ContainsKey(sample)) { sgu = GUsedDic[sample]; }
                        if (HUsedDic.ContainsKey(sample)) { shu = HUsedDic[sample]; }
                        if (XUsedDic.ContainsKey(sample)) { svu = XUsedDic[sample]; }
                        if (RobDic.ContainsKey(sample)) { sru = RobDic[sample]; }
                        if (DelayDic.ContainsKey(sample)) { sdu = DelayDic[sample]; }
                        if (IowDic.ContainsKey(sample)) { sius = IowDic[sample]; }
                        if (NiowDic.ContainsKey(sample)) { snu = NiowDic[sample]; }
                        if (IntrunDic.ContainsKey(sample)) { siu = IntrunDic[sample]; }

                        if (FastPerDic.ContainsKey(sample)) { sfp = FastPerDic[sample]; }
                        if (FastTimerPerDic.ContainsKey(sample)) { sfp1 = FastTimerPerDic[sample]; }
                        if (FastNicPerDic.ContainsKey(sample)) { sfp2 = FastNicPerDic[sample]; }
                        if (FastHbaPerDic.ContainsKey(sample)) { sfp3 = FastHbaPerDic[sample]; }
                        if (FastIpiPerDic.ContainsKey(sample)) { sfp4 = FastIpiPerDic[sample]; }
                        if (FastWiniPerDic.ContainsKey(sample)) { sfp5 = FastWiniPerDic[sample]; }
                        if (FastOthPerDic.ContainsKey(sample)) { sfp6 = FastOthPerDic[sample]; }

                        // Points go only to series whose legend flag is on, mirroring
                        // dicSeriesEnable. DataPoint takes the Y value as text, here the
                        // two-decimal string stored in the column loop.
                        if (ct.Series[GUsedPerStr].IsVisibleInLegend == true)
                        {
                            DataPoint pds1 = new DataPoint(initX, sgu);
                            pds1.AxisLabel = sample;
                            ct.Series[GUsedPerStr].Points.Add(pds1);
                        }
                        if (ct.Series[HUsedPerStr].IsVisibleInLegend == true)
                        {
                            DataPoint pds2 = new DataPoint(initX, shu);
                            pds2.AxisLabel = sample;
                            ct.Series[HUsedPerStr].Points.Add(pds2);
                        }
                        if (ct.Series[VTXUsedPerStr].IsVisibleInLegend == true)
                        {
                            DataPoint pds3 = new DataPoint(initX, svu);
                            pds3.AxisLabel = sample;
                            ct.Series[VTXUsedPerStr].Points.Add(pds3);
                        }
                        if (ct.Series[RobPerStr].IsVisibleInLegend == true)
                        {
                            DataPoint pds4 = new DataPoint(initX, sru);
                            pds4.AxisLabel = sample;
                            ct.Series[RobPerStr].Points.Add(pds4);
                        }
                        if (ct.Series[DelayPerStr].IsVisibleInLegend == true)
                        {
                            DataPoint pds5 = new DataPoint(initX, sdu);
                            pds5.AxisLabel = sample;
                            ct.Series[DelayPerStr].Points.Add(pds5);
                        }
                        if (ct.Series[IowPerStr].IsVisibleInLegend == true)
                        {
                            DataPoint pds6 = new DataPoint(initX, sius);
                            pds6.AxisLabel = sample;
                            ct.Series[IowPerStr].Points.Add(pds6);
                        }
                        if (ct.Series[NiowPerStr].IsVisibleInLegend == true)
                        {
                            DataPoint pds7 = new DataPoint(initX, snu);
                            pds7.AxisLabel = sample;
                            ct.Series[NiowPerStr].Points.Add(pds7);
                        }
                        if (ct.Series[IntrunPerStr].IsVisibleInLegend == true)
                        {
                            DataPoint pds8 = new DataPoint(initX, siu);
                            pds8.AxisLabel = sample;
                            ct.Series[IntrunPerStr].Points.Add(pds8);
                        }

                        // These lookups by name must stay inside this fastView split, because it
                        // matches which fast series were added to ct.Series.
                        if (fastView)
                        {
                            if (ct.Series[FastPerStr].IsVisibleInLegend == true)
                            {
                                DataPoint pds9 = new DataPoint(initX, sfp);
                                pds9.AxisLabel = sample;
                                ct.Series[FastPerStr].Points.Add(pds9);
                            }
                        }
                        else
                        {
                            if (ct.Series[FastTimerPerStr].IsVisibleInLegend == true)
                            {
                                DataPoint pds10 = new DataPoint(initX, sfp1);
                                pds10.AxisLabel = sample;
                                ct.Series[FastTimerPerStr].Points.Add(pds10);
                            }
                            if (ct.Series[FastNicPerStr].IsVisibleInLegend == true)
                            {
                                DataPoint pds11 = new DataPoint(initX, sfp2);
                                pds11.AxisLabel = sample;
                                ct.Series[FastNicPerStr].Points.Add(pds11);
                            }
                            if (ct.Series[FastHbaPerStr].IsVisibleInLegend == true)
                            {
                                DataPoint pds12 = new DataPoint(initX, sfp3);
                                pds12.AxisLabel = sample;
                                ct.Series[FastHbaPerStr].Points.Add(pds12);
                            }
                            if (ct.Series[FastIpiPerStr].IsVisibleInLegend == true)
                            {
                                DataPoint pds13 = new DataPoint(initX, sfp4);
                                pds13.AxisLabel = sample;
                                ct.Series[FastIpiPerStr].Points.Add(pds13);
                            }
                            if (ct.Series[FastWiniPerStr].IsVisibleInLegend == true)
                            {
                                DataPoint pds14 = new DataPoint(initX, sfp5);
                                pds14.AxisLabel = sample;
                                ct.Series[FastWiniPerStr].Points.Add(pds14);
                            }
                            if (ct.Series[FastOthPerStr].IsVisibleInLegend == true)
                            {
                                DataPoint pds15 = new DataPoint(initX, sfp6);
                                pds15.AxisLabel = sample;
                                ct.Series[FastOthPerStr].Points.Add(pds15);
                            }
                        }
                        // The row's total, read back as text from the double USED column. It
                        // serves as both the Dummy bar's Y value and its label.
                        string CpuUesd = dv[df].Row[USED].ToString();
                        // The numeric value is needed only for the zero test below.
                        double CpuUsedToD = Double.Parse(CpuUesd);
                        DataPoint pds16 = new DataPoint(initX, CpuUesd);
                        pds16.IsVisibleInLegend = false;
                        pds16.AxisLabel = sample;
                        // The total label appears only when value display is on and the total is
                        // non-zero. Otherwise the point is still added, with an empty label, so
                        // every bar keeps a Dummy point at the same X.
                        if (valueView == true && CpuUsedToD != 0)
                        {
                            pds16.Label = CpuUesd;
                            pds16.IsValueShownAsLabel = true;
                            //ここで1本のバーの合計を表示します
                            ct.Series["Dummy"].Points.Add(pds16);
                            // The series-level flag is reset for every point, so after the loop it
                            // reflects the last plotted row; each point also sets its own flag.
                            ct.Series["Dummy"].IsValueShownAsLabel = true;
                        }
                        else
                        {
                            pds16.Label = ""; //ここに問題があるなんて・・・
                            pds16.IsValueShownAsLabel = false;
                            ct.Series["Dummy"].Points.Add(pds16);
                            ct.Series["Dummy"].IsValueShownAsLabel = false;
                        }
                        // Moves to the next slot down, where the next sorted row is drawn one X
                        // lower.
                        SelectNum++;
                        initX--;
                    }
                }

                //sort
                dv.Dispose();
                // The view and the temporary table are released only after all points have been
                // built from strings copied out of them.
                newDt.Clear();
                newDt.Dispose();
            }
        }
    }
}
