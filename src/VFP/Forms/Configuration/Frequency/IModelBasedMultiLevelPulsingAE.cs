/*
 * Gives per-state access to a gamma reference split into signed real and imaginary int parts, each
 * set and read on its own.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMultiLevelPulsingAE
	{
		int SetGammaReferenceReal(int state, int reference);
		int GetGammaReferenceReal(int state, ref int reference);

		int SetGammaReferenceImaginary(int state, int reference);
		int GetGammaReferenceImaginary(int state, ref int reference);
	}
}
