/*
 * Adds tenths duty set/get and a combined frequency-plus-tenths-duty setter. Naming
 * IPulsingParameters again adds no members, because IPulsingParametersSimultaneousSend already
 * inherits it.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingParametersSimultaneousSendTenthsDuty : IPulsingParametersSimultaneousSend, IPulsingParameters
    {
        int SetPulseDutyCycleTenths(UInt16 dutyCycle);
        int GetPulseDutyCycleTenths(out UInt16 dutyCycle);
        int SetPulseFrequencyDutyCycleTenthsCombo(UInt32 frequency, UInt16 duty);
    }
}
