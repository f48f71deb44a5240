/*
 * Fills a caller-supplied byte buffer, passed by ref, with pulse-synchronized statistics data and
 * returns a status.
 */
namespace VFP.Forms.Statistics
{
    public interface IStatisticsDisplayPulseSync
    {
        int GetPulseSynchronizedStatisticsData(ref byte[] data);
    }
}
