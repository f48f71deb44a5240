/*
 * Adds a uint user ignition overcurrent duration on top of the current limit chain, read back
 * through ref.
 */
namespace VFP.Forms.Configuration.Limits
{
	public interface IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent : IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode
	{
		int SetUserIgnitionOvercurrentDuration(uint duration);
		int GetUserIgnitionOvercurrentDuration(ref uint duration);
	}
}
