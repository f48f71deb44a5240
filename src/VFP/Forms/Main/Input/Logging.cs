/*
 * Groups many small interfaces under VFP.Forms.Main and VFP.Forms.Configuration, each listing
 * members the device class implements. Most members return an int status and pass values through
 * out or ref parameters; in the device code shown, 0 means success. Several interfaces repeat a
 * member name with an added state argument, so the implementing class carries both as overloads.
 * Where two interfaces declare an identical signature, one public method on the class satisfies
 * both.
 */
using System;
using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Forms.Main.Input
{
    /// <summary>
    /// The device implements this through GetOutputIsOn, which decodes bit 5 of the process status.
    /// Because on is ref, it keeps the caller's value when the call fails.
    /// </summary>
    interface IPowerOnOff
    {
        int GetOutputIsOn(ref bool on);
    }
}

namespace VFP.Forms.Main.Readout
{
    /// <summary>
    /// freq and iterator are both ref, so the implementation can update the caller's iterator and
    /// may leave freq as passed in.
    /// </summary>
    interface IFrequencyReadoutSingleDualPulsing
    {
        int GetFrequencyReadout(ref float freq, ref uint iterator);
    }

    /// <summary>
    /// The three power readouts share the ref value-and-iterator pattern of GetFrequencyReadout.
    /// </summary>
    interface IPowerReadoutSingleDualPulsing
    {
        int GetForwardPower(ref float value, ref uint iterator);
        int GetReflectedPower(ref float value, ref uint iterator);
        int GetDeliveredPower(ref float value, ref uint iterator);
    }
}

namespace VFP.Forms.Main.Input
{
    /// <summary>
    /// Adds a byte state argument to the IRegulationMode members, and the implementing class
    /// carries both forms as overloads. Callers must use the name SetputRegulationMode as written.
    /// </summary>
    interface IRegulationModeMultiLevelPulsing
    {
        int SetputRegulationMode(byte mode, byte state);
        int GetOutputRegulationMode(out byte mode, byte state);
    }

    /// <summary>
    /// Single-state form. Its out mode must be assigned on every normal return, even when the
    /// status is nonzero.
    /// </summary>
    interface IRegulationMode
    {
        int SetputRegulationMode(byte mode);
        int GetOutputRegulationMode(out byte mode);
    }

    /// <summary>
    /// Declares a setter alone.
    /// </summary>
    interface IControlMode
    {
        int SetControlMode(byte mode);
    }

    /// <summary>
    /// Single-level setpoint. ISetpointDualLevelPulsing declares the same names with a uint state,
    /// so both exist as overloads.
    /// </summary>
    interface ISetpoint
    {
        int GetPowerSetPoint(out float ret);    //W
        int SetPowerSetpoint(float power);      //W
    }

    /// <summary>
    /// Here state is a uint, but IRegulationModeMultiLevelPulsing uses a byte, so callers pass
    /// different types for state across these interfaces.
    /// </summary>
    interface ISetpointDualLevelPulsing
    {
        int GetPowerSetPoint(out float ret, uint state);    //W
        int SetPowerSetpoint(float power, uint state);      //W
    }
}

namespace VFP.Forms.Main.Readout
{
    /// <summary>
    /// The out value is Int16, so the bias is signed. IMeasurementData declares GetExternalDCBias
    /// with a ushort out value, and the argument's type chooses between the two overloads.
    /// </summary>
    interface IExternalReadbackBias
    {
        int GetExternalDCBias(out Int16 ret); // [V]
    }
}

namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// Serial and part numbers use ref strings and can keep a caller-supplied value. The version
    /// and the two ranges use out, so they are always assigned.
    /// </summary>
    interface IUnitInfo
    {
        int GetSerialNumber(ref string serialNumber);
        int GetPartNumber(ref string partNumber);
        int GetHardwareFirmwareVersion(out string softwareVersionNumber);
        int GetPowerRange(out float min_watts, out float max_watts);  //W
        int GetFrequencyRange(out uint min_freq, out uint max_freq);   //Hz
    }

    /// <summary>
    /// Each getter returns one uint counter through out. No setters or resets are declared.
    /// </summary>
    interface IGeneratorReadings
    {
        int GetTotalUsageTime(out uint ret);
        int GetDCEnergyReset(out uint ret);
        int GetRFEnergyReset(out uint ret);
    }

    /// <summary>
    /// Ten parameterless members that return only an int: five getters and five resets with
    /// matching names.
    /// </summary>
    interface IFenneRo
    {
        int GetMaxPowerForward();
        int GetMaxPowerReflected();
        int GetMinVoltage();
        int GetMaxTemperature();
        int GetMinTemperature();
        int ResetMaxForwardPower();
        int ResetMaxReflectedPower();
        int ResetMinVoltage();
        int ResetMaxTemperature();
        int ResetMinTemperature();
    }

    /// <summary>
    /// Here GetOutputIsOn uses out, while IPowerOnOff uses ref, so through IProcessStatus the flag
    /// is assigned on every normal return.
    /// </summary>
    interface IProcessStatus
    {
        int GetOutputIsOn(out bool isOn);
        int GetRFInhibit(out bool rfInhibit);
        int GetPowerSupplyOn(out bool isOn);
        int GetProcessControlMode(out uint state);
        int GetPowerMeasuringStatus(out uint state);
        int GetStartupDelayState(out uint state);
        int GetStartupDelayTimeSinceStartup(out uint timeSinceStartupDelay_Seconds);
        int GetStartupDelayTimeRemaining(out uint timeRemainingStartupDelay_Seconds);
        int GetRFInhibitIsOn(out bool isRFInhibited);
        int GetRampingDone(out bool done);
    }
    /// <summary>
    /// Apart from ResetFaults, each member reports one flag through an out bool.
    /// </summary>
    interface IFaultsWarnings
    {
        // faults (1001-1049)
        int ResetFaults();
        int GetAOverVoltageFaultState(out bool status);
        int GetAUnderVoltageFaultState(out bool status);
        int GetADCSelfTestFaultState(out bool status);
        int GetOverVoltageMainFaultState(out bool status);
        int GetOverCurrentMainFaultState(out bool status);
        int GetOverTemperatureMainFaultState(out bool status);
        int GetBoostLowerThresholdFaultState(out bool status);
        int GetOverTemperatureBoostFaultState(out bool status);
        int GetBoostUpperThresholdFaultState(out bool status);
        int GetOverCurrentBoostFaultState(out bool status);
        int GetOverVoltageBuckFaultState(out bool status);
        int GetOverCurrentBuckFaultState(out bool status);
        int GetOverTemperatureBuckFaultState(out bool status);
        int GetLowFanSpeedFaultState(out bool status);
        int GetOutputOverCurrentFaultState(out bool status);
        int GetAsymmetricalPhaseSumOverCurrentFaultState(out bool status);
        int GetImaginaryASWOverCurrentFaultState(out bool status);
        int GetRealASWOverCurrentFaultState(out bool status);
        int GetInputOverVoltageFaultState(out bool status);
        int GetInputUnderVoltageFaultState(out bool status);
        int GetOverVoltageFaultState(out bool status);
        int GetOverCurrentFaultState(out bool status);
        int GetOverTemperatureFaultState(out bool status);
        int GetBoostTemperatureFaultState(out bool status);
        int GetForwardPowerGreaterThanReflectedFaultState(out bool status);
        int GetForwardPowerHighThresholdExceededFaultState(out bool status);
        int GetVSWRHighThresholdExceededFaultState(out bool status);
        int GetReflectedPowerHighThresholdExceededFaultState(out bool status);
        int GetForwardPowerLowThresholdExceededFaultState(out bool status);
        int GetDCVoltageLowThresholdExceededFaultState(out bool status);
        int GetDeliveredPowerLowThresholdExceededFaultState(out bool status);
        int GetOutputPowerFluctuationFaultState(out bool status);
        int GetOutputPowerUnregulatableFaultState(out bool status);

        // warnings (1051-1099)
        int GetOverTemperatureMainWarningStatus(out bool status);
        int GetOutputOverVoltageWarningStatus(out bool status);
        int GetOutputOverPowerWarningStatus(out bool status);
        int GetOutputOverCurrentWarningStatus(out bool status);
        int GetForwardPowerGreaterThanReflectedWarningStatus(out bool status);
        int GetInputLowVoltageWarningStatus(out bool status);
        int GetOverrangeReflectedWarningStatus(out bool status);
        int GetForwardPowerHighThresholdExceededWarningStatus(out bool status);
        int GetSWRHighThresholdExceededWarningStatus(out bool status);
        int GetReflectedPowerHighThresholdExceededWarningStatus(out bool status);
        int GetForwardPowerLowThresholdExceededWarningStatus(out bool status);
        int GetDCVoltageLowThresholdExceededWarningStatus(out bool status);
        int GetDeliveredPowerLowThresholdExceededWarningStatus(out bool status);
        int GetOutputPowerFluctuationWarningStatus(out bool status);
        int GetOutputPowerUnregulatableWarningStatus(out bool status);
    }
}

