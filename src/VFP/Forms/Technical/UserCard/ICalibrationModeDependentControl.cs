/*
 * Internal contract, since no access modifier is given, for a control that adjusts itself to a
 * ushort calibration mode.
 */
namespace VFP.Forms.Technical.UserCard
{
    interface ICalibrationModeDependentControl
    {
        void AdjustCalibrationMode(ushort mode);
    }
}
