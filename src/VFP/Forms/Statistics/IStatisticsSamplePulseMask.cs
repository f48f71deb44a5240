/*
 * Adds a pulse-mask time setter, with separate requested and actual readbacks, to
 * IStatisticsSampleParams.
 */
namespace VFP.Forms.Statistics
{
    public interface IStatisticsSamplePulseMask : IStatisticsSampleParams
    {
        int SetStatisticsPulseMaskTime(ushort time);
        int GetRequestedStatisticsPulseMaskTime(ref ushort time);
        int GetActualStatisticsPulseMaskTime(ref ushort time);
    }
}
