/*
 * Reads boost and boost half-bridge thermistor temperatures, each picked by byte T.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IBoostThermistor
    {
        int GetBoostThermistorTemperature(byte T, ref short temp);
        int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp);
    }
}
