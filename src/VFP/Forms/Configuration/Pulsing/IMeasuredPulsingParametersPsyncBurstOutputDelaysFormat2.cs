/*
 * Has the same burst getter as the non-Format2 contract, but returns the state delays as float.
 * That float version is an overload distinct from the ushort one.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2 : IMeasuredPulsingParameters
	{
		int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle);
		int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay);
	}
}
