/*
 * Provides on/off, control mode, regulation mode and setpoint writes, and snapshot reads that
 * return a Boolean with the bytes through out. It also exposes control and regulation mode
 * dictionaries keyed by byte, the frequency range, power limits and the current regulation mode,
 * with change events for both limits and the regulation mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.Main
{
    public interface IBasicViewStandard
    {
        int On();
        int Off();

        int SetControlMode(Byte mode);
        int SetRegulationMode(Byte mode);
        int SetSetpoint(ushort setpoint);

        Devices.EnabledFeatures Features { get; }

        event EventHandler MaxPowerLimitChanged;
        event EventHandler ReflectedPowerLimitChanged;
        event EventHandler RegulationModeChanged;

        Boolean GetSnapshotValue(Devices.SnapshotVars variableName, out byte[] value);

        Dictionary<Byte, String> ControlModes { get; }
        Dictionary<Byte, String> RegulationModes { get; }
        UInt32 MinFrequency { get; }
        UInt32 MaxFrequency { get; }
        UInt16 MaxPower { get; }
        UInt16 ReflectedPowerLimit { get; }
        Byte RegulationMode { get; }
    }
}
