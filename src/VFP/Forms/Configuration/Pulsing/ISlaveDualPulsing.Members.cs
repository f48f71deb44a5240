/*
 * Provides slave max on-time per Int32 state and a single slave duty cycle, both with ref getters.
 * It also exposes master/slave and arc modes, each with a change event.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISlaveDualPulsing
    {
        event EventHandler PulseArcModeChanged;
        event EventHandler PulseMasterSlaveModeChanged;
        UInt16 PulseMasterSlaveMode { get; }
        UInt16 PulseArcMode { get; }

        int SetSlaveMaxOnTime(Int32 state, UInt32 time);
        int GetSlaveMaxOnTime(Int32 state, ref UInt32 time);

        int SetPulseSlaveDutyCycle(UInt32 duty);
        int GetPulseSlaveDutyCycle(ref UInt32 duty);
    }
}
