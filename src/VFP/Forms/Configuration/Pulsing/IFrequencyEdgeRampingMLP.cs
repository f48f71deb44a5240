/*
 * Sets a per-state frequency edge ramp time and has separate getters for the set value and the
 * actual value.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IFrequencyEdgeRampingMLP
	{
		int SetFrequencyEdgeRampTime(int state, ushort rampTime);
		int GetFrequencyEdgeRampTime(int state, out ushort rampTime);
		int GetActualFrequencyEdgeRampTime(int state, out ushort rampTime);
	}
}
