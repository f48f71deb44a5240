/*
 * Selects and reads the ushort signal source for pulse sync outputs 0 to 2, the pulse sync input
 * and the IPC output. Each has its own setter and out getter.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseSyncSignals
	{
		int SetPulseSync0OutSignalSource(ushort source);
		int GetPulseSync0OutSignalSource(out ushort source);

		int SetPulseSync1OutSignalSource(ushort source);
		int GetPulseSync1OutSignalSource(out ushort source);

		int SetPulseSync2OutSignalSource(ushort source);
		int GetPulseSync2OutSignalSource(out ushort source);

		int SetPulseSyncOutIPC(ushort source);
		int GetPulseSyncOutIPC(out ushort source);

		int SetPulseSyncInSignalSource(ushort source);
		int GetPulseSyncInSignalSource(out ushort source);
	}
}
