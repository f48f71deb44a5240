/*
 * Reads the actual measurement delay for an int state into an out ushort.
 */
namespace VFP.Forms.Technical.Measurement
{
    public interface IActualMeasurementDelay
    {
        int GetActualMeasurementDelay(int state, out ushort delay);
    }
}
