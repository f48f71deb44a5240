/*
 * Contract for a single setpoint: power and external limits and the regulation mode each come with
 * a change event, alongside feature flags, a ushort setpoint setter and snapshot reads.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface ISetpoint
    {
        ushort MaxPower { get; }
        ushort MaxExternalLimit { get; }

        event EventHandler MaxPowerLimitChanged;

        event EventHandler MaxExternalLimitChanged;

        event EventHandler RegulationModeChanged;

        byte RegulationMode { get; }

        int SetSetpoint(ushort setpoint);

        EnabledFeatures Features { get; }

        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
