/*
 * Sets and reads the expected PSync input frequency and duty cycle for both the plain and the
 * burst signal. Frequencies are uint and duty cycles are ushort, all read through out.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPSyncExpectedParameters
	{
		int SetExpectedPsyncInFrequency(uint freq);
		int GetExpectedPsyncInFrequency(out uint freq);

		int SetExpectedPsyncInBurstFrequency(uint freq);
		int GetExpectedPsyncInBurstFrequency(out uint freq);

		int SetExpectedPsyncInDutyCycle(ushort dutyCycle);
		int GetExpectedPsyncInDutyCycle(out ushort dutyCycle);

		int SetExpectedPsyncInBurstDutyCycle(ushort dutyCycle);
		int GetExpectedPsyncInBurstDutyCycle(out ushort dutyCycle);
	}
}
