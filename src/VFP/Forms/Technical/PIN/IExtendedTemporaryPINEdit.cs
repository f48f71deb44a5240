/*
 * Reads a temporary PIN for a section and writes a PIN to a section, both returning a status.
 */
namespace VFP.Forms.Technical.PIN
{
    public partial interface IExtendedTemporaryPINEdit
    {
        int GetTemporaryPINNumber(ushort section, ref string pinNum);
        int SetPINNumber(ushort section, string PIN);
    }
}
