namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Pulse Warning, Error, and Burst Thresholds (pSync Burst Only)
    /// </summary>
    public interface IPulseWarningErrorThresholdPSyncBurst : IBase
    {
        /// <summary>
        /// Sets the Pulse Warning, Error, and Burst Thresholds
        /// </summary>
        /// <param name="warningThreshold">warning threshold</param>
        /// <param name="faultThreshold">fault threshold</param>
        /// <param name="burstFaultThreshold">burst fault threshold</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetThresholds(ushort warningThreshold, ushort faultThreshold, ushort burstFaultThreshold);
    }
}
