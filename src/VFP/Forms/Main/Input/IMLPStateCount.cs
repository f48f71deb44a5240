namespace VFP.Forms.Main.Input
{
    /// <summary>
    /// passes the set multi-level pulsing valid state count to the MLP setpoint arrays.
    /// </summary>
    public interface IMLPStateCount
    {
        /// <summary>
        /// The count set here bounds which states the MLP setpoint arrays treat as valid.
        /// </summary>
        int SetPulseStateCount(ushort count);
        
        ushort PulseStateCount { get; }
    }
}
