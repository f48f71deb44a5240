/*
 * Reads a buck thermistor temperature, picked by byte T, into a ref short.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IBuckThermistor
    {
        int GetBuckThermistorTemperature(byte T, ref short temp);
    }
}
