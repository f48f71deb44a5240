/*
 * Defines a generator device class that implements a long list of capability interfaces on top of
 * AEDevice, and holds the fixed tables that turn device codes into display text. The tables cover
 * PIN option characters, control and regulation mode bytes, FPGA fault and interrupt bit masks,
 * LED latch indices, FastDAQ triggers, logging time bases and logging event codes, plus the
 * frequency band and power limit. Every table is filled by a property or field initializer, and
 * the constructor only forwards the communication objects to the base class. Because the tables
 * are instance members with protected setters, a derived device class can replace a whole table
 * rather than edit this one.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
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
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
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

namespace VFP.Devices
{
    partial class Device_7434741_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton
    {
        // Decoding table for the main PIN: 31 entries, each with a label, a flag and a map from
        // one PIN character to its meaning. The keys are characters, not digits, so letter options
        // such as 'C' (1250 W) and 'G' (Apex 2X) fit beside '0' to '9'. The flag is false for the
        // first 24 entries, true for the six from "Fast Ignition" through the second "Reserved",
        // and false again for the last "Reserved". The "Default Regulation Mode" characters '6' to
        // '9' carry the same labels as the RegulationModes byte keys 0x06 to 0x09 below, so the
        // two tables need to be changed together.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>(new PINEntry[]
        {
            new PINEntry("Output Power",false,
                new Dictionary<char, string>()
                {
                    {'2',"3000 W"},{'6',"1500 W"},{'7',"2000 W"},{'8',"6000 W"},{'9',"1000 W"},{'C',"1250 W"},{'D',"5500 W"}
                }),
            new PINEntry("Output Frequency",false,
                new Dictionary<char, string>()
                {
                    {'0',"13.56 MHz Fixed"},{'2',"13.56 MHz ± 5%"},{'8',"Fixed"},{'9',"Variable"}
                }),
            new PINEntry("Tuning Algorithm",false,
                new Dictionary<char, string>()
                {
                    {'0',"No Tuning"},{'3',"Tuning Algorithm #3"},{'6',"Tuning Algorithm #6"},{'8',"Tuning Algorithm #8"}
                }),
            new PINEntry("Integrated Serial Ports",false,
                new Dictionary<char, string>()
                {
                    {'1',"1 Port, AEBus"},{'2',"2 Ports, AEBus"}
                }),
            new PINEntry("Integrated Ethernet Ports",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"},{'1',"10/100 BaseT Port"}
                }),
            new PINEntry("Expansion I/O Port 1",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"},{'2',"DeviceNet (Dnet Control)"},{'3',"Profibus"},{'6',"DeviceNet (Host Control)"},{'9',"EtherCAT COE"}
                }),
            new PINEntry("Expansion I/O Port 2",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"}
                }),
            new PINEntry("Front Panel Option",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"},{'1',"LED Front Panel"}
                }),
            new PINEntry("Analog User Card",false,
                new Dictionary<char, string>()
                {
                    {'2',"25PIN APEX Std."},{'3',"25PIN RFG"},{'8',"25PIN NV3"},{'9',"25PIN Apex 'G'"},{'G',"25PIN Apex 2X"}
                }),
            new PINEntry("Measurement System",false,
                new Dictionary<char, string>()
                {
                    {'2',"4X Digital"},{'3',"Simulation Mode"}
                }),
            new PINEntry("Logic Board",false,
                new Dictionary<char, string>()
                {
                    {'2',"Paramount HF"},{'3',"Paramount w/ Fan PWM"}
                }),
            new PINEntry("CPU Module",false,
                new Dictionary<char, string>()
                {
                    {'2',"ColdFire MCF5474"}
                }),
            new PINEntry("DC Inverter (ISOTOP)",false,
                new Dictionary<char, string>()
                {
                    {'1',"One Inverter"},{'2',"Two Inverters"}
                }),
            new PINEntry("Output Circulator",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"}
                }),
            new PINEntry("Pulsing",false,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"},{'1',"Enabled"},{'2',"Dual Level Pulsing"}
                }),
            new PINEntry("CEX",false,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"},{'1',"Standard CEX Mode"}
                }),
            new PINEntry("Default Control Mode",false,
                new Dictionary<char, string>()
                {
                    {'2',"Host Control"},{'4',"Analog Control"}
                }),
            new PINEntry("Default Regulation Mode",false,
                new Dictionary<char, string>()
                {
                    {'6', "Forward"},{'7', "Delivered"},{'8',"External"},{'9',"VA Limit"}
                }),
            new PINEntry("F47 Recovery Mode",false,
                new Dictionary<char, string>()
                {
                    {'0',"Don't Recover"},{'1',"Recover After F47 Event"}
                }),
            new PINEntry("Arc Management",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"},{'1',"Enabled"}
                }),
            new PINEntry("HALO Mode",false,
                new Dictionary<char, string>()
                {
                    {'0',"Non-HALO"},{'1',"HALO Serial Mode"}
                }),
            new PINEntry("Special I/O Port 1",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"}
                }),
            new PINEntry("Match Interface",false,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"},{'1',"Enabled"}
                }),
            new PINEntry("IMD Filter",false,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"},{'1',"Enabled"}
                }),
            new PINEntry("Fast Ignition",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"},{'1',"Enabled"}
                }),
                new PINEntry("Statistics",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"},{'1',"Enabled"}
                }),
                new PINEntry("FastDAQ",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"},{'1',"Enabled"}
                }),
                new PINEntry("Hidden Faults",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"},{'1',"Enabled"}
                }),
                new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"0"}
                }),
                new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"0"}
                }),
                new PINEntry("Reserved",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"}
                })
        });
        // Decoding table for the extended PIN, also 31 entries, each with the flag set to true.
        // Only the second entry, "RF Bias DAC Selection", has two real options ('0' and '1').
        // Every other entry is "Reserved" with just '0' mapped to "Disabled". Entries are not
        // keyed by position, so the position of each entry in the list is the only thing that ties
        // it to its place in the PIN. Inserting or removing an entry therefore shifts every entry
        // after it.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>(new PINEntry[]
        {
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("RF Bias DAC Selection",true,
                new Dictionary<char, string>()
                {
                    {'0',"LTC2601"},{'1',"LTC2642"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                }),
            new PINEntry("Reserved",true,
                new Dictionary<char, string>()
                {
                    {'0',"Disabled"}
                })
        });
        // Holds the same figure as the "3000 W" option (character '2') of the Output Power PIN
        // entry. Being a ushort, it can hold at most 65535, which is enough for the largest listed
        // option, 6000 W.
        private ushort maxPower = 3000;
        // The two bounds are 13,560,000 plus and minus 5 percent (678,000): 13,560,000 × 1.05 =
        // 14,238,000. That is the same band as the "13.56 MHz ± 5%" Output Frequency option. This
        // property is virtual so a derived device can report a different upper bound; MinFrequency
        // is not virtual.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        // 13,560,000 × 0.95 = 12,882,000, the lower edge of the same ±5 percent band. Anything
        // that checks a frequency against this range relies on MinFrequency staying below
        // MaxFrequency.
        public uint MinFrequency { get; set; } = 12882000;
        // Maps 16-bit fault codes to text. It starts empty, and the constructor adds nothing to
        // it.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        // Maps 16-bit warning codes to text. Like faultDescriptions, it starts empty, and the
        // constructor adds nothing.
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        // Keyed by byte rather than ushort, so it can hold at most 256 distinct statistic codes.
        // It starts empty.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        // Starts empty, even though the "Default Control Mode" PIN entry names Host Control ('2')
        // and Analog Control ('4'). The constructor adds no entries.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // The byte keys 0x06 to 0x09 match the "Default Regulation Mode" PIN characters '6' to
        // '9', label for label. Because this is a Dictionary, adding a duplicate key to the
        // initializer would throw when the object is constructed.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            {0x06,"Forward"}, {0x07,"Delivered"}, {0x08,"External"}, {0x09,"VA Limit"}
        };
        // Starts empty. Map is a library type whose behavior is not defined here.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();
        // Search mode codes run 0 to 4 with no gaps, and 0 means "Disabled".
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>
        {
            { 0, "Disabled" },
            { 1, "Standard" },
            { 2, "Wide" },
            { 3, "Narrow" },
            { 4, "Reversing" }
        };
        // Main FPGA fault flags. Each mask is a single, distinct bit, from 0x0001 up to 0x1000, so
        // 13 consecutive bits with no overlap. A register value can therefore carry several at
        // once. For example, 0x0081 is 0x0080 | 0x0001, which covers FLUX_HIGH and LOW_12V. A List
        // of tuples keeps the declared order, and the code does not enforce unique masks.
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
        // Buck FPGA fault flags. These use the same single-bit layout, but 0x0002 has no entry, so
        // only bits 0, 2 and 3 have names. A value with bit 0x0002 set matches nothing in this
        // list.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };
        // Interrupt source flags, also single bits. The list starts at 0x0008, leaving bits 0x0001
        // to 0x0004 unnamed, and it skips 0x0100 between "Buck Comm Active" (0x0080) and "RF
        // Control Comm Active" (0x0200). The entries come in pairs per board (main, buck and RF
        // control) for power save and for comm active.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>(0x0200, "RF Control Comm Active")
        };
        // RF control FPGA fault flags in bits 0x0001 to 0x0004. LOW_10V and GENERAL_DATA_LINK_BAD
        // sit on the same masks as in the buck list, while 0x0002 is used here and not there.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };
        // Uses 32-bit keys, unlike the 16-bit fault tables. It starts empty, and the constructor
        // adds no entries.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();
        // Input latch labels keyed by int. It starts empty, and the constructor adds nothing.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Output latch labels keyed by int. It starts empty, and the constructor adds nothing.
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // LED latch labels keyed by the indices 0 through 7, eight entries with no gaps. The two
        // CVR interlock entries are 6 and 7.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            {0, "Fault" },
            {1, "Overtemp" },
            {2, "Power Limit" },
            {3, "Interlock" },
            {4, "RF On Status" },
            {5, "AC On" },
            {6, "CVR Interlock 1" },
            {7, "CVR Interlock 2" }
        };
        // Starts empty. It is a List of tuples rather than a Dictionary, so duplicate codes would
        // not be rejected.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();
        // Tuning delay mode codes 0 to 2. A List of tuples keeps them in this order for anything
        // that lists them.
        public List<Tuple<ushort, string>> TuningDelayModes { get; protected set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0, "Post-Ignition"),
            new Tuple<ushort, string>(1, "Pre-Ignition"),
            new Tuple<ushort, string>(2, "Event Driven")
        };
        // Starts empty. Like the other lists with protected setters, a derived class can assign a
        // whole new list.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        // The only collection here that is virtual, so a derived device can supply its own set of
        // Smith chart plots by overriding it.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        // Starts empty. The constructor adds no monitor variables.
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        // Starts empty. The constructor adds no FastDAQ variables.
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // FastDAQ trigger codes 0x00 to 0x06, where 0x00 is "Manual". The threshold triggers below
        // continue at 0x0007 and 0x0008, so the two tables share one code space without overlap. A
        // new trigger in either table needs a code not already used in the other.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            {0x00,"Manual" },
            {0x01,"RF ON" },
            {0x02,"RF State 1 Pulsing" },
            {0x03,"RF State 0 Pulsing" },
            {0x04,"Frequency Change" },
            {0x05,"Setpoint Change" },
            {0x06,"Power-Save On" }
        };
        // Threshold trigger codes pick up where FastDAQTriggers ends, at 0x0007 (Forward Power)
        // and 0x0008 (Reflected Power).
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0x0007, "Forward Power" }, { 0x0008, "Reflected Power" }
        };
        // Ordered by duration (10 to 1000 mS), not by code. The codes in list order are 0x00,
        // 0x05, 0x06, 0x01, 0x02, 0x03, 0x04, so 20 mS and 50 mS use the two highest codes. A List
        // of tuples keeps this display order, which a Dictionary keyed by code does not guarantee.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>((byte)0x00, "10 mS"),
            new Tuple<byte, string>((byte)0x05, "20 mS"),
            new Tuple<byte, string>((byte)0x06, "50 mS"),
            new Tuple<byte, string>((byte)0x01, "100 mS"),
            new Tuple<byte, string>((byte)0x02, "200 mS"),
            new Tuple<byte, string>((byte)0x03, "500 mS"),
            new Tuple<byte, string>((byte)0x04, "1000 mS")
        };
        // The same codes and labels as TimeBases, without the 10 mS entry (0x00), so the shortest
        // customer choice is 20 mS (0x05). The two lists must keep matching codes for matching
        // durations.
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>((byte)0x05, "20 mS"),
            new Tuple<byte, string>((byte)0x06, "50 mS"),
            new Tuple<byte, string>((byte)0x01, "100 mS"),
            new Tuple<byte, string>((byte)0x02, "200 mS"),
            new Tuple<byte, string>((byte)0x03, "500 mS"),
            new Tuple<byte, string>((byte)0x04, "1000 mS")
        };
        // Each tuple puts the label first and the code second, the reverse of the other tuple
        // tables here. Codes rise from 0x00 to 0x23 with gaps: 0x04, 0x08 to 0x0A, 0x11, 0x18 and
        // 0x1B have no entry. Several events have a "State 0" partner, for example "Tuning Status"
        // (0x00) and "Tuning Status State 0" (0x10).
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>
        {
            new Tuple<string, byte>("Tuning Status", 0x00),
            new Tuple<string, byte>("Setpoint Ramping", 0x01),
            new Tuple<string, byte>("Recipe Active", 0x02),
            new Tuple<string, byte>("Recipe Enabled", 0x03),
            new Tuple<string, byte>("RF Output On", 0x05),
            new Tuple<string, byte>("RF Output Requested", 0x06),
            new Tuple<string, byte>("Setpoint Tolerance", 0x07),
            new Tuple<string, byte>("Coldplate Overtemp", 0x0B),
            new Tuple<string, byte>("Frequency Mode", 0x0C),
            new Tuple<string, byte>("Pulsing Enabled", 0x0D),
            new Tuple<string, byte>("Arc Enabled", 0x0E),
            new Tuple<string, byte>("Interlock", 0x0F),
            new Tuple<string, byte>("Tuning Status State 0", 0x10),
            new Tuple<string, byte>("High AC Line", 0x12),
            new Tuple<string, byte>("Setpoint Ramping State 0", 0x13),
            new Tuple<string, byte>("Low AC Line", 0x14),
            new Tuple<string, byte>("Protection Limit", 0x15),
            new Tuple<string, byte>("Setpoint Tolerance State 0", 0x16),
            new Tuple<string, byte>("Frequency Mode State 0", 0x17),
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

        // Passes the communication object and its parameters straight to AEDevice and does no
        // other work. In C#, the instance initializers above run before the base constructor does,
        // so every table here is already filled if the base constructor reads it.
        public Device_7434741_A00(AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams) { }
    }
}
