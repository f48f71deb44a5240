/*
 * Defines the arc-management configuration contracts as several sibling interfaces with
 * overlapping member sets rather than one hierarchy, so a form can require exactly the set a
 * device supports. The full IArcConfiguration, a copy without the gamma detection pair and a
 * minimal copy without the pulse arc mode are unrelated types, while the Custom family works with
 * reflected power thresholds and grows by inheritance. Setters take a ushort and getters return it
 * through an out parameter, so the caller needs no initial value.
 */
using System;

namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Eleven set/get pairs plus the read-only PulseArcMode and its change event; PulseArcMode and
    /// the management-mode pair are separate members, and nothing here states that they read the
    /// same value.
    /// </summary>
    public interface IArcConfiguration
    {
        ushort PulseArcMode { get; }
        event EventHandler PulseArcModeChanged;

        int SetPulseArcManagementMode(ushort mode);
        int GetPulseArcManagementMode(out ushort mode);

        int SetArcSuppressionTime(ushort time);
        int GetArcSuppressionTime(out ushort time);

        int SetArcInitialDelayTime(ushort time);
        int GetArcInitialDelayTime(out ushort time);

        int SetArcSetpointDelayTime(ushort time);
        int GetArcSetpointDelayTime(out ushort time);

        int SetArcNumberOfAttempts(ushort attempts);
        int GetArcNumberOfAttempts(out ushort attempts);

        int SetArcReflectedPowerDetectionMode(ushort mode);
        int GetArcReflectedPowerDetectionMode(out ushort mode);

        int SetArcExternalInputMode(ushort mode);
        int GetArcExternalInputMode(out ushort mode);

        int SetArcRFPowerLatchState(ushort state);
        int GetArcRFPowerLatchState(out ushort state);

        int SetArcOutputSignalControl(ushort mode);
        int GetArcOutputSignalControl(out ushort mode);

        int SetArcReflectionCoefficientWindow(ushort window);
        int GetArcReflectionCoefficientWindow(out ushort window);

        int SetArcGammaDetectionMode(ushort mode);
        int GetArcGammaDetectionMode(out ushort mode);
    }

    /// <summary>
    /// Same members as IArcConfiguration except the gamma detection mode pair; neither type
    /// inherits the other, so an implementation of IArcConfiguration is not usable as this type
    /// unless it also declares it.
    /// </summary>
    public interface IArcConfigurationMinusGamma
    {
        ushort PulseArcMode { get; }
        event EventHandler PulseArcModeChanged;

        int SetPulseArcManagementMode(ushort mode);
        int GetPulseArcManagementMode(out ushort mode);

        int SetArcSuppressionTime(ushort time);
        int GetArcSuppressionTime(out ushort time);

        int SetArcInitialDelayTime(ushort time);
        int GetArcInitialDelayTime(out ushort time);

        int SetArcSetpointDelayTime(ushort time);
        int GetArcSetpointDelayTime(out ushort time);

        int SetArcNumberOfAttempts(ushort attempts);
        int GetArcNumberOfAttempts(out ushort attempts);

        int SetArcReflectedPowerDetectionMode(ushort mode);
        int GetArcReflectedPowerDetectionMode(out ushort mode);

        int SetArcExternalInputMode(ushort mode);
        int GetArcExternalInputMode(out ushort mode);

        int SetArcRFPowerLatchState(ushort state);
        int GetArcRFPowerLatchState(out ushort state);

        int SetArcOutputSignalControl(ushort mode);
        int GetArcOutputSignalControl(out ushort mode);

        int SetArcReflectionCoefficientWindow(ushort window);
        int GetArcReflectionCoefficientWindow(out ushort window);
    }

    /// <summary>
    /// Drops PulseArcMode, its event and the management-mode pair, leaving nine set/get pairs.
    /// </summary>
    public interface IArcConfigurationMinusGammaMinimal
    {
        int SetArcSuppressionTime(ushort time);
        int GetArcSuppressionTime(out ushort time);

        int SetArcInitialDelayTime(ushort time);
        int GetArcInitialDelayTime(out ushort time);

        int SetArcSetpointDelayTime(ushort time);
        int GetArcSetpointDelayTime(out ushort time);

        int SetArcNumberOfAttempts(ushort attempts);
        int GetArcNumberOfAttempts(out ushort attempts);

        int SetArcReflectedPowerDetectionMode(ushort mode);
        int GetArcReflectedPowerDetectionMode(out ushort mode);

        int SetArcExternalInputMode(ushort mode);
        int GetArcExternalInputMode(out ushort mode);

        int SetArcRFPowerLatchState(ushort state);
        int GetArcRFPowerLatchState(out ushort state);

        int SetArcOutputSignalControl(ushort mode);
        int GetArcOutputSignalControl(out ushort mode);

        int SetArcReflectionCoefficientWindow(ushort window);
        int GetArcReflectionCoefficientWindow(out ushort window);
    }

    /// <summary>
    /// Keeps the management mode, initial delay and setpoint delay pairs and adds high and low
    /// reflected power thresholds, each with its own delay; there are no suppression time or
    /// attempt count members here.
    /// </summary>
    public interface IArcConfigurationCustom
    {
        ushort PulseArcMode { get; }
        event EventHandler PulseArcModeChanged;

        int SetPulseArcManagementMode(ushort mode);
        int GetPulseArcManagementMode(out ushort mode);

        int SetArcInitialDelayTime(ushort time);
        int GetArcInitialDelayTime(out ushort time);

        int SetArcSetpointDelayTime(ushort time);
        int GetArcSetpointDelayTime(out ushort time);

        int SetArcReflectedPowerThreshold(ushort threshold);
        int GetArcReflectedPowerThreshold(out ushort threshold);

        int SetArcReflectedThresholdDelay(ushort delay);
        int GetArcReflectedThresholdDelay(out ushort delay);

        int SetArcLowReflectedPowerThreshold(ushort threshold);
        int GetArcLowReflectedPowerThreshold(out ushort threshold);

        int SetArcLowReflectedThresholdDelay(ushort delay);
        int GetArcLowReflectedThresholdDelay(out ushort delay);
    }

    /// <summary>
    /// Adds the suppression setpoint, dwell time and ramp time pairs.
    /// </summary>
    public interface IArcConfigurationCustomExtended : IArcConfigurationCustom
    {
        int SetArcSuppressionSetpoint(ushort setpoint);
        int GetArcSuppressionSetpoint(out ushort setpoint);

        int SetArcSuppressionDwellTime(ushort time);
        int GetArcSuppressionDwellTime(out ushort time);

        int SetArcSuppressionRampTime(ushort time);
        int GetArcSuppressionRampTime(out ushort time);
    }

    /// <summary>
    /// Listing IArcConfigurationCustom again adds no members, since IArcConfigurationCustomExtended
    /// already inherits it; the only new members are the max-arcs-before-faulting pair.
    /// </summary>
    public interface IArcConfigurationCustomExtendedBeforeFault : IArcConfigurationCustomExtended, IArcConfigurationCustom
    {
        int SetMaxAllowedArcsBeforeFaulting(ushort count);
        int GetMaxAllowedArcsBeforeFaulting(out ushort count);
    }

    /// <summary>
    /// Adds a single reflected power threshold pair to the full gamma-capable set, unlike the
    /// Custom family, which has no gamma members.
    /// </summary>
    public interface IArcConfigurationReflectedPowerThreshold : IArcConfiguration
    {
        int SetArcReflectedPowerThreshold(ushort threshold);
        int GetArcReflectedPowerThreshold(out ushort threshold);
    }

    /// <summary>
    /// As with the before-faulting variant, repeating IArcConfiguration in the base list changes
    /// nothing; the new pair sets and reads a maximum event count.
    /// </summary>
    public interface IArcConfigurationReflectedPowerThresholdMaxEvents : IArcConfigurationReflectedPowerThreshold, IArcConfiguration
    {
        int SetArcMaximumEvents(ushort events);
        int GetArcMaximumEvents(out ushort events);
    }
}
