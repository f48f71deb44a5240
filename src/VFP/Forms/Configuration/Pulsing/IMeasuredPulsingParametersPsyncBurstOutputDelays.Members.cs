/*
 * Adds the measured PSync burst frequency and duty cycle, plus ushort RF output delays for states
 * 1 and 0.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IMeasuredPulsingParametersPsyncBurstOutputDelays : IMeasuredPulsingParameters
	{
		int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle);
		int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay);
	}
}
