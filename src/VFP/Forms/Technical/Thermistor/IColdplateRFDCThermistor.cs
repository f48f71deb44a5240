/*
 * Reads coldplate, 2MHz RF, 13MHz RF and DC thermistor temperatures, each into a ref short.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IColdplateRFDCThermistor
    {
        int GetColdplateTemperature(ref short coldplateTemp);
        int Get2MHzRFThermistorTemperature(ref short temp);
        int Get13MHzRFThermistorTemperature(ref short temp);
        int GetDCThermistorTemperature(ref short temp);
    }
}
