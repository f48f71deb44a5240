/*
 * Extends the per-state fast ignition contract with a per-state ignition mode, and then with
 * per-state overloads of start delay and tuning step time. The stateless versions inherited from
 * IFastIgnitionTuning remain, so implementers supply both forms.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing : IFastIgnitionTuningStepBoundsMultiLevelPulsing
    {
        int SetStateFastIgnitionMode(int state, ushort mode);
        int GetStateFastIgnitionMode(int state, ref ushort mode);
    }

    public interface IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime : IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing
    {
        int SetFastIgnitionStartDelay(int state, uint delay);
        int GetFastIgnitionStartDelay(int state, ref uint delay);

        int SetFastIgnitionTuningStepTime(int state, uint time);
        int GetFastIgnitionTuningStepTime(int state, ref uint time);
    }
}
