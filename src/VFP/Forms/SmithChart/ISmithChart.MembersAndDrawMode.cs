/*
 * Smith chart contract exposing its plots, with an enum of plot draw modes.
 */
using System.Collections.Generic;

namespace VFP.Forms.SmithChart
{
    public enum SmithChartPlotDrawMode { Point, Trajectory, None };

    public interface ISmithChart
    {
        List<SmithChartPlot> SmithChartPlots { get; }
    }
}
