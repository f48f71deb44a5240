/*
 * Resets the performance monitor statistics or reads them into a ref uint array.
 */
namespace VFP.Forms.Technical.PerformanceMonitor
{
    public interface IPerformanceMonitorStatistics
    {
        int ResetPerformanceMonitorStatistics();
        int GetPerformanceMonitorStatistics(ref uint[] statistics);
    }
}
