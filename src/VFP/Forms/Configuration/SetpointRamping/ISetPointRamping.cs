/*
 * Sets or reads ramp mode, up and down together in one call, all as UInt16.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SetpointRamping
{
    public interface ISetPointRamping
    {
        int SetRampParameters( UInt16 mode, UInt16 up, UInt16 down );
        int GetRampParameters( out UInt16 mode, out UInt16 up, out UInt16 down );
    }
}
