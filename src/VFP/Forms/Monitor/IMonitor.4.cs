using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;

namespace VFP.Forms.Monitor
{
    /// <summary>
    /// Interface representing the Monitor graph display
    /// </summary>
    public interface IMonitor
    {
    }
}
