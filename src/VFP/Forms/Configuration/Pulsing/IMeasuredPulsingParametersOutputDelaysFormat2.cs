/*
 * Declares the same ushort state delay getter as IMeasuredPulsingParametersOutputDelays, so one
 * method can serve both.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IMeasuredPulsingParametersOutputDelaysFormat2 : IMeasuredPulsingParameters
	{
		int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay);
	}
}
