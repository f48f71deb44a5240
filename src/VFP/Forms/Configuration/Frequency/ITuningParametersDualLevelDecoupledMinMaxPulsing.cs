/*
 * Holds per-state tuning parameters in which the start frequency, tune delay and minimum and
 * maximum tuning frequency all take an int state. The timeout values form one global group.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningParametersDualLevelDecoupledMinMaxPulsing
	{
		int SetTuningStartFrequency(int state, uint frequency);
		int GetTuningStartFrequency(int state, ref uint frequency);

		int SetTuneDelay(int state, uint delay);
		int GetTuneDelay(int state, ref uint delay);

		int SetMinimumTuningFrequency(int state, uint freq);
		int GetMinimumTuningFrequency(int state, ref uint freq);

		int SetMaximumTuningFrequency(int state, uint freq);
		int GetMaximumTuningFrequency(int state, ref uint freq);

		/// <summary>
		/// Time, mode and the state 1 and state 0 gamma thresholds are written and read in one
		/// call, so changing one value means passing the others too.
		/// </summary>
		int SetTuningTimeoutValues(uint time, ushort mode, ushort state1GammaThreshold, ushort state0GammaThreshold);
		int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1GammaThreshold, ref ushort state0GammaThreshold);
	}
}
