/*
 * Describes one generator model as a partial class that declares the capability interfaces it
 * supports and holds the fixed lookup tables those capabilities read from. The tables cover
 * option-code text, mode codes, fault and flag bit masks, register blocks, logging events,
 * data-capture triggers and time bases. Every table is an instance property initializer, so each
 * device object gets its own copy. C# runs these initializers before the base constructor, so the
 * tables are already filled when AEDevice's constructor runs. Several collections start empty and
 * have nothing added to them here.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Communication;

using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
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
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;


namespace VFP.Devices
{
	internal partial class Device_7436016_A00 : AEDevice,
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
										IFenneRo,
										IProcessStatus,
										IGeneratorReadings,
										IFaultsWarnings,
										IBasicViewDualPulsing,
										IBasicViewStandard,
										IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
										IFrequencyBasicAndMemoryModeMultiLevelPulsing,
										IFrequencyBasicMultiLevelPulsing,
										IFrequencyBasic,
										ITuningParametersDualLevelDecoupledMinMaxPulsing,
										IGammaThresholdModeMultiLevelPulsing,
										IGammaThresholdMultiLevelPulsing,
										IIgnitionMode,
										IFrequencyStepMultiLevelPulsing,
										IFrequencyStep,
										IFrequencyStepGain,
										ISweepAutoFrequency,
										IFrequencySkip,
										IFrequencyTuningMode,
										IFrequencyTuningMaskTimeMultiLevelPulsing,
										IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
										IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
										IConfigurableIgnitionMultiLevelPulsing,
										IFrequencyTuningMaxTimeMLP,
										IFastIgnitionTuningStepBounds,
										IFastIgnitionTuning,
										IFastIgnition,
										ITuningDelayEvent,
										IModelBasedMultiLevelPulsingSecondState,
										IModelBasedMultiLevelPulsing,
										IModelBasedMultiLevelPulsingAE,
										IPowerLimits,
										IPulsingMode,
										IPulsingParametersTenthsSimultaneousSend,
										ISyncDelayDualPulsing,
										ISlaveDualPulsing,
										IPulsingOutput,
										IPulsingRamp,
										IPulseMeasurementDelays,
										ISweepParametersMultiLevelPulsing,
										IPulsingCapabilities,
										IPulseWarningFaultStatus,
										IMeasuredPulsingParameters,
										IPulseWarningErrorThreshold,
										IPowerEdgeRampingDualPulsingOffState,
										IFrequencyEdgeRampingDualPulsing,
										IPowerLimitsCorrectionCoeff,
										ISetPointRampingMultiLevelPulsing,
										IRampingMemoryMode,
										IMeasuredPulsingParametersOutputDelaysFormat2,
										IArcConfigurationReflectedPowerThreshold,
										IArcConfiguration,
										IArcStatus,
										ISerialPort,
										INetwork,
										IDeviceConfig,
										IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
										IEditRecipeDualPulsingFinalOutputFreqDuty,
										IEditRecipeDualPulsingFinalOutput,
										IEditRecipeDualPulsing,
										IEditRecipe,
										IRecipeOperation,
										IUserReadbackFilterConfig,
										IUserCardLowScale,
										IUserCardConfiguration,
										ICexControl,
										IRealTimeClock,
										IReflectedPowerTimer,
										IAutoStabilityExtended,
										IAutoStability,
										IDualPulsingParamConsolidated,
										IWatchdog,
										IIMDControl,
										IPINReadOnly,
										IPINEdit,
										ITemporaryPINEdit,
										IExtendedTemporaryPINEdit,
										IExtendedPINEdit,
										IExtendedPINReadOnly,
										IPerformanceMonitorStatistics,
										IFanOperation4,
										IFanSpeed4SingleCommand,
										IFanSmokeDetector2,
										ILEDPanel,
										IACLine3Phase,
										IDCVoltageOffsetCalibration,
										IDCCurrentOffsetCalibration,
										IPhaseOffsetCalibration,
										IOutputAmplitudeScaleFactor,
										IOutputPhaseCalibrationValue,
										ILoopOperationRFBiasSecondary,
										ILoopOperationRFBiasDrive,
										IDACSlider,
										IMotherboardOnboardADC,
										IUserCardADC,
										IDCSectionADC2,
										IDCSectionADC1,
										IRFCBoardADCControl,
										IMeasurementData,
										IMeasurementCorrectionFactors,
										IMaskedFaultsNVSetState,
										IMaskedFaultsNV,
										IRegisterEditor32BitDLP,
										IZynqRegisterSection,
										IControlLoopGainZenteno,
										IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
										IThermistorDCRFColdplateHeatedAmbientCombiner,
										IAirFlowCFM,
										IThermistorDeltaTemperature,
										IThermistorResistanceCorrection,
										IUserCardBase,
										IOutputLatchData,
										IInputLatchData,
										IUserCardSetpointInputUnsignedGain,
										IUserCardDCBiasInputUnsignedGain,
										IForwardPowerDAC,
										IReflectedPowerDAC,
										IDeliveredPowerDAC,
										IEEPROMDigitalSignature,
										IEEPROM,
										ILogging,
										ISmithChart,
										IStatisticsDisplay,
										IStatisticsParametersDualPulsingAcquisitionPercentMode,
										IMonitor,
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
										IFastDAQThresholdTriggersDebug,
										IFastDAQThresholdTriggers,
										IFastDAQ,
										IResetStatistics,
										IAutoRun,
										IConfigFile,
										IEasyButtonConfigFile,
										IEasyButton
	{
		// Option-code table with 31 entries, one per field. Each entry holds a label, a flag, and
		// a map from one option character to its description. Only the last six entries apart from
		// the final "Reserved" set the flag to true. The list is positional, so inserting or
		// removing an entry shifts the index of every later field. Keep the "Default Regulation
		// Mode" characters '6' to '9' in step with the numeric keys and names in RegulationModes
		// below, because they use the same codes.
		public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
		{
			new PINEntry ("Output Power", false, new Dictionary<char, string> {{'2',  "3000 W"},	{'6',  "1500 W"},		{'7',  "2000 W"},	{'8',  "6000 W"},	{'9',  "1000 W"},	{'C',  "1250 W"},  {'D',  "5500 W"} }),
			new PINEntry ("Output Frequency", false, new Dictionary<char, string> {{'0',  "13.56 MHz Fixed"},	{'2',  "13.56 MHz ± 5%"},	{'8',  "Fixed"},	{'9',  "Variable"}} ),
			new PINEntry ("Tuning Algorithm", false, new Dictionary<char, string> {{'0',  "No Tuning"},	{'3',  "Tuning Algorithm #3"},	{'6',  "Tuning Algorithm #6"},	{'8',  "Tuning Algorithm #8"}} ),
			new PINEntry ("Integrated Serial Ports", false, new Dictionary<char, string> {{'1',  "1 Port, AEBus"},	{'2',  "2 Ports, AEBus"},	{'3',  "3 Ports, AEBus"}} ),
			new PINEntry ("Integrated Ethernet Ports", false, new Dictionary<char, string> {{'0',  "None"},	{'1',  "10/100 BaseT Port"}} ),
			new PINEntry ("Expansion I/O Port 1", false, new Dictionary<char, string> {{'0',  "None"},	{'9',  "EtherCAT COE"}} ),
			new PINEntry ("Expansion I/O Port 2", false, new Dictionary<char, string> {{'0',  "None"}} ),
			new PINEntry ("Front Panel Option", false, new Dictionary<char, string> {{'0',  "None"},	{'1',  "LED Front Panel"}} ),
			new PINEntry ("Analog User Card", false, new Dictionary<char, string> {{'0',  "None"}} ),
			new PINEntry ("Measurement System", false, new Dictionary<char, string> {{'2',  "4X Digital"},	{'3',  "Simulation Mode"}} ),
			new PINEntry ("Logic Board", false, new Dictionary<char, string> {{'4',  "Paramount HF ZBP"}} ),
			new PINEntry ("CPU Module", false, new Dictionary<char, string> {{'3',  "Zync 7z020"}} ),
			new PINEntry ("DC Inverter (ISOTOP)", false, new Dictionary<char, string> {{'1',  "One Inverter"},	{'2',  "Two Inverters"}} ),
			new PINEntry ("Output Circulator", false, new Dictionary<char, string> {{'0',  "None"}} ),
			new PINEntry ("Pulsing", false, new Dictionary<char, string> {{'0',  "Disabled"},	{'1',  "Enabled"},	{'2',  "Dual Level Pulsing"}} ),
			new PINEntry ("CEX", false, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Default Control Mode", false, new Dictionary<char, string> {{'2',  "Host Control"},	{'4',  "Analog Control"}} ),
			new PINEntry ("Default Regulation Mode", false, new Dictionary<char, string> {{'6',  "Forward"},	{'7',  "Delivered"},	{'8',  "External"},	{'9',  "VA Limit"}} ),
			new PINEntry ("F47 Recovery Mode", false, new Dictionary<char, string> {{'0',  "Don't Recover"},	{'1',  "Recover After F47 Event"}} ),
			new PINEntry ("Arc Management", false, new Dictionary<char, string> {{'0',  "None"}} ),
			new PINEntry ("HALO Mode", false, new Dictionary<char, string> {{'0',  "Non-HALO"},	{'1',  "HALO Serial Mode"}} ),
			new PINEntry ("Special I/O Port 1", false, new Dictionary<char, string> {{'0',  "None"}} ),
			new PINEntry ("Match Interface", false, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("IMD Filter", false, new Dictionary<char, string> {{'0',  "Disabled"},	{'1',  "Enabled"}} ),
			new PINEntry ("Fast Ignition", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Statistics", true, new Dictionary<char, string> {{'0',  "Disabled"},	{'1',  "Enabled"}} ),
			new PINEntry ("FastDAQ", true, new Dictionary<char, string> {{'0',  "Disabled"},	{'1',  "Enabled"}} ),
			new PINEntry ("Hidden Faults", true, new Dictionary<char, string> {{'0',  "Disabled"},	{'1',  "Enabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "0"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "0"}} ),
			new PINEntry ("Reserved", false, new Dictionary<char, string> {{'0',  "None"}} ),
		};

		// Second option-code table, also 31 entries long. Every entry sets the flag to true. Only
		// index 1 ("RF Bias DAC Selection") has a real label and two choices. All the others are
		// "Reserved" with a single '0' meaning "Disabled". Keep the placeholders, because removing
		// one would move every later index.
		public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
		{
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("RF Bias DAC Selection", true, new Dictionary<char, string> {{'0',  "LTC2601"},	{'1',  "LTC2642"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} ),
			new PINEntry ("Reserved", true, new Dictionary<char, string> {{'0',  "Disabled"}} )
		};

		// Private starting value of 3000 in a ushort. A ushort holds up to 65535, so even the
		// largest power option listed in PINEntries (6000 W) fits.
		private ushort maxPower = 3000;

		// Upper frequency bound. It is virtual, so a derived class can override it. 14238000
		// equals 13,560,000 plus 5% (678,000), which matches the "13.56 MHz ± 5%" text of option
		// '2' in PINEntries.
		public virtual uint MaxFrequency { get; set; } = 14238000;

		// Lower frequency bound, 13,560,000 minus 5%, which is 12882000. Unlike MaxFrequency it is
		// not virtual, so a derived class can change the upper bound but not this one.
		public uint MinFrequency { get; set; } = 12882000;

		// Fault code-to-text map, keyed by ushort. It starts empty, so any lookup fails until
		// entries are added. The protected setter lets a derived class swap in a whole new
		// dictionary.
		protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

		// Warning code-to-text map with the same shape and empty start as faultDescriptions. A
		// code that is missing has no text to show.
		protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

		// Statistics code-to-text map keyed by byte, so codes are limited to 0–255. It starts
		// empty.
		protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

		// Control-mode names keyed by byte. It starts empty even though PINEntries lists option
		// characters '2' and '4' for the default control mode.
		public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

		// Regulation-mode names keyed by the numbers 6 to 9. These match the characters and text
		// of the "Default Regulation Mode" entry in PINEntries. A value below 6 has no name here.
		public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
		{
			{6, "Forward"},
			{7, "Delivered"},
			{8, "External"},
			{9, "VA Limit"}
		};

		// Ignition-mode table of type Map. It starts with no entries.
		public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

		// Auto-stability search modes, with codes 0 to 4 in a row. Code 0 is the disabled state.
		public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
		{
			{ 0, "Disabled" },
			{ 1, "Standard" },
			{ 2, "Wide" },
			{ 3, "Narrow" },
			{ 4, "Reversing" }
		};

		// Main fault names, each tied to a single-bit mask from 1 to 4096 (bits 0 to 12). Because
		// each mask is one bit, a raw fault word can be tested against every mask with a bitwise
		// AND, and several faults can be set at once. For example, a word of 9 (1 + 8) matches
		// both LOW_12V and INTLK_OPEN.
		protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
		{
			new Tuple<ushort, string>( 1,		"LOW_12V" ),
			new Tuple<ushort, string>( 2,		"F47_EVENT" ),
			new Tuple<ushort, string>( 4,		"LOGIC_PWR_SAVE" ),
			new Tuple<ushort, string>( 8,		"INTLK_OPEN" ),
			new Tuple<ushort, string>( 16,		"BOOST_SCR_OFF" ),
			new Tuple<ushort, string>( 32,		"BOOST_OVER_V" ),
			new Tuple<ushort, string>( 64,		"BOOST_UNDER_V" ),
			new Tuple<ushort, string>( 128,		"FLUX_HIGH" ),
			new Tuple<ushort, string>( 256,		"DAC_CTRL_LINK_BAD" ),
			new Tuple<ushort, string>( 512,		"BOOST_LINK_BAD" ),
			new Tuple<ushort, string>( 1024,	"GEN_DATA_LINK_BAD" ),
			new Tuple<ushort, string>( 2048,	"AC_BAD" ),
			new Tuple<ushort, string>( 4096,	"TRP_SCR_INIT" ),
		};

		// Buck fault masks 1, 4 and 8. Bit value 2 has no name, so a word with only that bit set
		// matches nothing in this list. For example, a word of 12 matches GENERAL_DATA_LINK_BAD
		// and SDOWN_LATCHED.
		protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
		{
			new Tuple<ushort, string>( 1,		"LOW_10V" ),
			new Tuple<ushort, string>( 4,		"GENERAL_DATA_LINK_BAD" ),
			new Tuple<ushort, string>( 8,		"SDOWN_LATCHED" ),
		};

		// Flag masks 8, 16, 32, 64, 128 and 512. The values 1, 2, 4 and 256 are absent, so those
		// bits in a flag word have no label. For example, a word of 72 (64 + 8) matches "Main Comm
		// Active" and "Main Power Save".
		protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
		{
			new Tuple<ushort, string>( 8,		"Main Power Save" ),
			new Tuple<ushort, string>( 16,		"Buck Power Save" ),
			new Tuple<ushort, string>( 32,		"RF Control Power Save" ),
			new Tuple<ushort, string>( 64,		"Main Comm Active" ),
			new Tuple<ushort, string>( 128,		"Buck Comm Active" ),
			new Tuple<ushort, string>( 512,		"RF Control Comm Active" ),
		};

		// RF control fault masks 1, 2 and 4, covering the three lowest bits with no gaps. Mask 4
		// uses the same name as mask 4 in buckFPGAFaults, so the name alone does not say which
		// list reported it.
		protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
		{
			new Tuple<ushort, string>( 1,		"LOW_10V" ),
			new Tuple<ushort, string>( 2,		"SNUBBER_V_HIGH" ),
			new Tuple<ushort, string>( 4,		"GENERAL_DATA_LINK_BAD" ),
		};

		// Named register blocks. Each tuple holds a display name, a uint value and a flag, and
		// every flag here is true. The values rise strictly from one entry to the next. Keep any
		// new block in the same order if something walks the list in sequence.
		public List<Tuple<string, uint, bool>> LogicRegisters { get; protected set; } = new List<Tuple<string, uint, bool>>
		{
			new Tuple<string, uint, bool>("FPGA Internal Registers",                    1136656384,     true),
			new Tuple<string, uint, bool>("FPGA BCLK Registers",                        1140916224,     true),
			new Tuple<string, uint, bool>("FPGA ADC-CLK Registers",                     1141047296,     true),
			new Tuple<string, uint, bool>("FPGA DDS-CLK Registers",                     1141309440,     true)
		};

		// Input latch names keyed by int. It starts empty.
		public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

		// Output latch names keyed by int. It starts empty.
		public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

		// LED latch names for the eight int keys 0 to 7, with no gaps. A key outside that range
		// has no name.
		public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
		{
			{ 0, "Fault" },
			{ 1, "Overtemp" },
			{ 2, "Power Limit" },
			{ 3, "Interlock" },
			{ 4, "RF On Status" },
			{ 5, "AC On" },
			{ 6, "CVR Interlock 1" },
			{ 7, "CVR Interlock 2" }
		};

		// Thermistor list of ushort and name pairs. It starts empty.
		public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();

		// Tuning delay modes, with codes 0 to 2 in list order. Here the list index and the code
		// happen to be equal, unlike in TimeBases.
		public List<Tuple<ushort, string>> TuningDelayModes { get; protected set; } = new List<Tuple<ushort, string>>
													{
														new Tuple<ushort, string> (0, "Post-Ignition"),
														new Tuple<ushort, string> (1, "Pre-Ignition"),
														new Tuple<ushort, string> (2, "Event Driven")
													};

		// Logging entries. It starts empty.
		public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

		// Smith chart plots. It is virtual, so a derived class can supply its own list. It starts
		// empty.
		public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

		// Monitor variables. It starts empty.
		public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

		// Fast data-capture variables. It starts empty.
		public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

		// Trigger codes 0x0 to 0x6 for fast data capture, with "Manual" at 0. These continue
		// straight into FastDAQThresholdTriggers at 0x7, so the two tables share one code space
		// without overlap.
		public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>
		{
			{ 0x0, "Manual" },
			{ 0x1, "RF ON" },
			{ 0x2, "RF State 1 Pulsing" },
			{ 0x3, "RF State 0 Pulsing" },
			{ 0x4, "Frequency Change" },
			{ 0x5, "Setpoint Change" },
			{ 0x6, "Power-Save On" },
		};

		// Threshold trigger codes 0x7 and 0x8. They follow on from the last FastDAQTriggers code,
		// so a new code added to either table must not reuse a value from the other.
		public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>
		{
			{ 0x7, "Forward Power" },
			{ 0x8, "Reflected Power" }
		};

		// Time bases sorted by duration, not by code. The byte codes run 0, 5, 6, 1, 2, 3, 4.
		// Because of this, a list index is not the code: index 1 is code 5 (20 mS), and code 1
		// (100 mS) sits at index 3. Always look up by the first tuple item.
		public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>
		{
			new Tuple<byte, string>(0, "10 mS"),
			new Tuple<byte, string>(5, "20 mS"),
			new Tuple<byte, string>(6, "50 mS"),
			new Tuple<byte, string>(1, "100 mS"),
			new Tuple<byte, string>(2, "200 mS"),
			new Tuple<byte, string>(3, "500 mS"),
			new Tuple<byte, string>(4, "1000 mS"),
		};

		// Same codes as TimeBases but without code 0 (10 mS). Every index is therefore one lower
		// than in TimeBases: index 0 is code 5. An index taken from one list is wrong in the
		// other.
		public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>
		{
			new Tuple<byte, string>(5, "20 mS"),
			new Tuple<byte, string>(6, "50 mS"),
			new Tuple<byte, string>(1, "100 mS"),
			new Tuple<byte, string>(2, "200 mS"),
			new Tuple<byte, string>(3, "500 mS"),
			new Tuple<byte, string>(4, "1000 mS"),
		};

		// Logging events given as name and byte code. There are 29 codes between 0 and 35, and 4,
		// 8, 9, 10, 17, 24 and 27 are missing. Because of these gaps, the position in the list is
		// not the code: for example, "RF Output On" is at index 4 but has code 5.
		public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
		{
			new Tuple<string, byte>("Tuning Status",				0),
			new Tuple<string, byte>("Setpoint Ramping",				1),
			new Tuple<string, byte>("Recipe Active",				2),
			new Tuple<string, byte>("Recipe Enabled",				3),
			new Tuple<string, byte>("RF Output On",					5),
			new Tuple<string, byte>("RF Output Requested",			6),
			new Tuple<string, byte>("Setpoint Tolerance",			7),
			new Tuple<string, byte>("Coldplate Overtemp",			11),
			new Tuple<string, byte>("Frequency Mode",				12),
			new Tuple<string, byte>("Pulsing Enabled",				13),
			new Tuple<string, byte>("Arc Enabled",					14),
			new Tuple<string, byte>("Interlock",					15),
			new Tuple<string, byte>("Tuning Status State 0",		16),
			new Tuple<string, byte>("High AC Line",					18),
			new Tuple<string, byte>("Setpoint Ramping State 0",		19),
			new Tuple<string, byte>("Low AC Line",					20),
			new Tuple<string, byte>("Protection Limit",				21),
			new Tuple<string, byte>("Setpoint Tolerance State 0",	22),
			new Tuple<string, byte>("Frequency Mode State 0",		23),
			new Tuple<string, byte>("Inverter Not Ready",			25),
			new Tuple<string, byte>("Fieldbus Error",				26),
			new Tuple<string, byte>("CEX Enabled",					28),
			new Tuple<string, byte>("Fault Present",				29),
			new Tuple<string, byte>("Warning Present",				30),
			new Tuple<string, byte>("CEX Lock",						31),
			new Tuple<string, byte>("AC On",						32),
			new Tuple<string, byte>("Error",						33),
			new Tuple<string, byte>("Process Status",				34),
			new Tuple<string, byte>("Polled Log Timer",				35),
		};

		// Passes the communication objects to AEDevice and does nothing else. All the tables above
		// have already been set by their initializers before this body runs.
		public Device_7436016_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
		{
		}
	}
}
