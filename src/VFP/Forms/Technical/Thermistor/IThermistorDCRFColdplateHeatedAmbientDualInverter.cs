/*
 * Inherits IThermistorDCRFColdplateHeatedAmbient and adds the same four Inv2 reads as the combiner
 * variant, without a combiner reading.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IThermistorDCRFColdplateHeatedAmbientDualInverter : IThermistorDCRFColdplateHeatedAmbient
    {
        int GetDCColdplateInv2ThermistorTemperature(ref short temperature);
        int GetRFColdplateInv2ThermistorTemperature(ref short temperature);
        int GetAmbientInv2ThermistorTemperature(ref short temperature);
        int GetHeatedInv2ThermistorTemperature(ref short temperature);

    }
}
