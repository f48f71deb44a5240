/*
 * Reads half-bridge master and slave thermistor temperatures, each chosen by a byte.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IHalfBridgeMasterSlave
    {
        int GetHalfBridgeMasterThermistorTemperature(byte master, ref short temp);
        int GetHalfBridgeSlaveThermistorTemperature(byte slave, ref short temp);
    }
}
