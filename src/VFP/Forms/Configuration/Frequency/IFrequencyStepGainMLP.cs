/*
 * Per-state form of step-up gain, step-down gain and tuning gain delay; it stands alone and does
 * not inherit IFrequencyStepGain.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFrequencyStepGainMLP
    {
        int SetStepUpGain(int state, ushort gain);
        int GetStepUpGain(int state, ref ushort gain);

        int SetStepDownGain(int state, ushort gain);
        int GetStepDownGain(int state, ref ushort gain);

        int SetTuningGainDelay(int state, ushort delay);
        int GetTuningGainDelay(int state, ref ushort delay);
    }
}
