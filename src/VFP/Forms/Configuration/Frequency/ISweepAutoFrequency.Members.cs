/*
 * Sets and reads the sweep auto-frequency mode as a ushort, with no state argument.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ISweepAutoFrequency
	{
		int SetSweepAutoFrequencyMode(ushort mode);
		int GetSweepAutoFrequencyMode(ref ushort mode);
	}
}
