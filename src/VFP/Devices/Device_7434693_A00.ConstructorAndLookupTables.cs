/*
 * Holds the lookup tables and startup steps for one device class: fixed tables turn device codes
 * into display text, and other tables start empty. The codes covered are PIN option characters,
 * regulation and search mode numbers, logic register addresses, LED latch indexes, time base
 * codes, logging event codes and Fast DAQ trigger numbers. The class takes its communication link
 * and parameters in the constructor and declares a long list of capability interfaces.
 * SetupDeviceInfo builds the PIN string from two reads and then reads the enabled features.
 * SetupDeviceFeatures runs the base setup and then five builders, and GetBoundValues replaces the
 * default frequency bounds with values read back from the unit when those reads succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Devices
{
    using AECommLibrary;
    using Communication;
    using Forms.Configuration;
    using Forms.Configuration.AutoStability;
    using Forms.Configuration.ConfigFile;
    using Forms.Configuration.CEX;
    using Forms.Configuration.Frequency;
    using Forms.Configuration.General;
	using Forms.Configuration.Limits;
    using Forms.Configuration.IMD;
    using Forms.Configuration.Network;
    using Forms.Configuration.PIN;
    using Forms.Configuration.Pulsing;
    using Forms.Configuration.Recipe;
    using Forms.Configuration.SerialPort;
    using Forms.Configuration.SyncTech;
    using Forms.Configuration.ReflectedPower;
	using Forms.Configuration.ReflectionCoefficient;
    using Forms.Configuration.SetpointRamping;
    using Forms.Configuration.UserCard;
    using Forms.Configuration.Watchdog;
    using Forms.Configuration.DualPulsing;
    using Forms.Configuration.ArcManagement;
    using Forms.Configuration.RTC;
    using Forms.DataLogging;
    using Forms.EasyButton;
    using Forms.EEPROM;
    using Forms.FastDAQ;
    using Forms.Logging;
    using Forms.Main;
    using Forms.Main.Input;
    using Forms.Main.Info;
    using Forms.Main.Readout;
    using Forms.Monitor;
    using Forms.SmithChart;
    using Forms.Statistics;
    using Forms.AutoRun;
    using Forms.ConfigFileEditor;
    using Forms.ResetStatistics;
    using Forms.SweepLog;
    using Forms.Technical.CEX;
    using Forms.Technical.ControlLoop;
    using Forms.Technical.DCSection;
    using Forms.Technical.DMA;
    using Forms.Technical.Fan;
    using Forms.Technical.LEDPanel;
    using Forms.Technical.Measurement;
    using Forms.Technical.MaskedFaults;
    using Forms.Technical.PerformanceMonitor;
    using Forms.Technical.PIN;
    using Forms.Technical.Pulsing;
    using Forms.Technical.SPIBusADCData;
    using Forms.Technical.Thermistor;
    using Forms.Technical.UserCard;
    using Forms.TuningLog;

    internal partial class Device_7434693_A00 : AEDevice,
        IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning,
        IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, 
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, 
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, 
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC,
        IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration, IArcStatus, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor,
        IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, 
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, 
        ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region Fields

        // Default maximum power of 3000, held in a ushort, so it can range up to 65535. It matches
        // the "3000 W" text of Output Power option '2' in PINEntries. Being private, only code of
        // this class can read or change it.
        private ushort maxPower = 3000;

        #endregion

        #region Constructors

        // In C#, instance field and property initializers run before the base constructor call.
        // Every table in this class is therefore already built when the base constructor runs with
        // the comm link and parameters. The body adds nothing of its own.
        public Device_7434693_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        #endregion

        #region Properties

        //
        // the maximum frequency bound. This is a default value that is replaced by the
        // bound read back from the RFG when available
        //
        public virtual uint MaxFrequency { get; set; } = 14238000;

        //
        // the minimum frequency bound. This is a default value that is replaced by the
        // bound read back from the RFG when available
        //
        public uint MinFrequency { get; set; } = 12882000;

        //
        // the map of fault code constants to values for this device
        //
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        //
        // the map of warning code constants to values for this device
        //
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        // Maps byte statistic codes to text. It starts empty, and because it is protected, only
        // this class or a subclass can fill it.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // One PINEntry per main PIN option, 31 in all. Each entry takes a label, a flag and a map
        // from option character to text. The flag is true for five entries here: Fast Ignition,
        // Fast DAQ, Hidden Faults, Pulse Boost and Pulse Modulation. Keys mix digits and letters
        // such as 'Z', 'G', 'L' and 'M' and skip values, so a character missing from a map has no
        // text. The Default Regulation Mode keys '6' to '9' carry the same text as RegulationModes
        // 0x06 to 0x09.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>(){
                { '2', "3000 W" },
                { '3', "3500 W" },
                { 'Z', "EEPROM Selectable" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>()
                {
                    { '0', "13.56 MHz Fixed" },
                    { '2', "13.56 MH +/- 5%" },
                    { '8', "Fixed" },
                    { '9', "Variable" }
                }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>(){
                { '0', "No Tuning" },
                { '3', "Tuning Algorithm #3" },
                { '6', "Tuning Algorithm #6" },
                { '8', "Tuning Algorithm #8" }
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>(){
                { '1', "1 Port, AEBus" },
                { '2', "2 Ports, AEBus" },
                { '3', "2 Ports, AEBus (μUSB)" }
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>(){
                { '0', "None" },
                { '1', "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>()
            {
                { '0', "None" },
                { '2', "DeviceNet (Dnet Control)" },
                { '3', "Profibus" },
                { '6', "DeviceNet (Host Control)" },
                { '9', "EtherCAT COE" }
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>()
            {
                { '0', "None" },
                { '1', "LED Front Panel" },
                { '3', "Passive Front Panel" }
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>()
            {
                { '2', "25PIN APEX Std." },
                { '3', "25PIN RFG" },
                { '8', "25PIN NV3" },
                { '9', "25PIN APEX G Option" },
                { 'G', "APEX 2X Ext Option" },
                { 'L', "CYDENOR Apex w/ Diff PSync" },
                { 'M', "ZENTETOR w/ Dual PSync" }
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>()
            {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>()
            {
                { '1', "Standard" },
                { '2', "Paramount HF" },
                { '3', "Paramount with Fan PWM" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>()
            {
                { '2', "ColdFire MCF5474" }
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "One Inverter" }
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Dual Pulsing" }
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Standard CEX Mode" }
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>()
            {
                { '2', "Host Control" },
                { '4', "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>()
            {
                { '6', "Forward" },
                { '7', "Delivered" },
                { '8', "External" },
                { '9', "VA Limit" }
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>()
            {
                { '0', "Don't Recover" },
                { '1', "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>()
            {
                { '0', "None" },
                { '1', "Enabled" }
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>()
            {
                { '0', "Non-HALO" },
                { '1', "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Enabled (Auto-Data)" }
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Statistics", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Fast DAQ", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>()
            {
                { '0', "Hidden" },
                { '1', "Visible" }
            }),
            new PINEntry("Pulse Boost", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Pulse Modulation", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '2', "Type 2" }
            })
        };

        // Options for the extended PIN read in SetupDeviceInfo, 31 entries in all: two named ones
        // and 29 "Reserved" ones that list only '0' as "Disabled". The count equals the 31 zeros
        // of the placeholder that SetupDeviceInfo appends when the extended PIN cannot be read.
        // Every entry here has a text for '0'. Only AltZ Regulation Mode has its flag set to true.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("AltZ Regulation Mode", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("RF Bias DAC Selection", false, new Dictionary<char, string>()
            {
                { '0', "LTC2601" },
                { '1', "LTC2642" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            })
        };

        //
        // the map of control mode constants to values for this device
        //
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Keyed by the one-byte regulation mode code. The four codes 0x06 to 0x09 match the
        // characters '6' to '9' of the Default Regulation Mode PIN option and carry the same text.
        // Any other code has no entry, so the Dictionary indexer throws KeyNotFoundException for
        // it, while TryGetValue returns false instead.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 0x06, "Forward" },
            { 0x07, "Delivered" },
            { 0x08, "External" },
            { 0x09, "VA Limit" }
        };

        // Starts with no entries. Like AutoStabilitySearchModes and LogicRegisters, it uses the
        // Map type rather than Dictionary. The search mode table just below is filled with the
        // contiguous codes 0x0000 to 0x0004.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        //
        // the map of auto stability search mode constants to values for this device
        //
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            { 0x0000, "Disabled" },
            { 0x0001, "Standard" },
            { 0x0002, "Wide" },
            { 0x0003, "Narrow" },
            { 0x0004, "Reversing" }
        };

        // Six names keyed by 32-bit address. They are written out of numeric order, with
        // 0x60020000 listed after 0x60070000, and the last key, 0xF0000000, sits far from the
        // others. Code that needs the addresses sorted must not rely on the order written here.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>()
        {
            { 0x60010000, "Motherboard FPGA (BCLK)" },
            { 0x60030000, "Motherboard FPGA (ADC)" },
            { 0x60060000, "Motherboard FPGA (RFCLK)" },
            { 0x60070000, "Motherboard FPGA (DDS)" },
            { 0x60020000, "User Card PLD" },
            { 0xF0000000, "CPU Module FPGA" }
        };

        // The input and output latch tables are keyed by int and start empty. This differs from
        // LEDLatchEntries below, which is filled here.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Eight LED latch names keyed 0 through 7 with no gaps. A value outside 0 to 7 has no
        // name, and the indexer throws for it.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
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

        //
        // the list of logging entries
        //
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        //
        // the smith chart plots
        //
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        //
        // list of parameters that can be monitored in the monitor
        //
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        //
        // list of parameters the can be data acquired
        //
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        //
        // list of Fast DAQ triggers
        //
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" }
        };

        //
        // list of Fast DAQ threshold triggers
        //
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 6, "Reflected Power" },
            { 7, "Forward Power" }
        };

        // Time base choices as (code, text) pairs, ordered by rising period, but the codes do not
        // follow that order. The 10, 20 and 50 mS entries use codes 0x0, 0x5 and 0x6, and 100 to
        // 1000 mS use 0x1 to 0x4. A list index is therefore not the code: "20 mS" is at index 1
        // but has code 0x5, so look entries up by Item1. The pairs here are (code, text), the
        // reverse of the (text, code) order used by LoggingEvents.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0x0, "10 mS"),
            new Tuple<byte, string>(0x5, "20 mS"),
            new Tuple<byte, string>(0x6, "50 mS"),
            new Tuple<byte, string>(0x1, "100 mS"),
            new Tuple<byte, string>(0x2, "200 mS"),
            new Tuple<byte, string>(0x3, "500 mS"),
            new Tuple<byte, string>(0x4, "1000 mS")
        };

        // Same pairs as TimeBases without the 10 mS entry (code 0x0), so every index is one lower:
        // "20 mS" is at index 0 here and at index 1 in TimeBases. Code 0x0 has no entry in this
        // list. The LoggingEvents codes below also have gaps; for example, 0x3 and 0x4 are absent.
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0x5, "20 mS"),
            new Tuple<byte, string>(0x6, "50 mS"),
            new Tuple<byte, string>(0x1, "100 mS"),
            new Tuple<byte, string>(0x2, "200 mS"),
            new Tuple<byte, string>(0x3, "500 mS"),
            new Tuple<byte, string>(0x4, "1000 mS")
        };

        //
        // list of internal logging events
        //
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            new Tuple<string,byte>("Tuning Status", 0x0),
            new Tuple<string,byte>("Setpoint Ramping", 0x1),
            new Tuple<string,byte>("Recipe Active", 0x2),
            new Tuple<string,byte>("RF Output On", 0x5),
            new Tuple<string,byte>("RF Output Requested", 0x6),
            new Tuple<string,byte>("Setpoint Tolerance", 0x7),
            new Tuple<string,byte>("Coldplate Overtemp", 0xB),
            new Tuple<string,byte>("Frequency Mode", 0xC),
            new Tuple<string,byte>("Pulsing Enabled", 0xD),
            new Tuple<string,byte>("Arc Enabled", 0xE),
            new Tuple<string,byte>("Interlock", 0xF),
            new Tuple<string,byte>("High AC Line", 0x12),
            new Tuple<string,byte>("Low AC Line", 0x14),
            new Tuple<string,byte>("Protection Limit", 0x15),
            new Tuple<string,byte>("Inverter Not Ready", 0x19),
            new Tuple<string,byte>("Fieldbus Error", 0x1A),
            new Tuple<string,byte>("CEX Enabled", 0x1C),
            new Tuple<string,byte>("Fault Present", 0x1D),
            new Tuple<string,byte>("Warning Present", 0x1E),
            new Tuple<string,byte>("CEX Lock", 0x1F),
            new Tuple<string,byte>("AC On", 0x20),
            new Tuple<string,byte>("Error", 0x21),
            new Tuple<string,byte>("Process Status", 0x22),
            new Tuple<string,byte>("Polled Log Timer", 0x23)
        };

        #endregion

        #region Methods

        //
        // gets the board PIN number and appends the extended PIN number (or a zero-filled placeholder
        // when it cannot be read), then reads the enabled features
        //
        protected override void SetupDeviceInfo()
        {
            // Reads the main PIN into the pin field by reference before the extended part is added
            // below.
            GetPINNumber(ref pin);

            // Receives the extended PIN text. It is used only when the read below returns 0.
            string extendedPIN = "";
            // A return of 0 appends "-" and the read string. Any other return appends
            // "-".PadRight(32, '0'), which is "-" followed by 31 zeros, 32 characters in total,
            // matching the 31 entries of ExtendedPINEntries. Both branches put a "-" between the
            // two parts. For example, a failed read turns a PIN "P" into "P", then "-", then 31
            // zeros.
            if (GetPINNumber(1, ref extendedPIN) == 0)
                PIN = PIN + "-" + extendedPIN;
            else
                PIN += "-".PadRight(32, '0');

            // Runs after PIN has its final form, with either the extended part or the placeholder
            // already appended.
            GetEnabledFeatures();
        }

        // Feature setup has a fixed order: the base class setup first, then this device's five
        // builders.
        protected override void SetupDeviceFeatures()
        {
            // Base setup runs before the device-specific builders, so whatever it prepares is
            // already in place when they run.
            base.SetupDeviceFeatures();

            SetupConfigurationVariables();
            // MonitorVariables, FastDAQVariables, SmithChartPlots and LoggingEntries are created
            // empty by their initializers, so they hold no entries before these calls.
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        //
        // Gets the values that can change in the power supply like power bound, reflected bound, external feedback bound and frequency bounds
        //
        protected override void GetBoundValues()
        {
            // Scratch value shared by the three 16-bit reads below. This method does not store any
            // of their results.
            ushort value = 0;

            // The user power limit, user reflected limit and maximum external feedback are read in
            // that order into the same variable, so after the three calls it holds at most the
            // last value read.
            GetUserPowerLimit(ref value);
            GetUserReflectedLimit(ref value);
            GetMaxExternalFeedbackValue(ref value);
            
            // C# requires a variable passed by ref to be definitely assigned, so it starts at 0.
            // The same variable is reused for both frequency reads.
            uint value32 = 0;

            // The bound changes only when the read returns 0 and the value read is nonzero;
            // otherwise the current value stays, which at first is the default 12882000. The
            // defaults 12882000 and 14238000 are 13560000 minus and plus 5 percent (678000), in
            // line with the "13.56 MH +/- 5%" PIN option text. For example, status 0 with 13000000
            // sets MinFrequency to 13000000, while status 0 with 0, or any nonzero status, leaves
            // it unchanged.
            if (GetMinFrequency(ref value32) == 0 &&
                value32 != 0)
                this.MinFrequency = value32;

            // value32 may still hold the minimum read above. The status check is evaluated first
            // and && short-circuits, so a failed maximum read never copies that minimum into
            // MaxFrequency. MaxFrequency is virtual, so this assignment goes through a subclass
            // override if there is one; MinFrequency is not virtual.
            if (GetMaxFrequency(ref value32) == 0 &&
                value32 != 0)
                this.MaxFrequency = value32;
        }

        #endregion
    }
}
