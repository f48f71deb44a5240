/*
 * Sets actual and desired levels for a power value. The getter takes the power as input and
 * returns both levels through ref.
 */
namespace VFP.Forms.Configuration.HardwareTuning
{
	public interface IHardwareFineTuning
	{
		int SetHardwareFineTuningParams(ushort power, ushort actualLevel, ushort desiredLevel);
		int GetHardwareFineTuningParams(ushort poewr, ref ushort actualLevel, ref ushort desiredLevel);
	}
}
