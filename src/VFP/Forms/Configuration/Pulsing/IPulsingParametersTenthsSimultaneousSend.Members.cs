/*
 * Stands alone rather than deriving from IPulsingParameters. It covers tenths frequency and duty
 * cycle, explicit-enable mode, the enabled flag and a combined frequency/duty setter, plus
 * PulseArcMode and its change event.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingParametersTenthsSimultaneousSend
    {
        event EventHandler PulseArcModeChanged;
        UInt16 PulseArcMode { get; }

        int SetPulseFrequencyTenths(UInt32 frequency);
        int GetPulseFrequencyTenths(out UInt32 frequency);
        int SetPulseDutyCycleTenths(UInt16 dutyCycle);
        int GetPulseDutyCycleTenths(out UInt16 dutyCycle);
        int SetPulseExplicitEnableMode(UInt16 mode);
        int GetPulseExplicitEnableMode(out UInt16 mode);
        int SetPulseEnabled(Boolean enabled);
        int GetPulseEnabled(out Boolean enabled);
        int SetPulseFrequencyDutyCycleTenthsCombo(UInt32 frequency, UInt16 duty);
    }
}
