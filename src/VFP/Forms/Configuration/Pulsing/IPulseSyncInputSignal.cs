/*
 * Sets and reads the pulse sync input inversion and exposes PulseArcMode with a change event. Both
 * match IPulsingMode in name and type, so one implementation can serve both interfaces.
 */
using System;

namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseSyncInputSignal
	{
		event EventHandler PulseArcModeChanged;
		ushort PulseArcMode { get; }

		int SetPulseSyncInputSignalInversion(ushort inversionMode);
		int GetPulseSyncInputSignalInversion(out ushort inversionMode);
	}
}
