/*
 * Adds an active state indicator Boolean set/get pair to IFastDAQDebug.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQDebugActiveState : IFastDAQDebug
    {
        int SetFastDAQActiveStateIndicator(Boolean enabled);
        int GetFastDAQActiveStateIndicator(ref Boolean enabled);
    }
}
