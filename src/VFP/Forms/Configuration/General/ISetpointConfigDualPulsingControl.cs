namespace VFP.Forms.Configuration.General
{
    /// <summary>
    /// Interface representing the Setpoint Configuration for Dual Level Pulsing Setpoint Control
    /// </summary>
    public partial interface ISetpointConfigDualPulsingControl : ISetpointConfig
    {
    }
}
