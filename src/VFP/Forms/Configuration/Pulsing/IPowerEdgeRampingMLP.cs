/*
 * Sets a per-state power edge ramp time and reads it back both as set and as actual.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPowerEdgeRampingMLP
	{
		int SetPowerEdgeRampTime(int state, ushort rampTime);
		int GetPowerEdgeRampTime(int state, out ushort rampTime);
		int GetActualPowerEdgeRampTime(int state, out ushort rampTime);
	}
}
