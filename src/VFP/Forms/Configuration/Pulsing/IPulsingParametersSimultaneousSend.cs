/*
 * Extends IPulsingParameters with one call that sets frequency and duty cycle together.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingParametersSimultaneousSend : IPulsingParameters
    {
        int SetPulseFrequencyDutyCycleCombo(UInt32 frequency, UInt16 dutyCycle);
    }
}