namespace VFP.Forms.Main
{
    /// <summary>
    /// A single out-bool getter, with no setter.
    /// </summary>
    interface IBasicViewDualPulsing
    {
        int GetPowerStateAlteringToggleBehaviourStatus(out bool status);
    }

    /// <summary>
    /// A get/set pair over one bool.
    /// </summary>
    interface IBasicViewStandard
    {
        int GetPowerStateSetting(out bool status);
        int SetPowerStateSetting(bool status);
    }
}

namespace VFP.Forms.Configuration.SerialPort
{
    /// <summary>
    /// The two members order their arguments differently: save takes enabled, checksumCheck and
    /// baud, while read returns baud first. Baud travels as a string both ways.
    /// </summary>
    interface ISerialPort
    {
        int SerialPortSave(bool enabled, bool checksumCheck, string baud);
        int SerialPortRead(ref string baud, ref bool enabled, ref bool checksumCheck);
    }
}

namespace VFP.Forms.Configuration.Network
{
    /// <summary>
    /// All members are void, so failures cannot come back as a status, and
    /// RetrieveEthernetParameters returns nothing through its signature.
    /// </summary>
    interface INetwork
    {
        void SaveEthernetParameters(string mac, string ip, string subnet, string gateway);
        void RetrieveEthernetParameters();
        void SaveDHCPState(bool enabled);
        void RetrieveDHCPState(out bool enabled);
    }
}

namespace VFP.Forms.Configuration.Watchdog
{
    /// <summary>
    /// Declared public, unlike the other interfaces here, which default to internal.
    /// </summary>
    public interface IWatchdog
    {
        int WatchdogSave(byte seconds, bool enabled);
        int WatchdogRead(out byte seconds, out bool enabled);
    }
}

namespace VFP.Forms.Configuration.Limits
{
    interface IPowerLimitsCorrectionCoeff
    {
        int GetCorrectionCoefficientLimit();
    }

    /// <summary>
    /// The limit and the warning limit each have a float get/set pair, plus read-only minimum and
    /// maximum getters.
    /// </summary>
    interface IPowerLimits
    {
        int GetPowerLimit(out float limit);
        int SetPowerLimit(float limit);
        int GetPowerWarningLimit(out float limit);
        int SetPowerWarningLimit(float limit);

        int GetMinPowerLimit(out float value);
        int GetMaxPowerLimit(out float value);
        int GetMinPowerWarningLimit(out float value);
        int GetMaxPowerWarningLimit(out float value);
    }
}

namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// state and time are uint, and enabled is a byte rather than a bool.
    /// </summary>
    interface ISetPointRampingMultiLevelPulsing
    {
        int SetSetpointRamping(uint state, byte enabled, uint time);
        int GetSetpointRamping(uint state, out byte enabled, out uint time);
    }

    /// <summary>
    /// Segment setpoints are written as float but read back through a ushort. The ramp fall mode
    /// and setpoint overrun members match IEditRecipe exactly, so one method on the class serves
    /// both.
    /// </summary>
    interface IRampingMemoryMode
    {
        int GetMaxEventNumber();
        int GetMaxMemorySegmentSetpointNumber(out byte count);
        int GetMaxMemorySegmentTimeNumber(out byte count);

        int GetMemorySetpointNumber(out byte eventNumber);
        int SetMemorySetpointNumber(uint segment);

        int GetMemorySegmentSetpoint(uint segment, out ushort setpoint);
        int SetMemorySegmentSetpoint(uint segment, float setpoint);

        int GetMemorySegmentTime(uint segment, out uint time);
        int SetMemorySegmentTime(uint segment, uint time);

        int GetRampFallMode(out byte rampFallMode);
        int SetRampFallMode(byte rampFallMode);

        int GetSetpointOverrun(out byte enabled);
        int SetSetpointOverrun(byte enabled);
    }
}

namespace VFP.Forms.Configuration.RTC
{
    /// <summary>
    /// All six fields are single bytes in both directions, so the year, like the others, travels as
    /// a value from 0 to 255.
    /// </summary>
    interface IRealTimeClock
    {
        int GetRealTimeClock(out byte year, out byte month, out byte day, out byte hour, out byte minute, out byte second);
        int SetRealTimeClock(byte year, byte month, byte day, byte hour, byte minute, byte second);
    }
}

namespace VFP.Forms.Configuration.Recipe
{
    /// <summary>
    /// Recipe setups are addressed by a uint, the same type for delete and for the current-setup
    /// pair.
    /// </summary>
    interface IRecipe
    {
        int DeleteRecipeSetup(uint setup);
        int GetCurrentRecipeSetup(out uint recipeSetup);
        int SetCurrentRecipeSetup(uint setup);
        int GetCurrentPowerSetpoint(out float currentPowerSetpoint);
    }
}

namespace VFP.Forms.Configuration
{
    /// <summary>
    /// The flags are addressed by a uint id, and the multi-level flag is read-only.
    /// </summary>
    interface IEditRecipeDualPulsing
    {
        int GetPowerStateStatus(uint id, out bool status);
        int SetPowerStateStatus(uint id, bool status);
        int GetMultiLevelPowerStateStatus(uint id, out bool status);
    }

    /// <summary>
    /// SetRecipeSetupName takes name by ref, so the implementation can hand a changed string back
    /// to the caller. SetRecipe takes raw bytes, while GetRecipe returns a string.
    /// </summary>
    interface IEditRecipe
    {
        int SetMaxNumberOfRecipeSetups(uint max);
        int GetMaxNumberOfRecipeSetups(out uint max);

        int GetMaxRecipeSetupNameSize(out uint size);

        int GetRecipeSetupName(uint id, out string name);
        int SetRecipeSetupName(uint id, ref string name);

        int GetMaxNumberOfRecipeSteps(out uint max);

        int GetRecipeStepPowerSetpoint(uint id, out float powerSetpoint);
        int SetRecipeStepPowerSetpoint(uint id, float powerSetpoint);

        int GetRecipeStepDuration(uint id, out uint duration);
        int SetRecipeStepDuration(uint id, uint duration);

        int GetRecipeStepRampTime(uint id, out uint time);
        int SetRecipeStepRampTime(uint id, uint time);

        int GetGotoString(out string perm, out string skip);
        int GetRecipeStepGotoStepId(uint id, out uint gotoStepId);
        int SetRecipeStepGotoStepId(uint id, uint gotoStepId);

        int GetRecipeGotoLoopCount(uint id, out uint count);
        int SetRecipeGotoLoopCount(uint id, uint count);

        int GetRecipeGotoWaitTimeoutEnableStatus(uint id, out bool status);
        int SetRecipeGotoWaitTimeoutEnableStatus(uint id, bool status);

        int GetRecipeStepTriggerCondition(uint id, out uint triggerId);
        int SetRecipeStepTriggerCondition(uint id, uint triggerId);

        int GetRampFallMode(out byte rampFallMode);
        int SetRampFallMode(byte rampFallMode);

