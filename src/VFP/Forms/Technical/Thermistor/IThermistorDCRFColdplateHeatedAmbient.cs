/*
 * Reads five temperatures (coldplate, DC coldplate, RF coldplate, ambient and heated thermistors),
 * each into a ref short with no selector argument.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IThermistorDCRFColdplateHeatedAmbient
    {
        int GetColdplateTemperature(ref short coldplateTemp);
        int GetDCColdplateThermistorTemperature(ref short temperature);
        int GetRFColdplateThermistorTemperature(ref short temperature);
        int GetAmbientThermistorTemperature(ref short temperature);
        int GetHeatedThermistorTemperature(ref short temperature);
    }
}
