/*
 * Per-state setpoint and duration pairs, written in one call, next to MaxPower, MaxPulseStates and
 * feature flags.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface ISetpointDurationTableMultiLevelPulsing
    {
        ushort MaxPower { get; }
        byte MaxPulseStates { get; }

        int SetStateSetpointDuration(ushort state, uint setpoint, uint duration);

        /// <summary>
        /// Because setpoint and duration are ref, callers must assign both before the call.
        /// </summary>
        int GetStateSetpointDuration(ushort state, ref uint setpoint, ref uint duration);
        EnabledFeatures Features { get; }
    }
}
