/*
 * Sets and reads a ushort pulse-state frequency tracking mode, which is read back through ref.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IPulseStateFrequencyTracking
	{
		int SetPulseStateFrequencyTracking(ushort mode);
		int GetPulseStateFrequencyTracking(ref ushort mode);
	}
}
