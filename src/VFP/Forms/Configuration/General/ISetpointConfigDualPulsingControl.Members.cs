/*
 * Partial interface whose mask time pair matches ISetpointChangeMaskTime. It adds a setpoint
 * tolerance keyed by a ushort state rather than an int.
 */
namespace VFP.Forms.Configuration.General
{
	public partial interface ISetpointConfigDualPulsingControl
	{
		int SetSetpointChangeMaskTime(ushort time);
		int GetSetpointChangeMaskTime(ref ushort time);

		int SetSetpointTolerance(ushort state, ushort tolerance);
		int GetSetpointTolerance(ushort state, ref ushort tolerance);
	}
}
