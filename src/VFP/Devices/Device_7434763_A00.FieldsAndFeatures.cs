/*
 * Describes one device model to the rest of the program: the interfaces it implements, the tables
 * that turn its raw codes into text, and the setup overrides that read its identity and limits.
 * The PIN tables map each PIN character to readable text, and the fault, interrupt and latch
 * tables give names to bit values or small integer codes. SetupDeviceInfo builds the PIN string
 * from two reads, the standard PIN and then the extended PIN. SetupDeviceFeatures fills the
 * per-form variable lists after the base class has run its own setup. GetBoundValues replaces the
 * default frequency range with limits read from the device, but only when a read returns 0 and a
 * nonzero value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using AECommLibrary;
using VFP.Communication;
using VFP.Devices;
using VFP.Forms.AutoRun;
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
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

using static AECommLibrary.AEBusComm;

namespace VFP.Devices
{
    partial class Device_7434763_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint,
        ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo,
        IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock,
        IRecipeOperation, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom,
        IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing,
        ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IFrequencySkip, IIgnitionMode, IUserReadbackFilterConfig,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, IUserCardLowScale, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers, ILoggingEvent, IConfigFile, IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun, IInternalLogging, ICommunicationLogging, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging,
        IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor,
        IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState,
        IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
        ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog
    {
        // Decoding table for the standard PIN, one entry per PIN field, in order. Each entry pairs
        // a label and a boolean flag with a map from one PIN character to its text. For example,
        // an Output Power character of '4' reads as "5000 W". A character missing from an entry's
        // map, such as 'A' for Output Power, has no text in this table. In this list, only the
        // Fast Ignition, Statistics, FastDAQ and Hidden Faults entries pass true as the flag.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>
            {
                { '1', "2500 W" },
                { '2', "3000 W" },
                { '3', "3500 W" },
                { '4', "5000 W" },
                { '5', "8000 W" },
                { '6', "1500 W" },
                { '7', "2000 W" },
                { '8', "6000 W" },
                { '9', "1000 W" },
                { 'B', "15000 W" },
                { 'C', "1250 W" },
                { 'D', "5500 W" },
                { 'Z', "EEPROM Selectable" }
            }),

            new PINEntry("Output Frequency", false, new Dictionary<char, string>
            {
                { '1', "1MHz Variable" },
                { '7', "1MHz Fixed" },
                { '8', "Fixed" },
                { '9', "Variable" }
            }),

            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
            {
                { '0', "No Tuning" },
                { '3', "Tuning Algorithm #3" },
                { '6', "Tuning Algorithm #6" },
                { '8', "Tuning Algorithm #8" }
            }),

            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
            {
                { '1', "1 Port, AEBus" },
                { '2', "2 Ports, AEBus" },
                { '3', "2 Ports, AEBus (μUSB)" }
            }),

            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
            {
                { '0', "None" },
                { '1', "10/100 BaseT Port" }
            }),

            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
            {
                { '0', "None" },
                { '2', "DeviceNet (Dnet Control)" },
                { '3', "Profibus" },
                { '6', "DeviceNet (Host Control)" },
                { '9', "EtherCAT COE" }
            }),

            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),

            new PINEntry("Front Panel Option", false, new Dictionary<char, string>
            {
                { '0', "None" },
                { '1', "LED Front Panel" },
                { '3', "Passive Front Panel" }
            }),

            new PINEntry("Analog User Card", false, new Dictionary<char, string>
            {
                { '2', "25PIN APEX Std." },
                { '3', "25PIN RFG" },
                { '8', "25PIN NV3" },
                { '9', "25PIN APEX G Option" },
                { 'G', "25PIN APEX 2X Ext" }
            }),

            new PINEntry("Measurement System", false, new Dictionary<char, string>
            {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" }
            }),

            new PINEntry("Logic Board", false, new Dictionary<char, string>
            {
                { '1', "Standard" },
                { '2', "Paramount HF" },
                { '3', "Paramount With Fan PWM" }
            }),

            new PINEntry("CPU Module", false, new Dictionary<char, string>
            {
                { '2', "ColdFire MCF5474" }
            }),

            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
            {
                { '1', "One Inverter" }
            }),

            new PINEntry("Output Circulator", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),

            new PINEntry("Pulsing", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Dual Pulsing" }
            }),

            new PINEntry("CEX", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Standard CEX Mode" }
            }),

            new PINEntry("Default Control Mode", false, new Dictionary<char, string>
            {
                { '2', "Host Control" },
                { '4', "Analog Control" }
            }),

            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
            {
                { '6', "Forward" },
                { '7', "Delivered" },
                { '8', "External" },
                { '9', "VA Limit" }
            }),

            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
            {
                { '0', "Don't Recover" },
                { '1', "Recover After F47 Event" }
            }),

            new PINEntry("Arc Management", false, new Dictionary<char, string>
            {
                { '0', "None" },
                { '1', "Enabled" }
            }),

            new PINEntry("HALO Mode", false, new Dictionary<char, string>
            {
                { '0', "Non-HALO" },
                { '1', "HALO Serial Mode" }
            }),

            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),

            new PINEntry("Match Interface", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Enabled (Auto-Data)" }
            }),

            new PINEntry("IMD Filter", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),

            new PINEntry("Fast Ignition", true, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),

            new PINEntry("Statistics", true, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),

            new PINEntry("FastDAQ", true, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),

            new PINEntry("Hidden Faults", true, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "None" }
            })
        };

        // Decoding table for the extended PIN. Every entry is labelled Reserved and maps only '0'
        // to "Disabled". Only the second entry passes true as its flag. Any extended PIN character
        // other than '0' therefore has no text here.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>
        {
            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", true, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            }),

            // Reserved
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }
            })
        };

        // Default upper bound of the frequency range. GetBoundValues overwrites it only when the
        // device read returns 0 and a nonzero value. The property is virtual, so a derived device
        // can supply its own value.
        public virtual uint MaxFrequency { get; set; } = 2200;
        // Default lower bound, used until GetBoundValues reads a nonzero minimum from the device.
        // Nothing in this code checks that it stays below MaxFrequency.
        public uint MinFrequency { get; set; } = 1800;
        private ushort maxPower = 5000;

        // Fault code to text lookup. It starts empty and nothing in the code shown here adds
        // entries to it.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        // Warning code to text lookup. Like faultDescriptions, it starts empty here.
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        // Statistics descriptions keyed by a byte code. The dictionary starts empty.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Control modes keyed by a byte code. The dictionary is created empty. Unlike
        // RegulationModes, it has no initial entries.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // The keys 6 to 9 and their texts match the '6' to '9' characters of the "Default
        // Regulation Mode" PIN entry. A PIN default can therefore be looked up here by its numeric
        // value. If either table changes, keep the two in step.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" }
        };

        // Ignition modes in the program's Map type, keyed by ushort. It is created empty.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        // Input latch names keyed by an int index. The dictionary starts empty.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Output latch names keyed by an int index. The dictionary starts empty.
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Eight LED latch names keyed 0 through 7, with no gaps. Any index outside 0 to 7 has no
        // name in this table.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit" },
            { 3, "Interlock" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "Interlock Auto" },
            { 7, "RF ON Auto" },
        };

        // Register base addresses mapped to the logic block at each one. The five motherboard FPGA
        // entries differ only in the hex digit for bits 16 to 19 (1, 3, 4, 6, 7). The user card
        // entry, 0x60020000, falls inside that run at digit 2. The CPU module block sits apart at
        // 0xF0000000.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>
        {
            { 0x60010000, "Motherboard FPGA (BCLK)" },
            { 0x60030000, "Motherboard FPGA (ADC)" },
            { 0x60040000, "Motherboard FPGA (DAC)" },
            { 0x60060000, "Motherboard FPGA (RFCLK)" },
            { 0x60070000, "Motherboard FPGA (DDS)" },
            { 0x60020000, "User Card PLD" },
            { 0xF0000000, "CPU Module FPGA" },
        };

        // Main FPGA fault names, each keyed by a single-bit value from 1 (bit 0) to 4096 (bit 12).
        // Because every key is one bit, a combined status breaks into names without ambiguity. For
        // example, 9 = 1 + 8 holds exactly LOW_12V and INTLK_OPEN. Bits above 12 have no name
        // here.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_12V"),
            new Tuple<ushort, string>(2, "F47_EVENT"),
            new Tuple<ushort, string>(4, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(8, "INTLK_OPEN"),
            new Tuple<ushort, string>(16, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(32, "BOOST_OVER_V"),
            new Tuple<ushort, string>(64, "BOOST_UNDER_V"),
            new Tuple<ushort, string>(128, "FLUX_HIGH"),
            new Tuple<ushort, string>(256, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(512, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(1024, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(2048, "AC_BAD"),
            new Tuple<ushort, string>(4096, "TRP_SCR_INIT")
        };

        // Buck FPGA fault bits. Bit value 2 is skipped, so a status of 2 matches no name in this
        // list, while 12 = 4 + 8 gives GENERAL_DATA_LINK_BAD and SDOWN_LATCHED.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_10V"),
            new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(8, "SDOWN_LATCHED")
        };


        // RF control FPGA fault bits, covering the three lowest bits 1, 2 and 4. A status of 7
        // therefore contains all three names.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_10V"),
            new Tuple<ushort, string>(2, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD")
        };

        // Interrupt source flags as single-bit values. The values 1, 2, 4 and 256 have no entry,
        // so those bits would have no name. The three "Power Save" flags use bits 8 to 32, and the
        // "Comm Active" flags use 64, 128 and 512.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(8, "Main Power Save"),
            new Tuple<ushort, string>(16, "Buck Power Save"),
            new Tuple<ushort, string>(32, "RF Control Power Save"),
            new Tuple<ushort, string>(64, "Main Comm Active"),
            new Tuple<ushort, string>(128, "Buck Comm Active"),
            new Tuple<ushort, string>(512, "RF Control Comm Active")
        };

        #region Configuration Settings Properties
        // Tuning delay modes keyed by the ushort codes 0, 1 and 2, listed in code order.
        public List<Tuple<ushort, string>> TuningDelayModes { get; protected set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0, "Post-Ignition"),
            new Tuple<ushort, string>(1, "Pre-Ignition"),
            new Tuple<ushort, string>(2, "Event Driven")
        };
        #endregion

        #region Logging Properties
        // Logging entries, empty until SetupDeviceFeatures calls SetupLoggingEntries.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        #endregion

        #region Related Forms
        #region Smith Chart Properties
        // Smith chart plots, filled by SetupSmithChartPlots during SetupDeviceFeatures. The
        // property is virtual, so a derived device can replace the list.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        #endregion

        #region Monitor Properties
        // Monitor variables, filled by SetupMonitorVariables during SetupDeviceFeatures.
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        #endregion

        #region FastDAQ Properties
        // FastDAQ variables, filled by SetupFastDAQVariables during SetupDeviceFeatures.
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        // FastDAQ trigger sources with codes 0 to 6. FastDAQThresholdTriggers continues at 7, so
        // the codes in the two tables never overlap.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" },
            { 6, "Power-Save On" }
        };

        // Threshold triggers, keyed 7 and 8 so they follow on from FastDAQTriggers without a
        // clash. A new plain trigger added as 7 would collide with "Forward Power".
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            { 7, "Forward Power" },
            { 8, "Reflected Power" }
        };
        #endregion
        #endregion


        // Hands the bus connection and its parameters to the base class and does nothing else. The
        // PIN, feature lists and bounds are filled later by the overrides below.
        public Device_7434763_A00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        #region Comm Settings
        // Time base byte codes 0 to 4 paired with their text. The codes run in sequence, but the
        // intervals (10, 100, 200, 500, 1000 mS) are not evenly spaced. The byte is a code, not a
        // time, so code 3 means 500 mS, not 30 or 300.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // Logging events as (name, code) pairs. The tuple order is the reverse of timeBases, which
        // puts the code first. The codes rise but skip values, for example 3, 4, 8 to 10, 16, 17
        // and 19. A code that is not listed, such as 3, has no name here.
        private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>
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

        #region Protected Methods
        // Builds the full PIN as the standard PIN, a dash, and the extended PIN. The dash and
        // suffix are added even when the extended read fails, so the string always keeps the same
        // two-part shape.
        protected override void SetupDeviceInfo()
        {
            // Reads the standard PIN into the pin field. Its return code is not checked, unlike
            // the extended read below.
            GetPINNumber(ref pin);

            // The extended PIN is read into a separate local so it can be appended after the dash.
            // It starts empty in case the call leaves it unset.
            string pinEx = "";
            // Reads the extended PIN page. This code treats a return of 0 as success.
            if (GetPINNumber((ushort)InformationPINPages.EXTENDED_PIN, ref pinEx) == 0)
            {
                // For example, an extended value "ABC" turns PIN into PIN plus "-ABC".
                PIN += "-" + pinEx;
            }
            else
            {
                // When the extended page can't be read, the suffix is a dash padded with zeros to
                // 32 characters in total, that is "-" followed by 31 '0' characters.
                PIN += "-".PadRight(32, '0');
            }

            // Runs after the PIN has been built in full, so the feature check works from the
            // combined standard and extended value.
            GetEnabledFeatures();
        }

        // Fills the lists that the device's forms read from.
        protected override void SetupDeviceFeatures()
        {
            // The base setup runs first, before this device adds its own configuration, monitor,
            // FastDAQ, Smith chart and logging data.
            base.SetupDeviceFeatures();

            // Each Setup call fills its own list (MonitorVariables, FastDAQVariables,
            // SmithChartPlots, LoggingEntries) or configuration data.
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Reads limits from the device. Only the frequency results are applied to properties in
        // this method.
        protected override void GetBoundValues()
        {
            // One scratch variable is shared by the three ushort reads. After they run it holds
            // only what the last call wrote.
            ushort _boundValue = 0;

            // Reads the user power limit. The return code is not checked here.
            GetUserPowerLimit(ref _boundValue);

            #region Standard/HALO Special Serial Port Mode
            // Reads the user reflected power limit into the same scratch variable, overwriting the
            // power limit value.
            GetUserReflectedLimit(ref _boundValue);

            // Reads the maximum external feedback value. This is the last write to the scratch
            // variable.
            GetMaxExternalFeedbackValue(ref _boundValue);
            #endregion

            #region Frequency
            // One scratch value is reused for both frequency reads. Each read is checked right
            // after its own call, so the minimum is copied out before the maximum overwrites the
            // variable.
            uint _boundFreq = 0;

            // A zero result counts as "not reported" and keeps the default. For example, a
            // successful read of 0 leaves MinFrequency at 1800, while a read of 1900 sets it to
            // 1900.
            if (GetMinFrequency(ref _boundFreq) == 0 && _boundFreq != 0)
            {
                MinFrequency = _boundFreq;
            }

            // The same rule applies to the maximum: it replaces 2200 only on a 0 return and a
            // nonzero value. Nothing here checks that the new maximum is above MinFrequency.
            if (GetMaxFrequency(ref _boundFreq) == 0 && _boundFreq != 0)
            {
                MaxFrequency = _boundFreq;
            }
            #endregion
        }
        #endregion

        #endregion
    }
}
