/*
 * Sets and reads the adjusted drive start setting as a ushort through out.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IAdjustedDriveStart
	{
		int SetAdjustedDriveStart(ushort enabled);
		int GetAdjustedDriveStart(out ushort enabled);
	}
}
