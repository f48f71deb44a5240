/*
 * Provides SyncTech auto data enable and address plus cable termination as set/get pairs. The two
 * flags are bool and the address is UInt16.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SyncTech
{
    public interface ISyncTech
    {
        int SetSyncTechAutoDataEnabled(bool enable);
        int GetSyncTechAutoDataEnabled(out bool enable);

        int SetSyncTechAutoDataAddress(UInt16 address);
        int GetSyncTechAutoDataAddress(out UInt16 address);

        int SetSyncTechCableTermination(bool on);
        int GetSyncTechCableTermination(out bool on);
    }
}
