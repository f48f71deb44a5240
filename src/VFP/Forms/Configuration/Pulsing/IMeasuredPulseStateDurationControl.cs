/*
 * Reads the measured duration of a given int state as a uint.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IMeasuredPulseStateDurationControl
	{
		int GetMeasuredPulseStateDuration(int state, out uint duration);
	}
}
