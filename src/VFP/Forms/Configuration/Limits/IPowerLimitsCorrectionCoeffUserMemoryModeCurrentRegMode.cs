/*
 * Adds a uint maximum current output limit. IPowerLimitsCorrectionCoeff and IPowerLimits already
 * come through IPowerLimitsCorrectionCoeffUserMemoryMode, so listing them adds no members.
 */
namespace VFP.Forms.Configuration.Limits
{
	public interface IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode : IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits
	{
		int SetMaximumCurrentOutputLimit(uint limit);
		int GetMaximumCurrentOutputLimit(ref uint limit);
	}
}
