/*
 * Extends IStatisticsParametersDualPulsingTimeWindow with get/set pairs for acquisition mode and
 * pulsing sample count, read back through ref parameters.
 */
namespace VFP.Forms.Statistics
{
    public interface IStatisticsParametersDualPulsingAcquisitionTimeWindow 
        : IStatisticsParametersDualPulsingTimeWindow
    {
        int SetStatisticsAcquisitionMode(ushort mode);
        int GetStatisticsAcquisitionMode(ref ushort mode);

        int SetStatisticsPulsingSampleCount(ushort count);
        int GetStatisticsPulsingSampleCount(ref ushort count);
    }
}
