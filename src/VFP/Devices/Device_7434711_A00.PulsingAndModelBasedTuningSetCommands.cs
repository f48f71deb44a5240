using AECommLibrary;
using System.Text;
using System.Threading;
using System;
using VFP.Devices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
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
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
	internal partial class Device_7434711_A00 : AEDevice,
		IPowerOnOff,
		IControlMode,
		IRegulationModeMultiLevelPulsing,
		IRegulationMode,
		ISetpointDualLevelPulsing,
		ISetpoint,
		IPowerReadoutSingleDualPulsing,
		IFrequencyReadoutSingleDualPulsing,
		IExternalReadbackBias,
		IUnitInfo,
		IGeneratorReadings,
		IFaultsWarnings,
		IFenneRo,
		IProcessStatus,
		IBasicViewDualPulsing,
		IBasicViewStandard,
		ITuningParametersDualLevelPulsing,
		IGammaThresholdMultiLevelPulsing,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic,
		IFrequencyBasicMemoryAndRampTime,
		IFrequencyBasicAndMemoryMode,
		IIgnitionMode,
		IFrequencyStepMultiLevelPulsing,
		IFrequencyStep,
		IFrequencyStepGain,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing,
		ISweepParametersMultiLevelPulsing,
		IFrequencySkip,
		IConfigurableIgnitionMultiLevelPulsing,
		IFastIgnitionTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning,
		IFastIgnition,
		IModelBasedMultiLevelPulsing,
		IModelBasedMultiLevelPulsingAE,
		IPulsingMode,
		IPulsingParametersTenthsSimultaneousSend,
		ISyncDelayDualPulsing,
		ISlaveDualPulsing,
		IPulsingOutput,
		IPulseWarningErrorThreshold,
		IPulseWarningFaultStatus,
		IPulseMeasurementDelays,
		IMeasuredPulsingParameters,
		IPulsingCapabilities,
		IPowerEdgeRampingDualPulsing,
		IFrequencyEdgeRampingDualPulsing,
		IPulseModulation,
		IPulseBoost,
		IPowerLimitsCorrectionCoeff,
		IPowerLimits,
		INetwork,
		IWatchdog,
		IIMDControl,
		ISetPointRampingMultiLevelPulsing,
		IRampingMemoryMode,
		ISerialPort,
		IRecipe,
		IEditRecipeDualPulsingFinalOutput,
		IEditRecipeDualPulsing,
		IEditRecipe,
		IArcConfigurationReflectedPowerThreshold,
		IArcConfiguration,
		IArcStatus,
		ICexControl,
		IUserReadbackFilterConfig,
		IUserCardLowScale,
		IUserCardConfiguration,
		IReflectedPowerTimer,
		IRealTimeClock,
		IDualPulsingParamConsolidated,
		IPINReadOnly,
		ISetpointChangeMaskTime,
		IUnlockedFaultLatchState,
		ISyncTech,
		IReflectionCoefficient,
		IPINEdit,
		IPerformanceMonitorStatistics,
		IFanOperation4,
		IFanSpeed4SingleCommand,
		IFanSmokeDetector2,
		IFanAirFlow,
		ILEDPanel,
		IACLine3Phase,
		IDCRailVoltage,
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue,
		ILoopOperation,
		IDACSlider,
		IMotherboardOnboardADC,
		IMainBoostADC,
		IUserCardADC,
		IBuckADC,
		IBuckADC25,
		IMeasurementData,
		IMeasurementCorrectionFactors,
		IMaskedFaultsNVSetState,
		IMaskedFaultsNV,
		IRegisterEditorDualPulsing,
		IDCSectionFPGA,
		IColdplateWaterThermistor,
		IBoostThermistor,
		IBuckThermistor,
		IMeasurementDelayTimeDualPulsing,
		IDCFaultLog,
		IUserCardBase,
		IOutputLatchData,
		IInputLatchData,
		IUserCardSetpointInput,
		IUserCardDCBiasInput,
		IForwardPowerDAC,
		IReflectedPowerDAC,
		IDeliveredPowerDAC,
		IEEPROMDigitalSignature,
		IEEPROM,
		IConfigFile,
		ILogging,
		IMonitor,
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IFastDAQ,
		IResetStatistics,
		ISmithChart,
		IDataLogging,
		IInternalLoggingWithStatus,
		IInternalLogging,
		ILoggingEvent,
		ICommunicationLogging,
		ICustomerInternalDataLogging,
		ISweepLogWithPSync,
		ISweepLog,
		ITuningLogDualPulsing,
		ITuningLog,
		IDeviceConfig,
		IAutoRunDualPulsing,
		IAutoRun,
		IEasyButtonConfigFile,
		IEasyButton
	{
		#region Methods
	

		#region Advanced Form

		#region Advanced Form - DAC
		#endregion
		#endregion

		#region Device Configuration

		#region General

		#region Ramping

		#region Memory Mode
		#endregion
		#endregion
		#endregion
		#endregion

		#region Main Form
		#region Output Control Mode
		#endregion

		#region Regulation Mode

		#region Multi Level Pulsing

		#endregion
		#endregion

		#region Setpoint

		#region Dual Level Pulsing
		#endregion
		#endregion
		#endregion

		#region Frequency
		#endregion

		#region Optional Features Form

		#region Basic Form

		#region Advanced

		#region Dual Level Pulsing
		#endregion
		#endregion

		#region Standard
		#endregion
		#endregion
		#endregion

		#region Readout

		#region Common

		#region Power

		#region Dual Level Pulsing
		#endregion

		#endregion
		#endregion

		#region Frequency
		#endregion
		#endregion

		#region Configuration Form

		#region Frequency

		#region Gamma Threshold

		#region Multi Level Pulsing
		#endregion
		#endregion

		#region Tuning Parameters

		#region Dual Level Pulsing
		#endregion
		#endregion

		#region Frequency Basic

		#region Multi Level Pulsing

		#region Memory and Ramping Time Mode

		#region Multi Level Pulsing
		#endregion
		#endregion

		#region With Memory Mode

		#region Multi Level Pulsing
		#endregion
		#endregion

		#region Basic Mode

		#region Multi Level Pulsing
		#endregion
		#endregion
		#endregion

		#region Basic
		#endregion

		#region With Memory and Ramping Time
		#endregion

		#region With Memory Mode
		#endregion
		#endregion

		#region Ignition

		#region If Optional Mode Exists
		#endregion
		#endregion

		#region Frequency Step

		#region Multi Level Pulsing
		#endregion

		#region Normal Step
		#endregion

		#region Gain
		#endregion
		#endregion

		#region Frequency Tuning Mode
		#endregion

		#region Frequency Tuning Mask Time

		#region Multi Level Pulsing
		#endregion
		#endregion

		#region Sweep Parameters

		#region Multi Level Pulsing
		#endregion
		#endregion

		#region Frequency Skip
		#endregion

		#region Configurable Ignition

		#region If Optional Mode Exists

		#region Multi Level Pulsing
		#endregion
		#endregion
		#endregion

		#region Fast Ignition Tuning

		#region Step Bounds

		#region Multi Level Pulsing
		#endregion
		#endregion
		#endregion

		#region Model Based

		#region Multi Level Pulsing
		#endregion

		#region ALTEVEL Specific
		#endregion
		#endregion
		#endregion

		#region GeneratorView

		#region Pulsing

		#region 2 Level

		#region Mode
		#endregion

		#region Parameters

		#region Tenths - Simultaneous Send
		#endregion


		#region Sync Delay
		#endregion
		#endregion
		#endregion
		#endregion

		#region Output Options

		#region Slave
		#endregion

		#region Pulsing

		#region Error Threshold
		#endregion

		#region Fault and Status
		#endregion

		#region Measurement Delay Times Combined
		#endregion

		#region Receiver Measurement Parameters Actual
		#endregion
		#endregion
		#endregion

		#region Hardware Capabilities

		#region Pulsing Capabilities
		#endregion
		#endregion

		#region Ramping

		#region 2 Level
		#endregion

		#region Frequency

		#region 2 Level
		#endregion
		#endregion
		#endregion

		#region Modulation

		#region Pulsing
		#endregion
		#endregion

		#region Boost

		#region Pulsing
		#endregion
		#endregion

		#region Power Limits

		#region Limits Correction Coefficients
		#endregion

		#region Limits
		#endregion
		#endregion

		#region Network
		#endregion

		#region Watchdog
		#endregion

		#region IMD Control
		#endregion

		#region Communications

		#region Serial Port
		#endregion
		#endregion

		#region Recipe

		#region For Dual Level Pulsing
		#endregion
		#endregion

		#region Arc Management

		#region With Lowpass Filter
		#endregion
		#endregion

		#region CEX Control
		#endregion

		#region User Reflected/Delivered power (W) /Generator Forward Power (V) Signal Processing
		#endregion

		#region User Card Low Scale
		#endregion

		#region User Card

		#region Input

		#region Control Reference
		#endregion
		#endregion
		#endregion

		#region Reflected Power Timer
		#endregion

		#region Real time Clock
		#endregion

		#region Dual Pulsing Parameters Consolidated

		#region Pulsing
		#endregion
		#endregion

		#region Parameter Identifier
		#endregion

		#region General

		#region Setpoint Change Mask Time
		#endregion

		#region Fault Latches
		#endregion
		#endregion

		#region TEDAS

		#region Sync Tech Firmware
		#endregion

		#region Reflection Coefficient
		#endregion
		#endregion
		#endregion

		#region Advanced

		#region PIN Edit
		#endregion

		#region Performance Monitor Statistics
		#endregion

		#region Fan

		#region Operation
		#endregion


		#region Smoke Detector
		#endregion

		#region Air Flow
		#endregion

		#endregion

		#region LED Panel
		#endregion

		#region DC

		#region AC Line 3-Phase
		#endregion


		#region DC Rail Voltage
		#endregion
		#endregion

		#region Control Loop

		#region Operation
		#endregion

		#region Slider Parameters
		#endregion
		#endregion

		#region CEX

		#region Phase Offset Calibration
		#endregion

		#region Output Amplitude Scale Factor
		#endregion

		#region Output Phase Calibration
		#endregion
		#endregion

		#region SPI BUS ADC Data

		#region ADC Readings

		#region 48V Main Supply Current

		#region ADC 0
		#endregion
		#endregion

		#region 300V Boost Supply Current
		#endregion

		#region User Card Supply Current (User Card Version 1.9 Onward Support)
		#endregion

		#region Buck Supply Current
		#endregion

		#region 25V Buck Supply Current
		#endregion
		#endregion
		#endregion

		#region Measurement

		#region Measured Data
		#endregion

		#region Correction Factors
		#endregion
		#endregion

		#region Masked D/A Faults

		#region Display
		#endregion

		#region Non Volatile

		#region Set State
		#endregion
		#endregion
		#endregion

		#region Register Editor
		#endregion

		#region DC Section Operation
		#endregion

		#region Thermistor

		#region Coldplate Water
		#endregion

		#region Boost
		#endregion

		#region Buck
		#endregion
		#endregion

		#region Pulsing

		#region Dual Level Pulsing

		#region Actual
		#endregion
		#endregion
		#endregion

		#region DC Fault Log
		#endregion

		#region User Card

		#region Product Type Specific

		#region Base
		#endregion

		#region Output
		#endregion

		#region Input
		#endregion
		#endregion
		#endregion

		#endregion

		#region Basic
		#endregion

		#region EEPROM

		#region Digital Signature
		#endregion
		#endregion

		#region Configuration File Editor
		#endregion

		#region Logging

		#region Dual Pulsing
		#endregion
		#endregion

		#region Monitor
		#endregion

		#region Statistics Display

		#region Dual Level Pulsing Acqusition Percent Mode
		#endregion
		#endregion

		#region Fast DAQ
		#endregion

		#region Reset Statistics
		#endregion

		#region Smith Chart
		#endregion

		#region DataLogging
		#endregion

		#region SweepLog
		#endregion

		#region TuningLog

		#region Dual Pulsing
		#endregion
		#endregion

		#region Auto Run

		#region Dual Pulsing
		#endregion
		#endregion

		#region Easy Button

		#region Configuration File
		#endregion
		#endregion

		#region SetFastDAQControl
		// Packs the three flags into one control word: bit 0x01 for acquireData, 0x02 for
		// forceTrigger and 0x04 for stopAcquisition. For example, acquireData and stopAcquisition
		// both true with forceTrigger false gives 0x01 | 0x04 = 0x05. All flags false sends 0.
		public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_FDAQ_CONTROL;
			ushort value = 0;
			if (acquireData)
			{
				value |= 0x01;
			}
			if (forceTrigger)
			{
				value |= 0x02;
			}
			if (stopAcquisition)
			{
				value |= 0x04;
			}
			// The whole payload is this single word after the subcommand, so adding a flag means
			// adding a bit here rather than another write.
			busCmdData.WriteUShort(value);
			// The Comm.Execute result is passed back untouched. Callers decide what a non-zero
			// value means, as with every method in this file.
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region  Set Power Edge Rampup Time
		// The payload is three words in a fixed order: the state-1 time first, then the state-0
		// time, then a zero word. Swapping the arguments at a call site swaps which pulse state
		// gets which time. SetFrequencyEdgeRampTime uses the same layout with a different
		// subcommand.
		public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_POWER_EDGE_RAMPTIME;
			busCmdData.WriteUShort(state1Time);
			busCmdData.WriteUShort(state0Time);
			// The trailing zero fills the third word of the layout. Dropping it shortens the
			// frame.
			busCmdData.WriteUShort(0);
			return Comm.Execute(busCmdData, true);
		}
		#endregion		
		#region Set Fast Ignition Sweep Frequency
		// This overload sends only the sweep time, with no leading state word, so its frame is one
		// word shorter than the two-argument overload that prepends one. It is not virtual, unlike
		// the overload below.
		public int SetFastIgnitionSweepTime(ushort SweepTime)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_FAST_IGNITION_SWEEP_TIME;
			busCmdData.WriteUShort(SweepTime);
			return Comm.Execute(busCmdData, true);
		}
		public virtual int SetFastIgnitionSweepTime(int state, ushort SweepTime)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_FAST_IGNITION_SWEEP_TIME;
			// Only state 0 sends 0; any other value, such as 1, 3 or -1, sends 1. The sweep time
			// always follows as the second word.
			if (state == 0)
			{
				busCmdData.WriteUShort(0);
			}
			else
			{
				busCmdData.WriteUShort(1);
			}
			busCmdData.WriteUShort(SweepTime);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Fast Ignition Ramp Frequency
		// Like the one-argument sweep-time overload, this sends the ramp time alone, without the
		// state word the two-argument form prepends.
		public int SetFastIgnitionRampTime(ushort RampTime)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_FAST_IGNITION_RAMP_TIME;
			busCmdData.WriteUShort(RampTime);
			return Comm.Execute(busCmdData, true);
		}
		public virtual int SetFastIgnitionRampTime(int state, ushort RampTime)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_FAST_IGNITION_RAMP_TIME;
			// The state is collapsed the same way as in the sweep-time overload: 0 sends 0,
			// anything else sends 1, followed by the ramp time.
			if (state == 0)
			{
				busCmdData.WriteUShort(0);
			}
			else
			{
				busCmdData.WriteUShort(1);
			}
			busCmdData.WriteUShort(RampTime);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region  Set Frequency Edge Rampup Time
		// Same three-word layout as SetPowerEdgeRampTime: state-1 time, then state-0 time, then a
		// zero pad word.
		public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_FREQ_EDGE_RAMPTIME;
			busCmdData.WriteUShort(state1Time);
			busCmdData.WriteUShort(state0Time);
			busCmdData.WriteUShort(0);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region  Set Reflected Power Fault Control Parameter
		// SET_REFLECTED_FAULTCTRL_PARAM is shared by six methods that differ only in the leading
		// selector word (2 through 7) and in what follows it. The threshold selectors carry a
		// 16-bit value, while the timeout selectors carry a 32-bit uint, so frame length depends
		// on the selector.
		public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_REFLECTED_FAULTCTRL_PARAM;
			busCmdData.WriteUShort(2);
			busCmdData.WriteUShort(FaultThreshold);
			return Comm.Execute(busCmdData, true);
		}
		// Selector 3 is followed by a 32-bit value, so this frame is two bytes longer than the
		// threshold frames that use WriteUShort.
		public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_REFLECTED_FAULTCTRL_PARAM;  
			busCmdData.WriteUShort(3);
			busCmdData.WriteUInt(FaultTimeout);
			return Comm.Execute(busCmdData, true);
		}
		// Uses selector 4, distinct from the 3 used by SetReflectedFaultTimeout. The 32-bit
		// argument is sent as is after it.
		public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_REFLECTED_FAULTCTRL_PARAM;
			busCmdData.WriteUShort(4);
			busCmdData.WriteUInt(FaultTimeout);
			return Comm.Execute(busCmdData, true);
		}
		// Selector 5 with a 16-bit threshold, the same shape as the selector-2 threshold command.
		public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_REFLECTED_FAULTCTRL_PARAM;
			busCmdData.WriteUShort(5);
			busCmdData.WriteUShort(WarningThreshold);
			return Comm.Execute(busCmdData, true);
		}
		// The reset commands (selectors 6 and 7) carry a zero word where the other selectors carry
		// a value, which keeps the selector-plus-value shape of the subcommand.
		public virtual int ResetReflectedWarningCount()
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_REFLECTED_FAULTCTRL_PARAM;
			busCmdData.WriteUShort(6);
			busCmdData.WriteUShort(0);
			return Comm.Execute(busCmdData, true);
		}
		// Differs from ResetReflectedWarningCount only in using selector 7 instead of 6.
		public virtual int ResetReflectedFaultCount()
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_REFLECTED_FAULTCTRL_PARAM;
			busCmdData.WriteUShort(7);
			busCmdData.WriteUShort(0);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Sweep Auto Frequency Bound Mode
		// The mode is sent unchanged as the only word. No range check is done here, so any ushort
		// reaches the device.
		public virtual int SetSweepAutoFrequencyMode(ushort mode)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_SWEEP_AUTO_FREQ_BOUND;
			busCmdData.WriteUShort(mode);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Statistics Pulse Frequency and Duty Warning Threshold
		// SET_PULSE_FREQ_THRESH is shared with SetPulseDutyCycleWarningThreshold. Selector 1 here
		// and 2 there tell the two thresholds apart; both are followed by a 16-bit value.
		public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_PULSE_FREQ_THRESH;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUShort(threshold);
			return Comm.Execute(busCmdData, true);
		}
		public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_PULSE_FREQ_THRESH;
			busCmdData.WriteUShort(2);
			busCmdData.WriteUShort(threshold);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Statistics Pulse Frequency and Duty Sample Count
		// Unlike most statistics setters, this has no selector word; the count is the entire
		// payload.
		public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_PULSE_FREQ_SAMPLES;
			busCmdData.WriteUShort(count);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set User Card Low Scale D/A
		// The low-scale value is forwarded without scaling or a range check.
		public virtual int SetUserCardLowScale(ushort UserCardLowScale)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_USER_CARD_LOW;
			busCmdData.WriteUShort(UserCardLowScale);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Statistics Pulse and Mask Mode
		// Selector 0 on PULSE_MASK_TIME carries the mode. SetStatisticsPulseMaskTime uses
		// selectors 1 to 4 on the same subcommand, so the two methods must not reuse each other's
		// selector values.
		public virtual int SetStatisticsPulseMaskMode(ushort mode)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.PULSE_MASK_TIME;
			busCmdData.WriteUShort(0);
			busCmdData.WriteUShort(mode);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Statistics Pulse Mask Time
		// The selector is picked from a two-by-two table. With state 1, a DISABLED mode gives 1
		// and any other mode gives 3; with any other state, DISABLED gives 2 and any other mode
		// gives 4. For example, state 0 with a non-disabled mode sends 4 followed by the time.
		public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.PULSE_MASK_TIME;
			// Only a state of exactly 1 takes this branch. Any other value, including 2 or
			// negative numbers, falls to the else branch and is treated like 0.
			if (state == 1)
			{
				if (mode == (int)STD_PULSE_MASK_TIME_MODE_TYPE.DISABLED)
				{
					busCmdData.WriteUShort(1);
				}
				else
				{
					busCmdData.WriteUShort(3);
				}
			}
			else
			{
				if (mode == (int)STD_PULSE_MASK_TIME_MODE_TYPE.DISABLED)
				{
					busCmdData.WriteUShort(2);
				}
				else
				{
					busCmdData.WriteUShort(4);
				}
			}
			// The time word follows the selector in all four cases, so the frame length does not
			// depend on the branch taken.
			busCmdData.WriteUShort(time);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Statistics Sample Rate
		// Selector 1 precedes the rate. This is the same leading-word shape used by the
		// sample-count setters on a sibling subcommand.
		public virtual int SetStatisticsSampleRate(ushort rate)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SAMPLING_RATE;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUShort(rate);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Statistics Sample Count
		// SAMPLING_RATE_SAMPLE_COUNT is shared: selector 1 here sets the general count, and
		// selector 2 in SetStatisticsPulsingSampleCount sets the pulsing count.
		public virtual int SetStatisticsSampleCount(ushort count)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SAMPLING_RATE_SAMPLE_COUNT;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUShort(count);
			return Comm.Execute(busCmdData, true);
		}

		// Identical to SetStatisticsSampleCount except for selector 2, which directs the count to
		// the pulsing statistics.
		public virtual int SetStatisticsPulsingSampleCount(ushort count)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SAMPLING_RATE_SAMPLE_COUNT;
			busCmdData.WriteUShort(2);
			busCmdData.WriteUShort(count);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Fast Ignition Start Delay
		// FAST_IGNITION_TUNING_PARAMETERS is shared by five setters that use selectors 1 to 5 in
		// order: start delay, maximum tuning count, step time, step minimum and step maximum. Each
		// selector is followed by a 32-bit unsigned value.
		public virtual int SetFastIgnitionStartDelay(uint delay)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FAST_IGNITION_TUNING_PARAMETERS;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUInt(delay);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Fast Ignition Maximum No. of Tuning Step
		// Selector 2 with the count as a 32-bit value.
		public virtual int SetFastIgnitionMaxTuningCount(uint count)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FAST_IGNITION_TUNING_PARAMETERS;
			busCmdData.WriteUShort(2);
			busCmdData.WriteUInt(count);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Fast Ignition Tuning Step Time
		// Selector 3 with the step time as a 32-bit value.
		public virtual int SetFastIgnitionTuningStepTime(uint time)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FAST_IGNITION_TUNING_PARAMETERS;
			busCmdData.WriteUShort(3);
			busCmdData.WriteUInt(time);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Fast Ignition Step Minimum
		// Selector 4 carries the minimum. No check against the selector-5 maximum is made here, so
		// their ordering is left to the caller or device.
		public virtual int SetFastIgnitionStepMinimum(uint minimum)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FAST_IGNITION_TUNING_PARAMETERS;
			busCmdData.WriteUShort(4);
			busCmdData.WriteUInt(minimum);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Fast Ignition Step Maximum
		// Selector 5 carries the maximum, sent independently of the minimum.
		public virtual int SetFastIgnitionStepMaximum(uint maximum)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FAST_IGNITION_TUNING_PARAMETERS;
			busCmdData.WriteUShort(5);
			busCmdData.WriteUInt(maximum);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Pulsing Measurement Delay Times Combined
		// The three delays are sent in the order minimum, maximum, inflection, with no selector
		// and no check that minimum ≤ inflection ≤ maximum.
		public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SET_PULSE_MEASUREMENT_DELAYS;
			busCmdData.WriteUShort(minimum);
			busCmdData.WriteUShort(maximum);
			busCmdData.WriteUShort(inflection);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Start Direction
		// The state is mapped differently from the other families here: 1 sends 1, 0 sends 2, and
		// any other value sends 0. For example, state 0 with direction 1 sends the words 2, 1;
		// state 7 with direction 1 sends 0, 1.
		public virtual int SetFrequencyStepDirection(int state, ushort dir)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FREQUENCY_STEP_DIR;
			if (state == 1)
			{
				busCmdData.WriteUShort(1);
			}
			else
			{
				if (state == 0)
				{
					busCmdData.WriteUShort(2);
				}
				else
				{
					busCmdData.WriteUShort(0);
				}
			}
			// The direction word always follows the state code, whichever branch was taken.
			busCmdData.WriteUShort(dir);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Gamma Average Pulse Mask Mode
		// A single mode word with no selector, forwarded unchanged.
		public virtual int SetGammaAverageMaskMode(ushort mode)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.GAMMA_AVERAGE_MODE;
			busCmdData.WriteUShort(mode);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Sweep Skip Frequency Range
		// Selector 1, then the minimum and maximum frequencies as 32-bit values. The two bounds
		// are not compared here.
		public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SWEEP_SKIP;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUInt(minimum);
			busCmdData.WriteUInt(maximum);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Statistics Acquisition Mode
		// The acquisition mode is the only word sent; its meaning is left to the device.
		public virtual int SetStatisticsAcquisitionMode(ushort mode)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.ACQUISITION_MODE;
			busCmdData.WriteUShort(mode);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Pulsing Boost Time
		// PULSING_BOOST_TIME_VOLTAGE uses selector 0 for the time and 1 for the voltage
		// (SetPulseBoostVoltage). Both are followed by a 16-bit value.
		public virtual int SetPulseBoostTime(ushort time)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.PULSING_BOOST_TIME_VOLTAGE;
			busCmdData.WriteUShort(0);
			busCmdData.WriteUShort(time);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Pulsing Boost Voltage
		// Selector 1 on the boost subcommand carries the voltage.
		public virtual int SetPulseBoostVoltage(ushort voltage)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.PULSING_BOOST_TIME_VOLTAGE;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUShort(voltage);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set User Card External Feedback/Input Count
		// The externalReg word is sent first as given, then the input count as a 32-bit value.
		// Neither is validated.
		public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.USER_CARD_EXTERNAL_REGULATION;
			busCmdData.WriteUShort(externalReg);
			busCmdData.WriteUInt(num);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Model Based Tuning Mode
		// MODEL_BASED_PARAMETERS is shared by eight setters with a byte-sized header instead of
		// the word selectors used elsewhere. The first byte is a parameter index (0–4, 10, 11 or
		// 12), the second is a state code, and a 32-bit value follows.
		public virtual int SetModelBasedTuningMode(int state, uint mode)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.MODEL_BASED_PARAMETERS;
			busCmdData.WriteByte(0);
			// Here state 0 sends 2 and any other state sends 0, the reverse direction of the
			// fast-ignition and ramp-time overloads, where 0 sends 0. For example, state 1 with
			// mode 5 sends bytes 0, 0 and then the value 5.
			if (state == 0)
			{
				busCmdData.WriteByte(2);
			}
			else
			{
				busCmdData.WriteByte(0);
			}
			busCmdData.WriteUInt(mode);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Reference Angle
		// Parameter index 1, with the same state-byte mapping and an unsigned 32-bit angle.
		public virtual int SetModelBasedReferenceAngle(int state, uint angle)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.MODEL_BASED_PARAMETERS;
			busCmdData.WriteByte(1);
			if (state == 0)
			{
				busCmdData.WriteByte(2);
			}
			else
			{
				busCmdData.WriteByte(0);
			}
			busCmdData.WriteUInt(angle);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Loop Coefficient
		// Parameter index 2; only the index byte distinguishes this from the reference-angle
		// frame.
		public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.MODEL_BASED_PARAMETERS;
			busCmdData.WriteByte(2);
			if (state == 0)
			{
				busCmdData.WriteByte(2);
			}
			else
			{
				busCmdData.WriteByte(0);
			}
			busCmdData.WriteUInt(coefficient);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Detuned Angle
		// Index 3. The angle is written with WriteInt, a signed value, so negative detune angles
		// are passed without a cast. The other model-based setters use unsigned values.
		public virtual int SetModelBasedDetuneAngle(int state, int angle)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.MODEL_BASED_PARAMETERS;
			busCmdData.WriteByte(3);
			if (state == 0)
			{
				busCmdData.WriteByte(2);
			}
			else
			{
				busCmdData.WriteByte(0);
			}
			busCmdData.WriteInt(angle);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Initial Gamma Threshold
		// Index 4, followed by the unsigned threshold after the state byte.
		public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.MODEL_BASED_PARAMETERS;
			busCmdData.WriteByte(4);
			if (state == 0)
			{
				busCmdData.WriteByte(2);
			}
			else
			{
				busCmdData.WriteByte(0);
			}
			busCmdData.WriteUInt(threshold);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Gamma Reference
		// The gamma reference uses indexes 10, 11 and 12 for the point, real part and imaginary
		// part. The gap after index 4 comes from these fixed values, not from a counter.
		public virtual int SetGammaReferencePoint(int state, uint point)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.MODEL_BASED_PARAMETERS;
			busCmdData.WriteByte(10);
			if (state == 0)
			{
				busCmdData.WriteByte(2);
			}
			else
			{
				busCmdData.WriteByte(0);
			}
			busCmdData.WriteUInt(point);
			return Comm.Execute(busCmdData, true);
		}
		// Index 11 with a signed 32-bit real component, so negative references are sent directly.
		public virtual int SetGammaReferenceReal(int state, int reference)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.MODEL_BASED_PARAMETERS;
			busCmdData.WriteByte(11);
			if (state == 0)
			{
				busCmdData.WriteByte(2);
			}
			else
			{
				busCmdData.WriteByte(0);
			}
			busCmdData.WriteInt(reference);
			return Comm.Execute(busCmdData, true);
		}
		// Index 12 with a signed imaginary component. The real and imaginary parts travel in
		// separate frames, one per call.
		public virtual int SetGammaReferenceImaginary(int state, int reference)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.MODEL_BASED_PARAMETERS;
			busCmdData.WriteByte(12);
			if (state == 0)
			{
				busCmdData.WriteByte(2);
			}
			else
			{
				busCmdData.WriteByte(0);
			}
			busCmdData.WriteInt(reference);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Fixed Frequency Ramp Time
		// The one-argument overload always writes 1 as the leading short. Its frame is therefore
		// the same as the two-argument form called with a non-zero state.
		public virtual int SetFixedFrequencyRampTime(ushort time)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FIXED_FF_MODE_RAMP_TIME;
			// WriteShort is used for the state word here, while most other families use
			// WriteUShort. For the values 0 and 1 sent here, the signedness makes no difference.
			busCmdData.WriteShort(1);
			busCmdData.WriteUShort(time);
			return Comm.Execute(busCmdData, true);
		}
		public virtual int SetFixedFrequencyRampTime(int state, ushort time)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FIXED_FF_MODE_RAMP_TIME;
			// State 0 sends 0 and any other value sends 1, then the ramp time.
			if (state == 0)
			{
				busCmdData.WriteShort(0);
			}
			else
			{
				busCmdData.WriteShort(1);
			}
			busCmdData.WriteUShort(time);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Frequency Tuning Mask Time
		// Same 0-or-1 state collapse as the fixed-frequency ramp time, followed by the mask time
		// word.
		public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.FREQUENCY_TUNING_MASK_TIME;
			if (state == 0)
			{
				busCmdData.WriteShort(0);
			}
			else
			{
				busCmdData.WriteShort(1);
			}
			busCmdData.WriteUShort(maskTime);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Configurable Ignition Parameters
		// Sends one frame of five fields in this order: state code, step direction, detection
		// threshold, 32-bit step size and 32-bit start frequency. Reordering the writes changes
		// which device field receives each value.
		public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.CONFIGURABLE_CONFIGURATION_IGNITION;
			// Only state 0 sends 0; every other state sends 1.
			if (state == 0)
			{
				busCmdData.WriteShort(0);
			}
			else
			{
				busCmdData.WriteShort(1);
			}
			busCmdData.WriteUShort(stepDirection);
			busCmdData.WriteUShort(detectionThreshold);
			busCmdData.WriteUInt(stepSize);
			busCmdData.WriteUInt(startFrequency);
			return Comm.Execute(busCmdData, true);
		}
		#endregion		
		#region Set Pulse Modulation Pulsing Modulation Frequency

		// PULSING_MODULATION uses selector 1 with a 32-bit frequency here, and selector 2 with a
		// 16-bit duty cycle in SetPulsingModulationDutyCycle.
		public virtual int SetPulsingModulationFrequency(uint frequency)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.PULSING_MODULATION;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUInt(frequency);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Pulse Modulation Pulsing Modulation Duty Cycle

		// Selector 2 with a 16-bit duty cycle, so this frame is two bytes shorter than the
		// frequency frame.
		public virtual int SetPulsingModulationDutyCycle(ushort dutyCycle)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.PULSING_MODULATION;
			busCmdData.WriteUShort(2);
			busCmdData.WriteUShort(dutyCycle);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Setpoint Change Mask Time
		// Selector 1 precedes the time word.
		public virtual int SetSetpointChangeMaskTime(ushort time)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SETPOINT_CHANGE_MASK_TIME;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUShort(time);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Internal Data Logging Capture Mode
		// INTERNAL_DATALOGGING is shared by three non-virtual methods. Selector 0 carries the
		// capture mode, 1 the time base, and 2 is a reset with a zero value; each is followed by a
		// 32-bit value.
		public int SetInternalDataLoggingCaptureModeCustomer(uint mode)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.INTERNAL_DATALOGGING;
			busCmdData.WriteUShort(0);
			busCmdData.WriteUInt(mode);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Internal Data Logging Time Base
		// Selector 1 with the time base as a 32-bit value.
		public int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.INTERNAL_DATALOGGING;
			busCmdData.WriteUShort(1);
			busCmdData.WriteUInt(timeBase);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Reset Internal Data Log
		// The reset still carries a zero 32-bit value after selector 2, keeping the same shape as
		// the mode and time-base frames.
		public int ResetInternalDataLogCustomer()
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.INTERNAL_DATALOGGING;
			busCmdData.WriteUShort(2);
			busCmdData.WriteUInt(0);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Reset Fault Log
		// The payload is only the zero selector word, with no value after it, unlike the
		// internal-datalogging reset.
		public int ResetFaultLog()
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.INTERNAL_FAULTLOG_DSP;
			busCmdData.WriteUShort(0);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Set Pulse Frequency and Duty Cycle Combo

		/// <summary>
		/// Set the Pulsing Frequency and Duty Cycle Pair which is used for statistics purpose
		/// </summary>
		/// <param name="frequency"> Pusing Counter Frequency. Same as in units used in set_pulsing_counter_freq.
		/// The maximum limit on this pusling frequency should be &lt; 500kHz</param>
		/// <param name="duty"> Duty Cycle in units of 1us; duty cycle is captured from "pulse off"</param>
		/// <returns> value returned from comm</returns>
		public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
		{
			// This frame has no selector word: the 32-bit frequency comes first, then the 16-bit
			// duty.
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SYNCWARR_PULSE_COMBINATION;
			busCmdData.WriteUInt(frequency);
			busCmdData.WriteUShort(duty);
			return Comm.Execute(busCmdData, true);
		}

		public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
		{
			// Same subcommand and fields as SetPulseFrequencyDutyCycleCombo, but a leading word 2
			// is written first, so the frame is one word longer.
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.ADVANCED);
			busCmdData.SubCommand = (int)GF_SUBCMD_ADVANCED.SYNCWARR_PULSE_COMBINATION;
			busCmdData.WriteUShort(2);
			busCmdData.WriteUInt(frequency);
			busCmdData.WriteUShort(duty);
			return Comm.Execute(busCmdData, true);
		}
		#endregion

		#region ClearFaults
		public virtual int ClearFaults()
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.CLEAR_FAULTS);    // clear VFP/EEPROM faults	
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region ResetStatistics
		public virtual int ResetStatistics(ushort index)
		{
			// Uses its own top-level command code rather than an ADVANCED subcommand. The index
			// word is forwarded unchanged.
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.RESET_STATSICS);
			busCmdData.WriteUShort(index);
			return Comm.Execute(busCmdData, true);
		}
		#endregion
		#region Firmware
		// Each firmware reader writes one ID byte selecting which code image to query. When
		// Execute returns non-zero, the method returns that code at once and leaves the caller's
		// firmwareNum untouched.
		public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.GET_FIRMWARE_NUMBER);
			busCmdData.WriteByte((int)GET_FIRMWARE_NUMBER.COLDFIRE_BOOTLOADER_CODE_ID);
			int result = Comm.Execute(busCmdData, true);
			if (result != 0)
			{
				return result;
			}
			// Only the first ReceivedDataLength bytes of the buffer are decoded, using the
			// platform's default encoding. Trim then strips surrounding whitespace from the
			// reported number.
			firmwareNum = Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();
			return result;
		}
		// Same query-and-decode flow as the bootloader reader, with the comm card application ID
		// byte.
		public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.GET_FIRMWARE_NUMBER);
			busCmdData.WriteByte((int)GET_FIRMWARE_NUMBER.COMM_CARD_CODE_ID);
			int result = Comm.Execute(busCmdData, true);
			if (result != 0)
			{
				return result;
			}
			firmwareNum = Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();
			return result;
		}
		// Same flow again, selecting the comm card bootloader ID; the string is assigned only on a
		// zero result.
		public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData busCmdData = new AEBusCmdData((byte)GF_CMD.GET_FIRMWARE_NUMBER);
			busCmdData.WriteByte((int)GET_FIRMWARE_NUMBER.COMM_CARD_BOOTLOADER_CODE_ID);
			int result = Comm.Execute(busCmdData, true);
			if (result != 0)
			{
				return result;
			}
			firmwareNum = Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Trim();
			return result;
		}
		#endregion

		#endregion
		#endregion
	}
}
