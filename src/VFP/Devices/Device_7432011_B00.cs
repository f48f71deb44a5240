/*
 * Describes one RF generator model to the application through fixed lookup tables for its modes,
 * fault and status bits, PIN options, logging events and time bases. It also holds limit and mode
 * properties whose protected setters raise a change event only when the stored value really
 * changes. Feature flags come from single PIN characters, and device setup runs the base setup
 * before the device-specific setup steps. The report builders query the device one value at a time
 * and add a line only when the query returns 0, so a failed read drops that line instead of ending
 * the report. Disconnecting first checks whether RF output is on, and the user can then turn it
 * off or cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VFP;
using VFP.Lib;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;


namespace VFP.Devices
{
    partial class Device_7432011_B00 : AEDevice,
        IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear,
        IBasicViewStandard,
        IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing,
        IPowerLimits,
        ISetPointRamping,
        IArcConfigurationMinusGamma, IArcStatusMinusCumulative,
        INetworkBasic,
        IWatchdog,
        IPINReadOnly,
        IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        ILEDPanelMinusCalibration,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        ILoopOperationSendOnlyRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IRegisterEditor,
        IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        ISerialPort,
        ICexSimple,
        IRealTimeClock,
        IEEPROMDigitalSignature, IEEPROM, ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog,
        IEasyButton
    {

        // The starting value of 3000 matches the highest Output Power option in the PIN table ('2'
        // is 3000 W). It changes only through the MaxPower setter.
        private ushort maxPower = 3000;
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            // Skips both unchanged values and 0. Setting 0 keeps the previous limit (3000 by
            // default) and raises no event, so this setter can never make the limit zero.
            protected set
            {
                if (this.maxPower != value && value != 0)
                {
                    this.maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        // The defaults are 13,560,000 × 1.05 = 14,238,000 and 13,560,000 × 0.95 = 12,882,000. That
        // is the span of the PIN's '13.56 MHz ± 5%' frequency option.
        public virtual uint MaxFrequency { get; set; } = 14238000;

        // Unlike MaxFrequency, this is not virtual and has a public setter with no range check, so
        // nothing here keeps it below MaxFrequency.
        public uint MinFrequency { get; set; } = 12882000;

        private ushort reflectedPowerLimit;
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                // Unlike MaxPower, zero is stored here; only an unchanged value is skipped.
                if (this.reflectedPowerLimit != value)
                {
                    this.reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        // Follows the same change-only rule as ReflectedPowerLimit: zero is accepted, and writing
        // the current value raises no event.
        private ushort maxExternalLimit;
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set
            {
                if (this.maxExternalLimit != value)
                {
                    this.maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        // Keys are the numeric mode codes, and 2 and 4 are the digits the Default Control Mode PIN
        // entry offers. Keys must stay unique, because a repeated key in this initializer throws
        // ArgumentException when the device is constructed.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 2, "Host" },
            { 4, "User" },
        };

        // Codes run from 5 to 9. The Default Regulation Mode PIN entry offers only 6 to 9, so 'ERV
        // Voltage' (5) appears here but not as a PIN default.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 5, "ERV Voltage" },
            { 6, "Forward" },
            { 7, "Delivered"},
            { 8, "External"},
            { 9, "VA Limit"}
        };


        // The ignition and auto-stability codes start at 0 and have no gaps, unlike the byte-keyed
        // mode dictionaries above.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>()
        {
            {0, "Fixed"},
            {1, "Variable"},
            {2, "Scan"},
        };

        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            {0, "Disabled"},
            {1, "Standard"},
            {2, "Wide"},
            {3, "Narrow"},
        };

        private ushort pulseArcMode;
        public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            // This setter and the two pulse-mode setters below follow one rule: store the value
            // and raise the matching event only when it differs. Re-reading an unchanged device
            // value therefore causes no event.
            protected set
            {
                if (this.pulseArcMode != value)
                {
                    this.pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }

        private ushort pulseMasterSlaveMode;
        public virtual ushort PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set
            {
                if (this.pulseMasterSlaveMode != value)
                {
                    this.pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }

        private ushort pulseMemoryMode;
        public virtual ushort PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            protected set
            {
                if (this.pulseMemoryMode != value)
                {
                    this.pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }

        private byte regulationMode;
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            // Any byte is stored; the setter does not check it against the RegulationModes keys.
            protected set
            {
                if (this.regulationMode != value)
                {
                    this.regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // Both start empty and are keyed by fault or warning code.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        // Each key has exactly one bit set, bits 0 through 12 in order, so a status word can be
        // named by testing every mask. For example, a word of 0b1001 carries LOW_12V (bit 0) and
        // INTLK_OPEN (bit 3).
        protected Dictionary<ushort, string> mainFPGAFaults { get; set; } = new Dictionary<ushort, string>()
        {
            { 0b0000_0000_0000_0001, "LOW_12V" },
            { 0b0000_0000_0000_0010, "F47_EVENT" },
            { 0b0000_0000_0000_0100, "LOGIC_PWR_SAVE" },
            { 0b0000_0000_0000_1000, "INTLK_OPEN" },
            { 0b0000_0000_0001_0000, "BOOST_SCR_OFF" },
            { 0b0000_0000_0010_0000, "BOOST_OVER_V" },
            { 0b0000_0000_0100_0000, "BOOST_UNDER_V" },
            { 0b0000_0000_1000_0000, "FLUX_HIGH" },
            { 0b0000_0001_0000_0000, "DAC_CTRL_LINK_BAD" },
            { 0b0000_0010_0000_0000, "BOOST_LINK_BAD" },
            { 0b0000_0100_0000_0000, "GEN_DATA_LINK_BAD" },
            { 0b0000_1000_0000_0000, "AC_BAD" },
            { 0b0001_0000_0000_0000, "TRP_SCR_INIT" },
        };

        // Holds single-bit masks for bits 0, 2 and 3, as an ordered list of pairs rather than a
        // dictionary. Bit 1 has no entry, so a set bit 1 matches no name.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0b_0000_0000_0001, "LOW_10V"),
            new Tuple<ushort, string>(0b_0000_0000_0100, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0b_0000_0000_1000, "SDOWN_LATCHED"),
        };

        // Holds masks for bits 3 to 7 and bit 9; bits 0 to 2 and bit 8 have no name. For example,
        // 0b10_0100_0000 matches 'Main Comm Active' (bit 6) and 'RF Control Comm Active' (bit 9).
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0b_0000_0000_1000, "Main Power Save"),
            new Tuple<ushort, string>(0b_0000_0001_0000, "Buck Power Save"),
            new Tuple<ushort, string>(0b_0000_0010_0000, "RF Control Power Save"),
            new Tuple<ushort, string>(0b_0000_0100_0000, "Main Comm Active"),
            new Tuple<ushort, string>(0b_0000_1000_0000, "Buck Comm Active"),
            new Tuple<ushort, string>(0b_0010_0000_0000, "RF Control Comm Active"),
        };

        // Holds masks for bits 0 to 2. LOW_10V and GENERAL_DATA_LINK_BAD sit on the same bits as
        // in buckFPGAFaults, but SNUBBER_V_HIGH takes bit 1, which the buck table leaves unnamed.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0b0000_0000_0001, "LOW_10V"),
            new Tuple<ushort, string>(0b0000_0000_0010, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0b0000_0000_0100, "GENERAL_DATA_LINK_BAD"),
        };

        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        // Several module IDs can share one address: 97 and 98 both map to 23. Keys must stay
        // unique, because a repeated key in this initializer throws ArgumentException at
        // construction.
        protected Dictionary<byte, byte> ModuleIDToI2CAddr { get; set; } = new Dictionary<byte, byte>()
        {
            { 20, 5 },
            { 34, 6 },
            { 40, 7 },
            { 67, 1 },
            { 90, 4 },
            { 97, 23 },
            { 98, 23 },
            { 100, 16 },
            { 110, 17 },
            { 140, 20 },
        };

        // The input and output latch tables start empty, while the LED latch table below is fixed
        // at indices 0 through 7.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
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

        // Virtual, so a derived device can supply its own list. Here index 0 is paired with
        // Ambient and index 1 with Heated.
        public virtual List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0, "Ambient"),
            new Tuple<ushort, string>(1, "Heated"),
        };

        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Selector codes 0 to 4 have no gaps and are listed from the shortest period (10) to the
        // longest (1000).
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // Pairs here are name first, then code, which is the reverse of the other tuple tables.
        // The codes have gaps (2 to 4, 8 to 10 and others), so a list position cannot stand in for
        // the code.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            new Tuple<string, byte>("Tuning Status", 0),
            new Tuple<string, byte>("Setpoint Ramping", 1),
            new Tuple<string, byte>("RF Output On", 5),
            new Tuple<string, byte>("RF Output Requested", 6),
            new Tuple<string, byte>("Setpoint Tolerance", 7),
            new Tuple<string, byte>("Coldplate Overtemp", 11),
            new Tuple<string, byte>("Interlock", 15),
            new Tuple<string, byte>("High AC Line", 18),
            new Tuple<string, byte>("Low AC Line", 20),
            new Tuple<string, byte>("Protection Limit", 21),
            new Tuple<string, byte>("Inverter Not Ready", 25),
            new Tuple<string, byte>("CEX Enabled", 28),
            new Tuple<string, byte>("Fault Present", 29),
            new Tuple<string, byte>("Warning Present", 30),
            new Tuple<string, byte>("CEX Lock", 31),
            new Tuple<string, byte>("AC On", 32),
            new Tuple<string, byte>("Error", 33),
            new Tuple<string, byte>("Process Status", 34),
            new Tuple<string, byte>("Polled Log Timer", 35),
        };

        // Order matters because list positions line up with the PIN characters GetEnabledFeatures
        // tests. Index 2 is Tuning Algorithm, 7 Front Panel Option, 14 Pulsing, 15 CEX, 19 Arc
        // Management and 20 HALO Mode, so inserting or reordering entries breaks that match. Each
        // dictionary maps an allowed digit to its label. There are 31 entries, ending with six
        // Reserved entries passed true and one final Reserved passed false.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false,
                new Dictionary<char, string>()
                {
                    { '1', "2500 W" },
                    { '2', "3000 W" },
                    { '6', "1500 W" },
                    { '7', "2000 W" },
                    { '9', "1000 W" },
                }),
            new PINEntry("Output Frequency", false,
                new Dictionary<char, string>()
                {
                    { '0', "13.56 MHz Fixed" },
                    { '2', "13.56 MHz ± 5%" },
                }),
           new PINEntry("Tuning Algorithm", false,
                new Dictionary<char, string>()
                {
                    { '0', "No Tuning" },
                    { '3', "Tuning Algorithm #3" },
                }),
           new PINEntry("Integrated Serial Ports", false,
                new Dictionary<char, string>()
                {
                    { '1', "1 Port, AEBus" },
                    { '2', "2 Ports, AEBus" },
                }),
           new PINEntry("Integrated Ethernet Ports", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" },
                    { '1', "10/100 BaseT Port" },
                }),
           new PINEntry("Expansion I/O Port 1", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" },
                    { '2', "DeviceNet (Dnet Control)" },
                    { '3', "Profibus" },
                    { '6', "DeviceNet (Host Control)" },
                }),
           new PINEntry("Expansion I/O Port 2", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" },
                }),
           new PINEntry("Front Panel Option", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" },
                    { '1', "LED Front Panel" },
                }),
           new PINEntry("Analog User Card", false,
                new Dictionary<char, string>()
                {
                    { '2', "25PIN APEX Std." },
                    { '3', "25PIN RFG" },
                    { '8', "25PIN NV3" },
                    { '9', "25PIN Apex 'G'" },
                }),
           new PINEntry("Measurement System", false,
                new Dictionary<char, string>()
                {
                    { '2', "4X Digital" },
                }),
           new PINEntry("Logic Board", false,
                new Dictionary<char, string>()
                {
                    { '1', "Standard" },
                }),
           new PINEntry("CPU Module", false,
                new Dictionary<char, string>()
                {
                    { '1', "ColdFire MCF5272" },
                }),
           new PINEntry("DC Inverter (ISOTOP)", false,
                new Dictionary<char, string>()
                {
                    { '1', "One Inverter" },
                }),
           new PINEntry("Output Circulator", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" },
                }),
           new PINEntry("Pulsing", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" },
                    { '1', "Enabled" },
                }),
           new PINEntry("CEX", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" },
                    { '1', "Standard CEX Mode" },
                }),
           new PINEntry("Default Control Mode", false,
                new Dictionary<char, string>()
                {
                    { '2', "Host Control" },
                    { '4', "Analog Control" },
                }),
           new PINEntry("Default Regulation Mode", false,
                new Dictionary<char, string>()
                {
                    { '6', "Forward" },
                    { '7', "Delivered" },
                    { '8', "External" },
                    { '9', "VA Limit" },
                }),
           new PINEntry("F47 Recovery Mode", false,
                new Dictionary<char, string>()
                {
                    { '0', "Don't Recover" },
                    { '1', "Recover After F47 Event" },
                }),
           new PINEntry("Arc Management", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" },
                    { '1', "Enabled" },
                }),
           new PINEntry("HALO Mode", false,
                new Dictionary<char, string>()
                {
                    { '0', "Non-HALO" },
                    { '1', "HALO Serial Mode" },
                }),
           new PINEntry("Special I/O Port 1", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" },
                }),
           new PINEntry("Match Interface", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" },
                }),
           new PINEntry("IMD Filter", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" },
                    { '1', "Enabled" },
                }),
           new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "0" },
                }),
           new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "0" },
                }),
           new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "0" },
                }),
           new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "0" },
                }),
           new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "0" },
                }),
           new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "0" },
                }),
           new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" },
                }),
        };

        // These are raised only by the protected On...Changed methods below, always with this
        // device as sender and EventArgs.Empty.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Passes the connection and its parameters straight to AEDevice. Every table above is set
        // by field initializers, which in C# run before that base constructor.
        public Device_7432011_B00(AECommLibrary.AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        // Each On...Changed method raises its event only when a handler is attached. They are
        // virtual, so a derived device can add behaviour or suppress the event.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null) { MaxPowerLimitChanged(this, EventArgs.Empty); }
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null) { ReflectedPowerLimitChanged(this, EventArgs.Empty); }
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null) { MaxExternalLimitChanged(this, EventArgs.Empty); }
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null) { PulseArcModeChanged(this, EventArgs.Empty); }
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null) { PulseMasterSlaveModeChanged(this, EventArgs.Empty); }
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null) { PulseMemoryModeChanged(this, EventArgs.Empty); }
        }

        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null) { RegulationModeChanged(this, EventArgs.Empty); }
        }

        // Runs before the connection closes. If the RF state read returns nonzero, or RF is off,
        // no prompt appears and the base handler runs at once.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool rfOutput = false;
            if (GetOutputIsOn(ref rfOutput) == 0 && rfOutput)
            {
                // Yes calls Off() and then lets the disconnect go on. No goes on with RF still on.
                // Cancel sets e.Cancel and returns before the base handler, so the base disconnect
                // logic never runs.
                DialogResult Result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (Result == DialogResult.Yes) { Off(); }
                else if (Result == DialogResult.Cancel) { e.Cancel = true; return; }
            }
            base.Comm_Disconnecting(sender, e);
        }

        // Base setup runs first, then the device-specific steps in this fixed order.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }

        // The shared local only receives each read, and its final value is thrown away. These
        // calls therefore matter for what happens inside the getters, not for what they return
        // here.
        protected override void GetBoundValues()
        {
            ushort value = 0;
            GetUserPowerLimit(ref value);
            GetUserReflectedLimit(ref value);
            GetMaxExternalFeedbackValue(ref value);
        }

        protected override void GetEnabledFeatures()
        {
            // Each check below only ever sets a flag to true, so any flag that should be false
            // depends on this reset running first.
            Features.Reset();

            if (PIN[2] != '0') { Features.Tuning = true; }
            // Only digit '2', the DeviceNet (Dnet Control) option, sets DeviceNet; '6', DeviceNet
            // (Host Control), leaves it unset. Tuning, Pulsing, CEX and ArcManagement instead turn
            // on for any digit other than '0'.
            if (PIN[5] == '2') { Features.DeviceNet = true; }
            if (PIN[7] == '1') { Features.LED = true; }
            if (PIN[14] != '0') { Features.Pulsing = true; }
            if (PIN[15] != '0') { Features.CEX = true; }
            if (PIN[19] != '0') { Features.ArcManagement = true; }
            if (PIN[20] == '1') { Features.HALO = true; }
        }

        // Each line is added only when its getter returns 0. A failed read skips its line, so a
        // value left over in the reused tempString is never printed for it. Labels are padded so
        // the '=' signs line up, except the shorter PIN label.
        public override List<string> GetDeviceInfoStrings()
        {
            List<string> strings = new List<string>();
            string tempString = "";
            // Carries only the revision half of the two joined part-number lines.
            string tempString1 = "";

            if (GetPowerSupplyType(ref tempString) == 0) { strings.Add($"Unit Type                       = {tempString}"); }
            if (GetPartNumber(ref tempString) == 0) { strings.Add($"Unit Part Number                = {tempString}"); }

            int serialNumber = 0;
            if (GetSerialNumber(ref serialNumber) == 0) { strings.Add($"Serial Number                   = {serialNumber}"); }
            if (GetPowerSupplySize(ref tempString) == 0) { strings.Add($"Unit Size                       = {tempString}"); }
            if (GetPowerSupplyName(ref tempString) == 0) { strings.Add($"Unit DNS Name                   = {tempString}"); }
            // Both the number read and the revision read must succeed. The two strings are then
            // joined with nothing between them.
            if (GetMainAppFirmwareNumber(ref tempString) == 0 && GetMainAppRevisionNumber(ref tempString1) == 0) { strings.Add($"Main Application PN             = {tempString}{tempString1}"); }
            if (GetPINNumber(ref tempString) == 0) { strings.Add($"PIN     = {tempString}"); }
            if (GetMotherboardFPGAFirmwareRevisionNumber(ref tempString) == 0) { strings.Add($"Motherboard FPGA FW Rev         = {tempString}"); }
            if (GetColdFireBootloaderFirmwareNumber(ref tempString) == 0 && GetColdfireBootloaderRevisionNumber(ref tempString1) == 0) { strings.Add($"Coldfire Bootloader PN          = {tempString}{tempString1}"); }
            return strings;
        }

        public override List<string> GetGeneratorReadingsStrings()
        {
            List<string> strings = new List<string>();
            byte[] readData = new byte[] { };
            short tempShort = 0;
            ushort lineVoltagePh1 = 0;
            ushort lineVoltagePh2 = 0;
            ushort lineVoltagePh3 = 0;

            // The coldplate value arrives in tenths of a degree, so a raw 253 prints as 25.3 °C.
            // This is the only reading reported outside AE mode.
            if (GetColdplateTemperature(ref tempShort) == 0)
            {
                float coldplateTemperature = tempShort / 10.0f;
                strings.Add($"Coldplate Temp                  = {coldplateTemperature:0.0} °C");
            }

            // In any VFPMode other than AE, the report stops here with at most the coldplate line.
            if (AppStatus.VFP_MODE != VFPMode.AE) { return strings; }

            ushort tempUshort = 0;
            // A ushort has no fraction, so the 0.00 format always prints .00; for example, 150
            // becomes 150.00.
            if (GetPowerDissipation(ref tempUshort) == 0) { strings.Add($"Power Dissipation               = {tempUshort:0.00}  W"); }
            // Signed 16-bit words are read in the machine's byte order from offsets 0 and 4, and
            // the length check runs before any conversion. Each word is divided by 4095 and then
            // scaled. A raw 4095 at offset 0 gives 4095/4095 × 201.4 × 10 = 2014.00 V. A raw 2048
            // at offset 4 gives 2048/4095 × 40.8 × 10 ≈ 204.05 A.
            if (GetSPIDCSectionADC1Data(ref readData) == 0 && readData.Length >= 8)
            {
                double tempDouble = BitConverter.ToInt16(readData, 0) / 4095f * 201.4 * 10;
                strings.Add($"DC Voltage                      = {tempDouble:0.00}  V");
                tempDouble = BitConverter.ToInt16(readData, 4) / 4095f * 40.8 * 10;
                strings.Add($"DC Current                      = {tempDouble:0.00}  A");
            }
            // One call decides all three phases, so they are reported together or not at all.
            if (GetACLineVoltages(ref lineVoltagePh1, ref lineVoltagePh2, ref lineVoltagePh3) == 0)
            {
                strings.Add($"AC Line Ø1                      = {lineVoltagePh1:0.00}  V");
                strings.Add($"AC Line Ø2                      = {lineVoltagePh2:0.00}  V");
                strings.Add($"AC Line Ø3                      = {lineVoltagePh3:0.00}  V");
            }
            // Item indices 2 and 3 are also read in tenths of a degree. They are printed to two
            // decimals with 'C' rather than '°C'. A failed read skips only its own line.
            if (GetItemTemperature(2, ref tempShort) == 0)
            {
                float coldplateTemperatureDC = tempShort / 10.0f;
                strings.Add($"DC Coldplate Temp               = {coldplateTemperatureDC:0.00}  C");
            }
            if (GetItemTemperature(3, ref tempShort) == 0)
            {
                float coldplateTemperatureRF = tempShort / 10.0f;
                strings.Add($"RF Coldplate Temp               = {coldplateTemperatureRF:0.00}  C");
            }
            return strings;
        }

        // Builds a fault block and a warning block, separated by a blank line that is always
        // added. A failed list read gives one FAILED READ line for that block, and an empty list
        // gives a 'No ... Detected' line. Otherwise each code is listed as '(code) description'.
        public override List<string> GetFaultWarningStrings()
        {
            List<string> strings = new List<string>();
            List<ushort> faults = new List<ushort>();
            List<ushort> warnings = new List<ushort>();

            if (GetFaultCodeList(ref faults) != 0) { strings.Add("Faults: FAILED READ"); }
            else
            {
                if (faults.Count == 0) { strings.Add("No faults Detected"); }
                else
                {
                    strings.Add("Faults: ");
                    foreach (ushort fault in faults)
                    {
                        string desc = "";
                        // The description getter's return code is ignored. If desc stays empty,
                        // the line is just the code, such as '(42) '.
                        GetFaultDescription(fault, ref desc);
                        strings.Add($"({fault}) {desc}");
                    }
                }
            }

            strings.Add("");

            // Warnings are still read when the fault read failed, so one failed list does not hide
            // the other.
            if (GetWarningCodeList(ref warnings) != 0) { strings.Add("Warnings: FAILED READ"); }
            else
            {
                if (warnings.Count == 0) { strings.Add("No warnings Detected"); }
                else
                {
                    strings.Add("Warnings: ");
                    foreach (ushort warning in warnings)
                    {
                        string desc = "";
                        GetWarningDescription(warning, ref desc);
                        strings.Add($"({warning}) {desc}");
                    }
                }
            }
            return strings;
        }
    }
}
