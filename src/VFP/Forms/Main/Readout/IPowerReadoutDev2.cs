/*
 * Power readout contract: snapshot reads, plus MaxPower and ReflectedPowerLimit, each with its own
 * change event.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IPowerReadoutDev2
    {
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);

        event EventHandler MaxPowerLimitChanged;

        event EventHandler ReflectedPowerLimitChanged;

        ushort MaxPower { get; }

        ushort ReflectedPowerLimit { get; }
    }
}
