/*
 * Sets and reads, per state, a tuning delay event made of a working state, an event type and a
 * uint value. All three travel together in one call.
 */
namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningDelayEvent
	{
		int SetTuningDelayEvent(int state, ushort workingState, ushort eventType, uint eventValue);
		int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType, ref uint eventValue);
	}
}
