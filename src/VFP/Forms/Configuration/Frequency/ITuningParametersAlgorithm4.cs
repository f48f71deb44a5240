/*
 * Sets and reads a frequency change rate and a loop gain as ushort. It also handles a forward
 * power search limit as uint. All are read through out.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningParametersAlgorithm4
	{
		int SetFrequencyChangeRate(ushort rate);
		int GetFrequencyChangeRate(out ushort rate);

		int SetForwardPowerSearchLimit(uint limit);
		int GetForwardPowerSearchLimit(out uint gain);

		int SetLoopGain(ushort gain);
		int GetLoopGain(out ushort gain);
	}
}
