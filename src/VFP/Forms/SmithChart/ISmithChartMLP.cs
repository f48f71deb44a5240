/*
 * Pulse state count and its change event for a Smith chart.
 */
using System;

namespace VFP.Forms.SmithChart
{
    public interface ISmithChartMLP
    {
        ushort PulseStateCount { get; }

        event EventHandler PulseStateCountChanged;
    }
}
