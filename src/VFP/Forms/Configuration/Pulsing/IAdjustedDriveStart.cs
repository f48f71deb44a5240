/*
 * Sets and reads the adjusted drive start setting as a 16-bit value.
 */
namespace VFP.Forms.Configuration.Pulsing
{
    public interface IAdjustedDriveStart
    {
        int SetAdjustedDriveStart(ushort mode);
        int GetAdjustedDriveStart(out ushort enabled);
    }
}
