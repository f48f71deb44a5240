/*
 * Sets and reads gamma and VSWR high and low limits plus a tuning limit mode, all ushort. Getters
 * use out, so implementations must assign the value before returning.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningLimits
	{
		int SetGammaHighLimit(ushort limit);
		int GetGammaHighLimit(out ushort limit);

		int SetGammaLowLimit(ushort limit);
		int GetGammaLowLimit(out ushort limit);

		int SetVSWRHighLimit(ushort limit);
		int GetVSWRHighLimit(out ushort limit);

		int SetVSWRLowLimit(ushort limit);
		int GetVSWRLowLimit(out ushort limit);

		int SetTuningLimitMode(ushort mode);
		int GetTuningLimitMode(out ushort mode);
	}
}
