/*
 * Get/set pairs for the statistics sample count and sample rate; the getters write into ref ushort
 * parameters.
 */
namespace VFP.Forms.Statistics
{
    public interface IStatisticsSampleParams
    {
        int SetStatisticsSampleCount(ushort count);
        int GetStatisticsSampleCount(ref ushort count);

        int SetStatisticsSampleRate(ushort rate);
        int GetStatisticsSampleRate(ref ushort rate);
    }
}
