/*
 * Sets and reads warning and fault thresholds (UInt16) and timeouts (UInt32), and reads the UInt32
 * warning and fault counts. The counts have no setter; they can only be cleared through the two
 * reset methods.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.ReflectedPower
{
    public interface IReflectedPowerTimer
    {
        int GetReflectedWarningThreshold(out UInt16 WarningThreshold);
        int GetReflectedWarningTimeout(out UInt32 WarningTimeout);
        int GetReflectedWarningCount(out UInt32 WarningCount);
        int GetReflectedFaultThreshold(out UInt16 FaultThreshold);
        int GetReflectedFaultTimeout(out UInt32 FaultTimeout);
        int GetReflectedFaultCount(out UInt32 FaultCount);

        int SetReflectedWarningThreshold(UInt16 WarningThreshold);
        int SetReflectedWarningTimeout(UInt32 WarningTimeout);
        int SetReflectedFaultThreshold(UInt16 FaultThreshold);
        int SetReflectedFaultTimeout(UInt32 FaultTimeout);

        int ResetReflectedWarningCount();
        int ResetReflectedFaultCount();
    }
}
