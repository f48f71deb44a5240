/*
 * Reads coldplate, water-in and water-out thermistor temperatures, each into a ref short.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IColdplateWaterThermistor
    {
        int GetColdplateTemperature(ref short coldplateTemp);
        int GetWaterInThermistorTemperature(ref short temp);
        int GetWaterOutThermistorTemperature(ref short temp);
    }
}
