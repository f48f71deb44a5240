/*
 * Sets and reads the pulse boost time and voltage as separate ushort values.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseBoost
	{
		int SetPulseBoostTime(ushort time);
		int GetPulseBoostTime(out ushort time);

		int SetPulseBoostVoltage(ushort voltage);
		int GetPulseBoostVoltage(out ushort voltage);
	}
}
