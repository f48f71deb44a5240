/*
 * Holds the lookup tables and start-up hooks for Device_7434766_A00. The tables cover PIN
 * decoding, modes, triggers, time bases and logging events, plus default power and frequency
 * bounds, and all of them are built by property initializers when an instance is created. After
 * connection, SetupDeviceInfo reads the main and extended PIN and joins them with a dash before
 * GetEnabledFeatures runs. SetupDeviceFeatures runs the base setup, then the device-specific
 * variable, chart and logging setup. GetBoundValues asks the device for its frequency limits and
 * replaces the default MinFrequency and MaxFrequency only when a query succeeds with a nonzero
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434766_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing,
        ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort,
        IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing,
        IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl,
        IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC,
        IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState,
        IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor,
        IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM,
        IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton

    {
        // Decoding table for the main PIN. Each PINEntry pairs a label, a boolean flag and a
        // dictionary from a single character code to its description. Codes are sparse rather than
        // sequential (Output Power uses 2, 6, 7, 8, 9, C and D), so a description must be looked
        // up by key, not by position. The Default Regulation Mode codes '6' to '9' carry the same
        // labels as the numeric keys 6 to 9 of RegulationModes.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>
            {
                {'2', "3000 W"},
                {'6', "1500 W"},
                {'7', "2000 W"},
                {'8', "6000 W"},
                {'9', "1000 W"},
                {'C', "1250 W"},
                {'D', "5500 W"}
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>
            {
                {'0', "13.56 MHz Fixed"},
                {'2', "13.56 MH +/- 5%"},
                {'8', "Fixed"},
                {'9', "Variable"}
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
            {
                {'0', "No Tuning"},
                {'3', "Tuning Algorithm #3"},
                {'6', "Tuning Algorithm #6"},
                {'8', "Tuning Algorithm #8"}
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
            {
                {'1', "1 Port, AEBus"},
                {'2', "2 Ports, AEBus"},
                {'3', "2 Ports, AEBus (\x03BC\x0055\x0053\x0042)"}
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
            {
                {'0', "None"},
                {'1', "10/100 BaseT Port"}
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
            {
                {'0', "None"},
                {'2', "DeviceNet (Dnet Control)"},
                {'3', "Profibus"},
                {'6', "DeviceNet (Host Control)"},
                {'9', "EtherCAT COE"}
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>
            {
                {'0', "None"},
                {'1', "LED Front Panel"}
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>
            {
                {'2', "25PIN APEX Std."},
                {'3', "25PIN RFG"},
                {'8', "25PIN NV3"},
                {'9', "25PIN APEX G Option"},
                {'G', "APEX 2X Ext Option"},
                {'M', "ZENTETOR w/ Dual PSync"}
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>
            {
                {'2', "4X Digital"},
                {'3', "Simulation Mode"}
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>{{'2', "Paramount HF"}}),
            new PINEntry("CPU Module", false, new Dictionary<char, string>{{'2', "ColdFire MCF5474"}}),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
            {
                {'1', "1 Inverter"},
                {'2', "2 Inverters"}
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>{{'0', "None"}}),
            new PINEntry("Pulsing", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"},
                {'2', "Dual Pulsing"}
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Standard CEX Mode"}
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>
            {
                {'2', "Host Control"},
                {'4', "Analog Control"}
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
            {
                {'6', "Forward"},
                {'7', "Delivered"},
                {'8', "External"},
                {'9', "VA Limit"}
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
            {
                {'0', "Don't Recover"},
                {'1', "Recover After F47 Event"}
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>
            {
                {'0', "None"},
                {'1', "Enabled"},
                {'2', "Custom Arc Management"}
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>
            {
                {'0', "Non-HALO"},
                {'1', "HALO Serial Mode"}
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>{{'0', "None"}}),
            new PINEntry("Match Interface", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"},
                {'2', "Enabled (Auto-Data)"}
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Statistics", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Fast DAQ", true, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>
            {
                {'0', "Hidden"},
                {'1', "Visible"}
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Pulse Modulation", true, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'2', "Type 2"}
            })
        };

        // Decoding table for the extended PIN, with 31 entries: one flagged Reserved entry, the RF
        // Bias DAC Selection choice, then 29 Reserved entries that only know code '0'. The count
        // matches the 31 zeros that SetupDeviceInfo appends after the dash when the extended PIN
        // cannot be read.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Reserved", true, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("RF Bias DAC Selection", false, new Dictionary<char, string>
            {
                {'0', "LTC2601"},
                {'1', "LTC2642"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}}),
            new PINEntry("Reserved", false, new Dictionary<char, string>{{'0', "Disabled"}})
        };

        // Default maximum power of 3000, the same figure as the '2' Output Power code in
        // PINEntries; being a ushort, it cannot exceed 65535.
        private ushort maxPower = 3000;
        // Default upper bound in hertz, equal to 13.56 MHz plus 5% (13.56 + 0.678 = 14.238), the
        // band named by the '2' Output Frequency code. It is virtual, unlike MinFrequency, so a
        // derived device can override it, and GetBoundValues replaces it when the device reports a
        // nonzero maximum.
        public virtual uint MaxFrequency { get; set; } = 14238000; // 14.238 MHz
        // Default lower bound, 13.56 MHz minus 5% (13.56 − 0.678 = 12.882). It is kept unless
        // GetBoundValues gets a successful, nonzero minimum from the device.
        public uint MinFrequency { get; set; } = 12882000; // 12.882 MHz

        // Fault code to text map, created empty rather than null so it can be enumerated or
        // searched before any descriptions are added.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        // Warning code to text map, also keyed by ushort and also created empty instead of null.
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        // Statistics descriptions keyed by a byte, so there can be at most 256 distinct keys; it
        // starts empty.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Created empty, unlike RegulationModes, even though PINEntries lists Host Control ('2')
        // and Analog Control ('4') as default control modes.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Keyed by the same numbers that the Default Regulation Mode PIN entry uses as characters.
        // PIN code '7' and key 7 here both name Delivered.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            {6, "Forward"},
            {7, "Delivered"},
            {8, "External"},
            {9, "VA Limit"}
        };

        // Created empty with ushort keys, so nothing is listed until entries are added.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        // Search modes keyed 0 to 4 with no gaps, where 0 is the Disabled choice.
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>
        {
            {0, "Disabled"},
            {1, "Standard"},
            {2, "Wide"},
            {3, "Narrow"},
            {4, "Reversing"}
        };

        // Logic blocks keyed by their 32-bit address. The key must be uint because 0xF0000000 is
        // above int.MaxValue. The entries are not in address order (0x60140000 comes before
        // 0x600C0000), so any code that needs sorted addresses has to sort them itself.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>
        {
            {0x60020000, "Motherboard FPGA (BCLK)"},
            {0x60040000, "Motherboard FPGA (ADC)"},
            {0x60080000, "Motherboard FPGA (RFCLK)"},
            {0x60140000, "Motherboard FPGA (DDS)"},
            {0x600C0000, "User Card PLD"},
            {0xF0000000, "CPU Module FPGA"}
        };

        // Input latch labels keyed by int, created empty.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Output latch labels, created empty. Of the three latch tables, only LEDLatchEntries gets
        // entries at construction.
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // LED latch labels for keys 0 through 7, with one entry per key and no gaps.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
        {
            {0, "Fault"},
            {1, "Overtemp"},
            {2, "Power Limit"},
            {3, "Interlock"},
            {4, "RF On Status"},
            {5, "AC On"},
            {6, "CVR Interlock 1"},
            {7, "CVR Interlock 2"}
        };

        // Logging entries, created empty rather than null. SetupDeviceFeatures calls
        // SetupLoggingEntries as its last step.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        // Virtual, so a derived device can supply its own plot list; created empty.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        // Monitor variables, created empty so the list can be enumerated before
        // SetupMonitorVariables runs.
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Fast DAQ variables, created empty so the list can be enumerated before
        // SetupFastDAQVariables runs.
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        // Fast DAQ triggers keyed 0 to 5. The threshold triggers below use 6 and 7, so the two
        // maps never share a key and could be merged without a collision.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            {0, "Manual"},
            {1, "RF ON"},
            {2, "RF State 1 Pulsing"},
            {3, "RF State 0 Pulsing"},
            {4, "Frequency Change"},
            {5, "Setpoint Change"}
        };

        // Threshold-based triggers, whose keys continue from where FastDAQTriggers stops.
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            {6, "Reflected Power"},
            {7, "Forward Power"}
        };

        #region Time Base Support

        // Listed from the shortest to the longest period, while the byte codes run 0, 5, 6, 1, 2,
        // 3, 4. A code is therefore not an index into this list, and a selection must match on
        // Item1. For example, code 1 means 100 mS but sits at position 3.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(5, "20 mS"),
            new Tuple<byte, string>(6, "50 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // The same code-to-text pairs as TimeBases minus code 0 (10 mS), so the shortest customer
        // period is 20 mS and a given code means the same period in both lists.
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(5, "20 mS"),
            new Tuple<byte, string>(6, "50 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        #endregion

        #region Logging Events

        // Pairs put the event name first and the byte code second, the reverse of the TimeBases
        // order. The codes have gaps (3, 4 and 8 to 10 are absent, among others), so the byte is
        // an identifier, not a list index.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>
        {
			// Regardless of product, this is the only universal, relevant list of events I can determine at this
			// time 
			new Tuple<string, byte>("Tuning Status", 0),
			new Tuple<string, byte>("Setpoint Ramping", 1),
			new Tuple<string, byte>("Recipe Active", 2),
			new Tuple<string, byte>("RF Output On", 5),
			new Tuple<string, byte>("RF Output Requested", 6),
			new Tuple<string, byte>("Setpoint Tolerance", 7),
			new Tuple<string, byte>("Coldplate Overtemp", 11),
			new Tuple<string, byte>("Frequency Mode", 12),
			new Tuple<string, byte>("Pulsing Enabled", 13),
			new Tuple<string, byte>("Arc Enabled", 14),
			new Tuple<string, byte>("Interlock", 15),
			new Tuple<string, byte>("High AC Line", 18),
			new Tuple<string, byte>("Low AC Line", 20),
			new Tuple<string, byte>("Protection Limit", 21),
			new Tuple<string, byte>("Inverter Not Ready", 25),
			new Tuple<string, byte>("Fieldbus Error", 26),
			new Tuple<string, byte>("CEX Enabled", 28),
			new Tuple<string, byte>("Fault Present", 29),
			new Tuple<string, byte>("Warning Present", 30),
			new Tuple<string, byte>("CEX Lock", 31),
			new Tuple<string, byte>("AC On", 32),
			new Tuple<string, byte>("Error", 33),
			new Tuple<string, byte>("Process Status", 34),
			new Tuple<string, byte>("Polled Log Timer", 35)
        };

        #endregion

        // Passes the connection objects straight to AEDevice and adds nothing of its own. All the
        // tables above are built by property initializers before this body runs.
        public Device_7434766_A00(AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        // Builds the full PIN string from the main and extended PIN, then calls GetEnabledFeatures
        // once the string is complete.
        protected override void SetupDeviceInfo()
        {
            // Reads the main PIN into pin, which PIN then extends below.
            GetPINNumber(ref pin);

            string extendedPIN = "";
            // A return of 0 is treated as success; any other value takes the fallback branch.
            if (GetPINNumber(1, ref extendedPIN) == 0)
            {
                // The result is the main PIN, a dash, then the extended digits read from the
                // device.
                PIN += "-" + extendedPIN;
            }
            else
            {
                // Calling PadRight(32, '0') on "-" yields a dash followed by 31 zeros, 32
                // characters in all. The PIN keeps the same dash-separated shape as after a
                // successful read, and each of the 31 ExtendedPINEntries has a '0' code.
                PIN += "-".PadRight(32, '0');
            }

            // Called only after PIN has both parts, so anything it derives from PIN sees the
            // complete string, including the fallback zeros.
            GetEnabledFeatures();
        }

        /// <summary>
        /// Set up device variables and data from the newly connected device
        /// </summary>
        protected override void SetupDeviceFeatures()
        {
            // Runs the base setup first, so whatever AEDevice prepares is in place before the
            // device-specific steps below.
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        #region Input Bounds

        // Refreshes the device's input limits. The frequency bounds are replaced only on a
        // successful, nonzero answer, so the defaults survive a failed query.
        protected override void GetBoundValues()
        {
            // One scratch value is shared by the three ushort queries below, and each call
            // receives it by ref.
            ushort tmpUShort = 0;
            GetUserPowerLimit(ref tmpUShort);
            GetUserReflectedLimit(ref tmpUShort);
            GetMaxExternalFeedbackValue(ref tmpUShort);

            // Starts at 0, so a query that reports success but leaves the value at 0 fails the
            // nonzero test.
            uint tmpUInt = 0;
            // If the device returns status 0 with 13000000, MinFrequency becomes 13000000. A
            // nonzero status or a reported 0 leaves the 12882000 default, or any earlier value, in
            // place.
            if (GetMinFrequency(ref tmpUInt) == 0 && tmpUInt != 0) MinFrequency = tmpUInt;
            // Same rule for the upper bound. The two bounds are updated independently, so one can
            // change while the other keeps its previous value.
            if (GetMaxFrequency(ref tmpUInt) == 0 && tmpUInt != 0) MaxFrequency = tmpUInt;
        }

        #endregion
    }
}
