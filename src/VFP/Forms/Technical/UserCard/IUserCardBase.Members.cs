/*
 * Sets or reads the user card calibration mode as a ushort.
 */
namespace VFP.Forms.Technical.UserCard
{
    public interface IUserCardBase
    {
        int SetCalibrationMode(ushort mode);
        int GetCalibrationMode(ref ushort mode);
    }
}
