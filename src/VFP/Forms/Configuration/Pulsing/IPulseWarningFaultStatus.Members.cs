/*
 * Reads all pulse measurement errors, warnings and faults in one call, including a high power
 * fault byte.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseWarningFaultStatus
	{
		int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError,
			out byte freqWarning, out byte dutyWarning,
			out byte freqFault, out byte dutyFault,
			out byte hiPowerFault);
	}
}
