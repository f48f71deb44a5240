/*
 * Defines, for one device model, the lookup tables that turn raw device codes into readable
 * labels, along with two overrides of AEDevice setup methods. Most members are properties with
 * initializers. They include two 31-entry PIN tables that map a single character to a description,
 * code-to-label tables for regulation, auto-stability, trigger, time-base and logging codes, and
 * several lists that start empty. SetupDeviceInfo reads a main PIN and a second PIN, joins them
 * with a dash, and then calls GetEnabledFeatures. SetupDeviceFeatures runs the base setup first
 * and then five model-specific setup methods in a fixed order. The long interface list on the
 * class names the capability contracts this model declares.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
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
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    partial class Device_7434762_A00 : AEDevice
        , IPowerOnOff
        , IControlMode
        , ISetpointDualLevelPulsing
        , ISetpoint
        , IRegulationModeMultiLevelPulsing
        , IRegulationMode
        , IFrequencyReadoutSingleDualPulsing
        , IPowerReadoutSingleDualPulsing
        , IExternalReadbackBias
        , IUnitInfo
        , IGeneratorReadings
        , IFenneRo
        , IProcessStatus
        , IFaultsWarnings
        , IBasicViewDualPulsing
        , IBasicViewStandard
        , IWatchdog
        , IPowerLimitsCorrectionCoeff
        , IPowerLimits
        , INetwork
        , IFrequencyBasicMemoryAndRampingMultiLevelPulsing
        , IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , IFrequencyBasicMultiLevelPulsing
        , IFrequencyBasic
        , IFrequencyBasicMemoryAndRampTime
        , IFrequencyBasicAndMemoryMode
        , ITuningParametersDualLevelPulsing
        , IGammaThresholdMultiLevelPulsing
        , IIgnitionMode
        , IFrequencyStepMultiLevelPulsing
        , IFrequencyStep
        , IFrequencyStepGain
        , IFrequencyTuningMode
        , IFrequencyTuningMaskTimeMultiLevelPulsing
        , ISweepParametersMultiLevelPulsing
        , IFrequencySkip
        , IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
        , IConfigurableIgnitionMultiLevelPulsing
        , IContinuousSweep
        , IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime
        , IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing
        , IFastIgnitionTuningStepBoundsMultiLevelPulsing
        , IFastIgnitionTuningStepBounds
        , IFastIgnitionTuning
        , IFastIgnition
        , IModelBasedMultiLevelPulsingSteadyStateThresholdFast
        , IModelBasedMultiLevelPulsingSteadyStateThreshold
        , IModelBasedMultiLevelPulsing
        , IModelBasedMultiLevelPulsingAE
        , IPulsingMode
        , IPulsingParametersTenthsSimultaneousSend
        , ISyncDelayDualPulsing
        , ISlaveDualPulsing
        , IPulsingOutput
        , IPulseSyncOutputDelay3
        , IPulseSyncOutputDelay1
        , IPulsingRamp
        , IPulseWarningErrorThresholdPSyncBurst
        , IPulseWarningErrorThreshold
        , IPulseWarningFaultStatus
        , IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2
        , IMeasuredPulsingParameters
        , IPulseWarningFaultStatusPsyncBurst
        , IPulseMeasurementDelaysFreqMode
        , IPulsingCapabilities
        , IPSyncExpectedParameters
        , IPowerEdgeRampingDualPulsingOffState
        , IFrequencyEdgeRampingDualPulsing
        , IPulseModulation
        , IPulseBoost
        , IDriveStateDetermination
        , ISplitCW
        , ISetpointStateSyncing
        , IAdjustedDriveStart
        , IHoldFrequencyState1
        , IPINReadOnly
        , IExtendedPINReadOnly
        , ISetPointRampingMultiLevelPulsing
        , IRampingMemoryConfigurationMode
        , IRampingMemoryMode
        , ISerialPort
        , IAutoStabilityExtendedMinusDAC
        , IAutoStability
        , IRecipe
        , IEditRecipeDualPulsingFinalOutput
        , IEditRecipeDualPulsing
        , IEditRecipe
        , IIMDControl
        , IArcConfigurationReflectedPowerThreshold
        , IArcConfiguration
        , IArcStatus
        , IArcConfigurationCustomExtendedBeforeFault
        , IArcConfigurationCustomExtended
        , IArcConfigurationCustom
        , IArcStatusCumulativeBeforeFault
        , IArcStatusCumulativeOnly
        , IRealTimeClock
        , IUserReadbackFilterConfig
        , IUserCardLowScale
        , IReflectedPowerTimer
        , ICexControl
        , IDeviceConfig
        , IUnlockedFaultLatchState
        , ISetpointConfigDualPulsingControl
        , IStateControlMethodOverride
        , IDualPulsingParamConsolidatedState0MaxOnTime
        , IReflectionCoefficient
        , ISyncTech
        , ILogging
        , ISmithChart
        , IMonitor
        , ICustomerInternalDataLogging
        , IStatisticsDisplay
        , IStatisticsParametersDualPulsingAcquisitionPercentMode
        , IStatisticsDisplayPulseSync
        , IStatisticsPulseSyncAveragingMaxTime
        , IFastDAQThresholdTriggersDebug
        , IFastDAQThresholdTriggers
        , IFastDAQ
        , IPINEdit
        , IExtendedPINEdit
        , ILoopOperationRFBiasSecondary
        , ILoopOperationRFBiasDrive
        , IDACSlider
        , IMotherboardOnboardADC
        , IUserCardADC
        , IDCSectionADC2
        , IDCSectionADC1
        , IRFCBoardADCControl
        , IMeasurementData
        , IMeasurementCorrectionFactors
        , IMaskedFaultsNVSetState
        , IMaskedFaultsNV
        , IRegisterEditorDualPulsing
        , IUserCardBase
        , IUserCardSetpointInput
        , IUserCardDCBiasInput
        , IForwardPowerDAC
        , IReflectedPowerDAC
        , IDeliveredPowerDAC
        , IOutputLatchData
        , IInputLatchData
        , IThermistorResistanceCorrection
        , IThermistorDeltaTemperature
        , IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter
        , IThermistorDCRFColdplateHeatedAmbientCombiner
        , IAirFlowCFM
        , IPerformanceMonitorStatistics
        , IFanSpeed4SingleCommand
        , IFanOperation4
        , ILEDPanel
        , IDCVoltageOffsetCalibration
        , IDCCurrentOffsetCalibration
        , IPhaseOffsetCalibration
        , IOutputAmplitudeScaleFactor
        , IOutputPhaseCalibrationValue
        , IMeasurementDelayTimeDualPulsing
        , IEEPROMDigitalSignature
        , IEEPROM
        , IConfigFile
        , ITuningLogDualPulsing
        , ITuningLog
        , ISweepLog
        , IResetStatistics
        , IInternalLoggingWithStatus
        , IInternalLogging
        , ILoggingEvent
        , ICommunicationLogging
        , IDataLogging
        , IAutoRunDualPulsing
        , IAutoRun
        , IEasyButtonConfigFile
        , IEasyButton
    {
        // Each PINEntry pairs a name and a flag with a dictionary from one character to its label.
        // This list holds 31 entries, in the order written in this initializer. Keys are
        // characters, not numbers, so letters such as 'C', 'D', 'G' and 'M' are valid codes
        // alongside digits. A character missing from an entry's dictionary has no label, so any
        // lookup must handle an absent key; for example, '5' under Output Power matches nothing.
        // The flag argument is true only for Fast Ignition, Fast DAQ, Hidden Faults, Reserved and
        // Pulse Modulation.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>
            {
                {'2', "3000 W" },
                {'6', "1500 W" },
                {'7', "2000 W" },
                {'8', "6000 W" },
                {'9', "1000 W" },
                {'C', "1250 W" },
                {'D', "5500 W" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>
            {
                {'0', "13.56 MHz Fixed" },
                {'2', "13.56 MH +/- 5%" },
                {'8', "Fixed" },
                {'9', "Variable" }
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
            {
                {'0', "No Tuning" },
                {'3', "Tuning Algorithm #3" },
                {'6', "Tuning Algorithm #6" },
                {'8', "Tuning Algorithm #8" }
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
            {
                {'1', "1 Port, AEBus" },
                {'2', "2 Ports, AEBus" },
                {'3', "2 Ports, AEBus (μUSB)" },
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
            {
                {'0', "None" },
                {'1', "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
            {
                {'0', "None" },
                {'2', "DeviceNet (Dnet Control)" },
                {'3', "Profibus" },
                {'6', "DeviceNet (Host Control)" },
                {'9', "EtherCAT COE" }
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
            {
                {'0', "None" }
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>
            {
                {'0', "None" },
                {'1', "LED Front Panel" }
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>
            {
                {'2', "25PIN APEX Std." },
                {'3', "25PIN RFG" },
                {'8', "25PIN NV3" },
                {'9', "25PIN APEX G Option" },
                {'G', "APEX 2X Ext Option" },
                {'M', "ZENTETOR w/ Dual PSync" },
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>
            {
                {'2', "4X Digital" },
                {'3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>
            {
                {'2', "Paramount HF" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>
            {
                {'2', "ColdFire MCF5474" }
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
            {
                {'1', "1 Inverter" },
                {'2', "2 Inverters" }
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>
            {
                {'0', "None" }
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'1', "Enabled" },
                {'2', "Dual Pulsing" }
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'1', "Standard CEX Mode" },
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>
            {
                {'2', "Host Control" },
                {'4', "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
            {
                {'6', "Forward" },
                {'7', "Delivered" },
                {'8', "External" },
                {'9', "VA Limit" },
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
            {
                {'0', "Don't Recover" },
                {'1', "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>
            {
                {'0', "None" },
                {'1', "Enabled" },
                {'2', "Custom Arc Management" }
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>
            {
                {'0', "Non-HALO" },
                {'1', "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>
            {
                {'0', "None" }
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'1', "Enabled" },
                {'2', "Enabled (Auto-Data)" }
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'1', "Enabled" }
            }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'1', "Enabled" }
            }),
            new PINEntry("Statistics", false, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'1', "Enabled" }
            }),
            new PINEntry("Fast DAQ", true, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'1', "Enabled" }
            }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>
            {
                {'0', "Hidden" },
                {'1', "Visible" }
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Pulse Modulation", true, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'1', "Enabled" }
            }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>
            {
                {'0', "Disabled" },
                {'2', "Type 2" }
            }),
        };

        // This second PIN table also has 31 entries. Every entry has '0' as a key, and all but 'RF
        // Bias DAC Selection' have '0' as their only key; that entry alone also offers '1'. The
        // name 'Reserved' appears 30 times, so a name cannot single out an entry here and only its
        // position in the list tells them apart. The first entry is the only one whose flag is
        // true.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Reserved", true, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("RF Bias DAC Selection", false, new Dictionary<char, string>
            {
                {'0', "LTC2601" },
                {'1', "LTC2642" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled" }
            }),
        };

        #region ModelSpecificProperties
        // Stored as a ushort, so it can hold at most 65535. Because it is private, derived device
        // classes cannot reach it directly.
        private ushort maxPower = 3000;

        // MaxFrequency is virtual, so a derived model can override the property itself, while
        // MinFrequency is a plain settable property. With the defaults shown, the span between
        // them is 14238000 − 12882000 = 1356000.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        public uint MinFrequency { get; set; } = 12882000;
        // The fault and warning description tables start empty and are protected. Only this class
        // or a derived one can fill or replace them.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        // The byte keys limit statistics codes to 0–255, a narrower range than the ushort keys of
        // the fault and warning tables above.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        // Starts empty, unlike RegulationModes. The Default Control Mode PIN entry lists the
        // characters '2' and '4', but nothing is placed in this table at construction.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // Keys 6 to 9 carry the same labels as the characters '6' to '9' in the Default Regulation
        // Mode PIN entry. A PIN character converted from its digit to a number therefore matches
        // this table: for example, '7' becomes 7, which maps to "Delivered". Codes 0 to 5 have no
        // entry.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            {6, "Forward" },
            {7, "Delivered" },
            {8, "External" },
            {9, "VA Limit" },
        };
        // Starts with no entries. AutoStabilitySearchModes below uses the same Map type with
        // ushort keys but is filled at construction.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();
        // Five codes, numbered 0 to 4 without gaps, with 0 labelled "Disabled".
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>
        {
            {0, "Disabled" },
            {1, "Standard" },
            {2, "Wide" },
            {3, "Narrow" },
            {4, "Reversing" }
        };
        // Keys are 32-bit addresses, each paired with the name of a logic device. They are not
        // written in ascending order: 0x60020000 comes after 0x60070000. Code that needs them
        // sorted cannot rely on the order written here.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>
        {
            {0x60010000, "Motherboard FPGA (BCLK)" },
            {0x60030000, "Motherboard FPGA (ADC)" },
            {0x60060000, "Motherboard FPGA (RFCLK)" },
            {0x60070000, "Motherboard FPGA (DDS)" },
            {0x60020000, "User Card PLD" },
            {0xF0000000, "CPU Module FPGA" },
        };

        // Starts empty with int keys, unlike LEDLatchEntries below, which is filled at
        // construction.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Starts empty, like InputLatchEntries.
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Eight entries keyed 0 to 7 with no gaps, each mapping to one indicator name.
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

        // The property is getter-only, so the array reference cannot be replaced, not even by a
        // derived class. Its three slots can still be overwritten through the getter, because it
        // is an array; the Tuple objects themselves are read-only. Code 0 is labelled
        // "Auto-Select", and codes 1 and 2 name the states in reverse: 1 tracks state 1 and 2
        // tracks state 0.
        public Tuple<ushort, string>[] DriveTrackReferenceModes { get; } = new Tuple<ushort, string>[3]
        {
            new Tuple<ushort, string>(0, "Auto-Select"),
            new Tuple<ushort, string>(1, "Track State 1"),
            new Tuple<ushort, string>(2, "Track State 0"),
        };

        // Starts as an empty list.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();

        // Starts as an empty list, like Thermistors.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        // Virtual, so a derived model can override the property itself rather than only reassign
        // its list. The value set here starts empty.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        // Starts as an empty list.
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Starts as an empty list.
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        // Trigger codes 0 to 5. The threshold triggers below continue the numbering at 6 and 7, so
        // the two dictionaries share no key and can be combined without collisions.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            {0, "Manual" },
            {1, "RF ON" },
            {2, "RF State 1 Pulsing" },
            {3, "RF State 0 Pulsing" },
            {4, "Frequency Change" },
            {5, "Setpoint Change" }
        };

        // Only codes 6 and 7. A lookup for either code must use this dictionary, because
        // FastDAQTriggers stops at 5.
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            {6, "Reflected Power" },
            {7, "Forward Power" }
        };

        // Ordered by duration, not by code. The byte codes run 0, 5, 6, 1, 2, 3, 4, so "20 mS" is
        // code 5 and "100 mS" is code 1. A list index is therefore not the code: index 1 holds
        // code 5. The leading zeros in 00, 05 and 06 are ordinary decimal literals.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(00, "10 mS"),
            new Tuple<byte, string>(05, "20 mS"),
            new Tuple<byte, string>(06, "50 mS"),
            new Tuple<byte, string>(01, "100 mS"),
            new Tuple<byte, string>(02, "200 mS"),
            new Tuple<byte, string>(03, "500 mS"),
            new Tuple<byte, string>(04, "1000 mS"),
        };

        // Holds the same pairs as TimeBases, in the same order, minus code 0 ("10 mS"). Index 0
        // here is code 5, so the same duration sits one index lower than in TimeBases.
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(05, "20 mS"),
            new Tuple<byte, string>(06, "50 mS"),
            new Tuple<byte, string>(01, "100 mS"),
            new Tuple<byte, string>(02, "200 mS"),
            new Tuple<byte, string>(03, "500 mS"),
            new Tuple<byte, string>(04, "1000 mS")
        };

        // Pairs here are (label, code), the reverse of the (code, label) order used in TimeBases.
        // The 24 codes are unique but not contiguous: 3, 4, 8 to 10, 16, 17, 19, 22 to 24 and 27
        // are absent, so those codes have no name here. The highest code is 35.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>
        {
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
            new Tuple<string, byte>("Polled Log Timer", 35),
        };
        #endregion
        
        #region Public Methods

        // Only passes the connection and its parameters on to AEDevice. In C#, the property
        // initializers above run before the base constructor is invoked, so every table in this
        // class is already filled when the base constructor starts.
        public Device_7434762_A00(AECommLibrary.AEBusComm _comm, Communication.CommunicationParams _commParams) : 
            base(_comm, _commParams)
        {
        }

        // Builds the combined PIN from two reads and then requests the enabled features.
        protected override void SetupDeviceInfo()
        {
            // Reads the main PIN into the pin field through a ref argument; the lines below then
            // append a suffix to PIN.
            GetPINNumber(ref pin);
            // Starts as an empty string because C# requires a ref argument to be definitely
            // assigned before the call.
            var pin2 = "";
            // This second read uses index 1. Only a return value of zero leads to the branch that
            // uses pin2.
            if (GetPINNumber(1, ref pin2) == 0)
            {
                // Joins the two reads with a dash, giving the form main-second.
                PIN += "-" + pin2;
            }
            else
            {
                // For any nonzero return, PIN gets a fixed suffix instead. PadRight(32, '0') turns
                // "-" into a 32-character string: the dash followed by 31 zeros. That matches the
                // 31 entries in ExtendedPINEntries, and '0' is a key in every one of them.
                PIN += "-".PadRight(32, '0');
            }
            // Called last on both branches, after PIN has received its suffix.
            GetEnabledFeatures();
        }

        // Runs the base feature setup and then this model's five setup steps, in a fixed sequence.
        protected override void SetupDeviceFeatures()
        {
            // Base setup runs first, so whatever it configures is already in place before the
            // model-specific steps below run.
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }
        #endregion
    }
}
