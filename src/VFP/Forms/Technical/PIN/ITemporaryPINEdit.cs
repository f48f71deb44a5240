/*
 * Declares the same two section-based PIN methods as the extended variant, each returning a
 * status.
 */
namespace VFP.Forms.Technical.PIN
{
    public partial interface ITemporaryPINEdit
    {
        int GetTemporaryPINNumber(ushort section, ref string pinNum);
        int SetPINNumber(ushort section, string PIN);
    }
}
