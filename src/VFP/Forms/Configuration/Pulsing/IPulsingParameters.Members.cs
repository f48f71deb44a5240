/*
 * Provides int-returning set/get pairs for pulse frequency (UInt32), duty cycle, explicit-enable
 * mode and the enabled flag, with getters using out parameters. Beside them sit a read-only
 * PulseArcMode and a PulseArcModeChanged event.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingParameters
    {
        event EventHandler PulseArcModeChanged;
        UInt16 PulseArcMode { get; }

        int SetPulseFrequency( UInt32 frequency );
        int GetPulseFrequency( out UInt32 frequency );
        int SetPulseDutyCycle( UInt16 dutyCycle );
        int GetPulseDutyCycle( out UInt16 dutyCycle );
        int SetPulseExplicitEnableMode(UInt16 mode);
        int GetPulseExplicitEnableMode(out UInt16 mode);
        int SetPulseEnabled(Boolean enabled);
        int GetPulseEnabled(out Boolean enabled);
    }
}
