/*
 * Provides sync delay per Int32 state, plus sync input fault timeout and input delay, and all
 * getters take ref. Arc and master/slave modes are read-only, and only the arc mode has a change
 * event.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISyncDelayDualPulsing
    {
        event EventHandler PulseArcModeChanged;
        UInt16 PulseArcMode { get; }
        UInt16 PulseMasterSlaveMode { get; }

        int SetPulseSyncDelay(Int32 state, UInt32 delay);
        int GetPulseSyncDelay(Int32 state, ref UInt32 delay);

        int SetPulseSyncInputFaultTimeout(UInt16 timeout);
        int GetPulseSyncInputFaultTimeout(ref UInt16 timeout);
        int SetPulseSyncInputDelay(UInt32 delay);
        int GetPulseSyncInputDelay(ref UInt32 delay);
    }
}
