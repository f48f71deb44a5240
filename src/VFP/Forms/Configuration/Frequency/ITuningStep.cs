/*
 * Sets and reads the minimum tuning step and the initial fine tuning step as uint values.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningStep
	{
		int SetMinimumTuningStep(uint step);
		int GetMinimumTuningStep(ref uint step);

		int SetInitialFineTuningStep(uint step);
		int GetInitialFineTuningStep(ref uint step);
	}
}
