/*
 * Provides LowR ignition settings per Int32 state: real minimum threshold, high power setpoint,
 * real monitoring duration and high power setpoint duration. Each value is a UInt32 with an out
 * getter, and Features exposes the device's EnabledFeatures.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    public interface ILowRealImpedance
    {
        VFP.Devices.EnabledFeatures Features { get; }

        int SetLowRIgnitionRealMinThreshold(Int32 state, UInt32 threshold);
        int GetLowRIgnitionRealMinThreshold(Int32 state, out UInt32 threshold);
        int SetLowRIgnitionHighPowerSetpoint(Int32 state, UInt32 setpoint);
        int GetLowRIgnitionHighPowerSetpoint(Int32 state, out UInt32 setpoint);
        int SetLowRIgnitionRealMonitoringDuration(Int32 state, UInt32 duration);
        int GetLowRIgnitionRealMonitoringDuration(Int32 state, out UInt32 duration);
        int SetLowRIgnitionHighPowerSetpointDuration(Int32 state, UInt32 duration);
        int GetLowRIgnitionHighPowerSetpointDuration(Int32 state, out UInt32 duration);
    }
}
