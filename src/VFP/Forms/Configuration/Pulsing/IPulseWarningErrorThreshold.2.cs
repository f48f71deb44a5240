namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Pulse Warning and Error Thresholds
    /// </summary>
    public interface IPulseWarningErrorThreshold : IBase
    {
        /// <summary>
        /// Sets the Pulse Warning and Error Thresholds
        /// </summary>
        /// <param name="warningThreshold">warning threshold</param>
        /// <param name="faultThreshold">fault threshold</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetThresholds(ushort warningThreshold, ushort faultThreshold);
    }
}
