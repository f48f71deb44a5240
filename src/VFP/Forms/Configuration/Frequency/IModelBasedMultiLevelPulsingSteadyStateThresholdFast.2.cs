/*
 * Adds a fast mode that takes no state argument. Its getter uses out, so every implementation must
 * assign the mode before returning.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMultiLevelPulsingSteadyStateThresholdFast : IModelBasedMultiLevelPulsingSteadyStateThreshold
	{
		int SetModelBasedFastMode(uint mode);
		int GetModelBasedFastMode(out uint mode);
	}
}
