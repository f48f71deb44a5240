/*
 * Builds the logging menu for this device: a list of named variables that logging can sample. Each
 * variable pairs a getter, which fetches a raw reply, with a parser, which reads one value at a
 * fixed byte offset in that reply. SetupLoggingEntries picks one of three top-level lists: one for
 * AE mode, one for dual pulsing, and one for the standard case. If the device has the statistics
 * feature, a "Statistics" category is then appended. Entries that carry the same label string use
 * the same getter, so their offsets all index one shared reply layout.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Devices;			
using VFP.Forms.Configuration;

namespace VFP.Devices
{
	internal partial class Device_7434729_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
	{
		#region LOGGING

		// Rebuilds the entry tree from scratch each time it is called, so calling it again after a
		// mode or feature change takes effect. This method only builds delegates and hands them to
		// LoggingVariable. None of the getter lambdas runs here. The text label (for example
		// "228-17") is stored next to its getter. For command-based entries it repeats the first
		// two arguments passed to LoggingGetVarData_CmdStandard, so (228, 17) is labelled
		// "228-17". Keep the label and the arguments in step when editing an entry.
		protected override void SetupLoggingEntries()
		{
			// Empties the list instance LoggingEntries currently refers to, before each branch
			// below points LoggingEntries at a brand-new list. Any other holder of the old
			// reference therefore sees an empty list rather than stale entries. LoggingEntries
			// must be non-null when this runs, or Clear throws.
			LoggingEntries.Clear();

			// Branch order matters. AE mode is tested first and wins even when
			// Features.DualPulsing is also true. The dual-pulsing list is used only outside AE
			// mode, and the standard list is used when neither applies. Exactly one of the three
			// lists is installed, and each one replaces the whole top level.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				// AE layout for the "222" snapshot. Each state block is 24 bytes: four 2-byte
				// powers at 0/2/4/6, two 4-byte impedances at 8 and 12, a uint frequency at 16 and
				// a regulation-mode byte at 20. State 0 repeats this at 24 (Forward Power at 24,
				// which is 0 + 24). The fields after that are not packed: offsets 50–51, 54 and
				// 112–113 are not read by any entry. After the snapshot come per-command entries:
				// four ints from 182-2, three line voltages from 207-9, the code lists from
				// 223-2/223-1, and temperatures from command 228.
				LoggingEntries = new List<LoggingEntry>
				{
					new LoggingVariable("State 1 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 0); }),
					new LoggingVariable("State 1 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
					new LoggingVariable("State 1 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
					new LoggingVariable("State 1 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
					new LoggingVariable("State 1 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 8); }),
					new LoggingVariable("State 1 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
					new LoggingVariable("State 1 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 16, typeof(uint)); }),
					new LoggingVariable("State 1 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(byte)); }),
					new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 24); }),
					new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 26); }),
					new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 28); }),
					new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 30); }),
					new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 32); }),
					new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 36); }),
					new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 40, typeof(uint)); }),
					new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 44, typeof(byte)); }),
					new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 46, typeof(byte)); }),
					new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 47, typeof(byte)); }),
					new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(byte)); }),
					new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 49, typeof(byte)); }),
					new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(ushort)); }),
					new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 55, typeof(byte)); }),
					new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 56, typeof(byte)); }),
					new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 57, typeof(byte)); }),
					new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 58, typeof(ushort)); }),
					new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 60, typeof(ushort)); }),
					new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 62, typeof(ushort)); }),
					new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 64, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 66, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 68, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 70, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 72, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 74, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 76, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 78, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 80, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 82, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 84, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 86, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 88, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 90, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 92, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 94, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 96, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 98, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 100, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 102, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 104, typeof(ushort)); }),
					new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 106, typeof(ushort)); }),
					new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 108, typeof(ushort)); }),
					new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 110, typeof(ushort)); }),
					new LoggingVariable("RFC ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 114, typeof(ushort)); }),
					new LoggingVariable("RFC ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 116, typeof(ushort)); }),
					new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 118, typeof(ushort)); }),
					new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 120, typeof(ushort)); }),
					new LoggingVariable("DC Rail DAC Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 122, typeof(ushort)); }),
					new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 124, typeof(ushort)); }),
					new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 126, typeof(ushort)); }),
					new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 128, typeof(int)); }),
					new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 132, typeof(int)); }),
					new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 136, typeof(int)); }),
					new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 140, typeof(int)); }),
					new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => { return LoggingGetVarData_CmdStandard(182, 2); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(int)); }),
					new LoggingVariable("Corrected Power - Reflected I", "182-2", () => { return LoggingGetVarData_CmdStandard(182, 2); }, (data) => { return LoggingParseVarData_Standard(data, 4, typeof(int)); }),
					new LoggingVariable("Corrected Power - Forward Q", "182-2", () => { return LoggingGetVarData_CmdStandard(182, 2); }, (data) => { return LoggingParseVarData_Standard(data, 8, typeof(int)); }),
					new LoggingVariable("Corrected Power - Forward I", "182-2", () => { return LoggingGetVarData_CmdStandard(182, 2); }, (data) => { return LoggingParseVarData_Standard(data, 12, typeof(int)); }),
					new LoggingVariable("Phase 1 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
					new LoggingVariable("Phase 2 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0); }, (data) => { return LoggingParseVarData_Standard(data, 2, typeof(ushort)); }),
					new LoggingVariable("Phase 3 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0); }, (data) => { return LoggingParseVarData_Standard(data, 4, typeof(ushort)); }),
					new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, 2); }, LoggingParseVarData_CodeList),
					new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, 1); }, LoggingParseVarData_CodeList),
					new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, 0); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
					new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1", () => { return LoggingGetVarData_CmdStandard(228, 1); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
					new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2", () => { return  LoggingGetVarData_CmdStandard(228, 2); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
					new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-3", () => { return LoggingGetVarData_CmdStandard(228, 3); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
					new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-4", () => { return LoggingGetVarData_CmdStandard(228, 4); }, (data) => { return  LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
					new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17", () => { return LoggingGetVarData_CmdStandard(228, 17); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
					new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18", () => { return  LoggingGetVarData_CmdStandard(228, 18); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
					new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-19", () => { return LoggingGetVarData_CmdStandard(228, 19); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
					new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-20", () => { return  LoggingGetVarData_CmdStandard(228, 20); }, (data) => { return  LoggingParseVarData_Standard(data, 0, typeof(ushort)); })
				};
			}
			else if (Features.DualPulsing)
			{
				// Dual-pulsing layout for the "219" snapshot. Offsets are shifted compared with
				// the AE list: State 1 Forward Power starts at 2, not 0, so bytes 0–1 are skipped.
				// The impedances sit at 12 and 16, leaving 10–11 unread. The state stride is still
				// 24 bytes (State 1 power at 2, State 0 at 26). The status bytes follow at 50–53,
				// and Control Mode is at 54. Only Warnings, Faults and the 228-0 coldplate
				// temperature are added from other commands. The per-inverter thermistor and ADC
				// entries appear only in the AE list.
				LoggingEntries = new List<LoggingEntry>
				{		
					new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
					new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
					new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
					new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 8); }),
					new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
					new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 16); }),
					new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(uint)); }),
					new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),
					new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 26); }),
					new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 28); }),
					new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 30); }),
					new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 32); }),
					new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 36); }),
					new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 40); }),
					new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 44, typeof(uint)); }),
					new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(byte)); }),
					new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 50, typeof(byte)); }),
					new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 51, typeof(byte)); }),
					new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(byte)); }),
					new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 53, typeof(byte)); }),
					new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 54, typeof(byte)); }),
					new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, 2); }, LoggingParseVarData_CodeList),
					new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, 1); }, LoggingParseVarData_CodeList),
					new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, 0); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); })
				};
			}
			else
			{
				// Single-state list over the same "219" snapshot. Its offsets match the
				// dual-pulsing list's State 1 entries exactly (power at 2/4/6/8, impedance at
				// 12/16, frequency at 20, regulation mode at 24). It also uses the same status
				// bytes at 50–54. Bytes 26–49, which hold the State 0 block in the dual list, are
				// simply not read here. Names drop the "State 1" prefix, but the data come from
				// the same positions.
				LoggingEntries = new List<LoggingEntry>
				{
					new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
					new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
					new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
					new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 8); }),
					new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
					new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 16); }),
					new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(uint)); }),
					new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),
					new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 50, typeof(byte)); }),
					new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 51, typeof(byte)); }),
					new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(byte)); }),
					new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 53, typeof(byte)); }),
					new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 54, typeof(byte)); }),
					new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, 2); }, LoggingParseVarData_CodeList),
					new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, 1); }, LoggingParseVarData_CodeList),
					new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, 0); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); })
				};
			}

			// Runs after whichever branch above was taken, so the Statistics category is always
			// the last top-level entry when present. It is appended the same way in every mode,
			// including the standard single-state case, and it still lists State 0 values there.
			// Add works on the new list that the chosen branch just assigned.
			if (Features.Statistics)
			{
				// Nests the statistics under a LoggingCategory, which holds its own LoggingEntries
				// list, so the entry set is a tree, not a flat list. Every variable uses command
				// 248-60 with arguments (0, 2, 0), and all fields are 4 bytes wide. Each state has
				// 20 values: min, max, average and standard deviation for forward, reflected and
				// delivered power, frequency and gamma squared, which is 80 bytes. State 1 fills
				// 0–79 and State 0 fills 80–159. Pulsing frequency takes 160–175 and duty cycle
				// 176–191. Powers go through LoggingParseVarData_PowerStatistics, frequencies and
				// duty cycle through uint, and gamma squared through float.
				LoggingEntries.Add(new LoggingCategory("Statistics")
				{
					LoggingEntries = new List<LoggingEntry>() 
					{
						new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 0); }),
						new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 4); }),
						new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 8); }),
						new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 12); }),
						new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 16); }),
						new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 20); }),
						new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 24); }),
						new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 28); }),
						new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 32); }),
						new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 36); }),
						new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 40); }),
						new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 44); }),
						new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(uint)); }),
						new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(uint)); }),
						new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 56, typeof(uint)); }),
						new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 60, typeof(uint)); }),
						new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 64, typeof(float)); }),
						new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 68, typeof(float)); }),
						new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 72, typeof(float)); }),
						new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 76, typeof(float)); }),


						new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 80); }),
						new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 84); }),
						new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 88); }),
						new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 92); }),
						new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 96); }),
						new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 100); }),
						new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 104); }),
						new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 108); }),
						new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 112); }),
						new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 116); }),
						new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 120); }),
						new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 124); }),
						new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 128, typeof(uint)); }),
						new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 132, typeof(uint)); }),
						new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 136, typeof(uint)); }),
						new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 140, typeof(uint)); }),
						new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 144, typeof(float)); }),
						new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 148, typeof(float)); }),
						new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 152, typeof(float)); }),
						new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 156, typeof(float)); }),

						new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 160, typeof(uint)); }),
						new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 164, typeof(uint)); }),
						new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 168, typeof(uint)); }),
						new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 172, typeof(uint)); }),

						new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 176, typeof(uint)); }),
						new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 180, typeof(uint)); }),
						new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 184, typeof(uint)); }),
						new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0); }, (data) => { return LoggingParseVarData_Standard(data, 188, typeof(uint)); })
					}
				});
			}
		}

		#endregion
	}
}
