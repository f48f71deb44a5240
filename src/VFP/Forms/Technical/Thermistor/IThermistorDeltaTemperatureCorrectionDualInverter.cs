/*
 * Inherits the delta temperature get/set and adds an Inv2 pair with the same source, destination
 * and float arguments.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IThermistorDeltaTemperatureCorrectionDualInverter
        : IThermistorDeltaTemperature
    {
        int GetInv2ThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature);
        int SetInv2ThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature);
    }
}
