/*
 * Statistics display contract: feature flags and a call that fills a ref byte array with
 * statistics data.
 */
using VFP.Devices;
using System.Drawing.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

namespace VFP.Forms.Statistics
{
    public interface IStatisticsDisplay
    {
        EnabledFeatures Features { get; }
        int GetStatisticsData(ref byte[] data);
    }
}
