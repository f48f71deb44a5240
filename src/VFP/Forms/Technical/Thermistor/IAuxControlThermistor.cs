/*
 * Reads the aux thermistor temperature into a ref short.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IAuxControlThermistor
    {
        int GetAuxThermistorTemperature(ref short temperature);
    }
}
