/*
 * Per-state power readout contract: snapshot reads take a state index, while MaxPower,
 * ReflectedPowerLimit, their change events and feature flags carry no index.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IPowerReadoutMLP
    {
        EnabledFeatures Features { get; }

        ushort MaxPower { get; }

        ushort ReflectedPowerLimit { get; }

        event EventHandler MaxPowerLimitChanged;

        event EventHandler ReflectedPowerLimitChanged;
        bool GetStateSnapshotValue(int state, SnapshotVars variable, out byte[] value);
    }
}
