using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms.AutoRun;
using VFP.Forms.SmithChart;

namespace VFP.Forms.TuningLog
{
    /// <summary>
    /// Interface representing the Tuning Log window
    /// </summary>
    public interface ITuningLogDualPulsing
    {
    }
}
