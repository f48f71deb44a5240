/*
 * Exposes setpoint state syncing as a UInt16 value with an out-parameter getter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISetpointStateSyncing
    {
        int SetSetpointStateSyncing(UInt16 enabled);
        int GetSetpointStateSyncing(out UInt16 enabled);
    }
}
