/*
 * Follows the dual-pulsing frequency ramp contract but adds an off-state ramp time to the same
 * single call.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IFrequencyEdgeRampingDualPulsingOffState
	{
		int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime);
		int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime);
	}
}
