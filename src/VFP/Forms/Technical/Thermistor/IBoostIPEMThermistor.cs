/*
 * Reads a boost thermistor temperature, selected by byte T, into a ref short.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IBoostIPEMThermistor
    {
        int GetBoostThermistorTemperature(byte T, ref short temp);
    }
}
