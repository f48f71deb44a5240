/*
 * Defines auto-stability settings: a base set of mode, start delay and enter and exit thresholds
 * with a table of search modes, plus two independent extensions, one adding ramp, step and
 * tuning-threshold members and an oscillation monitor reading, the other adding RF bias DAC mode
 * and offset. IAutoStabilityExtended combines both. All values are ushort and getters use ref, so
 * the caller's variable must be assigned before the call.
 */
using System.Collections.Generic;

namespace VFP.Forms.Configuration.AutoStability
{
    public interface IAutoStability
    {
        /// <summary>
        /// Pairs each ushort search-mode value with a string, so a form can fill a selector from it
        /// and pass the chosen key to SetAutoStabilityMode.
        /// </summary>
        Map<ushort, string> AutoStabilitySearchModes { get; }
        int GetAutoStabilityMode(ref ushort StabilityMode);
        int GetAutoStabilityStartDelay(ref ushort StartDelay);
        int GetAutoStabilityEnterThreshold(ref ushort EnterThreshold);
        int GetAutoStabilityExitThreshold(ref ushort ExitThreshold);

        int SetAutoStabilityMode(ushort StabilityMode);
        int SetAutoStabilityStartDelay(ushort StartDelay);
        int SetAutoStabilityEnterThreshold(ushort EnterThreshold);
        int SetAutoStabilityExitThreshold(ushort ExitThreshold);
    }

    /// <summary>
    /// Redeclares every member of both base interfaces with identical signatures, so one
    /// implementation of each method satisfies all three interfaces.
    /// </summary>
    public interface IAutoStabilityExtended : IAutoStabilityExtendedMinusDAC, IAutoStabilityRFBias
    {
        int SetAutoStabilityRampRate(ushort rampRate);
        int GetAutoStabilityRampRate(ref ushort rampRate);

        int SetAutoStabilityStepSize(ushort stepSize);
        int GetAutoStabilityStepSize(ref ushort stepSize);

        int SetAutoStabilityTuningThreshold1(ushort threshold);
        int GetAutoStabilityTuningThreshold1(ref ushort threshold);

        int SetAutoStabilityTuningThreshold2(ushort threshold);
        int GetAutoStabilityTuningThreshold2(ref ushort threshold);

        int SetRFBiasDACManualMode(ushort mode);
        int GetRFBiasDACManualMode(ref ushort mode);

        int SetRFBiasDACOffset(ushort offset);
        int GetRFBiasDACOffset(ref ushort offset);

        /// <summary>
        /// Read-only; no interface here declares a matching setter.
        /// </summary>
        int GetAutoStabilityOscillationMonitor(ref ushort monitor);
    }

    public interface IAutoStabilityExtendedMinusDAC : IAutoStability
    {
        int SetAutoStabilityRampRate(ushort rampRate);
        int GetAutoStabilityRampRate(ref ushort rampRate);

        int SetAutoStabilityStepSize(ushort stepSize);
        int GetAutoStabilityStepSize(ref ushort stepSize);

        int SetAutoStabilityTuningThreshold1(ushort threshold);
        int GetAutoStabilityTuningThreshold1(ref ushort threshold);

        int SetAutoStabilityTuningThreshold2(ushort threshold);
        int GetAutoStabilityTuningThreshold2(ref ushort threshold);

        int GetAutoStabilityOscillationMonitor(ref ushort monitor);
    }

    public interface IAutoStabilityRFBias : IAutoStability
    {
        int SetRFBiasDACManualMode(ushort mode);
        int GetRFBiasDACManualMode(ref ushort mode);

        int SetRFBiasDACOffset(ushort offset);
        int GetRFBiasDACOffset(ref ushort offset);
    }
}
