/*
 * Sets and reads the warning thresholds for pulse frequency and duty cycle, both as ushort values.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseWarningErrorThreshold
	{
		int SetPulseFrequencyWarningThreshold(ushort threshold);
		int GetPulseFrequencyWarningThreshold(out ushort threshold);

		int SetPulseDutyCycleWarningThreshold(ushort threshold);
		int GetPulseDutyCycleWarningThreshold(out ushort threshold);
	}
}
