/*
 * Sets and reads an override threshold time keyed by a ushort mode argument.
 */
namespace VFP.Forms.Configuration.General
{
	public interface IStateControlMethodOverride
	{
		int SetStateControlMethodOverrideThreshold(ushort mode, ushort time);
		int GetStateControlMethodOverrideThreshold(ushort mode, ref ushort time);
	}
}
