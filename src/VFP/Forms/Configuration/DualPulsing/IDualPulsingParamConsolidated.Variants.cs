/*
 * Declares the consolidated dual-pulsing contract, in which every pulsing parameter is written or
 * read in one call instead of one call per field. Both interfaces expose the enabled features and
 * the pulse arc mode with its change event; the MaxOnTime variant only adds a trailing state-zero
 * max on-time argument to each call. The two are unrelated types, so neither can stand in for the
 * other.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Configuration.DualPulsing
{
    //needs to support additional requirement of arc management
    //with settable max on time.
    public interface IDualPulsingParamConsolidatedState0MaxOnTime
    {
        event EventHandler PulseArcModeChanged;

        EnabledFeatures Features { get; }
        ushort PulseArcMode { get; }

        /// <summary>
        /// Arguments are positional: three shared pulsing values, then six state-one values, then
        /// the same six for state zero, then the max on time. Many neighbours share a type, so
        /// swapping two, such as stateOneFixedFreq and stateOneTuningStartFreq, still compiles.
        /// </summary>
        int SetDualPulsingControls(
        ushort pulsingEnabled,
        ushort pulsingDutyCycle,
        uint pulsingFrequency,
        uint stateOneSyncDelay,
        uint stateOneSetpoint,
        ushort stateOneRegulationMode,
        ushort stateOneAutoFreqTuning,
        uint stateOneFixedFreq,
        uint stateOneTuningStartFreq,
        uint stateZeroSyncDelay,
        uint stateZeroSetpoint,
        ushort stateZeroRegulationMode,
        ushort stateZeroAutoFreqTuning,
        uint stateZeroFixedFreq,
        uint stateZeroTuningStartFreq,
        uint stateZeroMaxOnTime);

        /// <summary>
        /// Fills the same sixteen values in the same order as SetDualPulsingControls; every
        /// argument is ref, so each must be assigned before the call.
        /// </summary>
        int GetDualPulsingControls(ref ushort pulsingEnabled,
        ref ushort pulsingDutyCycle,
        ref uint pulsingFrequency,
        ref uint stateOneSyncDelay,
        ref uint stateOneSetpoint,
        ref ushort stateOneRegulationMode,
        ref ushort stateOneAutoFreqTuning,
        ref uint stateOneFixedFreq,
        ref uint stateOneTuningStartFreq,
        ref uint stateZeroSyncDelay,
        ref uint stateZeroSetpoint,
        ref ushort stateZeroRegulationMode,
        ref ushort stateZeroAutoFreqTuning,
        ref uint stateZeroFixedFreq,
        ref uint stateZeroTuningStartFreq,
        ref uint stateZeroMaxOnTime);
    }

    public interface IDualPulsingParamConsolidated
    {
        event EventHandler PulseArcModeChanged;

        EnabledFeatures Features { get; }
        ushort PulseArcMode { get; }

        /// <summary>
        /// Same order as the MaxOnTime variant without its last argument: fifteen values, three
        /// shared, six for state one and six for state zero.
        /// </summary>
        int SetDualPulsingControls(
        ushort pulsingEnabled,
        ushort pulsingDutyCycle,
        uint pulsingFrequency,
        uint stateOneSyncDelay,
        uint stateOneSetpoint,
        ushort stateOneRegulationMode,
        ushort stateOneAutoFreqTuning,
        uint stateOneFixedFreq,
        uint stateOneTuningStartFreq,
        uint stateZeroSyncDelay,
        uint stateZeroSetpoint,
        ushort stateZeroRegulationMode,
        ushort stateZeroAutoFreqTuning,
        uint stateZeroFixedFreq,
        uint stateZeroTuningStartFreq);

        /// <summary>
        /// Mirrors SetDualPulsingControls argument for argument, all by ref.
        /// </summary>
        int GetDualPulsingControls(ref ushort pulsingEnabled,
        ref ushort pulsingDutyCycle,
        ref uint pulsingFrequency,
        ref uint stateOneSyncDelay,
        ref uint stateOneSetpoint,
        ref ushort stateOneRegulationMode,
        ref ushort stateOneAutoFreqTuning,
        ref uint stateOneFixedFreq,
        ref uint stateOneTuningStartFreq,
        ref uint stateZeroSyncDelay,
        ref uint stateZeroSetpoint,
        ref ushort stateZeroRegulationMode,
        ref ushort stateZeroAutoFreqTuning,
        ref uint stateZeroFixedFreq,
        ref uint stateZeroTuningStartFreq);
    }
}
