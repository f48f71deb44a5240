/*
 * Adds a signed per-state detune angle carried in tenths, alongside the inherited detune angle
 * methods.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMultiLevelPulsingDetuneTenths : IModelBasedMultiLevelPulsing
	{
		int SetModelBasedDetuneAngleTenths(int state, int angle);
		int GetModelBasedDetuneAngleTenths(int state, ref int angle);
	}
}
