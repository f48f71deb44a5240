/*
 * Sets frequency step minimum and maximum as uint and tuning step time as ushort.
 * IFrequencyStepMLP makes all three per-state, while IFrequencyStepMultiLevelPulsing inherits the
 * stateless members and adds a per-state overload only for step time.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFrequencyStep
    {
        int SetFrequencyStepMinimum(uint min);
        int GetFrequencyStepMinimum(ref uint min);

        int SetFrequencyStepMaximum(uint max);
        int GetFrequencyStepMaximum(ref uint max);

        int SetTuningStepTime(ushort time);
        int GetTuningStepTime(ref ushort time);
    }

    public interface IFrequencyStepMLP
    {
        int SetFrequencyStepMinimum(int state, uint min);
        int GetFrequencyStepMinimum(int state, ref uint min);

        int SetFrequencyStepMaximum(int state, uint max);
        int GetFrequencyStepMaximum(int state, ref uint max);

        int SetTuningStepTime(int state, ushort time);
        int GetTuningStepTime(int state, ref ushort time);
    }
    public interface IFrequencyStepMultiLevelPulsing : IFrequencyStep
    {

        int SetTuningStepTime(int state, ushort time);
        int GetTuningStepTime(int state, ref ushort time);
    }

}
