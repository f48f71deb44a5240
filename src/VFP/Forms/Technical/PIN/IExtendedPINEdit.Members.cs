/*
 * Region-indexed PIN set/get with Reset and a PINEntry list; the getter fills a ref string.
 */
using System.Collections.Generic;
using VFP.Devices;

namespace VFP.Forms.Technical.PIN
{
    public partial interface IExtendedPINEdit
    {
        List<PINEntry> ExtendedPINEntries { get; }

        int SetPINNumber(ushort region, string PIN);
        int GetPINNumber(ushort region, ref string PIN);
        int Reset();
    }
}
