/*
 * Holds only the low gamma limit, low VSWR limit and limit mode of ITuningLimits, with identical
 * signatures.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningLimitsAlgorithm5
	{
		int SetGammaLowLimit(ushort limit);
		int GetGammaLowLimit(out ushort limit);

		int SetVSWRLowLimit(ushort limit);
		int GetVSWRLowLimit(out ushort limit);

		int SetTuningLimitMode(ushort mode);
		int GetTuningLimitMode(out ushort mode);
	}
}
