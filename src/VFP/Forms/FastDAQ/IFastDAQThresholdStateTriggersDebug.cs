/*
 * Declares the same state trigger map, but builds it on IFastDAQThresholdTriggersDebug.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdStateTriggersDebug : IFastDAQThresholdTriggersDebug
    {
        Dictionary<UInt16, String> FastDAQStateTriggers { get; }
    }
}
