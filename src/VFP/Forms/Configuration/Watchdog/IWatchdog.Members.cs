/*
 * Exposes the watchdog timer as a UInt16 set/get pair.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Watchdog
{
    public interface IWatchdog
    {
        int SetWatchdogTimer( UInt16 timer );
        int GetWatchdogTimer( out UInt16 timer );
    }
}
