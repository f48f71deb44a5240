/*
 * Get/set pair for a CEX phase offset calibration, addressed by destination or source.
 */
namespace VFP.Forms.Technical.CEX
{
    public interface IPhaseOffsetCalibration
    {
        int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset);
        int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset);
    }
}
