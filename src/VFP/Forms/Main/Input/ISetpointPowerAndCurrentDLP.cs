/*
 * Per-state contract holding both power and current setpoints, with separate setters and getters
 * for each and one call that returns the active setpoint together with its regulation mode.
 * Limits, regulation modes, change events and features carry no state index.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface ISetpointPowerAndCurrentDLP
    {
        ushort MaxPower { get; }
        uint MaxCurrentLimit { get; }
        
        event EventHandler MaxCurrentLimitChanged;
        event EventHandler MaxPowerLimitChanged;
        event EventHandler RegulationModeChanged;

        byte RegulationMode { get; }
        byte State0RegulationMode { get; }

        /// <summary>
        /// SetCurrentSetpoint below is the current-specific counterpart of this setter.
        /// </summary>
        int SetSetpoint(int state, uint value);
        EnabledFeatures Features { get; }
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);


        int SetCurrentSetpoint(int state, uint setpoint);
        int GetActiveSetpointAndRegMode(int state, out uint setpoint, out byte regMode);
        int GetPowerSetpoint(int state, out uint setpoint);
        int GetCurrentSetpoint(int state, out uint setpont);
    }
}
