/*
 * Power readout contract with snapshot reads, MaxPower, ReflectedPowerLimit, MaxExternalLimit, the
 * regulation mode and feature flags; each limit and the regulation mode has its own change event.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IPowerReadoutSingleDualPulsing
    {
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);

        ushort MaxPower { get; }

        ushort ReflectedPowerLimit { get; }

        ushort MaxExternalLimit { get; }

        event EventHandler MaxPowerLimitChanged;

        event EventHandler ReflectedPowerLimitChanged;

        event EventHandler RegulationModeChanged;

        event EventHandler MaxExternalLimitChanged;

        byte RegulationMode { get; }

        EnabledFeatures Features { get; }
    }
}
