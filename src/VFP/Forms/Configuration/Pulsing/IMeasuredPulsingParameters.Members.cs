/*
 * Reads the measured frequency and duty cycle for the PSync input and for the RF output.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IMeasuredPulsingParameters
	{
		int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle);
		int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle);
	}
}
