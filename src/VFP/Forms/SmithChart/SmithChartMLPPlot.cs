/*
 * A plot whose values come from a function that also receives the selected pulse State. GetValues
 * and Update pass the current State and store the results in the base class's last values, so
 * Gamma, VSWR and the item labels follow the chosen state.
 */
using VFP.Forms.SmithChart;
using VFP.Forms.SmithChart.Controls;
using VFP.Tools;
using System.Drawing;

namespace VFP.Forms.SmithChart
{
    public class SmithChartMLPPlot : SmithChartPlot
    {
        public delegate int GetSmithValuesMLPDelegate(int state, ref float real, ref float imaginary);

        public GetSmithValuesMLPDelegate MLPFunction { get; set; }

        /// <summary>
        /// The multi-load pulse state value signifies which 'state' of the MLP curve to use.
        /// </summary>
        public int State { get; set; } = 0;

        /// <summary>
        /// Name stays empty and Center keeps the base default of 50 + j0.
        /// </summary>
        public SmithChartMLPPlot(Color color, GetSmithValuesMLPDelegate function)
        {
            PlotColor = color;
            MLPFunction = function;
        }

        public override int GetValues(ref float real, ref float imaginary)
        {
            // Writes straight into the protected fields; the function's int result is returned
            // unchanged.
            int value = MLPFunction(State, ref lastReal, ref lastImaginary);
            real = lastReal;
            imaginary = lastImaginary;

            return value;
        }

        public override void Update()
        {
            // Refreshes the stored values and discards the int result.
            MLPFunction(State, ref lastReal, ref lastImaginary);
        }
    }
}
