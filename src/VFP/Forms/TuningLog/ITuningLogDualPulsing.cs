/*
 * An empty interface: implementing it, as Device_7434687_B00 does, adds no members.
 */
namespace VFP.Forms.TuningLog
{
	public interface ITuningLogDualPulsing
	{
	}
}
