/*
 * Builds and sends the write commands for this device's tuning, ignition, pulsing, fast-DAQ and
 * statistics settings. Every method creates a fresh AEBusCmdData with a command code, sets
 * SubCommand to pick the parameter where needed, appends payload fields in a fixed order, and
 * returns whatever int Comm.Execute(cmd, true) gives back. The methods share no state beyond Comm,
 * and the code imposes no order of calls among them. Several parameters share one subcommand and
 * are told apart by a leading selector word. The overloads taking an int state map that state onto
 * such a selector before the value.
 */
using System;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    partial class Device_7434743_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcConfigurationCustom,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersGammaAvgMask,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        ITuningDelayEvent,
        IPSyncInMultiplier,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebug,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        // Uses command 0x63 with no SubCommand, unlike the other setters in this file. The payload
        // is the section word, then the PIN text, then zero filler sized as 32 minus the PIN's
        // character count. An 8-character PIN therefore gets a filler of 24, so the PIN and its
        // filler always add up to 32.
        public override int SetPINNumber(UInt16 section, string PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x63);
            cmd.WriteUShort(section);
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 1 of 0x76, with the minimum written as a uint. SetFrequencyStepMaximum uses
        // the same layout with subcommand 2, so the two bounds are sent as separate commands, and
        // neither method compares them.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 1;
            cmd.WriteUInt(min);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 2;
            cmd.WriteUInt(max);
            return Comm.Execute(cmd, true);
        }
        // Subcommands 3 and 4 carry the up and down gains as single ushort words with no selector.
        public virtual int SetStepUpGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 3;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetStepDownGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 4;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd, true);
        }
        // Single-argument form: subcommand 6 with only the threshold word. The state overload
        // below adds a selector word in front, so the two forms send payloads of different length
        // for the same subcommand.
        public virtual int SetGammaThresholdHigh(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 6;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        // Maps state to a leading selector word before the threshold. State 0 sends 2, state 1
        // sends 1, and any other value (such as 2 or -1) sends 3. For example, state 0 with
        // threshold 500 sends the words 2, 500.
        public virtual int SetGammaThresholdHigh(int state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 6;
            // The nested if/else is the state-to-selector mapping that SetGammaThresholdLow and
            // SetTuningStepTime repeat. A change here must match them wherever the three are meant
            // to agree.
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else
            {
                if (state == 1)
                {
                    cmd.WriteUShort(1);
                }
                else
                {
                    cmd.WriteUShort(3);
                }
            }
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        // Same as the high-threshold setter but on subcommand 7. The single-argument form sends
        // just the threshold word.
        public virtual int SetGammaThresholdLow(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 7;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        // Uses the same state mapping as SetGammaThresholdHigh(int, UInt16): 0 sends 2, 1 sends 1,
        // anything else sends 3, followed by the threshold word on subcommand 7.
        public virtual int SetGammaThresholdLow(int state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 7;
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else
            {
                if (state == 1)
                {
                    cmd.WriteUShort(1);
                }
                else
                {
                    cmd.WriteUShort(3);
                }
            }
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 8 with only the count word. SetMaxTuningCountPulsing shares this subcommand
        // and differs only by a trailing word.
        public virtual int SetMaxTuningCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 8;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        // Same subcommand 8 and count as SetMaxTuningCount, but appends a signed short 1 after the
        // count. That extra trailing field is the only thing separating the two requests on the
        // wire.
        public virtual int SetMaxTuningCountPulsing(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 8;
            cmd.WriteUShort(count);
            // The trailing 1 comes after the count, not before it, unlike the selector words other
            // setters in this file place first.
            cmd.WriteShort(1);
            return Comm.Execute(cmd, true);
        }
        // Subcommands 15, 16, 17 and 20 below each carry one value with no selector. The scan step
        // size is the only one written as a uint rather than a ushort.
        public virtual int SetIgnitionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 15;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCexLockMode(UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 16;
            cmd.WriteUShort(LockMode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 17;
            cmd.WriteUInt(stepSize);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 20;
            cmd.WriteUShort(OutputMode);
            return Comm.Execute(cmd, true);
        }
        // Single-argument form of subcommand 22: just the time word, with no state selector.
        public virtual int SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 22;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // State overload of subcommand 22 with the same mapping as the gamma thresholds: state 0
        // sends 2, state 1 sends 1, any other state sends 3, then the time word. State 1 with time
        // 10 sends the words 1, 10.
        public virtual int SetTuningStepTime(int state, UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 22;
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else
            {
                if (state == 1)
                {
                    cmd.WriteUShort(1);
                }
                else
                {
                    cmd.WriteUShort(3);
                }
            }
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // Subcommands 23, 43 and 44 each write one ushort value as given, with no range check
        // here.
        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 23;
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetIMDFilterFrequency(UInt16 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 43;
            cmd.WriteUShort(frequency);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 44;
            cmd.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmd, true);
        }
        // The only single-value setter here that writes a signed short, so negative coefficients
        // go out as given. For example, -5 is written through WriteShort rather than WriteUShort.
        public virtual int SetUserPowerCorrectionCoefficient(Int16 coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 45;
            cmd.WriteShort(coeff);
            return Comm.Execute(cmd, true);
        }
        // Subcommands 49 and 51 each take a single mode word with no selector.
        public virtual int SetUserLimitMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 49;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFixedFrequencyMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 51;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Shares subcommand 52 with SetVariableToFixedTuningMode. This method prepends the word 1
        // before the mode, while the other sends the mode alone. The presence of that leading word
        // is what tells the two requests apart.
        public virtual int SetFixedToVariableTuningMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 52;
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Sends only the mode word on subcommand 52, with no leading 1, in contrast to
        // SetFixedToVariableTuningMode.
        public virtual int SetVariableToFixedTuningMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 52;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // The payload is a single byte followed by a uint, in that order. Reordering the writes
        // would shift the time constant's position in the request.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 53;
            cmd.WriteByte(UserReadbackDAC);
            cmd.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(cmd, true);
        }
        // Packs both pulse states into one subcommand-54 request. The layout is a leading short 1,
        // then the shared pulsing enable, duty cycle and frequency. State one's block follows,
        // then state zero's block, each as sync delay, setpoint, regulation mode, two zero words,
        // auto-tuning flag, fixed frequency and tuning start frequency.
        public virtual int SetDualPulsingControls(UInt16 pulsingEnabled, UInt16 pulsingDutyCycle, UInt32 pulsingFrequency,
            UInt32 stateOneSyncDelay, UInt32 stateOneSetpoint, UInt16 stateOneRegulationMode, UInt16 stateOneAutoFreqTuning, UInt32 stateOneFixedFreq, UInt32 stateOneTuningStartFreq,
            UInt32 stateZeroSyncDelay, UInt32 stateZeroSetpoint, UInt16 stateZeroRegulationMode, UInt16 stateZeroAutoFreqTuning, UInt32 stateZeroFixedFreq, UInt32 stateZeroTuningStartFreq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 54;
            // The leading short 1 is written before any caller-supplied value, so every request
            // from this method starts with it.
            cmd.WriteShort(1);
            cmd.WriteUShort(pulsingEnabled);
            cmd.WriteUShort(pulsingDutyCycle);
            cmd.WriteUInt(pulsingFrequency);
            // State one's fields are written before state zero's, even though both appear as
            // parameters. Swapping the blocks would send each state's settings in the other's
            // position.
            cmd.WriteUInt(stateOneSyncDelay);
            cmd.WriteUInt(stateOneSetpoint);
            cmd.WriteUShort(stateOneRegulationMode);
            // Two zero words follow the regulation mode in each state block. No parameter feeds
            // them, so callers cannot set those positions through this method.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            cmd.WriteUShort(stateOneAutoFreqTuning);
            cmd.WriteUInt(stateOneFixedFreq);
            cmd.WriteUInt(stateOneTuningStartFreq);
            cmd.WriteUInt(stateZeroSyncDelay);
            cmd.WriteUInt(stateZeroSetpoint);
            // State zero's block mirrors state one's exactly, including the two zero words after
            // the regulation mode.
            cmd.WriteUShort(stateZeroRegulationMode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            cmd.WriteUShort(stateZeroAutoFreqTuning);
            cmd.WriteUInt(stateZeroFixedFreq);
            cmd.WriteUInt(stateZeroTuningStartFreq);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 55 carries several fast-DAQ settings, chosen by a leading selector: 1 memory
        // type, 2 trigger source, 3 trigger position, 4 sample rate. For selectors 1 to 3 the
        // value is a ushort followed by a zero word.
        public virtual int SetFastDAQMemoryType(UInt16 type)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 55;
            cmd.WriteUShort(1);
            cmd.WriteUShort(type);
            // The trailing zero word follows the value, matching the trigger source and position
            // setters.
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 2 on subcommand 55, then the source word and a trailing zero word.
        public virtual int SetFastDAQTriggerSource(UInt16 source)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 55;
            cmd.WriteUShort(2);
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 3 on subcommand 55, then the position word and a trailing zero word.
        public virtual int SetFastDAQTriggerPosition(UInt16 position)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 55;
            cmd.WriteUShort(3);
            cmd.WriteUShort(position);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 4 differs from the other subcommand-55 setters: the rate is written as a uint
        // and no trailing zero word is appended.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 55;
            cmd.WriteUShort(4);
            cmd.WriteUInt(rate);
            return Comm.Execute(cmd, true);
        }
        // Combines the three flags into one bit mask on subcommand 56. acquireData sets bit
        // 0x0001, forceTrigger sets 0x0002 and stopAcquisition sets 0x0004. The flags are
        // independent, so all false sends 0, and acquire plus stop sends 0x0005.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 56;
            UInt16 FastDAQControl = 0;
            if (acquireData)
            {
                FastDAQControl = (UInt16)(FastDAQControl | 0x0001);
            }
            if (forceTrigger)
            {
                FastDAQControl = (UInt16)(FastDAQControl | 0x0002);
            }
            if (stopAcquisition)
            {
                FastDAQControl = (UInt16)(FastDAQControl | 0x0004);
            }
            // The mask is sent as a single ushort regardless of how many flags are set, including
            // when none are.
            cmd.WriteUShort(FastDAQControl);
            return Comm.Execute(cmd, true);
        }
        // Three ramp times on subcommand 58, in the order state one, state zero, off state.
        public virtual int SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time, UInt16 offStateTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 58;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(offStateTime);
            return Comm.Execute(cmd, true);
        }
        // Single-argument form of subcommand 62 sends only the sweep time, with no state selector
        // word.
        public virtual int SetFastIgnitionSweepTime(UInt16 SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 62;
            cmd.WriteUShort(SweepTime);
            return Comm.Execute(cmd, true);
        }
        // Prepends a selector word taken from state: 0 sends 0, and any other value sends 1. State
        // 0 with sweep time 50 sends the words 0, 50, while states 1 and 7 both send 1, 50.
        public virtual int SetFastIgnitionSweepTime(int state, UInt16 SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 62;
            if(state == 0)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }
            cmd.WriteUShort(SweepTime);
            return Comm.Execute(cmd, true);
        }
        // Single-argument form of subcommand 63 sends only the ramp time.
        public virtual int SetFastIgnitionRampTime(UInt16 RampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 63;
            cmd.WriteUShort(RampTime);
            return Comm.Execute(cmd, true);
        }
        // Same state mapping as SetFastIgnitionSweepTime(int, UInt16), where 0 sends 0 and
        // anything else sends 1, followed by the ramp time on subcommand 63.
        public virtual int SetFastIgnitionRampTime(int state, UInt16 RampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 63;
            if (state == 0)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }
            cmd.WriteUShort(RampTime);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 64 takes the state one time, then the state zero time, then a zero word in
        // the third position. SetPowerEdgeRampTime fills that third slot with the off-state time.
        public virtual int SetFrequencyEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 64;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Subcommands 68, 71 and 72 each carry one ushort value with no selector.
        public virtual int SetStatisticsTimeWindow(UInt16 window)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 68;
            cmd.WriteUShort(window);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 69 takes a selector and then the threshold: 1 for the pulse frequency warning
        // here, 2 for the duty-cycle warning below.
        public virtual int SetPulseFrequencyWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 69;
            cmd.WriteUShort(1);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseDutyCycleWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 69;
            cmd.WriteUShort(2);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetStatisticsPulseFreqDutySampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 71;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetUserCardLowScale(UInt16 UserCardLowScale)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 72;
            cmd.WriteUShort(UserCardLowScale);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 73 uses selector 0 for the mask mode. SetStatisticsPulseMaskTime uses
        // selectors 1 to 4 for the mask times on the same subcommand.
        public virtual int SetStatisticsPulseMaskMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 73;
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Chooses the subcommand-73 selector from state and mode. State 1 gives 1 when mode is 0
        // and 3 otherwise; any other state gives 2 when mode is 0 and 4 otherwise. For example,
        // state 0 with mode 2 sends the words 4, time. Note that state is tested against 1 here,
        // not 0.
        public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 73;
            if (state == 1)
            {
                if (mode == 0)
                {
                    cmd.WriteUShort(1);
                }
                else
                {
                    cmd.WriteUShort(3);
                }
            }
            else
            {
                if (mode == 0)
                {
                    cmd.WriteUShort(2);
                }
                else
                {
                    cmd.WriteUShort(4);
                }
            }
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 74 with selector 1, then the rate word.
        public virtual int SetStatisticsSampleRate(UInt16 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 74;
            cmd.WriteUShort(1);
            cmd.WriteUShort(rate);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 75 uses selector 1 for the plain sample count and selector 2 for the pulsing
        // sample count below.
        public virtual int SetStatisticsSampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 75;
            cmd.WriteUShort(1);
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetStatisticsPulsingSampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 75;
            cmd.WriteUShort(2);
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 76 groups the fast-ignition values behind a selector: 1 start delay, 2 max
        // tuning count, 3 step time, 4 step minimum, 5 step maximum. Each value is a uint after
        // the selector.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(1);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        // State 0 sends selector 6, and any other state sends selector 1. Any nonzero state
        // therefore produces exactly the same request as SetFastIgnitionStartDelay(uint).
        public virtual int SetFastIgnitionStartDelay(int state, uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            if (state == 0)
            {
                cmd.WriteUShort(6);
            }
            else
            {
                cmd.WriteUShort(1);
            }
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        // Selector 2 on subcommand 76. The count is a uint, unlike SetMaxTuningCount, which sends
        // a ushort on subcommand 8.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(2);
            cmd.WriteUInt(count);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(3);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }
        // State 0 sends selector 7, and any other state sends selector 3. A nonzero state
        // therefore matches the single-argument SetFastIgnitionTuningStepTime.
        public virtual int SetFastIgnitionTuningStepTime(int state, uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            if (state == 0)
            {
                cmd.WriteUShort(7);
            }
            else
            {
                cmd.WriteUShort(3);
            }
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }
        // Selectors 4 and 5 carry the fast-ignition step bounds as uints. Neither method checks
        // them against each other.
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(4);
            cmd.WriteUInt(minimum);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(5);
            cmd.WriteUInt(maximum);
            return Comm.Execute(cmd, true);
        }
        // mode is the first parameter but is written last. The wire order is minimum, maximum,
        // inflection, then mode, so the argument list and payload order differ.
        public virtual int SetPulsingMeasurementDelays(UInt16 mode, UInt16 minimum, UInt16 maximum, UInt16 inflection)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 77;
            cmd.WriteUShort(minimum);
            cmd.WriteUShort(maximum);
            cmd.WriteUShort(inflection);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Subcommands 81 and 86 each send one mode word with no selector.
        public virtual int SetGammaAverageMaskMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 81;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetStatisticsAcquisitionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 86;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Payload on subcommand 89 is a zero byte, then a byte chosen from state (2 for state 0, 0
        // for any other), then the mode as a uint. State 0 with mode 3 sends bytes 0, 2 followed
        // by uint 3.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 89;
            // The leading zero byte is fixed and always precedes the state byte.
            cmd.WriteByte(0);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
    }
}
