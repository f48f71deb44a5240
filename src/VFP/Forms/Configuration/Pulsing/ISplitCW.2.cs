/*
 * Exposes split CW enabled as a UInt16 value with an out getter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISplitCW
    {
        int SetSplitCWEnabled(UInt16 enabled);
        int GetSplitCWEnabled(out UInt16 enabled);
    }
}
