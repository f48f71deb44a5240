/*
 * Provides frequency (UInt32) and duty cycle (UInt16) set/get pairs with out getters, plus a
 * read-only PulseArcMode and its change event.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingParametersMinimal
    {
        event EventHandler PulseArcModeChanged;
        UInt16 PulseArcMode { get; }

        int SetPulseFrequency( UInt32 frequency );
        int GetPulseFrequency( out UInt32 frequency );
        int SetPulseDutyCycle( UInt16 dutyCycle );
        int GetPulseDutyCycle( out UInt16 dutyCycle );
    }
}
