/*
 * Turns sleep mode on or off and reads that flag back through out.
 */
namespace VFP.Forms.Configuration.General
{
	public interface ISleepMode
	{
		int SetSleepModeEnabled(bool enabled);
		int GetSleepModeEnabled(out bool enabled);
	}
}
