/*
 * Describes one generator model to the rest of the program through a long list of capability
 * interfaces, and holds the state those interfaces share. Limit properties (power, reflected
 * power, external feedback, current, frequency) and pulse and regulation modes keep a cached value
 * and raise a change event only when a write actually changes it. Fixed tables give names to PIN
 * option codes, FPGA fault bits, interrupt flags, LED latches, FastDAQ triggers, time bases and
 * logging events. SetupDeviceFeatures runs the base setup first and then five setup routines in a
 * fixed order. GetBoundValues queries the connected unit for its limits, and Comm_Disconnecting
 * can offer to turn RF off before a disconnect, or cancel it.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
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
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Statistics;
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
using VFP.Communication;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;

namespace VFP.Devices
{
	internal partial class Device_7434738_A00 : AEDevice,
		IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias,
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
		IBasicViewDualPulsing, IBasicViewStandard,
		ISerialPort, INetwork,
		IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
		ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
		IRealTimeClock,
		IRecipe, IEditRecipeDualPulsing, IEditRecipe,
		IPINReadOnly,
		IArcConfiguration, IArcStatus,
		ICexControl,
		IIMDControl,
		ICurrentRegModeIgnition,
		ILowRealImpedance,
		IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
		IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE,
		IUserReadbackFilterConfig,
		IUserCardLowScale,
		IUserCardConfiguration
		, IDualPulsingParamConsolidated
		, ISetpointChangeMaskTime
		, IUnlockedFaultLatchState,
		IDeviceConfig,
		ISyncTech,
		ISmithChart,
		ILogging,
		IMonitor,
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IFastDAQ,
		IPINEdit,
		ILoopOperation, IDACSlider,
		IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
		IMeasurementData, IMeasurementCorrectionFactors,
		IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
		IRegisterEditorDualPulsing,
		IDCSectionFPGA,
		IMaskedFaultsNVSetState, IMaskedFaultsNV,
		IPerformanceMonitorStatistics,
		IFanOperation4, IFanSpeed4SingleCommand,
		IFanAirFlow,
		ILEDPanel,
		IACLine3Phase, IDCVoltageCurrent,
		IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		IDCFaultLog,
		IEEPROMDigitalSignature, IEEPROM,
		ITuningLogDualPulsing, ITuningLog,
		ISweepLog,
		IResetStatistics,
		IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
		IConfigFile,
		IEasyButtonConfigFile, IEasyButton,
		IAutoRunDualPulsing, IAutoRun
	{
		// Cached upper power bound, 3000 until a write changes it. The setter ignores zero as well
		// as repeats: writing 5000 over 3000 stores it and raises MaxPowerLimitChanged, a second
		// 5000 does nothing, and 0 leaves 5000 in place.
		public virtual ushort MaxPower
		{
			get { return maxPower; }
			protected set
			{
				if (maxPower != value && value != 0)
				{
					maxPower = value;
					OnMaxPowerLimitChanged();
				}
			}
		}
		private ushort maxPower = 3000;

		// Unlike MaxPower, this setter accepts zero, so a reported 0 replaces the stored limit and
		// raises ReflectedPowerLimitChanged. Only an unchanged value is skipped.
		public ushort ReflectedPowerLimit
		{
			get { return reflectedPowerLimit; }
			protected set
			{
				if (reflectedPowerLimit != value)
				{
					reflectedPowerLimit = value;
					OnReflectedPowerLimitChanged();
				}
			}
		}
		private ushort reflectedPowerLimit;

		// Same change-only rule as ReflectedPowerLimit: zero is stored, and only a repeated value
		// skips the event.
		public ushort MaxExternalLimit
		{
			get { return maxExternalLimit; }
			protected set
			{
				if (maxExternalLimit != value)
				{
					maxExternalLimit = value;
					OnMaxExternalLimitChanged();
				}
			}
		}
		private ushort maxExternalLimit;

		// Starts at 20000 and, like MaxPower, rejects zero. This keeps a zero reading from wiping
		// out the last good current bound. A different nonzero value is stored and raises
		// MaxCurrentLimitChanged.
		public uint MaxCurrentLimit
		{
			get { return maxCurrentLimit; }
			protected set
			{
				if (maxCurrentLimit != value && value != 0)
				{
					maxCurrentLimit = value;
					OnMaxCurrentLimitChanged();
				}
			}
		}
		private uint maxCurrentLimit = 20000;

		// Plain get/set with no event and no range check, so nothing is told when it changes. It
		// holds 63000000 until GetBoundValues reads a nonzero maximum from the unit.
		public virtual uint MaxFrequency
		{
			get { return maxFrequency; }
			set { maxFrequency = value; }
		}
		// Holds 57000000 until GetBoundValues reads a nonzero minimum. No check keeps it below
		// MaxFrequency.
		public uint MinFrequency
		{
			get { return minFrequency; }
			set { minFrequency = value; }
		}

		// Option tables for the PIN readout, kept in list order. Each entry pairs a title with a
		// map from option character to its description, and a character missing from a map has no
		// description here. Two entries are both titled "Reserved", so the title alone does not
		// identify an entry. The boolean argument is true only for Fast Ignition, Statistics,
		// FastDAQ and Hidden Faults.
		public System.Collections.Generic.List<PINEntry> PINEntries { get; protected set; } = new System.Collections.Generic.List<PINEntry>()
		{
			new PINEntry("Output Power", false, new Dictionary<char, string>(){
				{'2', "3000 W"},
				{'4', "5000 W"},
				{'6', "1500 W"},
				{'B', "15000 W"},
				{'Z', "EEPROM Selectable"}
			}),
			new PINEntry("Output Frequency", false, new Dictionary<char, string>(){
				{'1', "60 MHz Variable"},
				{'7', "60 MHz Fixed"},
				{'8', "Fixed"},
				{'9', "Variable"}
			}),
			new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>(){
				{'0', "No Tuning"},
				{'3', "Tuning Algorithm #3"},
				{'6', "Tuning Algorithm #6"},
				{'8', "Tuning Algorithm #8"}
			}),
			new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>(){
				{'1', "1 Port, AEBus"},
				{'2', "2 Ports, AEBus"},
				{'3', "2 Ports, AEBus (μUSB)"}
			}),
			new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>(){
				{'0', "None"},
				{'1', "10/100 BaseT Port"}
			}),
			new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>(){
				{'0', "None"},
				{'2', "DeviceNet (Dnet Control)"},
				{'3', "Profibus"},
				{'6', "DeviceNet (Host Control)"},
				{'9', "EtherCAT COE"}
			}),
			new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>(){
				{'0', "None"}
			}),
			new PINEntry("Front Panel Option", false, new Dictionary<char, string>(){
				{'0', "None"},
				{'1', "LED Front Panel"},
				{'3', "Passive Front Panel"}
			}),
			new PINEntry("Analog User Card", false, new Dictionary<char, string>(){
				{'2', "25PIN APEX Std."},
				{'3', "25PIN RFG"},
				{'8', "25PIN NV3"},
				{'9', "25PIN APEX G Option"},
				{'C', "15PIN RFG w/ DeviceNet"},
				{'D', "APEX H Option"},
				{'G', "25PIN APEX 2X Ext"}
			}),
			new PINEntry("Measurement System", false, new Dictionary<char, string>(){
				{'2', "4X Digital"},
				{'3', "Simulation Mode"}
			}),
			new PINEntry("Logic Board", false, new Dictionary<char, string>(){
				{'1', "Standard"},
				{'2', "Paramount HF"},
				{'3', "Paramount With Fan PWM"}
			}),
			new PINEntry("CPU Module", false, new Dictionary<char, string>(){
				{'2', "ColdFire MCF5474"}
			}),
			new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>(){
				{'1', "One Inverter"}
			}),
			new PINEntry("Output Circulator", false, new Dictionary<char, string>(){
				{'0', "None"}
			}),
			new PINEntry("Pulsing", false, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'1', "Enabled"},
				{'2', "Dual Pulsing"}
			}),
			new PINEntry("CEX", false, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'1', "Standard CEX Mode"}
			}),
			new PINEntry("Default Control Mode", false, new Dictionary<char, string>(){
				{'2', "Host Control"},
				{'4', "Analog Control"}
			}),
			new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>(){
				{'7', "Output"},
				{'8', "External"},
				{'9', "VA Limit"}
			}),
			new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>(){
				{'0', "Don't Recover"},
				{'1', "Recover After F47 Event"}
			}),
			new PINEntry("Arc Management", false, new Dictionary<char, string>(){
				{'0', "None"},
				{'1', "Enabled"}
			}),
			new PINEntry("HALO Mode", false, new Dictionary<char, string>(){
				{'0', "Non-HALO"},
				{'1', "HALO Serial Mode"}
			}),
			new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>(){
				{'0', "None"}
			}),
			new PINEntry("Match Interface", false, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'1', "Enabled"},
				{'2', "Enabled (Auto-Data)"}
			}),
			new PINEntry("IMD Filter", false, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'1', "Enabled"}
			}),
			new PINEntry("Fast Ignition", true, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'1', "Enabled"}
			}),
			new PINEntry("Statistics", true, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'1', "Enabled"}
			}),
			new PINEntry("FastDAQ", true, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'1', "Enabled"}
			}),
			new PINEntry("Hidden Faults", true, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'1', "Enabled"}
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>(){
				{'0', "None"}
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>(){
				{'0', "None"}
			}),
			new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>(){
				{'0', "Disabled"},
				{'2', "Type 2 Enabled"}
			})
		};

		// These three description tables start empty, as do ControlModes, IgnitionModes and the
		// latch-entry tables below. Lookups against them find nothing until something fills them.
		protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
		protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
		protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

		public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
		// Only two regulation codes have names here: 0x7 and 0xA. RegulationMode and
		// State0RegulationMode hold a raw byte that may match neither key.
		public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
		{
			{0x7, "Output Power"},
			{0xA, "Output Current"}
		};
		public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

		public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
		public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
		// Names for the front-panel LED latch signals, keyed 0 through 7 with no gaps.
		public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
		{
			{0, "Fault"},
			{1, "Overtemp"},
			{2, "Power Limit"},
			{3, "Interlock"},
			{4, "RF On Status"},
			{5, "AC On"},
			{6, "Interlock Auto"},
			{7, "RF ON Auto"}
		};

		public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

		// Each code is a single distinct bit from 0x0001 to 0x1000, so one status word can match
		// several names at once. For example, 0x0009 matches both LOW_12V and INTLK_OPEN, while
		// any bit above 0x1000 has no name.
		protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
		{
			{new Tuple<ushort, string>(0x0001, "LOW_12V")},
			{new Tuple<ushort, string>(0x0002, "F47_EVENT")},
			{new Tuple<ushort, string>(0x0004, "LOGIC_PWR_SAVE")},
			{new Tuple<ushort, string>(0x0008, "INTLK_OPEN")},
			{new Tuple<ushort, string>(0x0010, "BOOST_SCR_OFF")},
			{new Tuple<ushort, string>(0x0020, "BOOST_OVER_V")},
			{new Tuple<ushort, string>(0x0040, "BOOST_UNDER_V")},
			{new Tuple<ushort, string>(0x0080, "FLUX_HIGH")},
			{new Tuple<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD")},
			{new Tuple<ushort, string>(0x0200, "BOOST_LINK_BAD")},
			{new Tuple<ushort, string>(0x0400, "GEN_DATA_LINK_BAD")},
			{new Tuple<ushort, string>(0x0800, "AC_BAD")},
			{new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT")}
		};

		// Only bits 0x0001, 0x0004 and 0x0008 are named, so a set 0x0002 bit in a buck status word
		// has no label.
		protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
		{
			{new Tuple<ushort, string>(0x0001, "LOW_10V")},
			{new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")},
			{new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")}
		};

		// Bits 0x0001 and 0x0004 carry the same names as in the buck table, but 0x0002 means
		// something different here. The same code therefore decodes differently depending on which
		// FPGA reported it.
		protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
		{
			{new Tuple<ushort, string>(0x0001, "LOW_10V")},
			{new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH")},
			{new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")}
		};

		// Single-bit flags 0x0008, 0x0010, 0x0040 and 0x0080. Bits 0x0001, 0x0002, 0x0004 and
		// 0x0020 have no name.
		protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
		{
			{new Tuple<ushort, string>(0x0008, "Main Power Save")},
			{new Tuple<ushort, string>(0x0010, "Buck Power Save")},
			{new Tuple<ushort, string>(0x0040, "Main Comm Active")},
			{new Tuple<ushort, string>(0x0080, "Buck Comm Active")}
		};

		// These lists start empty at construction, as do MonitorVariables and FastDAQVariables.
		// They gain entries only through later setup.
		public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
		public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

		public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
		public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
		// Trigger codes run from 0 to 5 with no gaps, and 0 is the manual trigger.
		public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
		{
			{0, "Manual"},
			{1, "RF ON"},
			{2, "RF State 1 Pulsing"},
			{3, "RF State 0 Pulsing"},
			{4, "Frequency Change"},
			{5, "Setpoint Change"}
		};

		// The byte is a code, not a duration. Code 3, for example, is labelled "500 mS", so the
		// label must be looked up rather than computed from the code.
		List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
		{
			{new Tuple<byte, string>(0, "10 mS")},
			{new Tuple<byte, string>(1, "100 mS")},
			{new Tuple<byte, string>(2, "200 mS")},
			{new Tuple<byte, string>(3, "500 mS")},
			{new Tuple<byte, string>(4, "1000 mS")}
		};

		// The tuple order is reversed from the other tables (name first, code second), and the
		// codes have gaps. List position therefore differs from code: "RF Output On" is at index 3
		// but has code 5, so look entries up by code, never by index.
		List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>()
		{
			{ new Tuple<string, byte>("Tuning Status", 0) },
			{ new Tuple<string, byte>("Setpoint Ramping", 1) },
			{ new Tuple<string, byte>("Recipe Active", 2) },
			{ new Tuple<string, byte>("RF Output On", 5) },
			{ new Tuple<string, byte>("RF Output Requested", 6) },
			{ new Tuple<string, byte>("Setpoint Tolerance", 7) },
			{ new Tuple<string, byte>("Coldplate Overtemp", 11) },
			{ new Tuple<string, byte>("Frequency Mode", 12) },
			{ new Tuple<string, byte>("Pulsing Enabled", 13) },
			{ new Tuple<string, byte>("Arc Enabled", 14) },
			{ new Tuple<string, byte>("Interlock", 15) },
			{ new Tuple<string, byte>("High AC Line", 18) },
			{ new Tuple<string, byte>("Low AC Line", 20) },
			{ new Tuple<string, byte>("Protection Limit", 21) },
			{ new Tuple<string, byte>("Inverter Not Ready", 25) },
			{ new Tuple<string, byte>("Fieldbus Error", 26) },
			{ new Tuple<string, byte>("CEX Enabled", 28) },
			{ new Tuple<string, byte>("Fault Present", 29) },
			{ new Tuple<string, byte>("Warning Present", 30) },
			{ new Tuple<string, byte>("CEX Lock", 31) },
			{ new Tuple<string, byte>("AC On", 32) },
			{ new Tuple<string, byte>("Error", 33) },
			{ new Tuple<string, byte>("Process Status", 34) },
			{ new Tuple<string, byte>("Polled Log Timer", 35) }
		};
		// Passes both arguments straight to the base class and adds no setup of its own.
		public Device_7434738_A00(AEBusComm _comm, CommunicationParams _commParams)
			: base(_comm, _commParams)
		{
		}
		// The base setup runs first, then the configuration, monitor, FastDAQ, Smith chart and
		// logging setup routines in that order. Keep the base call first when reordering.
		protected override void SetupDeviceFeatures()
		{
			base.SetupDeviceFeatures();
			SetupConfigurationVariables();
			SetupMonitorVariables();
			SetupFastDAQVariables();
			SetupSmithChartPlots();
			SetupLoggingEntries();
		}

		protected override void GetBoundValues()
		{
			// The one powerLimit variable is passed in turn to three queries. Each call starts
			// with whatever the previous call left in it, and its final value is not read anywhere
			// in this method.
			ushort powerLimit = 0;
			GetUserPowerLimit(ref powerLimit);
			GetUserReflectedLimit(ref powerLimit);
			GetMaxExternalFeedbackValue(ref powerLimit);

			// The value written into _maxCurrentLimit is likewise never read after the call.
			uint _maxCurrentLimit = 0;

			GetMaximumCurrentOutputLimit(ref _maxCurrentLimit);

			// bound is shared by both frequency queries, so GetMaxFrequency receives the minimum
			// already written there.
			uint bound = 0;

			// A bound is copied only when the call returns 0 and the bound is nonzero. If the unit
			// reports 0, MinFrequency keeps its previous value, 57000000 on first connect.
			if (GetMinFrequency(ref bound) == 0 && bound != 0)
			{
				MinFrequency = bound;
			}
			// Same rule for the upper bound. A nonzero return code leaves MaxFrequency untouched
			// even if bound already holds the minimum from the line above.
			if (GetMaxFrequency(ref bound) == 0 && bound != 0)
			{
				MaxFrequency = bound;
			}
		}
		public event EventHandler MaxPowerLimitChanged;
		public event EventHandler ReflectedPowerLimitChanged;
		public event EventHandler MaxExternalLimitChanged;
		public event EventHandler MaxCurrentLimitChanged;
		public event EventHandler PulseArcModeChanged;
		public event EventHandler PulseMasterSlaveModeChanged;
		public event EventHandler PulseMemoryModeChanged;
		public event EventHandler RegulationModeChanged;
		// Each On...Changed method raises its event with EventArgs.Empty and does nothing when no
		// handler is attached. They are virtual, so a subclass can override them to react to
		// changes or to suppress them.
		protected virtual void OnMaxPowerLimitChanged()
		{
			if (MaxPowerLimitChanged != null) MaxPowerLimitChanged(this, EventArgs.Empty);
		}
		protected virtual void OnReflectedPowerLimitChanged()
		{
			if (ReflectedPowerLimitChanged != null) ReflectedPowerLimitChanged(this, EventArgs.Empty);
		}
		protected virtual void OnMaxExternalLimitChanged()
		{
			if (MaxExternalLimitChanged != null) MaxExternalLimitChanged(this, EventArgs.Empty);
		}
		protected virtual void OnMaxCurrentLimitChanged()
		{
			if (MaxCurrentLimitChanged != null) MaxCurrentLimitChanged(this, EventArgs.Empty);
		}
		protected virtual void OnPulseArcModeChanged()
		{
			if (PulseArcModeChanged != null) PulseArcModeChanged(this, EventArgs.Empty);
		}
		protected virtual void OnPulseMasterSlaveModeChanged()
		{
			if (PulseMasterSlaveModeChanged != null) PulseMasterSlaveModeChanged(this, EventArgs.Empty);
		}
		protected virtual void OnPulseMemoryModeChanged()
		{
			if (PulseMemoryModeChanged != null) PulseMemoryModeChanged(this, EventArgs.Empty);
		}
		protected virtual void OnRegulationModeChanged()
		{
			if (RegulationModeChanged != null) RegulationModeChanged(this, EventArgs.Empty);
		}
		// Change-only setter: writing the current value raises no PulseArcModeChanged event.
		public virtual ushort PulseArcMode
		{
			get { return pulseArcMode; }
			protected set
			{
				if (pulseArcMode != value)
				{
					pulseArcMode = value;
					OnPulseArcModeChanged();
				}
			}
		}

		// Change-only setter: a repeated value is not announced.
		public virtual ushort PulseMasterSlaveMode
		{
			get { return pulseMasterSlaveMode; }
			protected set
			{
				if (pulseMasterSlaveMode != value)
				{
					pulseMasterSlaveMode = value;
					OnPulseMasterSlaveModeChanged();
				}
			}
		}

		// Change-only setter, so a listener sees one event per actual change.
		public virtual ushort PulseMemoryMode
		{
			get { return pulseMemoryMode; }
			protected set
			{
				if (pulseMemoryMode != value)
				{
					pulseMemoryMode = value;
					OnPulseMemoryModeChanged();
				}
			}
		}

		// Raises RegulationModeChanged only on a real change. State0RegulationMode raises this
		// same event, so a handler cannot tell which of the two changed and must read both.
		public virtual byte RegulationMode
		{
			get { return regulationMode; }
			protected set
			{
				if (regulationMode != value)
				{
					regulationMode = value;
					OnRegulationModeChanged();
				}
			}
		}
		// Shares RegulationModeChanged with RegulationMode rather than having its own event.
		public virtual byte State0RegulationMode
		{
			get { return state0RegulationMode; }
			protected set
			{
				if (state0RegulationMode != value)
				{
					state0RegulationMode = value;
					OnRegulationModeChanged();
				}
			}
		}

		private byte regulationMode;
		private byte state0RegulationMode;

		// Runs before the link closes and can veto it. The prompt appears only if the output query
		// returns 0 and reports RF on; `&` evaluates both operands, which are plain booleans here.
		protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool outputOn = false;

			if ((GetOutputIsOn(ref outputOn) == 0) & outputOn)
			{
				System.Windows.Forms.DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?",
					VFP.Forms.MessageButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.None);
				// Yes calls Off() and then continues the disconnect. No continues without turning
				// RF off.
				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					Off();
				}
				else if (result == System.Windows.Forms.DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			base.Comm_Disconnecting(sender, e);
		}

		private ushort pulseArcMode;
		private ushort pulseMasterSlaveMode;
		private ushort pulseMemoryMode;

		// Defaults used until GetBoundValues replaces them with nonzero values read from the unit.
		private uint maxFrequency = 63000000;
		private uint minFrequency = 57000000;
	}
}
