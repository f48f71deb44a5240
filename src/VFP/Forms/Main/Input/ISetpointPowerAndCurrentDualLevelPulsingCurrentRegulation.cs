/*
 * Extends ISetpointDualLevelPulsing with a current limit and its change event, a per-state current
 * setter, and per-state getters for power, current and the active setpoint with its regulation
 * mode.
 */
using System;

namespace VFP.Forms.Main.Input
{
    public interface ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation : ISetpointDualLevelPulsing
    {
        uint MaxCurrentLimit { get; }

        event EventHandler MaxCurrentLimitChanged;

        int SetCurrentSetpoint(int state, uint setpoint);
        int GetActiveSetpointAndRegMode(int state, out uint setpoint, out byte regMode);
        int GetPowerSetpoint(int state, out uint setpoint);
        int GetCurrentSetpoint(int state, out uint setpont);
    }
}
