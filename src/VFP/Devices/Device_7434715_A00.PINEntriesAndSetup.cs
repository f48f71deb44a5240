/*
 * Describes one device type's option PIN, holds the fixed code tables the rest of the device class
 * uses, and turns the PIN read from the unit into feature flags. SetupDeviceInfo reads the main
 * PIN and then the extended PIN, joins them with a dash, and only then calls GetEnabledFeatures.
 * GetEnabledFeatures clears Features and sets flags from single characters at fixed positions, and
 * those positions line up with the order of PINEntries. GetBoundValues replaces the frequency
 * bounds only with readings that are nonzero and came back with a zero return code.
 * SetupDeviceFeatures runs the base setup before its own setup steps. The remaining fields map
 * codes or bit masks to display text, and several of them start empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.EasyButton;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
namespace VFP.Devices
{
    partial class Device_7434715_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Each entry describes one character position of the main PIN, and list order is that
        // position: index 2 is "Tuning Algorithm", 14 is "Pulsing", 19 is "Arc Management" and 26
        // is "FastDAQ", which are the same indexes GetEnabledFeatures reads. Each dictionary maps
        // an allowed character to its text. For example, a PIN with '2' at index 14 shows "Dual
        // Pulsing" here and turns on both Pulsing and DualPulsing. The boolean argument is true
        // only for Fast Ignition, Statistics, FastDAQ and Hidden Faults. Moving or inserting an
        // entry shifts every later index out of line with GetEnabledFeatures.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false,
                new Dictionary<char, string>()
                {
                    {'4', "5000 W"},
                    {'B', "15000 W"},
                    {'Z', "EEPROM Selectable"}
                }),
            new PINEntry("Output Frequency", false,
                new Dictionary<char, string>()
                {
                    {'8', "Fixed"},
                    {'9', "Variable"}
                }),
            new PINEntry("Tuning Algorithm", false,
                new Dictionary<char, string>()
                {
                    {'0', "No Tuning"},
                    {'3', "Tuning Algorithm #3"},
                    {'6', "Tuning Algorithm #6" },
                    {'8', "Tuning Algorithm #8" }
                }),
            new PINEntry("Integrated Serial Ports", false,
                new Dictionary<char, string>()
                {
                    {'1', "1 Port, AEBus"},
                    {'2', "2 Ports, AEBus"},
                    {'3', "2 Ports, AEBus (μUSB)"}
                }),
            new PINEntry("Integrated Ethernet Ports", false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                    {'1', "10/100 BaseT Port"}
                }),
            new PINEntry("Expansion I/O Port 1", false,
                new Dictionary<char, string>()
                {
                    {'0', "None" },
                    {'2', "DeviceNet (Dnet Control)" },
                    {'3', "Profibus" },
                    {'6', "DeviceNet (Host Control)" },
                    {'9', "EtherCAT COE" }
                }),
            new PINEntry("Expansion I/O Port 2", false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }),
            new PINEntry("Front Panel Option", false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                    {'1', "LED Front Panel"},
                    {'3', "Passive Front Panel"}
                }),
            new PINEntry("Analog User Card", false,
                new Dictionary<char, string>()
                {
                    {'2', "25PIN APEX Std."},
                    {'3', "25PIN RFG" },
                    {'8', "25PIN NV3" },
                    {'9', "25PIN APEX G Option"},
                    {'C', "15PIN DeviceNet Digital" },
                    {'D', "25PIN DeviceNet Digital" },
                    {'G', "25PIN APEX 2X Ext" },
                    {'L', "CYDENOR APEX w/ Diff PSync" },
                    {'M', "ZENTETOR w/ Dual PSync" }
                }),
            new PINEntry("Measurement System", false,
                new Dictionary<char, string>()
                {
                    { '2', "4X Digital" },
                    { '3', "Simulation Mode" }
                }),
            new PINEntry("Logic Board", false,
                new Dictionary<char, string>()
                {
                    { '1', "Standard" },
		    { '2', "Paramount HF"},
		    { '3', "Paramount With Fan PWM"}
                }),
            new PINEntry("CPU Module", false,
                new Dictionary<char, string>()
                {
                    { '2', "ColdFire MCF5474" }
                }),
            new PINEntry("DC Inverter (ISOTOP)", false,
                new Dictionary<char, string>()
                {
                    { '1', "One Inverter" }
                }),
            new PINEntry("Output Circulator", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" }
                }),
            new PINEntry("Pulsing", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" },
                    {'1', "Enabled" },
                    {'2', "Dual Pulsing" }
                }),
            new PINEntry("CEX", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" },
                    {'1', "Standard CEX Mode" }
                }),
            new PINEntry("Default Control Mode", false,
                new Dictionary<char, string>()
                {
                    {'2', "Host Control" },
                    {'4', "Analog Control" }
                }),
            new PINEntry("Default Regulation Mode", false,
                new Dictionary<char, string>()
                {
                    {'6', "Forward" },
                    {'7', "Delivered" },
                    {'8', "External" },
                    {'9', "VA Limit" }
                }),
            new PINEntry("F47 Recovery Mode", false,
                new Dictionary<char, string>()
                {
                    {'0', "Don't Recover" },
                    {'1', "Recover After F47 Event" }
                }),
            new PINEntry("Arc Management", false,
                new Dictionary<char, string>()
                {
                    {'0', "None" },
                    {'1', "Enabled" },
                    {'2', "Custom Arc Management" }
                }),
            new PINEntry("HALO Mode", false,
                new Dictionary<char, string>()
                {
                    {'0', "Non-HALO" },
                    {'1', "HALO Serial Mode"}
                }),
            new PINEntry("Special I/O Port 1", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" }
                }),
            new PINEntry("Match Interface", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" },
                    {'1', "Enabled" },
                    {'2', "Enabled (Auto-Data)"}
                }),
            new PINEntry("IMD Filter", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" },
                    {'1', "Enabled" }
                }),
            new PINEntry("Fast Ignition", true,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" },
                    {'1', "Enabled" }
                }),
            new PINEntry("Statistics", true,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" },
                    {'1', "Enabled" }
                }),
            new PINEntry("FastDAQ", true,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" },
                    {'1', "Enabled" }
                }),
            new PINEntry("Hidden Faults", true,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" },
                    {'1', "Enabled"}
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "None" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "None" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "None" }
                }),
        };
        // Holds 31 entries, each offering only '0' as "Disabled". That count matches the 31 '0'
        // characters SetupDeviceInfo appends after the dash when the extended PIN can't be read,
        // so the fallback value lists as all disabled.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled" }
                })
        };

        // These defaults stay in force until GetBoundValues reads a nonzero value that came back
        // with a zero return code. MaxFrequency is virtual, so a derived device can override it.
        // MinFrequency is not virtual.
        public virtual uint MaxFrequency { get; set; } = 2200000;
        public uint MinFrequency { get; set; } = 1800000;
        ushort maxPower = 5000;

        // These description tables start empty and are keyed by the numeric codes they describe.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // The keys 6 to 9 carry the same labels as the characters '6' to '9' of the "Default
        // Regulation Mode" PIN entry, so the PIN table and this table agree on mode names.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 6, "Forward"},
            { 7, "Delivered"},
            { 8, "External" },
            { 9, "VA Limit"}
        };
        // IgnitionModes, both latch tables and LogicRegisters start empty. Only LEDLatchEntries is
        // filled here.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Keys 0 through 7 each name one LED latch item. There are no gaps, and key 7 is the last.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            { 0, "Fault"},
            { 1, "Overtemp"},
            { 2, "Power Limit"},
            { 3, "Interlock"},
            { 4, "RF On Status"},
            { 5, "AC On"},
            { 6, "Interlock Auto"},
            { 7, "RF ON Auto"}
        };

        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        // Each mask has exactly one bit set, running 0x0001 through 0x1000 (bits 0 to 12), so no
        // two names share a bit. A word such as 0x0009 would carry both LOW_12V and INTLK_OPEN.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_12V"),
            new Tuple<ushort, string>(0x0002, "F47_EVENT"),
            new Tuple<ushort, string>(0x0004, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(0x0008, "INTLK_OPEN"),
            new Tuple<ushort, string>(0x0010, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(0x0020, "BOOST_OVER_V"),
            new Tuple<ushort, string>(0x0040, "BOOST_UNDER_V"),
            new Tuple<ushort, string>(0x0080, "FLUX_HIGH"),
            new Tuple<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(0x0200, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(0x0400, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0800, "AC_BAD"),
            new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT")
        };
        // Only three bits are named here. Bit 1 (0x0002) has no name in this table.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };
        // Bits 0 to 2 are named, and nothing above 0x0004 has a name. LOW_10V and
        // GENERAL_DATA_LINK_BAD use the same masks as in buckFPGAFaults.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
        };
        // The named masks start at 0x0008. Bits 0 to 2 and bit 8 (0x0100) have no name, so a flag
        // word holding only those bits matches nothing here.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>(0x0200, "RF Control Comm Active")
        };

        // These lists start empty. SmithChartPlots is virtual, so a derived device can supply its
        // own list.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // Trigger codes run without gaps from 0x0000 ("Manual") to 0x0005 ("Setpoint Change").
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string> {
            {0x0000, "Manual"},
            {0x0001, "RF ON"},
            {0x0002, "RF State 1 Pulsing"},
            {0x0003, "RF State 0 Pulsing"},
            {0x0004, "Frequency Change"},
            {0x0005, "Setpoint Change"},
        };
        // Codes 0x00 to 0x04 run in ascending order, each paired with its label.
        List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(0x00, "10 mS"),
            new Tuple<byte, string>(0x01, "100 mS"),
            new Tuple<byte, string>(0x02, "200 mS"),
            new Tuple<byte, string>(0x03, "500 mS"),
            new Tuple<byte, string>(0x04, "1000 mS"),
        };
        // The pair order is reversed from timeBases: the name comes first and the code second.
        // Codes are not contiguous, because 0x03, 0x04, 0x08 to 0x0A, 0x10, 0x11, 0x13, 0x16 to
        // 0x18 and 0x1B have no entry. The list holds 24 events, and finding one by code means
        // searching it.
        List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>()
        {
            new Tuple<string, byte>("Tuning Status", 0x00),
            new Tuple<string, byte>("Setpoint Ramping", 0x01),
            new Tuple<string, byte>("Recipe Active", 0x02),
            new Tuple<string, byte>("RF Output On", 0x05),
            new Tuple<string, byte>("RF Output Requested", 0x06),
            new Tuple<string, byte>("Setpoint Tolerance", 0x07),
            new Tuple<string, byte>("Coldplate Overtemp", 0x0B),
            new Tuple<string, byte>("Frequency Mode", 0x0C),
            new Tuple<string, byte>("Pulsing Enabled", 0x0D),
            new Tuple<string, byte>("Arc Enabled", 0x0E),
            new Tuple<string, byte>("Interlock", 0x0F),
            new Tuple<string, byte>("High AC Line", 0x12),
            new Tuple<string, byte>("Low AC Line", 0x14),
            new Tuple<string, byte>("Protection Limit", 0x15),
            new Tuple<string, byte>("Inverter Not Ready", 0x19),
            new Tuple<string, byte>("Fieldbus Error", 0x1A),
            new Tuple<string, byte>("CEX Enabled", 0x1C),
            new Tuple<string, byte>("Fault Present", 0x1D),
            new Tuple<string, byte>("Warning Present", 0x1E),
            new Tuple<string, byte>("CEX Lock", 0x1F),
            new Tuple<string, byte>("AC On", 0x20),
            new Tuple<string, byte>("Error", 0x21),
            new Tuple<string, byte>("Process Status", 0x22),
            new Tuple<string, byte>("Polled Log Timer", 0x23)
        };

        // C# runs instance field initializers before the base constructor call, so every table
        // above is already built while the AEDevice constructor runs.
        public Device_7434715_A00(AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams) { }

        protected override void SetupDeviceInfo()
        {
            // The main PIN is fetched first so the extended part can be appended after it.
            GetPINNumber(ref pin);
            string extendedPIN = "";
            // The overload taking 1 asks for the extended PIN, and a return of 0 is treated as
            // success.
            if (GetPINNumber(1, ref extendedPIN) == 0)
            {
                // The main PIN characters stay at the front, so the fixed indexes used in
                // GetEnabledFeatures still point into the main PIN rather than the extended part.
                PIN += "-" + extendedPIN;
            }
            else
            {
                // When the extended PIN can't be read, this produces "-" followed by 31 '0'
                // characters, 32 characters in all. That is one '0' for each of the 31 extended
                // entries.
                PIN += "-".PadRight(32, '0');
            }

            // This must come after the PIN is assembled, because GetEnabledFeatures reads PIN
            // characters directly.
            GetEnabledFeatures();
        }

        protected override void SetupDeviceFeatures()
        {
            // The base setup runs first, and the configuration, monitor, FastDAQ, Smith chart and
            // logging steps follow in that order.
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        protected override void GetBoundValues()
        {
            ushort value = 0;
            GetUserPowerLimit(ref value);

            GetUserReflectedLimit(ref value);

            GetMaxExternalFeedbackValue(ref value);

            uint frequency = 0;
            // Both conditions must hold before the bound is replaced. A failed call or a reading
            // of 0 keeps the current MinFrequency, which is 1800000 if nothing has changed it.
            if (GetMinFrequency(ref frequency) == 0 && frequency != 0)
                MinFrequency = frequency;
            // The same local is reused from the minimum read, and the same test applies. A reading
            // of 0 with a zero return code leaves MaxFrequency at its previous value, such as
            // 2200000.
            if (GetMaxFrequency(ref frequency) == 0 && frequency != 0)
                MaxFrequency = frequency;
        }

        protected override void GetEnabledFeatures()
        {
            // The lines below only ever set flags to true. Without this reset, a flag set from an
            // earlier PIN would stay on after the PIN changed.
            Features.Reset();

            // Any character other than '0' turns on Tuning. '3', '6' and '8' also select one
            // algorithm flag, so '3' sets both Tuning and TuningAlgorithm3.
            if (PIN[2] != '0') { Features.Tuning = true; }
            if (PIN[2] == '3') { Features.TuningAlgorithm3 = true; }
            else if (PIN[2] == '6') { Features.TuningAlgorithm6 = true; }
            else if (PIN[2] == '8') { Features.TuningAlgorithm8 = true; }
            // Only '3' ("2 Ports, AEBus (μUSB)") at the serial-port position sets MicroUSB.
            if (PIN[3] == '3') { Features.MicroUSB = true; }
            // At the Expansion I/O Port 1 position, '2' sets DeviceNet and '9' sets EtherCAT. '6',
            // which the table labels "DeviceNet (Host Control)", sets neither flag.
            if (PIN[5] == '2') { Features.DeviceNet = true; }
            else if (PIN[5] == '9') { Features.EtherCAT = true; }
            if (PIN[2] == '3') { Features.TuningAlgorithm3 = true; }
            if (PIN[2] == '6') { Features.TuningAlgorithm6 = true; }
            if (PIN[2] == '8') { Features.TuningAlgorithm8 = true; }
            // Only '1' ("LED Front Panel") sets LED. '3' ("Passive Front Panel") does not.
            if (PIN[7] == '1') { Features.LED = true; }
            // Any character other than '0' turns on Pulsing, and '2' also sets DualPulsing. So '1'
            // gives Pulsing alone, and '2' gives both.
            if (PIN[14] != '0') { Features.Pulsing = true; }
            if (PIN[14] == '2') { Features.DualPulsing = true; }
            // CEX turns on for any character other than '0', including one not listed in its PIN
            // entry.
            if (PIN[15] != '0') { Features.CEX = true; }
            // '1' sets ArcManagement alone. '2' sets both ArcManagement and CustomArcManagement.
            if (PIN[19] != '0')
            {
                Features.ArcManagement = true;
                if (PIN[19] == '2') { Features.CustomArcManagement = true; }
            }
            // HALO turns on only for '1'.
            if (PIN[20] == '1') { Features.HALO = true; }
            // Index 22 is the "Match Interface" position. Only '2' ("Enabled (Auto-Data)") sets
            // SyncTech, and '1' sets no flag here.
            if (PIN[22] == '2') { Features.SyncTech = true; }
            // Index 23 is the "IMD Filter" position, and only '1' sets IMD.
            if (PIN[23] == '1') { Features.IMD = true; }
            // Indexes 24 to 26 (Fast Ignition, Statistics, FastDAQ) each turn on only for '1'. The
            // Hidden Faults position, index 27, is not read.
            if (PIN[24] == '1') { Features.FastIgnition = true; }
            if (PIN[25] == '1') { Features.Statistics = true; }
            if (PIN[26] == '1') { Features.FastDAQ = true; }
            // This flag does not come from the PIN. It comes from the return code of
            // SetFaultState(1, 1): 99 leaves it off, and any other code, 0 included, turns it on.
            // The call is made every time features are re-read.
            if (SetFaultState(1, 1) != 99) { Features.UnlockedFaultSettings = true; }
        }
    }
}
