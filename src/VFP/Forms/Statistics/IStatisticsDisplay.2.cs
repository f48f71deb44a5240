using System.Windows.Forms;

namespace VFP.Forms.Statistics
{
    /// <summary>
    /// Interface representing the Statistics collection and display window
    /// </summary>
    public interface IStatisticsDisplay
    {
    }
}
