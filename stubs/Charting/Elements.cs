// Stand-in for the layout elements of System.Windows.Forms.DataVisualization.Charting: ChartArea with its
// axes (labels, grid, strip lines, scale view, scroll bar), cursors, legends, titles and hit-test results.
// They only keep their settings; Chart paints from them.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A plotting area with its X and Y axes.</summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            CursorX = new Cursor();
            CursorY = new Cursor();
            InnerPlotPosition = new ElementPosition();
            Position = new ElementPosition();
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public ElementPosition InnerPlotPosition { get; private set; }
        public ElementPosition Position { get; private set; }
        public ChartDashStyle BorderDashStyle { get; set; }

        /// <summary>The axes are scaled from the points at each paint; this repaints.</summary>
        public void RecalculateAxesScale()
        {
            Changed();
        }
    }

    /// <summary>Position of an element; Auto lets the chart lay it out.</summary>
    public class ElementPosition
    {
        public ElementPosition()
        {
            Auto = true;
        }

        public bool Auto { get; set; }
    }

    /// <summary>An axis: its range (NaN = from the points), interval, labels, grid and strip lines.</summary>
    public class Axis
    {
        public Axis()
        {
            Minimum = double.NaN;
            Maximum = double.NaN;
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid();
            StripLines = new StripLinesCollection();
            ScaleView = new AxisScaleView();
            ScrollBar = new AxisScrollBar();
            IsLabelAutoFit = true;
            IsMarginVisible = true;
            TitleFont = new Font("Microsoft Sans Serif", 8F);
            TitleAlignment = StringAlignment.Center;
        }

        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public AxisEnabled Enabled { get; set; }
        public LabelStyle LabelStyle { get; set; }
        public Grid MajorGrid { get; set; }
        public StripLinesCollection StripLines { get; private set; }
        public AxisScaleView ScaleView { get; set; }
        public AxisScrollBar ScrollBar { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public bool IsMarginVisible { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    /// <summary>Axis label settings: the format of the values (numeric, or DateTime for date axes).</summary>
    public class LabelStyle
    {
        public LabelStyle()
        {
            Format = "";
            IsEndLabelVisible = true;
        }

        public string Format { get; set; }
        public bool IsEndLabelVisible { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    /// <summary>Grid lines across the plotting area at the axis interval.</summary>
    public class Grid
    {
        public Grid()
        {
            Enabled = true;
            LineColor = Color.Gray;
            LineDashStyle = ChartDashStyle.Solid;
            LineWidth = 1;
        }

        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    /// <summary>A line (no StripWidth) at IntervalOffset, repeated every Interval when one is given.</summary>
    public class StripLine
    {
        public StripLine()
        {
            BorderColor = Color.Black;
            BorderWidth = 1;
        }

        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
    }

    public class StripLinesCollection : Collection<StripLine>
    {
    }

    /// <summary>The visible part of an axis: Size units from Position (NaN = the whole axis).</summary>
    public class AxisScaleView
    {
        public AxisScaleView()
        {
            Position = double.NaN;
            Size = double.NaN;
        }

        public double Position { get; set; }
        public double Size { get; set; }
        public bool Zoomable { get; set; }
    }

    /// <summary>Scroll bar settings of an axis (the stand-in draws none; the view is set through ScaleView).</summary>
    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
        public bool IsPositionedInside { get; set; }
        public double Size { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
        public Color BackColor { get; set; }
    }

    /// <summary>Cursor and selection settings of a chart area.</summary>
    public class Cursor
    {
        public DateTimeIntervalType IntervalType { get; set; }
        public Color SelectionColor { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public bool AutoScroll { get; set; }
    }

    /// <summary>The legend: one entry per series shown in it.</summary>
    public class Legend : ChartNamedElement
    {
        private bool enabled = true;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }
    }

    /// <summary>A title over the chart.</summary>
    public class Title : ChartNamedElement
    {
        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    /// <summary>What lies under a point of the chart.</summary>
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public Series Series { get; internal set; }
    }
}
