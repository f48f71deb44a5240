/*
 * Describes one generator model to the rest of the program. It holds code-to-text lookup tables
 * for modes, faults, latches, register blocks, FastDAQ triggers, logging events and PIN options.
 * It keeps limits and modes in properties that raise a change event only when a setter stores a
 * different value. After the base constructor, SetupDeviceFeatures runs the base setup and then
 * five setup routines in a fixed order. GetBoundValues reads power and frequency limits from the
 * unit, and GetEnabledFeatures turns PIN characters and the answers to two probe commands into
 * Features flags. Comm_Disconnecting can stop a disconnect while RF output is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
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
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    partial class Device_7434665_B00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC25,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButton
    {
        // Fault and warning texts are keyed by a 16-bit code and system statistics texts by a
        // byte; all three start empty.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        // ControlModes starts empty, unlike RegulationModes below. Any caller can read both, but
        // only this class or a subclass can replace them.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // Regulation mode codes 0x06 to 0x09 use the same digits as the characters '6' to '9'
        // listed for the Default Regulation Mode PIN position. For example, PIN character '7' and
        // code 0x07 both read Delivered.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 0x06, "Forward" },
            { 0x07, "Delivered" },
            { 0x08, "External" },
            { 0x09, "VA Limit" }
        };
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();
        // Input and output latch labels are keyed by int and start empty.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Labels for eight LED latch positions, keyed 0 to 7; a position with no key here has no
        // label.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            {0, "Fault" },
            {1, "Overtemp" },
            {2, "Power Limit" },
            {3, "Interlock" },
            {4, "RF On Status" },
            {5, "AC On" },
            {6, "Interlock Auto" },
            {7, "RF ON Auto" }
        };
        // Base address of each logic register block and its display name. Of the seven entries,
        // five are motherboard FPGA blocks in the 0x600x0000 range.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>()
        {
            { 0x60010000, "Motherboard FPGA (BCLK)" },
            { 0x60030000, "Motherboard FPGA (ADC)" },
            { 0x60040000, "Motherboard FPGA (DAC)" },
            { 0x60060000, "Motherboard FPGA (RFCLK)" },
            { 0x60070000, "Motherboard FPGA (DDS)" },
            { 0x60020000, "User Card PLD" },
            { 0xf0000000, "CPU Module FPGA" }
        };
        // Each main FPGA fault code is a single bit, 0x0001 through 0x1000, so one fault word can
        // carry several faults and can be decoded by testing each mask. A word of 0x0009 has both
        // LOW_12V (0x0001) and INTLK_OPEN (0x0008) set.
        protected List<Tuple<ushort,string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort, string>(0x0001, "LOW_12V")},
            { new Tuple<ushort, string>(0x0002, "F47_EVENT")},
            { new Tuple<ushort, string>(0x0004, "LOGIC_PWR_SAVE")},
            { new Tuple<ushort, string>(0x0008, "INTLK_OPEN")},
            { new Tuple<ushort, string>(0x0010, "BOOST_SCR_OFF")},
            { new Tuple<ushort, string>(0x0020, "BOOST_OVER_V")},
            { new Tuple<ushort, string>(0x0040, "BOOST_UNDER_V")},
            { new Tuple<ushort, string>(0x0080, "FLUX_HIGH")},
            { new Tuple<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD")},
            { new Tuple<ushort, string>(0x0200, "BOOST_LINK_BAD")},
            { new Tuple<ushort, string>(0x0400, "GEN_DATA_LINK_BAD")},
            { new Tuple<ushort, string>(0x0800, "AC_BAD")},
            { new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT")},
        };
        // Buck FPGA fault bits. Mask 0x0002 has no entry, so that bit gets no name from this
        // table.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort, string>(0x0001, "LOW_10V") },
            { new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD") },
            { new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED") }
        };
        // RF control FPGA fault bits. LOW_10V and GENERAL_DATA_LINK_BAD share their masks with the
        // buck table, while 0x0002 here is SNUBBER_V_HIGH.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort, string>(0x0001, "LOW_10V") },
            { new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH") },
            { new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD") }
        };
        // Named bits of an interrupt source word: one Power Save and one Comm Active flag each for
        // the main, buck and RF control sections. Masks 0x0001 to 0x0004 and 0x0100 have no name.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort,string>(0x0008, "Main Power Save")},
            { new Tuple<ushort,string>(0x0010, "Buck Power Save")},
            { new Tuple<ushort,string>(0x0020, "RF Control Power Save")},
            { new Tuple<ushort,string>(0x0040, "Main Comm Active")},
            { new Tuple<ushort,string>(0x0080, "Buck Comm Active")},
            { new Tuple<ushort,string>(0x0200, "RF Control Comm Active")}
        };
        // Logging entries, Smith chart plots, monitor variables and FastDAQ variables start as
        // empty lists. The Smith chart list is virtual, so a subclass can supply its own.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        // Real and imaginary parts of gamma are held in two dictionaries with the same ushort key
        // type, each key owning a list of float samples.
        protected Dictionary<ushort, List<float>> GammaImaginaryFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();
        protected Dictionary<ushort, List<float>> GammaRealFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // FastDAQ trigger sources by code: 0 is a manual trigger, and 1 to 5 are RF on, pulsing
        // state, frequency change or setpoint change events.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            {0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" },
        };
        // Time base choices, byte code first and label second; codes 0 to 4 run from 10 to 1000
        // mS.
        List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            { new Tuple<byte, string>(0, "10 mS" ) },
            { new Tuple<byte, string>(1, "100 mS" ) },
            { new Tuple<byte, string>(2, "200 mS" ) },
            { new Tuple<byte, string>(3, "500 mS" ) },
            { new Tuple<byte, string>(4, "1000 mS" ) },
        };
        // Logging event names paired with their byte code. The tuple puts the name first, the
        // reverse of the other tables. The codes are not contiguous: 0x03, 0x04, 0x08 to 0x0a and
        // others are absent.
        List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>()
        {
            { new Tuple<string, byte>("Tuning Status", 0x00)},
            { new Tuple<string, byte>("Setpoint Ramping", 0x01)},
            { new Tuple<string, byte>("Recipe Active", 0x02)},
            { new Tuple<string, byte>("RF Output On", 0x05)},
            { new Tuple<string, byte>("RF Output Requested", 0x06)},
            { new Tuple<string, byte>("Setpoint Tolerance", 0x07)},
            { new Tuple<string, byte>("Coldplate Overtemp", 0x0b)},
            { new Tuple<string, byte>("Frequency Mode", 0x0c)},
            { new Tuple<string, byte>("Pulsing Enabled", 0x0d)},
            { new Tuple<string, byte>("Arc Enabled", 0x0e)},
            { new Tuple<string, byte>("Interlock", 0x0f)},
            { new Tuple<string, byte>("High AC Line", 0x12)},
            { new Tuple<string, byte>("Low AC Line", 0x14)},
            { new Tuple<string, byte>("Protection Limit", 0x15)},
            { new Tuple<string, byte>("Inverter Not Ready", 0x19)},
            { new Tuple<string, byte>("Fieldbus Error", 0x1a)},
            { new Tuple<string, byte>("CEX Enabled", 0x1c)},
            { new Tuple<string, byte>("Fault Present", 0x1d)},
            { new Tuple<string, byte>("Warning Present", 0x1e)},
            { new Tuple<string, byte>("CEX Lock", 0x1f)},
            { new Tuple<string, byte>("AC On", 0x20)},
            { new Tuple<string, byte>("Error", 0x21)},
            { new Tuple<string, byte>("Process Status", 0x22)},
            { new Tuple<string, byte>("Polled Log Timer", 0x23)}
        };

        // Starts at 3000, so MaxPower reads 3000 until a setter stores another non-zero value.
        ushort maxPower = 3000;
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            // Two filters guard the update: an unchanged value is ignored, and zero is never
            // stored. Setting 0 keeps 3000 and raises nothing. Setting 5000 stores it and raises
            // MaxPowerLimitChanged once; setting 5000 again raises nothing.
            protected set
            {
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    // The field is updated before the event is raised, so a handler that reads
                    // MaxPower sees the new value.
                    OnMaxPowerLimitChanged();
                }
            }
        }
        ushort reflectedPowerLimit;
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            // Unlike MaxPower, zero is accepted here: a change from any value to 0 is stored and
            // raises ReflectedPowerLimitChanged.
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        ushort maxExternalLimit;
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            // Same change-only rule: the event fires once per distinct value, and zero is stored
            // like any other value.
            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }
        // The frequency bounds have public setters and raise no event. GetBoundValues fills them
        // from the unit and leaves them unchanged when the unit answers zero or the read fails.
        public virtual uint MaxFrequency { get; set; }
        public uint MinFrequency { get; set; }

        ushort pulseArcMode;
        // PulseArcMode, PulseMasterSlaveMode and PulseMemoryMode follow one pattern: store only on
        // change, then raise the matching event.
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
        ushort pulseMasterSlaveMode;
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

        ushort pulseMemoryMode;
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
        byte regulationMode;
        // The setter does not check the byte against RegulationModes, so any value is stored and
        // announced.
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
        byte state0RegulationMode;
        public virtual byte State0RegulationMode
        {
            get { return state0RegulationMode; }
            // This property raises the same RegulationModeChanged event as RegulationMode. A
            // handler cannot tell from the event which of the two changed, so it has to read both.
            protected set
            {
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // Entries are listed by PIN position, each with the characters allowed there and their
        // meaning. Counting from zero, entry 0x02 is Tuning Algorithm, 0x0e Pulsing, 0x0f CEX,
        // 0x13 Arc Management and 0x14 HALO Mode, the positions GetEnabledFeatures tests. Entries
        // 0x18 to 0x1E are Reserved.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            {new PINEntry("Output Power",false,
                new Dictionary<char, string>()
                {
                    {'2',"3000 W"},
                    {'4',"5000 W"},
                    {'B',"15000 W"},
                    {'Z',"EEPROM Selectable"}
                }) },
            {new PINEntry("Output Frequency",false,
                new Dictionary<char, string>()
                {
                    {'1',"60 MHz MHz ± 5%"},
                    {'7',"60 MHz Fixed"},
                    {'8',"Fixed"},
                    {'9',"Variable"},
                }) },
            {new PINEntry("Tuning Algorithm",false,
                new Dictionary<char, string>()
                {
                    {'0',"No Tuning"},
                    {'3',"Tuning Algorithm #3"},
                    {'6',"Tuning Algorithm #6"},
                })},
            {new PINEntry("Integrated Serial Ports",false,
                new Dictionary<char, string>()
                {
                    {'1',"1 Port, AEBus"},
                    {'2',"2 Ports, AEBus"},
                }) },
            {new PINEntry("Integrated Ethernet Ports",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"},
                    {'1',"10/100 BaseT Port"},
                }) },
            {new PINEntry("Expansion I/O Port 1",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"},
                    {'2',"DeviceNet (Dnet Control)"},
                    {'3',"Profibus"},
                    {'6',"DeviceNet (Host Control)"},
                    {'9',"EtherCAT COE"},
                }) },
            {new PINEntry("Expansion I/O Port 2",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"},
                }) },
            {new PINEntry("Front Panel Option",false,
                new Dictionary<char, string>()
                {
                    {'0',"None"},
                    {'1',"LED Front Panel"},
                    {'3',"Passive Front Panel"},
                }) },
            {new PINEntry("Analog User Card",false,
                new Dictionary<char, string>()
                {
                    {'2', "25PIN APEX Std."},
                    {'9', "25PIN APEX G Option"},
                    {'C', "15PIN DeviceNet Digital"}
                }) },
            {new PINEntry("Measurement System",false,
                new Dictionary<char, string>()
                {
                    {'2', "4X Digital"},
                    {'3', "Simulation Mode"},
                }) },
            {new PINEntry("Logic Board",false,
                new Dictionary<char, string>()
                {
                    {'1', "Standard"},
                }) },
            {new PINEntry("CPU Module",false,
                new Dictionary<char, string>()
                {
                    {'2', "ColdFire MCF5474"},
                }) },
            {new PINEntry("DC Inverter (ISOTOP)",false,
                new Dictionary<char, string>()
                {
                    {'1', "One Inverter"},
                }) },
            {new PINEntry("Output Circulator",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },
            {new PINEntry("Pulsing",false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled"},
                    {'1', "Enabled"},
                    {'2', "Dual Pulsing"},
                }) },
            {new PINEntry("CEX",false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled"},
                    {'1', "Standard CEX Mode"},
                }) },
            {new PINEntry("Default Control Mode",false,
                new Dictionary<char, string>()
                {
                    {'2', "Host Control"},
                    {'4', "Analog Control"},
                }) },
            {new PINEntry("Default Regulation Mode",false,
                new Dictionary<char, string>()
                {
                    {'6', "Forward"},
                    {'7', "Delivered"},
                    {'8', "External"},
                    {'9', "VA Limit"},
                }) },
            {new PINEntry("F47 Recovery Mode",false,
                new Dictionary<char, string>()
                {
                    {'0', "Don't Recover"},
                    {'1', "Recover After F47 Event"},
                }) },
            {new PINEntry("Arc Management",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                    {'1', "Enabled"},
                }) },
            {new PINEntry("HALO Mode",false,
                new Dictionary<char, string>()
                {
                    {'0', "Non-HALO"},
                    {'1', "HALO Serial Mode"},
                }) },
            {new PINEntry("Special I/O Port 1",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },
            {new PINEntry("Match Interface",false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled"},
                    {'1', "Enabled"},
                }) },
            {new PINEntry("IMD Filter",false,
                new Dictionary<char, string>()
                {
                    {'0', "Disabled"},
                }) },

            {new PINEntry("Reserved",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },
            {new PINEntry("Reserved",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },
            {new PINEntry("Reserved",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },
            {new PINEntry("Reserved",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },
            {new PINEntry("Reserved",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },
            {new PINEntry("Reserved",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },
            {new PINEntry("Reserved",false,
                new Dictionary<char, string>()
                {
                    {'0', "None"},
                }) },



        };

        // Change events raised by the property setters above; RegulationModeChanged serves both
        // regulation mode properties.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;
        // Each raiser uses a null-conditional invoke, so raising with no subscribers does nothing.
        // Handlers run synchronously inside the setter that changed the value. A subclass can
        // override a raiser to add work before or after the event.
        protected virtual void OnMaxPowerLimitChanged()
        {
            MaxPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnReflectedPowerLimitChanged()
        {
            ReflectedPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnMaxExternalLimitChanged()
        {
            MaxExternalLimitChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnPulseArcModeChanged()
        {
            PulseArcModeChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            PulseMasterSlaveModeChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnPulseMemoryModeChanged()
        {
            PulseMemoryModeChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnRegulationModeChanged()
        {
            RegulationModeChanged?.Invoke(this, EventArgs.Empty);
        }
        // Passes the communication object and its parameters to AEDevice unchanged; the
        // constructor does no other work.
        public Device_7434665_B00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        // Base setup runs first, then configuration, monitor, FastDAQ, Smith chart and logging
        // setup, in that order.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Reads limits from the unit. The three limit getters share one scratch variable and their
        // return codes are not checked here, so a failed read does not stop the later ones.
        protected override void GetBoundValues()
        {
            ushort data = 0;

            GetUserPowerLimit(ref data);
            GetUserReflectedLimit(ref data);
            GetMaxExternalFeedbackValue(ref data);

            // A frequency bound is stored only when the read succeeds and returns a non-zero
            // value. If GetMinFrequency fails, or succeeds with 0, MinFrequency keeps what it held
            // before.
            uint freqData = 0;
            if (GetMinFrequency(ref freqData) == ReturnCodes.COMMAND_SUCCESS && freqData != 0)
            {
                MinFrequency = freqData;
            }

            // freqData is reused without clearing; MaxFrequency is replaced only after a
            // successful, non-zero reply.
            if (GetMaxFrequency(ref freqData) == ReturnCodes.COMMAND_SUCCESS && freqData != 0)
            {
                MaxFrequency = freqData;
            }
        }

        // Rebuilds Features from the PIN string and two probe commands. Every assignment here sets
        // a flag to true and none sets one to false, so clearing flags left from an earlier call
        // rests on the Reset call.
        protected override void GetEnabledFeatures()
        {
            Features.Reset();
            // Position 0x02: any character but '0' enables tuning, and '3', '6' or '8' also pick
            // one algorithm flag. A '3' there sets Tuning and TuningAlgorithm3; a character such
            // as '5' sets Tuning with no algorithm flag.
            if (PIN[0x02] != '0')
                Features.Tuning = true;
            if (PIN[0x02] == '3')
                Features.TuningAlgorithm3 = true;
            else if (PIN[0x02] == '6')
                Features.TuningAlgorithm6 = true;
            else if (PIN[0x02] == '8')
                Features.TuningAlgorithm8 = true;
            // Position 0x05: '2' gives DeviceNet and '9' gives EtherCAT; '3' and '6' set neither
            // flag here.
            if (PIN[0x05] == '2')
                Features.DeviceNet = true;
            else if (PIN[0x05] == '9')
                Features.EtherCAT = true;
            // Position 0x07: only '1', the LED front panel, sets LED; '3' does not.
            if (PIN[0x07] == '1')
                Features.LED = true;
            // Position 0x0e: '1' sets Pulsing alone, '2' sets both Pulsing and DualPulsing, and
            // '0' sets neither.
            if (PIN[0x0e] != '0')
                Features.Pulsing = true;
            if (PIN[0x0e] == '2')
                Features.DualPulsing = true;
            // Position 0x0f: any non-'0' character enables CEX.
            if (PIN[0x0f] != '0')
                Features.CEX = true;
            // Position 0x14: only '1' enables HALO.
            if (PIN[0x14] == '1')
                Features.HALO = true;

            // Fast ignition is found by asking the unit, not from the PIN. Only NO_RESPONSE and
            // COMMAND_FAILURE leave it off, so any other return code, not just success, enables
            // it.
            ushort time = 0;
            switch (GetFastIgnitionSweepTime(ref time))
            {
                case ReturnCodes.NO_RESPONSE:
                case ReturnCodes.COMMAND_FAILURE:
                    break;
                default:
                    Features.FastIgnition = true;
                    break;
            }

            // Statistics uses the same probe rule with the pulse frequency and duty sample count
            // query. The values read into time and statCount are not used.
            ushort statCount = 0;
            switch (GetStatisticsPulseFreqDutySampleCount(ref statCount))
            {
                case ReturnCodes.NO_RESPONSE:
                case ReturnCodes.COMMAND_FAILURE:
                    break;
                default:
                    Features.Statistics = true;
                    break;
            }

            // Arc Management
            if(PIN[0x13] != '0')
                Features.ArcManagement = true;

            // Position 0x1A set to '1' enables FastDAQ; any other character leaves it off.
            if(PIN[0x1A] == '1')
                Features.FastDAQ = true;
        }

        // Runs before the link closes. When the unit reports RF on, the operator chooses: Yes
        // turns RF off and then disconnects, No disconnects with RF left on, and Cancel stops the
        // disconnect. If the RF state cannot be read, no question is asked.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            bool isRFOn = false;
            if (GetOutputIsOn(ref isRFOn) == ReturnCodes.COMMAND_SUCCESS && isRFOn)
            {
                DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                    Off();
                else if (result == DialogResult.Cancel)
                {
                    // Setting Cancel and returning before the base call keeps the base disconnect
                    // handling from running for this request.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached for Yes, No, RF already off, or a failed RF read; the base handler then
            // runs.
            base.Comm_Disconnecting(sender, e);
        }
    }
}
