/*
 * Sets and reads turn-off ramp mode and down value together, both as UInt16.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SetpointRamping
{
    public interface ISetPointRampingTurnOff
    {
        int SetRampTurnOffParameters( UInt16 mode, UInt16 down );
        int GetRampTurnOffParameters( out UInt16 mode, out UInt16 down );
    }
}
