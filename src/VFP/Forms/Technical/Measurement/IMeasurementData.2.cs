using System.Windows.Forms;

namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// Interface representing the Measurement data and controls
    /// </summary>
    public interface IMeasurementData
    {
    }
}
