/*
 * Defines which readings the logging forms can record for this device and how each reading is
 * pulled from the unit. The class declares many form interfaces, but this part supplies only the
 * SetupLoggingEntries override. That override writes the inherited LoggingEntries list based on
 * AppStatus.VFP_MODE and the Features flags. A fetch delegate gets the raw data, either through
 * the shared snapshot read or through LoggingGetVarData_CmdStandard with a command byte and
 * argument bytes. A parse delegate then decodes one typed field from that data. Each key string
 * mirrors the command byte and first argument, so "207-9" goes with command 207 and arguments {9,
 * 0, 0, 0}.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.ResetStatistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Monitor;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices {
	internal partial class Device_7434699_A00 :
			AEDevice,
		// Main
			Forms.Main.Input.IPowerOnOff,
			Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
			Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
			Forms.Main.Input.IRegulationModeMultiLevelPulsing,
			Forms.Main.Input.IRegulationMode,
			Forms.Main.Input.IControlMode,
			Forms.Main.Input.ISetpoint,
			Forms.Main.Input.ISetpointDualLevelPulsing,
			Forms.Main.Readout.IExternalReadbackBias,
			Forms.Main.Info.IUnitInfo,
			Forms.Main.Info.IGeneratorReadings,
			Forms.Main.Info.IFenneRo,
			Forms.Main.Info.IProcessStatus,
			Forms.Main.Info.IFaultsWarnings,
			Forms.Main.IBasicViewDualPulsing,
			Forms.Main.IBasicViewStandard,
		// Configuration
			Forms.Configuration.SerialPort.ISerialPort,
			Forms.Configuration.Network.INetwork,
			Forms.Configuration.Watchdog.IWatchdog,
			Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
			Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
			Forms.Configuration.Limits.IPowerLimits,
			Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
			Forms.Configuration.SetpointRamping.IRampingMemoryMode,
			Forms.Configuration.RTC.IRealTimeClock,
			Forms.Configuration.Recipe.IRecipe,
			Forms.Configuration.IEditRecipeDualPulsing,
			Forms.Configuration.IEditRecipe,
			Forms.Configuration.PIN.IPINReadOnly,
			Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
			Forms.Configuration.ArcManagement.IArcConfiguration,
			Forms.Configuration.ArcManagement.IArcStatus,
			Forms.Configuration.CEX.ICexControl,
			Forms.Configuration.UserCard.IUserReadbackFilterConfig,
			Forms.Configuration.UserCard.IUserCardLowScale,
			Forms.Configuration.Pulsing.IPulsingMode,
			Forms.Configuration.Pulsing.IPulsingParameters,
			Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
			Forms.Configuration.Pulsing.ISlaveDualPulsing,
			Forms.Configuration.Pulsing.IPulsingOutput,
			Forms.Configuration.Pulsing.IPulseMeasurementDelays,
			Forms.Configuration.Pulsing.IPulsingCapabilities,
			Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
			Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
			Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
			Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
			Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
			Forms.Configuration.Frequency.IFastIgnition,
			Forms.Configuration.Frequency.IFastIgnitionTuning,
			Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
			Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
			Forms.Configuration.Frequency.IFrequencyBasic,
			Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
			Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
			Forms.Configuration.Frequency.IIgnitionMode,
			Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
			Forms.Configuration.Frequency.IFrequencyStep,
			Forms.Configuration.Frequency.IFrequencyStepGain,
			Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
			Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
		// Smith Chart
			Forms.SmithChart.ISmithChart,
		// Logging
			Forms.DataLogging.ICustomerInternalDataLogging,
			Forms.Logging.ILogging,
		// Monitor
			Forms.Monitor.IMonitor,
		// Statistics
			Forms.Statistics.IStatisticsDisplay,
			Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
			Forms.FastDAQ.IFastDAQ,
		// Technical
			Forms.Technical.PIN.IPINEdit,
			Forms.Technical.ControlLoop.ILoopOperation,
			Forms.Technical.ControlLoop.IDACSlider,
			Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
			Forms.Technical.SPIBusADCData.IMainBoostADC,
			Forms.Technical.SPIBusADCData.IBuckADC,
			Forms.Technical.SPIBusADCData.IRFControlADC,
			Forms.Technical.Measurement.IMeasurementData,
			Forms.Technical.Measurement.IMeasurementCorrectionFactors,
			Forms.Technical.UserCard.IUserCardBase,
			Forms.Technical.UserCard.IInputLatchData,
			Forms.Technical.UserCard.IOutputLatchData,
			Forms.Technical.UserCard.IUserCardSetpointInput,
			Forms.Technical.UserCard.IUserCardDCBiasInput,
			Forms.Technical.UserCard.IForwardPowerDAC,
			Forms.Technical.UserCard.IReflectedPowerDAC,
			Forms.Technical.UserCard.IDeliveredPowerDAC,
			Forms.Technical.Thermistor.IColdplateWaterThermistor,
			Forms.Technical.Thermistor.IBoostThermistor,
			Forms.Technical.Thermistor.IBuckThermistor,
			Forms.Technical.Thermistor.IRFControlThermistor,
			Forms.Technical.DMA.IRegisterEditor,
			Forms.Technical.DMA.IDCSectionFPGA,
			Forms.Technical.MaskedFaults.IMaskedFaultsNV,
			Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
			Forms.Technical.Fan.IFanOperation4,
			Forms.Technical.Fan.IFanSpeed4SingleCommand,
			Forms.Technical.Fan.IFanAirFlow,
			Forms.Technical.LEDPanel.ILEDPanel,
			Forms.Technical.DCSection.IACLine3Phase,
			Forms.Technical.DCSection.IDCVoltageCurrent,
			Forms.Technical.DCSection.IBuckLEM,
			Forms.Technical.CEX.IPhaseOffsetCalibration,
			Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
			Forms.Technical.CEX.IOutputPhaseCalibrationValue,
			Forms.Technical.DCFaultLog.IDCFaultLog,
			Forms.EEPROM.IEEPROMDigitalSignature,
			Forms.EEPROM.IEEPROM,
		// TuningLog
			Forms.TuningLog.ITuningLogDualPulsing,
			Forms.TuningLog.ITuningLog,
		// SweepLog
			Forms.SweepLog.ISweepLog,
		// ResetStatistics
			Forms.ResetStatistics.IResetStatistics,
		// DataLogging
			Forms.DataLogging.IDataLogging,
			Forms.DataLogging.IInternalLogging,
			Forms.DataLogging.ILoggingEvent,
			Forms.DataLogging.ICommunicationLogging,
		// AutoRun
			Forms.AutoRun.IAutoRunDualPulsing,
			Forms.AutoRun.IAutoRun,
		// EasyButton
			Forms.EasyButton.IEasyButton {

		// Rebuilds the list of readings that can be logged for this unit. The mode and the feature
		// flags are read each time it runs, so call it again after any of them changes. The layout
		// is three exclusive base lists (ALTEVEL mode, dual pulsing, standard), and a Statistics
		// category may be appended after the base list. Each variable pairs a display name and a
		// command key with a fetch delegate and a parse delegate. The parse delegate reads a field
		// at a fixed byte offset in the reply. So every offset below is tied to the reply layout
		// of the command named in its key. If a field is inserted into the firmware reply, every
		// later offset of that command has to move by the inserted size.
		protected override void SetupLoggingEntries() {
			// Calling Clear needs LoggingEntries to be non-null already, or it throws a
			// NullReferenceException. It empties the list object held before this call. Each
			// branch below then assigns a fresh list, so code still holding the earlier list
			// reference sees it empty instead of keeping entries from a previous mode.
			LoggingEntries.Clear();

			// ALTEVEL mode takes priority over the feature flags. When it is set, the 222 snapshot
			// layout is used even if dual pulsing is enabled. The other two branches both use the
			// 219 layout, whose offsets differ from this one.
			if (AppStatus.VFP_MODE == VFPMode.AE) {
				// The 222 reply is read this way. State 1 powers are in 2-byte steps at 0 to 6, R
				// is at 8, X at 12, a UInt32 frequency at 16 and the mode byte at 20. State 0
				// repeats this at a 24-byte stride, so state 0 X is at 12 + 24 = 36. After that
				// come UInt16 fields at 52 and at 58 to 80, single bytes at 46 to 49, 55 to 57 and
				// 82 to 101, and Int32 fields at 104 to 116. The last field ends at byte 119, so
				// this list reads 120 bytes of the reply. The later entries send their own
				// commands, so their offsets restart at 0.
				LoggingEntries = new List<Forms.Logging.LoggingEntry> {
					new Forms.Logging.LoggingVariable(
						"State 1 Forward Power", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 0)
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Reflected Power", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 2)
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Delivered Power", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 4)
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Setpoint", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 6)
					),

					new Forms.Logging.LoggingVariable(
						"State 1 Real Impedance (R)", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Reactive Impedance (X)", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)
					),

					new Forms.Logging.LoggingVariable(
						"State 1 Actual Frequency (KHz)", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Regulation Mode", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 20, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"State 0 Forward Power", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 24)
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Reflected Power", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 26)
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Delivered Power", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 28)
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Setpoint", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 30)
					),

					new Forms.Logging.LoggingVariable(
						"State 0 Real Impedance (R)", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Reactive Impedance (X)", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)
					),

					new Forms.Logging.LoggingVariable(
						"State 0 Actual Frequency (KHz)", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 40, typeof(UInt32))
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Regulation Mode", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 44, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"Process Status 1", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 46, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 2", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 47, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 3", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 4", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 49, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Control Loop Status", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 52, typeof(UInt16))
					),

					new Forms.Logging.LoggingVariable(
						"Control Mode", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 55, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"User Card Input Latch", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 56, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"User Card Output Latch", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 57, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"User Card DAC 1 State: CH 0", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 58, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"User Card DAC 1 State: CH 1", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 60, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"User Card DAC 1 State: CH 2", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 62, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"User Card DAC 1 State: CH 3", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 64, typeof(UInt16))
					),

					new Forms.Logging.LoggingVariable(
						"Motherboard Onboard ADC 1: CH 0", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 66, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Motherboard Onboard ADC 1: CH 1", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 68, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Motherboard Onboard ADC 1: CH 2", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 70, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Motherboard Onboard ADC 1: CH 3", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 72, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Motherboard Onboard ADC 1: CH 4", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 74, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Motherboard Onboard ADC 1: CH 5", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 76, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Motherboard Onboard ADC 1: CH 6", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 78, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Motherboard Onboard ADC 1: CH 7", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 80, typeof(UInt16))
					),

					new Forms.Logging.LoggingVariable(
						"Buck ADC: CH 0", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 82, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Buck ADC: CH 1", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 83, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Buck ADC: CH 2", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 84, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Buck ADC: CH 4", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 85, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Buck ADC: CH 5", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 86, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Buck ADC: CH 6", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 87, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Buck ADC: CH 3", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 88, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Buck ADC: CH 7", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 89, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 0", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 90, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 1", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 91, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 2", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 92, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 3", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 93, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 4", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 94, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 5", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 95, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 6", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 96, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 7", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 97, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 8", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 98, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 9", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 99, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 10", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 100, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"RF Control ADC: CH 11", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 101, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Corrected Voltage - Reflected Q", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 104, typeof(Int32))
					),
					new Forms.Logging.LoggingVariable(
						"Corrected Voltage - Reflected I", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 108, typeof(Int32))
					),
					new Forms.Logging.LoggingVariable(
						"Corrected Voltage - Forward Q", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 112, typeof(Int32))
					),
					new Forms.Logging.LoggingVariable(
						"Corrected Voltage - Forward I", "222",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 116, typeof(Int32))
					),

					new Forms.Logging.LoggingVariable(
						"Corrected Power - Reflected Q", "182-2",
						() => LoggingGetVarData_CmdStandard((byte)182, new byte[] { 2 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(Int32))
					),
					new Forms.Logging.LoggingVariable(
						"Corrected Power - Reflected I", "182-2",
						() => LoggingGetVarData_CmdStandard((byte)182, new byte[] { 2 }),
						(data) => LoggingParseVarData_Standard(data, 4, typeof(Int32))
					),
					new Forms.Logging.LoggingVariable(
						"Corrected Power - Forward Q", "182-2",
						() => LoggingGetVarData_CmdStandard((byte)182, new byte[] { 2 }),
						(data) => LoggingParseVarData_Standard(data, 8, typeof(Int32))
					),
					new Forms.Logging.LoggingVariable(
						"Corrected Power - Forward I", "182-2",
						() => LoggingGetVarData_CmdStandard((byte)182, new byte[] { 2 }),
						(data) => LoggingParseVarData_Standard(data, 12, typeof(Int32))
					),

					new Forms.Logging.LoggingVariable(
						"Phase 1 Line Voltage", "207-9",
						() => LoggingGetVarData_CmdStandard((byte)207, new byte[] { 9, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Phase 2 Line Voltage", "207-9",
						() => LoggingGetVarData_CmdStandard((byte)207, new byte[] { 9, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 2, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"Phase 3 Line Voltage", "207-9",
						() => LoggingGetVarData_CmdStandard((byte)207, new byte[] { 9, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 4, typeof(UInt16))
					),

					new Forms.Logging.LoggingVariable(
						"DC Voltage", "207-66",
						() => LoggingGetVarData_CmdStandard((byte)207, new byte[] { 66, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"DC Current", "207-67",
						() => LoggingGetVarData_CmdStandard((byte)207, new byte[] { 67, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"DC Voltage", "207-68",
						() => LoggingGetVarData_CmdStandard((byte)207, new byte[] { 68, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new Forms.Logging.LoggingVariable(
						"Drive DAC", "174-3",
						() => LoggingGetVarData_CmdStandard((byte)174, new byte[] { 3, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),
					new Forms.Logging.LoggingVariable(
						"DC Rail DAC", "174-4",
						() => LoggingGetVarData_CmdStandard((byte)174, new byte[] { 4, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new Forms.Logging.LoggingVariable(
						"Warnings", "223-2",
						() => LoggingGetVarData_CmdStandard((byte)223, new byte[] { 2 }),
						LoggingParseVarData_CodeList
					),
					new Forms.Logging.LoggingVariable(
						"Faults", "223-1",
						() => LoggingGetVarData_CmdStandard((byte)223, new byte[] { 1 }),
						LoggingParseVarData_CodeList
					),

					new Forms.Logging.LoggingVariable(
						"Coldplate Temperature(°C)", "228-0",
						() => LoggingGetVarData_CmdStandard((byte)228, new byte[1] { 0 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),
					new Forms.Logging.LoggingVariable(
						"DC Coldplate Thermistor Temperature(°C)", "228-1",
						() => LoggingGetVarData_CmdStandard((byte)228, new byte[] { 1 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),
					new Forms.Logging.LoggingVariable(
						"RF Coldplate Thermistor Temperature(°C)", "228-2",
						() => LoggingGetVarData_CmdStandard((byte)228, new byte[] { 2 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),
					new Forms.Logging.LoggingVariable(
						"Water In Thermistor Temperature(°C)", "228-3",
						() => LoggingGetVarData_CmdStandard((byte)228, new byte[] { 3 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),
					new Forms.Logging.LoggingVariable(
						"Water Out Thermistor Temperature(°C)", "228-4",
						() => LoggingGetVarData_CmdStandard((byte)228, new byte[] { 4 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),
				};
			} else if (Features.DualPulsing) {
				// The dual pulsing layout of snapshot command 219 differs from the ALTEVEL 222
				// layout. Here the state 1 powers start at offset 2, not 0, and run 2, 4, 6, 8. R
				// is at 12 and X at 16, which leaves 10 to 11 unread. Frequency is a UInt32 at 20,
				// and the mode byte is at 24. State 0 starts at 26, exactly 24 bytes after state 1
				// begins. Powers are at 26 to 32, R at 36, X at 40, frequency at 44 and mode at
				// 48. For example, state 1 X at 16 plus the 24-byte stride gives state 0 X at 40.
				// Process status takes one byte each at 50 to 53, and control mode is at 54. This
				// branch logs none of the ADC, DAC, latch or line readings that the ALTEVEL list
				// has. Besides the snapshot, it only adds warnings, faults and the single
				// coldplate temperature. The command key strings must match the command the fetch
				// delegate sends. Entries that share a key presumably read the same reply, so keep
				// the key identical for every field taken from 219.
				LoggingEntries = new List<Forms.Logging.LoggingEntry> {
					new Forms.Logging.LoggingVariable(
						"State 1 Forward Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 2)
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Reflected Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 4)
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Delivered Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 6)
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Setpoint", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 8)
					),

					new Forms.Logging.LoggingVariable(
						"State 1 Real Impedance (R)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Reactive Impedance (X)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)
					),

					new Forms.Logging.LoggingVariable(
						"State 1 Actual Frequency (KHz)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))
					),
					new Forms.Logging.LoggingVariable(
						"State 1 Regulation Mode", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"State 0 Forward Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 26)
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Reflected Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 28)
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Delivered Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 30)
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Setpoint", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 32)
					),

					new Forms.Logging.LoggingVariable(
						"State 0 Real Impedance (R)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Reactive Impedance (X)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)
					),

					new Forms.Logging.LoggingVariable(
						"State 0 Actual Frequency (KHz)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 44, typeof(UInt32))
					),
					new Forms.Logging.LoggingVariable(
						"State 0 Regulation Mode", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"Process Status 1", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 2", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 3", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 4", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"Control Mode", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"Warnings", "223-2",
						() => LoggingGetVarData_CmdStandard((byte)223, new byte[] { 2 }),
						LoggingParseVarData_CodeList
					),
					new Forms.Logging.LoggingVariable(
						"Faults", "223-1",
						() => LoggingGetVarData_CmdStandard((byte)223, new byte[] { 1 }),
						LoggingParseVarData_CodeList
					),

					new Forms.Logging.LoggingVariable(
						"Coldplate Temperature(°C)", "228-0",
						() => LoggingGetVarData_CmdStandard((byte)228, new byte[1] { 0 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),
				};
			} else {
				// The standard list reads the 219 reply at the same offsets the dual pulsing
				// branch uses for these fields. Forward power at 2 here is the field that list
				// calls State 1 Forward Power. It jumps from the mode byte at 24 to process status
				// at 50, so bytes 26 to 49 are not logged; in the dual pulsing layout those bytes
				// hold the state 0 block. Only the display names drop the state prefix, and the
				// keys stay "219". If one branch's 219 offsets change, check the other branch too.
				LoggingEntries = new List<Forms.Logging.LoggingEntry> {
					new Forms.Logging.LoggingVariable(
						"Forward Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 2)
					),
					new Forms.Logging.LoggingVariable(
						"Reflected Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 4)
					),
					new Forms.Logging.LoggingVariable(
						"Delivered Power", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 6)
					),
					new Forms.Logging.LoggingVariable(
						"Setpoint", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_PowerSnapshot(data, 8)
					),

					new Forms.Logging.LoggingVariable(
						"Real Impedance (R)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)
					),
					new Forms.Logging.LoggingVariable(
						"Reactive Impedance (X)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)
					),

					new Forms.Logging.LoggingVariable(
						"Actual Frequency (KHz)", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))
					),
					new Forms.Logging.LoggingVariable(
						"Regulation Mode", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"Process Status 1", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 2", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 3", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))
					),
					new Forms.Logging.LoggingVariable(
						"Process Status 4", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"Control Mode", "219",
						LoggingGetVarData_Snapshot,
						(data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))
					),

					new Forms.Logging.LoggingVariable(
						"Warnings", "223-2",
						() => LoggingGetVarData_CmdStandard((byte)223, new byte[] { 2 }),
						LoggingParseVarData_CodeList
					),
					new Forms.Logging.LoggingVariable(
						"Faults", "223-1",
						() => LoggingGetVarData_CmdStandard((byte)223, new byte[] { 1 }),
						LoggingParseVarData_CodeList
					),

					new Forms.Logging.LoggingVariable(
						"Coldplate Temperature(°C)", "228-0",
						() => LoggingGetVarData_CmdStandard((byte)228, new byte[1] { 0 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),
				};
			}
			
			// Statistics are appended after whichever base list was chosen, in all three modes
			// including ALTEVEL. The Add goes to the list just assigned above, so it must stay
			// after the if/else chain. If it were moved before the chain, the assignment would
			// discard it.
			if (Features.Statistics) {
				// Command 248 with arguments {60, 0} returns 4-byte fields in groups of min, max,
				// average and standard deviation, 16 bytes per quantity. State 1 has four groups
				// (forward, reflected and delivered power, then frequency) at 0 to 60. State 0
				// repeats them from 64, pulsing frequency starts at 128 and duty cycle at 144. For
				// example, state 0 average reflected power is at 64 + 16 + 8 = 88. Powers go
				// through LoggingParseVarData_PowerStatistics and the other fields are read as
				// UInt32, so the reply must hold 160 bytes. All these entries sit inside one
				// nested LoggingCategory.
				LoggingEntries.Add(new Forms.Logging.LoggingCategory("Statistics") {
					LoggingEntries = new List<Forms.Logging.LoggingEntry>() {
						new Forms.Logging.LoggingVariable(
							"State 1 Min Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 0)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Max Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 4)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Avg Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 8)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Std Dev Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 12)
						),

						new Forms.Logging.LoggingVariable(
							"State 1 Min Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 16)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Max Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 20)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Avg Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 24)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Std Dev Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 28)
						),

						new Forms.Logging.LoggingVariable(
							"State 1 Min Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 32)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Max Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 36)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Avg Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 40)
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Std Dev Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 44)
						),

						new Forms.Logging.LoggingVariable(
							"State 1 Min Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 48, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Max Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 52, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Avg Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 56, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"State 1 Std Dev Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 60, typeof(UInt32))
						),

						new Forms.Logging.LoggingVariable(
							"State 0 Min Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 64)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Max Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 68)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Avg Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 72)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Std Dev Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 76)
						),

						new Forms.Logging.LoggingVariable(
							"State 0 Min Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 80)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Max Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 84)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Avg Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 88)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Std Dev Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 92)
						),

						new Forms.Logging.LoggingVariable(
							"State 0 Min Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 96)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Max Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 100)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Avg Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 104)
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Std Dev Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 108)
						),

						new Forms.Logging.LoggingVariable(
							"State 0 Min Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 112, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Max Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 116, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Avg Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 120, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"State 0 Std Dev Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 124, typeof(UInt32))
						),

						new Forms.Logging.LoggingVariable(
							"Pulsing Frequency Min Sample", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 128, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"Pulsing Frequency Max Sample", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 132, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"Pulsing Frequency Avg Sample", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 136, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"Pulsing Frequency Std Dev Sample", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 140, typeof(UInt32))
						),

						new Forms.Logging.LoggingVariable(
							"Pulsing Duty Cycle Min Sample", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 144, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"Pulsing Duty Cycle Max Sample", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 148, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"Pulsing Duty Cycle Avg Sample", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 152, typeof(UInt32))
						),
						new Forms.Logging.LoggingVariable(
							"Pulsing Duty Cycle Std Dev Sample", "248-60",
							() => LoggingGetVarData_CmdStandard((byte)248, new byte[] { 60, 0 }),
							(data) => LoggingParseVarData_Standard(data, 156, typeof(UInt32))
						),
				   }
				});
			}
		}
	}
}
