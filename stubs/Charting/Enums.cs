// Stand-in for the enumerations of System.Windows.Forms.DataVisualization.Charting: only the values ZalroDex uses.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only four of the library's chart types exist here; the library's Column, Pie and most other
    /// types are not defined.
    /// </summary>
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
        True = 1
    }

    public enum ChartColorPalette
    {
        BrightPastel = 3
    }

    public enum GradientStyle
    {
        TopBottom = 3
    }

    public enum ChartElementType
    {
        Nothing = 0,
        LegendItem = 20
    }

    public enum ChartImageFormat
    {
        Bmp = 3
    }

    public enum ScrollBarButtonStyles
    {
        SmallScroll = 2
    }

    public enum TextOrientation
    {
        Horizontal = 4
    }
}
