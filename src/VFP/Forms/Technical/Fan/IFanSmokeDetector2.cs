/*
 * Reads two smoke detector values in one call through ref parameters.
 */
namespace VFP.Forms.Technical.Fan
{
    public interface IFanSmokeDetector2
    {
        int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2);
    }
}
