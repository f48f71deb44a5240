/*
 * Sets and reads model-based tuning values, each keyed by an int state. Getters write through ref,
 * so the caller must assign the variable before the call. Detune angle is a signed int and the
 * other three values are uint.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMLP
	{
		int SetModelBasedReferenceAngle(int state, uint angle);
		int GetModelBasedReferenceAngle(int state, ref uint angle);

		int SetModelBasedLoopCoefficient(int state, uint coefficient);
		int GetModelBasedLoopCoefficient(int state, ref uint coefficient);

		int SetModelBasedDetuneAngle(int state, int angle);
		int GetModelBasedDetuneAngle(int state, ref int angle);

		int SetGammaReferencePoint(int state, uint point);
		int GetGammaReferencePoint(int state, ref uint point);
	}
}
