/*
 * Covers fault threshold and timeout only, both as UInt16. Because the timeout is UInt16 it tops
 * out at 65535, whereas IReflectedPowerTimer's UInt32 timeout does not.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.ReflectedPower
{
    public interface IReflectedPowerTimerSimple
    {
        int GetReflectedFaultThreshold(out UInt16 WarningThreshold);
        int GetReflectedFaultTimeout(out UInt16 WarningTimeout);

        int SetReflectedFaultThreshold(UInt16 WarningThreshold);
        int SetReflectedFaultTimeout(UInt16 WarningTimeout);
    }
}
