/*
 * Sets and reads the frequency edge ramp times for states 1 and 0 together.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IFrequencyEdgeRampingDualPulsing
	{
		int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time);
		int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time);
	}
}
