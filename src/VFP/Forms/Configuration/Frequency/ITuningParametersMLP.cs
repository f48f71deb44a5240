/*
 * Holds per-state tuning parameters for multi-level pulsing. Start, minimum and maximum frequency
 * are uint, and the high gamma threshold and tuning step time are ushort. Unlike the dual-level
 * contracts, it has no tune delay or timeout group.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningParametersMLP
	{
		int SetTuningStartFrequency(int state, uint frequency);
		int GetTuningStartFrequency(int state, ref uint frequency);

		int SetMinimumTuningFrequency(int state, uint freq);
		int GetMinimumTuningFrequency(int state, ref uint freq);

		int SetMaximumTuningFrequency(int state, uint freq);
		int GetMaximumTuningFrequency(int state, ref uint freq);

		int SetGammaThresholdHigh(int state, ushort threshold);
		int GetGammaThresholdHigh(int state, ref ushort threshold);

		int SetTuningStepTime(int state, ushort time);
		int GetTuningStepTime(int state, ref ushort time);
	}
}
