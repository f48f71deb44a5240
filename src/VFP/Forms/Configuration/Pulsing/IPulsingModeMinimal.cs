/*
 * Matches IPulsingMode without the arc management members or change event. It covers only the
 * features, the master/slave mode and the memory mode.
 */
using VFP.Devices;

namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulsingModeMinimal
	{
		EnabledFeatures Features { get; }

		ushort PulseMasterSlaveMode { get; }

		int SetPulseMasterSlaveMode(ushort mode);
		int GetPulseMasterSlaveMode(out ushort mode);

		int SetPulseMemoryMode(ushort mode);
		int GetPulseMemoryMode(out ushort mode);
	}
}
