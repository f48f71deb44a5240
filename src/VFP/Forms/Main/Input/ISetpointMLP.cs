/*
 * Per-state setpoint contract: setpoint, pulse duration, regulation mode and state snapshot reads
 * each take a state index, while the limits, their change events and feature flags carry no index.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface ISetpointMLP
    {
        ushort MaxPower { get; }
        ushort MaxExternalLimit { get; }

        event EventHandler MaxPowerLimitChanged;

        event EventHandler MaxExternalLimitChanged;

        event EventHandler RegulationModeChanged;

        byte GetCurrentRegulationMode(int state);

        EnabledFeatures Features { get; }

        int SetSetpoint(int state, uint setpoint);
        int SetPulseStateDuration(int state, uint duration);

        /// <summary>
        /// Unindexed counterpart of GetStateSnapshotValue below.
        /// </summary>
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);

        bool GetStateSnapshotValue(int state, SnapshotVars variable, out byte[] value);
    }
}
