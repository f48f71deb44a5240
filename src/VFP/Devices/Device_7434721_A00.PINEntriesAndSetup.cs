/*
 * Describes one generator model to the rest of the program. It holds fixed tables that decode its
 * part-number (PIN) characters, FPGA fault and interrupt bits, thermistor channels, time bases,
 * logging events and statistics names, and it overrides three hooks. SetupDeviceFeatures runs the
 * base setup first and then a fixed chain of setup calls. GetBoundValues reads frequency limits
 * from the unit into MinFrequency and MaxFrequency, keeping the defaults when a read returns
 * nonzero or yields 0. GetEnabledFeatures clears Features, sets flags from single PIN characters
 * and makes one probe call. The PIN characters it tests use the same values that PINEntries lists
 * at the same positions, so a change to one side means checking the other.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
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
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Main;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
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

namespace VFP.Devices
{
    partial class Device_7434721_A00: AEDevice, IPowerOnOff, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, ISetpointDurationTableMultiLevelPulsing, IPowerReadoutSingleDualPulsing, IPowerReadoutMultiLevelPulsing, IFrequencyReadoutSingleDualPulsing, IFrequencyReadoutQuadPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IControlMode, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
                            IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
                            IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingParametersMultiLevelConsolidated, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
                            IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
                            IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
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
                            IPINReadOnly, IPINEdit,
                            IPerformanceMonitorStatistics,
                            IFanOperation4,
                            IFanSpeed4SingleCommand,
                            IFanSmokeDetector2,
                            ILEDPanel,
                            IDCVoltageOffsetCalibration,
                            IDCCurrentOffsetCalibration,
                            IPhaseOffsetCalibration,
                            IOutputAmplitudeScaleFactor,
                            IOutputPhaseCalibrationValue,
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
                            IRegisterEditorMultiLevelPulsing,
                            IDCSectionFPGA,
                            IControlLoopGain,
                            IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
                            IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                            IEEPROMDigitalSignature, IEEPROM,
                            ILogging,
                            ISmithChart,
                            IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                            IMonitor,
                            IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog,
                            ITuningLog,
                            IFastDAQ,
                            IResetStatistics,
                            IEasyButton
    {
        // One entry per PIN character position, 31 in all. GetEnabledFeatures tests PIN[2],
        // PIN[14] and others against exactly the keys listed at the same index here, so list
        // position equals PIN character position; for example, entry 14 is Pulsing with keys '0'
        // to '3'. Each dictionary maps the character found at that position to its label. Keys are
        // chars and include letters such as 'C', 'D' and 'G'. A character missing from a
        // dictionary has no label in this table.
        public List<PINEntry> PINEntries
        {
            get;
            // The setter is protected so a derived model can replace the whole table with its own.
            protected set;
        } =
            new List<PINEntry>()
            {
                new PINEntry("Output Power",                    false, new Dictionary<char, string>() { { '2', "3000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" }, { '9', "1000 W" }, {'C', "1250 W"}, {'D', "5500 W"} }),
                new PINEntry("Output Frequency",                false, new Dictionary<char, string>() { { '0', "13.56 MHz Fixed" }, { '2', "13.56 MHz ± 5%" }, { '8', "Fixed" }, { '9', "Variable" } }),
                new PINEntry("Tuning Algorithm",                false, new Dictionary<char, string>() { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" }, {'8', "Tuning Algorithm #8"} }),
                new PINEntry("Integrated Serial Ports",         false, new Dictionary<char, string>() { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } }),
                new PINEntry("Integrated Ethernet Ports",       false, new Dictionary<char, string>() { { '0', "None" }, { '1', "10/100 BaseT Port" } }),
                new PINEntry("Expansion I/O Port 1",            false, new Dictionary<char, string>() { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '8', "EtherCAT" }, { '9', "EtherCAT COE" } }),
                new PINEntry("Expansion I/O Port 2",            false, new Dictionary<char, string>() { { '0', "None" } }),
                new PINEntry("Front Panel Option",            false, new Dictionary<char, string>() { { '0', "None" }, { '1', "LED Front Panel" } }),
                new PINEntry("Analog User Card",                false, new Dictionary<char, string>() { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN Apex 'G'" }, { 'G', "25PIN Apex 2X" } }),
                new PINEntry("Measurement System",              false, new Dictionary<char, string>() { { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
                new PINEntry("Logic Board",                     false, new Dictionary<char, string>() { { '2', "Paramount HF" } }),
                new PINEntry("CPU Module",                      false, new Dictionary<char, string>() { { '2', "ColdFire MCF5474" } }),
                new PINEntry("DC Inverter (ISOTOP)",            false, new Dictionary<char, string>() { { '1', "One Inverter" }, { '2', "Two Inverters" } }),
                new PINEntry("Output Circulator",               false, new Dictionary<char, string>() { { '0', "None" } }),
                new PINEntry("Pulsing",                         false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Dual Level Pulsing" }, { '3', "Multi Level Pulsing" } }),
                new PINEntry("CEX",                             false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
                new PINEntry("Default Control Mode",            false, new Dictionary<char, string>() { { '2', "Host Control" }, { '4', "Analog Control" } }),
                new PINEntry("Default Regulation Mode",         false, new Dictionary<char, string>() { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
                new PINEntry("F47 Recovery Mode",               false, new Dictionary<char, string>() { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
                new PINEntry("Arc Management",                  false, new Dictionary<char, string>() { { '0', "None" }, { '1', "Enabled" } }),
                new PINEntry("HALO Mode",                       false, new Dictionary<char, string>() { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
                new PINEntry("Special I/O Port 1",              false, new Dictionary<char, string>() { { '0', "None" } }),
                new PINEntry("Match Interface",                 false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
                new PINEntry("IMD Filter",                      false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
                new PINEntry("Reserved",                        true,  new Dictionary<char, string>() { { '0', "0" } }),
                new PINEntry("Reserved",                        true,  new Dictionary<char, string>() { { '0', "0" } }),
                new PINEntry("Reserved",                        true,  new Dictionary<char, string>() { { '0', "0" } }),
                new PINEntry("Reserved",                        true,  new Dictionary<char, string>() { { '0', "0" } }),
                new PINEntry("Reserved",                        true,  new Dictionary<char, string>() { { '0', "0" } }),
                new PINEntry("Reserved",                        true,  new Dictionary<char, string>() { { '0', "0" } }),
                new PINEntry("Reserved",                        false, new Dictionary<char, string>() { { '0', "None" } }),
            };

        // The defaults are 13.56 MHz ± 5% counted in hertz: 13,560,000 × 1.05 = 14,238,000 and
        // 13,560,000 × 0.95 = 12,882,000. GetBoundValues overwrites them when the unit reports a
        // nonzero limit. Only MaxFrequency is virtual, so a derived model can override the
        // accessors of the upper bound but not the lower one.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        public uint MinFrequency { get; set; }  = 12882000;
        // This is a field-level power bound. GetBoundValues declares a local of the same name, so
        // nothing in that method reads or writes this field.
        ushort maxPower = 3000;
        
        // Keyed lookup tables for fault, warning and system-statistics codes. They start empty
        // here, and the protected setters let derived classes replace them.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Delay mode codes 0 to 2 with their labels. Because the codes are contiguous from 0, each
        // code equals its list index in this table, which is not true of TimeBases or Thermistors.
        public List<Tuple<ushort, string>> TuningDelayModes {
            get;
            protected set;
        }                       
            = new List<Tuple<ushort, string>> { new Tuple<ushort, string>(0, "Post-Ignition"),
                                                new Tuple<ushort, string>(1, "Pre-Ignition"),
                                                new Tuple<ushort, string>(2, "Event Driven")
                                              };

        // Starts empty, unlike RegulationModes below, which is filled in.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Keys are the numbers 6 to 9, matching the Default Regulation Mode PIN characters '6' to
        // '9'. A PIN character must be converted before lookup: '7' - '0' = 7 gives "Delivered",
        // while casting '7' directly gives 55, which is not a key.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string> { { 6, "Forward" }, { 7, "Delivered" }, { 8, "External" }, { 9, "VA Limit" } };

        // Starts with no entries; the protected setter lets a derived model supply its own set.
        public Map<ushort, string> IgnitionModes {
            get;
            protected set;
        } = new Map<ushort, string>() { };

        // Search mode codes 0 to 4, each mapped to one label.
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>() { { 0, "Disabled" }, { 1, "Standard" }, { 2, "Wide" }, {3, "Narrow" }, { 4, "Reversing" } };

        // Every code is a distinct single bit, from 0x01 up to 0x1000, 13 bits in all. A combined
        // value such as 0x0C therefore contains exactly the 0x04 and 0x08 entries, LOGIC_PWR_SAVE
        // and INTLK_OPEN, and no others.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
                                                                                    {
                                                                                        new Tuple<ushort, string>(0x01, "LOW_12V"),
                                                                                        new Tuple<ushort, string>(0x02, "F47_EVENT"),
                                                                                        new Tuple<ushort, string>(0x04, "LOGIC_PWR_SAVE"),
                                                                                        new Tuple<ushort, string>(0x08, "INTLK_OPEN"),
                                                                                        new Tuple<ushort, string>(0x10, "BOOST_SCR_OFF"),
                                                                                        new Tuple<ushort, string>(0x20, "BOOST_OVER_V"),
                                                                                        new Tuple<ushort, string>(0x40, "BOOST_UNDER_V"),
                                                                                        new Tuple<ushort, string>(0x80, "FLUX_HIGH"),
                                                                                        new Tuple<ushort, string>(0x100, "DAC_CTRL_LINK_BAD"),
                                                                                        new Tuple<ushort, string>(0x200, "BOOST_LINK_BAD"),
                                                                                        new Tuple<ushort, string>(0x400, "GEN_DATA_LINK_BAD"),
                                                                                        new Tuple<ushort, string>(0x800, "AC_BAD"),
                                                                                        new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT")
                                                                                    };

        // Only bits 0x01, 0x04 and 0x08 have names. Bit 0x02 has no entry, so a value with that
        // bit set gets no label from this list.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
                                                                                    {
                                                                                        new Tuple<ushort,string>(0x01, "LOW_10V"),
                                                                                        new Tuple<ushort,string>(0x04, "GENERAL_DATA_LINK_BAD"),
                                                                                        new Tuple<ushort,string>(0x08, "SDOWN_LATCHED"),
                                                                                    };

        // Named bits start at 0x08 and skip 0x100, so bits 0x01 to 0x04 and bit 0x100 have no
        // label here. Example: 0x48 = 0x40 + 0x08 matches Main Comm Active and Main Power Save.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
                                                                                                {
                                                                                                    new Tuple<ushort, string>(0x08, "Main Power Save"),
                                                                                                    new Tuple<ushort, string>(0x10, "Buck Power Save"),
                                                                                                    new Tuple<ushort, string>(0x20, "RF Control Power Save"),
                                                                                                    new Tuple<ushort, string>(0x40, "Main Comm Active"),
                                                                                                    new Tuple<ushort, string>(0x80, "Buck Comm Active"),
                                                                                                    new Tuple<ushort, string>(0x200, "RF Control Comm Active"),
                                                                                                };

        // Uses the same bit values as buckFPGAFaults for LOW_10V and GENERAL_DATA_LINK_BAD. Bit
        // 0x02, which has no entry in the buck table, is SNUBBER_V_HIGH here.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
                                                                                        {
                                                                                            new Tuple<ushort, string>(0x01, "LOW_10V"),
                                                                                            new Tuple<ushort, string>(0x02, "SNUBBER_V_HIGH"),
                                                                                            new Tuple<ushort, string>(0x04, "GENERAL_DATA_LINK_BAD"),
                                                                                        };

        // Maps logic register addresses to names. It starts empty here, and the protected setter
        // allows replacement by a derived class.
        public Map<uint, string> LogicRegisters {
            get;
            protected set;
        }                       
            = new Map<uint, string>();

        // Input latch bit names start empty here, as do the output latch names below, while
        // LEDLatchEntries is filled in.
        public Dictionary<int, string> InputLatchEntries
        {
            get;
            protected set;
        }
            = new Dictionary<int, string>();

        // Starts empty; the keys are latch positions, as in LEDLatchEntries.
        public Dictionary<int, string> OutputLatchEntries {
            get;
            protected set;
        } 
            = new Dictionary<int, string>();

        // Keys 0 to 7 are the eight LED latch positions, one label each, with no gaps.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } =
            new Dictionary<int, string>()                                           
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

        // Channel numbers are not contiguous. Inverter 1 uses 0 to 3, inverter 2 repeats the same
        // four sensors at 8 to 11 (each one 8 higher), and the combiner is 16. Look channels up by
        // Item1, not by list index, because index 4 holds channel 8.
        public List<Tuple<ushort, string>> Thermistors {
            get;
            protected set;
        }                       
            = new List<Tuple<ushort, string>>()
            {
                new Tuple<ushort, string>(0, "Ambient Inverter 1"),
                new Tuple<ushort, string>(1, "Heated Inverter 1"),
                new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"),
                new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"),
                new Tuple<ushort, string>(8, "Ambient Inverter 2"),
                new Tuple<ushort, string>(9, "Heated Inverter 2"),
                new Tuple<ushort, string>(10, "DC Coldplate Inverter 2"),
                new Tuple<ushort, string>(11, "RF Coldplate Inverter 2"),
                new Tuple<ushort, string>(16, "Combiner"),
            };

        // Starts empty; the protected setter allows replacement.
        public List<LoggingEntry> LoggingEntries {
            get;
            protected set;
        }                       
            = new List<LoggingEntry>();

        // Holds 48 names in a fixed order. The first 20 are for State 1: minimum, maximum, average
        // and standard deviation for each of forward, reflected and delivered power, frequency and
        // gamma squared. The same 20 follow for State 0, then 4 each for pulsing frequency and
        // duty cycle. The property is virtual and has a public setter, so both callers and derived
        // classes can replace the list.
        public virtual List<string> LoggingStatisticsVariables
        {
            get;
            set;
        } = new List<string>()
            {
                "State 1 Min Sample Forward Power",
                "State 1 Max Sample Forward Power",
                "State 1 Avg Sample Forward Power",
                "State 1 Std Dev Sample Forward Power",
                "State 1 Min Sample Reflected Power",
                "State 1 Max Sample Reflected Power",
                "State 1 Avg Sample Reflected Power",
                "State 1 Std Dev Sample Reflected Power",
                "State 1 Min Sample Delivered Power",
                "State 1 Max Sample Delivered Power",
                "State 1 Avg Sample Delivered Power",
                "State 1 Std Dev Sample Delivered Power",
                "State 1 Min Sample Frequency",
                "State 1 Max Sample Frequency",
                "State 1 Avg Sample Frequency",
                "State 1 Std Dev Sample Frequency",
                "State 1 Min Sample Gamma Squared",
                "State 1 Max Sample Gamma Squared",
                "State 1 Avg Sample Gamma Squared",
                "State 1 Std Dev Sample Gamma Squared",
                "State 0 Min Sample Forward Power",
                "State 0 Max Sample Forward Power",
                "State 0 Avg Sample Forward Power",
                "State 0 Std Dev Sample Forward Power",
                "State 0 Min Sample Reflected Power",
                "State 0 Max Sample Reflected Power",
                "State 0 Avg Sample Reflected Power",
                "State 0 Std Dev Sample Reflected Power",
                "State 0 Min Sample Delivered Power",
                "State 0 Max Sample Delivered Power",
                "State 0 Avg Sample Delivered Power",
                "State 0 Std Dev Sample Delivered Power",
                "State 0 Min Sample Frequency",
                "State 0 Max Sample Frequency",
                "State 0 Avg Sample Frequency",
                "State 0 Std Dev Sample Frequency",
                "State 0 Min Sample Gamma Squared",
                "State 0 Max Sample Gamma Squared",
                "State 0 Avg Sample Gamma Squared",
                "State 0 Std Dev Sample Gamma Squared",
                "Pulsing Frequency Min Sample",
                "Pulsing Frequency Max Sample",
                "Pulsing Frequency Avg Sample",
                "Pulsing Frequency Std Dev Sample",
                "Pulsing Duty Cycle Min Sample",
                "Pulsing Duty Cycle Max Sample",
                "Pulsing Duty Cycle Avg Sample",
                "Pulsing Duty Cycle Std Dev Sample",
            };

        // Plots, monitor variables and FastDAQ variables start empty here. SetupDeviceFeatures
        // calls the setup methods named after each of them.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        public List<FastDAQVariable> FastDAQVariables {
            get;
            protected set;
        }                       
            = new List<FastDAQVariable>();

        // Trigger codes 0 to 6 are contiguous, one per trigger source, so each code is also its
        // position in the dictionary's initializer.
        public Dictionary<UInt16, string> FastDAQTriggers { get; protected set; } =
            new Dictionary<UInt16, string>()
            {
                {0, "Manual" },
                {1, "RF ON" },
                {2, "RF State 1 Pulsing" },
                {3, "RF State 0 Pulsing" },
                {4, "Frequency Change" },
                {5, "Setpoint Change" },
                {6, "Power-Save Change" }
            };

        // Ordered by duration, not by code, so the codes run 0, 5, 6, 1, 2, 3, 4. The "20 mS"
        // entry has code 5 but sits at index 1, so selections must go by Item1.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } =
            new List<Tuple<byte, string>>() { new Tuple<byte, string>(0, "10 mS"),
                                              new Tuple<byte, string>(5, "20 mS"),
                                              new Tuple<byte, string>(6, "50 mS"),
                                              new Tuple<byte, string>(1, "100 mS"),
                                              new Tuple<byte, string>(2, "200 mS"),
                                              new Tuple<byte, string>(3, "500 mS"),
                                              new Tuple<byte, string>(4, "1000 mS")
                                            };
        // Matches TimeBases without code 0 ("10 mS"), so the shortest option offered here is 20
        // mS. The codes for the other durations are the same in both lists.
        public List<Tuple<byte, string>> CustomerTimeBases {
            get;
            protected set;
        }                       
            = new List<Tuple<byte, string>>() { new Tuple<byte, string>(5, "20 mS"),
                                                new Tuple<byte, string>(6, "50 mS"),
                                                new Tuple<byte, string>(1, "100 mS"),
                                                new Tuple<byte, string>(2, "200 mS"),
                                                new Tuple<byte, string>(3, "500 mS"),
                                                new Tuple<byte, string>(4, "1000 mS")
                                              };
        // Each tuple holds the name first and then the bit number, the reverse of the other tables
        // in this class. Bit numbers run from 0 to 35 with gaps at 4, 8, 9, 10, 17, 24 and 27,
        // which have no event name.
        public List<Tuple<string, byte>> LoggingEvents {
            get;
            protected set;
        }                       
            = new List<Tuple<string, byte>>(){ new Tuple<string, byte>("Tuning Status", 0),
                                               new Tuple<string, byte>("Setpoint Ramping", 1),
                                               new Tuple<string, byte>("Recipe Active", 2),
                                               new Tuple<string, byte>("Recipe Enabled", 3),
                                               new Tuple<string, byte>("RF Output On", 5),
                                               new Tuple<string, byte>("RF Output Requested", 6),
                                               new Tuple<string, byte>("Setpoint Tolerance", 7),
                                               new Tuple<string, byte>("Coldplate Overtemp", 11),
                                               new Tuple<string, byte>("Frequency Mode", 12),
                                               new Tuple<string, byte>("Pulsing Enabled", 13),
                                               new Tuple<string, byte>("Arc Enabled", 14),
                                               new Tuple<string, byte>("Interlock", 15),
                                               new Tuple<string, byte>("Tuning Status State 0", 16),
                                               new Tuple<string, byte>("High AC Line", 18),
                                               new Tuple<string, byte>("Setpoint Ramping State 0", 19),
                                               new Tuple<string, byte>("Low AC Line", 20),
                                               new Tuple<string, byte>("Protection Limit", 21),
                                               new Tuple<string, byte>("Setpoint Tolerance State 0", 22),
                                               new Tuple<string, byte>("Frequency Mode State 0", 23),
                                               new Tuple<string, byte>("Inverter Not Ready", 25),
                                               new Tuple<string, byte>("Fieldbus Error", 26),
                                               new Tuple<string, byte>("CEX Enabled", 28),
                                               new Tuple<string, byte>("Fault Present", 29),
                                               new Tuple<string, byte>("Warning Present", 30),
                                               new Tuple<string, byte>("CEX Lock", 31),
                                               new Tuple<string, byte>("AC On", 32),
                                               new Tuple<string, byte>("Error", 33),
                                               new Tuple<string,byte>("Process Status", 34),
                                               new Tuple<string,byte>("Polled Log Timer", 35)
                                              };            

        // All construction work happens in the base constructor. C# runs the field initializers
        // above before that base constructor, so every table here is already populated when any
        // base code runs.
        public Device_7434721_A00(AEBusComm _comm, CommunicationParams _commParams): base(_comm, _commParams)
        {
            
        }

        protected override void SetupDeviceFeatures()
        {
            // The base setup runs first, so each of the five setup calls below can rely on
            // whatever the base setup has created. The five calls then run in this fixed order.
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupLoggingEntries();
        }

        protected override void GetBoundValues()
        {
            // This local hides the field of the same name. All three limit getters below receive
            // it by ref, and each one starts from whatever the previous call left in it.
            ushort maxPower = 0;

            GetUserPowerLimit(ref maxPower);
            GetUserReflectedLimit(ref maxPower);
            GetMaxExternalFeedbackValue(ref maxPower);

            // temp starts at 0 and is reused for both reads. A limit is stored only when its
            // getter returns 0 and the value read is nonzero. Example: if GetMinFrequency returns
            // 0 and yields 13,000,000, MinFrequency becomes 13,000,000; if it returns anything
            // else, MinFrequency stays at 12,882,000.
            uint temp = 0;
            if(GetMinFrequency(ref temp) == 0 && temp != 0)
            {
                MinFrequency = temp;
            }

            // If the value read is 0, the current maximum is kept, so a unit that reports 0 leaves
            // MaxFrequency at 14,238,000 or at whatever an override of the virtual property holds.
            if (GetMaxFrequency(ref temp) == 0 && temp != 0)
            {
                MaxFrequency = temp;
            }
        }

        protected override void GetEnabledFeatures()
        {
            // Reset runs first because every branch below only sets flags to true. Without it,
            // flags from an earlier PIN would carry over.
            Features.Reset();

            // Any character other than '0' enables tuning, even one that has no algorithm flag of
            // its own below. For example, '3' sets both Tuning and TuningAlgorithm3, while an
            // unlisted character sets only Tuning.
            if(PIN[2] != '0')
            {
                Features.Tuning = true;
            }

            if(PIN[2] == '3')
            {
                Features.TuningAlgorithm3 = true;
            }
            else if(PIN[2] == '6')
            {
                Features.TuningAlgorithm6 = true;
            }
            else if(PIN[2] == '8')
            {
                Features.TuningAlgorithm8 = true;
            }

            // Only '2' sets DeviceNet. The table's '6' (DeviceNet host control) and '3' (Profibus)
            // set no flag here, and both '8' and '9' set EtherCAT.
            if (PIN[5] == '2')
            {
                Features.DeviceNet = true;
            }
            else if (PIN[5] == '8' || PIN[5] == '9')
            {
                Features.EtherCAT = true;
            }

            // The LED flag needs exactly '1', the LED Front Panel option; any other character
            // leaves it false.
            if(PIN[7] == '1')
            {
                Features.LED = true;
            }

            // '1' sets only Pulsing, '2' also sets DualPulsing and '3' also sets
            // MultiLevelPulsing. Any other non-'0' character sets Pulsing alone.
            if (PIN[14] != '0')
            {
                Features.Pulsing = true;
            }

            if(PIN[14] == '2')
            {
                Features.DualPulsing = true;
            }
            else if(PIN[14] == '3')
            {
                Features.MultiLevelPulsing = true;
            }

            // Any character other than '0' enables CEX, not only the listed '1'.
            if (PIN[15] != '0')
            {
                Features.CEX = true;
            }

            // Arc management also turns on for any character other than '0'.
            if (PIN[19] != '0')
            {
                Features.ArcManagement = true;
            }

            // HALO needs exactly '1'; any other character leaves it off.
            if(PIN[20] == '1')
            {
                Features.HALO = true;
            }

            // The IMD filter position must be exactly '1'.
            if (PIN[23] == '1')
            {
                Features.IMD = true;
            }

            // FastDAQ is enabled only when character 26 is '1'.
            if (PIN[26] == '1')
            { 
                Features.FastDAQ = true;
            }

            // FastIgnition is decided by querying the unit, not from the PIN. A 0 return from
            // reading the sweep time sets the flag, and the time value that was read is discarded.
            ushort temp = 0;
            if (GetFastIgnitionSweepTime(ref temp) == 0)
            {
                Features.FastIgnition = true;
            }
        }
    }
}
