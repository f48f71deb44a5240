namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Pulse Modulation interface
    /// </summary>
    public interface IPulseModulation : IBase
    {
        /// <summary>
        /// Restore the Pusle Modulation factory default, Disabled.
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefault();
        /// <summary>
        /// Sets the Pusle Modulation to the given value
        /// </summary>
        /// <param name="pulseModulation">pulse modulation</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetPulseModulation(byte pulseModulation);
    }
}
