/*
 * Sets the latch state for a fault or a warning given its code. It has no getters.
 */
namespace VFP.Forms.Configuration.General
{
	public interface IUnlockedFaultLatchState
	{
		int SetFaultState(ushort code, ushort latchState);
		int SetWarningState(ushort code, ushort latchState);
	}
}
