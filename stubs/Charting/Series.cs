// Stand-in for Series, DataPoint and their collections of System.Windows.Forms.DataVisualization.Charting
// (the Windows Forms chart control, not usable under Mono). A series keeps its points; the chart
// paints them as lines on the series' chart area.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>One value of a series: an X value and one or more Y values.</summary>
    public class DataPoint
    {
        private double xValue;

        internal Series Owner { get; set; }

        public DataPoint()
        {
            YValues = new double[] { 0 };
        }

        public DataPoint(double xValue, double yValue)
        {
            this.xValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue
        {
            get { return xValue; }
            set { xValue = value; Owner?.Changed(); }
        }

        public double[] YValues { get; set; }

        /// <summary>An empty point keeps its place in the series but is not drawn.</summary>
        public bool IsEmpty { get; set; }

        public Color Color { get; set; } = Color.Empty;
    }

    /// <summary>The points of a series.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>Adds a point at the given X and Y value and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>Adds a point whose X value is its index and returns that index.</summary>
        public int AddY(double yValue)
        {
            Add(new DataPoint(Count, yValue));
            return Count - 1;
        }

        /// <summary>Adds a point with the given Y values; with none, an empty point.</summary>
        public DataPoint Add(params double[] y)
        {
            DataPoint point = new DataPoint(Count, y.Length > 0 ? y[0] : 0);
            if (y.Length > 0)
            {
                point.YValues = (double[])y.Clone();
            }
            else
            {
                point.IsEmpty = true;
            }
            Add(point);
            return point;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Owner = series;
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            item.Owner = series;
            base.SetItem(index, item);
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

        internal void SortBy(Func<DataPoint, double> key, bool descending)
        {
            var sorted = descending ? Items.OrderByDescending(key).ToList() : Items.OrderBy(key).ToList();
            Items.Clear();
            foreach (DataPoint point in sorted)
            {
                Items.Add(point);
            }
            series.Changed();
        }
    }

    /// <summary>A named list of points drawn on one chart area.</summary>
    public class Series
    {
        internal Chart Chart { get; set; }

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; } = "";

        /// <summary>Name of the chart area the series is drawn on; empty means the first area.</summary>
        public string ChartArea { get; set; } = "";

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public bool Enabled { get; set; } = true;
        public AxisType XAxisType { get; set; } = AxisType.Primary;
        public AxisType YAxisType { get; set; } = AxisType.Primary;
        public DataPointCollection Points { get; }

        /// <summary>Sorts the points by "X" or by "Y" (the first Y value).</summary>
        public void Sort(PointSortOrder pointSortOrder, string sortBy)
        {
            if (sortBy == "X")
            {
                Points.SortBy(p => p.XValue, pointSortOrder == PointSortOrder.Descending);
            }
            else
            {
                Points.SortBy(p => p.YValues.Length > 0 ? p.YValues[0] : 0, pointSortOrder == PointSortOrder.Descending);
            }
        }

        internal void Changed()
        {
            Chart?.Changed();
        }
    }

    /// <summary>The series of a chart, found by index or by name.</summary>
    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Series this[string name]
        {
            get
            {
                Series series = FindByName(name);
                if (series == null)
                {
                    throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the 'SeriesCollection'.");
                }
                return series;
            }
        }

        public Series FindByName(string name)
        {
            return Items.FirstOrDefault(s => s.Name == name);
        }

        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }

        protected override void InsertItem(int index, Series item)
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
