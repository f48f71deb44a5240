/*
 * Get/set pairs for the pulse frequency/duty sample count and the statistics time window, read
 * back through ref ushort.
 */
namespace VFP.Forms.Statistics
{
    public interface IStatisticsPulsingSampleTimeWindow
    {
        int SetStatisticsPulseFreqDutySampleCount(ushort count);
        int GetStatisticsPulseFreqDutySampleCount(ref ushort count);

        int SetStatisticsTimeWindow(ushort window);
        int GetStatisticsTimeWindow(ref ushort window);
    }
}
