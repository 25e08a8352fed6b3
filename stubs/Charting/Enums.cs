// Stand-in for the enumerations of System.Windows.Forms.DataVisualization.Charting: only the values ZalroDex uses.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Bar = 7,
        StackedBar = 12,
        Line = 3,
        StackedArea = 14
    }

    public enum MarkerStyle
    {
        None = 0
    }

    public enum ChartDashStyle
    {
        NotSet = 0,
        Dash = 1,
        DashDot = 2,
        Dot = 4,
        Solid = 5
    }

    public enum DateTimeIntervalType
    {
        Auto = 0,
        Seconds = 8,
        Minutes = 7,
        Hours = 6,
        Days = 5
    }

    public enum ChartValueType
    {
        Auto = 0,
        DateTime = 8
    }

    public enum AxisEnabled
    {
        Auto = 0,
        True = 1,
        False = 2
    }

    public enum ChartColorPalette
    {
        None = 0,
        BrightPastel = 3
    }

    public enum GradientStyle
    {
        None = 0,
        TopBottom = 3
    }

    public enum ChartElementType
    {
        Nothing = 0,
        PlottingArea = 3,
        DataPoint = 16,
        LegendItem = 20
    }

    public enum ChartImageFormat
    {
        Png = 1,
        Bmp = 3
    }

    public enum ScrollBarButtonStyles
    {
        None = 0,
        SmallScroll = 2
    }

    public enum TextOrientation
    {
        Auto = 0,
        Horizontal = 4
    }
}
