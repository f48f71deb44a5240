/*
 * Holds the same sweep group as ISweepParameters, except that frequency step direction takes an
 * int state. The two mode pairs stay global, with no state argument.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ISweepParametersMultiLevelPulsing
	{
		int SetSweepAutoFrequencyMode(ushort mode);
		int SetGammaAverageMaskMode(ushort mode);
		int SetFrequencyStepDirection(int state, ushort dir);

		int GetSweepAutoFrequencyMode(ref ushort mode);
		int GetGammaAverageMaskMode(ref ushort mode);
		int GetFrequencyStepDirection(int state, ref ushort dir);
	}
}
