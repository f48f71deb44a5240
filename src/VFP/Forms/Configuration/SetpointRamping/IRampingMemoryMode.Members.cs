/*
 * Exposes ramp memory mode as a UInt16 pair with an out getter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SetpointRamping
{
    public partial interface IRampingMemoryMode
    {
        int SetRampMemoryMode(UInt16 mode);
        int GetRampMemoryMode(out UInt16 mode);
    }
}
