using System.Windows.Forms.DataVisualization.Charting;

namespace VFP.Forms.SweepLog
{
    /// <summary>
    /// Interface representing the Sweep Log window
    /// </summary>
    public interface ISweepLog
    {
    }
}
