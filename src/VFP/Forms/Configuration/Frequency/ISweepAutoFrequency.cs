/*
 * Sets and reads the sweep auto-frequency mode and lists selectable modes as value and label
 * pairs.
 */
using System;

namespace VFP.Forms.Configuration.Frequency
{
    public interface ISweepAutoFrequency
    {
        int SetSweepAutoFrequencyMode(ushort mode);
        int GetSweepAutoFrequencyMode(ref ushort mode);

        Tuple<ushort, string>[] SweepAutoFrequencyModes { get; }
    }
}
