/*
 * Holds dual-level tuning parameters. Start frequency and tune delay are set per state, while the
 * minimum and maximum tuning frequency are shared, unlike the decoupled variant.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningParametersDualLevelPulsing
	{
		int SetTuningStartFrequency(int state, uint frequency);
		int GetTuningStartFrequency(int state, ref uint frequency);

		int SetTuneDelay(int state, uint delay);
		int GetTuneDelay(int state, ref uint delay);

		int SetMinimumTuningFrequency(uint freq);
		int GetMinimumTuningFrequency(ref uint freq);

		int SetMaximumTuningFrequency(uint freq);
		int GetMaximumTuningFrequency(ref uint freq);

		/// <summary>
		/// The timeout group travels as one call: a time, a mode, and one gamma threshold each for
		/// states 1 and 0.
		/// </summary>
		int SetTuningTimeoutValues(uint time, ushort mode, ushort state1GammaThreshold, ushort state0GammaThreshold);
		int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1GammaThreshold, ref ushort state0GammaThreshold);
	}
}
