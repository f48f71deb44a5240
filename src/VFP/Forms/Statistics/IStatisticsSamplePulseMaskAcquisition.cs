/*
 * Adds get/set pairs for pulsing sample count and acquisition mode to the pulse-mask parameters;
 * IStatisticsSampleParams already comes in through IStatisticsSamplePulseMask.
 */
namespace VFP.Forms.Statistics
{
    public interface IStatisticsSamplePulseMaskAcquisition : IStatisticsSamplePulseMask, IStatisticsSampleParams
    {
        int SetStatisticsPulsingSampleCount(ushort count);
        int GetStatisticsPulsingSampleCount(ref ushort count);

        int SetStatisticsAcquisitionMode(ushort mode);
        int GetStatisticsAcquisitionMode(ref ushort mode);
    }
}
