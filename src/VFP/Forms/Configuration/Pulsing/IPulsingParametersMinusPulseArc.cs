/*
 * Has the same frequency, duty cycle, explicit-enable mode and enabled pairs as
 * IPulsingParameters, but no PulseArcMode or change event. Implementers therefore need not provide
 * any arc-mode notification.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingParametersMinusPulseArc
    {
        int SetPulseFrequency(UInt32 frequency);
        int GetPulseFrequency(out UInt32 frequency);
        int SetPulseDutyCycle(UInt16 dutyCycle);
        int GetPulseDutyCycle(out UInt16 dutyCycle);
        int SetPulseExplicitEnableMode(UInt16 mode);
        int GetPulseExplicitEnableMode(out UInt16 mode);
        int SetPulseEnabled(Boolean enabled);
        int GetPulseEnabled(out Boolean enabled);
    }
}
