/*
 * Same five temperature reads as IThermistorDCRFColdplateHeatedAmbient, plus a combiner
 * thermistor. It does not inherit that interface, so neither type converts to the other.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IThermistorDCRFColdplateHeatedAmbientCombiner
    {
        int GetColdplateTemperature(ref short coldplateTemp);
        int GetDCColdplateThermistorTemperature(ref short temperature);
        int GetRFColdplateThermistorTemperature(ref short temperature);
        int GetAmbientThermistorTemperature(ref short temperature);
        int GetHeatedThermistorTemperature(ref short temperature);
        int GetCombinerThermistorTemperature(ref short temperature);
    }
}
