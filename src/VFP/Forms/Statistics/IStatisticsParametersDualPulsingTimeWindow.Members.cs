/*
 * Get/set pairs for statistics sampling: sample count, sample rate, pulse frequency/duty sample
 * count, time window, and per-state pulse-mask time with requested and actual readbacks. Every
 * getter writes through a ref ushort.
 */
namespace VFP.Forms.Statistics
{
    /// <summary>
    /// Dual-pulsing Technical interface that includes Forward Power, Amplitude, Delayed Amplitude and Droop Statistics and Time-Window
    /// </summary>
    public interface IStatisticsParametersDualPulsingTimeWindow
    {
        int SetStatisticsSampleCount(ushort count);
        int GetStatisticsSampleCount(ref ushort count);

        int SetStatisticsSampleRate(ushort rate);
        int GetStatisticsSampleRate(ref ushort rate);

        int SetStatisticsPulseFreqDutySampleCount(ushort count);
        int GetStatisticsPulseFreqDutySampleCount(ref ushort count);

        /// <summary>
        /// State comes before time here, unlike the PercentMode interfaces, which put time first.
        /// </summary>
        int SetStatisticsPulseMaskTime(int state, ushort time);
        int GetRequestedStatisticsPulseMaskTime(int state, ref ushort time);
        int GetActualStatisticsPulseMaskTime(int state, ref ushort time);
        int SetStatisticsTimeWindow(ushort window);
        int GetStatisticsTimeWindow(ref ushort window);
    }
}
