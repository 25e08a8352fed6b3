// Stand-in for the data side of System.Windows.Forms.DataVisualization.Charting: Series, DataPoint and the
// named collections (series, points, chart areas, legends, titles, strip lines). Changes repaint the chart.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A chart element with a name, found by name in its collection.</summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; }

        internal Chart Chart;

        internal void Changed()
        {
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }
    }

    /// <summary>A list of chart elements that also looks its items up by name; changes repaint the chart.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal Chart Chart;
        private readonly string prefix;

        internal ChartNamedElementCollection(Chart chart, string prefix)
        {
            Chart = chart;
            this.prefix = prefix;
        }

        public T this[string name]
        {
            get
            {
                T item = FindByName(name);
                if (item == null)
                {
                    throw new ArgumentException("An element named '" + name + "' cannot be found in the " + typeof(T).Name + " collection.");
                }
                return item;
            }
        }

        public T FindByName(string name)
        {
            foreach (T item in this)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                int n = Count + 1;
                while (FindByName(prefix + n) != null)
                {
                    n++;
                }
                item.Name = prefix + n;
            }
            item.Chart = Chart;
            base.InsertItem(index, item);
            Touch();
        }

        protected override void SetItem(int index, T item)
        {
            item.Chart = Chart;
            base.SetItem(index, item);
            Touch();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Touch();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Touch();
        }

        private void Touch()
        {
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series") { }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart, "ChartArea") { }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart, "Legend") { }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart, "Title") { }
    }

    /// <summary>One data series: its points, how it is drawn and where.</summary>
    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public Series()
        {
            Points = new DataPointCollection(this);
            // New series default to Line here, unlike the library, whose Series starts as a Column
            // chart.
            ChartType = SeriesChartType.Line;
            IsVisibleInLegend = true;
            Enabled = true;
            BorderWidth = 1;
            Color = Color.Empty;
            Font = new Font("Microsoft Sans Serif", 8F);
            LabelForeColor = Color.Black;
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public DataPointCollection Points { get; private set; }
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        public bool Enabled { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        /// <summary>Font and color of the point labels.</summary>
        public Font Font { get; set; }
        public Color LabelForeColor { get; set; }
        /// <summary>Column of the chart's DataSource giving X (DataBind).</summary>
        public string XValueMember { get; set; }
        /// <summary>Column(s) of the chart's DataSource giving Y, comma separated (DataBind).</summary>
        public string YValueMembers { get; set; }

        /// <summary>Custom properties ("PointWidth", "DrawingStyle", ...).</summary>
        public string this[string name]
        {
            get
            {
                string v;
                return customProperties.TryGetValue(name, out v) ? v : null;
            }
            set
            {
                customProperties[name] = value;
                Changed();
            }
        }
    }

    /// <summary>One point: an X value (a number, or a DateTime as an OLE Automation date) and its Y values.</summary>
    public class DataPoint
    {
        /// <summary>
        /// The parameterless constructor is internal in this stub, so outside code must use the
        /// other constructors or AddXY; the library's DataPoint() is public.
        /// </summary>
        internal DataPoint()
        {
            YValues = new double[] { 0.0 };
            IsVisibleInLegend = true;
        }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
            IsVisibleInLegend = true;
        }

        /// <summary>Y values as text, comma separated (e.g. "12.5").</summary>
        public DataPoint(double xValue, string yValues)
        {
            XValue = xValue;
            string[] parts = (yValues ?? "").Split(',');
            YValues = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                YValues[i] = double.Parse(parts[i], CultureInfo.InvariantCulture);
            }
            IsVisibleInLegend = true;
        }

        public double XValue { get; set; }
        /// <summary>
        /// Y values are internal in this stub, unlike the library, where DataPoint.YValues is
        /// public and can be read or replaced by callers.
        /// </summary>
        internal double[] YValues { get; set; }
        public string AxisLabel { get; set; }
        public bool IsVisibleInLegend { get; set; }
        /// <summary>Text shown at the point (else its Y value when IsValueShownAsLabel).</summary>
        public string Label { get; set; }
        public bool IsValueShownAsLabel { get; set; }
    }

    /// <summary>The points of a series.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>Adds a point from an X (DateTime, number or text label) and Y values; returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint p = new DataPoint();
            if (xValue is DateTime)
            {
                p.XValue = ((DateTime)xValue).ToOADate();
                if (series.XValueType == ChartValueType.Auto)
                {
                    series.XValueType = ChartValueType.DateTime;
                }
            }
            else if (xValue is string)
            {
                p.AxisLabel = (string)xValue;
            }
            else if (xValue != null && xValue != DBNull.Value)
            {
                p.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            }
            p.YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
            {
                p.YValues[i] = ToDouble(yValue[i]);
            }
            Add(p);
            return Count - 1;
        }

        internal static double ToDouble(object v)
        {
            if (v == null || v == DBNull.Value)
            {
                return 0.0;
            }
            if (v is string)
            {
                double d;
                return double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0.0;
            }
            if (v is DateTime)
            {
                return ((DateTime)v).ToOADate();
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }
}
