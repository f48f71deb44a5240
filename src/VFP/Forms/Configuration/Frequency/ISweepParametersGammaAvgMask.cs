/*
 * Sets and reads only the gamma average mask mode, as a ushort.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ISweepParametersGammaAvgMask
	{
		int SetGammaAverageMaskMode(ushort mode);
		int GetGammaAverageMaskMode(ref ushort mode);
	}
}
