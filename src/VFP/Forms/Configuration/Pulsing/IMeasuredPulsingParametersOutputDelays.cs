/*
 * Adds the measured RF output delays for states 1 and 0 as ushort values.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IMeasuredPulsingParametersOutputDelays : IMeasuredPulsingParameters
	{
		int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay);
	}
}
