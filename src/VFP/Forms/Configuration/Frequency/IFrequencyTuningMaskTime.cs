/*
 * Writes a tuning mask time and reads it back two ways, as requested and as actual, either
 * stateless or per state; the two interfaces are unrelated.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFrequencyTuningMaskTime
    {
        int SetFrequencyTuningMaskTime(ushort maskTime);
        int GetRequestedTuningMaskTime(ref ushort maskTime);
        int GetActualTuningMaskTime(ref ushort maskTime);
    }

    public interface IFrequencyTuningMaskTimeMultiLevelPulsing
    {
        int SetFrequencyTuningMaskTime(int state, ushort maskTime);
        int GetRequestedTuningMaskTime(int state, ref ushort maskTime);
        int GetActualTuningMaskTime(int state, ref ushort maskTime);
    }
}
