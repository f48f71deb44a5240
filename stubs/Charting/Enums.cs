// Stand-in for the enumerations of System.Windows.Forms.DataVisualization.Charting (the Windows
// Forms chart control, not usable under Mono); only the values that VFP uses and their neighbours.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Whether an axis is shown.</summary>
    public enum AxisEnabled { Auto, True, False }

    /// <summary>The four axes of a chart area.</summary>
    public enum AxisName { X = 0, Y = 1, X2 = 2, Y2 = 3 }

    /// <summary>Primary or secondary axis of a series.</summary>
    public enum AxisType { Primary, Secondary }

    /// <summary>Line styles.</summary>
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    /// <summary>Series drawing types; the stand-in draws point types as dots and all others as lines.</summary>
    public enum SeriesChartType { Point = 0, FastPoint = 1, Bubble = 2, Line = 3, Spline = 4, StepLine = 5, FastLine = 6 }

    /// <summary>Colour palettes used by ApplyPaletteColors.</summary>
    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }

    /// <summary>Directions in which chart areas are aligned.</summary>
    [Flags]
    public enum AreaAlignmentOrientations { None = 0, Vertical = 1, Horizontal = 2, All = 3 }

    /// <summary>What is aligned between chart areas.</summary>
    [Flags]
    public enum AreaAlignmentStyles { None = 0, Position = 1, PlotPosition = 2, AxesView = 4, Cursor = 8, All = 15 }

    /// <summary>Mark drawn with a custom label.</summary>
    public enum LabelMarkStyle { None, SideMark, LineSideMark, Box }

    /// <summary>Sort order of points.</summary>
    public enum PointSortOrder { Ascending, Descending }

    /// <summary>Kind of element found by Chart.HitTest.</summary>
    public enum ChartElementType { Nothing, PlottingArea, Axis, DataPoint, Gridlines }
}
