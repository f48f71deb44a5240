/*
 * Declares only the sync output on/off set/get pair; the getter fills an out parameter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IPulsingOutputMinimal
    {
        int SetPulseSyncOutput(UInt16 onOff);
        int GetPulseSyncOutput(out UInt16 onOff);
    }
}
