/*
 * Get/set pair for a CEX output phase calibration value, addressed by destination or source.
 */
namespace VFP.Forms.Technical.CEX
{
    public interface IOutputPhaseCalibrationValue
    {
        int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value);
        int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value);
    }
}
