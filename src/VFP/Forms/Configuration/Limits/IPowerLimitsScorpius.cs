/*
 * Declares the user power limit, limit memory mode, maximum current output limit and ignition
 * overcurrent duration with the Limits chain's signatures. It stands alone, without the reflected
 * or external feedback members.
 */
namespace VFP.Forms.Configuration.Limits
{
	public interface IPowerLimitsScorpius
	{
		int SetUserPowerLimit(ushort limit);
		int GetUserPowerLimit(ref ushort limit);

		int SetUserLimitMemoryMode(ushort mode);
		int GetUserLimitMemoryMode(ref ushort mode);

		int SetMaximumCurrentOutputLimit(uint limit);
		int GetMaximumCurrentOutputLimit(ref uint limit);

		int SetUserIgnitionOvercurrentDuration(uint duration);
		int GetUserIgnitionOvercurrentDuration(ref uint duration);
	}
}
