/*
 * Reads the actual measurement delay time into a ref uint.
 */
namespace VFP.Forms.Technical.Pulsing
{
    public interface IMeasurementDelayTime
    {
        int GetActualMeasurementDelayTime(ref uint delay);
    }
}
