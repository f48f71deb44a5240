/*
 * Defines gamma thresholds for retuning: a uint retuning threshold, ushort high and low
 * thresholds, a maximum tuning count and, in some variants, a threshold mode. The variants differ
 * in which members take a state argument and are unrelated except for the mode variant at the end.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IGammaThreshold
    {
        int SetRetuningThreshold(uint threshold);
        int GetRetuningThreshold(ref uint threshold);

        int SetGammaThresholdHigh(ushort threshold);
        int GetGammaThresholdHigh(ref ushort threshold);

        int SetGammaThresholdLow(ushort threshold);
        int GetGammaThresholdLow(ref ushort threshold);

        int SetMaxTuningCount(ushort count);
        int GetMaxTuningCount(ref ushort count);

        int SetGammaThresholdMode(ushort mode);
        int GetGammaThresholdMode(ref ushort mode);
    }

    /// <summary>
    /// All four pairs are per state, and there is no threshold mode.
    /// </summary>
    public interface IGammaThresholdMLP
    {
        int SetRetuningThreshold(int state, uint threshold);
        int GetRetuningThreshold(int state, ref uint threshold);

        int SetGammaThresholdHigh(int state, ushort threshold);
        int GetGammaThresholdHigh(int state, ref ushort threshold);

        int SetGammaThresholdLow(int state, ushort threshold);
        int GetGammaThresholdLow(int state, ref ushort threshold);

        int SetMaxTuningCount(int state, ushort count);
        int GetMaxTuningCount(int state, ref ushort count);
    }
    /// <summary>
    /// Thresholds are per state, but both the maximum tuning count and the separate pulsing count
    /// are stateless.
    /// </summary>
    public interface IGammaThresholdMultiLevelPulsing
    {
        int SetRetuningThreshold(int state, uint threshold);
        int GetRetuningThreshold(int state, ref uint threshold);

        int SetGammaThresholdHigh(int state, ushort threshold);
        int GetGammaThresholdHigh(int state, ref ushort threshold);

        int SetGammaThresholdLow(int state, ushort threshold);
        int GetGammaThresholdLow(int state, ref ushort threshold);

        int SetMaxTuningCount(ushort count);
        int GetMaxTuningCount(ref ushort count);

        int SetMaxTuningCountPulsing(ushort count);
        int GetMaxTuningCountPulsing(ref ushort count);
    }

    /// <summary>
    /// Adds the stateless threshold mode pair that IGammaThresholdMLP lacks.
    /// </summary>
    public interface IGammaThresholdModeMultiLevelPulsing : IGammaThresholdMultiLevelPulsing
    {
        int SetGammaThresholdMode(ushort mode);
        int GetGammaThresholdMode(ref ushort mode);
    }
}
