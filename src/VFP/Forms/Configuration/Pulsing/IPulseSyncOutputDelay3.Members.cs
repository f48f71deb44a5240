/*
 * Adds uint delays for pulse sync outputs 1 and 2; the output 0 delay is inherited.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseSyncOutputDelay3 : IPulseSyncOutputDelay1
	{
		int SetPulseSyncOutput1Delay(uint delay);
		int GetPulseSyncOutput1Delay(out uint delay);

		int SetPulseSyncOutput2Delay(uint delay);
		int GetPulseSyncOutput2Delay(out uint delay);
	}
}
