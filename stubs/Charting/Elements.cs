// Stand-in for the small element classes of System.Windows.Forms.DataVisualization.Charting (the
// Windows Forms chart control, not usable under Mono): positions, grids, labels, hit results.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Position of an element in percent of its container (X, Y, Width, Height); Auto lets the
    /// chart choose.
    /// </summary>
    public class ElementPosition
    {
        public ElementPosition()
        {
        }

        public ElementPosition(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
            Auto = false;
        }

        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    /// <summary>Grid lines of an axis.</summary>
    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
        public double Interval { get; set; } = double.NaN;
    }

    /// <summary>Tick marks of an axis.</summary>
    public class TickMark : Grid
    {
    }

    /// <summary>Font and colour of axis labels.</summary>
    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color ForeColor { get; set; } = Color.Black;
        public string Format { get; set; } = "";
    }

    /// <summary>A label placed by the program between two axis positions.</summary>
    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; }
        public int RowIndex { get; set; }
        public LabelMarkStyle LabelMark { get; set; }
    }

    /// <summary>The custom labels of an axis.</summary>
    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        public CustomLabel Add(double fromPosition, double toPosition, string text, int rowIndex, LabelMarkStyle markStyle)
        {
            CustomLabel label = new CustomLabel { FromPosition = fromPosition, ToPosition = toPosition, Text = text, RowIndex = rowIndex, LabelMark = markStyle };
            Add(label);
            return label;
        }
    }

    /// <summary>The frame around a chart.</summary>
    public class BorderSkin
    {
        public Color BackColor { get; set; } = Color.Gray;
        public Color PageColor { get; set; } = Color.White;
    }

    /// <summary>What lies under a point of the chart.</summary>
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; } = ChartElementType.Nothing;
        public object Object { get; set; }
        public ChartArea ChartArea { get; set; }
        public Axis Axis { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }
}
