/*
 * Sets and reads a uint maximum frequency tuning time for each state.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFrequencyTuningMaxTimeMLP
    {
        int SetFrequencyTuningMaxTime(int state, uint maxTime);
        int GetFrequencyTuningMaxTime(int state, ref uint maxTime);
    }
}
