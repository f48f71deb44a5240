/*
 * Sets and reads the continuous sweep enabled value as a ushort, read back through ref.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IContinuousSweep
    {
        int SetContinuousSweepEnabled(ushort emabled);
        int GetContinuousSweepEnabled(ref ushort enabled);
    }
}
