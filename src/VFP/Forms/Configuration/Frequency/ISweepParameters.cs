/*
 * Groups the sweep auto-frequency mode, the gamma average mask mode and the frequency step
 * direction. The first two match ISweepAutoFrequency and ISweepParametersGammaAvgMask signature
 * for signature.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ISweepParameters
	{
		int SetSweepAutoFrequencyMode(ushort mode);
		int SetGammaAverageMaskMode(ushort mode);
		int SetFrequencyStepDirection(ushort dir);

		int GetSweepAutoFrequencyMode(ref ushort mode);
		int GetGammaAverageMaskMode(ref ushort mode);
		int GetFrequencyStepDirection(ref ushort dir);
	}
}
