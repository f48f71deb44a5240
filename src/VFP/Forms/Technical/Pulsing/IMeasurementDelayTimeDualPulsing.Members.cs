/*
 * Dual-pulsing form of the measurement delay time read, selected by an int state.
 */
namespace VFP.Forms.Technical.Pulsing
{
    public interface IMeasurementDelayTimeDualPulsing
    {
        int GetActualMeasurementDelayTime(int state, ref uint delay);
    }
}
