/*
 * Sets and reads per-state phase angle limits at two levels, fault and warning. Each level has a
 * threshold and a timeout. All values are unsigned and returned through ref arguments.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface IModelBasedPhaseAngleThreshold
	{
		int SetModelBasedPhaseAngleFaultThreshold(int state, uint threshold);
		int GetModelBasedPhaseAngleFaultThreshold(int state, ref uint threshold);

		int SetModelBasedPhaseAngleFaultTimeout(int state, uint timeout);
		int GetModelBasedPhaseAngleFaultTimeout(int state, ref uint timeout);

		int SetModelBasedPhaseAngleWarningThreshold(int state, uint threshold);
		int GetModelBasedPhaseAngleWarningThreshold(int state, ref uint threshold);

		int SetModelBasedPhaseAngleWarningTimeout(int state, uint timeout);
		int GetModelBasedPhaseAngleWarningTimeout(int state, ref uint timeout);
	}
}
