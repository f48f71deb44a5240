/*
 * Sets and reads the pulsing modulation frequency as a uint and the duty cycle as a ushort.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseModulation
	{
		int SetPulsingModulationFrequency(uint frequency);
		int GetPulsingModulationFrequency(out uint frequency);

		int SetPulsingModulationDutyCycle(ushort dutyCycle);
		int GetPulsingModulationDutyCycle(out ushort dutyCycle);
	}
}
