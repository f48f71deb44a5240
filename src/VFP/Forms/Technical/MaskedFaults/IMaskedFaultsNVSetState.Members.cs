/*
 * Extends IMaskedFaultsNV with setting the latch state of a fault code or a warning code.
 */
namespace VFP.Forms.Technical.MaskedFaults
{
    public interface IMaskedFaultsNVSetState : IMaskedFaultsNV
    {
        int SetFaultState(ushort code, ushort latchState);
        int SetWarningState(ushort code, ushort latchState);
    }
}
