
namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Pulse Warning, Pulse Error, and Pulse Burst Error, status bits.
    /// </summary>
    public interface IPulseWarningFaultStatusPsyncBurst : IBase, IPowerReadout
    {
        /// <summary>
        /// Gets the state of the Pulse Warning warning status bit.
        /// </summary>
        /// <param name="warning">warning status; 1 or 0</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetPulseWarning(ref byte warning);
        /// <summary>
        /// Gets the state of the Pulse Error warning status bit.
        /// </summary>
        /// <param name="fault">fault status; 1 or 0</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetPulseFault(ref byte fault);
        /// <summary>
        /// Gets the state of the Pulse Burst Error warning status bit.
        /// </summary>
        /// <param name="burstError">burst error status; 1 or 0</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetBurstError(ref byte burstError);
    }
}
