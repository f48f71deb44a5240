/*
 * Adds a UInt16 data channel set/get pair to IFastDAQDebug.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQDebugPhaseChannel : IFastDAQDebug
    {
        int SetFastDAQDataChannel(UInt16 channel);
        int GetFastDAQDataChannel(ref UInt16 channel);
    }
}
