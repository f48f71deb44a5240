/*
 * Pulse-synchronized statistics display contract: feature flags and a call that fills a ref byte
 * array with data.
 */
using VFP.Devices;
using System.Drawing.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

namespace VFP.Forms.Statistics
{
    public interface IStatisticsDisplayPulseSync
    {
        EnabledFeatures Features { get; }

        int GetPulseSynchronizedStatisticsData(ref byte[] data);
    }
}
