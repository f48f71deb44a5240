/*
 * Holds the fixed lookup tables and startup steps for one generator model: option tables that turn
 * characters of the unit's PIN into readable option names, numeric code tables for modes, latches,
 * faults, triggers and logging events, and default frequency bounds. The constructor only hands
 * the communication objects to the base class. The three overrides supply this model's startup
 * steps. SetupDeviceInfo reads the PIN, then the extended PIN, then the enabled features.
 * SetupDeviceFeatures runs the base step before building configuration, monitor, FastDAQ, Smith
 * chart and logging lists. GetBoundValues reads limits and keeps the default frequency bounds when
 * a read fails or returns zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Communication;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Forms.AutoRun;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Main.Input;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Main;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.CEX;

namespace VFP.Devices
{
    internal partial class Device_7434743_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, IPSyncInMultiplier, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Each of the 31 entries pairs a caption with a dictionary from a single PIN character to
        // its meaning; a character missing from an entry's dictionary has no label in this table.
        // Entries 25 to 28 are the only ones built with true as the second argument.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>() {{ '4', "5000 W" }, { 'B', "15000 W" }, { 'Z', "EEPROM Selectable" } }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>() { { '8', "Fixed" }, { '9', "Variable" } }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>() { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" }, { '8', "Tuning Algorithm #8" } }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>() { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" }, { '3', "2 Ports, AEBus (μUSB)" } }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "10/100 BaseT Port" } }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>() { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '9', "EtherCAT COE" } }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "LED Front Panel" }, { '3', "Passive Front Panel" } }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>() { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN APEX G Option" }, { 'C', "15PIN DeviceNet Digital" }, { 'D', "25PIN DeviceNet Digital" }, { 'G', "25PIN APEX 2X Ext" }, { 'L', "CYDENOR APEX w/ Diff PSync" }, { 'M', "ZENTETOR w/ Dual PSync" } }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>() {{ '2', "4X Digital" }, { '3', "Simulation Mode" } }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>() {{ '1', "Standard" }, { '2', "Paramount HF" }, { '3', "Paramount With Fan PWM"} }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>() { { '2', "ColdFire MCF5474" } }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>() { { '1', "One Inverter" } }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Dual Pulsing" } }),
            new PINEntry("CEX", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>() { {'2',"Host Control"}, {'4',"Analog Control"} }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char,string>() {{'6',"Forward"}, {'7',"Delivered"}, {'8',"External"}, {'9',"VA Limit"}}),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>() { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>() {{'0',"None"}, {'1',"Enabled"}, {'2',"Custom Arc Management"}}),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>() { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Enabled (Auto-Data)" } }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            // Rev. B Only
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Statistics", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("FastDAQ", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() {{ '0', "None" } })
        };

        // Holds 34 entries, all captioned Reserved with only '0' mapped, except the third, which
        // is the only one here built with true and the only one whose dictionary also maps '1'.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("PSYNC-IN Multipler", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() {{ '0', "Disabled" } })
        };

        // Starts at 5000, the same figure the Output Power PIN entry gives for option '4'. Being
        // private, it can be read or changed only by members of this class.
        private ushort maxPower = 5000;
        // More than one device type implements 7434743-A00, so base frequencies need to be overridable
        public virtual uint MaxFrequency { get; set; } = 2200;
        // Unlike MaxFrequency this bound is not virtual, so a derived device can change it only by
        // assignment. With both defaults the span is 1800 to 2200, a width of 400, until
        // GetBoundValues replaces either end.
        public uint MinFrequency { get; set; } = 1800;

        // Starts empty and nothing in this file adds to it. A lookup through the Dictionary
        // indexer before it is filled throws KeyNotFoundException, while TryGetValue returns
        // false.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        // Same rule as faultDescriptions: it starts empty, so lookups fail until entries are
        // added.
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        // Keyed by byte rather than ushort, so any key added must fit in 0 to 255.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Starts empty even though the Default Control Mode PIN entry names options '2' and '4';
        // RegulationModes below, by contrast, comes pre-filled.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Keys 6 to 9 carry the same labels as characters '6' to '9' of the Default Regulation
        // Mode PIN entry, e.g. '7' and key 7 are both Delivered, so editing one table without the
        // other makes them disagree. A duplicate key in a Dictionary collection initializer throws
        // ArgumentException when the object is built.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" }
        };

        // Uses the Map type, not Dictionary, and starts empty.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        // Starts empty; keys are int, unlike the byte and ushort keys of the mode tables.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Eight consecutive keys, 0 to 7, one per label, so a caller can walk them in order as
        // positions 0 through 7.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit" },
            { 3, "Interlock" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "Interlock Auto" },
            { 7, "RF ON Auto" }
        };

        // Seven uint keys, each paired with a label naming the logic block it belongs to. Five
        // labels share the Motherboard FPGA prefix and differ only by the part in brackets.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>()
        {
            { 0x60020000, "Motherboard FPGA (BCLK)" },
            { 0x6003C800, "Motherboard FPGA (ADC)" },
            { 0x6004C800, "Motherboard FPGA (DAC)" },
            { 0x600AC800, "Motherboard FPGA (RFCLK)" },
            { 0x600BC800, "Motherboard FPGA (DDS)" },
            { 0x60040000, "User Card PLD" },
            { 0xF0000000, "CPU Module FPGA" }
        };

        // All 13 values are distinct powers of two from 1 to 4096, so any sum of them splits back
        // into exactly one set of names. For example, 10 = 2 + 8 gives F47_EVENT and INTLK_OPEN.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort,string>(1,"LOW_12V"),
            new Tuple<ushort,string>(2,"F47_EVENT"),
            new Tuple<ushort,string>(4,"LOGIC_PWR_SAVE"),
            new Tuple<ushort,string>(8,"INTLK_OPEN"),
            new Tuple<ushort,string>(16,"BOOST_SCR_OFF"),
            new Tuple<ushort,string>(32,"BOOST_OVER_V"),
            new Tuple<ushort,string>(64,"BOOST_UNDER_V"),
            new Tuple<ushort,string>(128,"FLUX_HIGH"),
            new Tuple<ushort,string>(256,"DAC_CTRL_LINK_BAD"),
            new Tuple<ushort,string>(512,"BOOST_LINK_BAD"),
            new Tuple<ushort,string>(1024,"GEN_DATA_LINK_BAD"),
            new Tuple<ushort,string>(2048,"AC_BAD"),
            new Tuple<ushort,string>(4096,"TRP_SCR_INIT")
        };

        // Only 1, 4 and 8 are named, and 2 is skipped. A value such as 6 = 4 + 2 therefore matches
        // GENERAL_DATA_LINK_BAD and leaves the 2 part without a name.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort,string>(1,"LOW_10V"),
            new Tuple<ushort,string>(4,"GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort,string>(8,"SDOWN_LATCHED")
        };

        // Values 1, 2 and 4 are contiguous, so 7 matches all three names and any value from 0 to 7
        // is fully named.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort,string>(1,"LOW_10V"),
            new Tuple<ushort,string>(2,"SNUBBER_V_HIGH"),
            new Tuple<ushort,string>(4,"GENERAL_DATA_LINK_BAD")
        };

        // Named values start at 8 and skip 256. In a value such as 9 = 8 + 1, only the 8 part,
        // Main Power Save, has a name, and the 1 part has none.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags {get;set;} = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort,string>(8,"Main Power Save"),
            new Tuple<ushort,string>(16,"Buck Power Save"),
            new Tuple<ushort,string>(32,"RF Control Power Save"),
            new Tuple<ushort,string>(64,"Main Comm Active"),
            new Tuple<ushort,string>(128,"Buck Comm Active"),
            new Tuple<ushort,string>(512,"RF Control Comm Active")
        };

        // Codes 0 to 2 in rising order. Because this is a List of tuples, finding a label means
        // searching by Item1, and a duplicate code would not be rejected the way a Dictionary key
        // would.
        public List<Tuple<ushort, string>> TuningDelayModes { get; protected set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort,string>(0,"Post-Ignition"),
            new Tuple<ushort,string>(1,"Pre-Ignition"),
            new Tuple<ushort,string>(2,"Event Driven")
        };

        // Starts empty and is filled later, after construction, by the setup calls in
        // SetupDeviceFeatures.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        // Declared virtual, so a derived device can override the property itself, not just replace
        // its contents.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        // Six trigger codes, 0x00 to 0x05, with no gaps. Manual is code 0, the default value of an
        // unset ushort.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0x00, "Manual" },
            { 0x01, "RF ON" },
            { 0x02, "RF State 1 Pulsing" },
            { 0x03, "RF State 0 Pulsing" },
            { 0x04, "Frequency Change" },
            { 0x05, "Setpoint Change" }
        };

        // Item1 is the byte code and Item2 the label. Codes 0 to 4 rise with the period, from 10
        // mS up to 1000 mS.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            { new Tuple<byte, string>(0x00, "10 mS") },
            { new Tuple<byte, string>(0x01, "100 mS") },
            { new Tuple<byte, string>(0x02, "200 mS") },
            { new Tuple<byte, string>(0x03, "500 mS") },
            { new Tuple<byte, string>(0x04, "1000 mS") }
        };

        // The tuple order is the reverse of timeBases: Item1 is the label and Item2 the byte code,
        // so code reading both lists must not swap them. The 24 codes have gaps, for example 0x03,
        // 0x04, 0x08 to 0x0A and 0x1B are absent.
        private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>()
        {
            { new Tuple<string, byte>("Tuning Status", 0x00) },
            { new Tuple<string, byte>("Setpoint Ramping", 0x01) },
            { new Tuple<string, byte>("Recipe Active", 0x02) },
            { new Tuple<string, byte>("RF Output On", 0x05) },
            { new Tuple<string, byte>("RF Output Requested", 0x06) },
            { new Tuple<string, byte>("Setpoint Tolerance", 0x07) },
            { new Tuple<string, byte>("Coldplate Overtemp", 0x0B) },
            { new Tuple<string, byte>("Frequency Mode", 0x0C) },
            { new Tuple<string, byte>("Pulsing Enabled", 0x0D) },
            { new Tuple<string, byte>("Arc Enabled", 0x0E) },
            { new Tuple<string, byte>("Interlock", 0x0F) },
            { new Tuple<string, byte>("High AC Line", 0x12) },
            { new Tuple<string, byte>("Low AC Line", 0x14) },
            { new Tuple<string, byte>("Protection Limit", 0x15) },
            { new Tuple<string, byte>("Inverter Not Ready", 0x19) },
            { new Tuple<string, byte>("Fieldbus Error", 0x1A) },
            { new Tuple<string, byte>("CEX Enabled", 0x1C) },
            { new Tuple<string, byte>("Fault Present", 0x1D) },
            { new Tuple<string, byte>("Warning Present", 0x1E) },
            { new Tuple<string, byte>("CEX Lock", 0x1F) },
            { new Tuple<string, byte>("AC On", 0x20) },
            { new Tuple<string, byte>("Error", 0x21) },
            { new Tuple<string, byte>("Process Status", 0x22) },
            { new Tuple<string, byte>("Polled Log Timer", 0x23) }
        };

        // Passes both communication objects straight to the base constructor and adds no steps of
        // its own. In C#, field and auto-property initializers run before the base constructor, so
        // every table above is already filled if the base constructor calls an overridden method.
        public Device_7434743_A00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {

        }

        // Reads device identity in a fixed order: the base PIN first, then the extended PIN
        // appended to it, then the enabled features once the PIN string has its suffix.
        protected override void SetupDeviceInfo()
        {
            // This read through the ref argument comes first, so it is finished before anything is
            // appended to PIN below.
            GetPINNumber(ref pin);

            // Starts empty so that the ref argument has a defined value even if the call does not
            // write to it.
            string combined = "";
            // A return value of 0 counts as success. On any other value PIN still gets a suffix:
            // "-".PadRight(32, '0') yields a dash followed by 31 '0' characters, 32 characters in
            // all.
            if (GetPINNumber(1, ref combined) == 0)
                PIN += "-" + combined;
            else
                PIN += "-".PadRight(32, '0');

            // Called only after both PIN reads have finished, whichever branch ran above.
            GetEnabledFeatures();
        }

        // Lets the base class finish its own feature setup, then fills this device's lists in a
        // fixed order of five calls.
        protected override void SetupDeviceFeatures()
        {
            // Runs first, so whatever the base sets up is in place before any of this class's
            // setup calls run.
            base.SetupDeviceFeatures();

            // The configuration step comes before the monitor, FastDAQ, Smith chart and logging
            // steps that follow.
            SetupConfigurationVariables();
            // Runs after the configuration setup and before the FastDAQ setup.
            SetupMonitorVariables();
            // Runs after the monitor setup and before the Smith chart setup.
            SetupFastDAQVariables();
            // SmithChartPlots is virtual, so a derived device can replace the property this call
            // works with.
            SetupSmithChartPlots();
            // The logging setup runs last in this sequence.
            SetupLoggingEntries();
        }

        // Refreshes limit values from the unit, then narrows the frequency span only when a read
        // succeeds with a non-zero result.
        protected override void GetBoundValues()
        {
            // A shared receiver for the next three calls: each call overwrites it, and its value
            // is not read afterwards in this method.
            ushort temp16 = 0;
            // The return code is not checked here, so a failed read does not stop the following
            // reads or the frequency steps.
            GetUserPowerLimit(ref temp16);
            // Reuses temp16 and overwrites whatever the previous call left in it.
            GetUserReflectedLimit(ref temp16);
            // The last use of temp16. The value it receives is not read in this method.
            GetMaxExternalFeedbackValue(ref temp16);

            // One variable serves both frequency reads, so the second read works on what the first
            // left behind.
            uint temp32 = 0;
            // Both conditions must hold. For example, a return of 0 with temp32 still 0 leaves
            // MinFrequency at 1800, and a return of 0 with 1900 sets it to 1900.
            if(GetMinFrequency(ref temp32) == 0 && temp32 != 0)
            {
                // Changes only the lower bound; MaxFrequency keeps its current value unless the
                // read below succeeds.
                MinFrequency = temp32;
            }
            // temp32 may still hold the minimum from the read above, but the return-code check
            // must pass before that value could be used as the maximum.
            if (GetMaxFrequency(ref temp32) == 0 && temp32 != 0)
            {
                // Because the MaxFrequency property is virtual, a derived device's override
                // handles this assignment in place of the auto-property above.
                MaxFrequency = temp32;
            }
        }

    }
}
