/*
 * Provides a single sync input delay with a ref getter, plus read-only arc and master/slave modes.
 * Only the arc mode has a change event.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISyncDelaySinglePulsing
    {
        event EventHandler PulseArcModeChanged;
        UInt16 PulseArcMode { get; }
        UInt16 PulseMasterSlaveMode { get; }

        int SetPulseSyncInputDelay(UInt32 delay);
        int GetPulseSyncInputDelay(ref UInt32 delay);
    }
}
