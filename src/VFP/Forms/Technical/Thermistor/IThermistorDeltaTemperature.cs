/*
 * Gets a float thermistor delta temperature from a ushort source and sets one at a destination.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IThermistorDeltaTemperature
    {
        int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature);
        int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature);
    }
}
