/*
 * Adds burst frequency and burst duty cycle warning thresholds alongside the inherited non-burst
 * pair.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseWarningErrorThresholdPSyncBurst : IPulseWarningErrorThreshold
	{
		int SetPulseFrequencyBurstWarningThreshold(ushort threshold);
		int GetPulseFrequencyBurstWarningThreshold(out ushort threshold);

		int SetPulseDutyCycleBurstWarningThreshold(ushort threshold);
		int GetPulseDutyCycleBurstWarningThreshold(out ushort threshold);
	}
}
