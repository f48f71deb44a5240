namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Pulse Boost Configuration interface
    /// </summary>
    public interface IPulseBoost : IBase
    {
        /// <summary>
        /// Restore the Pluse BOost Configuration factory default
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefault();
        /// <summary>
        /// Sets the Pulse Boost Configuration to the given value
        /// </summary>
        /// <param name="pulseBoost">pulse boost</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetPulseBoost(float pulseBoost);
    }
}
