/*
 * Sets and reads step-up gain, step-down gain and tuning gain delay, each as a ushort with a ref
 * getter.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFrequencyStepGain
    {
        int SetStepUpGain(ushort gain);
        int GetStepUpGain(ref ushort gain);

        int SetStepDownGain(ushort gain);
        int GetStepDownGain(ref ushort gain);

        int SetTuningGainDelay(ushort delay);
        int GetTuningGainDelay(ref ushort delay);
    }
}
