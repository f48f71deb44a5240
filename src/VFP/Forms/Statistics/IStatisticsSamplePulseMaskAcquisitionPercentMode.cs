/*
 * Adds a pulse-mask mode and a pulse-mask percent to the acquisition parameters; like mask time,
 * the percent has one setter and separate requested and actual getters.
 */
namespace VFP.Forms.Statistics
{
    public interface IStatisticsSamplePulseMaskAcquisitionPercentMode 
        : IStatisticsSamplePulseMaskAcquisition
    {

        int SetStatisticsPulseMaskMode(ushort mode);
        int GetStatisticsPulseMaskMode(ref ushort mode);

        int SetStatisticsPulseMaskPercent(ushort precent);
        int GetRequestedStatisticsPulseMaskPercent(ref ushort precent);
        int GetActualStatisticsPulseMaskPercent(ref ushort precent);
    }

}
