/*
 * Sets and reads the ignition boost percentage and duration as separate ushort values, read
 * through out.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IIgnitionBoost
	{
		int SetIgnitionBoostPercentage(ushort percent);
		int GetIgnitionBoostPercentage(out ushort percent);

		int SetIgnitionBoostDuration(ushort duration);
		int GetIgnitionBoostDuration(out ushort duration);
	}
}
