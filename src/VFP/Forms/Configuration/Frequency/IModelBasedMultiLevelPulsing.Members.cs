/*
 * Sets and reads per-state values for model-based multi-level pulsing: a tuning mode, angles, a
 * loop coefficient, gamma thresholds and a gamma reference point. Getters return each value
 * through a ref argument.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMultiLevelPulsing
	{
		int SetModelBasedTuningMode(int state, uint mode);
		int GetModelBasedTuningMode(int state, ref uint mode);

		/// <summary>
		/// Reference angle, loop coefficient, detune angle and gamma reference point match
		/// IModelBasedMLP signature for signature, so a class implementing both satisfies each pair
		/// with one method.
		/// </summary>
		int SetModelBasedReferenceAngle(int state, uint angle);
		int GetModelBasedReferenceAngle(int state, ref uint angle);

		int SetModelBasedLoopCoefficient(int state, uint coefficient);
		int GetModelBasedLoopCoefficient(int state, ref uint coefficient);

		/// <summary>
		/// Detune angle is the only signed value in this interface, so it can carry negative
		/// angles.
		/// </summary>
		int SetModelBasedDetuneAngle(int state, int angle);
		int GetModelBasedDetuneAngle(int state, ref int angle);

		int SetModelBasedInitialGammaThreshold(int state, uint threshold);
		int GetModelBasedInitialGammaThreshold(int state, ref uint threshold);

		int SetGammaReferencePoint(int state, uint point);
		int GetGammaReferencePoint(int state, ref uint point);
	}
}
