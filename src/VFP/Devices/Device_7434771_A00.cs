/*
 * Holds the shared state of one device model: fixed lookup tables that turn numeric codes,
 * single-bit masks and option characters into display text, plus bound values (power, reflected
 * and external limits, frequency range) and pulsing and regulation modes. On setup the base
 * feature setup runs first, then the device's own configuration, monitor, FastDAQ, Smith chart and
 * logging lists are built in that order. GetBoundValues reads the frequency range from the device
 * and keeps the defaults when a read fails or returns zero. Each limit and mode property has a
 * protected setter that raises its own event only when the stored value changes. When the
 * connection is closing and RF output is on, the user is asked whether to turn it off, and can
 * cancel the disconnect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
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
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Base device for all apex products with a maximum power output of 3000 W and
    /// a maximum frequency of 60 MHz
    /// </summary>
    internal partial class Device_7434771_A00 :
        AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {

        // Starts empty in this class and is keyed by a 16-bit code, so a code with no entry here
        // has no description text to show.
        protected Dictionary<ushort, string> faultDescriptions { get; set; }
            = new Dictionary<ushort, string>();

        protected Dictionary<ushort, string> warningDescriptions { get; set; }
            = new Dictionary<ushort, string>();

        // Keyed by a byte code rather than the 16-bit keys of the fault and warning tables, and
        // also starts empty.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; }
            = new Dictionary<byte, string>();

        // Starts empty; unlike RegulationModes, no control mode entries are filled in here.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Backing value for MaxPower; it keeps 3000 until a derived class or setup code assigns a
        // different nonzero value.
        private ushort maxPower = 3000;
        // Virtual, so a derived device can report its own limit. Only this class and derived
        // classes can assign it, because the setter is protected.
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            protected set
            {
                // Zero is ignored, so a failed or blank read cannot clear the limit. An equal
                // value is ignored too, so MaxPowerLimitChanged fires only on a real change, e.g.
                // 3000 to 1500 fires once, and a second 1500 does not fire again.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        // Default upper bound, 63000000, used until GetBoundValues reads a nonzero maximum from
        // the device; the setter is public and raises no event.
        public virtual uint MaxFrequency { get; set; } = 63000000;

        // Default lower bound, 57000000, replaced in GetBoundValues only when the device read
        // succeeds and returns a nonzero value.
        public uint MinFrequency { get; set; } = 57000000;

        // Keys 6 to 9 are the same digits used by the "Default Regulation Mode" entry of
        // PINEntries, so a code from either table names the same mode.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            {6, "Forward"},
            {7, "Delivered"},
            {8, "External"},
            {9, "VA Limit"}
        };

        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Bit-position style keys 0 to 7, one label per LED latch entry, filled in at construction
        // unlike the input and output latch tables, which start empty.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            {0, "Fault"},
            {1, "Overtemp"},
            {2, "Power Limit"},
            {3, "Interlock"},
            {4, "RF On Status"},
            {5, "AC On"},
            {6, "Interlock Auto"},
            {7, "RF ON Auto"},
        };

        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        // Starts at 0; unlike MaxPower, zero is an accepted value for this and the other limits
        // below.
        ushort reflectedPowerLimit = 0;
        // Setter is protected and raises ReflectedPowerLimitChanged only when the new value
        // differs from the stored one.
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

        // Same pattern as ReflectedPowerLimit: starts at 0 and its event fires only on a change.
        ushort maxExternalLimit = 0;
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

        // PulseArcMode, PulseMasterSlaveMode and PulseMemoryMode share one pattern: a virtual
        // property over a ushort field that starts at 0, a protected setter, and a dedicated event
        // raised only when the value changes.
        ushort pulseArcMode = 0;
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

        // Writing the current value again raises no PulseMasterSlaveModeChanged event.
        ushort pulseMasterSlaveMode = 0;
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

        // Writing the current value again raises no PulseMemoryModeChanged event.
        ushort pulseMemoryMode = 0;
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

        // Each mask is a single bit, from 0x0001 (bit 0) through 0x1000 (bit 12), so a value such
        // as 0x0009 contains the bits of LOW_12V (0x0001) and INTLK_OPEN (0x0008) together.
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
            new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT"),
        };

        // Single-bit masks with 0x0002 absent, so bit 1 of a value has no name in this list.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };

        // Three single-bit masks, bits 0 to 2; the bit 0 and bit 2 names repeat texts from the
        // buck list, where the bit 2 name is instead at 0x0004 as well.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };

        // Single-bit masks at bits 3, 4, 6 and 7 only, e.g. a value of 0x00C0 contains both "Comm
        // Active" flags.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active")
        };

        // Each entry pairs a title, a flag and a map from one option character to its text. The
        // flag is true only for Fast Ignition, Statistics, FastDAQ and Hidden Faults. Titles are
        // not unique: "Reserved" appears twice, so entries are told apart by their place in the
        // list rather than by title. Option keys include letters as well as digits, e.g. 'B' and
        // 'Z' for output power.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false,
            new Dictionary<char, string>()
            {
                {'2', "3000 W"},
                {'4', "5000 W"},
                {'6', "1500 W"},
                {'B', "15000 W"},
                {'Z', "EEPROM Selectable"}
            }),
            new PINEntry("Output Frequency", false,
            new Dictionary<char, string>()
            {
                {'1', "60 MHz Variable"},
                {'7', "60 MHz Fixed"},
                {'8', "Fixed"},
                {'9', "Variable"}
            }),
            new PINEntry("Tuning Algorithm", false,
            new Dictionary<char, string>()
            {
                {'0', "No Tuning"},
                {'3', "Tuning Algorithm #3"},
                {'6', "Tuning Algorithm #6"},
                {'8', "Tuning Algorithm #8"}
            }),
            new PINEntry("Integrated Serial Ports", false,
            new Dictionary<char, string>()
            {
                {'1', "1 Port, AEBus"},
                {'2', "2 Ports, AEBus"}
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
                {'0', "None"},
                {'2', "DeviceNet (Dnet Control)"},
                {'3', "Profibus"},
                {'6', "DeviceNet (Host Control)"},
                {'9', "EtherCAT COE"}
            }),
            new PINEntry("Expansion I/O Port 2", false,
            new Dictionary<char, string>()
            {
                {'0', "None"}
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
                {'3', "25PIN RFG"},
                {'8', "25PIN NV3"},
                {'9', "25PIN APEX G Option"},
                {'C', "15PIN RFG w/ DeviceNet"},
                {'D', "APEX H Option"},
                {'G', "25PIN APEX 2X Ext"}
            }),
            new PINEntry("Measurement System", false,
            new Dictionary<char, string>()
            {
                {'2', "4X Digital"},
                {'3', "Simulation Mode"}
            }),
            new PINEntry("Logic Board", false,
            new Dictionary<char, string>()
            {
                {'1', "Standard"},
                {'2', "Paramount HF"},
                {'3', "Paramount With Fan PWM"}
            }),
            new PINEntry("CPU Module", false,
            new Dictionary<char, string>()
            {
                {'2', "ColdFire MCF5474"}
            }),
            new PINEntry("DC Inverter (ISOTOP)", false,
            new Dictionary<char, string>()
            {
                {'1', "One Inverter"}
            }),
            new PINEntry("Output Circulator", false,
            new Dictionary<char, string>()
            {
                {'0', "None"}
            }),
            new PINEntry("Pulsing", false,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'1', "Enabled"},
                {'2', "Dual Pulsing"}
            }),
            new PINEntry("CEX", false,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'1', "Standard CEX Mode"}
            }),
            new PINEntry("Default Control Mode", false,
            new Dictionary<char, string>()
            {
                {'2', "Host Control"},
                {'4', "Analog Control"}
            }),
            new PINEntry("Default Regulation Mode", false,
            new Dictionary<char, string>()
            {
                {'6', "Forward"},
                {'7', "Delivered"},
                {'8', "External"},
                {'9', "VA Limit"}
            }),
            new PINEntry("F47 Recovery Mode", false,
            new Dictionary<char, string>()
            {
                {'0', "Don't Recover"},
                {'1', "Recover After F47 Event"}
            }),
            new PINEntry("Arc Management", false,
            new Dictionary<char, string>()
            {
                {'0', "None"},
                {'1', "Enabled"}
            }),
            new PINEntry("HALO Mode", false,
            new Dictionary<char, string>()
            {
                {'0', "Non-HALO"},
                {'1', "HALO Serial Mode"}
            }),
            new PINEntry("Special I/O Port 1", false,
            new Dictionary<char, string>()
            {
                {'0', "None"}
            }),
            new PINEntry("Match Interface", false,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'1', "Enabled"},
                {'2', "Enabled (Auto-Data)"}
            }),
            new PINEntry("IMD Filter", false,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Fast Ignition", true,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Statistics", true,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("FastDAQ", true,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Hidden Faults", true,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Reserved", false,
            new Dictionary<char, string>()
            {
                {'0', "None"}
            }),
            new PINEntry("Reserved", false,
            new Dictionary<char, string>()
            {
                {'0', "None"}
            }),
            new PINEntry("Reflected Power Offset", false,
            new Dictionary<char, string>()
            {
                {'0', "Disabled"},
                {'2', "Ty"}
            })
        };

        // Starts empty here and is filled by the logging setup step during SetupDeviceFeatures.
        public List<VFP.Forms.Logging.LoggingEntry> LoggingEntries { get; protected set; } =
            new List<VFP.Forms.Logging.LoggingEntry>();

        // Byte codes 0 to 4 in ascending order, each with its period label.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS"),
        };

        // Pairs are stored name first, then code, the reverse of timeBases. Codes are not
        // contiguous: 3, 4, 8 to 10, 16, 17, 19, 22 to 24 and 27 have no entry.
        private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>()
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
            new Tuple<string, byte>("Polled Log Timer", 35)
        };

        // Forty-eight names in a fixed order: five quantities for State 1, then the same five for
        // State 0, each as Min, Max, Avg and Std Dev, followed by pulsing frequency and pulsing
        // duty cycle. So position 0 is the State 1 forward power minimum, position 20 starts State
        // 0, and position 40 starts the pulsing frequency group.
        public virtual List<string> LoggingStatisticsVariables { get; set; } = new List<string>()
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
            "Pulsing Duty Cycle Std Dev Sample"
        };

        // Starts empty and is filled during SetupDeviceFeatures; virtual so a derived device can
        // supply its own plot list.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; }
            = new List<SmithChartPlot>();

        // Starts empty and is filled during SetupDeviceFeatures.
        public List<MonitorVariable> MonitorVariables { get; protected set; } =
            new List<MonitorVariable>();

        public List<FastDAQVariable> FastDAQVariables { get; protected set; }
            = new List<FastDAQVariable>();

        // Trigger codes 0 to 5 with their labels.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" },
        };

        // Passes the communication object and its parameters straight to the base class and does
        // nothing else.
        public Device_7434771_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        { }

        // The order matters for anything the base setup prepares: base runs first, then the five
        // device lists are built one after another.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();

            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Called by the base class to read limits and ranges from the device.
        protected override void GetBoundValues()
        {
            // One scratch value shared by the three limit reads below; none of the values written
            // into it are used in this method.
            ushort val = 0;

            // The status codes returned by these three calls are not checked here.
            GetUserPowerLimit(ref val);
            GetUserReflectedLimit(ref val);
            GetMaxExternalFeedbackValue(ref val);

            #region Frequency bounding values.
            // Reused for both frequency reads and not reset between them; each result is applied
            // only when its own call returns 0.
            uint tempVal = 0;

            // A status of 0 is treated as success, and a zero frequency is ignored, so
            // MinFrequency keeps 57000000 when the read fails or returns 0.
            if (GetMinFrequency(ref tempVal) == 0 && tempVal != 0)
            {
                MinFrequency = tempVal;
            }

            // Same rule for the upper bound: for example a successful read of 61000000 replaces
            // 63000000, while a failed read leaves it unchanged.
            if (GetMaxFrequency(ref tempVal) == 0 && tempVal != 0)
            {
                MaxFrequency = tempVal;
            }
            #endregion
        }

        // Raised from the On... methods below, which the protected setters call only on a real
        // change.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Virtual so a derived device can add work; an override should call this to keep raising
        // the event. The null-conditional call means no subscriber is not an error.
        protected virtual void OnMaxPowerLimitChanged()
        {
            MaxPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        // Same pattern as OnMaxPowerLimitChanged.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            ReflectedPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        // Same pattern as OnMaxPowerLimitChanged.
        protected virtual void OnMaxExternalLimitChanged()
        {
            MaxExternalLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        // Same pattern as OnMaxPowerLimitChanged.
        protected virtual void OnPulseArcModeChanged()
        {
            PulseArcModeChanged?.Invoke(this, EventArgs.Empty);
        }

        // Same pattern as OnMaxPowerLimitChanged.
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            PulseMasterSlaveModeChanged?.Invoke(this, EventArgs.Empty);
        }

        // Same pattern as OnMaxPowerLimitChanged.
        protected virtual void OnPulseMemoryModeChanged()
        {
            PulseMemoryModeChanged?.Invoke(this, EventArgs.Empty);
        }

        // Shared by RegulationMode and State0RegulationMode, so a subscriber cannot tell from the
        // event which of the two changed.
        protected virtual void OnRegulationModeChanged()
        {
            RegulationModeChanged?.Invoke(this, EventArgs.Empty);
        }

        // Runs when the connection is about to close, and can stop the close by setting e.Cancel.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // Stays false if the query fails, so no prompt is shown in that case.
            bool powered = false;
            // The prompt appears only when the query returns status 0 and reports output on.
            if (GetOutputIsOn(ref powered) == 0 && powered)
            {
                DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Yes turns output off and then continues disconnecting; No continues with output
                // left on. The result of Off() is not checked.
                if (result == DialogResult.Yes)
                {
                    Off();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel stops the disconnect and returns before the base handler runs, so
                    // none of its disconnect work takes place.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached for Yes, No, or when output is off or could not be read.
            base.Comm_Disconnecting(sender, e);
        }

        // Starts at 0, which is not one of the RegulationModes keys 6 to 9.
        byte regulationMode = 0;
        // Protected setter; it raises RegulationModeChanged only when the value changes.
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

        // Second regulation mode for the other pulsing state; changing it raises the same
        // RegulationModeChanged event as RegulationMode.
        byte state0RegulationMode = 0;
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
    }
}
