using System.Windows.Forms.DataVisualization.Charting;

namespace VFP.Forms.SmithChart
{
    /// <summary>
    /// Interface representing the Smith Chart window
    /// </summary>
    public interface ISmithChart
    {
    }
}
