/*
 * Get/set pair for the pulse-synchronized averaging max time as a ushort.
 */
namespace VFP.Forms.Statistics
{
    public interface IStatisticsPulseSyncAveragingMaxTime
    {
        int SetPulseSynchronizedAveragingMaxTime(ushort count);
        int GetPulseSynchronizedAveragingMaxTime(ref ushort count);
    }
}
