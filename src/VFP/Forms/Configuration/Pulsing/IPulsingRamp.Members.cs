/*
 * Provides ramp time set/get plus PulseArcMode and its event. The getter takes ref, so callers
 * must initialise time before the call.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingRamp
    {
        event EventHandler PulseArcModeChanged;
        UInt16 PulseArcMode { get; }

        int SetPulsingRampTime(UInt16 time);
        int GetPulsingRampTime(ref UInt16 time);
    }
}
