/*
 * Power readout per pulse state: forward, reflected and delivered power are each fetched for a
 * ushort state into a ref uint. MaxPulseStates, MaxPower, ReflectedPowerLimit, their change events
 * and feature flags sit alongside them.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IPowerReadoutMultiLevelPulsing
    {
        EnabledFeatures Features { get; }
        ushort MaxPower { get; }

        ushort ReflectedPowerLimit { get; }

        byte MaxPulseStates { get; }

        event EventHandler MaxPowerLimitChanged;

        event EventHandler ReflectedPowerLimitChanged;

        int GetStateForwardPower(ushort state, ref uint power);
        int GetStateReflectedPower(ushort state, ref uint power);
        int GetStateDeliveredPower(ushort state, ref uint power);
    }
}
