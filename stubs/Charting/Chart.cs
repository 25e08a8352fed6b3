// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (the framework's chart control): keeps the
// chart areas, series, legends and titles it is given and paints them plainly: titles on top, the legend on the
// right, each chart area below the other with its axes, grid, strip lines and the series drawn from their points
// as lines, stacked areas or (stacked) horizontal bars. SaveImage writes the same picture.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        // the BrightPastel palette
        private static readonly Color[] PaletteColors =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146),
            Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221),
            Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129),
            Color.FromArgb(241, 185, 168), Color.FromArgb(224, 131, 10), Color.FromArgb(120, 147, 190)
        };

        // legend entries of the last paint, for HitTest
        private readonly List<KeyValuePair<Rectangle, Series>> legendRects = new List<KeyValuePair<Rectangle, Series>>();

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Legends = new LegendCollection(this);
            Titles = new TitleCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public TitleCollection Titles { get; private set; }
        /// <summary>
        /// The value is stored but never read, so series without their own Color always take the
        /// fixed BrightPastel colours, whereas the framework chart colours them from the palette
        /// chosen here.
        /// </summary>
        public ChartColorPalette Palette { get; set; }
        /// <summary>
        /// This and BorderlineWidth are stored but painting ignores them, so no gradient background
        /// or border line is drawn, unlike the framework chart.
        /// </summary>
        public GradientStyle BackGradientStyle { get; set; }
        public int BorderlineWidth { get; set; }
        /// <summary>A DataTable whose columns the series name in XValueMember/YValueMembers (DataBind).</summary>
        public object DataSource { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>Fills the points of each series from the DataSource rows (XValueMember, YValueMembers).</summary>
        public void DataBind()
        {
            DataTable dt = DataSource as DataTable;
            if (dt == null && DataSource is DataView)
            {
                dt = ((DataView)DataSource).ToTable();
            }
            // Only a DataTable or DataView source is bound; any other DataSource returns here with
            // the points untouched, while the framework's DataBind also accepts other sources such
            // as lists, arrays or data readers.
            if (dt == null)
            {
                return;
            }
            foreach (Series s in Series)
            {
                if (string.IsNullOrEmpty(s.YValueMembers))
                {
                    continue;
                }
                string[] ys = s.YValueMembers.Split(',').Select(y => y.Trim()).ToArray();
                s.Points.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    object x = string.IsNullOrEmpty(s.XValueMember) ? (object)0.0 : row[s.XValueMember];
                    s.Points.AddXY(x, ys.Select(y => row[y]).ToArray());
                }
            }
            Invalidate();
        }

        /// <summary>The legend entry (ChartElementType.LegendItem with its Series) under a point, else Nothing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            HitTestResult r = new HitTestResult();
            // Only legend entries painted in the last paint are found here, so a point anywhere
            // else gives ChartElementType.Nothing; the framework's HitTest also reports data
            // points, axes, the plotting area and other elements under the point.
            foreach (KeyValuePair<Rectangle, Series> e in legendRects)
            {
                if (e.Key.Contains(x, y))
                {
                    r.ChartElementType = ChartElementType.LegendItem;
                    r.Series = e.Value;
                    break;
                }
            }
            return r;
        }

        /// <summary>Writes the painted chart as an image.</summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    PaintChart(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
                // The format argument is ignored and the image is always written as BMP, unlike
                // the framework's SaveImage, which encodes the image in the requested
                // ChartImageFormat such as Png or Jpeg.
                bmp.Save(imageStream, ImageFormat.Bmp);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintChart(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        private Color SeriesColor(Series s)
        {
            if (!s.Color.IsEmpty)
            {
                return s.Color;
            }
            int i = Series.IndexOf(s);
            return PaletteColors[(i < 0 ? 0 : i) % PaletteColors.Length];
        }

        private static bool IsBar(Series s)
        {
            return s.ChartType == SeriesChartType.Bar || s.ChartType == SeriesChartType.StackedBar;
        }

        private static bool IsStacked(Series s)
        {
            return s.ChartType == SeriesChartType.StackedBar || s.ChartType == SeriesChartType.StackedArea;
        }

        /// <summary>X of a point: its XValue, or its place (1, 2, ...) when the series has no X values.</summary>
        private static double[] XValues(Series s)
        {
            bool indexed = s.Points.All(p => p.XValue == 0.0);
            return s.Points.Select((p, i) => indexed ? i + 1 : p.XValue).ToArray();
        }

        private static double Y(DataPoint p)
        {
            return (p.YValues != null && p.YValues.Length > 0 && !double.IsNaN(p.YValues[0])) ? p.YValues[0] : 0.0;
        }

        private void PaintChart(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, bounds);
            }
            Rectangle rest = bounds;
            rest.Inflate(-4, -4);

            // titles
            foreach (Title t in Titles)
            {
                if (string.IsNullOrEmpty(t.Text))
                {
                    continue;
                }
                SizeF sz;
                using (Font f = new Font(Font, FontStyle.Bold))
                using (Brush b = new SolidBrush(ForeColor))
                using (StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center })
                {
                    sz = g.MeasureString(t.Text, f, rest.Width);
                    g.DrawString(t.Text, f, b, new RectangleF(rest.X, rest.Y, rest.Width, sz.Height), sf);
                }
                rest = new Rectangle(rest.X, rest.Y + (int)sz.Height + 2, rest.Width, Math.Max(0, rest.Height - (int)sz.Height - 2));
            }

            // legend
            legendRects.Clear();
            List<Series> inLegend = Series.Where(s => s.IsVisibleInLegend && Legends.Count > 0 && Legends.Any(l => l.Enabled && (string.IsNullOrEmpty(s.Legend) || l.Name == s.Legend))).ToList();
            if (inLegend.Count > 0)
            {
                int w = (int)Math.Min(rest.Width / 3, inLegend.Max(s => g.MeasureString(s.Name ?? "", Font).Width) + 24);
                int lx = rest.Right - w;
                int ly = rest.Y + 4;
                using (Brush tb = new SolidBrush(ForeColor))
                {
                    foreach (Series s in inLegend)
                    {
                        Rectangle r = new Rectangle(lx, ly, w, Font.Height + 2);
                        using (Brush sb = new SolidBrush(SeriesColor(s)))
                        {
                            g.FillRectangle(sb, lx + 2, ly + 3, 12, Font.Height - 4);
                        }
                        g.DrawString(s.Name ?? "", Font, tb, lx + 18, ly);
                        legendRects.Add(new KeyValuePair<Rectangle, Series>(r, s));
                        ly += r.Height;
                    }
                }
                rest.Width = Math.Max(0, rest.Width - w - 4);
            }

            // chart areas, one below the other
            int n = ChartAreas.Count;
            for (int i = 0; i < n; i++)
            {
                Rectangle ar = new Rectangle(rest.X, rest.Y + rest.Height * i / n, rest.Width, rest.Height / n);
                ChartArea area = ChartAreas[i];
                List<Series> series = Series.Where(s => s.Enabled && (s.ChartArea == area.Name || (string.IsNullOrEmpty(s.ChartArea) && i == 0))).ToList();
                PaintArea(g, ar, area, series);
            }
        }

        private void PaintArea(Graphics g, Rectangle ar, ChartArea area, List<Series> series)
        {
            bool bar = series.Any(IsBar);
            bool dateX = series.Any(s => s.XValueType == ChartValueType.DateTime);

            // value ranges from the points (stacked series add up per X)
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = 0.0, yMax = double.MinValue;
            Dictionary<double, double> stackPos = new Dictionary<double, double>();
            foreach (Series s in series)
            {
                double[] xs = XValues(s);
                for (int i = 0; i < xs.Length; i++)
                {
                    double y = Y(s.Points[i]);
                    xMin = Math.Min(xMin, xs[i]);
                    xMax = Math.Max(xMax, xs[i]);
                    if (IsStacked(s))
                    {
                        double acc;
                        stackPos.TryGetValue(xs[i], out acc);
                        stackPos[xs[i]] = acc + y;
                        y = acc + y;
                    }
                    yMin = Math.Min(yMin, y);
                    yMax = Math.Max(yMax, y);
                }
            }
            if (xMin > xMax)
            {
                xMin = 0.0;
                xMax = 1.0;
            }
            if (bar || (!dateX && area.AxisX.IsMarginVisible && series.Any(s => s.ChartType != SeriesChartType.Line)))
            {
                xMin -= 1.0;
                xMax += 1.0;
            }
            if (yMax <= yMin)
            {
                yMax = yMin + 1.0;
            }
            yMax = NiceCeiling(yMax);
            Axis ax = area.AxisX, ay = area.AxisY;
            if (!double.IsNaN(ax.Minimum)) xMin = ax.Minimum;
            if (!double.IsNaN(ax.Maximum)) xMax = ax.Maximum;
            if (!double.IsNaN(ay.Minimum)) yMin = ay.Minimum;
            if (!double.IsNaN(ay.Maximum)) yMax = ay.Maximum;
            if (!double.IsNaN(ax.ScaleView.Size) && ax.ScaleView.Size > 0)
            {
                if (!double.IsNaN(ax.ScaleView.Position)) xMin = ax.ScaleView.Position;
                xMax = xMin + ax.ScaleView.Size;
            }
            if (xMax <= xMin) xMax = xMin + 1.0;
            if (yMax <= yMin) yMax = yMin + 1.0;

            // plot rectangle: room for the value labels left/below and the axis title
            int left = 60 + (string.IsNullOrEmpty(ay.Title) ? 0 : 20);
            int bottom = (dateX && ax.LabelStyle.Format.Contains("\n")) ? 34 : 22;
            Rectangle pr = new Rectangle(ar.X + left, ar.Y + 8, Math.Max(1, ar.Width - left - 12), Math.Max(1, ar.Height - 8 - bottom));

            // horizontal bars swap the axes: X runs up, Y runs right
            Func<double, double, PointF> map = (x, y) => bar
                ? new PointF(pr.X + (float)((y - yMin) / (yMax - yMin) * pr.Width), pr.Bottom - (float)((x - xMin) / (xMax - xMin) * pr.Height))
                : new PointF(pr.X + (float)((x - xMin) / (xMax - xMin) * pr.Width), pr.Bottom - (float)((y - yMin) / (yMax - yMin) * pr.Height));

            using (Pen gridPen = new Pen(ay.MajorGrid.LineColor, ay.MajorGrid.LineWidth))
            using (Pen axisPen = new Pen(Color.Black))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                // Y (value) grid and labels
                double yStep = ay.Interval > 0 ? ay.Interval : NiceStep((yMax - yMin) / 5);
                for (double v = yMin + ay.IntervalOffset; v <= yMax + yStep * 1e-6; v += yStep)
                {
                    PointF a = map(xMin, v), b = map(xMax, v);
                    if (ay.MajorGrid.Enabled) g.DrawLine(gridPen, a, b);
                    string t = v.ToString(ay.LabelStyle.Format, CultureInfo.InvariantCulture);
                    SizeF sz = g.MeasureString(t, Font);
                    if (bar) g.DrawString(t, Font, textBrush, a.X - sz.Width / 2, pr.Bottom + 2);
                    else g.DrawString(t, Font, textBrush, pr.X - sz.Width - 2, a.Y - sz.Height / 2);
                }

                // X grid and labels: DateTime values, point labels, or numbers
                Dictionary<double, string> pointLabels = new Dictionary<double, string>();
                foreach (Series s in series)
                {
                    double[] xs = XValues(s);
                    for (int i = 0; i < xs.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(s.Points[i].AxisLabel)) pointLabels[xs[i]] = s.Points[i].AxisLabel;
                    }
                }
                IEnumerable<double> xTicks;
                if (pointLabels.Count > 0)
                {
                    xTicks = pointLabels.Keys.Where(x => x >= xMin && x <= xMax).ToList();
                }
                else
                {
                    double xStep = ax.Interval > 0 ? ax.Interval * XUnit(ax, dateX) : (dateX ? NiceTimeStep((xMax - xMin) / 5) : NiceStep((xMax - xMin) / 5));
                    double first = dateX ? Math.Ceiling(xMin / xStep - 1e-9) * xStep : xMin + ax.IntervalOffset;
                    List<double> ticks = new List<double>();
                    for (double v = first; v <= xMax + xStep * 1e-6 && ticks.Count < 200; v += xStep) ticks.Add(v);
                    xTicks = ticks;
                }
                foreach (double v in xTicks)
                {
                    PointF a = map(v, yMin), b = map(v, yMax);
                    if (ax.MajorGrid.Enabled) g.DrawLine(gridPen, a, b);
                    string t;
                    if (pointLabels.TryGetValue(v, out t)) { }
                    else if (dateX) t = DateTime.FromOADate(v).ToString(string.IsNullOrEmpty(ax.LabelStyle.Format) ? "HH:mm:ss" : ax.LabelStyle.Format, CultureInfo.InvariantCulture);
                    else t = v.ToString(ax.LabelStyle.Format, CultureInfo.InvariantCulture);
                    SizeF sz = g.MeasureString(t, Font);
                    if (bar) g.DrawString(t, Font, textBrush, pr.X - sz.Width - 2, a.Y - sz.Height / 2);
                    else g.DrawString(t, Font, textBrush, a.X - sz.Width / 2, pr.Bottom + 2);
                }

                // Y axis title
                if (!string.IsNullOrEmpty(ay.Title))
                {
                    g.DrawString(ay.Title, Font, textBrush, ar.X, pr.Y - 2);
                }

                g.DrawRectangle(axisPen, pr);

                // series
                Region clip = g.Clip;
                g.SetClip(pr);
                Dictionary<double, double> stack = new Dictionary<double, double>();
                foreach (Series s in series)
                {
                    PaintSeries(g, s, map, stack, bar ? (pr.Height / (xMax - xMin)) : (pr.Width / (xMax - xMin)));
                }

                // strip lines (single lines, or repeated every Interval)
                PaintStripLines(g, ay.StripLines, v => new[] { map(xMin, v), map(xMax, v) }, yMin, yMax);
                PaintStripLines(g, ax.StripLines, v => new[] { map(v, yMin), map(v, yMax) }, xMin, xMax);
                g.Clip = clip;
            }
        }

        private void PaintSeries(Graphics g, Series s, Func<double, double, PointF> map, Dictionary<double, double> stack, double pixelsPerX)
        {
            if (s.Points.Count == 0)
            {
                return;
            }
            Color color = SeriesColor(s);
            double[] xs = XValues(s);
            double[] bases = new double[xs.Length];
            double[] tops = new double[xs.Length];
            for (int i = 0; i < xs.Length; i++)
            {
                double acc = 0.0;
                if (IsStacked(s))
                {
                    stack.TryGetValue(xs[i], out acc);
                }
                bases[i] = acc;
                tops[i] = acc + Y(s.Points[i]);
                if (IsStacked(s))
                {
                    stack[xs[i]] = tops[i];
                }
            }
            using (Pen pen = new Pen(color, Math.Max(1, s.BorderWidth)))
            using (Brush brush = new SolidBrush(color))
            {
                if (s.ChartType == SeriesChartType.Line)
                {
                    PointF[] pts = xs.Select((x, i) => map(x, tops[i])).ToArray();
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                    else g.FillEllipse(brush, pts[0].X - 2, pts[0].Y - 2, 4, 4);
                }
                else if (s.ChartType == SeriesChartType.StackedArea)
                {
                    List<PointF> poly = xs.Select((x, i) => map(x, tops[i])).ToList();
                    poly.AddRange(xs.Select((x, i) => map(x, bases[i])).Reverse());
                    if (poly.Count > 2) g.FillPolygon(brush, poly.ToArray());
                }
                else
                {
                    // Every chart type other than Line and StackedArea reaches this branch and is
                    // drawn as horizontal bars, so a Column or Point series is painted as bars
                    // along the value axis, unlike the framework, which draws vertical columns or
                    // markers.
                    double width;
                    if (!double.TryParse(s["PointWidth"], NumberStyles.Float, CultureInfo.InvariantCulture, out width)) width = 0.8;
                    float half = (float)(width * pixelsPerX / 2);
                    for (int i = 0; i < xs.Length; i++)
                    {
                        PointF a = map(xs[i], bases[i]), b = map(xs[i], tops[i]);
                        RectangleF r = RectangleF.FromLTRB(Math.Min(a.X, b.X), a.Y - half, Math.Max(a.X, b.X), a.Y + half);
                        g.FillRectangle(brush, r);
                    }
                }
                using (Brush labelBrush = new SolidBrush(s.LabelForeColor))
                {
                    for (int i = 0; i < xs.Length; i++)
                    {
                        DataPoint dp = s.Points[i];
                        string text = !string.IsNullOrEmpty(dp.Label) ? dp.Label
                            : (s.IsValueShownAsLabel || dp.IsValueShownAsLabel) ? Y(dp).ToString("0.##", CultureInfo.InvariantCulture) : null;
                        if (text != null)
                        {
                            PointF p = map(xs[i], tops[i]);
                            g.DrawString(text, s.Font, labelBrush, p.X + 2, p.Y - s.Font.Height);
                        }
                    }
                }
            }
        }

        private static void PaintStripLines(Graphics g, StripLinesCollection lines, Func<double, PointF[]> ends, double min, double max)
        {
            foreach (StripLine sl in lines)
            {
                using (Pen pen = new Pen(sl.BorderColor, Math.Max(1, sl.BorderWidth)))
                {
                    // Each strip line is painted as a single border-coloured line at each
                    // interval; StripWidth and BackColor are ignored, so no filled band is drawn,
                    // unlike the framework, which fills a band of StripWidth.
                    for (double v = sl.IntervalOffset; v <= max; v += sl.Interval)
                    {
                        if (v >= min)
                        {
                            PointF[] e = ends(v);
                            g.DrawLine(pen, e[0], e[1]);
                        }
                        if (sl.Interval <= 0)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>One Interval of the axis in axis units (days for DateTime axes).</summary>
        private static double XUnit(Axis ax, bool dateX)
        {
            if (!dateX)
            {
                return 1.0;
            }
            switch (ax.IntervalType)
            {
                case DateTimeIntervalType.Seconds: return 1.0 / 86400;
                case DateTimeIntervalType.Minutes: return 1.0 / 1440;
                case DateTimeIntervalType.Hours: return 1.0 / 24;
                // Days and every longer interval type fall here as one day, so Weeks, Months or
                // Years give a step of Interval days, whereas the framework steps by calendar
                // weeks, months or years.
                default: return 1.0;
            }
        }

        private static double NiceStep(double raw)
        {
            if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw))
            {
                return 1.0;
            }
            double p = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double m = raw / p;
            return (m <= 1 ? 1 : m <= 2 ? 2 : m <= 5 ? 5 : 10) * p;
        }

        private static double NiceCeiling(double v)
        {
            if (v <= 0)
            {
                return v;
            }
            double step = NiceStep(v / 5);
            return Math.Ceiling(v / step - 1e-9) * step;
        }

        /// <summary>A step of 1, 2, 5, 10, 15 or 30 seconds/minutes, 1, 2, 3, 6 or 12 hours, or whole days (in days).</summary>
        private static double NiceTimeStep(double rawDays)
        {
            double[] steps = { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400 };
            double sec = rawDays * 86400;
            foreach (double s in steps)
            {
                if (sec <= s) return s / 86400;
            }
            return Math.Ceiling(sec / 86400);
        }
    }
}
