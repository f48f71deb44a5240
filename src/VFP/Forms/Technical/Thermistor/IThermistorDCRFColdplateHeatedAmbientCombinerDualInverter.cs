/*
 * Inherits the combiner set and adds Inv2 reads for DC coldplate, RF coldplate, ambient and heated
 * thermistors; coldplate and combiner have no Inv2 form.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter : IThermistorDCRFColdplateHeatedAmbientCombiner
    {
        int GetDCColdplateInv2ThermistorTemperature(ref short temperature);
        int GetRFColdplateInv2ThermistorTemperature(ref short temperature);
        int GetAmbientInv2ThermistorTemperature(ref short temperature);
        int GetHeatedInv2ThermistorTemperature(ref short temperature);
    }
}
