using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Forms.FastDAQ
{
    /// <summary>
    /// Interface representing the FastDAQ UI and functionality for a VFP device
    /// </summary>
    public interface IFastDAQ
    {
    }
}
