/*
 * Sets and reads the pulse-state frequency tracking mode and lists the selectable modes as value
 * and label pairs.
 */
using System;

namespace VFP.Forms.Configuration.Frequency
{
    public interface IPulseStateFrequencyTracking
    {
        int SetPulseStateFrequencyTracking(ushort mode);
        int GetPulseStateFrequencyTracking(ref ushort mode);

        Tuple<ushort, string>[] PulseStateFrequencyTrackingModes { get; }
    }
}
