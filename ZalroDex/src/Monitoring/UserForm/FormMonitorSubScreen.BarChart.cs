/*
 * Redraws the monitoring bar chart from one row of a time-series DataTable whose columns are named
 * like Proc#004(SYS1), (SYS2), (LPAR) and (TOTAL). The row is the newest one in real-time mode, or
 * the row at HistoryBarDataPoint in history mode. Per-processor SYS1, SYS2 and LPAR values become
 * three stacked bar series. The TOTAL values fill a temporary table that is sorted and trimmed by
 * the sort and count menu items, and they also drive a transparent overlay series that carries the
 * value labels. Matched column names are appended to the shared PhySerList, and the chart is reset
 * through initChart only when GraphModeChangeEnable is set.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
#endregion

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSubScreen : Form
    {
        #region グラフの表示処理
        /// <summary>
        /// グラフの表示処理
        /// </summary>
        /// <param name="srcDt">ソースデータ</param>
        private void BarChartChange(DataTable srcDt)
        {
            // The value-label toggle is read once here and later decides, bar by bar, whether the
            // TOTAL figure is printed on the overlay series.
            bool DataValueVisible = ValueView_Main_ON.Checked;
            string DrawStyle = "Cylinder";
            string PointWidth = "0.7";
            int UseDataPoint = 0;
            // Picks the single row that all bars are built from; in real-time mode it is the last
            // row, so an empty table gives index -1 and the later row lookups throw.
            if (VMode == ViewMode.RealTime)
            {
                 UseDataPoint = srcDt.Rows.Count - 1;
            }
            else //History
            {
                UseDataPoint = HistoryBarDataPoint;
                // History mode shows the chosen row's first column, taken as its timestamp, in
                // lbDate.
                DataRow dRow = srcDt.Rows[HistoryBarDataPoint];
                if (dRow != null)
                {
                    this.lbDate.Text = dRow[0].ToString();//get timestamp;
                }
            }
            ///////////////////////////////
            if (GraphModeChangeEnable)
            {
                // initChart runs only on the first refresh after a mode change; clearing the flag
                // keeps later refreshes from resetting the chart again.
                initChart();
                GraphModeChangeEnable = false;
            }

            //全体の棒数指定
            bool bValue_Main_NoSort = (SortMode_Main_OFF_All.Checked | SortMode_Main_OFF_10.Checked | SortMode_Main_OFF_20.Checked | SortMode_Main_OFF_40.Checked | SortMode_Main_OFF_80.Checked);
            //top棒数指定
            bool bValue_Main_TopValue = (SortMode_Main_TOP_10.Checked | SortMode_Main_TOP_20.Checked | SortMode_Main_TOP_40.Checked | SortMode_Main_TOP_80.Checked);

            // All series are removed and rebuilt on every refresh, so points from the previous row
            // never pile up; the no-sort flag above is true when any OFF item is checked, and the
            // top flag is true when any TOP item is checked.
            ct.Series.Clear();

            // The three per-processor series are StackedBar with the same width and style, so for
            // each X value SYS1, SYS2 and LPAR lie end to end in one bar whose length is their
            // sum; each colour comes from PProcColorDic by that series' index.
            System.Windows.Forms.DataVisualization.Charting.Series newSeriesSys1 = new System.Windows.Forms.DataVisualization.Charting.Series(Sys1Str);
            newSeriesSys1.Color = PProcColorDic[Sys1Index];
            newSeriesSys1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            // PointWidth is a fraction of the axis interval, so 0.7 leaves gaps between bars, and
            // DrawingStyle Cylinder gives shaded bars; both are chart custom properties and are
            // set as strings.
            newSeriesSys1["PointWidth"] = PointWidth;
            newSeriesSys1["DrawSideBySide"] = "false";
            newSeriesSys1["DrawingStyle"] = DrawStyle;
            //このシリーズの個別の棒の値を表示するかどうか
            newSeriesSys1.IsValueShownAsLabel = false;

            //SYS2
            System.Windows.Forms.DataVisualization.Charting.Series newSeriesSys2 = new System.Windows.Forms.DataVisualization.Charting.Series(Sys2Str);
            newSeriesSys2.Color = PProcColorDic[Sys2Index];
            newSeriesSys2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            newSeriesSys2["PointWidth"] = PointWidth;
            newSeriesSys2["DrawSideBySide"] = "false";
            newSeriesSys2["DrawingStyle"] = DrawStyle;
            //このシリーズの個別の棒の値を表示するかどうか
            newSeriesSys2.IsValueShownAsLabel = false;

            //LPAR
            System.Windows.Forms.DataVisualization.Charting.Series newSeriesLpar = new System.Windows.Forms.DataVisualization.Charting.Series(LparStr);
            newSeriesLpar.Color = PProcColorDic[LparIndex];
            newSeriesLpar.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            newSeriesLpar["PointWidth"] = PointWidth;
            newSeriesLpar["DrawSideBySide"] = "false";
            newSeriesLpar["DrawingStyle"] = DrawStyle;
            //このシリーズの個別の棒の値を表示するかどうか
            newSeriesLpar.IsValueShownAsLabel = false;

            //LPAR用の濃度を表示するダミーSeries
            System.Windows.Forms.DataVisualization.Charting.Series DummySeries = new System.Windows.Forms.DataVisualization.Charting.Series("Dummy");
            // Dummy is a plain Bar series with a transparent fill, hidden from the legend and
            // drawn at the same width as the stacks; its point value is the TOTAL, so its bar ends
            // where a stack with the matching total ends and its bold label sits there.
            DummySeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            DummySeries.Enabled = true;
            DummySeries.IsVisibleInLegend = false;
            DummySeries["PointWidth"] = PointWidth;
            DummySeries["DrawSideBySide"] = "false";
            DummySeries["DrawingStyle"] = DrawStyle;
            DummySeries.LabelForeColor = VirtMonGraphConst.ValueLabelColor;
            DummySeries.Font = new System.Drawing.Font(newSeriesLpar.Font, FontStyle.Bold);
            DummySeries.Color = Color.Transparent;

            //New Series を追加または挿入します
            ct.Series.Add(newSeriesSys1);
            ct.Series.Add(newSeriesSys2);
            ct.Series.Add(newSeriesLpar);
            ct.Series.Add(DummySeries);

            //----------------------------
            //XとY軸の作成と
            //X軸のラベルを左詰で表示する
            //ハイフンを表示しない
            //----------------------------
            if (ct.ChartAreas.Count == 0)
            {
                // The chart area and its axis setup are created only once, when the chart has
                // none, and they persist across refreshes.
                System.Windows.Forms.DataVisualization.Charting.ChartArea ChartAreaA10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
                ct.ChartAreas.Add(ChartAreaA10);

                // End labels are hidden and auto-fit is off, so the per-bar key labels keep a
                // fixed size.
                ct.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
                ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;

                ct.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;

                // y軸を太線に
                StripLine opt = new StripLine();
                // A strip line with interval offset 0 and a 3-pixel black border marks the zero
                // line of the value axis.
                opt.IntervalOffset = 0;
                opt.BorderColor = Color.Black;
                opt.BorderWidth = 3;
                ct.ChartAreas[0].AxisY.StripLines.Add(opt);
            }

            //---------------------
            //ルートのDataTableを作る (ルート為上部　USEDは空又は個別線上に使用率に表示)
            //---------------------
            DataTable Root_dt = new DataTable();
            // Root_dt holds one row per processor key: NO is the eight-character key from a TOTAL
            // column, and USED is that total as a double, so sorting by USED is numeric.
            Root_dt.Columns.Add("NO");
            Root_dt.Columns.Add("USED");
            Root_dt.Columns["USED"].DataType = System.Type.GetType("System.Double");
            //---------------------
            //棒を1シリーズと
            //---------------------
            int nPointCount = 0; //max size

            // The three dictionaries map the same eight-character key to the formatted SYS1, SYS2
            // and LPAR value of the chosen row; the plotting loop looks each key up in all three.
            Dictionary<string, string> Sys1DictionaryGw = new Dictionary<string, string>(); //CommadValues dictionary
            Dictionary<string, string> Sys2DictionaryGw = new Dictionary<string, string>(); //CommadValues dictionary
            Dictionary<string, string> LparDictionaryGw = new Dictionary<string, string>(); //CommadValues dictionary

            //Proc#004(SYS1)         Proc#004(SYS2)             Proc#004(LPAR)        Proc#004(TOTAL)

            foreach (DataColumn dc in srcDt.Columns)
            {
                //棒別のデータ
                Regex rgx_Sys1 = new Regex("^Proc\\#\\d{3}\\(SYS1\\)");
                // Each pattern is anchored at the start and needs exactly three digits, so
                // Proc#004(SYS1) matches but Proc#04(SYS1) or a timestamp column does not; columns
                // that match none of the four are skipped.
                Regex rgx_Sys2 = new Regex("^Proc\\#\\d{3}\\(SYS2\\)");
                Regex rgx_Lpar = new Regex("^Proc\\#\\d{3}\\(LPAR\\)");
                Regex rgx_Total = new Regex("^Proc\\#\\d{3}\\(TOTAL\\)");

                string sValue = "";
                double dValueOpt = 0;
                //棒別のデータ
                if (rgx_Sys1.IsMatch(dc.ColumnName) || rgx_Sys2.IsMatch(dc.ColumnName) || rgx_Lpar.IsMatch(dc.ColumnName))
                {
                    // The first eight characters, e.g. Proc#004 from Proc#004(SYS2), form the key
                    // shared by the four columns of one processor.
                    string sKeyName = dc.ColumnName.Substring(0, 8);
                    sValue = srcDt.Rows[UseDataPoint][dc].ToString();
                    // A cell that is empty, DBNull or not numeric is plotted as 0 instead of
                    // stopping the redraw.
                    if (!double.TryParse(sValue, out dValueOpt))//変換出来ない場合は、エラー処理を記述する
                    {
                        dValueOpt = 0;
                    }
                        {
                            if (rgx_Sys1.IsMatch(dc.ColumnName))
                            {
                                // Values are stored as strings with two decimals in the current
                                // culture, e.g. 3.5 becomes 3.50; Dictionary.Add throws if two
                                // columns give the same key.
                                Sys1DictionaryGw.Add(sKeyName, dValueOpt.ToString("0.00"));
                            }
                            else if (rgx_Sys2.IsMatch(dc.ColumnName)) 
                            { 
                                Sys2DictionaryGw.Add(sKeyName, dValueOpt.ToString("0.00"));
                            }
                            else 
                            { 
                                LparDictionaryGw.Add(sKeyName, dValueOpt.ToString("0.00"));
                            }
                            // PhySerList is a member list shared with other code; it receives
                            // every matched column name on each call and is not cleared here.
                            PhySerList.Add(dc.ColumnName);
                        }
                }
                else if (rgx_Total.IsMatch(dc.ColumnName))  //各LPAR毎にPROCと全部の値
                {
                    string newKeyName1 = dc.ColumnName.Substring(0, 8);
                    // Each TOTAL column adds one Root_dt row, so nTopValue below equals the number
                    // of TOTAL columns.
                    DataRow rootdr = Root_dt.Rows.Add(new object[] { newKeyName1 });
 
                    sValue = srcDt.Rows[UseDataPoint][dc].ToString();
                    if (!double.TryParse(sValue, out dValueOpt))//変換出来ない場合は、エラー処理を記述する
                    {
                        dValueOpt = 0;
                    }
                    // The column's Double type converts the two-decimal string back to a number
                    // when it is assigned.
                    rootdr["USED"] =  dValueOpt.ToString("0.00");
                    PhySerList.Add(dc.ColumnName);
                }
            }//of foreach

            //Sorting Process
            using (System.Data.DataView dView = new System.Data.DataView(Root_dt))
            {
                // nTopValue is the total bar count before any limit is applied.
                int nTopValue = dView.Count; //max
                if (!bValue_Main_NoSort)
                {
                    // With no OFF item checked, bars are ranked by total, highest first; otherwise
                    // they keep key order, which for zero-padded three-digit keys compared as
                    // strings is numeric order.
                    dView.Sort = "USED DESC";
                }
                else
                {
                    //　NO順序(生成順序,資源グループ)
                    dView.Sort = "NO ASC";
                }
                //棒の個別の太さ
                ct.BorderlineWidth = 3;

                //AxisX領域のスクロールバー
                ct.ChartAreas[0].AxisX.ScrollBar.Size = 10;
                // A scroll bar drawn inside the plot area lets the user page through bars that
                // fall outside the current scale view.
                ct.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
                ct.ChartAreas[0].AxisX.ScrollBar.BackColor = System.Drawing.Color.LemonChiffon;
                ct.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
                ct.ChartAreas[0].AxisX.ScrollBar.Enabled = true;

                //AxisX領域のインターバル類
                ct.ChartAreas[0].AxisX.Interval = 1;
                // Interval 1 gives one grid line and one label per bar position.
                ct.ChartAreas[0].AxisX.IntervalOffset = 1;
                ct.ChartAreas[0].AxisX.IsLabelAutoFit = false;

                //表示領域(AxisX)
                System.Windows.Forms.DataVisualization.Charting.Grid VerticalGrid = new System.Windows.Forms.DataVisualization.Charting.Grid();
                VerticalGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                VerticalGrid.LineWidth = 1;
                VerticalGrid.LineColor = Color.Gray;
                // A new dotted gray grid replaces the major grid on each refresh.
                ct.ChartAreas[0].AxisX.MajorGrid = VerticalGrid;

                // NaN means the view has never been positioned; it is set to 1 only then, so later
                // refreshes keep the user's scroll position.
                if (ct.ChartAreas[0].AxisX.ScaleView.Position.Equals(double.NaN))
                {
                    ct.ChartAreas[0].AxisX.ScaleView.Position = 1;
                }

                //Top=false
                double dBarCnt;//棒数
                // dBarCnt becomes both the visible bar count and the X value of the first plotted
                // bar; Maximum is set one above it, leaving one interval of room above the top
                // bar.
                if (!bValue_Main_TopValue)
                {
                    //全棒の場合
                    if ((SortMode_Main_OFF_All.Checked  || SortMode_Main_ON_All.Checked))
                    {
                        // With an All item checked, the view and the axis cover every bar, e.g. 25
                        // totals give Size 25 and Maximum 26.
                        ct.ChartAreas[0].AxisX.ScaleView.Size = nTopValue;
                        ct.ChartAreas[0].AxisX.Maximum = nTopValue + 1;
                        dBarCnt = nTopValue;
                    }
                    else
                    {
                        //40,20,10の順(none Top) 
                        if (nTopValue >= 10)
                        {
                            // A fixed count applies only when at least that many bars exist;
                            // otherwise the checks fall through to the fallback, e.g. 15 bars with
                            // 20 selected show all 15. The goto skips the remaining checks once
                            // one applies.
                            if (SortMode_Main_OFF_10.Checked || SortMode_Main_ON_10.Checked)
                            {
                                ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
                                ct.ChartAreas[0].AxisX.Maximum = 11;
                                dBarCnt = 10;
                                goto Goout;//ダブルBREAK処理
                            }
                        }
                        if (nTopValue >= 20)
                        {
                            if (SortMode_Main_OFF_20.Checked || SortMode_Main_ON_20.Checked)
                            {
                                ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
                                ct.ChartAreas[0].AxisX.Maximum = 21;
                                dBarCnt = 20;
                                goto Goout;//ダブルBREAK処理
                            }
                        }
                        if (nTopValue >= 40)
                        {
                            if (SortMode_Main_OFF_40.Checked || SortMode_Main_ON_40.Checked)
                            {
                                ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
                                ct.ChartAreas[0].AxisX.Maximum = 41;
                                dBarCnt = 40;
                                goto Goout;//ダブルBREAK処理
                            }
                        }
                        if (nTopValue >= 80)
                        {
                            if (SortMode_Main_OFF_80.Checked || SortMode_Main_ON_80.Checked)
                            {
                                ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
                                ct.ChartAreas[0].AxisX.Maximum = 81;
                                dBarCnt = 80;
                                goto Goout;//ダブルBREAK処理
                            }
                        }
                        //どれでもない場合(１順目)
                        ct.ChartAreas[0].AxisX.ScaleView.Size = nTopValue;
                        ct.ChartAreas[0].AxisX.Maximum = nTopValue + 1;
                        dBarCnt = nTopValue;
                    }
                Goout:;
                }
                else //Top=true
                {
                    //Top全棒の場合(１順目)
                    if (nTopValue >= 10)
                    {
                        // Top mode uses the same thresholds and fallback, checked against the TOP
                        // items.
                        if (SortMode_Main_TOP_10.Checked)
                        {
                            ct.ChartAreas[0].AxisX.ScaleView.Size = 10;
                            ct.ChartAreas[0].AxisX.Maximum = 11;
                            dBarCnt = 10;
                            goto Goout2;//ダブルBREAK処理
                        }
                    }
                    //Top=true
                    if (nTopValue >= 20)
                    {
                        if (SortMode_Main_TOP_20.Checked)
                        {
                            ct.ChartAreas[0].AxisX.ScaleView.Size = 20;
                            ct.ChartAreas[0].AxisX.Maximum = 21;
                            dBarCnt = 20;
                            goto Goout2;//ダブルBREAK処理
                        }
                    }
                    //Top=true
                    if (nTopValue >= 40)
                    {
                        if (SortMode_Main_TOP_40.Checked)
                        {
                            ct.ChartAreas[0].AxisX.ScaleView.Size = 40;
                            ct.ChartAreas[0].AxisX.Maximum = 41;
                            dBarCnt = 40;
                            goto Goout2;//ダブルBREAK処理
                        }
                    }
                    //Top=true
                    if (nTopValue >= 80)
                    {
                        if (SortMode_Main_TOP_80.Checked)
                        {
                            ct.ChartAreas[0].AxisX.ScaleView.Size = 80;
                            ct.ChartAreas[0].AxisX.Maximum = 81;
                            dBarCnt = 80;
                            goto Goout2;//ダブルBREAK処理
                        }
                    }
                    //どれでもない場合
                    ct.ChartAreas[0].AxisX.ScaleView.Size = nTopValue;
                    ct.ChartAreas[0].AxisX.Maximum = nTopValue + 1;
                    dBarCnt = nTopValue;
                }
            Goout2:;
                //Top=true
                int _BarCnt = 0;
                // _BarCnt caps how many points are plotted in top mode; there a TOP item is always
                // checked, so it equals that item's count, and the default of 80 only arises
                // outside top mode, where the cap is not consulted.
                if (SortMode_Main_TOP_10.Checked)
                    _BarCnt = 10;
                else if (SortMode_Main_TOP_20.Checked)
                    _BarCnt = 20;
                else if (SortMode_Main_TOP_40.Checked)
                    _BarCnt = 40;
                else
                    _BarCnt = 80;

                // Rows are read from the sorted view, so the ranking or key order chosen above
                // sets the bar order.
                for (int i = 0; i < dView.Count; i++)
                {
                    string sValue = dView[i].Row["NO"].ToString();
                    //Top=true
                    if (bValue_Main_TopValue == false || nPointCount < _BarCnt)
                            {
                                //値のあるプロットを追加
                                string Sys1Value = Sys1DictionaryGw[sValue];
                                // Each of the three lookups throws KeyNotFoundException if a TOTAL
                                // key has no matching SYS1, SYS2 or LPAR column.
                                string Sys2Value = Sys2DictionaryGw[sValue];
                                string LparValue = LparDictionaryGw[sValue];
                                // keyName equals sValue because keys are already eight characters;
                                // only the SYS1 point carries it as the axis label, so each bar is
                                // labelled once.
                                string keyName = sValue.Substring(0, 8);
                                // Every point of one processor shares X = dBarCnt, which is what
                                // stacks them into a single bar.
                                System.Windows.Forms.DataVisualization.Charting.DataPoint pt1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(dBarCnt, Sys1Value);
                                pt1.AxisLabel = keyName;
                                ct.Series[Sys1Str].Points.Add(pt1);

                                //Sys2
                                System.Windows.Forms.DataVisualization.Charting.DataPoint pt2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(dBarCnt, Sys2Value);
                                pt2.AxisLabel = "";
                                ct.Series[Sys2Str].Points.Add(pt2);

                                //Lpar
                                System.Windows.Forms.DataVisualization.Charting.DataPoint pt3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(dBarCnt, LparValue);
                                pt3.AxisLabel = "";

                                //Dummy本数
                                string UsedValue = dView[i].Row["USED"].ToString();
                                // USED is written and read back in the current culture's number
                                // format, so Parse recovers the stored total.
                                double LValue = double.Parse(UsedValue);

                                System.Windows.Forms.DataVisualization.Charting.DataPoint Dpt = new System.Windows.Forms.DataVisualization.Charting.DataPoint(dBarCnt, UsedValue);
                                Dpt.IsVisibleInLegend = false;
                                // The total is printed only when labels are on and the total is
                                // not zero, so empty bars stay unlabelled; the series-wide flag is
                                // overwritten for every point and ends with the last point's
                                // choice.
                                if ( DataValueVisible && LValue != 0   )
                                {
                                    Dpt.Label = UsedValue;
                                    Dpt.IsValueShownAsLabel = true;
                                    ct.Series["Dummy"].Points.Add(Dpt);
                                    ct.Series["Dummy"].IsValueShownAsLabel = true;//棒の上に値をだすかどうか
                                }
                                else
                                {
                                    Dpt.Label = "";
                                    Dpt.IsValueShownAsLabel = false;
                                    ct.Series["Dummy"].Points.Add(Dpt);
                                    ct.Series["Dummy"].IsValueShownAsLabel = false;//棒の上に値をだすかどうか
                                }
                                ct.Series[LparStr].Points.Add(pt3);

                                nPointCount++;
                                // dBarCnt counts down, so the first row of the view gets the
                                // largest X and appears at the top of the horizontal chart. With
                                // TOP_10 and 25 totals, X runs from 10 down to 1 and adding stops
                                // after ten points; with OFF_10 and 25 totals, all 25 are added
                                // with X from 10 down to -14.
                                dBarCnt--;

                            }//ifTopValue
                }//for

                // The view is disposed here and again when the using block ends; the temporary
                // table is cleared and disposed because it is rebuilt on every call.
                dView.Dispose();
                Root_dt.Clear();
                Root_dt.Dispose();
            }
        }
        #endregion
    }
}
