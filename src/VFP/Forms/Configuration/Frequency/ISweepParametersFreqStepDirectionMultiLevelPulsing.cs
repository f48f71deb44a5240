/*
 * Sets and reads a per-state frequency step direction as a ushort keyed by an int state.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ISweepParametersFreqStepDirectionMultiLevelPulsing
	{
		int SetFrequencyStepDirection(int state, ushort dir);
		int GetFrequencyStepDirection(int state, ref ushort dir);
	}
}
