/*
 * Works like ISlaveDualPulsing but holds one slave max on-time instead of one per state. Getters
 * take ref, so callers must initialise their arguments before calling.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISlaveSinglePulsing
    {
        event EventHandler PulseArcModeChanged;
        event EventHandler PulseMasterSlaveModeChanged;
        UInt16 PulseMasterSlaveMode { get; }
        UInt16 PulseArcMode { get; }

        int SetSlaveMaxOnTime( UInt32 time );
        int GetSlaveMaxOnTime( ref UInt32 time );

        int SetPulseSlaveDutyCycle( UInt32 duty );
        int GetPulseSlaveDutyCycle( ref UInt32 duty );
    }
}
