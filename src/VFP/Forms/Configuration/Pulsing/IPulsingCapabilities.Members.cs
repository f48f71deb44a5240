/*
 * Reads the minimum and maximum pulsing frequency as uint values and the minimum and maximum duty
 * cycle as ushort values.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulsingCapabilities
	{
		int GetMinimumPulsingFrequency(out uint frequency);
		int GetMaximumPulsingFrequency(out uint frequency);
		int GetMinimumDutyCycle(out ushort dutyCycle);
		int GetMaximumDutyCycle(out ushort dutyCycle);
	}
}
