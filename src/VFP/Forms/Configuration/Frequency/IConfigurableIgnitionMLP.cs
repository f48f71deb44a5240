/*
 * Defines per-state configurable ignition parameters in two styles: IConfigurableIgnitionMLP sets
 * step direction, detection threshold, step size and start frequency separately, all as ushort,
 * while IConfigurableIgnitionMultiLevelPulsing moves all four in one call with step size and start
 * frequency widened to uint. The tune-delay-mode variant adds one mode pair that takes no state.
 */
using System.Collections.Generic;
using VFP.Devices;

namespace VFP.Forms.Configuration.Frequency
{
    public interface IConfigurableIgnitionMLP
    {
        /// <summary>
        /// Each tuple pairs a ushort mode value with a string.
        /// </summary>
        List<System.Tuple<ushort, string>> TuningDelayModes { get; }
        EnabledFeatures Features { get; }

        int SetConfigurableIgnitionStepDirection(int state, ushort stepDirection);
        int GetConfigurableIgnitionStepDirection(int state, ref ushort stepDirection);
        int SetConfigurableIgnitionDetectionThreshold(int state, ushort detectionThreshold);
        int GetConfigurableIgnitionDetectionThreshold(int state, ref ushort detectionThreshold);
        int SetConfigurableIgnitionStepSize(int state, ushort stepSize);
        int GetConfigurableIgnitionStepSize(int state, ref ushort stepSize);
        int SetConfigurableIgnitionStartFrequency(int state, ushort startFrequency);
        int GetConfigurableIgnitionStartFrequency(int state, ref ushort startFrequency);
    }

    public interface IConfigurableIgnitionMultiLevelPulsing
    {
        EnabledFeatures Features { get; }
        /// <summary>
        /// Both Set and Get take the values in the order stepDirection, detectionThreshold,
        /// stepSize, startFrequency.
        /// </summary>
        int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency);
        int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency);
    }

    public interface IConfigurableIgnitionTuneDelayModeMultiLevelPulsing : IConfigurableIgnitionMultiLevelPulsing
    {
        int SetTuningDelayMode(ushort mode);
        int GetTuningDelayMode(ref ushort mode);
    }
}
