/*
 * Holds the same LowR ignition settings as ILowRealImpedance, but as single values with no state
 * argument. It adds a high current setpoint duration; every value is a UInt32 read through an out
 * getter, alongside a Features property.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    public interface ILowRealImpedanceCurrent
    {
        VFP.Devices.EnabledFeatures Features { get; }

        int SetLowRIgnitionRealMinThreshold(UInt32 threshold);
        int GetLowRIgnitionRealMinThreshold(out UInt32 threshold);
        int SetLowRIgnitionHighPowerSetpoint(UInt32 setpoint);
        int GetLowRIgnitionHighPowerSetpoint(out UInt32 setpoint);
        int SetLowRIgnitionRealMonitoringDuration(UInt32 duration);
        int GetLowRIgnitionRealMonitoringDuration(out UInt32 duration);
        int SetLowRIgnitionHighPowerSetpointDuration(UInt32 duration);
        int GetLowRIgnitionHighPowerSetpointDuration(out UInt32 duration);
        int SetLowRIgnitionHighCurrentSetpointDuration(UInt32 duration);
        int GetLowRIgnitionHighCurrentSetpointDuration(out UInt32 duration);
    }
}
