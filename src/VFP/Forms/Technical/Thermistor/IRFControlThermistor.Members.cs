/*
 * Reads an RF control thermistor temperature, picked by byte T, into a ref short.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IRFControlThermistor
    {
        int GetRFControlThermistorTemperature(byte T, ref short temp);
    }
}
