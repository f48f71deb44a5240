using VFP.Devices;

namespace VFP.Forms.AutoRun
{
    /// <summary>
    /// Interface representing the Auto Run Window
    /// </summary>
    public interface IAutoRun
    {
        /// <summary>
        /// Features of the device; HALO devices take setpoints in tenths.
        /// </summary>
        EnabledFeatures Features { get; }

        int On();
        int Off();
        int SetSetpoint(ushort setpoint);
    }
}
