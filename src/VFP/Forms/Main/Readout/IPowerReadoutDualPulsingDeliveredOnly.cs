/*
 * Delivered-only power readout contract: MaxPower with its change event, snapshot reads and
 * feature flags.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IPowerReadoutDualPulsingDeliveredOnly
    {
        ushort MaxPower { get; }

        event EventHandler MaxPowerLimitChanged;

        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);

        EnabledFeatures Features { get; }
    }
}
