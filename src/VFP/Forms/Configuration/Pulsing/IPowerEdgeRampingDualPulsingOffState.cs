/*
 * Adds an off-state power edge ramp time to the combined state 1 and state 0 call.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPowerEdgeRampingDualPulsingOffState
	{
		int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime);
		int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime);
	}
}
