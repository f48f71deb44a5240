/*
 * Builds and sends device write commands, one method per setting. Each method creates a
 * USER_COMMAND frame, picks a sub-command, appends a payload and returns whatever Comm.Execute
 * returns for it. Many settings share one sub-command and are told apart only by a leading 16-bit
 * selector word taken from UserCommandFormat, StatisticsType, StatisticsParameterType,
 * StatisticsSampleCountType or PulseBoostMode, so the selector must be written before the value.
 * Overloads that take a state argument map it to a state-specific selector; the overload without
 * it either writes no selector or reuses the one chosen for a non-zero state. No method checks
 * ranges, ordering or device state, and none keeps state between calls; each value goes out as
 * given.
 */
using AECommLibrary;
using VFP;
using System;
using System.Windows.Forms;
using VFP.Properties;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Main;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.PIN;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Configuration.General;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.DataLogging;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms;

namespace VFP.Devices
{
    partial class Device_7434762_A00 : AEDevice, 
					IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, 
					IRegulationModeMultiLevelPulsing, IRegulationMode, 
					IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, 
					IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, 
					IBasicViewDualPulsing, IBasicViewStandard, 
					IWatchdog, 
					IPowerLimitsCorrectionCoeff, IPowerLimits, 
					INetwork, 
					IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThresholdFast, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, 
					IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IDriveStateDetermination, ISplitCW, ISetpointStateSyncing, IAdjustedDriveStart, IHoldFrequencyState1, 
					IPINReadOnly, IExtendedPINReadOnly, 
					ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, 
					ISerialPort, 
					IAutoStabilityExtendedMinusDAC, IAutoStability, 
					IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, 
					IIMDControl, 
					IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, 
					IRealTimeClock, 
					IUserReadbackFilterConfig, IUserCardLowScale, 
					IReflectedPowerTimer, 
					ICexControl, 
					IDeviceConfig, 
					IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, 
					IDualPulsingParamConsolidatedState0MaxOnTime, 
					IReflectionCoefficient, 
					ISyncTech, 
					ILogging, 
					ISmithChart, 
					IMonitor, 
					ICustomerInternalDataLogging, 
					IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IStatisticsDisplayPulseSync, IStatisticsPulseSyncAveragingMaxTime, 
					IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, 
					IPINEdit, IExtendedPINEdit, 
					ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, 
					IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, 
					IMeasurementData, IMeasurementCorrectionFactors, 
					IMaskedFaultsNVSetState, IMaskedFaultsNV, 
					IRegisterEditorDualPulsing, 
					IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, 
					IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, 
					IPerformanceMonitorStatistics, 
					IFanSpeed4SingleCommand, IFanOperation4, 
					ILEDPanel, 
					IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, 
					IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, 
					IMeasurementDelayTimeDualPulsing, 
					IEEPROMDigitalSignature, IEEPROM, 
					IConfigFile, 
					ITuningLogDualPulsing, ITuningLog, 
					ISweepLog, 
					IResetStatistics, 
					IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, 
					IAutoRunDualPulsing, IAutoRun, 
					IEasyButtonConfigFile, IEasyButton
    {
		#region Generated (Overwritten)
		// The payload is a THRESHOLD selector word followed by the 16-bit threshold. The returned
		// int is Comm.Execute's result, passed back unchanged, as in every setter here.
		public virtual int SetAutoStabilityTuningThreshold2(UInt16 threshold)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_AUTO_FREQ_TUNING_THRESHOLD2;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.THRESHOLD);
			cmdRequest.WriteUShort(threshold);
			return Comm.Execute(cmdRequest, true);
		}
		// Sends the mode as the only payload word; unlike most setters here, this sub-command
		// takes no selector.
		public virtual int SetFixedFrequencyMemoryMode(UInt16 mode)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FIXED_FREQUENCY_MEMORY_MODE;
			cmdRequest.WriteUShort(mode);
			return Comm.Execute(cmdRequest, true);
		}
		// Shares its sub-command with SetFixedToVariableTuningMode; only the FREQUENCY_SETPOINT
		// selector word written first separates the two on the wire.
		public virtual int SetVariableToFixedTuningMode(UInt16 mode)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_VARIABLE_TO_FIXED_TUNING_MODE;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.FREQUENCY_SETPOINT);
			cmdRequest.WriteUShort(mode);
			return Comm.Execute(cmdRequest, true);
		}
		// Uses the same SET_VARIABLE_TO_FIXED_TUNING_MODE sub-command as
		// SetVariableToFixedTuningMode but with the FIXED_VARIABLE_TUNING_MODES selector, so the
		// selector word, not the sub-command, decides which setting the device receives.
		public virtual int SetFixedToVariableTuningMode(UInt16 mode)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_VARIABLE_TO_FIXED_TUNING_MODE;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.FIXED_VARIABLE_TUNING_MODES);
			cmdRequest.WriteUShort(mode);
			return Comm.Execute(cmdRequest, true);
		}
		// The payload mixes widths: a single byte for the DAC choice, then a 32-bit time constant,
		// in that order and with no selector in front.
		public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, UInt32 UserFilterTimeConstant)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_USER_READBACK_FILTER;
			cmdRequest.WriteByte(UserReadbackDAC);
			cmdRequest.WriteUInt(UserFilterTimeConstant);
			return Comm.Execute(cmdRequest, true);
		}
		// Sends every dual-pulsing control in one frame. The payload is the selector; the shared
		// enable, duty cycle and pulse frequency; then the state 1 block; then the state 0 block;
		// and last the state 0 max on-time. Each state block is sync delay, setpoint, regulation
		// mode, two fixed zero words, auto-tuning flag, fixed frequency and tuning start
		// frequency. Wire order follows parameter order except for the zero words, which have no
		// parameter.
		public virtual int SetDualPulsingControls(UInt16 pulsingEnabled, UInt16 pulsingDutyCycle, UInt32 pulsingFrequency, UInt32 state1SyncDelay, UInt32 state1Setpoint, UInt16 state1RegulationMode, UInt16 state1AutoFreqTuning, UInt32 state1FixedFreq, UInt32 state1TuningStartFreq, UInt32 state0SyncDelay, UInt32 state0Setpoint, UInt16 state0RegulationMode, UInt16 state0AutoFreqTuning, UInt32 state0FixedFreq, UInt32 state0TuningStartFreq, UInt32 state0MaxOnTime)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_DUAL_PULSING_CONTROLS;
			// The selector goes first, before any control field, as in the other selector-based
			// setters.
			cmdRequest.WriteShort((short)UserCommandFormat.CONFIGURE_DUAL_PULSING_CONTROLS);
			cmdRequest.WriteUShort(pulsingEnabled);
			cmdRequest.WriteUShort(pulsingDutyCycle);
			// The frame mixes 16-bit fields (enable, duty cycle, modes, tuning flags) and 32-bit
			// fields (frequencies, delays, setpoints, on-time); changing the width of any Write
			// call shifts every later field.
			cmdRequest.WriteUInt(pulsingFrequency);
			cmdRequest.WriteUInt(state1SyncDelay);
			cmdRequest.WriteUInt(state1Setpoint);
			cmdRequest.WriteUShort(state1RegulationMode);  // State 1 Regulation Mode
			// These two words are always zero for state 1, so callers cannot set them through this
			// method.
			cmdRequest.WriteUShort((UInt16)0);  // Set 1 as Unlocked
			cmdRequest.WriteUShort((UInt16)0);  // Set 1 State Control Method Override
			cmdRequest.WriteUShort(state1AutoFreqTuning);
			cmdRequest.WriteUInt(state1FixedFreq);
			cmdRequest.WriteUInt(state1TuningStartFreq);
			cmdRequest.WriteUInt(state0SyncDelay);
			cmdRequest.WriteUInt(state0Setpoint);
			cmdRequest.WriteUShort(state0RegulationMode);  // State 0 Regulation Mode
			// State 0 gets the same two fixed zero words, in the same slots as state 1.
			cmdRequest.WriteUShort((UInt16)0);  // State 0 as Unlocked
			cmdRequest.WriteUShort((UInt16)0);  // State 0 State Control Method Override
			cmdRequest.WriteUShort(state0AutoFreqTuning);  // State 0.
			cmdRequest.WriteUInt(state0FixedFreq);  // State 0. 
			cmdRequest.WriteUInt(state0TuningStartFreq);
			// The max on-time has no state 1 counterpart and is the last field in the frame.
			cmdRequest.WriteUInt(state0MaxOnTime);
			return Comm.Execute(cmdRequest, true);
		}
		// All FastDAQ mode setters share SET_FASTDAQ_MODE; the selector word picks memory type,
		// trigger source, trigger position or sample rate.
		public virtual int SetFastDAQMemoryType(UInt16 type)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FASTDAQ_MODE;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.FASTDAQ_MEMORY_TYPE);
			cmdRequest.WriteUShort(type);
			// This trailing word fills the slot that SetFastDAQThresholdTriggerSource uses for its
			// threshold.
			cmdRequest.WriteUShort(0);  // So U32Value is not -1.
			return Comm.Execute(cmdRequest, true);
		}
		// Produces exactly the same frame as SetFastDAQThresholdTriggerSource called with a
		// threshold of zero.
		public virtual int SetFastDAQTriggerSource(UInt16 source)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FASTDAQ_MODE;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.FASTDAQ_TRIGGER_SOURCE);
			cmdRequest.WriteUShort(source);
			cmdRequest.WriteUShort(0);  // So U32Value is not -1.
			return Comm.Execute(cmdRequest, true);
		}
		// Reuses the FASTDAQ_TRIGGER_SOURCE selector and puts the threshold in the third word
		// instead of the zero padding.
		public virtual int SetFastDAQThresholdTriggerSource(UInt16 source, UInt16 threshold)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FASTDAQ_MODE;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.FASTDAQ_TRIGGER_SOURCE);
			cmdRequest.WriteUShort(source);
			cmdRequest.WriteUShort(threshold);
			return Comm.Execute(cmdRequest, true);
		}
		// Uses the same three-word layout as the trigger-source setter, with a zero third word.
		public virtual int SetFastDAQTriggerPosition(UInt16 position)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FASTDAQ_MODE;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.FASTDAQ_TRIGGER_POSITION);
			cmdRequest.WriteUShort(position);
			cmdRequest.WriteUShort(0);  // So U32Value is not -1.
			return Comm.Execute(cmdRequest, true);
		}
		// Unlike the other FastDAQ mode setters, the value after the selector is one 32-bit word
		// and no padding follows.
		public virtual int SetFastDAQSampleRate(UInt32 rate)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FASTDAQ_MODE;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.FASTDAQ_SAMPLE_RATE);
			cmdRequest.WriteUInt(rate);
			return Comm.Execute(cmdRequest, true);
		}
		// Packs the three flags into one 16-bit mask and sends it as the sole payload word. For
		// example, acquireData and forceTrigger true with stopAcquisition false sends ACQUIRE_DATA
		// | FORCE_TRIGGER, and all false sends 0. The flags are not checked against each other, so
		// acquire and stop can be set in the same frame.
		public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
		{
			AEBusCmdData cmdReply = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdReply.SubCommand = (byte)UserSubCommand.SET_FASTDAQ_CONTROL;
			// Starting at zero means each flag left false contributes no bit.
			UInt16 controlValue = 0;
			if (acquireData)
				controlValue |= (UInt16)FastDAQControl.ACQUIRE_DATA;
			if (forceTrigger)
				controlValue |= (UInt16)FastDAQControl.FORCE_TRIGGER;
			if (stopAcquisition)
				controlValue |= (UInt16)FastDAQControl.STOP_ACQUISTION;
			cmdReply.WriteUShort(controlValue);
			return Comm.Execute(cmdReply, true);
		}
		// This two-state overload sends the same three-word frame as the three-argument form, with
		// the off-state time fixed at zero.
		public virtual int SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_POWER_EDGE_RAMP_TIME;
			cmdRequest.WriteUShort(state1Time);
			cmdRequest.WriteUShort(state0Time);
			// This zero fills the slot where the three-argument overload sends offStateTime.
			cmdRequest.WriteUShort((UInt16)0);
			return Comm.Execute(cmdRequest, true);
		}
		// The payload is state 1 time, state 0 time, then off-state time, each as 16 bits.
		public virtual int SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time, UInt16 offStateTime)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_POWER_EDGE_RAMP_TIME;
			cmdRequest.WriteUShort(state1Time);
			cmdRequest.WriteUShort(state0Time);
			cmdRequest.WriteUShort(offStateTime);
			return Comm.Execute(cmdRequest, true);
		}
		// Sends only the sweep time, with no state selector; the state overload adds one ahead of
		// the value.
		public virtual int SetFastIgnitionSweepTime(UInt16 SweepTime)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FAST_IGNITION_SWEEP_TIME;
			cmdRequest.WriteUShort(SweepTime);
			return Comm.Execute(cmdRequest, true);
		}
		// A state of 0 picks the RAMP_UP selector; any other value, including negatives or 2,
		// picks STEADY_STATE. For example, state 1 sends STEADY_STATE and then the sweep time.
		public virtual int SetFastIgnitionSweepTime(int state, UInt16 SweepTime)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FAST_IGNITION_SWEEP_TIME;
			if (state == 0)
			{
				cmdRequest.WriteUShort((UInt16)FastIgnitionStateControl.RAMP_UP);
			}
			else
			{
				cmdRequest.WriteUShort((UInt16)FastIgnitionStateControl.STEADY_STATE);
			}
			cmdRequest.WriteUShort(SweepTime);
			return Comm.Execute(cmdRequest, true);
		}
		// Like the single-argument sweep-time setter, this sends the ramp time with no selector.
		public virtual int SetFastIgnitionRampTime(UInt16 RampTime)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FAST_IGNITION_RAMP_TIME;
			cmdRequest.WriteUShort(RampTime);
			return Comm.Execute(cmdRequest, true);
		}
		// Uses the same state mapping as the state overload of SetFastIgnitionSweepTime: 0 gives
		// RAMP_UP, and anything else gives STEADY_STATE.
		public virtual int SetFastIgnitionRampTime(int state, UInt16 RampTime)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FAST_IGNITION_RAMP_TIME;
			if (state == 0)
			{
				cmdRequest.WriteUShort((UInt16)FastIgnitionStateControl.RAMP_UP);
			}
			else
			{
				cmdRequest.WriteUShort((UInt16)FastIgnitionStateControl.STEADY_STATE);
			}
			cmdRequest.WriteUShort(RampTime);
			return Comm.Execute(cmdRequest, true);
		}
		// Only a two-state form exists here; the third word is always zero, matching the layout of
		// the two-argument SetPowerEdgeRampTime.
		public virtual int SetFrequencyEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FREQUENCY_EDGE_RAMP_TIME;
			cmdRequest.WriteUShort(state1Time);
			cmdRequest.WriteUShort(state0Time);
			cmdRequest.WriteUShort((UInt16)0);
			return Comm.Execute(cmdRequest, true);
		}
		// The reflected-power threshold and timeout setters and the two counter resets all share
		// SET_REFLECTED_FAULT_ARC_CONTROL and differ only by selector. Thresholds are sent as
		// 16-bit values.
		public virtual int SetReflectedFaultThreshold(UInt16 FaultThreshold)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_REFLECTED_FAULT_ARC_CONTROL;
			cmdRequest.WriteUShort((UInt16)(UserCommandFormat.REFLECTED_POWER_THRESHOLD));
			cmdRequest.WriteUShort(FaultThreshold);
			return Comm.Execute(cmdRequest, true);
		}
		// Unlike thresholds, timeouts are written as 32-bit values after the selector.
		public virtual int SetReflectedFaultTimeout(UInt32 FaultTimeout)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_REFLECTED_FAULT_ARC_CONTROL;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.REFLECTED_POWER_FAULT_TIMEOUT);
			cmdRequest.WriteUInt(FaultTimeout);
			return Comm.Execute(cmdRequest, true);
		}
		// Same layout as SetReflectedFaultTimeout, under the warning-timeout selector.
		public virtual int SetReflectedWarningTimeout(UInt32 FaultTimeout)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_REFLECTED_FAULT_ARC_CONTROL;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.REFLECTED_POWER_WARNING_TIMEOUT);
			cmdRequest.WriteUInt(FaultTimeout);
			return Comm.Execute(cmdRequest, true);
		}
		// Same 16-bit layout as SetReflectedFaultThreshold, under the warning-threshold selector.
		public virtual int SetReflectedWarningThreshold(UInt16 WarningThreshold)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_REFLECTED_FAULT_ARC_CONTROL;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.REFLECTED_POWER_WARNING_THRESHOLD);
			cmdRequest.WriteUShort(WarningThreshold);
			return Comm.Execute(cmdRequest, true);
		}
		// A zero word follows the selector, giving the same two-word layout as the threshold
		// setters even though a reset carries no value.
		public virtual int ResetReflectedWarningCount()
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_REFLECTED_FAULT_ARC_CONTROL;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.RESET_REFLECTED_POWER_WARNING_COUNTER);
			cmdRequest.WriteUShort(0);
			return Comm.Execute(cmdRequest, true);
		}
		// Same zero-padded layout as ResetReflectedWarningCount, under the fault-counter selector.
		public virtual int ResetReflectedFaultCount()
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_REFLECTED_FAULT_ARC_CONTROL;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.RESET_REFLECTED_POWER_FAULT_COUNTER);
			cmdRequest.WriteUShort(0);
			return Comm.Execute(cmdRequest, true);
		}
		// Sends a single mode word with no selector.
		public virtual int SetSweepAutoFrequencyMode(UInt16 mode)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_SWEEP_AUTOFREQUENCY_MODE;
			cmdRequest.WriteUShort(mode);
			return Comm.Execute(cmdRequest, true);
		}
		// The four pulse warning thresholds share one sub-command; the selector chooses frequency
		// or duty cycle, and plain or PSync burst measurement.
		public virtual int SetPulseFrequencyWarningThreshold(UInt16 threshold)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PULSING_MEASUREMENT_WARNING_THRESHOLDS;
			cmdRequest.WriteUShort((ushort)UserCommandFormat.PULSE_FREQUENCY_THRESHOLD);
			cmdRequest.WriteUShort(threshold);
			return Comm.Execute(cmdRequest, true);
		}
		// Same layout as the frequency threshold, under the duty-cycle selector.
		public virtual int SetPulseDutyCycleWarningThreshold(UInt16 threshold)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PULSING_MEASUREMENT_WARNING_THRESHOLDS;
			cmdRequest.WriteUShort((ushort)UserCommandFormat.PULSE_DUTY_CYCLE_THRESHOLD);
			cmdRequest.WriteUShort(threshold);
			return Comm.Execute(cmdRequest, true);
		}
		// Burst variant of the frequency threshold; only the selector differs from
		// SetPulseFrequencyWarningThreshold.
		public virtual int SetPulseFrequencyBurstWarningThreshold(UInt16 threshold)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PULSING_MEASUREMENT_WARNING_THRESHOLDS;
			cmdRequest.WriteUShort((ushort)UserCommandFormat.PSYNC_BURST_PULSE_FREQUENCY_THRESHOLD);
			cmdRequest.WriteUShort(threshold);
			return Comm.Execute(cmdRequest, true);
		}
		// Burst variant of the duty-cycle threshold; only the selector differs.
		public virtual int SetPulseDutyCycleBurstWarningThreshold(UInt16 threshold)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PULSING_MEASUREMENT_WARNING_THRESHOLDS;
			cmdRequest.WriteUShort((ushort)UserCommandFormat.PSYNC_BURST_PULSE_DUTY_CYCLE_THRESHOLD);
			cmdRequest.WriteUShort(threshold);
			return Comm.Execute(cmdRequest, true);
		}
		// Uses its own sub-command with no selector, unlike SetStatisticsPulsingSampleCount, which
		// sends a pulsing count through SET_PERFORMANCE_STATISTICS_SAMPLE_COUNT with a selector.
		public virtual int SetStatisticsPulseFreqDutySampleCount(UInt16 count)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PSYNC_STATISTICS_SAMPLE_COUNT;
			cmdRequest.WriteUShort(count);
			return Comm.Execute(cmdRequest, true);
		}
		// Sends the low-scale value as the only payload word.
		public virtual int SetUserCardLowScale(UInt16 UserCardLowScale)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_USERCARD_LOW_SCALE;
			cmdRequest.WriteUShort(UserCardLowScale);
			return Comm.Execute(cmdRequest, true);
		}
		// Shares SET_PSYNC_STATISTICS_PARAMETERS with SetStatisticsPulseMaskTime; here the
		// selector is StatisticsType.PSYNC_MASK_TIME_MODE.
		public virtual int SetStatisticsPulseMaskMode(UInt16 mode)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PSYNC_STATISTICS_PARAMETERS;
			cmdRequest.WriteUShort((ushort)StatisticsType.PSYNC_MASK_TIME_MODE);
			cmdRequest.WriteUShort(mode);
			return Comm.Execute(cmdRequest, true);
		}
		// Picks one of four selectors from state and mode. State 1 goes to the state 1 pair, and
		// any other state, not just 0, goes to the state 0 pair; mode 0 picks the rise time, and
		// any other mode picks the fall time. For example, state 1 with mode 2 sends
		// STATE1_FALL_MASK_TIME, while state 5 with mode 0 sends STATE0_RISE_MASK_TIME.
		public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PSYNC_STATISTICS_PARAMETERS;
			if (state == 1)	// State 1
			{
				if (mode == 0)	// Rise
					cmdRequest.WriteUShort((ushort)StatisticsType.STATE1_RISE_MASK_TIME);
				else			// Fall
					cmdRequest.WriteUShort((ushort)StatisticsType.STATE1_FALL_MASK_TIME);
			}
			else	// State 0
			{
				if (mode == 0)	// Rise
					cmdRequest.WriteUShort((ushort)StatisticsType.STATE0_RISE_MASK_TIME);
				else			// Fall
					cmdRequest.WriteUShort((ushort)StatisticsType.STATE0_FALL_MASK_TIME);
			}
			// The time is written after whichever selector was chosen, so it always lands in the
			// second word.
			cmdRequest.WriteUShort(time);
			return Comm.Execute(cmdRequest, true);
		}
		// The selector here comes from StatisticsParameterType rather than UserCommandFormat.
		public virtual int SetStatisticsSampleRate(UInt16 rate)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_STATISTICS_PARAMETERS;
			cmdRequest.WriteUShort((UInt16)StatisticsParameterType.STATISTICS_SAMPLE_RATE);
			cmdRequest.WriteUShort(rate);
			return Comm.Execute(cmdRequest, true);
		}
		// Shares its sub-command with SetStatisticsPulsingSampleCount; the
		// StatisticsSampleCountType selector tells the two counts apart.
		public virtual int SetStatisticsSampleCount(UInt16 count)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PERFORMANCE_STATISTICS_SAMPLE_COUNT;
			cmdRequest.WriteUShort((UInt16)StatisticsSampleCountType.STATISTICS_COUNT);
			cmdRequest.WriteUShort(count);
			return Comm.Execute(cmdRequest, true);
		}
		public virtual int SetStatisticsPulsingSampleCount(UInt16 count)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PERFORMANCE_STATISTICS_SAMPLE_COUNT;
			cmdRequest.WriteUShort((UInt16)StatisticsSampleCountType.PSYNC_STATISTICS_COUNT);
			cmdRequest.WriteUShort(count);
			return Comm.Execute(cmdRequest, true);
		}
		// The configurable-ignition setters share SET_CONFIGURABLE_IGNITION and send a selector
		// followed by a 32-bit value. This overload sends the same frame as the state overload
		// with any non-zero state.
		public virtual int SetFastIgnitionStartDelay(UInt32 delay)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_CONFIGURABLE_IGNITION;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.IGNITION_START_DELAY);
			cmdRequest.WriteUInt(delay);
			return Comm.Execute(cmdRequest, true);
		}
		// A state of 0 selects STATE0_IGNITION_START_DELAY, and any other value selects the plain
		// IGNITION_START_DELAY, so state 1 and state 3 send identical frames.
		public virtual int SetFastIgnitionStartDelay(int state, UInt32 delay)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_CONFIGURABLE_IGNITION;
			if (state == 0)   // 0 means Ramp Up State
				cmdRequest.WriteUShort((UInt16)UserCommandFormat.STATE0_IGNITION_START_DELAY);
			else
				cmdRequest.WriteUShort((UInt16)UserCommandFormat.IGNITION_START_DELAY);
			cmdRequest.WriteUInt(delay);
			return Comm.Execute(cmdRequest, true);
		}
		// Has no state form; the count goes out as a 32-bit word after MAXIMUM_TUNING_COUNT.
		public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_CONFIGURABLE_IGNITION;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.MAXIMUM_TUNING_COUNT);
			cmdRequest.WriteUInt(count);
			return Comm.Execute(cmdRequest, true);
		}
		public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_CONFIGURABLE_IGNITION;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.TUNING_STEP_TIME);
			cmdRequest.WriteUInt(time);
			return Comm.Execute(cmdRequest, true);
		}
		// Same mapping as the state overload of SetFastIgnitionStartDelay: 0 sends
		// STATE0_TUNING_STEP_TIME, and any other state sends TUNING_STEP_TIME.
		public virtual int SetFastIgnitionTuningStepTime(int state, UInt32 time)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_CONFIGURABLE_IGNITION;
			if (state == 0)	// 0 means Ramp Up State
				cmdRequest.WriteUShort((UInt16)UserCommandFormat.STATE0_TUNING_STEP_TIME);
			else
				cmdRequest.WriteUShort((UInt16)UserCommandFormat.TUNING_STEP_TIME);
			cmdRequest.WriteUInt(time);
			return Comm.Execute(cmdRequest, true);
		}
		// Minimum and maximum are sent in separate frames, and nothing here checks one against the
		// other, so the order of the two calls decides which bound the device receives first.
		public virtual int SetFastIgnitionStepMinimum(UInt32 minimum)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_CONFIGURABLE_IGNITION;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.STEP_MINIMUM);
			cmdRequest.WriteUInt(minimum);
			return Comm.Execute(cmdRequest, true);
		}
		public virtual int SetFastIgnitionStepMaximum(UInt32 maximum)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_CONFIGURABLE_IGNITION;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.STEP_MAXIMUM);
			cmdRequest.WriteUInt(maximum);
			return Comm.Execute(cmdRequest, true);
		}
		// Parameter order and wire order differ: mode is the first parameter but the last word
		// sent, after minimum, maximum and inflection.
		public virtual int SetPulsingMeasurementDelays(UInt16 mode, UInt16 minimum, UInt16 maximum, UInt16 inflection)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PSYNC_MEASUREMENT_DELAYS;
			cmdRequest.WriteUShort(minimum);
			cmdRequest.WriteUShort(maximum);
			cmdRequest.WriteUShort(inflection);
			cmdRequest.WriteUShort(mode);
			return Comm.Execute(cmdRequest, true);
		}
		// Chooses among three selectors: state 1 and state 0 each get their own
		// gradient-compensation selector, and any other value, such as -1, sends the state-less
		// APPLY_GRADIENT_COMPENSATION. The direction word follows in every case.
		public virtual int SetFrequencyStepDirection(int state, UInt16 dir)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FREQUENCYSTEP_PARAMETERS;
			if (state == 1)
				cmdRequest.WriteUShort((UInt16)UserCommandFormat.STATE1_APPLY_GRADIENT_COMPENSATION);
			else if (state == 0)	// State 0
				cmdRequest.WriteUShort((UInt16)UserCommandFormat.STATE0_APPLY_GRADIENT_COMPENSATION);
			else
				cmdRequest.WriteUShort((UInt16)UserCommandFormat.APPLY_GRADIENT_COMPENSATION);
			cmdRequest.WriteUShort(dir);
			return Comm.Execute(cmdRequest, true);
		}
		// Sends a single mode word with no selector.
		public virtual int SetGammaAverageMaskMode(UInt16 mode)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_GAMMA_THRESHOLD_PROTECTION_MODE;
			cmdRequest.WriteUShort(mode);
			return Comm.Execute(cmdRequest, true);
		}
		// Both bounds go in one frame after the FREQUENCY_SKIP_MIN_MAX selector, minimum first.
		// They are sent as given, with no check that minimum is not above maximum.
		public virtual int SetSweepSkipFrequencyRange(UInt32 minimum, UInt32 maximum)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_FREQUENCY_SKIP_PARAMETERS;
			cmdRequest.WriteUShort((UInt16)UserCommandFormat.FREQUENCY_SKIP_MIN_MAX);
			cmdRequest.WriteUInt(minimum);
			cmdRequest.WriteUInt(maximum);
			return Comm.Execute(cmdRequest, true);
		}
		// Sends a single mode word under its own sub-command.
		public virtual int SetStatisticsAcquisitionMode(UInt16 mode)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_STATISTICS_ACQUISITION_MODE;
			cmdRequest.WriteUShort(mode);
			return Comm.Execute(cmdRequest, true);
		}
		// Time and voltage share SET_PULSEBOOST_MODE and are told apart by a PulseBoostMode
		// selector, so setting both takes two calls.
		public virtual int SetPulseBoostTime(UInt16 time)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PULSEBOOST_MODE;
			cmdRequest.WriteUShort((UInt16)PulseBoostMode.SET_PULSEBOOST_TIME);
			cmdRequest.WriteUShort(time);
			return Comm.Execute(cmdRequest, true);
		}
		// Same two-word layout as SetPulseBoostTime, under the voltage selector.
		public virtual int SetPulseBoostVoltage(UInt16 voltage)
		{
			AEBusCmdData cmdRequest = new AEBusCmdData(AEBusCmd.USER_COMMAND);
			cmdRequest.SubCommand = (byte)UserSubCommand.SET_PULSEBOOST_MODE;
			cmdRequest.WriteUShort((UInt16)PulseBoostMode.SET_PULSEBOOST_VOLTAGE);
			cmdRequest.WriteUShort(voltage);
			return Comm.Execute(cmdRequest, true);
		}
		#endregion
	}
}
