/*
 * Single PIN set/get, Reset and a PINEntry list, without the extended form's region argument.
 */
using System.Collections.Generic;
using VFP.Devices;

namespace VFP.Forms.Technical.PIN
{
    public partial interface IPINEdit
    {
        List<PINEntry> PINEntries { get; }

        int SetPINNumber(string PIN);
        int GetPINNumber(ref string PIN);
        int Reset();
    }
}
