/*
 * Rebuilds a line chart for one logical partition from a table of time-stamped samples, with one
 * line per category named in the column suffix plus a total line. The method first creates every
 * series with its color and legend flag, adds to the chart only those that suit the current
 * fast-view mode, and sets up the single chart area, axes, scroll bar and grid. It then walks each
 * row, sums across processors every column whose name passes the partition filter and matches a
 * category pattern, and plots those sums against the row's first cell. It shares state with the
 * rest of the form: the dicSeriesEnable flags, the PhySerList of seen column names, and the chart
 * ct itself. Last it fixes the X-axis range, either as a trailing window in real-time view or as
 * the data span rounded out to label-interval boundaries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.CompilerServices;

namespace ZalroDex.Monitoring.UserForm
{
	public partial class FormMonitorSubScreen : Form
	{
		/// <summary>
		/// Replaces every series in ct with new ones filled from srcDt and resets the X range.
		/// srcDt must have a DateTime first column, because that column supplies each point's X
		/// value and the axis bounds. Every matched category cell must hold a boxed double, because
		/// the (double) casts below unbox and throw on DBNull or any other boxed type.
		/// </summary>
		private void LogicalDetailLineChartChange(DataTable srcDt)
		{
			// initChart runs only when the flag is set, and the flag is cleared right after. Later
			// refreshes keep the existing chart setup and only redo series and axes until
			// something sets the flag again.
			if (this.GraphModeChangeEnable)
			{
				this.initChart();
				this.GraphModeChangeEnable = false;
			}
			// The view is read once so that the choice of which fast series to add, and which to
			// fill with points, stays the same for the whole call. The name lookups at the point
			// stage only find series that were actually added.
			bool fastNormalView = this.FastView_Main_Normal.Checked;
			// Clearing drops the previous call's series and their points, so each call plots srcDt
			// from scratch instead of appending to old data.
			this.ct.Series.Clear();
			// All 25 series are built the same way: a line of width 3 with no markers, named by a
			// static string and colored from PProcColorDic by its index field. These names are the
			// keys for both dicSeriesEnable and the ct.Series lookups. A new category needs a
			// matching name, color index, flag seed, add and point step.
			Series seriesMm1 = new Series(FormMonitorSubScreen.Xmm1Str)
			{
				Color = (this.PProcColorDic[this.LogMm1Index]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesMm2 = new Series(FormMonitorSubScreen.Xmm2Str)
			{
				Color = (this.PProcColorDic[this.LogMm2Index]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesMm3 = new Series(FormMonitorSubScreen.Xmm3Str)
			{
				Color = (this.PProcColorDic[this.LogMm3Index]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesIop = new Series(FormMonitorSubScreen.XiopStr)
			{
				Color = (this.PProcColorDic[this.LogIopIndex]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesIpi = new Series(FormMonitorSubScreen.XipiStr)
			{
				Color = (this.PProcColorDic[this.LogIpiIndex]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesExtg = new Series(FormMonitorSubScreen.XextgStr)
			{
				Color = (this.PProcColorDic[this.LogExtgIndex]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesExth = new Series(FormMonitorSubScreen.XexthStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogExthIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesHalt1 = new Series(FormMonitorSubScreen.Xhalt1Str)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogHalt1Index]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesHalt2 = new Series(FormMonitorSubScreen.Xhalt2Str)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogHalt2Index]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesOth = new Series(FormMonitorSubScreen.XothStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogOthIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesCpuid = new Series(FormMonitorSubScreen.XcpuidStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogCpuidIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesExcept = new Series(FormMonitorSubScreen.XexceptStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogExceptIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesExtint = new Series(FormMonitorSubScreen.XextintStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogExtintIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesMsr = new Series(FormMonitorSubScreen.XmsrStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogMsrIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesVmcall = new Series(FormMonitorSubScreen.XvmcallStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogVmcallIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesVmx = new Series(FormMonitorSubScreen.XvmxStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogVmxIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesEpt = new Series(FormMonitorSubScreen.XeptStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogEptIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			// Fast is the combined line used when the normal fast view is checked. The six
			// FastTimer to FastOth series that follow are shown in its place when that view is not
			// checked.
			Series seriesFast = new Series(FormMonitorSubScreen.FastStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogFastIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesFastTimer = new Series(FormMonitorSubScreen.FastTimerStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.LogFastTimIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesFastNic = new Series(FormMonitorSubScreen.FastNicStr)
			{
				Color = (this.PProcColorDic[this.LogFastNicIndex]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesFastHba = new Series(FormMonitorSubScreen.FastHbaStr)
			{
				Color = (this.PProcColorDic[this.LogFastHbaIndex]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesFastIpi = new Series(FormMonitorSubScreen.FastIpiStr)
			{
				Color = (this.PProcColorDic[this.LogFastIpiIndex]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesFastWini = new Series(FormMonitorSubScreen.FastWiniStr)
			{
				Color = (this.PProcColorDic[this.LogFastWiniIndex]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			Series seriesFastOth = new Series(FormMonitorSubScreen.FastOthStr)
			{
				Color = (this.PProcColorDic[this.LogFastOthIndex]),
				ChartType = SeriesChartType.Line,
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			// All is fed only from the X_ALL columns and is added to the chart in both fast views.
			Series seriesAll = new Series(FormMonitorSubScreen.AllStr)
			{
				ChartType = SeriesChartType.Line,
				Color = (this.PProcColorDic[this.AllIndex]),
				BorderWidth = 3,
				MarkerStyle = MarkerStyle.None
			};
			// A missing name is seeded with true, so each series is on by default. A value already
			// stored is left alone, so a false set elsewhere survives every redraw.
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.Xmm1Str))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.Xmm1Str, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.Xmm2Str))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.Xmm2Str, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.Xmm3Str))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.Xmm3Str, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XiopStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XiopStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XipiStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XipiStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XextgStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XextgStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XexthStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XexthStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.Xhalt1Str))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.Xhalt1Str, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.Xhalt2Str))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.Xhalt2Str, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XothStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XothStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XcpuidStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XcpuidStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XexceptStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XexceptStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XextintStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XextintStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XmsrStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XmsrStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XvmcallStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XvmcallStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XvmxStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XvmxStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.XeptStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.XeptStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.FastStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.FastStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.FastTimerStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.FastTimerStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.FastNicStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.FastNicStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.FastHbaStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.FastHbaStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.FastIpiStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.FastIpiStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.FastWiniStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.FastWiniStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.FastOthStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.FastOthStr, true);
			}
			if (!this.dicSeriesEnable.ContainsKey(FormMonitorSubScreen.AllStr))
			{
				this.dicSeriesEnable.Add(FormMonitorSubScreen.AllStr, true);
			}
			// IsVisibleInLegend also works as the on/off switch. The point stage checks it for
			// each series, so a series set to false stays in the collection with no legend entry
			// and no points.
			seriesMm1.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.Xmm1Str];
			seriesMm2.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.Xmm2Str];
			seriesMm3.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.Xmm3Str];
			seriesIop.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XiopStr];
			seriesIpi.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XipiStr];
			seriesExtg.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XextgStr];
			seriesExth.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XexthStr];
			seriesHalt1.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.Xhalt1Str];
			seriesHalt2.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.Xhalt2Str];
			seriesOth.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XothStr];
			seriesCpuid.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XcpuidStr];
			seriesExcept.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XexceptStr];
			seriesExtint.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XextintStr];
			seriesMsr.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XmsrStr];
			seriesVmcall.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XvmcallStr];
			seriesVmx.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XvmxStr];
			seriesEpt.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.XeptStr];
			seriesFast.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.FastStr];
			seriesFastTimer.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.FastTimerStr];
			seriesFastNic.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.FastNicStr];
			seriesFastHba.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.FastHbaStr];
			seriesFastIpi.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.FastIpiStr];
			seriesFastWini.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.FastWiniStr];
			seriesFastOth.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.FastOthStr];
			seriesAll.IsVisibleInLegend = this.dicSeriesEnable[FormMonitorSubScreen.AllStr];
			// In normal fast view only the combined Fast line is added; otherwise its six
			// breakdown lines take its place. Adding the fast series first puts them ahead of the
			// others in collection order.
			if (fastNormalView)
			{
				this.ct.Series.Add(seriesFast);
			}
			else
			{
				this.ct.Series.Add(seriesFastTimer);
				this.ct.Series.Add(seriesFastWini);
				this.ct.Series.Add(seriesFastIpi);
				this.ct.Series.Add(seriesFastNic);
				this.ct.Series.Add(seriesFastHba);
				this.ct.Series.Add(seriesFastOth);
			}
			// The 17 category lines and the total are added in both modes, so the chart holds 19
			// series in normal fast view and 24 otherwise.
			this.ct.Series.Add(seriesMm1);
			this.ct.Series.Add(seriesMm2);
			this.ct.Series.Add(seriesMm3);
			this.ct.Series.Add(seriesIop);
			this.ct.Series.Add(seriesIpi);
			this.ct.Series.Add(seriesExtg);
			this.ct.Series.Add(seriesExth);
			this.ct.Series.Add(seriesHalt1);
			this.ct.Series.Add(seriesHalt2);
			this.ct.Series.Add(seriesOth);
			this.ct.Series.Add(seriesCpuid);
			this.ct.Series.Add(seriesExcept);
			this.ct.Series.Add(seriesExtint);
			this.ct.Series.Add(seriesMsr);
			this.ct.Series.Add(seriesVmcall);
			this.ct.Series.Add(seriesVmx);
			this.ct.Series.Add(seriesEpt);
			this.ct.Series.Add(seriesAll);
			// The chart area and its zero line are created only when no area exists, so the strip
			// line is added once rather than on every call. The axis settings that follow apply on
			// every call to whichever area sits at index 0.
			if (this.ct.ChartAreas.Count == 0)
			{
				this.ct.ChartAreas.Add(new ChartArea());
				this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
				this.ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
				this.ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
				// Interval is left at its default, so this strip line is drawn once at its offset,
				// giving a 3-pixel black line across the plot at Y = 0.
				StripLine stripLine = new StripLine
				{
					IntervalOffset = 0.0,
					BorderColor = (Color.Black),
					BorderWidth = 3
				};
				this.ct.ChartAreas[0].AxisY.StripLines.Add(stripLine);
			}
			// These settings are reapplied on every call, so they take effect whether the area was
			// just created or already existed.
			this.ct.BorderlineWidth = 3;
			// The X scroll bar is drawn inside the plot, 10 pixels high, with small-scroll buttons
			// and a light yellow background.
			this.ct.ChartAreas[0].AxisX.ScrollBar.Size = 10.0;
			this.ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
			this.ct.ChartAreas[0].AxisX.ScrollBar.BackColor = (Color.LemonChiffon);
			this.ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
			this.ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
			this.ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;
			// End labels are switched off here on every call. The historical branch below switches
			// them back on, and this reset keeps real-time view from inheriting that.
			this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
			this.ct.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
			this.ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
			// A new Grid object replaces the X major grid on each call, giving dotted gray lines
			// one pixel wide.
			Grid grid = new Grid
			{
				LineDashStyle = ChartDashStyle.Dot,
				LineWidth = 1,
				LineColor = (Color.Gray)
			};
			this.ct.ChartAreas[0].AxisX.MajorGrid = grid;
			// Column names must fit LPAR:nn PROC:nn(X_…) exactly, with two-digit numbers. The ^
			// and $ anchors keep X_FAST from matching X_FAST_TIMER or X_FASTTC, so at most one
			// pattern in the chain below fits any given name.
			Regex regexAll = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_ALL\\)$");
			Regex regexMm1 = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_MM1\\)$");
			Regex regexMm2 = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_MM2\\)$");
			Regex regexMm3 = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_MM3\\)$");
			Regex regexIop = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_IOP\\)$");
			Regex regexIpi = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_IPI\\)$");
			Regex regexExtg = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EXTG\\)$");
			Regex regexExth = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EXTH\\)$");
			Regex regexHalt1 = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_HALT1\\)$");
			Regex regexHalt2 = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_HALT2\\)$");
			Regex regexOth = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_OTH\\)$");
			Regex regexCpuid = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_CPUID\\)$");
			Regex regexExcept = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EXCEPT\\)$");
			Regex regexExtint = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EXTINT\\)$");
			Regex regexMsr = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_MSR\\)$");
			Regex regexVmcall = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_VMCALL\\)$");
			Regex regexVmx = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_VMX\\)$");
			Regex regexEpt = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_EPT\\)$");
			Regex regexFast = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST\\)$");
			Regex regexFastTimer = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_TIMER\\)$");
			Regex regexFastNic = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_NIC\\)$");
			Regex regexFastHba = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_HBA\\)$");
			Regex regexFastIpi = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_IPI\\)$");
			Regex regexFastWini = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_WINI\\)$");
			Regex regexFastOther = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_OTHER\\)$");
			// The seven TC patterns only record column names in PhySerList; their cell values are
			// never summed or plotted.
			Regex regexFastTc = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FASTTC\\)$");
			Regex regexFastTimerTc = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_TIMERTC\\)$");
			Regex regexFastNicTc = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_NICTC\\)$");
			Regex regexFastHbaTc = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_HBATC\\)$");
			Regex regexFastIpiTc = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_IPITC\\)$");
			Regex regexFastWiniTc = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_WINITC\\)$");
			Regex regexFastOtherTc = new Regex("^LPAR:\\d{2} PROC:\\d{2}\\(X_FAST_OTHERTC\\)$");
			// Each DataRow becomes one X position on every enabled series, so points are added in
			// table row order, not sorted by time.
			IEnumerator enumerator = srcDt.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow = (DataRow)enumerator.Current;
				// Sums restart at zero for each row. An enabled category with no matching column
				// for the viewed partition plots as 0 rather than being skipped.
				double sumMm1 = 0.0;
				double sumMm2 = 0.0;
				double sumMm3 = 0.0;
				double sumIop = 0.0;
				double sumIpi = 0.0;
				double sumExtg = 0.0;
				double sumExth = 0.0;
				double sumHalt1 = 0.0;
				double sumHalt2 = 0.0;
				double sumOth = 0.0;
				double sumCpuid = 0.0;
				double sumExcept = 0.0;
				double sumExtint = 0.0;
				double sumMsr = 0.0;
				double sumVmcall = 0.0;
				double sumVmx = 0.0;
				double sumEpt = 0.0;
				double sumFast = 0.0;
				double sumFastTimer = 0.0;
				double sumFastNic = 0.0;
				double sumFastHba = 0.0;
				double sumFastIpi = 0.0;
				double sumFastWini = 0.0;
				double sumFastOther = 0.0;
				double sumAll = 0.0;
				// Every column is tested against the partition filter and then the pattern chain.
				// Columns that fail either test contribute nothing.
				foreach (DataColumn dataColumn in srcDt.Columns)
				{
					// This plain substring test on ViewLparNo runs before any regex, so only
					// columns of the partition being viewed are summed. The patterns themselves
					// accept any two-digit LPAR number.
					if (dataColumn.ColumnName.Contains(this.ViewLparNo))
					{
						// Matching columns from all processors of the partition add into one sum.
						// For example, cells of 2.0 under PROC:00(X_MM1) and 3.5 under
						// PROC:01(X_MM1) give sumMm1 = 5.5 for that row.
						if (regexMm1.IsMatch(dataColumn.ColumnName))
						{
							sumMm1 += (double)dataRow[dataColumn.ColumnName];
							// PhySerList keeps each matched column name once, in first-seen order.
							// The Contains check repeats for every row, so the list grows only
							// when a new column is first seen, and this method never clears it.
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexMm2.IsMatch(dataColumn.ColumnName))
						{
							sumMm2 += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexMm3.IsMatch(dataColumn.ColumnName))
						{
							sumMm3 += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexIop.IsMatch(dataColumn.ColumnName))
						{
							sumIop += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexIpi.IsMatch(dataColumn.ColumnName))
						{
							sumIpi += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexExtg.IsMatch(dataColumn.ColumnName))
						{
							sumExtg += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexExth.IsMatch(dataColumn.ColumnName))
						{
							sumExth += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexHalt1.IsMatch(dataColumn.ColumnName))
						{
							sumHalt1 += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexHalt2.IsMatch(dataColumn.ColumnName))
						{
							sumHalt2 += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexOth.IsMatch(dataColumn.ColumnName))
						{
							sumOth += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexCpuid.IsMatch(dataColumn.ColumnName))
						{
							sumCpuid += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexExcept.IsMatch(dataColumn.ColumnName))
						{
							sumExcept += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexExtint.IsMatch(dataColumn.ColumnName))
						{
							sumExtint += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexMsr.IsMatch(dataColumn.ColumnName))
						{
							sumMsr += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexVmcall.IsMatch(dataColumn.ColumnName))
						{
							sumVmcall += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexVmx.IsMatch(dataColumn.ColumnName))
						{
							sumVmx += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexEpt.IsMatch(dataColumn.ColumnName))
						{
							sumEpt += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexFast.IsMatch(dataColumn.ColumnName))
						{
							// sumFast is computed in either fast view but plotted only in normal
							// fast view. Likewise, the breakdown sums below are plotted only when
							// that view is off.
							sumFast += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexFastTimer.IsMatch(dataColumn.ColumnName))
						{
							sumFastTimer += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexFastNic.IsMatch(dataColumn.ColumnName))
						{
							sumFastNic += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexFastHba.IsMatch(dataColumn.ColumnName))
						{
							sumFastHba += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexFastIpi.IsMatch(dataColumn.ColumnName))
						{
							sumFastIpi += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexFastWini.IsMatch(dataColumn.ColumnName))
						{
							sumFastWini += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexFastOther.IsMatch(dataColumn.ColumnName))
						{
							sumFastOther += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexAll.IsMatch(dataColumn.ColumnName))
						{
							// sumAll comes only from the X_ALL columns and not from adding up the
							// other sums, so the total line shows what the source recorded as the
							// total.
							sumAll += (double)dataRow[dataColumn.ColumnName];
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
						else if (regexFastTc.IsMatch(dataColumn.ColumnName) || regexFastTimerTc.IsMatch(dataColumn.ColumnName) || regexFastNicTc.IsMatch(dataColumn.ColumnName) || regexFastHbaTc.IsMatch(dataColumn.ColumnName) || regexFastIpiTc.IsMatch(dataColumn.ColumnName) || regexFastWiniTc.IsMatch(dataColumn.ColumnName) || regexFastOtherTc.IsMatch(dataColumn.ColumnName))
						{
							// TC columns end the chain: they are listed in PhySerList without
							// touching any sum.
							if (!this.PhySerList.Contains(dataColumn.ColumnName))
							{
								this.PhySerList.Add(dataColumn.ColumnName);
							}
						}
					}
				}
				// Points are added through a lookup by name, and only when the series' legend flag
				// is on. The X value is the row's first cell as stored, and the params array wraps
				// the row's sum as the point's single Y value.
				if (this.ct.Series[FormMonitorSubScreen.Xmm1Str].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.Xmm1Str].Points.AddXY(dataRow[0], new object[]
					{
						sumMm1
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.Xmm2Str].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.Xmm2Str].Points.AddXY(dataRow[0], new object[]
					{
						sumMm2
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.Xmm3Str].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.Xmm3Str].Points.AddXY(dataRow[0], new object[]
					{
						sumMm3
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XiopStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XiopStr].Points.AddXY(dataRow[0], new object[]
					{
						sumIop
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XipiStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XipiStr].Points.AddXY(dataRow[0], new object[]
					{
						sumIpi
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XextgStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XextgStr].Points.AddXY(dataRow[0], new object[]
					{
						sumExtg
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XexthStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XexthStr].Points.AddXY(dataRow[0], new object[]
					{
						sumExth
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.Xhalt1Str].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.Xhalt1Str].Points.AddXY(dataRow[0], new object[]
					{
						sumHalt1
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.Xhalt2Str].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.Xhalt2Str].Points.AddXY(dataRow[0], new object[]
					{
						sumHalt2
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XothStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XothStr].Points.AddXY(dataRow[0], new object[]
					{
						sumOth
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XcpuidStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XcpuidStr].Points.AddXY(dataRow[0], new object[]
					{
						sumCpuid
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XexceptStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XexceptStr].Points.AddXY(dataRow[0], new object[]
					{
						sumExcept
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XextintStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XextintStr].Points.AddXY(dataRow[0], new object[]
					{
						sumExtint
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XmsrStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XmsrStr].Points.AddXY(dataRow[0], new object[]
					{
						sumMsr
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XvmcallStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XvmcallStr].Points.AddXY(dataRow[0], new object[]
					{
						sumVmcall
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XvmxStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XvmxStr].Points.AddXY(dataRow[0], new object[]
					{
						sumVmx
					});
				}
				if (this.ct.Series[FormMonitorSubScreen.XeptStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.XeptStr].Points.AddXY(dataRow[0], new object[]
					{
						sumEpt
					});
				}
				// This is the same local flag used when the series were added, so each name looked
				// up in this branch is one that was put into the collection.
				if (fastNormalView)
				{
					if (this.ct.Series[FormMonitorSubScreen.FastStr].IsVisibleInLegend)
					{
						this.ct.Series[FormMonitorSubScreen.FastStr].Points.AddXY(dataRow[0], new object[]
						{
							sumFast
						});
					}
				}
				else
				{
					// In breakdown view each of the six fast parts is plotted by its own flag, and
					// sumFast for the row goes unused.
					if (this.ct.Series[FormMonitorSubScreen.FastTimerStr].IsVisibleInLegend)
					{
						this.ct.Series[FormMonitorSubScreen.FastTimerStr].Points.AddXY(dataRow[0], new object[]
						{
							sumFastTimer
						});
					}
					if (this.ct.Series[FormMonitorSubScreen.FastNicStr].IsVisibleInLegend)
					{
						this.ct.Series[FormMonitorSubScreen.FastNicStr].Points.AddXY(dataRow[0], new object[]
						{
							sumFastNic
						});
					}
					if (this.ct.Series[FormMonitorSubScreen.FastHbaStr].IsVisibleInLegend)
					{
						this.ct.Series[FormMonitorSubScreen.FastHbaStr].Points.AddXY(dataRow[0], new object[]
						{
							sumFastHba
						});
					}
					if (this.ct.Series[FormMonitorSubScreen.FastIpiStr].IsVisibleInLegend)
					{
						this.ct.Series[FormMonitorSubScreen.FastIpiStr].Points.AddXY(dataRow[0], new object[]
						{
							sumFastIpi
						});
					}
					if (this.ct.Series[FormMonitorSubScreen.FastWiniStr].IsVisibleInLegend)
					{
						this.ct.Series[FormMonitorSubScreen.FastWiniStr].Points.AddXY(dataRow[0], new object[]
						{
							sumFastWini
						});
					}
					if (this.ct.Series[FormMonitorSubScreen.FastOthStr].IsVisibleInLegend)
					{
						this.ct.Series[FormMonitorSubScreen.FastOthStr].Points.AddXY(dataRow[0], new object[]
						{
							sumFastOther
						});
					}
				}
				// The total line is filled after the fast series in both views, under the same
				// legend-flag rule.
				if (this.ct.Series[FormMonitorSubScreen.AllStr].IsVisibleInLegend)
				{
					this.ct.Series[FormMonitorSubScreen.AllStr].Points.AddXY(dataRow[0], new object[]
					{
						sumAll
					});
				}
			}
			// MIN and MAX over the first column give the data span. With no rows, Compute yields
			// DBNull and the DateTime cast fails, so callers need at least one row.
			DateTime minTime = (DateTime)srcDt.Compute("MIN(" + srcDt.Columns[0].ToString() + ")", "");
			DateTime maxTime = (DateTime)srcDt.Compute("MAX(" + srcDt.Columns[0].ToString() + ")", "");
			// startTime keeps MinValue outside real-time view, where nothing reads it.
			DateTime startTime = DateTime.MinValue;
			if (this.VMode == ViewMode.RealTime)
			{
				// Real-time view shows a trailing window that ends at the newest sample, going
				// back GetInterval(HvmIp) times 60 seconds from maxTime. A return of 10 gives 600
				// seconds, so a maxTime of 12:30:00 puts the left edge at 12:20:00.
				startTime = maxTime - TimeSpan.FromSeconds((double)(MyFnc.GetInterval(this.HvmIp) * 60));
				// minTime is overwritten so the axis minimum uses the window start. Older points
				// stay in the series but lie left of that minimum.
				minTime = startTime;
				// Real-time labels show the time only, and end labels stay off as set above.
				this.ct.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";
			}
			else
			{
				// Historical labels put month and day on a first line and the time on a second.
				this.ct.ChartAreas[0].AxisX.LabelStyle.Format = "MM/dd\nHH:mm:ss";
				// End labels are turned on only in this branch, so the rounded bounds below get
				// labels of their own.
				this.ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = true;
				// SetXIntervalAndType receives the raw data span. The rounding below reads the
				// label interval and its unit as they stand after these calls.
				this.SetXIntervalAndType(minTime, maxTime);
				this.SetXIntervalAndType(minTime, maxTime);
				// When the span is a single instant, the bounds are left unrounded and the axis
				// minimum equals its maximum.
				if (minTime != maxTime)
				{
					// interval counts steps of the IntervalType unit. minTime is pulled back and
					// maxTime pushed forward to whole multiples of it, counted from the start of
					// the hour or day, so the axis ends land on interval boundaries.
					double interval = this.ct.ChartAreas[0].AxisX.LabelStyle.Interval;
					if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Hours)
					{
						// For one-hour steps only a non-zero minute triggers rounding; seconds
						// alone do not, so a bound of 10:00:30 is kept as is.
						if (interval == 1.0)
						{
							if (minTime.Minute != 0)
							{
								// Hour % 1 is 0, so this only strips minutes and seconds: 10:25:40
								// becomes 10:00:00.
								int backHours = (int)(minTime.Hour % interval);
								minTime += new TimeSpan(-backHours, -minTime.Minute, -minTime.Second);
							}
							if (maxTime.Minute != 0)
							{
								// With interval 1, addHours always comes to 1, so 10:25:40 becomes
								// 11:00:00. The DateTime addition carries into the next day, so
								// 23:40:00 becomes 00:00:00 of the following day.
								int addHours = (int)(maxTime.Hour + (interval - (double)maxTime.Hour % interval)) - maxTime.Hour;
								maxTime += new TimeSpan(addHours, -maxTime.Minute, -maxTime.Second);
							}
						}
						else
						{
							// Rounding happens when the hour is off a multiple of interval or the
							// minutes are non-zero. With interval 3, 10:25:40 has Hour % 3 = 1, so
							// it moves back one hour and loses its minutes and seconds, giving
							// 09:00:00.
							if (minTime.Hour % interval != 0.0 || minTime.Minute != 0)
							{
								int backHours = (int)(minTime.Hour % interval);
								minTime += new TimeSpan(-backHours, -minTime.Minute, -minTime.Second);
							}
							if (maxTime.Hour % interval != 0.0 || maxTime.Minute != 0)
							{
								// addHours works out to interval minus Hour % interval. With
								// interval 3, 14:10:05 gains 1 hour and becomes 15:00:00, while
								// 15:20:00 already sits on a multiple, gains the full 3 and
								// becomes 18:00:00.
								int addHours = (int)(maxTime.Hour + (interval - (double)maxTime.Hour % interval)) - maxTime.Hour;
								maxTime += new TimeSpan(addHours, -maxTime.Minute, -maxTime.Second);
							}
						}
					}
					else if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Minutes)
					{
						if (interval == 1.0)
						{
							// For one-minute steps only non-zero seconds trigger rounding, so
							// 10:25:40 drops to 10:25:00.
							if (minTime.Second != 0)
							{
								int backMinutes = (int)(minTime.Minute % interval);
								minTime += new TimeSpan(0, -backMinutes, -minTime.Second);
							}
							if (maxTime.Second != 0)
							{
								// addMinutes comes to 1 here, so a maxTime of 10:25:40 becomes
								// 10:26:00.
								int addMinutes = (int)(maxTime.Minute + (interval - (double)maxTime.Minute % interval)) - maxTime.Minute;
								maxTime += new TimeSpan(0, addMinutes, -maxTime.Second);
							}
						}
						else
						{
							// With interval 5, 10:27:10 has Minute % 5 = 2, so it drops to
							// 10:25:00.
							if (minTime.Minute % interval != 0.0 || minTime.Second != 0)
							{
								int backMinutes = (int)(minTime.Minute % interval);
								minTime += new TimeSpan(0, -backMinutes, -minTime.Second);
							}
							if (maxTime.Minute % interval != 0.0 || maxTime.Second != 0)
							{
								// addMinutes works out to interval minus Minute % interval, so
								// with interval 5, 10:27:10 becomes 10:30:00. A result past minute
								// 59 rolls into the next hour through the TimeSpan addition.
								int addMinutes = (int)(maxTime.Minute + (interval - (double)maxTime.Minute % interval)) - maxTime.Minute;
								maxTime += new TimeSpan(0, addMinutes, -maxTime.Second);
							}
						}
					}
					else if (this.ct.ChartAreas[0].AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Days)
					{
						// For day steps minTime is floored to midnight of its own day.
						minTime += new TimeSpan(-minTime.Hour, -minTime.Minute, -minTime.Second);
						// addDays is taken from the day of the month, not from the distance to
						// minTime, and it applies even when maxTime is already midnight. With
						// interval 1, any time on the 15th becomes 00:00 on the 16th. With
						// interval 2, 08:00 on the 15th gives 15 % 2 + 1 = 2 days, so 00:00 on the
						// 17th.
						int addDays = (int)(maxTime.Day % interval) + 1;
						maxTime += new TimeSpan(addDays, -maxTime.Hour, -maxTime.Minute, -maxTime.Second);
					}
				}
			}
			// The bounds are set as OLE Automation dates, the numeric form the chart uses for
			// DateTime X values. Setting them explicitly fixes the axis range instead of letting
			// the chart fit it to the points.
			this.ct.ChartAreas[0].AxisX.Minimum = minTime.ToOADate();
			this.ct.ChartAreas[0].AxisX.Maximum = maxTime.ToOADate();
		}
	}
}
