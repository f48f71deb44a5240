/*
 * Tops the ignition detune chain with a per-state unsigned phase angle tolerance, which is read
 * back through a ref argument.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle : IModelBasedMultiLevelPulsingDetuneTenthsIgnition
	{
		int SetModelBasedPhaseAngleTolerance(int state, uint tolerance);
		int GetModelBasedPhaseAngleTolerance(int state, ref uint tolerance);
	}
}
