/*
 * Exposes two read-only pulse modes, each with its own change event. It also provides
 * int-returning set/get pairs for sync output on/off and sync output mode, with the getters
 * returning values through out parameters.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingOutput
    {
        event EventHandler PulseArcModeChanged;
        event EventHandler PulseMasterSlaveModeChanged;

        UInt16 PulseArcMode { get; }
        UInt16 PulseMasterSlaveMode { get; }

        int SetPulseSyncOutput(UInt16 onOff);
        int GetPulseSyncOutput(out UInt16 onOff);
        int SetPulseSyncOutputMode(UInt16 mode);
        int GetPulseSyncOutputMode(out UInt16 mode);
    }
}
