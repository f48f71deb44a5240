/*
 * Per-state form of the sweep auto-frequency mode, keyed by an int state.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ISweepAutoFrequencyMLP
	{
		int SetSweepAutoFrequencyMode(int state, ushort mode);
		int GetSweepAutoFrequencyMode(int state, ref ushort mode);
	}
}
