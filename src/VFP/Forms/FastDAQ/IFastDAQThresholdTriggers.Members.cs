/*
 * Adds a threshold trigger map and a set/get pair carrying source and threshold together, by ref,
 * to IFastDAQ.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdTriggers : IFastDAQ
    {
        Dictionary<UInt16, String> FastDAQThresholdTriggers { get; }

        int SetFastDAQThresholdTriggerSource(UInt16 source, UInt16 threshold);
        int GetFastDAQThresholdTriggerSource(ref UInt16 source, ref UInt16 threshold);
    }
}
