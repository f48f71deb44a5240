/*
 * Sets and reads global uint tuning values: start frequency, tune delay, the minimum and maximum
 * tuning frequency, and the tuning timeout. Getters take ref, so callers pass an assigned
 * variable.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningParameters
	{
		int SetTuningStartFrequency(uint frequency);
		int GetTuningStartFrequency(ref uint frequency);

		int SetTuneDelay(uint delay);
		int GetTuneDelay(ref uint delay);

		int SetMinimumTuningFrequency(uint freq);
		int GetMinimumTuningFrequency(ref uint freq);

		int SetMaximumTuningFrequency(uint freq);
		int GetMaximumTuningFrequency(ref uint freq);

		int GetTuningTimeoutValue(ref uint timeout);
		int SetTuningTimeoutValue(uint timeout);
	}
}
