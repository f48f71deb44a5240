namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Pulsing Mode on/off
    /// </summary>
    public interface IPulsingMode : IBase
    {
        /// <summary>
        /// Restores the factory default pulsing mode, off.
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefault();
        /// <summary>
        /// Sets the pulsing mode to the given value
        /// </summary>
        /// <param name="pulsingMode">true = pulse</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetPulsingMode(bool pulsingMode);
    }
}
