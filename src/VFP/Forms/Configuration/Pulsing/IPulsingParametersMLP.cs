/*
 * PulseSyncOutputModes maps each UInt16 mode value to a String label. Out-parameter set/get pairs
 * cover master/slave mode, sync output, sync input delay and sync output mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingParametersMLP
    {
        Dictionary<UInt16, String> PulseSyncOutputModes { get; }

        int SetPulseMasterSlaveMode(UInt16 mode);
        int GetPulseMasterSlaveMode(out UInt16 mode);
        int SetPulseSyncOutput(UInt16 onOff);
        int GetPulseSyncOutput(out UInt16 onOff);
        int SetPulseSyncInputDelay(UInt32 delay);
        /// <summary>
        /// This getter is declared with out, while the ISyncDelay interfaces use ref for the same
        /// name. C# cannot overload on ref versus out alone, so a class implementing both needs an
        /// explicit implementation for one of them.
        /// </summary>
        int GetPulseSyncInputDelay(out UInt32 delay);
        int SetPulseSyncOutputMode(UInt16 mode);
        int GetPulseSyncOutputMode(out UInt16 mode);
    }
}
