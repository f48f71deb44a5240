/*
 * Sets and reads user power, reflected and external feedback limits and a maximum external
 * feedback value. All are ushort and read back through ref arguments.
 */
namespace VFP.Forms.Configuration.Limits
{
	public interface IPowerLimits
	{
		int SetUserPowerLimit(ushort limit);
		int GetUserPowerLimit(ref ushort limit);

		int SetUserReflectedLimit(ushort limit);
		int GetUserReflectedLimit(ref ushort limit);

		int SetUserExternalFeedbackLimit(ushort limit);
		int GetUserExternalFeedbackLimit(ref ushort limit);

		int SetMaxExternalFeedbackValue(ushort value);
		int GetMaxExternalFeedbackValue(ref ushort value);
	}
}
