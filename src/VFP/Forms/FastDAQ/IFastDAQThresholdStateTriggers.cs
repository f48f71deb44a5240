/*
 * Adds a map of UInt16 state trigger codes to names onto IFastDAQThresholdTriggers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdStateTriggers : IFastDAQThresholdTriggers
    {
        Dictionary<UInt16, String> FastDAQStateTriggers { get; }
    }
}
