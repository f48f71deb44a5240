/*
 * Packs tuning, pulsing, FastDAQ, statistics, fast-ignition and model-based settings into CEX
 * command packets and sends them to the device. Each setter builds a new AEBusCmdData for
 * Commands.CEXCMD and picks the setting with SubCommand. It writes its arguments in a fixed wire
 * order and returns whatever Comm.Execute(cmdData, true) returns, without changing it. Several
 * setters share one sub-command and tell their field apart with a leading selector word or byte,
 * so the selector and the write order together define each payload. No setter holds state between
 * calls or checks argument ranges, so the shown code places no order on the calls.
 */
using AECommLibrary;
using System;
using System.Linq;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    internal partial class Device_7434761_A00 : AEDevice
        , IPowerOnOff
        , IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing
        , IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly
        , IPhaseAngleMode, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IExternalReadbackBias
        , IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings
        , IBasicViewDualPulsing, IBasicViewStandard
        , ISerialPort, INetwork, IWatchdog
        , IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits
        , ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode
        , IRealTimeClock
        , IRecipe, IEditRecipeDualPulsing, IEditRecipe
        , IPINReadOnly
        , IArcConfiguration, IArcStatus
        , ICexControl, IIMDControl, ICurrentRegModeIgnition
        , ILowRealImpedance
        , IPulsingMode, IPulsingOutput, IPulsingParameters, IPulsingParametersSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing
        , IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus
        , IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing
        , IPulseModulation
        , IFastIgnitionTuningStepBounds, IFastIgnitionTuning,IFastIgnition
        , IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic
        , ITuningParametersDualLevelPulsing
        , IGammaThresholdMultiLevelPulsing
        , IIgnitionMode
        , IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain
        , IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode
        , IFrequencyTuningMaskTimeMultiLevelPulsing
        , ISweepParametersFreqStepDirectionMultiLevelPulsing
        , IFrequencySkip
        , IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing
        , IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE
        , IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration
        , IDualPulsingParamConsolidated
        , ISetpointChangeMaskTime, IUnlockedFaultLatchState
        , ISyncTech, IFastDAQ
        , ISmithChart
        , ILogging, ICommunicationLogging, ILoggingEvent, IInternalLogging
        , IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
        , ITemporaryPINEdit, IPINEdit
        , ILoopOperation, IDACSlider
        , IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET
        , IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC
        , IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor
        , IRegisterEditorDualPulsing, IDCSectionFPGA, ISweepLog
        , IMaskedFaultsNVSetState, IMaskedFaultsNV
        , IPerformanceMonitorStatistics
        , IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow
        , ILEDPanel
        , IACLine3Phase, IDCVoltageCurrent
        , IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue
        , IDCFaultLog, IResetStatistics, IEEPROMDigitalSignature, IEEPROM
        , IDataLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton
        , IDeviceConfig
        , IAutoRunDualPulsing, IAutoRun
    {
        // Sends one tuning step time for a chosen state. The payload is a state selector word
        // followed by the time word. The int state maps to one of three SetStates selectors: 0 to
        // NoneCharged, 1 to LowPower, and every other value, including negatives, to HighPower.
        public virtual int SetTuningStepTime(int state, UInt16 time)
        {
            // The packet is built fresh on each call, so nothing written by an earlier setter can
            // leak into this payload.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.TuningStepTime;

            // Trace: state 2 and state -1 both fall through to the else branch and both send the
            // HighPower selector. Only the exact values 0 and 1 reach the other two selectors.
            if (state == 0)
                cmdData.WriteUShort((UInt16)SetStates.NoneCharged);
            else if (state == 1)
                cmdData.WriteUShort((UInt16)SetStates.LowPower);
            else
                cmdData.WriteUShort((UInt16)SetStates.HighPower);

            // The time must follow the selector. If the two writes were swapped, the device would
            // read the time value in the selector position.
            cmdData.WriteUShort(time);

            // The result of Comm.Execute is passed back unchanged. Callers read success or failure
            // from it, because this method adds no handling of its own.
            return Comm.Execute(cmdData, true);
        }

        // Payload is a single unsigned 16-bit delay with no selector word, so this sub-command
        // carries only this one value.
        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.TuningGainDelay;

            cmdData.WriteUShort(delay);
            return Comm.Execute(cmdData, true);
        }

        // Sends the IMD filter frequency as one unsigned 16-bit word. Frequencies above 65535
        // cannot be expressed through this parameter type.
        public virtual int SetIMDFilterFrequency(UInt16 frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.IMDFilterFrequency;

            cmdData.WriteUShort(frequency);
            return Comm.Execute(cmdData, true);
        }

        // Sends the output phase offset as one unsigned word. Any scaling or sign handling is up
        // to the caller, since the value is written exactly as passed.
        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.OutputPhaseOffset;

            cmdData.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmdData, true);
        }

        // Unlike its neighbours, this coefficient is signed Int16 and is written with WriteShort,
        // so negative values such as -5 are sent as signed 16-bit data rather than being cast to
        // unsigned.
        public virtual int SetUserPowerCorrectionCoefficient(Int16 coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.UserPowerCorrectionCoefficient;

            cmdData.WriteShort(coeff);
            return Comm.Execute(cmdData, true);
        }

        // Sends the user limit memory mode as one unsigned word with no selector in front.
        public virtual int SetUserLimitMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.UserLimitMemoryMode;

            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Sends the fixed frequency memory mode as one unsigned word. The mode is not checked
        // against any list of valid values here.
        public virtual int SetFixedFrequencyMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FixedFrequencyMemoryMode;

            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Both tuning-mode setters use the FrequencyTuningMode sub-command. This one puts the
        // FixedToVariableMode selector word before the mode, so its payload is two words:
        // selector, then mode.
        public virtual int SetFixedToVariableTuningMode(UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FrequencyTuningMode;

            cmdData.WriteUShort((UInt16)CEXFrequencyTuningModeSetState.FixedToVariableMode);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // This setter shares the FrequencyTuningMode sub-command but writes only the mode word,
        // with no selector in front. Its payload is therefore one word long, while
        // SetFixedToVariableTuningMode sends two.
        public virtual int SetVariableToFixedTuningMode(UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FrequencyTuningMode;

            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // The DAC choice goes as a single byte, followed by the filter time constant as an
        // unsigned 32-bit value. The byte must come first for the device to read the fields in
        // that order.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.UserReadbackFilterConfig;

            cmdData.WriteByte(UserReadbackDAC);
            cmdData.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(cmdData, true);
        }

        // Sends the whole dual-pulsing output configuration in one packet. Shared pulse settings
        // come first, then the state-one block, then the state-zero block. Each state block is:
        // sync delay, setpoint, regulation mode, two zero words, auto frequency tuning flag, fixed
        // frequency, and tuning start frequency. The device reads the fields by position, so
        // changing the order or a field's width (WriteUShort versus WriteUInt) would shift every
        // field after it.
        public virtual int SetDualPulsingControls(UInt16 pulsingEnabled, UInt16 pulsingDutyCycle, UInt32 pulsingFrequency,
            UInt32 stateOneSyncDelay, UInt32 stateOneSetpoint, UInt16 stateOneRegulationMode,
            UInt16 stateOneAutoFreqTuning, UInt32 stateOneFixedFreq, UInt32 stateOneTuningStartFreq,
            UInt32 stateZeroSyncDelay, UInt32 stateZeroSetpoint, UInt16 stateZeroRegulationMode,
            UInt16 stateZeroAutoFreqTuning, UInt32 stateZeroFixedFreq, UInt32 stateZeroTuningStartFreq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.DualPulsingOutputControl;

            // A constant 1 is written as the leading word, before the pulse fields. It is written
            // as a signed short, but its value is the same as an unsigned 1.
            cmdData.WriteShort(1);
            cmdData.WriteUShort(pulsingEnabled);
            cmdData.WriteUShort(pulsingDutyCycle);
            cmdData.WriteUInt(pulsingFrequency);
            cmdData.WriteUInt(stateOneSyncDelay);
            cmdData.WriteUInt(stateOneSetpoint);
            cmdData.WriteUShort(stateOneRegulationMode);
            // The method takes no parameters for the maximum tuning steps or the number of tuning
            // tries. Every call therefore sends zero in these two word slots for state one.
            cmdData.WriteUShort(0); // stateOneMaximumTuningSteps
            cmdData.WriteUShort(0); // stateOneNumberTuningTries
            cmdData.WriteUShort(stateOneAutoFreqTuning);
            cmdData.WriteUInt(stateOneFixedFreq);
            cmdData.WriteUInt(stateOneTuningStartFreq);
            cmdData.WriteUInt(stateZeroSyncDelay);
            cmdData.WriteUInt(stateZeroSetpoint);
            cmdData.WriteUShort(stateZeroRegulationMode);
            // State zero uses the same fixed zero slots as state one, so both state blocks have
            // the same length and layout.
            cmdData.WriteUShort(0); // stateZeroMaximumTuningSteps
            cmdData.WriteUShort(0); // stateZeroNumberTuningTries
            cmdData.WriteUShort(stateZeroAutoFreqTuning);
            cmdData.WriteUInt(stateZeroFixedFreq);
            cmdData.WriteUInt(stateZeroTuningStartFreq);

            return Comm.Execute(cmdData, true);
        }

        // Four FastDAQ setters share the FastDAQConfig sub-command and start with a
        // CEXFastDAQConfigSetState selector word. The memory type, trigger source and trigger
        // position setters each send selector, value word, then a trailing zero word.
        public virtual int SetFastDAQMemoryType(UInt16 type)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastDAQConfig;

            cmdData.WriteUShort((UInt16)CEXFastDAQConfigSetState.Memory);
            cmdData.WriteUShort(type);
            cmdData.WriteUShort(0); // final

            return Comm.Execute(cmdData, true);
        }

        // Same three-word layout as the memory type setter, with the Trigger selector and the
        // source in the middle word.
        public virtual int SetFastDAQTriggerSource(UInt16 source)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastDAQConfig;

            cmdData.WriteUShort((UInt16)CEXFastDAQConfigSetState.Trigger);
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0); // final

            return Comm.Execute(cmdData, true);
        }

        // Same three-word layout, with the Position selector. The position value is not checked
        // against any buffer size here.
        public virtual int SetFastDAQTriggerPosition(UInt16 position)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastDAQConfig;

            cmdData.WriteUShort((UInt16)CEXFastDAQConfigSetState.Position);
            cmdData.WriteUShort(position);
            cmdData.WriteUShort(0); // final

            return Comm.Execute(cmdData, true);
        }

        // The sample rate is the one FastDAQConfig field written as a 32-bit value. This payload
        // is selector plus UInt and has no trailing zero word, unlike the other three
        // FastDAQConfig setters.
        public virtual int SetFastDAQSampleRate(UInt32 rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastDAQConfig;

            cmdData.WriteUShort((UInt16)CEXFastDAQConfigSetState.SampleRate);
            cmdData.WriteUInt(rate);

            return Comm.Execute(cmdData, true);
        }

        // Packs three independent booleans into one bit-mask word. Acquire sets bit value 1, force
        // trigger sets 2, and stop sets 4.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastDAQControl;

            // Starting from 0 means that calling with all three flags false sends a zero word.
            UInt16 data = 0;
            // Trace: acquireData and forceTrigger both true gives 1 | 2 = 3. All three true gives
            // 7. The flags are not checked against each other, so acquire plus stop goes out as 5.
            if (acquireData)
                data |= 1; // AcquireData
            if (forceTrigger)
                data |= 2; // Force Trigger
            if (stopAcquisition)
                data |= 4; // Stop Acquisition

            cmdData.WriteUShort(data);

            return Comm.Execute(cmdData, true);
        }

        // State-one time is written before state-zero time, then a trailing zero word, giving a
        // fixed three-word payload. Swapping the two arguments would apply each time to the other
        // state.
        public virtual int SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.PowerEdgeRampTime;

            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0); // final

            return Comm.Execute(cmdData, true);
        }

        // Sends the fast ignition sweep time as one unsigned word under its own sub-command.
        public virtual int SetFastIgnitionSweepTime(UInt16 SweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastIgnitionSweepTime;

            cmdData.WriteUShort(SweepTime);

            return Comm.Execute(cmdData, true);
        }

        // Sends the fast ignition ramp time as one unsigned word. It has the same shape as the
        // sweep time setter but a different sub-command.
        public virtual int SetFastIgnitionRampTime(UInt16 RampTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastIgnitionRampTime;

            cmdData.WriteUShort(RampTime);

            return Comm.Execute(cmdData, true);
        }

        // Has the same layout as SetPowerEdgeRampTime (state one, state zero, trailing zero),
        // under the FrequencyEdgeRampTime sub-command.
        public virtual int SetFrequencyEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FrequencyEdgeRampTime;

            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0); // final

            return Comm.Execute(cmdData, true);
        }

        // Sends the statistics time window as one unsigned word with no selector.
        public virtual int SetStatisticsTimeWindow(UInt16 window)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.StatisticsTimeWindow;

            cmdData.WriteUShort(window);

            return Comm.Execute(cmdData, true);
        }

        // The two pulse threshold setters share the PulseWarningErrorThreshold sub-command. The
        // CEXPulseThresholdSetState selector, here PulseFreqWarning, decides which threshold the
        // value word sets.
        public virtual int SetPulseFrequencyWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.PulseWarningErrorThreshold;

            cmdData.WriteUShort((UInt16)CEXPulseThresholdSetState.PulseFreqWarning);
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Same two-word layout as the frequency threshold, but the PulseDutyWarning selector sends
        // the value to the duty-cycle threshold.
        public virtual int SetPulseDutyCycleWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.PulseWarningErrorThreshold;

            cmdData.WriteUShort((UInt16)CEXPulseThresholdSetState.PulseDutyWarning);
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Sends the count as one unsigned word under the StatisticsPulseDutySampleCount
        // sub-command, with no selector.
        public virtual int SetStatisticsPulseFreqDutySampleCount(UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.StatisticsPulseDutySampleCount;

            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        // Sends the low scale as a single unsigned word under the UserCardConfig sub-command, with
        // no selector word in front.
        public virtual int SetUserCardLowScale(UInt16 UserCardLowScale)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.UserCardConfig;

            cmdData.WriteUShort(UserCardLowScale);

            return Comm.Execute(cmdData, true);
        }

        // Shares the StatisticsPulseMaskTime sub-command with SetStatisticsPulseMaskTime. The Mode
        // selector word marks this payload as the mask mode rather than a mask value.
        public virtual int SetStatisticsPulseMaskMode(UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.StatisticsPulseMaskTime;

            cmdData.WriteUShort((UInt16)CEXPulseMaskSetState.Mode);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // The state and mode arguments select one of four CEXPulseMaskSetState selectors, and the
        // time word follows. State 1 picks the state-one selectors. Any other state, including 0
        // and out-of-range values, picks the state-zero selectors. Mode 0 picks the percent
        // selector, and any other mode picks the time selector.
        public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.StatisticsPulseMaskTime;

            // Trace: state 1, mode 2 sends StateOneTime. State 0, mode 0 sends StateZeroPercent.
            // State 5, mode 0 also sends StateZeroPercent, because only the value 1 counts as
            // state one.
            if (state == 1)
            {
                if (mode == 0)
                    cmdData.WriteUShort((UInt16)CEXPulseMaskSetState.StateOnePercent);
                else
                    cmdData.WriteUShort((UInt16)CEXPulseMaskSetState.StateOneTime);
            }
            else
            {
                if (mode == 0)
                    cmdData.WriteUShort((UInt16)CEXPulseMaskSetState.StateZeroPercent);
                else
                    cmdData.WriteUShort((UInt16)CEXPulseMaskSetState.StateZeroTime);
            }

            // The same unsigned word carries the value whether the selector is a percent or a
            // time. Any unit conversion must happen before this call.
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        // A constant leading word of 1 comes before the rate, so the payload is always two words:
        // 1, then the rate.
        public virtual int SetStatisticsSampleRate(UInt16 rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.StatisticsSampleRate;

            cmdData.WriteUShort(1);
            cmdData.WriteUShort(rate);

            return Comm.Execute(cmdData, true);
        }
        // The two sample-count setters share the StatisticsSampleConfig sub-command. The Count
        // selector here makes the value word the plain sample count.
        public virtual int SetStatisticsSampleCount(UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.StatisticsSampleConfig;

            cmdData.WriteUShort((UInt16)CEXStatisticsSampleSetState.Count);
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        // Same two-word layout as SetStatisticsSampleCount. The PulseCount selector makes the
        // value word the pulsing sample count.
        public virtual int SetStatisticsPulsingSampleCount(UInt16 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.StatisticsSampleConfig;

            cmdData.WriteUShort((UInt16)CEXStatisticsSampleSetState.PulseCount);
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        // Five fast ignition setters share the FastIgnitionTuningConfiguration sub-command. Each
        // sends a 16-bit CEXFastIgnitionTuningConfigState selector followed by a 32-bit value.
        // Here the Delay selector carries the start delay.
        public virtual int SetFastIgnitionStartDelay(UInt32 delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastIgnitionTuningConfiguration;

            cmdData.WriteUShort((UInt16)CEXFastIgnitionTuningConfigState.Delay);
            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData, true);
        }

        // The MaximumCount selector with a 32-bit count. Zero or very large counts are sent
        // without any check.
        public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastIgnitionTuningConfiguration;

            cmdData.WriteUShort((UInt16)CEXFastIgnitionTuningConfigState.MaximumCount);
            cmdData.WriteUInt(count);

            return Comm.Execute(cmdData, true);
        }

        // The StepTime selector with the step time as an unsigned 32-bit value.
        public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastIgnitionTuningConfiguration;

            cmdData.WriteUShort((UInt16)CEXFastIgnitionTuningConfigState.StepTime);
            cmdData.WriteUInt(time);

            return Comm.Execute(cmdData, true);
        }

        // The StepMinimum selector. It is sent on its own, so nothing here compares it against the
        // step maximum.
        public virtual int SetFastIgnitionStepMinimum(UInt32 minimum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastIgnitionTuningConfiguration;

            cmdData.WriteUShort((UInt16)CEXFastIgnitionTuningConfigState.StepMinimum);
            cmdData.WriteUInt(minimum);

            return Comm.Execute(cmdData, true);
        }

        // The StepMaximum selector. Setting it below the step minimum is not prevented on this
        // side, because the two bounds go out as separate commands.
        public virtual int SetFastIgnitionStepMaximum(UInt32 maximum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FastIgnitionTuningConfiguration;

            cmdData.WriteUShort((UInt16)CEXFastIgnitionTuningConfigState.StepMaximum);
            cmdData.WriteUInt(maximum);

            return Comm.Execute(cmdData, true);
        }

        // Sends three words in the fixed order minimum, maximum, inflection. The values are not
        // compared, so a minimum greater than the maximum is sent as given.
        public virtual int SetPulsingMeasurementDelays(UInt16 minimum, UInt16 maximum, UInt16 inflection)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.PulseMeasurementDelays;

            cmdData.WriteUShort(minimum);
            cmdData.WriteUShort(maximum);
            cmdData.WriteUShort(inflection);

            return Comm.Execute(cmdData, true);
        }

        // Uses a different state mapping from SetTuningStepTime. Here 1 maps to LowPower, 0 to
        // NoneCharged, and every other value to SetStates.Default rather than HighPower. The
        // direction word follows the selector.
        public virtual int SetFrequencyStepDirection(int state, UInt16 dir)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FrequencyStepConfig;

            // Trace: state 2 sends Default here, while the same state 2 passed to
            // SetTuningStepTime sends HighPower.
            if (state == 1)
                cmdData.WriteUShort((UInt16)SetStates.LowPower);
            else if (state == 0)
                cmdData.WriteUShort((UInt16)SetStates.NoneCharged);
            else
                cmdData.WriteUShort((UInt16)SetStates.Default);

            cmdData.WriteUShort(dir);

            return Comm.Execute(cmdData, true);
        }

        // Sends the mode as one unsigned word under the GammaThresholdMaskMode sub-command.
        public virtual int SetGammaAverageMaskMode(UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.GammaThresholdMaskMode;

            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Both bounds are 32-bit unsigned values written after the leading word, minimum before
        // maximum. Their order is not checked, so the caller must pass them the right way round.
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.FrequencySkipConfiguration;

            cmdData.WriteUShort(1); // write both at the same time
            cmdData.WriteUInt(minimum);
            cmdData.WriteUInt(maximum);

            return Comm.Execute(cmdData, true);
        }

        // Sends the acquisition mode as one unsigned word under the StatisticsConfiguration
        // sub-command.
        public virtual int SetStatisticsAcquisitionMode(UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.StatisticsConfiguration;

            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // The external register goes first as an unsigned word, then the input count as an
        // unsigned 32-bit value.
        public virtual int SetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, uint num)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.UserCardExternalFeedback;

            cmdData.WriteUShort(externalReg);
            cmdData.WriteUInt(num);

            return Comm.Execute(cmdData, true);
        }

        // Every remaining setter uses the ModelBased sub-command with the same three-part payload.
        // First a ModelBasedTuningState byte names the parameter. Then a ModelBasedStateSelect
        // byte picks the state. Last comes a 32-bit value. This one sends the Mode parameter as
        // unsigned.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.Mode);
            // Only state 0 selects State0. Every other value, such as 1 or -3, sends
            // ModelBasedStateSelect.Default. This mapping is repeated in each ModelBased setter.
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Sends the ReferenceAngle parameter with an unsigned 32-bit value. Unlike the detune
        // angles below, this angle cannot be negative.
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.ReferenceAngle);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteUInt(angle);

            return Comm.Execute(cmdData, true);
        }

        // Sends the LoopCoefficient parameter as an unsigned 32-bit value after the parameter and
        // state bytes.
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.LoopCoefficient);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteUInt(coefficient);

            return Comm.Execute(cmdData, true);
        }

        // The detune angle is written with WriteInt, so negative angles are kept as signed 32-bit
        // values.
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.DetuneAngle);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteInt(angle);

            return Comm.Execute(cmdData, true);
        }

        // The parameter byte written is GammaReferenceThresholdIgnition. The threshold follows as
        // an unsigned 32-bit value.
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.GammaReferenceThresholdIgnition);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteUInt(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Uses its own DetuneAngleTenths parameter byte, separate from DetuneAngle. The signed
        // value is sent as given, with no conversion between the two.
        public virtual int SetModelBasedDetuneAngleTenths(int state, int angle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.DetuneAngleTenths);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteInt(angle);

            return Comm.Execute(cmdData, true);
        }

        // Sends the IgnitionDetuneAngle parameter as a signed 32-bit value, so negative detune
        // angles are allowed.
        public virtual int SetModelBasedIgnitionDetuneAngle(int state, int angle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.IgnitionDetuneAngle);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteInt(angle);

            return Comm.Execute(cmdData, true);
        }

        // Sends the GammaReferencePoint parameter as an unsigned 32-bit value.
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.GammaReferencePoint);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteUInt(point);

            return Comm.Execute(cmdData, true);
        }

        // The real and imaginary parts of the gamma reference are separate parameter bytes sent in
        // separate commands. Both are signed, and a caller updating both has to make two calls.
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.GammaReferenceReal);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteInt(reference);

            return Comm.Execute(cmdData, true);
        }

        // This is the imaginary-part counterpart of SetGammaReferenceReal. It has the same signed
        // layout with the GammaReferenceImaginary parameter byte.
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.GammaReferenceImaginary);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteInt(reference);

            return Comm.Execute(cmdData, true);
        }

        // Sends the IgnitionDuration parameter as an unsigned 32-bit value after the parameter and
        // state bytes.
        public virtual int SetModelBasedIgnitionDuration(int state, uint duration)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.IgnitionDuration);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteUInt(duration);

            return Comm.Execute(cmdData, true);
        }

        // The phase angle target is signed and written with WriteInt, so targets on either side of
        // zero can be sent.
        public virtual int SetModelBasedPhaseAngleTarget(int state, int target)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.PhaseAngleTarget);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteInt(target);

            return Comm.Execute(cmdData, true);
        }

        // The tolerance is unsigned and written with WriteUInt, under the PhaseAngleTolerance
        // parameter byte.
        public virtual int SetModelBasedPhaseAngleTolerance(int state, uint tolerance)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.CEXCMD);
            cmdData.SubCommand = (byte)CEXSubCommands.ModelBased;

            cmdData.WriteByte((byte)ModelBasedTuningState.PhaseAngleTolerance);
            if (state == 0)
                cmdData.WriteByte((byte)ModelBasedStateSelect.State0);
            else
                cmdData.WriteByte((byte)ModelBasedStateSelect.Default);
            cmdData.WriteUInt(tolerance);

            return Comm.Execute(cmdData, true);
        }

    }
}
