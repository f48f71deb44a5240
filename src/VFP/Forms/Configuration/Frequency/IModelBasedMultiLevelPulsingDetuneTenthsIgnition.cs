/*
 * Extends the tenths detune contract with per-state ignition values. These are a signed detune
 * angle and an unsigned duration, each with a setter and a ref getter.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMultiLevelPulsingDetuneTenthsIgnition : IModelBasedMultiLevelPulsingDetuneTenths
	{
		int SetModelBasedIgnitionDetuneAngle(int state, int angle);
		int GetModelBasedIgnitionDetuneAngle(int state, ref int angle);

		int SetModelBasedIgnitionDuration(int state, uint duration);
		int GetModelBasedIgnitionDuration(int state, ref uint duration);
	}
}
