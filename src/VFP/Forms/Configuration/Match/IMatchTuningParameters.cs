/*
 * Sets and reads match tuning values: wait time, retuning threshold, maximum tuning count,
 * ignition detection threshold and optimal frequency tune mode. These are ushort values read
 * through out.
 */
namespace VFP.Forms.Configuration.Match
{
	public interface IMatchTuningParameters
	{
		int SetMatchTuningWaitTime(ushort time);
		int GetMatchTuningWaitTime(out ushort time);

		int SetMatchRetuningThreshold(ushort threshold);
		int GetMatchRetuningThreshold(out ushort threshold);

		int SetMatchMaxTuningCount(ushort count);
		int GetMatchMaxTuningCount(out ushort count);

		int SetMatchIgnitionDetectionThreshold(ushort threhsold);
		int GetMatchIgnitionDetectionThreshold(out ushort threshold);

		int SetMatchOptimalFrequencyTuneMode(ushort mode);
		int GetMatchOptimalFrequencyTuneMode(out ushort mode);

		/// <summary>
		/// Tune delay breaks the pattern as a uint read through ref. It matches ITuningParameters,
		/// so one method can serve both.
		/// </summary>
		int SetTuneDelay(uint delay);
		int GetTuneDelay(ref uint delay);
	}
}
