/*
 * Draws a stacked bar chart of physical interrupt counts for each processor, using one row of a
 * wide DataTable whose column names carry a processor key and an interrupt category tag. The row
 * is either the newest one (real-time mode) or the history index chosen elsewhere. Each call
 * rebuilds six category series and a transparent label series on the form's chart ct. It then
 * reads each matching column into per-category maps keyed by processor, and sums the enabled
 * categories per processor to set the sort order and the value labels. The form's sort radio
 * buttons decide the scroll view size and an optional top-N cap, and a final bar adds a
 * per-category average, or sum in total mode. Form state shared across calls: dicSeriesEnable
 * keeps each category's on/off state, GraphModeChangeEnable triggers initChart once, and the chart
 * area is created only once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Timers;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Management;
using Task = System.Threading.Tasks.Task;

namespace ZalroDex.Monitoring.UserForm
{
	///////////////////////////////////////////////////////////////////////////
	/// クラス名		：FormMonitorSubScreen
	/// <summary>
	///					：サブ画面
	/// </summary>
	///////////////////////////////////////////////////////////////////////////
	public partial class FormMonitorSubScreen : Form
	{
        ///////////////////////////////////////////////////////////////////////////
        /// メソッド名		：PhysicalInterruptBarChartChange
        /// <summary>
        /// 	物理割り込みバーグラフ　変更
        /// </summary>
        /// <param name="srcDt">物理割り込みリスト</param> 
        ///////////////////////////////////////////////////////////////////////////
        private void PhysicalInterruptBarChartChange(DataTable srcDt)
        {
            // 値としても表示のON/OFF
            bool ValueView = ValueView_Main_ON.Checked; // ON：表示、OFF：非表示
            // バー描画モード
            string DrawMode = "Cylinder"; // 円筒
            // バー幅
            string PWidth = "0.7";
            // 使用するデータポイント
            int dataPoint = 0;
            // In real-time mode the last row, the newest sample, is charted. Otherwise
            // HistoryBarDataPoint picks the row, and that row's first column is shown in lbDate as
            // the sample's date.
            if (VMode == ViewMode.RealTime)
            {
                dataPoint = srcDt.Rows.Count - 1;
            }
            else
            {
                dataPoint = HistoryBarDataPoint;
                DataRow dtRow = srcDt.Rows[HistoryBarDataPoint];
                if (dtRow != null)
                {
                    lbDate.Text = dtRow[0].ToString();
                }
            }
            /////////////////////////////////////
            // グラフモード変更処理を初めて通る場合
            /////////////////////////////////////
            if (GraphModeChangeEnable)
            {
				// initChart runs only on the first pass after GraphModeChangeEnable is set;
				// clearing the flag stops later refreshes from re-initialising the chart.
				initChart();
				GraphModeChangeEnable = false;
            }
            // ソートのOFFが選択されているか
            bool SortOff = (SortMode_Main_OFF_All.Checked | SortMode_Main_OFF_10.Checked | SortMode_Main_OFF_20.Checked | SortMode_Main_OFF_40.Checked | SortMode_Main_OFF_80.Checked);
            // ソートのOPTが選択されているか
            bool SortOpt = (SortMode_Main_TOP_10.Checked | SortMode_Main_TOP_20.Checked | SortMode_Main_TOP_40.Checked | SortMode_Main_TOP_80.Checked);

            ////////////////////////////////
            // シリーズ定義
            ////////////////////////////////
            ct.Series.Clear(); // 初期化
            // 物理ネットワークドライバ
            Series seriesNic = new Series(NicStr);
            // Each category series is a stacked bar coloured from PProcColorDic by its category
            // index; PointWidth, DrawSideBySide and DrawingStyle are string custom properties of
            // the chart library.
            seriesNic.Color = PProcColorDic[PhyNicIndex];
            seriesNic.ChartType = SeriesChartType.StackedBar;
            seriesNic["PointWidth"] = PWidth;
            // Every series, the dummy included, gets the same width, style and DrawSideBySide
            // false, so bars at one X value overlay each other instead of being spread side by
            // side.
            seriesNic["DrawSideBySide"] = "false";
            seriesNic["DrawingStyle"] = DrawMode;
            seriesNic.IsValueShownAsLabel = false;
            // 物理ストレージドライバ
            Series seriesHba = new Series(HbaStr);
            seriesHba.Color = PProcColorDic[PhyHbaIndex];
            seriesHba.ChartType = SeriesChartType.StackedBar;
            seriesHba["PointWidth"] = PWidth;
            seriesHba["DrawSideBySide"] = "false";
            seriesHba["DrawingStyle"] = DrawMode;
            seriesHba.IsValueShownAsLabel = false;
            // 物理USBドライバ
            Series seriesUsb = new Series(UsbStr);
            seriesUsb.Color = PProcColorDic[PhyUsbIndex];
            seriesUsb.ChartType = SeriesChartType.StackedBar;
            seriesUsb["PointWidth"] = PWidth;
            seriesUsb["DrawSideBySide"] = "false";
            seriesUsb["DrawingStyle"] = DrawMode;
            seriesUsb.IsValueShownAsLabel = false;
            // 物理プロセッサ間割り込み
            Series seriesIpi = new Series(IpiStr);
            seriesIpi.Color = PProcColorDic[PhyIpiIndex];
            seriesIpi.ChartType = SeriesChartType.StackedBar;
            seriesIpi["PointWidth"] = PWidth;
            seriesIpi["DrawSideBySide"] = "false";
            seriesIpi["DrawingStyle"] = DrawMode;
            seriesIpi.IsValueShownAsLabel = false;
            // 物理タイマー割り込み
            Series seriesTim = new Series(TimStr);
            seriesTim.Color = PProcColorDic[PhyTimIndex];
            seriesTim.ChartType = SeriesChartType.StackedBar;
            seriesTim["PointWidth"] = PWidth;
            seriesTim["DrawSideBySide"] = "false";
            seriesTim["DrawingStyle"] = DrawMode;
            seriesTim.IsValueShownAsLabel = false;
            // 物理その他割り込み
            Series seriesOth = new Series(OthStr);
            seriesOth.Color = PProcColorDic[PhyOthIndex];
            seriesOth.ChartType = SeriesChartType.StackedBar;
            seriesOth["PointWidth"] = PWidth;
            seriesOth["DrawSideBySide"] = "false";
            seriesOth["DrawingStyle"] = DrawMode;
            seriesOth.IsValueShownAsLabel = false;
            // dummySeries
            Series dummySeries = new Series("Dummy");
            // The dummy is a plain, transparent bar whose point at each X holds that processor's
            // total over enabled categories. Laid over the stack, it ends at about the stack's
            // top, so its value label reads as the stack total.
            dummySeries.ChartType = SeriesChartType.Bar;
            dummySeries.Enabled = true;
            dummySeries.IsVisibleInLegend = false;
            dummySeries["PointWidth"] = PWidth;
            dummySeries["DrawSideBySide"] = "false";
            dummySeries["DrawingStyle"] = DrawMode;
            // Labels use the shared value-label colour and a bold copy of the USB series font.
            dummySeries.LabelForeColor = VirtMonGraphConst.ValueLabelColor;            dummySeries.Font = new Font(seriesUsb.Font, FontStyle.Bold);
            dummySeries.Color = Color.Transparent;// 表示されないように

            // Categories missing from dicSeriesEnable default to enabled; existing entries are
            // kept, so a category switched off elsewhere stays off across refreshes.
            if (!dicSeriesEnable.ContainsKey(NicStr))
            {
                dicSeriesEnable.Add(NicStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(HbaStr))
            {
                dicSeriesEnable.Add(HbaStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(UsbStr))
            {
                dicSeriesEnable.Add(UsbStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(IpiStr))
            {
                dicSeriesEnable.Add(IpiStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(TimStr))
            {
                dicSeriesEnable.Add(TimStr, true);
            }
            if (!dicSeriesEnable.ContainsKey(OthStr))
            {
                dicSeriesEnable.Add(OthStr, true);
            }

            // Legend visibility doubles as the enable flag: later code adds points only to series
            // whose IsVisibleInLegend is true, so a disabled category keeps an empty series that
            // is absent from the legend.
            seriesNic.IsVisibleInLegend = dicSeriesEnable[NicStr];
            seriesHba.IsVisibleInLegend = dicSeriesEnable[HbaStr];
            seriesUsb.IsVisibleInLegend = dicSeriesEnable[UsbStr];
            seriesIpi.IsVisibleInLegend = dicSeriesEnable[IpiStr];
            seriesTim.IsVisibleInLegend = dicSeriesEnable[TimStr];
            seriesOth.IsVisibleInLegend = dicSeriesEnable[OthStr];

            // シリーズ登録
            ct.Series.Add(seriesNic);
            ct.Series.Add(seriesHba);
            ct.Series.Add(seriesUsb);
            ct.Series.Add(seriesIpi);
            ct.Series.Add(seriesTim);
            ct.Series.Add(seriesOth);
            // The six stacked series are added in this fixed order, which sets their stacking
            // order. The dummy comes last and is looked up later by the name Dummy.
            ct.Series.Add(dummySeries);

			////////////////////////////////
		    // グラフの描画領域領域作成
		    ////////////////////////////////
		    ChartArea area;
		    // The chart area and its Y-axis strip line are created only when the chart has no area
		    // yet, so they persist across refreshes; the axis settings further down are reapplied
		    // on every call.
		    if(ct.ChartAreas.Count == 0)
		    {
		        area = new ChartArea();
		        ct.ChartAreas.Add( area );
				// X軸ラベルを表示させないように変更
				ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false; // ChartArea 最終ラベル(VIRTUAL)を表示させない
				ct.ChartAreas[0].AxisX.IsLabelAutoFit = false; // X Axis のラベルストリップ(表示間引き)を自動スキップ（FALSEで常に表示する）
				ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
				
				StripLine stripLine = new StripLine();
				stripLine.IntervalOffset = 0;
				stripLine.BorderColor = Color.Black;
				stripLine.BorderWidth = 3;
				
				// ChartArea の Y軸 AxisY にラインを追加
				ct.ChartAreas[0].AxisY.StripLines.Add(stripLine);
			}

			///////////////////////////
			// CHARTデータ作成
			///////////////////////////
			DataTable dtUsageTemp = new DataTable();
			// One row per processor key goes here, with the enabled-category sum in a Double
			// column so the DataView can sort by value numerically.
			dtUsageTemp.Columns.Add("NO");
			dtUsageTemp.Columns.Add("USED");
			dtUsageTemp.Columns["USED"].DataType = typeof(Double);
			int cntDp = 0;
			
			// The six string maps keep each processor's value per category, rounded to a whole
			// number for plotting. PProcIntDic keeps the unrounded sum over enabled categories
			// only.
			Dictionary<string, string> PhyNicIntDic = new Dictionary<string, string>();
			Dictionary<string, string> PhyHbaIntDic = new Dictionary<string, string>();
			Dictionary<string, string> PhyUsbIntDic = new Dictionary<string, string>();
			Dictionary<string, string> PhyIpiIntDic = new Dictionary<string, string>();
			Dictionary<string, string> PhyTimIntDic = new Dictionary<string, string>();
			Dictionary<string, string> PhyOthIntDic = new Dictionary<string, string>();
			Dictionary<string, double> PProcIntDic = new Dictionary<string, double>();

			// 物理ネットワークドライバ
    		Regex rexPhyNIntDic = new Regex(@"^Proc\#\d{3}\(I_NIC\)");
    		// 物理ストレージドライバ
    		Regex rexPhyHIntDic = new Regex(@"^Proc\#\d{3}\(I_HBA\)");
    		// 物理USBドライバ
    		Regex rexPhyUIntDic = new Regex(@"^Proc\#\d{3}\(I_USB\)");
    		// 物理プロセッサ間割り込み
    		Regex rexPhyIIntDic = new Regex(@"^Proc\#\d{3}\(I_IPI\)");
    		// 物理タイマー割り込み
    		Regex rexPhyTIntDic = new Regex(@"^Proc\#\d{3}\(I_TIM\)");
    		// 物理その他割り込み
    		Regex rexPhyOIntDic = new Regex(@"^Proc\#\d{3}\(I_OTH\)");

    		// Category sums over every matched processor, whether its category is enabled or not;
    		// they become the total bar at the end.
    		double PhyNIntDicTemp = 0;
    		double PhyHIntDicTemp = 0;
    		double PhyUIntDicTemp = 0;
    		double PhyIIntDicTemp = 0;
    		double PhyTIntDicTemp = 0;
            double PhyOIntDicTemp = 0;

			// Only columns named Proc#, three digits and one of the six tags in parentheses are
			// read; any other column, such as the date column, is skipped.
			foreach(DataColumn dc in srcDt.Columns)
			{
			    bool addDic = true;
			    if(rexPhyNIntDic.IsMatch(dc.ColumnName) || rexPhyHIntDic.IsMatch(dc.ColumnName) || rexPhyUIntDic.IsMatch(dc.ColumnName)
			     || rexPhyIIntDic.IsMatch(dc.ColumnName) || rexPhyTIntDic.IsMatch(dc.ColumnName) || rexPhyOIntDic.IsMatch(dc.ColumnName))
			    {
	    		    // The first eight characters are the processor key: a column named
	    		    // Proc#001(I_NIC) gives Proc#001, the key shared by that processor's six
	    		    // category columns.
	    		    string serName = dc.ColumnName.Substring(0, 8); // 先頭8文字を取出す。
				    string value = srcDt.Rows[dataPoint][dc].ToString();
				    double dblValue = 0;
                    // A value that does not parse, including a DBNull cell that turns into an
                    // empty string, counts as 0.
                    if (!Double.TryParse(value, out dblValue))
                    {
	    		        dblValue = 0;
	    		    }
	    		    // 物理ネットワークドライバ
			        if(rexPhyNIntDic.IsMatch(dc.ColumnName))
			        {
			            // Add throws if a second column gives the same key for the same tag, so
			            // each processor may have at most one column per category.
			            PhyNicIntDic.Add(serName, dblValue.ToString("0"));
			            PhyNIntDicTemp += dblValue;
			            
			            // The per-category map and the category sum ignore the enable flag; the
			            // flag only decides whether this value joins the processor's total.
			            if(!dicSeriesEnable[NicStr])
			            {
			                addDic = false;
			            }
			        }
			        
    	    		// 物理ストレージドライバ
			        else if(rexPhyHIntDic.IsMatch(dc.ColumnName))
			        {
			            PhyHbaIntDic.Add(serName, dblValue.ToString("0"));
			            PhyHIntDicTemp += dblValue;

			            if(!dicSeriesEnable[HbaStr])
			            {
			                addDic = false;
			            }
			        }
			        
    	    		// 物理USBドライバ
			        else if(rexPhyUIntDic.IsMatch(dc.ColumnName))
			        {
			            PhyUsbIntDic.Add(serName, dblValue.ToString("0"));
			            PhyUIntDicTemp += dblValue;

			            if(!dicSeriesEnable[UsbStr])
			            {
			                addDic = false;
			            }
			        }
			        
    	    		// 物理プロセッサ間割り込み
			        else if(rexPhyIIntDic.IsMatch(dc.ColumnName))
			        {
			            PhyIpiIntDic.Add(serName, dblValue.ToString("0"));
			            PhyIIntDicTemp += dblValue;

			            if(!dicSeriesEnable[IpiStr])
			            {
			                addDic = false;
			            }
			        }
			        
    	    		// 物理タイマー割り込み
			        else if(rexPhyTIntDic.IsMatch(dc.ColumnName))
			        {
			            PhyTimIntDic.Add(serName, dblValue.ToString("0"));
			            PhyTIntDicTemp += dblValue;

			            if(!dicSeriesEnable[TimStr])
			            {
			                addDic = false;
			            }
			        }
			        
			        else // 物理その他割り込み
			        {
			            // Given the outer test, this branch is reached only by I_OTH columns.
			            PhyOthIntDic.Add(serName, dblValue.ToString("0"));
                        PhyOIntDicTemp += dblValue;

			            if(!dicSeriesEnable[OthStr])
			            {
			                addDic = false;
			            }
			        }

			        // A processor whose columns all fall in disabled categories never gets a
			        // PProcIntDic entry, so it has no row, no bar, and does not count in
			        // dataCount.
			        if(addDic)
			        {
				        if(PProcIntDic.ContainsKey(serName))
				        {
				            PProcIntDic[serName] = PProcIntDic[serName] + dblValue;
				        }
				        else
				        {
				            PProcIntDic.Add(serName, dblValue);
				        }
				    }
				    // Every matched column name is appended to the form-level PhySerList on each
				    // call; this method never clears the list.
				    PhySerList.Add(dc.ColumnName);
			    }
			}
			
			foreach(string no in PProcIntDic.Keys)
			{
			    DataRow r = dtUsageTemp.Rows.Add(no);
			    // Storing a "0.000" string into the Double column parses it back to a number, so
			    // 12.3456 is kept as 12.346.
			    r["USED"] = PProcIntDic[no].ToString("0.000");
			}

			
			////////////////////////
			// ORDER BYを行う
			////////////////////////
			DataView dv = new DataView(dtUsageTemp);
			// dataCount is the number of processors with at least one enabled category; it drives
			// the view size and the averaging divisor below.
			int dataCount = dv.Count;

			// SORT
			if(!SortOff)
			{
				// The TOP and ON modes sort by total, highest first. The OFF modes sort by key,
				// and since the digits are zero-padded, text order equals processor order
				// (Proc#002 before Proc#010).
				dv.Sort = "USED DESC";
			}
			else
			{
				dv.Sort = "NO ASC";
			}

			// Display Area
            ct.BorderlineWidth = 3; //グラフ領域の外枠の幅
			ct.ChartAreas[0].AxisX.ScrollBar.Size = 10; // スクロールバーの太さ
			ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true; // スクロールバーの表示
			ct.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.LemonChiffon; // スクロールバー背景色
			ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll; // スクロールバー矢印
			ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
			// An interval of 1 gives every processor row its own axis label.
			ct.ChartAreas[0].AxisX.Interval = 1; // X軸に表示させるデータ点数
			ct.ChartAreas[0].AxisX.IntervalOffset = 1; // 始めてX軸に表示させるデータ点
			ct.ChartAreas[0].AxisX.IsLabelAutoFit = false; // X Axis のラベルストリップ自動スキップ
			Grid majorGrid = new Grid();
			majorGrid.LineDashStyle = ChartDashStyle.Dot;
			majorGrid.LineWidth = 1;
			majorGrid.LineColor = Color.Gray;
			ct.ChartAreas[0].AxisX.MajorGrid = majorGrid;
			
            // Double.Equals treats NaN as equal to NaN, unlike ==, so this test does catch an
            // unset scroll position.
            if (ct.ChartAreas[0].AxisX.ScaleView.Position.Equals(Double.NaN))
            {
                // NaN（位置を未定義）が設定されていたら、初期値を入れておく。
                // 初回起動時はNaNが設定されているように見受けられる。
                ct.ChartAreas[0].AxisX.ScaleView.Position = 1;
            }

			// tSpeed is the X value of the first plotted row. Each later row takes one less, so
			// rows run in sorted order from the highest X downward, and the total bar sits one
			// above at tSpeed + 1.
			double tSpeed;
			// SORT OFF
			if(!SortOpt)
			{
				// Without a TOP mode every row is plotted, and the chosen size only sets how many
				// rows fit in the scroll view. For example, 25 processors with OFF_10 give view
				// size 10 and maximum 12, with rows at X 10 down to -14 and the total at 11.
				if(SortMode_Main_OFF_All.Checked || SortMode_Main_ON_All.Checked)
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = dataCount;
					ct.ChartAreas[0].AxisX.Maximum = dataCount + 2;
					tSpeed = dataCount;
				}
				else if(dataCount >= 10 && (SortMode_Main_OFF_10.Checked || SortMode_Main_ON_10.Checked))
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
					ct.ChartAreas[0].AxisX.Maximum = 12;
					tSpeed = 10;
				}
				else if(dataCount >= 20 && (SortMode_Main_OFF_20.Checked || SortMode_Main_ON_20.Checked))
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
					ct.ChartAreas[0].AxisX.Maximum = 22;
					tSpeed = 20;
				}
				else if (dataCount >= 40 && (SortMode_Main_OFF_40.Checked || SortMode_Main_ON_40.Checked))
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
					ct.ChartAreas[0].AxisX.Maximum = 42;
					tSpeed = 40;
				}
				else if(dataCount >= 80 && (SortMode_Main_OFF_80.Checked || SortMode_Main_ON_80.Checked))
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
					ct.ChartAreas[0].AxisX.Maximum = 82;
					tSpeed = 80;
				}
				else // 件数が指定件数に満たないとき
				{
					// Reached when the chosen size is larger than dataCount: OFF_40 with 30
					// processors gives view size 30, maximum 32, rows at X 30 down to 1, and the
					// total at 31.
					ct.ChartAreas[0].AxisX.ScaleView.Size = dataCount;
					ct.ChartAreas[0].AxisX.Maximum = dataCount + 2;
					tSpeed = dataCount;
				}
			}
			// SORT OPT
			else
			{
				// TOP modes use the same sizes, but the loop below stops after line rows. TOP_10
				// with 25 processors plots X 10 down to 1 plus the total at 11, exactly filling
				// the view.
				if(dataCount >= 10 && SortMode_Main_TOP_10.Checked)
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
					ct.ChartAreas[0].AxisX.Maximum = 12;
					tSpeed = 10;
				}
				else if(dataCount >= 20 && SortMode_Main_TOP_20.Checked)
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
					ct.ChartAreas[0].AxisX.Maximum = 22;
					tSpeed = 20;
				}
				else if (dataCount >= 40 && SortMode_Main_TOP_40.Checked)
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
					ct.ChartAreas[0].AxisX.Maximum = 42;
					tSpeed = 40;
				}
				else if(dataCount >= 80 && SortMode_Main_TOP_80.Checked)
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
					ct.ChartAreas[0].AxisX.Maximum = 82;
					tSpeed = 80;
				}
				else
				{
					ct.ChartAreas[0].AxisX.ScaleView.Size = dataCount;
					ct.ChartAreas[0].AxisX.Maximum = dataCount + 2;
					tSpeed = dataCount;
				}
			}

			double subscript = (tSpeed + 1);
			int line;
			// line caps plotted rows only when a TOP mode is on, so the 80 fallback matters only
			// if no TOP button is checked, and then it is never used as a cap.
			if(SortMode_Main_TOP_10.Checked)
			{
				line = 10;
			}
			else if(SortMode_Main_TOP_20.Checked)
			{
				line = 20;
			}
			else if(SortMode_Main_TOP_40.Checked)
			{
				line = 40;
			}
			else
			{
				line = 80;
			}
			
			for(int i = 0 ; i < dv.Count ; i++)
			{
			    // cntDp counts the rows plotted so far; without a TOP mode this condition is
			    // always true.
			    if((SortOpt && cntDp < line) || !SortOpt)
			    {
        			// プロセッサ毎の内訳のデータ取得
				    string idx = dv[i].Row["NO"].ToString();
				    
			        // Each processor key needs a column in all six categories; a missing one makes
			        // these indexers throw KeyNotFoundException.
			        string valPhyNIntDic = PhyNicIntDic[idx];
		    		string valPhyHIntDic = PhyHbaIntDic[idx];
		    		string valPhyUIntDic = PhyUsbIntDic[idx];
		    		string valPhyIIntDic = PhyIpiIntDic[idx];
		    		string valPhyTIntDic = PhyTimIntDic[idx];
			        string valPhyOIntDic = PhyOthIntDic[idx];
		    		
		    		// idx is already an eight-character key, so this leaves it unchanged.
		    		string serName = idx.Substring(0, 8);
		    		
                   	/* シリーズ毎にデータを設定 */
			        if(ct.Series[NicStr].IsVisibleInLegend)
			        {
			            // The DataPoint string constructor parses the rounded category value as Y,
			            // and AxisLabel puts the processor key on the category axis.
			            DataPoint pNic = new DataPoint(tSpeed, valPhyNIntDic);
		    		    pNic.AxisLabel= serName;
			            ct.Series[NicStr].Points.Add(pNic);
			        }
			        if(ct.Series[HbaStr].IsVisibleInLegend)
			        {
			            DataPoint pHba = new DataPoint(tSpeed, valPhyHIntDic);
		    		    pHba.AxisLabel= serName;
			            ct.Series[HbaStr].Points.Add(pHba);
		    		}
			        if(ct.Series[UsbStr].IsVisibleInLegend)
			        {
			            DataPoint pSn0 = new DataPoint(tSpeed, valPhyUIntDic);
		    		    pSn0.AxisLabel= serName;
			            ct.Series[UsbStr].Points.Add(pSn0);
			        }
			        if(ct.Series[IpiStr].IsVisibleInLegend)
			        {
			            DataPoint pMc = new DataPoint(tSpeed, valPhyIIntDic);
		    		    pMc.AxisLabel= serName;
			            ct.Series[IpiStr].Points.Add(pMc);
			        }
			        if(ct.Series[TimStr].IsVisibleInLegend)
			        {
			            DataPoint pIdl = new DataPoint(tSpeed, valPhyTIntDic);
		    		    pIdl.AxisLabel= serName;
			            ct.Series[TimStr].Points.Add(pIdl);
			        }
			        if(ct.Series[OthStr].IsVisibleInLegend)
			        {
			            DataPoint pIo = new DataPoint(tSpeed, valPhyOIntDic);
		    		    pIo.AxisLabel= serName;
			            ct.Series[OthStr].Points.Add(pIo);
			        }

                    // Dummyのプロット
                    string res = dv[i].Row["USED"].ToString();
                    // res is the Double USED value as text, for example 12.346, and serves as both
                    // the dummy Y and its label; a zero total, or value display switched off,
                    // leaves the label empty.
                    double valTotal = double.Parse(res);
                    DataPoint dp = new DataPoint(tSpeed, res);
                    dp.IsVisibleInLegend = false;
                    if (ValueView && valTotal != 0)
                    {
                        dp.Label = res;
                        dp.IsValueShownAsLabel = true;
                        ct.Series["Dummy"].Points.Add(dp);
                        // The series-level label flag is overwritten for each point, so it ends up
                        // matching the last point added; each point's own flag decides its label.
                        ct.Series["Dummy"].IsValueShownAsLabel = true;
                    }
                    else
                    {
                        dp.Label = "";
                        dp.IsValueShownAsLabel = false;
                        ct.Series["Dummy"].Points.Add(dp);
                        ct.Series["Dummy"].IsValueShownAsLabel = false;
                    }
			        cntDp++;
			        // The next row gets the next lower X value.
			        tSpeed--;
			    }
			}
			
			// In average mode each category sum is divided by dataCount: NIC values 10, 20, 30 and
			// 40 on four processors give 100 / 4 = 25. In total mode the divisor is 1, so the bar
			// shows 100.
			int rowCnt = dataCount;
			// 合計表示の場合は平均を取らない
			if(ViewMode_Main_Total.Checked)
			{
				rowCnt = 1;
			}
			
			double ttlAvePhyNIntDicValue = PhyNIntDicTemp / rowCnt;
			double ttlAvePhyHIntDicValue = PhyHIntDicTemp / rowCnt;
			double ttlAvePhyUIntDicValue = PhyUIntDicTemp / rowCnt;
			double ttlAvePhyIIntDicValue = PhyIIntDicTemp / rowCnt;
			double ttlAvePhyTIntDicValue = PhyTIntDicTemp / rowCnt;
			double ttlAvePhyOIntDicValue = PhyOIntDicTemp / rowCnt;
			double ttlAveTotValue = 0;
            // Only enabled categories get a total point and add to ttlAveTotValue, which becomes
            // the value and label of the dummy total bar.
            if (ct.Series[NicStr].IsVisibleInLegend)
            {
                DataPoint tNic = new DataPoint(subscript, ttlAvePhyNIntDicValue.ToString("0"));
                tNic.AxisLabel = TotalStr;
                ct.Series[NicStr].Points.Add(tNic);
                ttlAveTotValue += ttlAvePhyNIntDicValue;
            }
            if (ct.Series[HbaStr].IsVisibleInLegend)
            {
                DataPoint tHba = new DataPoint(subscript, ttlAvePhyHIntDicValue.ToString("0"));
                tHba.AxisLabel = TotalStr;
                ct.Series[HbaStr].Points.Add(tHba);
                ttlAveTotValue += ttlAvePhyHIntDicValue;
            }
            if (ct.Series[UsbStr].IsVisibleInLegend)
            {
                DataPoint tSnd = new DataPoint(subscript, ttlAvePhyUIntDicValue.ToString("0"));
                tSnd.AxisLabel = TotalStr;
                ct.Series[UsbStr].Points.Add(tSnd);
                ttlAveTotValue += ttlAvePhyUIntDicValue;
            }
            if (ct.Series[IpiStr].IsVisibleInLegend)
            {
                DataPoint tMc = new DataPoint(subscript, ttlAvePhyIIntDicValue.ToString("0"));
                tMc.AxisLabel = TotalStr;
                ct.Series[IpiStr].Points.Add(tMc);
                ttlAveTotValue += ttlAvePhyIIntDicValue;
            }
            if (ct.Series[TimStr].IsVisibleInLegend)
            {
                DataPoint tIdl = new DataPoint(subscript, ttlAvePhyTIntDicValue.ToString("0"));
                tIdl.AxisLabel = TotalStr;
                ct.Series[TimStr].Points.Add(tIdl);
                ttlAveTotValue += ttlAvePhyTIntDicValue;
            }
            if (ct.Series[OthStr].IsVisibleInLegend)
            {
                DataPoint tIo = new DataPoint(subscript, ttlAvePhyOIntDicValue.ToString("0"));
                tIo.AxisLabel = TotalStr;
                ct.Series[OthStr].Points.Add(tIo);
                ttlAveTotValue += ttlAvePhyOIntDicValue;
            }
            // Dummyのプロット
            DataPoint tTtl = new DataPoint(subscript, ttlAveTotValue.ToString("0"));
            tTtl.IsVisibleInLegend = true;
            tTtl.AxisLabel = TotalStr;
            if (ValueView && ttlAveTotValue != 0)
            {
                tTtl.IsValueShownAsLabel = true;
                ct.Series["Dummy"].Points.Add(tTtl);
                ct.Series["Dummy"].IsValueShownAsLabel = true;
            }
            else
            {
                tTtl.IsValueShownAsLabel = false;
                ct.Series["Dummy"].Points.Add(tTtl);
                ct.Series["Dummy"].IsValueShownAsLabel = false;
            }
            // The temporary view and table are released once the chart has its own DataPoints.
            dv.Dispose();
			dtUsageTemp.Clear() ;
			dtUsageTemp.Dispose() ;
		}
    }
}
