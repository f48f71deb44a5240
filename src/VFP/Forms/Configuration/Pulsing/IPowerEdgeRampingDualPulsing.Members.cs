/*
 * Sets and reads the power edge ramp times for states 1 and 0 together.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPowerEdgeRampingDualPulsing
	{
		int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time);
		int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time);
	}
}
