/*
 * Extends IModelBasedMLP with a per-state direction threshold and direction frequency, both uint.
 * Implementers must also supply all eight inherited methods.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedMLPDirection : IModelBasedMLP
	{
		int SetModelBasedDirectionThreshold(int state, uint threshold);
		int GetModelBasedDirectionThreshold(int state, ref uint threshold);

		int SetModelBasedDirectionFrequency(int state, uint frequency);
		int GetModelBasedDirectionFrequency(int state, ref uint frequency);
	}
}
