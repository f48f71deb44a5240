
namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Pulsing Ramp interface
    /// </summary>
    public interface IPulsingRamp : IPowerReadout
    {
        /// <summary>
        /// Obtains the MaxRampRate
        /// </summary>
        /// <returns>max ramp rate if successful, -1 otherwise</returns>
        int GetMaxRampRate();

        /// <summary>
        /// Sends the ramp rate.
        /// </summary>
        /// <returns>returns the ramp rate</returns>
        int SetRampRate(ushort rampVal);
    }
}
