namespace VFP.Forms.AutoRun
{
    /// <summary>
    /// Interface representing the Dual Level Pulsing Auto Run window
    /// </summary>
    public interface IAutoRunDualPulsing : IAutoRun
    {
        /// <summary>
        /// Sets the setpoint of one pulse state (0 or 1).
        /// </summary>
        int SetSetpoint(int state, uint setpoint);
    }
}
