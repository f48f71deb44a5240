/*
 * Models one RF generator for the host application as a partial device class built on AEDevice. It
 * keeps seven limit and mode values whose protected setters raise a change event only when the
 * stored value changes. It holds fixed lookup tables: PIN code meanings, mode names, FPGA fault
 * bit names, latch and LED labels, thermistors, time bases and logging event codes.
 * GetEnabledFeatures turns characters of the unit's PIN into Features flags. The three
 * Get...Strings methods query the device and turn only the successful answers into aligned text
 * lines. Before a disconnect, the user is asked whether to turn RF off if the output reads as on.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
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
    partial class Device_7434652_B00 : AEDevice,
        IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewStandard,
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveMaxOnTime,
        IPowerLimits,
        ISetPointRamping,
        IRampingMemoryMode,
        IArcConfiguration,
        IArcStatus,
        INetwork,
        IRecipe,
        IEditRecipe,
        IWatchdog,
        IPINReadOnly,
        ICexControl,
        IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        ILEDPanel,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSection12CHADCControl,
        IDCSectionADC1,
        IMeasurementOnboardADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IRegisterEditor,
        IFanSpeed4SingleCommand,
        IColdplateWaterThermistor,
        IThermistorResistanceCorrection,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        ISerialPort,
        IRealTimeClock,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IResetStatistics,
        IEasyButton
    {
        // Backing fields for the properties below; the setters assign them directly, so each
        // changed-event fires only when a setter sees a new value.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        private byte regulationMode;

        //Output Power Max
        private ushort maxPower = 3000;
        // Upper output power bound, starting at 3000; derived classes may override it, and
        // subclasses assign it through the protected setter.
        public virtual ushort MaxPower
        {
            get
            {
                return maxPower;
            }

            protected set
            {
                // A value of 0 is ignored as well as an unchanged one, so MaxPower can never
                // become 0 through this setter: setting 0 over 3000 leaves 3000 with no event, and
                // setting 2500 stores it and raises MaxPowerLimitChanged once.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        public ushort ReflectedPowerLimit
        {
            get
            {
                return reflectedPowerLimit;
            }

            protected set
            {
                // Same equality guard as MaxPower but with no zero check, so 0 is a legal stored
                // value here.
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        public ushort MaxExternalLimit
        {
            get
            {
                return maxExternalLimit;
            }

            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        public virtual ushort PulseArcMode
        {
            get
            {
                return pulseArcMode;
            }

            protected set
            {
                // The same store-then-notify pattern is used by every mode property below;
                // listeners read the new value from the property after the event fires.
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }

        public virtual ushort PulseMasterSlaveMode
        {
            get
            {
                return pulseMasterSlaveMode;
            }

            protected set
            {
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }

        public virtual ushort PulseMemoryMode
        {
            get
            {
                return pulseMemoryMode;
            }

            protected set
            {
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }

        public virtual byte RegulationMode
        {
            get
            {
                return regulationMode;
            }

            protected set
            {
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // Each event carries EventArgs.Empty, so handlers must read the matching property to learn
        // the new value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // The virtual raisers let a derived class add work or suppress the event; each checks for
        // no subscribers so raising with none attached does nothing.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
            {
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
            {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
            {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
            {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
            {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
            {
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        // Runs before the link is closed; setting e.Cancel keeps the connection open.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool outputIsOn = false;

            // The prompt appears only when the on-state query returns 0 and reports on; a failed
            // query skips the prompt and the disconnect goes ahead.
            if(GetOutputIsOn(ref outputIsOn) == 0 && outputIsOn)
            {
                System.Windows.Forms.DialogResult result = Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?",
                Forms.MessageButtons.YesNoCancel);

                // Yes turns RF off and then disconnects, No disconnects with RF left on, and
                // Cancel stops here so the base handler is never called.
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // The result of Off is not checked, so the disconnect proceeds even if the off
                    // command fails.
                    Off();
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            base.Comm_Disconnecting(sender, e);
        }

        // Read as hertz, the defaults 57000000 and 63000000 are 60 MHz minus and plus 5%, matching
        // the "± 5%" frequency option in the PIN table.
        public virtual uint MaxFrequency
        {
            get;
            set;
        } = 63000000;

        public uint MinFrequency
        {
            get;
            set;
        } = 57000000;

        // One entry per PIN character position, mapping each allowed character to its meaning; the
        // order lines up with the positions GetEnabledFeatures reads, e.g. index 14 is Pulsing and
        // index 19 is Arc Management. The second argument is true only for the six reserved
        // entries that map '0' to "0".
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry> {
            new PINEntry("Output Power", false, new Dictionary<char, string> {
                { '1', "2500 W" },
                { '2', "3000 W" },
                { '3', "3500 W" },
                { '4', "5000 W" },
                { '5', "8000 W" },
                { '6', "1500 W" },
                { '7', "2000 W" },
                { '8', "6000 W" },
                { '9', "1000 W" },
                { 'A', "7000 W" },
                { 'Z', "EEPROM Selectable" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string> {
                { '1', "60 MHz MHz ± 5%" },
                { '7', "60 MHz Fixed" },
                { '8', "Fixed" },
                { '9', "Variable" }
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string> {
                { '0', "No Tuning" },
                { '3', "Tuning Algorithm #3" }
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string> {
                { '1', "1 Port, AEBus" },
                { '2', "2 Ports, AEBus" }
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string> {
                { '0', "None" },
                { '1', "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string> {
                { '0', "None" },
                { '2', "DeviceNet (Dnet Control)" },
                { '3', "Profibus" },
                { '6', "DeviceNet (Host Control)" },
                { '8', "EtherCAT" },
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string> {
                { '0', "None" },
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string> {
                { '0', "None" },
                { '1', "LED Front Panel" },
                { '3', "Passive Front Panel" },
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string> {
                { '0', "None" },
                { '5', "25PIN 35162 Compatible" },
                { '8', "15PIN DeviceNet" }
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string> {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" },
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string> {
                { '1', "Standard" },
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string> {
                { '2', "ColdFire MCF5474" },
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string> {
                { '1', "One Inverter" },
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string> {
                { '0', "None" },
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
            }),
            new PINEntry("CEX", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Standard CEX Mode" },
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string> {
                { '2', "Host Control" },
                { '4', "Analog Control" },
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string> {
                { '6', "Forward" },
                { '7', "Delivered" },
                { '8', "External" },
                { '9', "VA Limit" },
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string> {
                { '0', "Don't Recover" },
                { '1', "Recover After F47 Event" },
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string> {
                { '0', "None" },
                { '1', "Enabled" },
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string> {
                { '0', "Non-HALO" },
                { '1', "HALO Serial Mode" },
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string> {
                { '0', "None" },
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Pin Diode" },
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string> {
                { '0', "0" },
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string> {
                { '0', "0" },
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string> {
                { '0', "0" },
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string> {
                { '0', "0" },
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string> {
                { '0', "0" },
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string> {
                { '0', "0" },
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string> {
                { '0', "None" },
            })
        };

        // These description tables start empty here.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        public Dictionary<byte, string> ControlModes {
            get;
            protected set;
        } = new Dictionary<byte, string>();

        // The keys 6 to 9 are the same codes the PIN's Default Regulation Mode position uses as
        // characters '6' to '9'.
        public Dictionary<byte, string> RegulationModes {
            get;
            protected set;
        } = new Dictionary<byte, string>
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" }
        };

        public Map<ushort, string> IgnitionModes {
            get;
            protected set;
        } = new Map<ushort, string>
        {
            {0,"Fixed" },
            {1,"Variable" },
            {2,"Scan" }
        };

        public Map<ushort, string> AutoStabilitySearchModes
        {
            get;
            protected set;
        } = new Map<ushort, string>
        {
            {0, "Disabled" },
            {1, "Standard" },
            {2, "Wide" },
            {3, "Narrow" }
        };

        // Each value is a single bit, so a register word can be tested against every mask at once;
        // for example 0x000A has the 0x2 (F47_EVENT) and 0x8 (INTLK_OPEN) bits set. The masks
        // cover bits 0 through 12.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            { new Tuple<ushort, string>(0x1, "LOW_12V") },
            { new Tuple<ushort, string>(0x2, "F47_EVENT") },
            { new Tuple<ushort, string>(0x4, "LOGIC_PWR_SAVE") },
            { new Tuple<ushort, string>(0x8, "INTLK_OPEN") },
            { new Tuple<ushort, string>(0x10, "BOOST_SCR_OFF") },
            { new Tuple<ushort, string>(0x20, "BOOST_OVER_V") },
            { new Tuple<ushort, string>(0x40, "BOOST_UNDER_V") },
            { new Tuple<ushort, string>(0x80, "FLUX_HIGH") },
            { new Tuple<ushort, string>(0x100, "DAC_CTRL_LINK_BAD")},
            { new Tuple<ushort, string>(0x200, "BOOST_LINK_BAD") },
            { new Tuple<ushort, string>(0x400, "GEN_DATA_LINK_BAD") },
            { new Tuple<ushort, string>(0x800, "AC_BAD") },
            { new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT")}
        };

        // Only bits 0x1, 0x4 and 0x8 are named; a set 0x2 bit has no label in this table.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            { new Tuple<ushort, string>(0x1, "LOW_10V") },
            { new Tuple<ushort, string>(0x4, "GENERAL_DATA_LINK_BAD") },
            { new Tuple<ushort, string>(0x8, "SDOWN_LATCHED") },
        };

        // The named bits start at 0x8 and skip 0x100, so bits 0x1 to 0x4 and 0x100 have no label
        // here.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            { new Tuple<ushort, string>(0x8, "Main Power Save") },
            { new Tuple<ushort, string>(0x10, "Buck Power Save") },
            { new Tuple<ushort, string>(0x20, "RF Control Power Save") },
            { new Tuple<ushort, string>(0x40, "Main Comm Active") },
            { new Tuple<ushort, string>(0x80, "Buck Comm Active") },
            { new Tuple<ushort, string>(0x200, "RF Control Comm Active") },
        };

        // Bits 0x1, 0x2 and 0x4 are named; any higher bit has no label.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            { new Tuple<ushort, string>(0x1, "LOW_10V") },
            { new Tuple<ushort, string>(0x2, "SNUBBER_V_HIGH") },
            { new Tuple<ushort, string>(0x4, "GENERAL_DATA_LINK_BAD") },
        };

        public Map<uint, string> LogicRegisters {
            get;
            protected set;
        } = new Map<uint,string>();

        public Dictionary<int, string> InputLatchEntries {
            get;
            protected set;
        } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries {
            get;
            protected set;
        } = new Dictionary<int, string>();

        // Keys 0 to 7 are bit positions of the LED latch, one label each.
        public Dictionary<int, string> LEDLatchEntries {
            get;
            protected set;
        } = new Dictionary<int, string>
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit" },
            { 3, "Interlock" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "Interlock Auto" },
            { 7, "RF ON Auto" }
        };

        // The ushort is the thermistor index passed with each reading and the string is its
        // display label.
        public List<Tuple<ushort, string>> Thermistors {
            get;
            protected set;
        } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0, "Water In" ),
            new Tuple<ushort, string>(1, "Water Out" ),
            new Tuple<ushort, string>(2, "Ambient" ),
            new Tuple<ushort, string>(3, "RF Coupler" )
        };

        public List<LoggingEntry> LoggingEntries {
            get;
            protected set;
        } = new List<LoggingEntry>();

        public virtual List<SmithChartPlot> SmithChartPlots {
            get;
            protected set;
        } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables {
            get;
            protected set;
        } = new List<MonitorVariable>();

        // The byte is the code for a sampling period and the string is its label, so code 3 means
        // a 500 mS period.
        public List<Tuple<byte, string>> TimeBases {
            get;
            protected set;
        } = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(0, "10 mS" ),
            new Tuple<byte, string>(1, "100 mS" ),
            new Tuple<byte, string>(2, "200 mS" ),
            new Tuple<byte, string>(3, "500 mS" ),
            new Tuple<byte, string>(4, "1000 mS" )
        };

        // Unlike the other tuple tables, the name comes first and the code second; the codes are
        // not contiguous, e.g. 0x03, 0x04 and 0x08 to 0x0A have no entry.
        public List<Tuple<string, byte>> LoggingEvents {
            get;
            protected set;
        } = new List<Tuple<string, byte>>
        {
            new Tuple<string, byte>("Tuning Status", 0x00),
            new Tuple<string, byte>("Setpoint Ramping", 0x01),
            new Tuple<string, byte>("Recipe Active", 0x02),
            new Tuple<string, byte>("RF Output On", 0x05),
            new Tuple<string, byte>("RF Output Requested", 0x06),
            new Tuple<string, byte>("Setpoint Tolerance", 0x07),
            new Tuple<string, byte>("Coldplate Overtemp", 0x0B),
            new Tuple<string, byte>("Frequency Mode", 0x0C),
            new Tuple<string, byte>("Pulsing Enabled", 0x0D),
            new Tuple<string, byte>("Arc Enabled", 0x0E),
            new Tuple<string, byte>("Interlock", 0x0F),
            new Tuple<string, byte>("High AC Line", 0x12),
            new Tuple<string, byte>("Low AC Line", 0x14),
            new Tuple<string, byte>("Protection Limit", 0x15),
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

        // Passes the bus connection and its parameters to AEDevice; all setup happens later in
        // SetupDeviceFeatures.
        public Device_7434652_B00(AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        // The base setup runs first; then configuration variables, Smith chart plots, monitor
        // variables and logging entries are built, in that order.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();

            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }

        protected override void GetBoundValues()
        {
            // One scratch variable serves all three reads and its value is not used afterwards, so
            // each call matters only for what it does itself.
            ushort usVal = 0;

            GetUserPowerLimit(ref usVal);
            GetUserReflectedLimit(ref usVal);
            GetMaxExternalFeedbackValue(ref usVal);
        }

        protected override void GetEnabledFeatures()
        {
            // Reset comes first, and the checks below only ever set flags to true, so any flag not
            // matched here keeps its reset value.
            Features.Reset();

            // Positions 2 through 20 of PIN are read, so PIN must have at least 21 positions.
            // Position 2 is the tuning algorithm, where '0' means no tuning.
            if (PIN[2] != '0')
            {
                Features.Tuning = true;
            }

            // Position 5 is expansion I/O port 1; only the character '2' sets the DeviceNet flag.
            if (PIN[5] == '2')
            {
                Features.DeviceNet = true;
            }

            // Position 7 is the front panel option; only '1' (LED front panel) sets the LED flag.
            if (PIN[7] == '1')
            {
                Features.LED = true;
            }

            // Positions 14, 15 and 19 are pulsing, CEX and arc management; any character other
            // than '0' enables the feature.
            if (PIN[14] != '0')
            {
                Features.Pulsing = true;
            }

            if (PIN[15] != '0')
            {
                Features.CEX = true;
            }

            if (PIN[19] != '0')
            {
                Features.ArcManagement = true;
            }

            // Position 20 is HALO mode; only '1' enables it.
            if (PIN[20] == '1')
            {
                Features.HALO = true;
            }
        }

        #region Info
        // Builds the unit info lines; each line is added only when its query returns Ok, so a
        // failed query just drops that line and the list can be empty.
        public override List<string> GetDeviceInfoStrings()
        {
            List<string> ret = new List<string>();
            // Both scratch strings are reused by every query, so each line uses only values from
            // the queries just made.
            string tempString = "";
            string tempString2 = "";

            if (GetPowerSupplyType(ref tempString) == (int)AEResponses.Ok)
            {
                ret.Add("Unit Type                       = " + tempString);
            }
           
            // Labels are padded with spaces so the "=" signs line up in a fixed-width view.
            if (GetPartNumber(ref tempString) == (int)AEResponses.Ok)
            {
                ret.Add("Unit Part Number                = " + tempString);
            }

            int usTemp = 0;

            if (GetSerialNumber(ref usTemp) == (int)AEResponses.Ok)
            {
                ret.Add(string.Format("Serial Number                   = {0}", usTemp));
            }

            if (GetPowerSupplySize(ref tempString) == (int)AEResponses.Ok)
            {
                ret.Add("Unit Size                       = " + tempString);
            }

            if (GetPowerSupplyName(ref tempString) == (int)AEResponses.Ok)
            {
                ret.Add("Unit DNS Name                   = " + tempString);
            }                      

            // Paired queries must both succeed; && skips the revision query when the part number
            // query fails. The two parts are joined with no separator, so part "ABC" and revision
            // "01" print as "ABC01".
            if (GetMainAppFirmwareNumber(ref tempString) == (int)AEResponses.Ok &&                
                GetMainAppRevisionNumber(ref tempString2) == (int)AEResponses.Ok)
            {
                ret.Add("Main Application PN             = " + tempString + tempString2);
            }

            if (GetPINNumber(ref tempString) == (int)AEResponses.Ok)
            {
                // This label is padded less than the others, so its "=" does not line up with the
                // rest.
                ret.Add("PIN     = " + tempString);
            }            

            if (GetMotherboardFPGAFirmwareRevisionNumber(ref tempString) == (int)AEResponses.Ok)
            {
                ret.Add("Motherboard FPGA FW Rev         = " + tempString);
            }

            if (GetColdFireBootloaderFirmwareNumber(ref tempString) == (int)AEResponses.Ok &&
                GetColdfireBootloaderRevisionNumber(ref tempString2) == (int)AEResponses.Ok)
            {
                ret.Add("Coldfire Bootloader PN          = " + tempString + tempString2);
            }

            if (GetColdfireFPGARevisionNumber(ref tempString) == (int)AEResponses.Ok)
            {
                ret.Add("Coldfire FPGA FW Rev            = " + tempString);
            }            

            if (GetDCControlMainFPGAPartNumber(ref tempString) == (int)AEResponses.Ok &&
                GetDCControlMainFPGARevisionNumber(ref tempString2) == (int)AEResponses.Ok)
            {
                ret.Add("DC Control Main FPGA FW PN      = " + tempString + tempString2);
            }
            
            if (GetDCControlBoostFPGAPartNumber(ref tempString) == (int)AEResponses.Ok &&
                GetDCControlBoostFPGARevisionNumber(ref tempString2) == (int)AEResponses.Ok)
            {
                ret.Add("DC Control Boost FPGA PN        = " + tempString + tempString2);
            }

            return ret;
        }
        #endregion

        #region Generator Readings
        // Builds the live readings lines; each query's line is added only when the query returns
        // Ok.
        public override List<string> GetGeneratorReadingsStrings()
        {
            List<string> ret = new List<string>();
            // The empty starting array lets the Length check below work even if the ADC read never
            // fills the buffer.
            byte[] tempBuffer = new byte[0];

            // Coldplate Temp
            short sTemp = 0;
            if (GetColdplateTemperature(ref sTemp) == (int)AEResponses.Ok)
            {
                // The device reports temperature in tenths of a degree: a raw 253 prints as "25.3
                // °C".
                float coldplateTemp = (((float)sTemp) / 10.0f);
                ret.Add(string.Format("Coldplate Temp                  = {0:0.0} °C", coldplateTemp));
            }

            // Everything after the coldplate temperature is shown only when the application runs
            // in ALTEVEL mode. In any other mode the caller gets a one-line list, or an empty one
            // if the temperature read failed.
            if (Lib.AppStatus.VFP_MODE != Lib.VFPMode.AE)
            {
                return ret;
            }

            ushort pwrDissipation = 0;
            if (GetPowerDissipation(ref pwrDissipation) == (int)AEResponses.Ok)
            {                
                // The value is a whole number printed with two decimals, so 1234 shows as "1234.00
                // W".
                ret.Add(string.Format("Power Dissipation               = {0:0.00}  W", pwrDissipation));
            }
            ushort ac1 = 0, ac2 = 0, ac3 = 0;
            // The check asks for at least 8 bytes, though only bytes 0-1 and 4-5 are decoded, each
            // as a signed 16-bit value in the machine's byte order.
            if (GetSPIDCSectionADC1Data(ref tempBuffer) == (int)AEResponses.Ok && tempBuffer.Length >= 8)
            {
                // The (float) cast keeps the division from being integer division, which would
                // give 0 for any raw value below 4095. The raw value scales to a 201.4 V full
                // scale: 4095 gives 201.40 V and 2048 gives about 100.72 V.
                double voltage = BitConverter.ToInt16(tempBuffer, 0) / (float)4095 * 201.4;
                ret.Add(string.Format("DC Voltage                      = {0:0.00}  V", voltage));
                // Same scaling with a 40.8 A full scale: a raw 2048 gives about 20.40 A.
                double current = BitConverter.ToInt16(tempBuffer, 4) / (float)4095 * 40.8;
                ret.Add(string.Format("DC Current                      = {0:0.00}  A", current));
            }
            if (GetACLineVoltages(ref ac1, ref ac2, ref ac3) == (int)AEResponses.Ok)
            {
                // The three phase voltages are whole numbers shown with two decimals, e.g. 208
                // prints as "208.00  V".
                ret.Add(string.Format("AC Line Ø1                      = {0:0.00}  V", ac1));
                ret.Add(string.Format("AC Line Ø2                      = {0:0.00}  V", ac2));
                ret.Add(string.Format("AC Line Ø3                      = {0:0.00}  V", ac3));
            }
            // Inverter 1 Ambient Temp            
            if (GetItemTemperature((byte)3, ref sTemp) == (int)AEResponses.Ok)
            {
                // sTemp is reused from the coldplate read and, like it, is in tenths of a degree:
                // 412 prints as "41.20  C".
                float ld1Temp5 = (((float)sTemp) / 10.0f);
                ret.Add(string.Format("Inverter 1 Ambient Temp         = {0:0.00}  C", ld1Temp5));
            }

            return ret;
        }
        #endregion

        #region Fault/Warnings
        // Builds a faults block and a warnings block separated by a blank line; each block shows a
        // read failure, a "none" line, or a header and one line per code.
        public override List<string> GetFaultWarningStrings()
        {
            List<string> ret = new List<string>();
            List<ushort> codes = new List<ushort>();
            List<ushort> warnings = new List<ushort>();

            // A failed read is reported as text, not thrown, so the warnings block is still built.
            if (GetFaultCodeList(ref codes) != (int)AEResponses.Ok)
            {
                ret.Add("Faults: FAILED READ");
            }

            else if (codes.Count == 0)
            {
                ret.Add("No faults Detected");
            }

            else
            {
                ret.Add("Faults: ");
                foreach (ushort code in codes)
                {
                    string desc = "";
                    // The return code of the description lookup is not checked, so the line is
                    // added with whatever desc holds afterwards.
                    GetFaultDescription(code, ref desc);
                    // Codes print in decimal ahead of their text, e.g. code 12 appears as "(12) "
                    // followed by its description.
                    ret.Add(string.Format("({0}) {1}", code, desc));
                }
            }

            // The blank line keeps the two blocks apart whatever the outcome of either read.
            ret.Add("");

            if (GetWarningCodeList(ref warnings) != (int)AEResponses.Ok)
            {
                ret.Add("Warnings: FAILED READ");
            }

            else if (warnings.Count == 0)
            {
                ret.Add("No warnings Detected");
            }

            else
            {
                ret.Add("Warnings: ");
                foreach (ushort code in warnings)
                {
                    string desc = "";
                    // Warnings use the same pattern as faults: the lookup result is ignored and
                    // each code prints in decimal before its description.
                    GetWarningDescription(code, ref desc);
                    ret.Add(string.Format("({0}) {1}", code, desc));
                }
            }

            return ret;
        }

        #endregion
    }
}
