/*
 * Holds only the user power limit and reflected limit pairs of IPowerLimits, without inheriting
 * from it.
 */
namespace VFP.Forms.Configuration.Limits
{
	public interface IPowerLimitsMinusExternal
	{
		int SetUserPowerLimit(ushort limit);
		int GetUserPowerLimit(ref ushort limit);

		int SetUserReflectedLimit(ushort limit);
		int GetUserReflectedLimit(ref ushort limit);
	}
}
