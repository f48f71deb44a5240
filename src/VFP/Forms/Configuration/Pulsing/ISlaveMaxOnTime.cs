/*
 * Provides a single slave max on-time set/get, with the getter taking ref, plus PulseArcMode and
 * its event.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISlaveMaxOnTime
    {
        event EventHandler PulseArcModeChanged;
        UInt16 PulseArcMode { get; }

        int SetSlaveMaxOnTime( UInt32 time );
        int GetSlaveMaxOnTime( ref UInt32 time );
    }
}
