/*
 * One plotted trace. A delegate writes the latest resistance and reactance into lastReal and
 * lastImaginary. Gamma and VSWR are computed on each read from those values and Center, through
 * replaceable functions. Setting DrawMode and calling ClearPlot notify listeners through events.
 */
using System;
using VFP.Forms.SmithChart;
using VFP.Forms.SmithChart.Controls;
using VFP.Tools;
using System.Numerics;
using System.Drawing;

namespace VFP.Forms.SmithChart
{
    public class SmithChartPlot
    {
        // Event Declarations
        public event EventHandler Clear;
        public event EventHandler DrawModeChanged;

        public delegate int GetSmithValuesDelegate(ref float real, ref float imaginary);
        public GetSmithValuesDelegate Function { get; set; }

        public Complex Center { get; set; } = new Complex(50, 0);
        /// <summary>
        /// Computed on every read, e.g. z = 100 + j0 with center 50 gives (50)/(150) = 0.333.
        /// </summary>
        public Complex Gamma => GammaFunction(new Complex(LastReal, LastImaginary), Center);

        /// <summary>
        /// Reflection coefficient (z − center)/(z + center); replaceable to use a different
        /// mapping.
        /// </summary>
        public Func<Complex, Complex, Complex> GammaFunction { get; set; } = (Complex z, Complex center) => (z - center) / (z + center);
        /// <summary>
        /// With |Γ| = 1/3 this gives 1.333/0.667 = 2.0; |Γ| = 1 divides a double by zero and yields
        /// infinity.
        /// </summary>
        public Func<Complex, double> VSWRFunction { get; set; } = (Complex gamma) => (1 + gamma.Magnitude) / (1 - gamma.Magnitude);

        public double VSWR => VSWRFunction(Gamma);

        /// <summary>
        /// Protected fields so subclasses can pass them by ref to their own delegates.
        /// </summary>
        protected float lastReal;
        public float LastReal => lastReal;
        protected float lastImaginary;
        public float LastImaginary => lastImaginary;

        public string Name { get; protected set; } = "";

        public Color PlotColor { get; protected set; }

        private SmithChartPlotDrawMode drawMode;
        public SmithChartPlotDrawMode DrawMode
        {
            get { return drawMode; }
            set
            {
                drawMode = value;
                // Raised on every set, even when the value does not change.
                if (DrawModeChanged != null) DrawModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Leaves Function null, so a subclass using this must override GetValues and Update.
        /// </summary>
        public SmithChartPlot()
        {

        }

        public SmithChartPlot(string _name, Color _plotColor, GetSmithValuesDelegate _function, double centerReal = 50d, double centerImaginary = 0)
        {
            Name = _name;
            PlotColor = _plotColor;
            Function = _function;
            Center = new Complex(centerReal, centerImaginary);
        }

        public virtual int GetValues(ref float real, ref float imaginary)
        {
            // Returns the delegate's int unchanged and copies the stored values out to the caller.
            int value = Function(ref lastReal, ref lastImaginary);
            real = lastReal;
            imaginary = lastImaginary;

            return value;
        }

        public virtual void Update()
        {
            // Refreshes the stored values only; the delegate's int result is discarded.
            Function(ref lastReal, ref lastImaginary);
        }

        public virtual void ClearPlot()
        {
            if (Clear != null) Clear(this, EventArgs.Empty);
        }
    }
}
