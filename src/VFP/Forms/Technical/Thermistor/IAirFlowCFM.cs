/*
 * Reads air flow as a float for the inverter given by a ushort.
 */
namespace VFP.Forms.Technical.Thermistor
{
    public interface IAirFlowCFM
    {
        int GetAirFlow(ushort Inverter, ref float AirFlow);
    }
}
