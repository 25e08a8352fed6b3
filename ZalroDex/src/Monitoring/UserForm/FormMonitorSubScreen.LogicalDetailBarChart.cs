/*
 * Draws the logical detail chart for one LPAR as one horizontal stacked bar per PROC, using a
 * single sample row of the source table: the newest row in real-time mode, or the clicked history
 * point otherwise. Columns whose names fit the LPAR/PROC/category pattern are split into
 * per-category, per-PROC values, and the categories that are switched on are also summed per PROC
 * into a small table that is then sorted by that sum or by PROC number. The chart's series are
 * rebuilt on every call. The shared dicSeriesEnable map decides which categories receive points,
 * and the sort-mode menu items decide how many bars are drawn and how wide the scroll view is.
 * After the PROC bars, one more bar holds per-category averages or totals, and a transparent
 * "Dummy" series carries the summed value labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Text.RegularExpressions;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSubScreen : Form
    {
        // ============================================================
        // PCPU使用率グラフ GRAPH TAB
        // ============================================================

        #region PCPU_Ratio_GraphTab

        // ----------------------------- DATATABLEを表示する

        /// <summary>
        /// 論理詳細グラフ 棒グラフ、スタックを使用する
        /// データテーブルから棒グラフを描く
        /// </summary>
        /// <param name="srcDt"></param>
        private void LogicalDetailBarChartChange(System.Data.DataTable srcDt)
        {
            // 値表示の状態、モード
            bool IsDispValue = this.ValueView_Main_ON.Checked;

            // When this item is checked, the fast-path time is drawn as the single FastStr
            // segment. Otherwise it is split into six segments (timer, WINI, IPI, NIC, HBA,
            // other). The series list, the per-PROC sums and both point loops all branch on this
            // flag.
            bool IsFastMode = this.FastView_Main_Normal.Checked;

            // Every stacked series and the Dummy series share this drawing style and the bar width
            // below, so that the overlaid bars line up exactly.
            string GraphDrawingStyle = "Cylinder";

            // The PointWidth custom property is the fraction of each X slot that a bar fills. At
            // 0.7, about a third of the slot stays empty between neighbouring PROC bars.
            string poitWidthStr = "0.7";

            // Index of the source row whose values are charted. Every column lookup in the column
            // loop reads srcDt.Rows[cnt].
            int cnt = 0;

            // In real time the newest sample is the last row. In history mode the row comes from
            // HistoryBarDataPoint, which must be a valid row index of srcDt, because
            // DataRowCollection's indexer throws when the index is out of range.
            if (this.VMode == ViewMode.RealTime)
            {
                // With an empty table this becomes -1, and the later srcDt.Rows[cnt] read would
                // throw. The caller must pass at least one row.
                cnt = srcDt.Rows.Count - 1;
            }
            else
            {
                // ・バー上をクリックした場合は、下の日時を表示する
                cnt = HistoryBarDataPoint;
                // Row picked by clicking a bar of the history graph. Its first column is shown in
                // lbDate so that the user can see which sample the detail chart reflects.
                DataRow dr = srcDt.Rows[HistoryBarDataPoint];
                if (dr != null)
                {
                    // Column 0 of the source table is displayed as the sample's date and time.
                    this.lbDate.Text = dr[0].ToString();
                }
            }

            // initChart runs once per mode change, before the series are rebuilt. The flag is
            // cleared immediately, so later refreshes in the same mode skip it.
            if (GraphModeChangeEnable)
            {
                initChart();
                GraphModeChangeEnable = false;
            }

            // IsSortMode1 is true when one of the OFF options is checked, and only then are bars
            // ordered by PROC number. In every other case they are ordered by descending USED.
            // IsSortMode2 (the TOP options) also limits how many PROC bars are drawn.
            bool IsSortMode1 = this.SortMode_Main_OFF_All.Checked
                        || this.SortMode_Main_OFF_10.Checked
                        || this.SortMode_Main_OFF_20.Checked
                        || this.SortMode_Main_OFF_40.Checked
                        || this.SortMode_Main_OFF_80.Checked;

            // 降り順
            bool IsSortMode2 = this.SortMode_Main_TOP_10.Checked
                        || this.SortMode_Main_TOP_20.Checked
                        || this.SortMode_Main_TOP_40.Checked
                        || this.SortMode_Main_TOP_80.Checked;

            // -----------------------------------

            ct.Series.Clear();

            // 凡例をクリックして隠すとき用

            Series xs1 = new Series(Xmm1Str);
            // Each category series takes its name from a name field, which is also the key into
            // dicSeriesEnable and ct.Series, and its colour from PProcColorDic at that category's
            // index. The index key must exist in PProcColorDic, or the indexer throws.
            xs1.Color = this.PProcColorDic[LogMm1Index];

            // StackedBar draws horizontal bars. The segments of all stacked series that share an X
            // value are placed end to end, so each PROC's bar length is the sum of its visible
            // category values.
            xs1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            // Written as a string because chart custom properties are set through the Series
            // string indexer.
            xs1["PointWidth"] = poitWidthStr;
            // With DrawSideBySide set to false, series that share an X value are not placed next
            // to each other. This lets the plain Bar "Dummy" series overlay the stacked bars in
            // the same slot.
            xs1["DrawSideBySide"] = "false";
            xs1["DrawingStyle"] = GraphDrawingStyle;
            // Per-segment labels stay off. The only numbers drawn are the per-PROC and summary
            // totals carried by the Dummy series.
            xs1.IsValueShownAsLabel = false;

            // The same series template is repeated for every category below. Only the name field
            // and the colour index change.
            Series xs2 = new Series(Xmm2Str);
            xs2.Color = this.PProcColorDic[LogMm2Index];
            xs2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xs2["PointWidth"] = poitWidthStr;
            xs2["DrawSideBySide"] = "false";
            xs2["DrawingStyle"] = GraphDrawingStyle;
            xs2.IsValueShownAsLabel = false;

            Series xs3 = new Series(Xmm3Str);
            xs3.Color = this.PProcColorDic[LogMm3Index];
            xs3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xs3["PointWidth"] = poitWidthStr;
            xs3["DrawSideBySide"] = "false";
            xs3["DrawingStyle"] = GraphDrawingStyle;
            xs3.IsValueShownAsLabel = false;

            Series iop = new Series(XiopStr);
            iop.Color = this.PProcColorDic[LogIopIndex];
            iop.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            iop["PointWidth"] = poitWidthStr;
            iop["DrawSideBySide"] = "false";
            iop["DrawingStyle"] = GraphDrawingStyle;
            iop.IsValueShownAsLabel = false;

            Series xipi = new Series(XipiStr);
            xipi.Color = this.PProcColorDic[LogIpiIndex];
            xipi.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xipi["PointWidth"] = poitWidthStr;
            xipi["DrawSideBySide"] = "false";
            xipi["DrawingStyle"] = GraphDrawingStyle;
            xipi.IsValueShownAsLabel = false;

            Series xexg = new Series(XextgStr);
            xexg.Color = this.PProcColorDic[LogExtgIndex];
            xexg.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xexg["PointWidth"] = poitWidthStr;
            xexg["DrawSideBySide"] = "false";
            xexg["DrawingStyle"] = GraphDrawingStyle;
            xexg.IsValueShownAsLabel = false;

            Series xexh = new Series(XexthStr);
            xexh.Color = this.PProcColorDic[LogExthIndex];
            xexh.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xexh["PointWidth"] = poitWidthStr;
            xexh["DrawSideBySide"] = "false";
            xexh["DrawingStyle"] = GraphDrawingStyle;
            xexh.IsValueShownAsLabel = false;

            Series xhalt1 = new Series(Xhalt1Str);
            xhalt1.Color = this.PProcColorDic[LogHalt1Index];
            xhalt1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xhalt1["PointWidth"] = poitWidthStr;
            xhalt1["DrawSideBySide"] = "false";
            xhalt1["DrawingStyle"] = GraphDrawingStyle;
            xhalt1.IsValueShownAsLabel = false;

            Series xhalt2 = new Series(Xhalt2Str);
            xhalt2.Color = this.PProcColorDic[LogHalt2Index];
            xhalt2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xhalt2["PointWidth"] = poitWidthStr;
            xhalt2["DrawSideBySide"] = "false";
            xhalt2["DrawingStyle"] = GraphDrawingStyle;
            xhalt2.IsValueShownAsLabel = false;

            Series xoth = new Series(XothStr);
            xoth.Color = this.PProcColorDic[LogOthIndex];
            xoth.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xoth["PointWidth"] = poitWidthStr;
            xoth["DrawSideBySide"] = "false";
            xoth["DrawingStyle"] = GraphDrawingStyle;
            xoth.IsValueShownAsLabel = false;

            Series xcpu = new Series(XcpuidStr);
            xcpu.Color = this.PProcColorDic[LogCpuidIndex];
            xcpu.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xcpu["PointWidth"] = poitWidthStr;
            xcpu["DrawSideBySide"] = "false";
            xcpu["DrawingStyle"] = GraphDrawingStyle;
            xcpu.IsValueShownAsLabel = false;

            Series xexcept = new Series(XexceptStr);
            xexcept.Color = this.PProcColorDic[LogExceptIndex];
            xexcept.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xexcept["PointWidth"] = poitWidthStr;
            xexcept["DrawSideBySide"] = "false";
            xexcept["DrawingStyle"] = GraphDrawingStyle;
            xexcept.IsValueShownAsLabel = false;

            Series xinth = new Series(XextintStr);
            xinth.Color = this.PProcColorDic[LogExtintIndex];
            xinth.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xinth["PointWidth"] = poitWidthStr;
            xinth["DrawSideBySide"] = "false";
            xinth["DrawingStyle"] = GraphDrawingStyle;
            xinth.IsValueShownAsLabel = false;

            Series xmsr = new Series(XmsrStr);
            xmsr.Color = this.PProcColorDic[LogMsrIndex];
            xmsr.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xmsr["PointWidth"] = poitWidthStr;
            xmsr["DrawSideBySide"] = "false";
            xmsr["DrawingStyle"] = GraphDrawingStyle;
            xmsr.IsValueShownAsLabel = false;

            Series xvmc = new Series(XvmcallStr);
            xvmc.Color = this.PProcColorDic[LogVmcallIndex];
            xvmc.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xvmc["PointWidth"] = poitWidthStr;
            xvmc["DrawSideBySide"] = "false";
            xvmc["DrawingStyle"] = GraphDrawingStyle;
            xvmc.IsValueShownAsLabel = false;

            Series xvmx = new Series(XvmxStr);
            xvmx.Color = this.PProcColorDic[LogVmxIndex];
            xvmx.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xvmx["PointWidth"] = poitWidthStr;
            xvmx["DrawSideBySide"] = "false";
            xvmx["DrawingStyle"] = GraphDrawingStyle;
            xvmx.IsValueShownAsLabel = false;

            Series xept = new Series(XeptStr);
            xept.Color = this.PProcColorDic[LogEptIndex];
            xept.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            xept["PointWidth"] = poitWidthStr;
            xept["DrawSideBySide"] = "false";
            xept["DrawingStyle"] = GraphDrawingStyle;
            xept.IsValueShownAsLabel = false;

            // Single fast-path series. It is added to the chart only when IsFastMode is true, and
            // only then are its points created.
            Series fast = new Series(FastStr);
            fast.Color = this.PProcColorDic[LogFastIndex];
            fast.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            fast["PointWidth"] = poitWidthStr;
            fast["DrawSideBySide"] = "false";
            fast["DrawingStyle"] = GraphDrawingStyle;
            fast.IsValueShownAsLabel = false;

            // The fast-path breakdown series from here to fastoth are added only when IsFastMode
            // is false. All of them are still built on every call.
            Series fasttimer = new Series(FastTimerStr);
            fasttimer.Color = this.PProcColorDic[LogFastTimIndex];
            fasttimer.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            fasttimer["PointWidth"] = poitWidthStr;
            fasttimer["DrawSideBySide"] = "false";
            fasttimer["DrawingStyle"] = GraphDrawingStyle;
            fasttimer.IsValueShownAsLabel = false;

            Series fastnic = new Series(FastNicStr);
            fastnic.Color = this.PProcColorDic[LogFastNicIndex];
            fastnic.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            fastnic["PointWidth"] = poitWidthStr;
            fastnic["DrawSideBySide"] = "false";
            fastnic["DrawingStyle"] = GraphDrawingStyle;
            fastnic.IsValueShownAsLabel = false;

            Series fasthba = new Series(FastHbaStr);
            fasthba.Color = this.PProcColorDic[LogFastHbaIndex];
            fasthba.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            fasthba["PointWidth"] = poitWidthStr;
            fasthba["DrawSideBySide"] = "false";
            fasthba["DrawingStyle"] = GraphDrawingStyle;
            fasthba.IsValueShownAsLabel = false;

            Series fastipi = new Series(FastIpiStr);
            fastipi.Color = this.PProcColorDic[LogFastIpiIndex];
            fastipi.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            fastipi["PointWidth"] = poitWidthStr;
            fastipi["DrawSideBySide"] = "false";
            fastipi["DrawingStyle"] = GraphDrawingStyle;
            fastipi.IsValueShownAsLabel = false;

            Series fastwini = new Series(FastWiniStr);
            fastwini.Color = this.PProcColorDic[LogFastWiniIndex];
            fastwini.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            fastwini["PointWidth"] = poitWidthStr;
            fastwini["DrawSideBySide"] = "false";
            fastwini["DrawingStyle"] = GraphDrawingStyle;
            fastwini.IsValueShownAsLabel = false;

            Series fastoth = new Series(FastOthStr);
            fastoth.Color = this.PProcColorDic[LogFastOthIndex];
            fastoth.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            fastoth["PointWidth"] = poitWidthStr;
            fastoth["DrawSideBySide"] = "false";
            fastoth["DrawingStyle"] = GraphDrawingStyle;
            fastoth.IsValueShownAsLabel = false;

            // Helper series of plain Bar type. For each PROC it holds the summed USED value, and
            // for the summary slot it holds the sum of the averages or totals. Because it is
            // transparent and not drawn side by side, it sits exactly over the stacked bar and
            // contributes only its value label.
            Series dummy = new Series("Dummy");
            dummy.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            dummy.Enabled = true;
            // Hidden from the legend, so that the user cannot toggle it like a category series.
            dummy.IsVisibleInLegend = false;
            dummy["PointWidth"] = poitWidthStr;
            dummy["DrawSideBySide"] = "false";
            dummy["DrawingStyle"] = GraphDrawingStyle;
            // The label colour comes from VirtMonGraphConst.ValueLabelColor, because the bar
            // itself is invisible and only its label text needs to stand out.
            dummy.LabelForeColor = VirtMonGraphConst.ValueLabelColor;
            // A bold copy of the font on an ordinary series, so that the total labels are styled
            // like the rest of the chart but heavier.
            dummy.Font = new Font(xs3.Font, FontStyle.Bold);
            // Transparent fill keeps this bar from hiding the coloured stack underneath.
            dummy.Color = System.Drawing.Color.Transparent;

            // dicSeriesEnable outlives this method and records which categories the user has
            // switched off by clicking the legend. Missing keys are created as true here, so every
            // category starts visible, and the later indexer reads cannot fail.
            if (!this.dicSeriesEnable.ContainsKey(Xmm1Str))
            {
                this.dicSeriesEnable.Add(Xmm1Str, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(Xmm2Str))
            {
                this.dicSeriesEnable.Add(Xmm2Str, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(Xmm3Str))
            {
                this.dicSeriesEnable.Add(Xmm3Str, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XiopStr))
            {
                this.dicSeriesEnable.Add(XiopStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XipiStr))
            {
                this.dicSeriesEnable.Add(XipiStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XextgStr))
            {
                this.dicSeriesEnable.Add(XextgStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XexthStr))
            {
                this.dicSeriesEnable.Add(XexthStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(Xhalt1Str))
            {
                this.dicSeriesEnable.Add(Xhalt1Str, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(Xhalt2Str))
            {
                this.dicSeriesEnable.Add(Xhalt2Str, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XothStr))
            {
                this.dicSeriesEnable.Add(XothStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XcpuidStr))
            {
                this.dicSeriesEnable.Add(XcpuidStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XexceptStr))
            {
                this.dicSeriesEnable.Add(XexceptStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XextintStr))
            {
                this.dicSeriesEnable.Add(XextintStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XmsrStr))
            {
                this.dicSeriesEnable.Add(XmsrStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XvmcallStr))
            {
                this.dicSeriesEnable.Add(XvmcallStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XvmxStr))
            {
                this.dicSeriesEnable.Add(XvmxStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(XeptStr))
            {
                this.dicSeriesEnable.Add(XeptStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(FastStr))
            {
                this.dicSeriesEnable.Add(FastStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(FastTimerStr))
            {
                this.dicSeriesEnable.Add(FastTimerStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(FastNicStr))
            {
                this.dicSeriesEnable.Add(FastNicStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(FastHbaStr))
            {
                this.dicSeriesEnable.Add(FastHbaStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(FastIpiStr))
            {
                this.dicSeriesEnable.Add(FastIpiStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(FastWiniStr))
            {
                this.dicSeriesEnable.Add(FastWiniStr, true);
            }
            if (!this.dicSeriesEnable.ContainsKey(FastOthStr))
            {
                this.dicSeriesEnable.Add(FastOthStr, true);
            }

            // グラフから隠す場合は、ここで制御する
            xs1.IsVisibleInLegend = this.dicSeriesEnable[Xmm1Str];
            // IsVisibleInLegend also serves as the "category enabled" flag. The point loops check
            // ct.Series[name].IsVisibleInLegend before adding a point, so a disabled category gets
            // no segment at all rather than a hidden one.
            xs2.IsVisibleInLegend = this.dicSeriesEnable[Xmm2Str];
            xs3.IsVisibleInLegend = this.dicSeriesEnable[Xmm3Str];
            iop.IsVisibleInLegend = this.dicSeriesEnable[XiopStr];
            xipi.IsVisibleInLegend = this.dicSeriesEnable[XipiStr];
            xexg.IsVisibleInLegend = this.dicSeriesEnable[XextgStr];
            xexh.IsVisibleInLegend = this.dicSeriesEnable[XexthStr];
            xhalt1.IsVisibleInLegend = this.dicSeriesEnable[Xhalt1Str];
            xhalt2.IsVisibleInLegend = this.dicSeriesEnable[Xhalt2Str];
            xoth.IsVisibleInLegend = this.dicSeriesEnable[XothStr];
            xcpu.IsVisibleInLegend = this.dicSeriesEnable[XcpuidStr];
            xexcept.IsVisibleInLegend = this.dicSeriesEnable[XexceptStr];
            xinth.IsVisibleInLegend = this.dicSeriesEnable[XextintStr];
            xmsr.IsVisibleInLegend = this.dicSeriesEnable[XmsrStr];
            xvmc.IsVisibleInLegend = this.dicSeriesEnable[XvmcallStr];
            xvmx.IsVisibleInLegend = this.dicSeriesEnable[XvmxStr];
            xept.IsVisibleInLegend = this.dicSeriesEnable[XeptStr];
            fast.IsVisibleInLegend = this.dicSeriesEnable[FastStr];
            fasttimer.IsVisibleInLegend = this.dicSeriesEnable[FastTimerStr];
            fastnic.IsVisibleInLegend = this.dicSeriesEnable[FastNicStr];
            fasthba.IsVisibleInLegend = this.dicSeriesEnable[FastHbaStr];
            fastipi.IsVisibleInLegend = this.dicSeriesEnable[FastIpiStr];
            fastwini.IsVisibleInLegend = this.dicSeriesEnable[FastWiniStr];
            fastoth.IsVisibleInLegend = this.dicSeriesEnable[FastOthStr];

            // Only one of the two fast-path representations is put on the chart. The point loops
            // later look up ct.Series[FastStr] only in fast mode, and the six breakdown series
            // only in normal mode, which keeps those lookups from missing.
            if (IsFastMode)
            {
                ct.Series.Add(fast);
            }
            else
            {
                // The order of Series.Add calls sets the order of the segments inside each stacked
                // bar. The fast-path segments are added first and so sit nearest the axis, ahead
                // of the other categories.
                ct.Series.Add(fasttimer);
                ct.Series.Add(fastwini);
                ct.Series.Add(fastipi);
                ct.Series.Add(fastnic);
                ct.Series.Add(fasthba);
                ct.Series.Add(fastoth);
            }
            // The remaining category series follow in a fixed order, which is also the order in
            // which their segments appear along each bar and in the legend.
            ct.Series.Add(xs1);
            ct.Series.Add(xs2);
            ct.Series.Add(xs3);
            ct.Series.Add(iop);
            ct.Series.Add(xipi);
            ct.Series.Add(xexg);
            ct.Series.Add(xexh);
            ct.Series.Add(xhalt1);
            ct.Series.Add(xhalt2);
            ct.Series.Add(xoth);
            ct.Series.Add(xcpu);
            ct.Series.Add(xexcept);
            ct.Series.Add(xinth);
            ct.Series.Add(xmsr);
            ct.Series.Add(xvmc);
            ct.Series.Add(xvmx);
            ct.Series.Add(xept);
            // Dummy is added last, after every stacked series, so that its total label is drawn on
            // top of them.
            ct.Series.Add(dummy);

            // ----------- Graph Title
            ct.Titles.Clear();
            // The chart title is the LPAR identifier that this chart is filtered on. The same
            // string is used below to pick columns.
            System.Windows.Forms.DataVisualization.Charting.Title graphTitle = new System.Windows.Forms.DataVisualization.Charting.Title(ViewLparNo);
            ct.Titles.Add(graphTitle);

            // The chart area, axis label style and zero line are set up only when the chart has no
            // area yet. Later calls reuse ct.ChartAreas[0], and the scroll and interval settings
            // further down assume index 0 exists.
            if (ct.ChartAreas.Count == 0)
            {
                System.Windows.Forms.DataVisualization.Charting.ChartArea maintc_area = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
                ct.ChartAreas.Add(maintc_area);
                // ------------------------------------------- CREATE AREA
                ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
                // Turning off automatic label fitting keeps one readable PROC label per slot
                // instead of letting the control shrink or skip them.
                ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
                ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
                {
                    // A strip line with no width and no interval is drawn once, at its
                    // IntervalOffset. With offset 0 and a 3-pixel black border, it gives a heavy
                    // line at value 0 on the Y axis.
                    StripLine strLine1 = new StripLine();
                    strLine1.IntervalOffset = 0;
                    strLine1.BorderColor = System.Drawing.Color.Black;
                    strLine1.BorderWidth = 3;
                    ct.ChartAreas[0].AxisY.StripLines.Add(strLine1);
                }
            }

            // データテーブルからデータを取得する - 物理PCPU C1/2/3 -------------------
            System.Data.DataTable dt = new System.Data.DataTable();
            {
                // Work table with one row per PROC. NO holds the "PROC:nn" key and USED holds the
                // summed value of the enabled categories. It exists so that a DataView can sort
                // the PROCs.
                dt.Columns.Add("NO");
                dt.Columns.Add("USED");
                // USED is typed as double so that "USED DESC" sorts numerically. A string column
                // would sort "9.000" above "10.000".
                dt.Columns["USED"].DataType = typeof(double);
            }
            // Count of PROC bars drawn so far. In TOP modes it stops drawing once it reaches
            // Selsize.
            int k = 0;
            // PCPUを演算する ---------------------------------
            Dictionary<string, string> dc_xm1str = new Dictionary<string, string>();
            Dictionary<string, string> dc_xm2str = new Dictionary<string, string>();
            Dictionary<string, string> dc_xm3str = new Dictionary<string, string>();
            Dictionary<string, string> dc_xsts = new Dictionary<string, string>();
            Dictionary<string, string> dc_xipi = new Dictionary<string, string>();
            Dictionary<string, string> dc_xexg = new Dictionary<string, string>();
            Dictionary<string, string> dc_xexh = new Dictionary<string, string>();
            Dictionary<string, string> dc_xhalt1str = new Dictionary<string, string>();
            Dictionary<string, string> dc_xhalt2str = new Dictionary<string, string>();
            Dictionary<string, string> dc_xothstr = new Dictionary<string, string>();
            Dictionary<string, string> dc_xcpu = new Dictionary<string, string>();
            Dictionary<string, string> dc_xexp = new Dictionary<string, string>();
            Dictionary<string, string> dc_xei = new Dictionary<string, string>();
            Dictionary<string, string> dc_xmsr = new Dictionary<string, string>();
            Dictionary<string, string> dc_xvmc = new Dictionary<string, string>();
            Dictionary<string, string> dc_xvmx = new Dictionary<string, string>();
            Dictionary<string, string> dc_xept = new Dictionary<string, string>();
            Dictionary<string, string> dc_xfast = new Dictionary<string, string>();
            Dictionary<string, string> dc_xfastTimer = new Dictionary<string, string>();
            Dictionary<string, string> dc_xfastNic = new Dictionary<string, string>();
            Dictionary<string, string> dc_xfastHba = new Dictionary<string, string>();
            Dictionary<string, string> dc_xfastIpi = new Dictionary<string, string>();
            Dictionary<string, string> dc_xfastWini = new Dictionary<string, string>();
            Dictionary<string, string> dc_xfastOth = new Dictionary<string, string>();

            // Per-PROC sum of the enabled categories only. Its keys decide which PROCs get a bar,
            // and its count becomes cntLength.
            Dictionary<string, double> pcpuTotals = new Dictionary<string, double>();

            // MM1
            Regex xmm1regex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_MM1\\)$");
            // MM2
            Regex xmm2regex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_MM2\\)$");
            // MM3
            Regex xmm3regex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_MM3\\)$");
            // IOP
            Regex xiop = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_IOP\\)$");
            // IPI
            Regex xipiregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_IPI\\)$");
            // EXTG
            Regex xexgregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EXTG\\)$");
            // EXTH
            Regex xexhregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EXTH\\)$");

            // HALT1
            Regex xhalt1regex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_HALT1\\)$");
            // HALT2
            Regex xhalt2regex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_HALT2\\)$");
            // OTH
            Regex xothregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_OTH\\)$");
            // CPUID
            Regex xcpuregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_CPUID\\)$");
            // EXCEPT
            Regex xexceptregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EXCEPT\\)$");
            // EXTINT
            Regex xextintregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EXTINT\\)$");
            // MSR
            Regex xmsrregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_MSR\\)$");
            // VMCALL
            Regex xvmcallregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_VMCALL\\)$");
            // VMX
            Regex xvmxregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_VMX\\)$");
            // EPT
            Regex xeptregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EPT\\)$");
            // FAST
            Regex xfastregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST\\)$");
            // FAST TIMER
            Regex xfastTimerregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_TIMER\\)$");
            // FAST NIC
            Regex xfastNicregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_NIC\\)$");
            // FAST HBA
            Regex xfastHbaregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_HBA\\)$");
            // FAST IPI
            Regex xfastIpiregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_IPI\\)$");
            // FAST WINI
            Regex xfastWiniregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_WINI\\)$");
            // FAST OTH
            Regex xfastOthregex = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_OTHER\\)$");

            // LPAR-wide sums for each category over all matched columns of the chosen row. They
            // feed the average or total bar, and they are added to even when the category is
            // switched off or does not belong to the current fast mode.
            double mm1Total = 0;
            double mm2Total = 0;
            double mm3Total = 0;
            double iopTotal = 0;
            double ipiTotal = 0;
            double exgTotal = 0;
            double exhTotal = 0;
            double halt1Total = 0;
            double halt2Total = 0;
            double othTotal = 0;
            double cpuidTotal = 0;
            double exceptTotal = 0;
            double extintTotal = 0;
            double msrTotal = 0;
            double vmcallTotal = 0;
            double vmxTotal = 0;
            double eptTotal = 0;

            double fastTotal = 0;
            double fastTimerTotal = 0;
            double fastNicTotal = 0;
            double fastHbaTotal = 0;
            double fastIpiTotal = 0;
            double fastWiniTotal = 0;
            double fastOthTotal = 0;

            // Each column is checked once. Only columns whose names contain ViewLparNo and fully
            // match one of the category patterns contribute values.
            foreach (DataColumn colm in srcDt.Columns)
            {
                {
                    // これで分析する X_MM1 X_MM2 X_MM3 X_IOP X_IPI X_EXTG X_EXTH X_HALT1 X_HALT2 X_OTH X_CPUID
                    // X_EXCEPT X_EXTINT X_MSR X_VMCALL X_VMX X_EPT
                    // X_FAST X_FAST_TIMER X_FAST_NIC X_FAST_HBA X_FAST_IPI X_FAST_WINI X_FAST_OTHER
                    bool isValiableValue = true;

                    // This substring test narrows the columns to the displayed LPAR. The anchored
                    // patterns below then require the exact "LPAR:nn PROC:nn(X_…)" layout.
                    if (colm.ColumnName.Contains(ViewLparNo))
                    {
                        // The patterns are anchored at both ends, so X_FAST does not also match
                        // X_FAST_TIMER and its siblings. Each matching column belongs to exactly
                        // one category.
                        if (xmm1regex.IsMatch(colm.ColumnName)
                            || xmm2regex.IsMatch(colm.ColumnName)
                            || xmm3regex.IsMatch(colm.ColumnName)
                            || xiop.IsMatch(colm.ColumnName)
                            || xipiregex.IsMatch(colm.ColumnName)
                            || xexgregex.IsMatch(colm.ColumnName)
                            || xexhregex.IsMatch(colm.ColumnName)
                            || xhalt1regex.IsMatch(colm.ColumnName)
                            || xhalt2regex.IsMatch(colm.ColumnName)
                            || xothregex.IsMatch(colm.ColumnName)
                            || xcpuregex.IsMatch(colm.ColumnName)
                            || xexceptregex.IsMatch(colm.ColumnName)
                            || xextintregex.IsMatch(colm.ColumnName)
                            || xmsrregex.IsMatch(colm.ColumnName)
                            || xvmcallregex.IsMatch(colm.ColumnName)
                            || xvmxregex.IsMatch(colm.ColumnName)
                            || xeptregex.IsMatch(colm.ColumnName)
                            || xfastregex.IsMatch(colm.ColumnName)
                            || xfastTimerregex.IsMatch(colm.ColumnName)
                            || xfastNicregex.IsMatch(colm.ColumnName)
                            || xfastHbaregex.IsMatch(colm.ColumnName)
                            || xfastIpiregex.IsMatch(colm.ColumnName)
                            || xfastWiniregex.IsMatch(colm.ColumnName)
                            || xfastOthregex.IsMatch(colm.ColumnName)
                            )
                        {
                            // Builds the PROC key from the two characters after "PROC:". For
                            // example, "LPAR:03 PROC:07(X_MM1)" gives "PROC:07". Because the
                            // digits are zero-padded, keys sort by string in the same order as by
                            // number.
                            string columnName = "PROC:" + colm.ColumnName.Substring(colm.ColumnName.IndexOf("PROC:") + 5, 2);
                            // Reads the chosen sample row. A DBNull or text cell becomes a string
                            // that may fail to parse.
                            string rowValue = srcDt.Rows[cnt][colm].ToString();
                            double rowNumber;
                            // Any value that is not a number is charted as 0 instead of throwing,
                            // so a missing sample shows as an empty segment.
                            if (!double.TryParse(rowValue, out rowNumber))
                            {
                                rowNumber = 0;
                            }
                            // The else-if chain repeats the pattern test to find which category
                            // matched. Every branch follows the same steps: store the rounded
                            // value, add to the LPAR total, and clear isValiableValue when the
                            // category is switched off.
                            if (xmm1regex.IsMatch(colm.ColumnName))
                            {
                                // Dictionary.Add requires each PROC to appear at most once per
                                // category. A second column for the same PROC and category would
                                // throw ArgumentException. The value is rounded to a whole number
                                // for the bar segment: 12.4 becomes "12" and 30.6 becomes "31".
                                dc_xm1str.Add(columnName, rowNumber.ToString("0"));
                                // The total keeps the unrounded value, so the summary bar uses
                                // full precision even though PROC segments are rounded.
                                mm1Total += rowNumber;
                                // A category switched off in the legend still has its value stored
                                // and totalled, but it is left out of this PROC's USED sum.
                                // Sorting and the total label then match what is visible.
                                if (!this.dicSeriesEnable[Xmm1Str])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xmm2regex.IsMatch(colm.ColumnName))
                            {
                                dc_xm2str.Add(columnName, rowNumber.ToString("0"));
                                mm2Total += rowNumber;
                                if (!this.dicSeriesEnable[Xmm2Str])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xmm3regex.IsMatch(colm.ColumnName))
                            {
                                dc_xm3str.Add(columnName, rowNumber.ToString("0"));
                                mm3Total += rowNumber;
                                if (!this.dicSeriesEnable[Xmm3Str])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xiop.IsMatch(colm.ColumnName))
                            {
                                dc_xsts.Add(columnName, rowNumber.ToString("0"));
                                iopTotal += rowNumber;
                                if (!this.dicSeriesEnable[XiopStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xipiregex.IsMatch(colm.ColumnName))
                            {
                                dc_xipi.Add(columnName, rowNumber.ToString("0"));
                                ipiTotal += rowNumber;
                                if (!this.dicSeriesEnable[XipiStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xexgregex.IsMatch(colm.ColumnName))
                            {
                                dc_xexg.Add(columnName, rowNumber.ToString("0"));
                                exgTotal += rowNumber;
                                if (!this.dicSeriesEnable[XextgStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xexhregex.IsMatch(colm.ColumnName))
                            {
                                dc_xexh.Add(columnName, rowNumber.ToString("0"));
                                exhTotal += rowNumber;
                                if (!this.dicSeriesEnable[XexthStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xhalt1regex.IsMatch(colm.ColumnName))
                            {
                                dc_xhalt1str.Add(columnName, rowNumber.ToString("0"));
                                halt1Total += rowNumber;
                                if (!this.dicSeriesEnable[Xhalt1Str])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xhalt2regex.IsMatch(colm.ColumnName))
                            {
                                dc_xhalt2str.Add(columnName, rowNumber.ToString("0"));
                                halt2Total += rowNumber;
                                if (!this.dicSeriesEnable[Xhalt2Str])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xothregex.IsMatch(colm.ColumnName))
                            {
                                dc_xothstr.Add(columnName, rowNumber.ToString("0"));
                                othTotal += rowNumber;
                                if (!this.dicSeriesEnable[XothStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xcpuregex.IsMatch(colm.ColumnName))
                            {
                                dc_xcpu.Add(columnName, rowNumber.ToString("0"));
                                cpuidTotal += rowNumber;
                                if (!this.dicSeriesEnable[XcpuidStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xexceptregex.IsMatch(colm.ColumnName))
                            {
                                dc_xexp.Add(columnName, rowNumber.ToString("0"));
                                exceptTotal += rowNumber;
                                if (!this.dicSeriesEnable[XexceptStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xextintregex.IsMatch(colm.ColumnName))
                            {
                                dc_xei.Add(columnName, rowNumber.ToString("0"));
                                extintTotal += rowNumber;
                                if (!this.dicSeriesEnable[XextintStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xmsrregex.IsMatch(colm.ColumnName))
                            {
                                dc_xmsr.Add(columnName, rowNumber.ToString("0"));
                                msrTotal += rowNumber;
                                if (!this.dicSeriesEnable[XmsrStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xvmcallregex.IsMatch(colm.ColumnName))
                            {
                                dc_xvmc.Add(columnName, rowNumber.ToString("0"));
                                vmcallTotal += rowNumber;
                                if (!this.dicSeriesEnable[XvmcallStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xvmxregex.IsMatch(colm.ColumnName))
                            {
                                dc_xvmx.Add(columnName, rowNumber.ToString("0"));
                                vmxTotal += rowNumber;
                                if (!this.dicSeriesEnable[XvmxStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xeptregex.IsMatch(colm.ColumnName))
                            {
                                dc_xept.Add(columnName, rowNumber.ToString("0"));
                                eptTotal += rowNumber;
                                if (!this.dicSeriesEnable[XeptStr])
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xfastregex.IsMatch(colm.ColumnName))
                            {
                                dc_xfast.Add(columnName, rowNumber.ToString("0"));
                                fastTotal += rowNumber;
                                // The single fast-path value counts toward USED only in fast mode.
                                // In normal mode the six breakdown series carry that time instead,
                                // so counting both would add it twice.
                                if (!this.dicSeriesEnable[FastStr] || !IsFastMode)
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xfastTimerregex.IsMatch(colm.ColumnName))
                            {
                                dc_xfastTimer.Add(columnName, rowNumber.ToString("0"));
                                fastTimerTotal += rowNumber;
                                // The breakdown values count only in normal mode. This is the
                                // reverse of the X_FAST rule above, so exactly one of the two
                                // representations feeds each PROC's sum.
                                if (!this.dicSeriesEnable[FastTimerStr] || IsFastMode)
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xfastNicregex.IsMatch(colm.ColumnName))
                            {
                                dc_xfastNic.Add(columnName, rowNumber.ToString("0"));
                                fastNicTotal += rowNumber;
                                if (!this.dicSeriesEnable[FastNicStr] || IsFastMode)
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xfastHbaregex.IsMatch(colm.ColumnName))
                            {
                                dc_xfastHba.Add(columnName, rowNumber.ToString("0"));
                                fastHbaTotal += rowNumber;
                                if (!this.dicSeriesEnable[FastHbaStr] || IsFastMode)
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xfastIpiregex.IsMatch(colm.ColumnName))
                            {
                                dc_xfastIpi.Add(columnName, rowNumber.ToString("0"));
                                fastIpiTotal += rowNumber;
                                if (!this.dicSeriesEnable[FastIpiStr] || IsFastMode)
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xfastWiniregex.IsMatch(colm.ColumnName))
                            {
                                dc_xfastWini.Add(columnName, rowNumber.ToString("0"));
                                fastWiniTotal += rowNumber;
                                if (!this.dicSeriesEnable[FastWiniStr] || IsFastMode)
                                {
                                    isValiableValue = false;
                                }
                            }
                            else if (xfastOthregex.IsMatch(colm.ColumnName))
                            {
                                dc_xfastOth.Add(columnName, rowNumber.ToString("0"));
                                fastOthTotal += rowNumber;
                                if (!this.dicSeriesEnable[FastOthStr] || IsFastMode)
                                {
                                    isValiableValue = false;
                                }
                            }

                            // Adds this column's unrounded value to its PROC's sum. The first
                            // enabled column for a PROC creates the key. For example, enabled
                            // values 12.4 and 30.6 give USED 43.0, while the plotted segments are
                            // 12 and 31.
                            if (isValiableValue)
                            {
                                // A PROC whose every category is disabled never gets a key here.
                                // It then has no row in dt and draws no bar, and cntLength does
                                // not count it.
                                if (pcpuTotals.ContainsKey(columnName))
                                {
                                    pcpuTotals[columnName] = pcpuTotals[columnName] + rowNumber;
                                }
                                else
                                {
                                    pcpuTotals.Add(columnName, rowNumber);
                                }
                            }

                            // Every column name of this LPAR is appended to PhySerList on every
                            // call, whether or not it matched a category pattern.
                            PhySerList.Add(colm.ColumnName);

                        }
                        else
                        {
                            // Columns that contain the LPAR string but match no category pattern
                            // are recorded in PhySerList too, even though they are not charted.
                            PhySerList.Add(colm.ColumnName);
                        }
                    }
                }
            }
            // One row per PROC goes into the work table, in the order the PROC first appeared. The
            // DataView applies the display order afterwards.
            foreach (string key in pcpuTotals.Keys)
            {
                DataRow dr = dt.Rows.Add(key);
                // The sum is assigned as a "0.000" string, and the double-typed column converts it
                // back to a number. The stored USED is therefore rounded to three decimals; it is
                // later parsed again and used as the Dummy bar's label.
                dr["USED"] = (pcpuTotals[key]).ToString("0.000");
            }

            // A DataView over the work table provides the sorted order without copying rows. Row
            // indices through dv[iSr] follow the Sort expression.
            DataView dv = new DataView(dt);
            {
                // Number of PROC bars available. It sizes the scroll view and is the divisor for
                // the per-category average bar.
                int cntLength = dv.Count;

                // Descending by USED is used whenever no OFF option is checked, so TOP modes take
                // the largest PROCs first.
                if (!IsSortMode1)
                {
                    dv.Sort = "USED DESC";
                }
                else
                {
                    // NO is a string column, so this is a text sort. The zero-padded "PROC:nn"
                    // keys make it the same as numeric order, for example "PROC:02" before
                    // "PROC:10".
                    dv.Sort = "NO ASC";
                }
                // Thick outer border around the chart control.
                this.ct.BorderlineWidth = 3;

                // -------------------
                // スクロールバーのそれぞれのパラメータ設定
                // -------------------

                // Sets the width for scrollbars
                ct.ChartAreas[0].AxisX.ScrollBar.Size = 10;
                // Sets the position to be on the inside chart area
                ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
                // Sets the scrollbar background color
                ct.ChartAreas[0].AxisX.ScrollBar.BackColor = System.Drawing.Color.LemonChiffon;
                // Small-scroll buttons, with interval 1, let the user step through the PROC bars
                // one slot at a time.
                ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
                ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
                // Interval 1 puts a label and grid line on every integer X value, so each PROC
                // slot gets its own label. IntervalOffset 1 starts that sequence one slot in.
                ct.ChartAreas[0].AxisX.Interval = 1;
                ct.ChartAreas[0].AxisX.IntervalOffset = 1;
                ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
                System.Windows.Forms.DataVisualization.Charting.Grid grid1 = new System.Windows.Forms.DataVisualization.Charting.Grid();
                grid1.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                grid1.LineWidth = 1;
                grid1.LineColor = System.Drawing.Color.Gray;
                // The dotted grey major grid gives one faint line per slot, so the eye can follow
                // each bar to its label.
                ct.ChartAreas[0].AxisX.MajorGrid = grid1;

                // -------------------
                // スクロールバーはスクロールの位置の設定
                // -------------------

                // Checks the position is set to auto
                if (ct.ChartAreas[0].AxisX.ScaleView.Position.Equals(Double.NaN))
                {
                    // Sets the position to 1
                    ct.ChartAreas[0].AxisX.ScaleView.Position = 1;
                }

                // -------------------------------
                // xMinと設定
                double xMin;

                // ---------------------------
                // 降順、昇順の設定
                if (!IsSortMode2)
                {
                    // NORMAL
                    if (this.SortMode_Main_OFF_All.Checked || this.SortMode_Main_ON_All.Checked)
                    {
                        // The "All" options show every PROC at once. The view size equals the bar
                        // count, and the maximum leaves two extra slots above the top PROC bar,
                        // one of which is used by the summary bar at xMin + 1. For example, with
                        // 15 PROCs: size 15, maximum 17, bars at 15 down to 1, summary at 16.
                        this.ct.ChartAreas[0].AxisX.ScaleView.Size = cntLength;
                        this.ct.ChartAreas[0].AxisX.Maximum = cntLength + 2;
                        xMin = cntLength;
                    }
                    else
                    {
                        // The 10/20/40/80 view sizes apply only when there are at least that many
                        // PROCs. The chain is tested in order and stops at the first match. For
                        // example, with 15 PROCs and the 20 option, the 10 test fails (20 is
                        // checked, not 10) and the 20 test fails (15 < 20), so control falls to
                        // the final else and the view becomes 15 wide.
                        if (cntLength >= 10 && (this.SortMode_Main_OFF_10.Checked || this.SortMode_Main_ON_10.Checked))
                        {
                            // With at least 10 PROCs the view shows 10 slots. The maximum is 12,
                            // leaving room for the summary bar at 11. The first bar sits at X 10
                            // and later ones continue below 1 out of view, where the scrollbar
                            // reaches them.
                            this.ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
                            this.ct.ChartAreas[0].AxisX.Maximum = 12;
                            xMin = 10;
                        }
                        else if (cntLength >= 20 && (this.SortMode_Main_OFF_20.Checked || this.SortMode_Main_ON_20.Checked))
                        {
                            this.ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
                            this.ct.ChartAreas[0].AxisX.Maximum = 22;
                            xMin = 20;
                        }
                        else if (cntLength >= 40 && (this.SortMode_Main_OFF_40.Checked || this.SortMode_Main_ON_40.Checked))
                        {
                            this.ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
                            this.ct.ChartAreas[0].AxisX.Maximum = 42;
                            xMin = 40;
                        }
                        else if (cntLength >= 80 && (this.SortMode_Main_OFF_80.Checked || this.SortMode_Main_ON_80.Checked))
                        {
                            this.ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
                            this.ct.ChartAreas[0].AxisX.Maximum = 82;
                            xMin = 80;
                        }
                        else
                        {
                            // Fallback when the chosen size is larger than the number of PROCs.
                            // The view fits exactly the bars that exist, just as in the "All"
                            // case.
                            this.ct.ChartAreas[0].AxisX.ScaleView.Size = cntLength;
                            this.ct.ChartAreas[0].AxisX.Maximum = cntLength + 2;
                            xMin = cntLength;
                        }
                    }
                }
                else
                {
                    // 上位10/20/40/80
                    if (cntLength >= 10 && this.SortMode_Main_TOP_10.Checked)
                    {
                        // TOP options use the same sizes. The drawing loop also stops after
                        // Selsize bars, so with 30 PROCs and TOP 10 only the ten largest are
                        // drawn, at X 10 down to 1, with the summary bar at 11.
                        this.ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
                        this.ct.ChartAreas[0].AxisX.Maximum = 12;
                        xMin = 10;
                    }
                    else if (cntLength >= 20 && this.SortMode_Main_TOP_20.Checked)
                    {
                        this.ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
                        this.ct.ChartAreas[0].AxisX.Maximum = 22;
                        xMin = 20;
                    }
                    else if (cntLength >= 40 && this.SortMode_Main_TOP_40.Checked)
                    {
                        this.ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
                        this.ct.ChartAreas[0].AxisX.Maximum = 42;
                        xMin = 40;
                    }
                    else if (cntLength >= 80 && this.SortMode_Main_TOP_80.Checked)
                    {
                        this.ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
                        this.ct.ChartAreas[0].AxisX.Maximum = 82;
                        xMin = 80;
                    }
                    else
                    {
                        // Fewer PROCs than the TOP size: all of them are drawn and the view fits
                        // them exactly.
                        this.ct.ChartAreas[0].AxisX.ScaleView.Size = cntLength;
                        this.ct.ChartAreas[0].AxisX.Maximum = cntLength + 2;
                        xMin = cntLength;
                    }
                }
                // 平均値、合計値の位置
                double xIndex = xMin + 1;

                // Maximum number of PROC bars drawn. It matters only when a TOP option is checked,
                // because the loop condition skips the limit otherwise.
                int Selsize;

                if (SortMode_Main_TOP_10.Checked)
                {
                    Selsize = 10;
                }
                else if (SortMode_Main_TOP_20.Checked)
                {
                    Selsize = 20;
                }
                else if (SortMode_Main_TOP_40.Checked)
                {
                    Selsize = 40;
                }
                else
                {
                    // When no TOP option is checked this value is never compared, because
                    // !IsSortMode2 lets every row through.
                    Selsize = 80;
                }

                // -------------------------------
                // ソートされたテーブルの件数分、棒グラフを書く

                // LoopCountNum -----------------------------
                for (int iSr = 0; iSr < dv.Count; iSr++)
                {
                    // Outside TOP modes every sorted PROC is drawn. In TOP modes drawing stops
                    // once k reaches Selsize. The remaining rows are still iterated but skipped.
                    if (!IsSortMode2 || k < Selsize)
                    {
                        // The PROC key of this sorted row. It is the lookup key into every
                        // per-category map and becomes the Y-axis label of the bar.
                        string PCPUNO = dv[iSr].Row["NO"].ToString();

                        // --------------
                        string dc_xm1strStr = dc_xm1str[PCPUNO];
                        // All twenty-four category maps are read for every drawn PROC, including
                        // the fast-path maps of the mode not shown. Each PROC with a bar must
                        // therefore have a column in every category, or the indexer throws
                        // KeyNotFoundException.
                        string dc_xm2strStr = dc_xm2str[PCPUNO];
                        string dc_xm3strStr = dc_xm3str[PCPUNO];
                        string dc_xstsStr = dc_xsts[PCPUNO];
                        string dc_xipiStr = dc_xipi[PCPUNO];
                        string dc_xexgStr = dc_xexg[PCPUNO];
                        string dc_xexhStr = dc_xexh[PCPUNO];
                        string dc_xhalt1Str = dc_xhalt1str[PCPUNO];
                        string dc_xhalt2Str = dc_xhalt2str[PCPUNO];
                        string dc_xothStr = dc_xothstr[PCPUNO];
                        string dc_xcpuStr = dc_xcpu[PCPUNO];
                        string dc_xexpStr = dc_xexp[PCPUNO];
                        string dc_xeiStr = dc_xei[PCPUNO];
                        string dc_xmsrStr = dc_xmsr[PCPUNO];
                        string dc_xvmcStr = dc_xvmc[PCPUNO];
                        string dc_xvmxStr = dc_xvmx[PCPUNO];
                        string dc_xeptStr = dc_xept[PCPUNO];
                        string dc_xfastStr = dc_xfast[PCPUNO];
                        string dc_xfastTimerStr = dc_xfastTimer[PCPUNO];
                        string dc_xfastNicStr = dc_xfastNic[PCPUNO];
                        string dc_xfastHbaStr = dc_xfastHba[PCPUNO];
                        string dc_xfastIpiStr = dc_xfastIpi[PCPUNO];
                        string dc_xfastWiniStr = dc_xfastWini[PCPUNO];
                        string dc_xfastOthStr = dc_xfastOth[PCPUNO];

                        // Points are added only to categories still enabled in the legend. A
                        // disabled category gets no point, so its segment is gone from the stack
                        // rather than drawn empty.
                        if (this.ct.Series[Xmm1Str].IsVisibleInLegend)
                        {
                            // DataPoint(double, string) parses the string as the Y value. The
                            // whole-number string from the map becomes the segment length at slot
                            // xMin.
                            DataPoint xmm1 = new DataPoint(xMin, dc_xm1strStr);
                            xmm1.AxisLabel = PCPUNO;
                            this.ct.Series[Xmm1Str].Points.Add(xmm1);
                        }
                        if (this.ct.Series[Xmm2Str].IsVisibleInLegend)
                        {
                            DataPoint xmm2 = new DataPoint(xMin, dc_xm2strStr);
                            xmm2.AxisLabel = PCPUNO;
                            this.ct.Series[Xmm2Str].Points.Add(xmm2);
                        }
                        if (this.ct.Series[Xmm3Str].IsVisibleInLegend)
                        {
                            DataPoint xmm3 = new DataPoint(xMin, dc_xm3strStr);
                            xmm3.AxisLabel = PCPUNO;
                            this.ct.Series[Xmm3Str].Points.Add(xmm3);
                        }
                        if (this.ct.Series[XiopStr].IsVisibleInLegend)
                        {
                            DataPoint xsts = new DataPoint(xMin, dc_xstsStr);
                            xsts.AxisLabel = PCPUNO;
                            this.ct.Series[XiopStr].Points.Add(xsts);
                        }
                        if (this.ct.Series[XipiStr].IsVisibleInLegend)
                        {
                            DataPoint xipiPoint = new DataPoint(xMin, dc_xipiStr);
                            xipiPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XipiStr].Points.Add(xipiPoint);
                        }
                        if (this.ct.Series[XextgStr].IsVisibleInLegend)
                        {
                            DataPoint xexgPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint(xMin, dc_xexgStr);
                            xexgPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XextgStr].Points.Add(xexgPoint);
                        }
                        if (this.ct.Series[XexthStr].IsVisibleInLegend)
                        {
                            DataPoint xexhPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint(xMin, dc_xexhStr);
                            xexhPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XexthStr].Points.Add(xexhPoint);
                        }
                        if (this.ct.Series[Xhalt1Str].IsVisibleInLegend)
                        {
                            DataPoint xhalt1Point = new System.Windows.Forms.DataVisualization.Charting.DataPoint(xMin, dc_xhalt1Str);
                            xhalt1Point.AxisLabel = PCPUNO;
                            this.ct.Series[Xhalt1Str].Points.Add(xhalt1Point);
                        }
                        if (this.ct.Series[Xhalt2Str].IsVisibleInLegend)
                        {
                            DataPoint xhalt2Point = new System.Windows.Forms.DataVisualization.Charting.DataPoint(xMin, dc_xhalt2Str);
                            xhalt2Point.AxisLabel = PCPUNO;
                            this.ct.Series[Xhalt2Str].Points.Add(xhalt2Point);
                        }
                        if (this.ct.Series[XothStr].IsVisibleInLegend)
                        {
                            DataPoint xothPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint(xMin, dc_xothStr);
                            xothPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XothStr].Points.Add(xothPoint);
                        }
                        if (this.ct.Series[XcpuidStr].IsVisibleInLegend)
                        {
                            DataPoint xcpuPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint(xMin, dc_xcpuStr);
                            xcpuPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XcpuidStr].Points.Add(xcpuPoint);
                        }
                        if (this.ct.Series[XexceptStr].IsVisibleInLegend)
                        {
                            DataPoint xexceptPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint(xMin, dc_xexpStr);
                            xexceptPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XexceptStr].Points.Add(xexceptPoint);
                        }
                        if (this.ct.Series[XextintStr].IsVisibleInLegend)
                        {
                            DataPoint xinthPoint = new DataPoint(xMin, dc_xeiStr);
                            xinthPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XextintStr].Points.Add(xinthPoint);
                        }
                        if (this.ct.Series[XmsrStr].IsVisibleInLegend)
                        {
                            DataPoint xmsrPoint = new DataPoint(xMin, dc_xmsrStr);
                            xmsrPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XmsrStr].Points.Add(xmsrPoint);
                        }
                        if (this.ct.Series[XvmcallStr].IsVisibleInLegend)
                        {
                            DataPoint xvmcPoint = new DataPoint(xMin, dc_xvmcStr);
                            xvmcPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XvmcallStr].Points.Add(xvmcPoint);
                        }
                        if (this.ct.Series[XvmxStr].IsVisibleInLegend)
                        {
                            DataPoint xvmxPoint = new DataPoint(xMin, dc_xvmxStr);
                            xvmxPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XvmxStr].Points.Add(xvmxPoint);
                        }
                        if (this.ct.Series[XeptStr].IsVisibleInLegend)
                        {
                            DataPoint xeptPoint = new DataPoint(xMin, dc_xeptStr);
                            xeptPoint.AxisLabel = PCPUNO;
                            this.ct.Series[XeptStr].Points.Add(xeptPoint);
                        }
                        // Points go only to the fast-path series that are actually on the chart in
                        // this mode, which matches the series added earlier.
                        if (IsFastMode)
                        {
                            if (this.ct.Series[FastStr].IsVisibleInLegend)
                            {
                                DataPoint xfast = new DataPoint(xMin, dc_xfastStr);
                                xfast.AxisLabel = PCPUNO;
                                this.ct.Series[FastStr].Points.Add(xfast);
                            }
                        }
                        else
                        {
                            if (this.ct.Series[FastTimerStr].IsVisibleInLegend)
                            {
                                DataPoint xfast = new DataPoint(xMin, dc_xfastTimerStr);
                                xfast.AxisLabel = PCPUNO;
                                this.ct.Series[FastTimerStr].Points.Add(xfast);
                            }
                            if (this.ct.Series[FastNicStr].IsVisibleInLegend)
                            {
                                DataPoint xfast = new DataPoint(xMin, dc_xfastNicStr);
                                xfast.AxisLabel = PCPUNO;
                                this.ct.Series[FastNicStr].Points.Add(xfast);
                            }
                            if (this.ct.Series[FastHbaStr].IsVisibleInLegend)
                            {
                                DataPoint xfast = new DataPoint(xMin, dc_xfastHbaStr);
                                xfast.AxisLabel = PCPUNO;
                                this.ct.Series[FastHbaStr].Points.Add(xfast);
                            }
                            if (this.ct.Series[FastIpiStr].IsVisibleInLegend)
                            {
                                DataPoint xfast = new DataPoint(xMin, dc_xfastIpiStr);
                                xfast.AxisLabel = PCPUNO;
                                this.ct.Series[FastIpiStr].Points.Add(xfast);
                            }
                            if (this.ct.Series[FastWiniStr].IsVisibleInLegend)
                            {
                                DataPoint xfast = new DataPoint(xMin, dc_xfastWiniStr);
                                xfast.AxisLabel = PCPUNO;
                                this.ct.Series[FastWiniStr].Points.Add(xfast);
                            }
                            if (this.ct.Series[FastOthStr].IsVisibleInLegend)
                            {
                                DataPoint xfast = new DataPoint(xMin, dc_xfastOthStr);
                                xfast.AxisLabel = PCPUNO;
                                this.ct.Series[FastOthStr].Points.Add(xfast);
                            }
                        }

                        // -----------------------
                        // USED
                        // -----------------------
                        string pCol = dv[iSr].Row["USED"].ToString();
                        // The three-decimal USED sum is parsed back to test for zero before a
                        // label is shown.
                        double pColValue = double.Parse(pCol);

                        // A transparent Dummy bar as long as this PROC's visible total, placed in
                        // the same slot, so its label lands at the end of the stacked bar.
                        DataPoint adummy = new DataPoint(xMin, pCol);
                        adummy.IsVisibleInLegend = false;
                        adummy.AxisLabel = PCPUNO;

                        // The total is labelled only when value display is on and the total is not
                        // zero, so empty PROCs show no "0.000". The per-point IsValueShownAsLabel
                        // flag decides each label, and the series-wide flag simply ends up holding
                        // the last point's choice.
                        if (IsDispValue && pColValue != 0)
                        {
                            adummy.Label = pCol;
                            adummy.IsValueShownAsLabel = true;
                            this.ct.Series["Dummy"].Points.Add(adummy);
                            this.ct.Series["Dummy"].IsValueShownAsLabel = true;
                        }
                        else
                        {
                            // The point is still added without a label, so every PROC slot has a
                            // Dummy point and the slots stay aligned.
                            adummy.Label = "";
                            adummy.IsValueShownAsLabel = false;
                            this.ct.Series["Dummy"].Points.Add(adummy);
                            this.ct.Series["Dummy"].IsValueShownAsLabel = false;
                        }
                        // これで0.000を非表示に
                        k++;
                        // The next sorted PROC is placed one slot lower. The first row gets the
                        // highest X, and in a bar chart, where the X axis runs vertically, it
                        // appears nearest the top, just under the summary bar.
                        xMin--;
                    }
                }

                // ---------------------------
                // 次に平均値と合計値
                int cnt2 = cntLength;
                {
                    // The view-mode item chooses between a per-PROC average and an LPAR-wide total
                    // for the extra bar. Only the divisor and the axis label change.
                    bool isTotal = ViewMode_Main_Total.Checked;
                    string Pave = AveStr;

                    if (isTotal)
                    {
                        // Dividing by 1 leaves each category total as it is. For example, MM1
                        // values 30 and 50 across two PROCs give a total of 80, or an average of
                        // 40 when cnt2 is 2.
                        cnt2 = 1;
                        Pave = TotalStr;
                    }

                    // Averages divide by cntLength, the number of PROCs that have a bar, while the
                    // totals cover every matched column of the LPAR. If no PROC row exists, cnt2
                    // is 0 and double division gives NaN (0/0) or infinity instead of throwing.
                    double xm1 = mm1Total / cnt2;
                    double xm2 = mm2Total / cnt2;
                    double xm3 = mm3Total / cnt2;
                    double xsts1 = iopTotal / cnt2;
                    double xipi1 = ipiTotal / cnt2;
                    double xexg1 = exgTotal / cnt2;
                    double xexh1 = exhTotal / cnt2;
                    double halt1 = halt1Total / cnt2;
                    double halt21 = halt2Total / cnt2;
                    double oth1 = othTotal / cnt2;
                    double cpu1 = cpuidTotal / cnt2;
                    double exp1 = exceptTotal / cnt2;
                    double ei1 = extintTotal / cnt2;
                    double msr1 = msrTotal / cnt2;
                    double vmc1 = vmcallTotal / cnt2;
                    double vmx1 = vmxTotal / cnt2;
                    double ept1 = eptTotal / cnt2;
                    double fast1 = fastTotal / cnt2;

                    double fastTimer1 = fastTimerTotal / cnt2;
                    double fastnic1 = fastNicTotal / cnt2;
                    double fasthba1 = fastHbaTotal / cnt2;
                    double fastipi1 = fastIpiTotal / cnt2;
                    double fastwini1 = fastWiniTotal / cnt2;
                    double fastoth1 = fastOthTotal / cnt2;

                    // Sum of the summary segments actually drawn. It becomes the summary bar's
                    // label, so it covers only the categories enabled and shown in the current
                    // fast mode.
                    double sum1 = 0;

                    {
                        // -------------------
                        // Draws the chart
                        {
                            // Summary segments go at xIndex, one slot above the first PROC bar,
                            // and use three decimals rather than the whole numbers of the PROC
                            // segments.
                            DataPoint xm1_1 = new DataPoint(xIndex, xm1.ToString("0.000"));

                            // Same visibility rule as the PROC bars: a disabled category adds
                            // neither a segment nor its share of sum1.
                            if (this.ct.Series[Xmm1Str].IsVisibleInLegend)
                            {
                                xm1_1.AxisLabel = Pave;
                                this.ct.Series[Xmm1Str].Points.Add(xm1_1);
                                sum1 += xm1;
                            }
                        }
                        {
                            DataPoint xm2_1 = new DataPoint(xIndex, xm2.ToString("0.000"));

                            if (this.ct.Series[Xmm2Str].IsVisibleInLegend)
                            {
                                xm2_1.AxisLabel = Pave;
                                ct.Series[Xmm2Str].Points.Add(xm2_1);
                                sum1 += xm2;
                            }
                        }
                        {
                            DataPoint xm3_1 = new DataPoint(xIndex, xm3.ToString("0.000"));

                            if (this.ct.Series[Xmm3Str].IsVisibleInLegend)
                            {
                                xm3_1.AxisLabel = Pave;
                                ct.Series[Xmm3Str].Points.Add(xm3_1);
                                sum1 += xm3;
                            }
                        }
                        {
                            DataPoint xsts_1 = new DataPoint(xIndex, xsts1.ToString("0.000"));

                            if (this.ct.Series[XiopStr].IsVisibleInLegend)
                            {
                                xsts_1.AxisLabel = Pave;
                                ct.Series[XiopStr].Points.Add(xsts_1);
                                sum1 += xsts1;
                            }
                        }
                        {
                            DataPoint xipi_1 = new DataPoint(xIndex, xipi1.ToString("0.000"));

                            if (this.ct.Series[XipiStr].IsVisibleInLegend)
                            {
                                xipi_1.AxisLabel = Pave;
                                ct.Series[XipiStr].Points.Add(xipi_1);
                                sum1 += xipi1;
                            }
                        }
                        {
                            DataPoint xexg_1 = new DataPoint(xIndex, xexg1.ToString("0.000"));

                            if (this.ct.Series[XextgStr].IsVisibleInLegend)
                            {
                                xexg_1.AxisLabel = Pave;
                                ct.Series[XextgStr].Points.Add(xexg_1);
                                sum1 += xexg1;
                            }
                        }
                        {
                            DataPoint xexh_1 = new DataPoint(xIndex, xexh1.ToString("0.000"));

                            if (this.ct.Series[XexthStr].IsVisibleInLegend)
                            {
                                xexh_1.AxisLabel = Pave;
                                ct.Series[XexthStr].Points.Add(xexh_1);
                                sum1 += xexh1;
                            }
                        }
                        {
                            DataPoint halt1_1 = new DataPoint(xIndex, halt1.ToString("0.000"));

                            if (this.ct.Series[Xhalt1Str].IsVisibleInLegend)
                            {
                                halt1_1.AxisLabel = Pave;
                                ct.Series[Xhalt1Str].Points.Add(halt1_1);
                                sum1 += halt1;
                            }
                        }
                        {
                            DataPoint halt2_1 = new DataPoint(xIndex, halt21.ToString("0.000"));

                            if (this.ct.Series[Xhalt2Str].IsVisibleInLegend)
                            {
                                halt2_1.AxisLabel = Pave;
                                ct.Series[Xhalt2Str].Points.Add(halt2_1);
                                sum1 += halt21;
                            }
                        }
                        {
                            DataPoint oth1_1 = new DataPoint(xIndex, oth1.ToString("0.000"));

                            if (this.ct.Series[XothStr].IsVisibleInLegend)
                            {
                                oth1_1.AxisLabel = Pave;
                                ct.Series[XothStr].Points.Add(oth1_1);
                                sum1 += oth1;
                            }
                        }
                        {
                            DataPoint cpu1_1 = new DataPoint(xIndex, cpu1.ToString("0.000"));

                            if (this.ct.Series[XcpuidStr].IsVisibleInLegend)
                            {
                                cpu1_1.AxisLabel = Pave;
                                ct.Series[XcpuidStr].Points.Add(cpu1_1);
                                sum1 += cpu1;
                            }
                        }
                        {
                            DataPoint exp1_1 = new DataPoint(xIndex, exp1.ToString("0.000"));

                            if (this.ct.Series[XexceptStr].IsVisibleInLegend)
                            {
                                exp1_1.AxisLabel = Pave;
                                ct.Series[XexceptStr].Points.Add(exp1_1);
                                sum1 += exp1;
                            }
                        }
                        {
                            DataPoint ei1_1 = new DataPoint(xIndex, ei1.ToString("0.000"));

                            if (this.ct.Series[XextintStr].IsVisibleInLegend)
                            {
                                ei1_1.AxisLabel = Pave;
                                ct.Series[XextintStr].Points.Add(ei1_1);
                                sum1 += ei1;
                            }
                        }
                        {
                            DataPoint msr1_1 = new DataPoint(xIndex, msr1.ToString("0.000"));

                            if (this.ct.Series[XmsrStr].IsVisibleInLegend)
                            {
                                msr1_1.AxisLabel = Pave;
                                ct.Series[XmsrStr].Points.Add(msr1_1);
                                sum1 += msr1;
                            }
                        }
                        {
                            DataPoint vmc1_1 = new DataPoint(xIndex, vmc1.ToString("0.000"));

                            if (this.ct.Series[XvmcallStr].IsVisibleInLegend)
                            {
                                vmc1_1.AxisLabel = Pave;
                                ct.Series[XvmcallStr].Points.Add(vmc1_1);
                                sum1 += vmc1;
                            }
                        }
                        {
                            DataPoint vmx1_1 = new DataPoint(xIndex, vmx1.ToString("0.000"));

                            if (this.ct.Series[XvmxStr].IsVisibleInLegend)
                            {
                                vmx1_1.AxisLabel = Pave;
                                ct.Series[XvmxStr].Points.Add(vmx1_1);
                                sum1 += vmx1;
                            }
                        }
                        {
                            DataPoint ept1_1 = new DataPoint(xIndex, ept1.ToString("0.000"));

                            if (this.ct.Series[XeptStr].IsVisibleInLegend)
                            {
                                ept1_1.AxisLabel = Pave;
                                ct.Series[XeptStr].Points.Add(ept1_1);
                                sum1 += ept1;
                            }
                        }

                        // Only the fast-path form shown in this mode is added to the summary bar
                        // and to sum1. This matches the series that exist and the per-PROC USED
                        // rule.
                        if (IsFastMode)
                        {
                            DataPoint fast1_1 = new DataPoint(xIndex, fast1.ToString("0.000"));

                            if (this.ct.Series[FastStr].IsVisibleInLegend)
                            {
                                fast1_1.AxisLabel = Pave;
                                ct.Series[FastStr].Points.Add(fast1_1);
                                sum1 += fast1;
                            }
                        }
                        else
                        {
                            {
                                // Each breakdown segment is built in its own block and added only
                                // if its series is enabled.
                                DataPoint fast1_1 = new DataPoint(xIndex, fastTimer1.ToString("0.000"));

                                if (this.ct.Series[FastTimerStr].IsVisibleInLegend)
                                {
                                    fast1_1.AxisLabel = Pave;
                                    ct.Series[FastTimerStr].Points.Add(fast1_1);
                                    sum1 += fastTimer1;
                                }
                            }
                            {
                                DataPoint fast1_1 = new DataPoint(xIndex, fastnic1.ToString("0.000"));

                                if (this.ct.Series[FastNicStr].IsVisibleInLegend)
                                {
                                    fast1_1.AxisLabel = Pave;
                                    ct.Series[FastNicStr].Points.Add(fast1_1);
                                    sum1 += fastnic1;
                                }
                            }
                            {
                                DataPoint fast1_1 = new DataPoint(xIndex, fasthba1.ToString("0.000"));

                                if (this.ct.Series[FastHbaStr].IsVisibleInLegend)
                                {
                                    fast1_1.AxisLabel = Pave;
                                    ct.Series[FastHbaStr].Points.Add(fast1_1);
                                    sum1 += fasthba1;
                                }
                            }
                            {
                                DataPoint fast1_1 = new DataPoint(xIndex, fastipi1.ToString("0.000"));

                                if (this.ct.Series[FastIpiStr].IsVisibleInLegend)
                                {
                                    fast1_1.AxisLabel = Pave;
                                    ct.Series[FastIpiStr].Points.Add(fast1_1);
                                    sum1 += fastipi1;
                                }
                            }
                            {
                                DataPoint fast1_1 = new DataPoint(xIndex, fastwini1.ToString("0.000"));

                                if (this.ct.Series[FastWiniStr].IsVisibleInLegend)
                                {
                                    fast1_1.AxisLabel = Pave;
                                    ct.Series[FastWiniStr].Points.Add(fast1_1);
                                    sum1 += fastwini1;
                                }
                            }
                            {
                                DataPoint fast1_1 = new DataPoint(xIndex, fastoth1.ToString("0.000"));

                                if (this.ct.Series[FastOthStr].IsVisibleInLegend)
                                {
                                    fast1_1.AxisLabel = Pave;
                                    ct.Series[FastOthStr].Points.Add(fast1_1);
                                    sum1 += fastoth1;
                                }
                            }
                        }

                        // The summary label is rounded to a whole number ("0" format), unlike the
                        // three-decimal PROC labels. It uses the same averages or totals that were
                        // drawn.
                        DataPoint sum1_1 = new DataPoint(xIndex, sum1.ToString("0"));
                        // Setting IsVisibleInLegend on a single point does not bring back the
                        // Dummy series' legend entry, which is hidden at the series level.
                        sum1_1.IsVisibleInLegend = true;
                        sum1_1.AxisLabel = Pave;

                        // Same label rule as the PROC totals: shown only when value display is on
                        // and the sum is not zero. The point is added in both cases so that the
                        // summary slot always has a Dummy point.
                        if (IsDispValue && sum1 != 0)
                        {
                            sum1_1.IsValueShownAsLabel = true;
                            this.ct.Series["Dummy"].Points.Add(sum1_1);
                            this.ct.Series["Dummy"].IsValueShownAsLabel = true;
                        }
                        else
                        {
                            sum1_1.IsValueShownAsLabel = false;
                            this.ct.Series["Dummy"].Points.Add(sum1_1);
                            this.ct.Series["Dummy"].IsValueShownAsLabel = false;
                        }

                        // cleanup
                        dv.Dispose();
                        // The work table and its view are released only after every bar and the
                        // summary have been drawn. The maps and totals are local, so nothing from
                        // this run carries into the next call apart from the chart, PhySerList and
                        // dicSeriesEnable.
                        dt.Clear();
                        dt.Dispose();
                    }
                }
            }
            // ------------------DATA TABLE WORK

        }

        #endregion
    }

}
