/*
 * Supplies the Smith chart with impedance points taken from the shared Snapshot.
 * SetupSmithChartPlots clears and rebuilds SmithChartPlots with one plot per pulse state. Each
 * plot's delegate reads the real and reactive impedance for its state in signed hundredths.
 */
using System;
using System.Drawing;
using AECommLibrary;
using VFP.Forms.SmithChart;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00 : AEDevice, VFP.Forms.SmithChart.ISmithChart
    {
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                // Dual pulsing plots State 1 in red and State 0 in blue. A single-state unit gets
                // one unlabeled red plot fed by the State 1 getter.
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState1), 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState0), 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState1), 50, 0));
            }
        }
        public virtual int GetSmithChartValuesState1(ref Single real, ref Single imaginary)
        {
            // Any exception, such as a missing snapshot key or a too-short entry, becomes -1.
            // Because real is assigned before imaginary, a failure on the second read can leave
            // real updated.
            try
            {
                real = (BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f);
                imaginary = (BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f);
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        public virtual int GetSmithChartValuesState0(ref Single real, ref Single imaginary)
        {
            // Same conversion and failure handling as State 1, using the State0 impedance keys.
            try
            {
                real = (BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f);
                imaginary = (BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f);
                return 0;
            }
            catch
            {
                return -1;
            }
        }
    }
}
