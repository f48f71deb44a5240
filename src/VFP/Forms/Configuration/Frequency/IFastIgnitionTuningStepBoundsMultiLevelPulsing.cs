/*
 * Adds per-state overloads of sweep and ramp time to the fast ignition step-bounds contract; the
 * inherited stateless versions stay alongside them.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFastIgnitionTuningStepBoundsMultiLevelPulsing : IFastIgnitionTuningStepBounds
    {
        int SetFastIgnitionSweepTime(int state, ushort SweepTime);
        int SetFastIgnitionRampTime(int state, ushort RampTime);

        int GetFastIgnitionSweepTime(int state, ref ushort CurrentSweepTime);
        int GetFastIgnitionRampTime(int state, ref ushort CurrentRampTime);
    }
}
