/*
 * Reads the burst frequency and duty errors, warnings and faults in one call, with no high power
 * fault.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseWarningFaultStatusPsyncBurst
	{
		int GetPulsingMeasurementBurstErrorsAndWarnings(out ushort freqError, out ushort dutyError,
			out byte freqWarning, out byte dutyWarning,
			out byte freqFault, out byte dutyFault);
	}
}
