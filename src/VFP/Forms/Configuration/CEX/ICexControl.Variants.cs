/*
 * Defines CEX phase offset, lock mode and output mode settings as two unrelated interfaces;
 * ICexControl adds an output phase offset pair whose getter and setter carry different names,
 * GetCEXOutputPhaseOffset and SetOutputPhaseOffset. Getters use ref ushort.
 */
namespace VFP.Forms.Configuration.CEX
{
    public interface ICexControl
    {
        int GetCexPhaseOffset(ref ushort PhaseOffset);
        int GetCexLockMode(ref ushort LockMode);
        int GetCexOutputMode(ref ushort OutputMode);
        int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset);

        int SetCexPhaseOffset(ushort PhaseOffset);
        int SetCexLockMode(ushort LockMode);
        int SetCexOutputMode(ushort OutputMode);
        int SetOutputPhaseOffset(ushort OutputPhaseOffset);
    }

    public interface ICexSimple
    {
        int GetCexPhaseOffset(ref ushort PhaseOffset);
        int GetCexLockMode(ref ushort LockMode);
        int GetCexOutputMode(ref ushort OutputMode);

        int SetCexPhaseOffset(ushort PhaseOffset);
        int SetCexLockMode(ushort LockMode);
        int SetCexOutputMode(ushort OutputMode);
    }
}
