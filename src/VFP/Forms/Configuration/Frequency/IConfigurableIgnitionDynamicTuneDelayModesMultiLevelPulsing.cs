/*
 * Adds a list of ushort tuning delay modes, each paired with a string, to the per-state
 * configurable ignition contract with tuning delay mode.
 */
using System.Collections.Generic;

namespace VFP.Forms.Configuration.Frequency 
{
    public interface IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing : IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
    {
        List<System.Tuple<ushort, string>> TuningDelayModes { get; }
    }
}
