/*
 * Combines a read-only PulseArcMode and its event with an EnabledFeatures Features property.
 * Out-parameter set/get pairs cover arc management mode, memory mode, the pulse enabled flag and
 * sync output.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingParametersMultiLevelConsolidated
    {
        event EventHandler PulseArcModeChanged;
        UInt16 PulseArcMode { get; }

        VFP.Devices.EnabledFeatures Features { get; }

        int SetPulseArcManagementMode(UInt16 mode);
        int GetPulseArcManagementMode(out UInt16 mode);
        int SetPulseMemoryMode(UInt16 mode);
        int GetPulseMemoryMode(out UInt16 mode);
        int SetPulseEnabled(Boolean enabled);
        int GetPulseEnabled(out Boolean enabled);
        int SetPulseSyncOutput(UInt16 onOff);
        int GetPulseSyncOutput(out UInt16 onOff);
    }
}
