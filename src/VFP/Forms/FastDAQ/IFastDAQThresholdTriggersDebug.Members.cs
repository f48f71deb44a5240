/*
 * Repeats IFastDAQDebug's debug members on top of IFastDAQThresholdTriggers. Since it does not
 * inherit IFastDAQDebug, it cannot be passed where that type is expected.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdTriggersDebug : IFastDAQThresholdTriggers
    {
        int SetFastDAQDebugMode(UInt16 debugMode);
        int GetFastDAQDebugMode(ref UInt16 debugMode);

        int SetFastDAQDebugChannelVariable(UInt16 channel, UInt16 varSelect);
        int GetFastDAQDebugChannelVariable(UInt16 channel, ref UInt16 varSelect);

        int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt16 value);
    }
}
