/*
 * Adds a second-state gamma threshold and an initial gamma threshold timer to the multi-level
 * pulsing contract. Both are unsigned and keyed by state.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMultiLevelPulsingSecondState : IModelBasedMultiLevelPulsing
	{
		int SetModelBasedSecondStateGammaThreshold(int state, uint threshold);
		int GetModelBasedSecondStateGammaThreshold(int state, ref uint threshold);

		int SetModelBasedInitialGammaThresholdTimer(int state, uint timeout);
		int GetModelBasedInitialGammaThresholdTimer(int state, ref uint timeout);
	}
}
