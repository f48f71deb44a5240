/*
 * Declares just the sync input delay pair; the getter's ref argument must be initialised by the
 * caller.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISyncDelaySinglePulsingMinimal
    {
        int SetPulseSyncInputDelay(UInt32 delay);
        int GetPulseSyncInputDelay(ref UInt32 delay);
    }
}
