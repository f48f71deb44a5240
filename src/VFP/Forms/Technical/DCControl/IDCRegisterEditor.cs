/*
 * Raw DC supply register access by ushort address: write a value or read it back.
 */
namespace VFP.Forms.Technical.DCControl
{
    public interface IDCRegisterEditor
    {
        int SetDCSupplyRegister(ushort address, ushort value);
        int GetDCSupplyRegister(ushort address, out ushort value);
    }
}
