/*
 * Contract for non-volatile fault handling: mask a code, list fault, warning and masked codes,
 * fetch descriptions, clear stored faults and read a status word. Getters return their results
 * through ref parameters.
 */
using System.Collections.Generic;

namespace VFP.Forms.Technical.MaskedFaults
{
    public interface IMaskedFaultsNV
    {
        int SetFaultMasked(ushort code, bool masked);
        int GetFaultCodeList(ref List<ushort> faultList);
        int GetWarningCodeList(ref List<ushort> warningList);
        int GetMaskedFaultCodeList(ref List<ushort> faultList);
        int GetFaultDescription(ushort code, ref string faultDescription);
        int GetWarningDescription(ushort code, ref string warningDescription);
        int ClearNonVolatileFaults();
        int GetNonVolatileFaultStatus(ref ushort status);
    }
}
