/*
 * Sets and reads the PSync input frequency multiplier, the global on time and its multiplier, and
 * the off-state duty cycle. All are ushort values read through out.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPSyncInMultiplier
	{
		int SetPSyncInFrequencyMultiplier(ushort multiplier);
		int GetPSyncInFrequencyMultiplier(out ushort multiplier);

		int SetPSyncInGlobalOnTime(ushort dutyCycle);
		int GetPSyncInGlobalOnTime(out ushort dutyCycle);

		int SetPSyncInGlobalOnTimeMultiplier(ushort multiplier);
		int GetPSyncInGlobalOnTimeMultiplier(out ushort multiplier);

		int SetPSyncInOffStateDutyCycle(ushort dutyCycle);
		int GetPSyncInOffStateDutyCycle(out ushort dutyCycle);
	}
}
