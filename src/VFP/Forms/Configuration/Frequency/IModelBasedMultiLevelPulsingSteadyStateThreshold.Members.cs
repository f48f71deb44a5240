/*
 * Adds a per-state steady-state gamma threshold and its timeout to IModelBasedMultiLevelPulsing.
 * Getters write through ref, so the caller's variable must be assigned first.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMultiLevelPulsingSteadyStateThreshold : IModelBasedMultiLevelPulsing
	{
		int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold);
		int GetModelBasedSteadyStateGammaThreshold(int state, ref uint threshold);

		int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout);
		int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref uint timeout);
	}
}