        int GetSetpointOverrun(out byte enabled);
        int SetSetpointOverrun(byte enabled);

        int SetRecipe(byte[] bytes);
        int GetRecipe(out string data);
    }
}

namespace VFP.Forms.Configuration.PIN
{
    /// <summary>
    /// UnlockRF has the same signature as IPINEdit.UnlockRF, so one public method implements both.
    /// </summary>
    interface IPINReadOnly
    {
        int GetIsPinEnabled(out bool enabled);
        int SetPinEnable(bool enabled);
        int GetPinAttempts(out byte attempts);
        int SetPinAttempts(byte attempts);
        int UnlockRF(string pin);
    }
}

namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Set takes the configuration as an argument and Get returns it through out.
    /// </summary>
    interface IArcConfiguration
    {
        int SetArcManagementConfiguration(ArcConfig_t conf);
        int GetArcManagementConfiguration(out ArcConfig_t conf);
    }

    /// <summary>
    /// One status getter and one parameterless disable.
    /// </summary>
    interface IArcStatus
    {
        int GetArcManagementStatus(out ArcStatus_t status);
        int DisableArcManagement();
    }
}

namespace VFP.Forms.Configuration.CEX
{
    /// <summary>
    /// Five set/get pairs. The delays and width are ushort; mode and flip are byte.
    /// </summary>
    interface ICexControl
    {
        int SetCeXPulseMode(byte mode);
        int GetCeXPulseMode(out byte mode);
        int SetCeXRisingTriggerDelay(ushort value);
        int GetCeXRisingTriggerDelay(out ushort value);
        int SetCeXFallingTriggerDelay(ushort value);
        int GetCeXFallingTriggerDelay(out ushort value);
        int SetCeXDelayFlipTrigger(byte value);
        int GetCeXDelayFlipTrigger(out byte value);
        int SetCeXExtTrigWidth(ushort value);
        int GetCeXExtTrigWidth(out ushort value);
    }
}

namespace VFP.Forms.Configuration.UserCard
{
    /// <summary>
    /// Five set/get pairs, each carrying a single byte.
    /// </summary>
    interface IUserReadbackFilterConfig
    {
        int SetTimeConstantReflectedPower(byte val);
        int GetTimeConstantReflectedPower(out byte val);

        int SetTimeConstantForwardPower(byte val);
        int GetTimeConstantForwardPower(out byte val);

        int SetTimeConstantDeliveredPower(byte val);
        int GetTimeConstantDeliveredPower(out byte val);

        int SetTimeConstantDCBias(byte val);
        int GetTimeConstantDCBias(out byte val);

        int SetTimeConstantExternalADC(byte val);
        int GetTimeConstantExternalADC(out byte val);
    }

