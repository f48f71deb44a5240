/*
 * Writes ramp time, overshoot and settling time together in one per-state call. Separate getters
 * read the set ramp, the actual ramp and the two float values.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPowerEdgeParametersMLP
	{
		int SetPowerEdgeParameters(int state, ushort rampTime, float overShoot, float settlingTime);
		int GetPowerEdgeRampTime(int state, out ushort rampTime);
		int GetActualPowerEdgeRampTime(int state, out ushort rampTime);
		int GetPowerEdgeStreamingParameters(int state, out float overShoot, out float settlingTime);
	}
}
