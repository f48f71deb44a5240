/*
 * Builds fast ignition settings as a chain: sweep and ramp time as ushort, then tuning start
 * delay, max tuning count and step time, then step minimum and maximum, the last two levels
 * carried as uint. Each interface inherits all earlier members.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFastIgnition
    {
        int SetFastIgnitionSweepTime(ushort SweepTime);
        int SetFastIgnitionRampTime(ushort RampTime);

        int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime);
        int GetFastIgnitionRampTime(ref ushort CurrentRampTime);
    }

    public interface IFastIgnitionTuning : IFastIgnition
    {
        int SetFastIgnitionStartDelay(uint delay);
        int GetFastIgnitionStartDelay(ref uint delay);

        int SetFastIgnitionMaxTuningCount(uint count);
        int GetFastIgnitionMaxTuningCount(ref uint count);

        int SetFastIgnitionTuningStepTime(uint time);
        int GetFastIgnitionTuningStepTime(ref uint time);
    }

    public interface IFastIgnitionTuningStepBounds : IFastIgnitionTuning
    {
        int SetFastIgnitionStepMinimum(uint minimum);
        int GetFastIgnitionStepMinimum(ref uint minimum);

        int SetFastIgnitionStepMaximum(uint maximum);
        int GetFastIgnitionStepMaximum(ref uint maximum);
    }
}
