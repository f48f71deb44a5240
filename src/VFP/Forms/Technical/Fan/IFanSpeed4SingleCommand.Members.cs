/*
 * Reads tach counts or RPM for four fans in one call, each through a ref ushort.
 */
namespace VFP.Forms.Technical.Fan
{
    public interface IFanSpeed4SingleCommand
    {
        int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4);
        int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4);
    }
}
