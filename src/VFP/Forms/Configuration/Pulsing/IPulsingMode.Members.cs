/*
 * Sets and reads the pulse arc management, master/slave and memory modes. It exposes the enabled
 * features and the current arc and master/slave modes, and raises PulseArcModeChanged.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulsingMode
	{
		event EventHandler PulseArcModeChanged;

		EnabledFeatures Features { get; }

		ushort PulseArcMode { get; }
		ushort PulseMasterSlaveMode { get; }

		int SetPulseArcManagementMode(ushort mode);
		int GetPulseArcManagementMode(out ushort mode);

		int SetPulseMasterSlaveMode(ushort mode);
		int GetPulseMasterSlaveMode(out ushort mode);

		int SetPulseMemoryMode(ushort mode);
		int GetPulseMemoryMode(out ushort mode);
	}
}
