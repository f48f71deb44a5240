/*
 * Describes one device model to the rest of the program. The class declares the many interfaces
 * the device supports and holds fixed lookup tables: PIN option codes, FPGA fault bit masks,
 * register base addresses, trigger codes, time-base codes and logging-event codes. It overrides
 * three base-class hooks. SetupDeviceFeatures runs the base setup and then four device-specific
 * steps, GetBoundValues refreshes power, feedback and frequency limits through its Get calls, and
 * GetEnabledFeatures turns characters of PIN into Features flags. Several tables are keyed by
 * non-contiguous device codes, so entries must be matched by code rather than by list position: in
 * TimeBases, code 5 ("20 mS") is second and code 1 ("100 mS") is fourth.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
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
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;

namespace VFP.Devices
{
    /// <summary>
    /// Apex MLP Device
    /// </summary>
    internal partial class Device_7436040_A00: AEDevice,
        // Main Interfaces
        IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP,
        ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
        // Configuration Interfaces
        IMLPDevice,
        // Frequency Configuration Interfaces
        IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP,
        IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP,
        IModelBasedMultiLevelPulsingAE,
        // Pulsing Configuration Interfaces
        IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl,
        IPowerEdgeParametersMLP, IFrequencyEdgeRampingMLP, IRAIEParameters,
        // Limits Configuration Interfaces
        IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal,
        // Setpoint Ramping Interfaces
        ISetPointRampingMultiLevelPulsing,
        // Arc Management Configuration Interfaces
        IArcStatus,
        // Serial Port Configuration Interfaces
        ISerialPort,
        // Network Configuration Interfaces
        INetwork,
        // User Card Configuration Interfaces
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        // CEX Configuration Interfaces
        ICexControl,
        // Real-Time Clock Configuration Interfaces
        IRealTimeClock,
        // Reflected Power Configuration Interfaces
        IReflectedPowerTimer,
        // Watchdog Configuration
        IWatchdog,
        // IMD Configuration Interfaces
        IIMDControl,
        // PIN Configuration Interfaces
        IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit,
        // Performance Monitor Technical Interfaces
        IPerformanceMonitorStatistics,
        // Fan Technical Interfaces
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
        // DC Section Technical Interfaces
        IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        // CEX Technical Interfaces
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        // Control Loop Technical Interfaces
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        // SPI Bus ADC Data Technical Interfaces
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        // Measurement Technical Interfaces
        IMeasurementData, IMeasurementCorrectionFactors,
        // Masked Faults Technical Interfaces
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        // DMA Technical Interfaces
        IRegisterEditor32BitMLP, IZynqRegisterSection,
        // Thermistor Technical Interfaces
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        // EEPROM Interfaces
        IEEPROMDigitalSignature, IEEPROM,
        // Logging Interfaces
        IMLPLogging, ILogging,
        // Smith Chart Interface
        ISmithChartMLP,
        // Statistics Interface
        IStatisticsDisplay,
        // Monitor Interface
        IMonitorMLP, IMonitor,
        // Data Logging Interface
        IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
        // Sweep Log Interface
        ISweepLogWithPSync, ISweepLog,
        // FastDAQ Interface
        IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers,
        // Reset Statistics Interface
        IResetStatistics,
        // Config File Interface
        IConfigFile
    {
        #region Properties

        /// <summary>
        /// PIN Entries
        /// </summary>
        public List<PINEntry> PINEntries { get; protected set; } =
            new List<PINEntry> {
                new PINEntry("Output Power", false, new Dictionary<char, string>
                    { { '2', "3000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" },
                      { '9', "1000 W" }, { 'C', "1250 W" }, { 'D', "5500 W" } }),
                new PINEntry("Output Frequency", false, new Dictionary<char, string>
                    { { '0', "13.56 MHz Fixed" }, { '2', "13.56 MHz ± 5%" }, { '8', "Fixed" }, { '9', "Variable" } }),
                new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
                    { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" }, { '8', "Tuning Algorithm #8" } }),
                new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
                    { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" }, { '3', "3 Ports, AEBus" } }),
                new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
                    { { '0', "None" }, { '1', "10/100 BaseT Port" } }),
                new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
                    { { '0', "None" }, { '9', "EtherCAT COE" } }),
                new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
                    { { '0', "None" } }),
                new PINEntry("Front Panel Option", false, new Dictionary<char, string>
                    { { '0', "None" }, { '1', "LED Front Panel" } }),
                new PINEntry("Analog User Card", false, new Dictionary<char, string>
                    { { '0', "None" }, { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" },
                      { '9', "25PIN Apex 'G'" }, { 'G', "25PIN Apex 2X" }, { 'K', "APEX w/o Reg Mode" } }),
                new PINEntry("Measurement System", false, new Dictionary<char, string>
                    { { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
                new PINEntry("Logic Board", false, new Dictionary<char, string>
                    { { '4', "Paramount HF ZBP" } }),
                new PINEntry("CPU Module", false, new Dictionary<char, string>
                    { { '3', "Zynq 7z020" } }),
                new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
                    { { '1', "One Inverter" }, { '2', "Two Inverters" } }),
                new PINEntry("Output Circulator", false, new Dictionary<char, string>
                    { { '0', "None" } }),
                new PINEntry("Pulsing", false, new Dictionary<char, string>
                    { { '3', "Multi-Level Pulsing Enabled" } }),
                new PINEntry("CEX", false, new Dictionary<char, string>
                    { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
                new PINEntry("Default Control Mode", false, new Dictionary<char, string>
                    { { '2', "Host Control" }, { '4', "Analog Control" } }),
                new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
                    { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
                new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
                    { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
                new PINEntry("Arc Management", false, new Dictionary<char, string>
                    { { '0', "None" }, { '1', "Enabled" } }),
                new PINEntry("HALO Mode", false, new Dictionary<char, string>
                    { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
                new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>
                    { { '0', "None" } }),
                new PINEntry("Match Interface", false, new Dictionary<char, string>
                    { { '0', "Disabled" } }),
                new PINEntry("IMD Filter", false, new Dictionary<char, string>
                    { { '0', "Disabled" }, { '1', "Enabled" } }),
                new PINEntry("Fast Ignition", true, new Dictionary<char, string>
                    { { '0', "Disabled" }, { '1', "Enabled" } }),
                new PINEntry("Statistics", true, new Dictionary<char, string>
                    { { '0', "Disabled" }, { '1', "Enabled" } }),
                new PINEntry("Fast DAQ", true, new Dictionary<char, string>
                    { { '0', "Disabled" }, { '1', "Enabled" } }),
                new PINEntry("Hidden Faults", true, new Dictionary<char, string>
                    { { '0', "Hidden" }, { '1', "Visible" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string>
                    { { '0', "0" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string>
                    { { '0', "0" } }),
                new PINEntry("Reserved", false, new Dictionary<char, string>
                    { { '0', "None" } })
            };

        /// <summary>
        /// Extended PIN Entries
        /// </summary>
        public List<PINEntry> ExtendedPINEntries { get; protected set; } =
            new List<PINEntry> {
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } }),
                new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "Disabled" } })
            };

        #region MLP Output Powers and Frequencies

        /// <summary>
        /// Max Power
        /// </summary>
        private ushort maxPower = 3000;

        /// <summary>
        /// Max Frequency
        /// </summary>
        public virtual uint MaxFrequency { get; set; } = 14238000;

        /// <summary>
        /// Min Frequency
        /// </summary>
        public uint MinFrequency { get; set; } = 12882000;

        #endregion

        /// <summary>
        /// Current Pulse State Count
        /// </summary>
        private ushort pulseStateCount = 1;

        /// <summary>
        /// Regulation Modes
        /// </summary>
        protected byte[] regulationModes { get; set; } = new byte[256];

        /// <summary>
        /// Fault Descriptions
        /// </summary>
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        /// <summary>
        /// Warning Descriptions
        /// </summary>
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        /// <summary>
        /// System Statistics Descriptions
        /// </summary>
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        /// <summary>
        /// Control Modes
        /// </summary>
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        /// <summary>
        /// Regulation Modes
        /// </summary>
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 9, "VA Limit" }
        };

        /// <summary>
        /// Ignition Modes
        /// </summary>
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        /// <summary>
        /// PulseSync Output Modes
        /// </summary>
        public Dictionary<ushort, string> PulseSyncOutputModes { get; protected set; } = new Dictionary<ushort, string>
        {
            { 1, "Pass-Thru Mode" },
            { 2, "Toggle Between States" },
            { 3, "Logic High State 0" },
            { 4, "MLP Signaling" }
        };

        /// <summary>
        /// Tuning Start Modes
        /// </summary>
        public Map<ushort, string> TuningStartModes { get; protected set; } = new Map<ushort, string>
        {
            { 0, "Continuous"},
            { 1, "Start Frequency"},
            { 3, "Tracking"}
        };

        /// <summary>
        /// Main FPGA Faults
        /// </summary>
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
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

        /// <summary>
        /// Buck FPGA Faults
        /// </summary>
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };

        /// <summary>
        /// Initial Interrupt Source Flags
        /// </summary>
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>(0x0200, "RF Control Comm Active")
        };

        /// <summary>
        /// RF Control FPGA Faults
        /// </summary>
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };

        /// <summary>
        /// Logic Registers
        /// </summary>
        public List<Tuple<string, uint, bool>> LogicRegisters { get; protected set; } = new List<Tuple<string, uint, bool>>
        {
            new Tuple<string, uint, bool>("FPGA Internal Registers", 0x43C00000, true),
            new Tuple<string, uint, bool>("FPGA BCLK Registers", 0x44010000, true),
            new Tuple<string, uint, bool>("FPGA ADC-CLK Registers", 0x44030000, true),
            new Tuple<string, uint, bool>("FPGA DDS-CLK Registers", 0x44070000, true)
        };

        /// <summary>
        /// Input Latch Entries
        /// </summary>
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        /// <summary>
        /// Output Latch Entries
        /// </summary>
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        /// <summary>
        /// LED Latch Entries
        /// </summary>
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

        /// <summary>
        /// Thermistors
        /// </summary>
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();

        /// <summary>
        /// Tuning Delay Modes
        /// </summary>
        public List<Tuple<ushort, string>> TuningDelayModes { get; protected set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0, "Post-Ignition"),
            new Tuple<ushort, string>(1, "Pre-Ignition"),
            new Tuple<ushort, string>(2, "Event Driven")
        };

        /// <summary>
        /// Monitor Variables
        /// </summary>
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        /// <summary>
        /// FastDAQ Variables
        /// </summary>
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        /// <summary>
        /// FastDAQ Triggers
        /// </summary>
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" },
            { 6, "Power-Save On" }
        };

        /// <summary>
        /// FastDAQ Threshold Triggers
        /// </summary>
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            { 7, "Forward Power" },
            { 8, "Reflected Power" }
        };

        /// <summary>
        /// FastDAQ State Triggers
        /// </summary>
        public Dictionary<ushort, string> FastDAQStateTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            { 2, "RF State Start" }
        };

        /// <summary>
        /// Time Bases
        /// </summary>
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

        /// <summary>
        /// Customer Time Bases
        /// </summary>
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(5, "20 mS"),
            new Tuple<byte, string>(6, "50 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        /// <summary>
        /// Logging Events
        /// </summary>
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>
        {
            new Tuple<string, byte>("Tuning Status",           0x00),
            new Tuple<string, byte>("Setpoint Ramping",        0x01),
            new Tuple<string, byte>("Recipe Active",           0x02),
            new Tuple<string, byte>("Recipe Enabled",          0x03),
            new Tuple<string, byte>("RF Output On",            0x05),
            new Tuple<string, byte>("RF Output Requested",     0x06),
            new Tuple<string, byte>("Setpoint Tolerance",      0x07),
            new Tuple<string, byte>("Coldplate Overtemp",      0x0B),
            new Tuple<string, byte>("Frequency Mode",          0x0C),

            new Tuple<string, byte>("Pulsing Enabled",         0x0D),
            new Tuple<string, byte>("Arc Enabled",             0x0E),
            new Tuple<string, byte>("Interlock",               0x0F),
            new Tuple<string, byte>("Tuning Status State 0",   0x10),
            new Tuple<string, byte>("High AC Line",            0x12),

            new Tuple<string, byte>("Setpoint Ramping State 0",0x13),
            new Tuple<string, byte>("Low AC Line",             0x14),
            new Tuple<string, byte>("Protection Limit",        0x15),
            new Tuple<string, byte>("Setpoint Tolerance State 0",0x16),
            new Tuple<string, byte>("Frequency Mode State 0",  0x17),

            new Tuple<string, byte>("Inverter Not Ready",      0x19),
            new Tuple<string, byte>("Fieldbus Error",          0x1A),
            new Tuple<string, byte>("CEX Enabled",             0x1C),
            new Tuple<string, byte>("Fault Present",           0x1D),
            new Tuple<string, byte>("Warning Present",         0x1E),
            new Tuple<string, byte>("CEX Lock",                0x1F),

            new Tuple<string, byte>("AC On",                   0x20),
            new Tuple<string, byte>("Error",                   0x21),
            new Tuple<string, byte>("Process Status",          0x22),
            new Tuple<string, byte>("Polled Log Timer",        0x23)
        };

        #endregion

        #region Constructors

        /// <summary>
        /// Device Constructor
        /// </summary>
        /// <param name="_comm">ALTEVEL Bus Comm</param>
        /// <param name="_commParams">Comm Parameters</param>
        public Device_7436040_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        #endregion

        #region Methods

        /// <summary>
        /// Setup Device Features
        /// </summary>
        protected override void SetupDeviceFeatures()
        {
            // Call base
            base.SetupDeviceFeatures();

            // The base setup runs before any of the device-specific steps. C# runs this class's
            // field initializers before the base constructor body. So every list and dictionary
            // declared above already exists whenever this override runs, even if the override is
            // reached during base construction, and these steps can read or add to them.
            SetupConfigurationVariables();
            // MonitorVariables starts as an empty list from its initializer, unlike the pre-filled
            // tables above, so this class declares no monitor entries statically. In this sequence
            // the monitor step runs after the configuration step.
            SetupMonitorVariables();
            // FastDAQVariables likewise starts empty, while the trigger tables beside it are
            // pre-filled. Plain triggers use codes 0, 1, 4, 5 and 6, threshold triggers use 7 and
            // 8, and the state trigger uses 2. Together the three dictionaries cover codes 0 to 8,
            // except 3, without overlapping.
            SetupFastDAQVariables();
            // LoggingEvents is pre-filled with event codes that skip values: 0x04, 0x08 to 0x0A,
            // 0x11, 0x18 and 0x1B are absent. So an entry's list position is not its code. For
            // example, "RF Output On" is the fifth entry but carries code 0x05, and "Interlock" is
            // the twelfth entry but carries 0x0F.
            SetupLoggingEntries();
        }

        /// <summary>
        /// Get the Bound Values
        /// </summary>
        protected override void GetBoundValues()
        {
            // Setup return value
            ushort status = 0;

            // Get Power Limits
            GetUserPowerLimit(ref status);
            // status is one shared variable passed by reference to each limit read, and this
            // method never inspects it afterwards. Every read in the sequence is therefore
            // attempted whatever an earlier read wrote into it. Because GetBoundValues is void,
            // its caller receives no status back from any of these reads.
            GetUserReflectedLimit(ref status);

            // Get Max External Feedback Value
            GetMaxExternalFeedbackValue(ref status);

            // Get Frequency Limits
            uint frequency = 0;

            // A return value of 0 is taken as success, and only then is the bound replaced. On any
            // other return, MinFrequency keeps its previous value, which before the first
            // successful read is the initializer's 12882000. That default and MaxFrequency's
            // 14238000 equal 13560000 scaled by 0.95 and by 1.05, matching the "13.56 MHz ± 5%"
            // option text in PINEntries.
            if (GetMinimumFrequency(ref frequency) == 0)
                MinFrequency = frequency;
            // The same local is reused for the maximum read. If the minimum read succeeded and
            // this read fails, frequency may still hold the minimum, but the return-code guard
            // keeps it from being copied into MaxFrequency. Each bound is updated on its own
            // result, so one can change while the other keeps its earlier value.
            if (GetMaximumFrequency(ref frequency) == 0)
                MaxFrequency = frequency;
        }

        #region Device Enabled Feature Variables

        /// <summary>
        /// Get Enabled Features
        /// </summary>
        protected override void GetEnabledFeatures()
        {
            // Reset Device Features
            Features.Reset();

            // Set Features
            if (PIN[2] != '0') Features.Tuning = true;
            // Features.Reset() runs first because every test in this method only ever sets flags
            // to true; without it, a flag raised by an earlier call would stay set after the PIN
            // changed. Positions are zero-based and follow the order of PINEntries, whose third
            // entry is "Tuning Algorithm" with codes '0', '3', '6' and '8', the same codes tested
            // here. Any character other than '0' enables Tuning, and the else-if chain then raises
            // at most one algorithm flag. So '6' gives Tuning plus TuningAlgorithm6, while an
            // unlisted code such as '5' gives Tuning with no algorithm flag.
            if (PIN[2] == '3') Features.TuningAlgorithm3 = true;
            else if (PIN[2] == '6') Features.TuningAlgorithm6 = true;
            else if (PIN[2] == '8') Features.TuningAlgorithm8 = true;
            // Only the exact character '3' at position 3 sets MicroUSB. In PINEntries this
            // position is "Integrated Serial Ports", where '3' is labelled "3 Ports, AEBus", so
            // the one- and two-port codes '1' and '2' leave the flag false.
            if (PIN[3] == '3') Features.MicroUSB = true;
            // Position 5 is "Expansion I/O Port 1". The else-if makes DeviceNet and EtherCAT
            // mutually exclusive: '2' gives DeviceNet only, '8' or '9' gives EtherCAT only, and
            // '0' or any other character gives neither.
            if (PIN[5] == '2') Features.DeviceNet = true;
            else if (PIN[5] == '8' || PIN[5] == '9') Features.EtherCAT = true;
            // LED needs exactly '1' at position 7, "Front Panel Option". Both '0' ("None") and any
            // other character leave it unset by this method.
            if (PIN[7] == '1') Features.LED = true;
            // UserCard uses a not-'0' test rather than an exact match, so every non-zero code for
            // "Analog User Card" enables it, letters included. The codes '2', '3', '8', '9', 'G'
            // and 'K' all set the flag, and only '0' ("None") leaves it off.
            if (PIN[8] != '0') Features.UserCard = true;
            // Position 12 is "DC Inverter (ISOTOP)". Only '2' ("Two Inverters") sets TwoInverters,
            // while '1' ("One Inverter") leaves it unset. A single-inverter unit is therefore
            // represented by TwoInverters not being raised here rather than by a flag of its own.
            if (PIN[12] == '2') Features.TwoInverters = true;
            // Pulsing is enabled for any character other than '0' at position 14, so the listed
            // code '3' ("Multi-Level Pulsing Enabled") sets it.
            if (PIN[14] != '0') Features.Pulsing = true;
            // DualPulsing is tested on its own rather than in an else branch, and it needs exactly
            // '2'. Because '2' also passes the not-'0' test above, this method never raises
            // DualPulsing without Pulsing. A '3' yields Pulsing alone.
            if (PIN[14] == '2') Features.DualPulsing = true;
            // Position 15 is "CEX". Code '1' ("Standard CEX Mode") or any other non-'0' character
            // sets the flag, and '0' ("Disabled") leaves it clear.
            if (PIN[15] != '0') Features.CEX = true;
            // Position 19 is "Arc Management", and any non-'0' character sets the flag. This
            // method never reads position 18, "F47 Recovery Mode", so that option raises no
            // Features flag here.
            if (PIN[19] != '0') Features.ArcManagement = true;
            // Position 20 is "HALO Mode", and only '1' ("HALO Serial Mode") sets HALO. Positions
            // 21 and 22, "Special I/O Port 1" and "Match Interface", are not read by this method.
            if (PIN[20] == '1') Features.HALO = true;
            // Position 23 is "IMD Filter", and only '1' ("Enabled") sets IMD. Position 24, "Fast
            // Ignition", is skipped, so it raises no flag here.
            if (PIN[23] == '1') Features.IMD = true;
            // Position 25 is "Statistics", and only '1' sets the flag. Both '0' and any character
            // outside the listed pair leave it unset by this method.
            if (PIN[25] == '1') Features.Statistics = true;
            // Position 26 is "Fast DAQ" and is the highest position this method reads. Positions
            // 0, 1, 4, 6, 9 to 11, 13, 16 to 18, 21, 22, 24 and 27 onward raise no flag here. So
            // options such as output power, default control mode, default regulation mode and
            // "Hidden Faults" do not affect Features through this method.
            if (PIN[26] == '1') Features.FastDAQ = true;
        }

        #endregion

        #endregion
    }
}
