/*
 * Reads the ambient thermistor temperature into a ref short.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IAmbientControlThermistor
    {
        int GetAmbientThermistorTemperature(ref short temperature);
    }
}
