/*
 * Sets and reads the delay of pulse sync output 0 as a uint.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseSyncOutputDelay1
	{
		int SetPulseSyncOutput0Delay(uint delay);
		int GetPulseSyncOutput0Delay(out uint delay);
	}
}
