/*
 * Reads air flow as a float through a ref parameter.
 */
namespace VFP.Forms.Technical.Fan
{
    public interface IFanAirFlow
    {
        int GetAirFlow(ref float airFlow);
    }
}