    /// <summary>
    /// A float get/set pair.
    /// </summary>
    interface IUserCardLowScale
    {
        int GetUserCardLowScale(out float value);
        int SetUserCardLowScale(float value);
    }
}

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Rate and frequency are float here, while IPulsingParameters handles its own rate and
    /// frequency members as uint.
    /// </summary>
    interface IPulsingMode
    {
        int GetPulsingRepetitionRate(out float value);
        int SetPulsingRepetitionRate(float value);
        int GetPulsingFrequency(out float value);
        int SetPulsingFrequency(float value);
        int GetPulsingModulationType(out byte value);
        int SetPulsingModulationType(byte value);
    }

    /// <summary>
    /// Setters and getters are listed in the same order with matching types. Width and delays are
    /// ulong; rates and limit are uint; mode, modulation and duty are byte; the limit status is
    /// bool; minimum power is float.
    /// </summary>
    interface IPulsingParameters
    {
        int SetPulseMode(byte word);
        int SetRepetitionRate(uint word);
        int SetPulseFrequency(uint word);
        int SetModulationType(byte word);
        int SetFrequencyLimitStatus(bool word);
        int SetPulsingFrequencyLimit(uint word);
        int SetPulseWidth(ulong word);
        int SetUpDelay(ulong word);
        int SetDownDelay(ulong word);
        int SetPulseDuty(byte word);
        int SetMinimumPower(float value);

        int GetPulseMode(out byte word);
        int GetRepetitionRate(out uint word);
        int GetPulseFrequency(out uint word);
        int GetModulationType(out byte word);
        int GetFrequencyLimitStatus(out bool word);
        int GetPulsingFrequencyLimit(out uint word);
        int GetPulseWidth(out ulong word);
        int GetUpDelay(out ulong word);
        int GetDownDelay(out ulong word);
        int GetPulseDuty(out byte word);
        int GetMinimumPower(out float value);
    }

    /// <summary>
    /// Two ulong delays, each with a setter and an out getter.
    /// </summary>
    interface ISyncDelayDualPulsing
    {
        int SetSyncHighDelay(ulong word);
        int GetSyncHighDelay(out ulong word);

        int SetSyncLowDelay(ulong word);
        int GetSyncLowDelay(out ulong word);
    }

    /// <summary>
    /// Two ulong delays, one per state, in setter-then-getter pairs.
    /// </summary>
    interface ISlaveDualPulsing
    {
        int SetSlaveDelayPulseState1(ulong val);
        int GetSlaveDelayPulseState1(out ulong val);

        int SetSlaveDelayPulseState0(ulong val);
        int GetSlaveDelayPulseState0(out ulong val);
    }

    /// <summary>
    /// Three byte pairs, with each getter listed before its setter.
    /// </summary>
    interface IPulsingOutput
    {
        int GetSyncState1(out byte val);
        int SetSyncState1(byte val);

        int GetSyncState0(out byte val);
        int SetSyncState0(byte val);

        int GetPulseState(out byte val);
        int SetPulseState(byte val);
    }

    /// <summary>
    /// Two ulong delays, one per state.
    /// </summary>
    interface IPulseMeasurementDelays
    {
        int SetMeasurementDownDelayState1(ulong word);
        int GetMeasurementDownDelayState1(out ulong word);

        int SetMeasurementDownDelayState0(ulong word);
        int GetMeasurementDownDelayState0(out ulong word);
    }

    /// <summary>
    /// Every member is ref, so an implementation can leave the caller's value unchanged on failure.
    /// </summary>
    interface IPulsingCapabilities
    {
        int GetPFPMaxOffTime(ref uint value);
        int GetPFPMinOffTime(ref uint value);
        int GetPFPMinRepRate(ref float value);
        int GetPFPMaxSetpointPower(ref float value);
        int GetMinSyncOffTime(ref ulong value);
        int GetSetpointPowerResolution(ref ushort value);
        int GetFrequencyResolution(ref uint value);
    }

    /// <summary>
    /// Read-only measured values, carried in uint, ulong and byte.
    /// </summary>
    interface IMeasuredPulsingParameters
    {
        int GetMeasuredRepetitionRate(out uint value);
        int GetMeasuredFrequency(out uint value);
        int GetMeasuredPulseWidth(out ulong value);
        int GetMeasuredPulseDuty(out byte value);
        int GetMeasuredPulseSyncWidth(out ulong value);
    }

    /// <summary>
    /// Read-only: three ushort thresholds and three byte thresholds.
    /// </summary>
    interface IPulseWarningErrorThreshold
    {
        int GetThresholdFalseFID(out ushort value);
        int GetThresholdFalseFID1(out ushort value);
        int GetThresholdFalseFID0(out ushort value);
        int GetThresholdFalseFIDPercent(out byte value);
        int GetThresholdFalseFIDState1(out byte value);
        int GetThresholdFalseFIDState0(out byte value);
    }

    /// <summary>
    /// Nine read-only flags in three groups, each with a plain, a 1 and a 0 variant.
    /// </summary>
    interface IPulseWarningFaultStatus
    {
        int GetSetpointPowerFaultStatus(out bool value);
        int GetSetpointPowerFaultStatus1(out bool value);
        int GetSetpointPowerFaultStatus0(out bool value);
        int GetFrequencyJumpFaultStatus(out bool value);
        int GetFrequencyJumpFaultStatus1(out bool value);
        int GetFrequencyJumpFaultStatus0(out bool value);
        int GetFrequencyChangeFaultStatus(out bool value);
        int GetFrequencyChangeFaultStatus1(out bool value);
        int GetFrequencyChangeFaultStatus0(out bool value);
    }

    /// <summary>
    /// Per-state bool toggles, a ulong time and a bool compensation flag, each in a get/set pair.
    /// </summary>
    interface IPowerEdgeRampingDualPulsing
    {
        int GetStateRampState0(out bool val);
        int SetStateRampState0(bool val);

        int GetStateRampState1(out bool val);
        int SetStateRampState1(bool val);

        int GetStateRampTime(out ulong val);
        int SetStateRampTime(ulong val);

        int GetStateRampCompensationState(out bool val);
        int SetStateRampCompensationState(bool val);
    }

    /// <summary>
    /// Five get/set pairs, mixing byte, bool and ushort.
    /// </summary>
    interface IFrequencyEdgeRampingDualPulsing
    {
        int GetFrequencyPulsingState(out byte val);
        int SetFrequencyPulsingState(byte val);

        int GetFrequencyState0Ramp(out bool val);
        int SetFrequencyState0Ramp(bool val);

        int GetFrequencyState1Ramp(out bool val);
        int SetFrequencyState1Ramp(bool val);

        int GetFrequencyRampTime(out ushort val);
        int SetFrequencyRampTime(ushort val);

        int GetTrackingRange(out byte val);
        int SetTrackingRange(byte val);

        int GetPULVarOrAdaptState(out byte val);
        int SetPULVarOrAdaptState(byte val);
    }
}

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// Setting the parameters takes the target power as float and the fallback frequency as uint.
    /// </summary>
    interface IFastIgnition
    {
        int DisableFastIgnition();
        int EnableFastIgnitionTimers();
        int SetFastIgnitionParameters(float targetPower, uint fallbackFrequency);
    }

    /// <summary>
    /// Declares one setter for TUNING_PARAMETERS, with no getter.
    /// </summary>
    interface IFastIgnitionTuning
    {
        int SetFastIgnitionTuningParameters(TUNING_PARAMETERS param);
    }

    /// <summary>
    /// Every member except SetFrequencyPelletLock takes a byte state. The current-mode pair is
    /// identical to IFrequencyBasicMultiLevelPulsing, and SetFrequencyPelletLock matches
    /// IFrequencyBasic, so one method serves each shared signature.
    /// </summary>
    interface IFrequencyBasicAndMemoryModeMultiLevelPulsing
    {
        int SetBasicMemoryMode(byte state, byte writable, byte mode);
        int GetBasicMemoryMode(byte state, out byte writable, out byte mode);

        int SetBasicCurrentMode(byte state, byte mode);
        int GetBasicCurrentMode(byte state, out byte mode);

        int SetBasicVariable(byte state, uint lowerBound, uint upperBound);
        int GetBasicVariable(byte state, out uint lowerBound, out uint upperBound);

        int SetBasicFixed(byte state, uint current, uint mem1, uint mem2, uint mem3);
        int GetBasicFixed(byte state, out uint current, out uint mem1, out uint mem2, out uint mem3);

        int GetBasicResonant(byte state, out uint resonant);

        int SetBasicPreset(byte state, uint preset);
        int GetBasicPreset(byte state, out uint preset);

        int SetFrequencyPelletLock(uint freq);
    }

    interface IFrequencyBasicMultiLevelPulsing
    {
        int SetBasicCurrentMode(byte state, byte mode);
        int GetBasicCurrentMode(byte state, out byte mode);
    }

    /// <summary>
    /// Single-state forms; calls without a state byte resolve to these overloads on the
    /// implementing class.
    /// </summary>
    interface IFrequencyBasic
    {       
        int GetBasicMemoryMode(out byte writable, out byte mode);
        int SetBasicMemoryMode(byte writable, byte mode);

        int GetBasicCurrentMode(out byte mode);
        int SetBasicCurrentMode(byte mode);

        int GetBasicVariable(out uint lowerBound, out uint upperBound);
        int SetBasicVariable(uint lowerBound, uint upperBound);

        int GetBasicFixed(out uint current, out uint mem1, out uint mem2, out uint mem3);
        int SetBasicFixed(uint current, uint mem1, uint mem2, uint mem3);

        int GetBasicResonant(out uint resonant);

        int GetBasicPreset(out uint preset);
        int SetBasicPreset(uint preset);

        int SetFrequencyPelletLock(uint freq);
    }

    /// <summary>
    /// A get/set pair of TUNING_PARAMETERS selected by a byte state.
    /// </summary>
    interface ITuningParametersDualLevelPulsing
    {
        int SetTuningParameters(byte state, TUNING_PARAMETERS param);
        int GetTuningParameters(byte state, out TUNING_PARAMETERS param);
    }

    interface IGammaThresholdMultiLevelPulsing
    {
        int SetTuneThreshold(byte state, float threshold);
        int GetTuneThreshold(byte state, float threshold);
    }

    /// <summary>
    /// The three parameter structures are set together and read back together through out.
    /// </summary>
    interface IIgnitionMode
    {
        int SetIgnitionParameters(byte state, IGNITION_PARAMETERS param, TUNING_PARAMETERS param1, PARAMETER param2);
        int GetIgnitionParameters(byte state, out IGNITION_PARAMETERS param, out TUNING_PARAMETERS param1, out PARAMETER param2);
    }

    /// <summary>
    /// With GetFrequencyStep in IFrequencyStep, forms an overload distinguished by the leading byte
    /// state.
    /// </summary>
    interface IFrequencyStepMultiLevelPulsing
    {
        int GetFrequencyStep(byte state, out uint freqStep);
    }

    interface IFrequencyStep
    {
        int SetFrequencyStep(uint freqStep);
        int GetFrequencyStep(out uint freqStep);
    }

    /// <summary>
    /// A byte get/set pair.
    /// </summary>
    interface IFrequencyStepGain
    {
        int SetFrequencyStepGain(byte gain);
        int GetFrequencyStepGain(out byte gain);
    }

    /// <summary>
    /// Set takes the configuration by ref, so the implementation can write back into the caller's
    /// variable.
    /// </summary>
    interface IFrequencyTuningModeVarToFixedSolo
    {
        int GetVarToFixedOption(out TunerModeConfiguration tunerMode);
        int SetVarToFixedOption(ref TunerModeConfiguration tunerMode);
    }
}

