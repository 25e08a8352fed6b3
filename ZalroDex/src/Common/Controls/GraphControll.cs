/*
 * Plots a DataTable's columns as line series against a time column inside one chart. Callers set
 * titles, Y scale, reference lines and optional X bounds, then call DrawChartWithDT. That method
 * fixes the X range from the stored bounds or from the data, then has CreateSeries rebuild the
 * series before binding. The X bounds are read only when drawing, so they must be set before
 * DrawChartWithDT to take effect.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZalroDex.Common.Controls
{
    public partial class GraphControll : UserControl
    {
        /// <summary>
        /// Format for X-axis labels: 24-hour time with seconds, so only the time of day shows.
        /// </summary>
        private String LablFmtRT = "HH:mm:ss";
        private DateTime Tfirst = DateTime.MinValue;
        private DateTime Tlast = DateTime.MaxValue;
        /// <summary>
        /// These flags are set only by SetXAxisMaxTimeScale and SetXAxisStartTimeScale and never
        /// cleared, so once a bound is given every later draw keeps it instead of taking it from
        /// the data.
        /// </summary>
        private bool XScaleEnable;
        private bool XStartScaleEnable;
        public GraphControll()
        {
            InitializeComponent();
            initChart();
        }

        private void ChartSetting(ChartArea chartArea)
        {
            chartArea.AxisX.LabelStyle.Format = LablFmtRT;
            chartArea.AxisX.LabelStyle.IsEndLabelVisible = true;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisX.IsMarginVisible = true;
            chartArea.BorderDashStyle = ChartDashStyle.Solid;
        }


        private void initChart()
        {

            // ChartAreas[0] is the single area created in InitializeComponent; every method here
            // works on that area.
            this.ChartSetting(this.chart1.ChartAreas[0]);

            // A strip line with offset 0 and no interval draws one thick black line at Y = 0.
            StripLine stripLineZero = new StripLine();
            stripLineZero.IntervalOffset = 0;
            stripLineZero.BorderColor = Color.Black;
            stripLineZero.BorderWidth = 3;
            this.chart1.ChartAreas[0].AxisY.StripLines.Clear();
            this.chart1.ChartAreas[0].AxisY.StripLines.Add(stripLineZero);
            // Default Y range is 0 to 100 until SetYAxisMaxScale changes it.
            this.chart1.ChartAreas[0].AxisY.Minimum = 0;
            this.chart1.ChartAreas[0].AxisY.Maximum = 100;
        }

        public void SetAxisYLine(double point, Color color)
        {
            StripLine stripLine = new StripLine();
            stripLine.IntervalOffset = point;
            stripLine.BorderColor = color;
            stripLine.BorderWidth = 3;

            StripLine stripLineZero = new StripLine();
            stripLineZero.IntervalOffset = 0;
            stripLineZero.BorderColor = Color.Black;
            stripLineZero.BorderWidth = 3;

            // Clear drops the previous reference line, so at most one custom Y line exists; the
            // zero line is added again because Clear also removes it.
            this.chart1.ChartAreas[0].AxisY.StripLines.Clear();
            this.chart1.ChartAreas[0].AxisY.StripLines.Add(stripLine);
            this.chart1.ChartAreas[0].AxisY.StripLines.Add(stripLineZero);

        }

        public void SetAxisXLine(DateTime point, Color color)
        {
            StripLine stripLine = new StripLine();
            // X values on this chart are OLE Automation dates, the same unit DrawChartWithDT uses
            // for the axis bounds, so the line lands at the right time.
            stripLine.IntervalOffset = point.ToOADate();
            stripLine.BorderColor = color;
            stripLine.BorderWidth = 3;
            this.chart1.ChartAreas[0].AxisX.StripLines.Clear();
            this.chart1.ChartAreas[0].AxisX.StripLines.Add(stripLine);
        }

        public void SetYAxisTitle(String Title)
        {
            this.chart1.ChartAreas[0].AxisY.Title = Title;
            this.chart1.ChartAreas[0].AxisY.IsLabelAutoFit = false;
            this.chart1.ChartAreas[0].AxisY.TextOrientation = TextOrientation.Horizontal;

        }

        public void SetYAxisMaxScale(double MaxScale)
        {
            this.chart1.ChartAreas[0].AxisY.Minimum = 0;
            this.chart1.ChartAreas[0].AxisY.Maximum = MaxScale;
            this.chart1.ChartAreas[0].AxisY.IntervalOffset = 0;
            // Splits the axis into five steps; for example, MaxScale 250 gives an interval of 50
            // and labels 0, 50, …, 250.
            this.chart1.ChartAreas[0].AxisY.Interval = MaxScale / 5;
            this.chart1.ChartAreas[0].AxisY.LineDashStyle = ChartDashStyle.Dash;

        }

        public void SetXAxisMaxTimeScale(DateTime MaxScale)
        {
            this.Tlast = MaxScale;
            this.XScaleEnable = true;
        }

        public void SetXAxisStartTimeScale(DateTime StartScale)
        {
            this.Tfirst = StartScale;
            this.XStartScaleEnable = true;
        }

        public void SetChartTitle(String Title)
        {
            Title title = new Title(Title);
            this.chart1.Titles.Clear();
            this.chart1.Titles.Add(title);
        }

        public void DrawChartWithDT(DataTable srcDt)
        {
            if (srcDt == null)
            {
                return;
            }

            if (srcDt.Rows.Count == 0)
            {
                return;
            }


            if (this.XStartScaleEnable == false)
            {
                // The range comes from the first column, and the cast requires that column to hold
                // DateTime values. The series, however, take their X values from the column named
                // "Time".
                Tfirst = (DateTime)srcDt.Compute("MIN(" + srcDt.Columns[0] + ")", "");
            }

            if (this.XScaleEnable == false)
            {
                Tlast = (DateTime)srcDt.Compute("MAX(" + srcDt.Columns[0] + ")", "");
            }

            this.chart1.ChartAreas[0].AxisX.Minimum = Tfirst.ToOADate();
            this.chart1.ChartAreas[0].AxisX.Maximum = Tlast.ToOADate();

            // The series are created between setting DataSource and calling DataBind, so DataBind
            // fills them from this table.
            this.chart1.DataSource = srcDt;
            this.CreateSeries(srcDt);
            this.chart1.DataBind();

        }

        private void CreateSeries(DataTable srcDt)
        {
            Series series;
            // Removes every series, including the designer's Series1, so each draw rebuilds the
            // series from the current columns.
            this.chart1.Series.Clear();
            String strName, columeName;
            SeriesChartType chartType;
            Boolean isEnable, isShowInLegend;


            foreach (DataColumn col in srcDt.Columns)
            {
                columeName = col.ColumnName;
                isEnable = true;
                isShowInLegend = true;
                // "Time" supplies the X values for every series, so it is skipped. Each other
                // column becomes its own line, named after the column.
                if (columeName == "Time")
                {
                    continue;
                }

                strName = columeName;
                chartType = SeriesChartType.Line;
                series = new Series(strName);
                series.ChartType = chartType;
                series.BorderWidth = 3;
                series.Enabled = isEnable;
                series.IsVisibleInLegend = isShowInLegend;
                series.XValueMember = "Time";
                series.YValueMembers = col.ColumnName;
                this.chart1.Series.Add(series);
            }


        }

    }
}
