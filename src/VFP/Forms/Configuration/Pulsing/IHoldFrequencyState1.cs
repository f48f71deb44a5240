/*
 * Sets and reads the hold-frequency setting for state 1 as a ushort.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IHoldFrequencyState1
	{
		int SetHoldFrequencyState1(ushort enabled);
		int GetHoldFrequencyState1(out ushort enabled);
	}
}
