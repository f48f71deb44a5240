/*
 * Adds the same data channel pair as IFastDAQDebugPhaseChannel, but directly on IFastDAQ.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQPhaseChannel : IFastDAQ
    {
        int SetFastDAQDataChannel(UInt16 channel);
        int GetFastDAQDataChannel(ref UInt16 channel);
    }
}
