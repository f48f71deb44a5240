/*
 * Sets and reads the setpoint change mask time as a ushort.
 */
namespace VFP.Forms.Configuration.General
{
	public interface ISetpointChangeMaskTime
	{
		int SetSetpointChangeMaskTime(ushort time);
		int GetSetpointChangeMaskTime(ref ushort time);
	}
}
