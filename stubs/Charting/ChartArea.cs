// Stand-in for ChartArea, Axis and ChartAreaCollection of System.Windows.Forms.DataVisualization.Charting
// (the Windows Forms chart control, not usable under Mono). An area has four axes, places itself
// in the chart by percent and maps values to pixels on its plot rectangle.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>One axis of a chart area; an unset minimum or maximum follows the data.</summary>
    public class Axis
    {
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval = double.NaN;

        internal ChartArea Area { get; set; }

        internal Axis(ChartArea area, AxisName name)
        {
            Area = area;
            AxisName = name;
        }

        public AxisName AxisName { get; }
        public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color TitleForeColor { get; set; } = Color.Black;
        public Color LineColor { get; set; } = Color.Black;
        public bool IsLabelAutoFit { get; set; } = true;
        public double IntervalOffset { get; set; }
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Grid MajorGrid { get; set; } = new Grid();
        public Grid MinorGrid { get; set; } = new Grid { Enabled = false };
        public TickMark MajorTickMark { get; set; } = new TickMark();
        public TickMark MinorTickMark { get; set; } = new TickMark { Enabled = false };
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();

        /// <summary>Lowest value shown; when never set, the lowest value of the data.</summary>
        public double Minimum
        {
            get { return double.IsNaN(minimum) ? AutoRange().Item1 : minimum; }
            set { minimum = value; Area?.Changed(); }
        }

        /// <summary>Highest value shown; when never set, the highest value of the data.</summary>
        public double Maximum
        {
            get { return double.IsNaN(maximum) ? AutoRange().Item2 : maximum; }
            set { maximum = value; Area?.Changed(); }
        }

        /// <summary>Distance between grid lines and labels; when never set, a fifth of the range.</summary>
        public double Interval
        {
            get { return double.IsNaN(interval) || interval <= 0 ? (Maximum - Minimum) / 5 : interval; }
            set { interval = value; Area?.Changed(); }
        }

        internal bool IsVertical
        {
            get { return AxisName == AxisName.Y || AxisName == AxisName.Y2; }
        }

        /// <summary>Whether the axis is drawn: Auto shows the primary axes, and secondary ones only when a series uses them.</summary>
        internal bool IsShown
        {
            get
            {
                if (Enabled == AxisEnabled.True) return true;
                if (Enabled == AxisEnabled.False) return false;
                if (AxisName == AxisName.X || AxisName == AxisName.Y) return true;
                return Area != null && Area.AreaSeries().Any(s => AxisName == AxisName.Y2 ? s.YAxisType == AxisType.Secondary : s.XAxisType == AxisType.Secondary);
            }
        }

        /// <summary>The pixel (in chart coordinates) at which a value lies on this axis.</summary>
        public double ValueToPixelPosition(double axisValue)
        {
            RectangleF plot = Area != null ? Area.PlotRectangle() : RectangleF.Empty;
            double min = Minimum, max = Maximum;
            double span = (max - min) == 0 ? 1 : (max - min);
            if (IsVertical)
            {
                return plot.Bottom - (axisValue - min) / span * plot.Height;
            }
            return plot.Left + (axisValue - min) / span * plot.Width;
        }

        /// <summary>The value at a pixel (in chart coordinates) on this axis.</summary>
        public double PixelPositionToValue(double position)
        {
            RectangleF plot = Area != null ? Area.PlotRectangle() : RectangleF.Empty;
            double min = Minimum, max = Maximum;
            if (IsVertical)
            {
                return plot.Height == 0 ? min : min + (plot.Bottom - position) / plot.Height * (max - min);
            }
            return plot.Width == 0 ? min : min + (position - plot.Left) / plot.Width * (max - min);
        }

        private Tuple<double, double> AutoRange()
        {
            double lo = double.MaxValue, hi = double.MinValue;
            if (Area != null)
            {
                foreach (Series series in Area.AreaSeries())
                {
                    bool secondary = IsVertical ? series.YAxisType == AxisType.Secondary : series.XAxisType == AxisType.Secondary;
                    if (secondary != (AxisName == AxisName.X2 || AxisName == AxisName.Y2)) continue;
                    foreach (DataPoint point in series.Points.ToList())
                    {
                        if (point == null || point.IsEmpty) continue;
                        double v = IsVertical ? point.YValues[0] : point.XValue;
                        lo = Math.Min(lo, v);
                        hi = Math.Max(hi, v);
                    }
                }
            }
            if (lo > hi)
            {
                // No data: a unit range, or the range of the other limit if that one is set.
                if (!double.IsNaN(minimum)) return Tuple.Create(minimum, minimum + 1);
                if (!double.IsNaN(maximum)) return Tuple.Create(maximum - 1, maximum);
                return Tuple.Create(0.0, 1.0);
            }
            if (lo == hi)
            {
                lo -= 1;
                hi += 1;
            }
            if (!double.IsNaN(minimum)) lo = minimum;
            if (!double.IsNaN(maximum)) hi = maximum;
            return Tuple.Create(lo, hi);
        }
    }

    /// <summary>A rectangle of the chart with its own axes on which series are drawn.</summary>
    public class ChartArea
    {
        internal Chart Chart { get; set; }

        public ChartArea()
        {
            AxisX = new Axis(this, AxisName.X);
            AxisY = new Axis(this, AxisName.Y);
            AxisX2 = new Axis(this, AxisName.X2);
            AxisY2 = new Axis(this, AxisName.Y2);
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; } = "";
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }

        /// <summary>The four axes: X, Y, X2, Y2.</summary>
        public Axis[] Axes
        {
            get { return new Axis[] { AxisX, AxisY, AxisX2, AxisY2 }; }
        }

        public Color BackColor { get; set; } = Color.Empty;
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.NotSet;
        public int BorderWidth { get; set; } = 1;
        public bool Visible { get; set; } = true;

        /// <summary>Place of the area in percent of the chart.</summary>
        public ElementPosition Position { get; set; } = new ElementPosition();

        /// <summary>Place of the plot in percent of the area.</summary>
        public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition();

        /// <summary>Name of an area whose plot rectangle this one shares.</summary>
        public string AlignWithChartArea { get; set; } = "NotSet";
        public AreaAlignmentOrientations AlignmentOrientation { get; set; } = AreaAlignmentOrientations.Vertical;
        public AreaAlignmentStyles AlignmentStyle { get; set; } = AreaAlignmentStyles.All;

        internal void Changed()
        {
            Chart?.Changed();
        }

        /// <summary>The series drawn on this area.</summary>
        internal Series[] AreaSeries()
        {
            if (Chart == null) return new Series[0];
            bool first = Chart.ChartAreas.Count > 0 && Chart.ChartAreas[0] == this;
            return Chart.Series.ToArray().Where(s => s != null && s.Enabled && (s.ChartArea == Name || (string.IsNullOrEmpty(s.ChartArea) && first))).ToArray();
        }

        /// <summary>The area's rectangle in chart pixels.</summary>
        internal RectangleF AreaRectangle()
        {
            ChartArea aligned = AlignedArea();
            if (aligned != null && (AlignmentStyle & AreaAlignmentStyles.Position) != 0 && Position.Auto)
            {
                return aligned.AreaRectangle();
            }
            Size size = Chart != null ? Chart.ClientSize : Size.Empty;
            if (Position.Auto)
            {
                return new RectangleF(size.Width * 0.03f, size.Height * 0.03f, size.Width * 0.94f, size.Height * 0.94f);
            }
            return new RectangleF(size.Width * Position.X / 100f, size.Height * Position.Y / 100f, size.Width * Position.Width / 100f, size.Height * Position.Height / 100f);
        }

        /// <summary>The plot rectangle, inside the area, in chart pixels.</summary>
        internal RectangleF PlotRectangle()
        {
            ChartArea aligned = AlignedArea();
            if (aligned != null && (AlignmentStyle & AreaAlignmentStyles.PlotPosition) != 0 && InnerPlotPosition.Auto)
            {
                return aligned.PlotRectangle();
            }
            RectangleF area = AreaRectangle();
            if (InnerPlotPosition.Auto)
            {
                float left = 50, right = 50, bottom = 35, top = 10;
                return new RectangleF(area.X + left, area.Y + top, Math.Max(1, area.Width - left - right), Math.Max(1, area.Height - top - bottom));
            }
            return new RectangleF(area.X + area.Width * InnerPlotPosition.X / 100f, area.Y + area.Height * InnerPlotPosition.Y / 100f,
                area.Width * InnerPlotPosition.Width / 100f, area.Height * InnerPlotPosition.Height / 100f);
        }

        private ChartArea AlignedArea()
        {
            if (Chart == null || string.IsNullOrEmpty(AlignWithChartArea) || AlignWithChartArea == Name) return null;
            ChartArea other = Chart.ChartAreas.FindByName(AlignWithChartArea);
            return other != null && other.AlignWithChartArea != Name ? other : null;
        }
    }

    /// <summary>The chart areas of a chart, found by index or by name.</summary>
    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        public ChartArea this[string name]
        {
            get
            {
                ChartArea area = FindByName(name);
                if (area == null)
                {
                    throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the 'ChartAreaCollection'.");
                }
                return area;
            }
        }

        public ChartArea FindByName(string name)
        {
            return Items.FirstOrDefault(a => a.Name == name);
        }

        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea(name);
            Add(area);
            return area;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Changed();
        }
    }
}
