/*
 * Delivered-power readout contract: MaxPower, its change event, and snapshot reads.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IPowerReadoutDeliveredOnlyDev2
    {
        ushort MaxPower { get; }

        event EventHandler MaxPowerLimitChanged;

        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