namespace VFP.Forms.Configuration.DualPulsing
{
    /// <summary>
    /// Mirrors the memory, ignition, threshold, current-mode, variable, fixed and preset members of
    /// the frequency interfaces, with a Scope prefix and the same parameter lists.
    /// </summary>
    interface IDualPulsingParamConsolidated
    {
        // memory
        int SetScopeMemoryMode(byte state, byte writable, byte mode);
        int GetScopeMemoryMode(byte state, out byte writable, out byte mode);

        // ignition
        int SetScopeIgnitionParameters(byte state, IGNITION_PARAMETERS param, TUNING_PARAMETERS param1, PARAMETER param2);
        int GetScopeIgnitionParameters(byte state, out IGNITION_PARAMETERS param, out TUNING_PARAMETERS param1, out PARAMETER param2);

        // gamma
        int SetScopeTuneThreshold(byte state, float threshold);
        int GetScopeTuneThreshold(byte state, float threshold);

        // mode
        int SetScopeCurrentMode(byte state, byte mode);
        int GetScopeCurrentMode(byte state, out byte mode);

        // variable
        int SetScopeVariable(byte state, uint lowerBound, uint upperBound);
        int GetScopeVariable(byte state, out uint lowerBound, out uint upperBound);

        // fixed
        int SetScopeFixed(byte state, uint current, uint mem1, uint mem2, uint mem3);
        int GetScopeFixed(byte state, out uint current, out uint mem1, out uint mem2, out uint mem3);

        //preset
        int SetScopePreset(byte state, uint preset);
        int GetScopePreset(byte state, out uint preset);
    }
}
