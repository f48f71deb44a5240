/*
 * Keeps the model-specific state, lookup tables and capability detection for one RF device model,
 * as a partial class built on AEDevice that implements a long list of feature interfaces. Limit,
 * pulsing and regulation-mode values live in backing fields, and their protected setters raise a
 * change event only when the stored value actually differs, so subscribers hear about real changes
 * only. Tables of PIN option codes, fault bit masks, register base addresses, logging events and
 * FastDAQ triggers map raw device codes to display text. The overrides read user limits and
 * frequency bounds from the device, and they derive the Features flags from PIN characters and
 * from probing two commands. Comm_Disconnecting can offer to turn RF off before the link closes,
 * or cancel the disconnect.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;

namespace VFP.Devices {
    internal partial class Device_7434666_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl,
        IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsPulsingSampleTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4,
        IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor
        , IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {

        #region Power Limits

        /// <summary>
        ///  The maximum output power of the device (in Watts).
        /// </summary>
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            // Zero is ignored: a value is stored and MaxPowerLimitChanged is raised only when it
            // differs from the current one and is nonzero. Example: a change from 5000 to 0 does
            // nothing and MaxPower stays 5000, while a change from 5000 to 15000 stores the new
            // value and notifies.
            protected set
            {
                if (maxPower != value)
                {
                    if (value != 0)
                    {
                        maxPower = value;
                        OnMaxPowerLimitChanged();
                    }                    
                }
            }
        }
        // Starts at 5000, so MaxPower returns 5000 until some different nonzero value is set.
        private ushort maxPower = 5000;
        public event EventHandler MaxPowerLimitChanged;
        // Checks for subscribers first, because invoking a null event delegate would throw
        // NullReferenceException. It is virtual, so a derived class can add work when the limit
        // changes.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
                MaxPowerLimitChanged(this, EventArgs.Empty);
        }

        // Default bounds stay in place until GetBoundValues reads nonzero bounds from the device.
        // These setters are public and raise no change event. Only MaxFrequency is virtual.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        public uint MinFrequency { get; set; } = 12882000;


        /// <summary>
        ///  The maximum reflected power of the device that can be entered (in Watts).
        /// </summary>
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            // Unlike MaxPower, zero is accepted here. Any differing value, including 0, is stored
            // and raises ReflectedPowerLimitChanged.
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        private ushort reflectedPowerLimit;
        public event EventHandler ReflectedPowerLimitChanged;
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
        }

        /// <summary>
        ///  The maximum external feedback value that can be entered.
        /// </summary>
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            // Follows the same change-only rule as ReflectedPowerLimit: setting the current value
            // again raises nothing, and 0 is a valid stored value.
            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }
        private ushort maxExternalLimit;
        public event EventHandler MaxExternalLimitChanged;
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
                MaxExternalLimitChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Pulsing

        /// <summary>
        /// Whether or not the controller is in ARC Pulsing Mode
        /// </summary>
        public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            // Stores a raw ushort code and raises PulseArcModeChanged only on a real change. The
            // meaning of each code is not defined in this class.
            protected set
            {
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        private ushort pulseArcMode;
        public event EventHandler PulseArcModeChanged;
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
                PulseArcModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Whether or not the controller is in the Master or Slave Mode
        /// </summary>
        public virtual ushort PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            // Follows the same change-only rule as the other pulsing modes, so repeated identical
            // reads from the device cause no event.
            protected set
            {
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        private ushort pulseMasterSlaveMode;
        public event EventHandler PulseMasterSlaveModeChanged;
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Whether or not the controller is in the Local or PLC Mode
        /// </summary>
        public virtual ushort PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            // Stores a raw code like the other pulsing modes and notifies only when the value
            // differs.
            protected set
            {
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }
        private ushort pulseMemoryMode;
        public event EventHandler PulseMemoryModeChanged;
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
                PulseMemoryModeChanged(this, EventArgs.Empty);
        }
        #endregion

        #region Regulation Mode

        /// <summary>
        /// The current control mode of the controller
        //  Control modes are: Forward, Delivered, External, or VA Limit
        /// </summary>
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            // Holds a raw byte code. RegulationModes below gives names for codes 6 to 9 only, so
            // any other stored value has no name there.
            protected set
            {
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        private byte regulationMode;
        public event EventHandler RegulationModeChanged;
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
                RegulationModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The State 0 regulation mode of the controller
        /// The State 1 regulation mode is RegulationMode (above)
        /// State 0 Control modes are: Forward, Delivered, External, or VA Limit
        /// </summary>
        public virtual byte State0RegulationMode
        {
            get { return state0RegulationMode; }
            // Raises the same RegulationModeChanged event as RegulationMode. A subscriber
            // therefore cannot tell which state changed and has to re-read both properties.
            protected set
            {
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        private byte state0RegulationMode;
        #endregion


        // Has one entry per PIN character, in PIN order, 31 entries in all. GetEnabledFeatures
        // indexes PIN by the same zero-based position: for example, PIN[2] is Tuning Algorithm,
        // PIN[14] is Pulsing and PIN[19] is Arc Management. Each dictionary maps the character at
        // that position to its display text.
        public List<PINEntry> PINEntries
        {
            get;
            protected set;
        } =
        new List<PINEntry>
        {
            new PINEntry("Output Power", false, new Dictionary<char, string> { { '4', "5000 W" }, { 'B', "15000 W" }, { 'Z', "EEPROM Selectable" } }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string> { { '8', "Fixed" }, { '9', "Variable" } }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string> { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" } }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string> { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string> { { '0', "None" }, { '1', "10/100 BaseT Port" } }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string> { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '9', "EtherCAT COE" } }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string> { { '0', "None" }, { '1', "LED Front Panel" }, { '3', "Passive Front Panel" } }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string> { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN APEX G Option" }, { 'C', "15PIN DeviceNet Digital" }, { 'D', "25PIN DeviceNet Digital" }, { 'G', "25PIN APEX 2X Ext" } }),
            new PINEntry("Measurement System", false, new Dictionary<char, string> { { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
            new PINEntry("Logic Board", false, new Dictionary<char, string> { { '1', "Standard" } }),
            new PINEntry("CPU Module", false, new Dictionary<char, string> { { '2', "ColdFire MCF5474" } }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string> { { '1', "One Inverter" } }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Pulsing", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Dual Pulsing" } }),
            new PINEntry("CEX", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string> { { '2', "Host Control" }, { '4', "Analog Control" } }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string> { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string> { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
            new PINEntry("Arc Management", false, new Dictionary<char, string> { { '0', "None" }, { '1', "Enabled" } }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string> { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Match Interface", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string> { { '0', "Disabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
        };

        // Starts empty. Descriptions are keyed by raw fault code; warnings and system statistics
        // follow in dictionaries of the same form.
        protected Dictionary<ushort, string> faultDescriptions
        {
            get;
            set;
        } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions
        {
            get;
            set;
        } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions
        {
            get;
            set;
        } = new Dictionary<byte, string>();

        // Starts empty, unlike RegulationModes, which is filled in its initializer.
        public Dictionary<byte, string> ControlModes
        {
            get;
            protected set;
        } = new Dictionary<byte, string>();

        // The byte keys 6 to 9 carry the same names as the Default Regulation Mode PIN characters
        // '6' to '9'.
        public Dictionary<byte, string> RegulationModes
        {
            get;
            protected set;
        } = new Dictionary<byte, string> { { 6, "Forward" }, { 7, "Delivered" }, { 8, "External" }, { 9, "VA Limit" } };

        public Map<ushort, string> IgnitionModes
        {
            get;
            protected set;
        } = new Map<ushort, string>();

        public Dictionary<int, string> InputLatchEntries
        {
            get;
            protected set;
        } = new Dictionary <int, string>();

        public Dictionary<int, string> OutputLatchEntries
        {
            get;
            protected set;
        } = new Dictionary < int, string>();

        // Gives a name to each of the keys 0 to 7; any key outside that range has no name.
        public Dictionary<int, string> LEDLatchEntries
        {
            get;
            protected set;
        } = new Dictionary<int, string>
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit"},
            { 3, "Interlock" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "Interlock Auto" },
            { 7, "RF ON Auto"}
        };
        // Keys are full 32-bit base addresses, six in all, each paired with the name of the logic
        // device shown for it.
        public Map<uint, string> LogicRegisters
        {
            get;
            protected set;
        } = new Map<uint, string>
        {
            { 0x60000000, "Motherboard FPGA (BCLK)" },
            { 0x60020000, "Motherboard FPGA (ADC)" },
            { 0x60060000, "Motherboard FPGA (RFCLK)" },
            { 0x60070000, "Motherboard FPGA (DDS)" },
            { 0x60030000, "User Card PLD" },
            { 0xF0000000, "CPU Module FPGA" }
        };

        // Each tuple pairs a single-bit mask with its flag name, so a fault word can be decoded by
        // ANDing it with each mask. A word with several bits set matches several names. Example:
        // 0x0009 matches LOW_12V and INTLK_OPEN.
        protected List<Tuple<ushort, string>> mainFPGAFaults
        {
            get;
            set;
        } = new List<Tuple<ushort, string>>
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
        // Bit 0x0002 has no entry here, so a word with only that bit set decodes to no name.
        protected List<Tuple<ushort, string>> buckFPGAFaults
        {
            get;
            set;
        } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };
        // Uses the same mask-and-name form. Only the three low bits are named.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults
        {
            get;
            set;
        } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };
        // Uses the same mask-and-name form. Bits 0x0001 to 0x0004 and 0x0100 carry no name here,
        // so they decode to nothing.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags
        {
            get;
            set;
        } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>(0x0200, "RF Control Comm Active")
        };

        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        // Pairs each byte code, 0 to 4, with its displayed sample period.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };
        // Each tuple is ordered name first, then code, the reverse of timeBases. The codes are not
        // contiguous (3, 4, 8 to 10 and others are absent), so a code cannot serve as a position
        // in this list.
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
            new Tuple<string, byte>("Polled Log Timer", 35)
        };
        // Virtual, so a derived model can supply its own set of plots.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Imaginary and real gamma parts are kept in two dictionaries with the same ushort key.
        // Each key holds a list of float values.
        protected Dictionary<ushort, List<float>> GammaImaginaryFastDAQPages
        {
            get;
            set;
        } = new Dictionary<ushort, List<float>>();
        protected Dictionary<ushort, List<float>> GammaRealFastDAQPages
        {
            get;
            set;
        } = new Dictionary<ushort, List<float>>();

        public List<FastDAQVariable> FastDAQVariables
        {
            get;
            protected set;
        } = new List<FastDAQVariable>();

        // Trigger codes run contiguously from 0 to 5.
        public Dictionary<ushort, string> FastDAQTriggers
        {
            get;
            protected set;
        } = new Dictionary<ushort, string>
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" }
        };

        // Passes both arguments to AEDevice and does nothing else. In C#, the field and
        // auto-property initializers above run before the base constructor, so these tables are
        // already populated while it runs.
        public Device_7434666_B00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        // Base setup runs first, then the five model-specific setup steps in this fixed order.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // The three ushort queries share one scratch variable, and their return codes are not
        // checked here.
        protected override void GetBoundValues()
        {
            ushort data = 0;
            GetUserPowerLimit(ref data);
            GetUserReflectedLimit(ref data);
            GetMaxExternalFeedbackValue(ref data);
            // Frequency is reused for both queries. Each assignment requires its own SUCCESS, so a
            // value left over from the min query is never written to MaxFrequency when the max
            // query fails. A zero reply also leaves the previous bound, which at first is the
            // default above.
            uint frequency = 0;
            if (GetMinFrequency(ref frequency) == AECommLibrary.ERROR_CODE.SUCCESS && frequency != 0)
                MinFrequency = frequency;
            if (GetMaxFrequency(ref frequency) == AECommLibrary.ERROR_CODE.SUCCESS && frequency != 0)
                MaxFrequency = frequency;
        }

        protected override void GetEnabledFeatures()
        {
            // Clears all flags first, so features detected for a previously connected device do
            // not carry over. Every branch below only ever sets a flag to true.
            Features.Reset();

            // PIN[2] is the Tuning Algorithm character. Any value but '0' enables tuning, and '3',
            // '6' or '8' also sets the matching algorithm flag. Example: '6' sets Tuning and
            // TuningAlgorithm6, while '5' sets only Tuning.
            if (PIN[2] != '0')
                Features.Tuning = true;
            if (PIN[2] == '3')
                Features.TuningAlgorithm3 = true;
            else if (PIN[2] == '6')
                Features.TuningAlgorithm6 = true;
            else if (PIN[2] == '8')
                Features.TuningAlgorithm8 = true;

            // PIN[5] is Expansion I/O Port 1. '2' selects DeviceNet and '9' selects EtherCAT.
            // Other codes, such as '3' or '6', set neither flag.
            if (PIN[5] == '2')
                Features.DeviceNet = true;
            else if (PIN[5] == '9')
                Features.EtherCAT = true;
            // PIN[7] is Front Panel Option. Only '1' sets LED, so '3' leaves it false.
            if (PIN[7] == '1')
                Features.LED = true;

            // PIN[14] is Pulsing. '1' gives Pulsing alone, while '2' gives both Pulsing and
            // DualPulsing.
            if (PIN[14] != '0')
                Features.Pulsing = true;
            if (PIN[14] == '2')
                Features.DualPulsing = true;

            // PIN[15] is CEX. Any code but '0' enables it.
            if (PIN[15] != '0')
                Features.CEX = true;

            // PIN[20] is HALO Mode. Only '1' enables it.
            if (PIN[20] == '1')
                Features.HALO = true;

            // Support is probed by sending the query. Only TIMEOUT and COMMAND_NOT_IMPLEMENTED
            // count as absent, so any other result, including other error codes, enables
            // FastIgnition. The value read into data is not used.
            ushort data = 0;
            switch (GetFastIgnitionSweepTime(ref data))
            {
                case ERROR_CODE.TIMEOUT:
                    break;
                case ERROR_CODE.COMMAND_NOT_IMPLEMENTED:
                    break;
                default:
                    Features.FastIgnition = true;
                    break;
            }

            // Runs the same probe for statistics, reusing data. Again, only the two listed codes
            // leave the flag off.
            switch (GetStatisticsPulseFreqDutySampleCount(ref data))
            {
                case ERROR_CODE.TIMEOUT:
                    break;
                case ERROR_CODE.COMMAND_NOT_IMPLEMENTED:
                    break;
                default:
                    Features.Statistics = true;
                    break;
            }

            // PIN[19] is Arc Management. Any code but '0' enables it.
            if (PIN[19] != '0')
                Features.ArcManagement = true;

            if (PIN[26] == '1')
                Features.FastDAQ = true;
        }

        // If the RF-state query fails or reports off, no prompt is shown and disconnection
        // proceeds straight to the base handler.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool outputOn = false;
            if ((GetOutputIsOn(ref outputOn) == ERROR_CODE.SUCCESS) && outputOn)
            {
                var result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // Yes turns the output off and then reaches the base handler. No skips Off but
                    // still disconnects.
                    Off();
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Setting Cancel and returning before the base call keeps the connection open.
                    // The base handler does not run for a cancelled disconnect.
                    e.Cancel = true;
                    return;
                }
            }
            base.Comm_Disconnecting(sender, e);
        }
    }
}
