/*
 * Describes one RF generator model to the rest of the program: the feature interfaces it
 * implements, its fixed lookup tables (PIN option meanings, fault bit names, module and thermistor
 * ids, logging events, time bases) and the text it builds for the info, readings and fault panels.
 * Limit and mode values sit in private fields behind properties whose protected setters raise a
 * matching change event only when the stored value really changes. The overrides hook into the
 * base device: SetupDeviceFeatures chains to the base and then to four setup steps,
 * GetEnabledFeatures turns PIN characters into Features flags, and each Get...Strings method
 * queries the unit and adds a line only for calls that return 0. Disconnecting is intercepted so
 * that, with RF on, the user can turn it off first or cancel the disconnect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.CEX;
using VFP.Forms.AutoRun;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434649_G00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        ISetpoint,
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
        IIMDControl,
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
        IFanSpeed,
        IThermistorDCRFColdplateHeatedAmbient,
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
        /// <summary>
        /// Max reflected power limit.
        /// </summary>
        private UInt16 reflectedPowerLimit;
        /// <summary>
        /// Max external limit.
        /// </summary>
        private UInt16 maxExternalLimit;
        /// <summary>
        /// Pulse Arc Mode.
        /// </summary>
        private UInt16 pulseArcMode;
        /// <summary>
        /// Pulse Master Slave Mode.
        /// </summary>
        private UInt16 pulseMasterSlaveMode;
        /// <summary>
        /// Pulse Memory Mode.
        /// </summary>
        private UInt16 pulseMemoryMode;
        /// <summary>
        /// Regulation Mode Data.
        /// </summary>
        private Byte regulationMode;

        // Zero is never stored: a set to 0 leaves the previous value (3000 from the maxPower
        // initializer until first set) and raises no event, so MaxPower stays nonzero. Any other
        // new value is stored before OnMaxPowerLimitChanged runs, so handlers that read MaxPower
        // already see the new value; setting the current value again fires nothing.
        public virtual UInt16 MaxPower
        {
            get { return this.maxPower; }
            protected set
            {
                if (this.maxPower != value && value != 0)
                {
                    this.maxPower = value;
                    this.OnMaxPowerLimitChanged();
                }
            }
        }

        // Unlike MaxPower, zero is accepted here; the event fires once per actual change and is
        // skipped when the same value is written again.
        public UInt16 ReflectedPowerLimit
        {
            get { return this.reflectedPowerLimit; }
            protected set
            {
                if (this.reflectedPowerLimit != value)
                {
                    this.reflectedPowerLimit = value;
                    this.OnReflectedPowerLimitChanged();
                }
            }
        }

        // Same change-only rule as ReflectedPowerLimit: the field is updated first, then
        // MaxExternalLimitChanged is raised.
        public UInt16 MaxExternalLimit
        {
            get { return this.maxExternalLimit; }
            protected set
            {
                if (this.maxExternalLimit != value)
                {
                    this.maxExternalLimit = value;
                    this.OnMaxExternalLimitChanged();
                }
            }
        }

        // The three pulse properties share one pattern: store the new value, then raise their own
        // event, only when it differs from the current value.
        public virtual UInt16 PulseArcMode
        {
            get { return this.pulseArcMode; }
            protected set
            {
                if (this.pulseArcMode != value)
                {
                    this.pulseArcMode = value;
                    this.OnPulseArcModeChanged();
                }
            }
        }

        public virtual UInt16 PulseMasterSlaveMode
        {
            get { return this.pulseMasterSlaveMode; }
            protected set
            {
                if (this.pulseMasterSlaveMode != value)
                {
                    this.pulseMasterSlaveMode = value;
                    this.OnPulseMasterSlaveModeChanged();
                }
            }
        }

        public virtual UInt16 PulseMemoryMode
        {
            get { return this.pulseMemoryMode; }
            protected set
            {
                if (this.pulseMemoryMode != value)
                {
                    this.pulseMemoryMode = value;
                    this.OnPulseMemoryModeChanged();
                }
            }
        }

        // The setter stores any byte; RegulationModes names only 6, 7, 8 and 9 (the same codes as
        // the Default Regulation Mode PIN option), so other values have no name in that table.
        public virtual Byte RegulationMode
        {
            get { return this.regulationMode; }
            protected set
            {
                if (this.regulationMode != value)
                {
                    this.regulationMode = value;
                    this.OnRegulationModeChanged();
                }
            }
        }

        // Each event carries EventArgs.Empty, so handlers read the new value from the matching
        // property rather than from the event arguments.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Does nothing when no handler is attached; otherwise every subscriber runs synchronously
        // on the thread that called the property setter, with this device as sender.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (this.MaxPowerLimitChanged != null)
            {
                this.MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Same raise pattern as OnMaxPowerLimitChanged; because these raisers are virtual, a
        // subclass can override one to react to the change, and an override that skips the body
        // stops the event from reaching subscribers.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (this.ReflectedPowerLimitChanged != null)
            {
                this.ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (this.MaxExternalLimitChanged != null)
            {
                this.MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (this.PulseArcModeChanged != null)
            {
                this.PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (this.PulseMasterSlaveModeChanged != null)
            {
                this.PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (this.PulseMemoryModeChanged != null)
            {
                this.PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the RegulationMode setter after the new byte is stored.
        protected virtual void OnRegulationModeChanged()
        {
            if (this.RegulationModeChanged != null)
            {
                this.RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        // Runs before the connection is closed; it can turn RF off, let the disconnect go ahead
        // unchanged, or stop it through the CancelEventArgs.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool isOn = false;
            // The prompt appears only when the read succeeds (returns 0) and reports the output
            // on; if the read fails, no question is asked and the base handler runs directly.
            if (this.GetOutputIsOn(ref isOn) == 0 && isOn)
            {
                DialogResult cancelClose = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Yes turns the output off and then continues to the base handler; No skips both
                // branches and disconnects with the output left as it is.
                if (cancelClose == DialogResult.Yes)
                {
                    this.Off();
                }
                else if (cancelClose == DialogResult.Cancel)
                {
                    // Setting Cancel and returning before the base call means the base handler
                    // never runs for this attempt, so the connection stays open.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached on Yes, on No, and whenever RF was not reported on.
            base.Comm_Disconnecting(sender, e);
        }

        //Custom PIN values for device class
        public List<PINEntry> PINEntries { get; protected set; }
        = new List<PINEntry>()
        {
            new PINEntry("Output Power",                        false , new Dictionary<Char, String>() { { '2', "3000 W"},                { '6', "1500 W"}, { '8', "6000 W" } }),
            new PINEntry("Output Frequency",                    false , new Dictionary<Char, String>() { { '0', "13.56 MHz Fixed"},       { '2', "13.56 MHz ± 5%" }, { '8', "Fixed"}, { '9', "Variable" } }),
            new PINEntry("Tuning Algorithm",                    false , new Dictionary<Char, String>() { { '0', "No Tuning" },            { '3', "Tuning Algorithm #3" } }),
            new PINEntry("Integrated Serial Ports",             false , new Dictionary<Char, String>() { { '1', "1 Port, AEBus" },        { '2', "2 Ports, AEBus"} }),
            new PINEntry("Integrated Ethernet Ports",           false , new Dictionary<Char, String>() { { '0', "None" },                 { '1', "10/100 BaseT Port" } }),
            new PINEntry("Expansion I/O Port 1",                false , new Dictionary<Char, String>() { { '0', "None" },                 { '2', "DeviceNet (Dnet Control)"}, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" } }),
            new PINEntry("Expansion I/O Port 2",                false , new Dictionary<Char, String>() { { '0', "None" } }),
            new PINEntry("Front Panel Option",                  false , new Dictionary<Char, String>() { { '0', "None" },                 { '1', "LED Front Panel" } }),
            new PINEntry("Analog User Card",                    false , new Dictionary<Char, String>() { { '2', "25PIN APEX Std." },      { '8', "25PIN NV3" }}),
            new PINEntry("Measurement System",                  false , new Dictionary<Char, String>() { { '2', "4X Digital"},            { '3', "No RFA or RFC" }}),
            new PINEntry("Logic Board",                         false , new Dictionary<Char, String>() { { '1', "Paramount HF" } }),
            new PINEntry("CPU Module",                          false , new Dictionary<Char, String>() { { '1', "ColdFire MCF5474" } }),
            new PINEntry("DC Inverter (ISOTOP)",                false , new Dictionary<Char, String>() { { '1', "One Inverter"},         { '2', "Two Inverters" } }),
            new PINEntry("Output Circulator",                   false , new Dictionary<Char, String>() { { '0', "None" } }),
            new PINEntry("Pulsing",                             false , new Dictionary<Char, String>() { { '0', "Disabled"},             { '1', "Enabled" } }),
            new PINEntry("CEX",                                 false , new Dictionary<Char, String>() { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode",                false , new Dictionary<Char, String>() { { '2', "Host Control"},         { '4', "Analog Control" } }),
            new PINEntry("Default Regulation Mode",             false , new Dictionary<Char, String>() { { '6', "Forward"},              { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
            new PINEntry("F47 Recovery Mode",                   false , new Dictionary<Char, String>() { { '0', "Don't Recover"},        { '1', "Recover After F47 Event" } }),
            new PINEntry("Arc Management",                      false , new Dictionary<Char, String>() { { '0', "None"},                 { '1', "Enabled" } }),
            new PINEntry("HALO Mode",                           false , new Dictionary<Char, String>() { { '0', "Non-HALO"},             { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1",                  false , new Dictionary<Char, String>() { { '0', "None" } }),
            new PINEntry("Match Interface",                     false , new Dictionary<Char, String>() { { '0', "Disabled"},             { '1', "Enabled" } }),
            new PINEntry("IMD Filter",                          false , new Dictionary<Char, String>() { { '0', "Disabled"},             { '1', "Enabled" } }),
            new PINEntry("Reserved",                            true  , new Dictionary<Char, String>() { { '0', "0" } }),
            new PINEntry("Reserved",                            true  , new Dictionary<Char, String>() { { '0', "0" } }),
            new PINEntry("Reserved",                            true  , new Dictionary<Char, String>() { { '0', "0" } }),
            new PINEntry("Reserved",                            true  , new Dictionary<Char, String>() { { '0', "0" } }),
            new PINEntry("Reserved",                            true  , new Dictionary<Char, String>() { { '0', "0" } }),
            new PINEntry("Reserved",                            true  , new Dictionary<Char, String>() { { '0', "0" } }),
            new PINEntry("Reserved",                            false , new Dictionary<Char, String>() { { '0', "None" } })
        };

        /// <summary>
        /// Maximum allowed power limit.
        /// </summary>
        private UInt16 maxPower = 3000;
        // The two bounds equal 13,560,000 plus and minus 5%: 13,560,000 × 1.05 = 14,238,000 and
        // 13,560,000 × 0.95 = 12,882,000, matching the "13.56 MHz ± 5%" option text in PINEntries.
        // Both are settable, and MaxFrequency is virtual.
        public virtual UInt32 MaxFrequency { get; set; } = 14238000;
        public UInt32 MinFrequency { get; set; } = 12882000;

        // These three lookup tables start empty in this class; the shown code adds nothing to
        // them.
        protected Dictionary<UInt16, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<UInt16, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Starts empty here, unlike RegulationModes below, which is filled at construction.
        public Dictionary<Byte, String> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // Keys 6 to 9 are the same characters the Default Regulation Mode PIN option lists, with
        // the same names. A duplicate key in a Dictionary initializer throws ArgumentException
        // when the device is constructed.
        public Dictionary<Byte, String> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            {6, "Forward" }, { 7, "Delivered" }, { 8, "External" }, { 9, "VA Limit" }
        };
        // Ignition codes 0 to 2; the names match the Output Frequency wording "Fixed" and
        // "Variable" plus a third "Scan" mode.
        public Map<UInt16, String> IgnitionModes { get; protected set; } = new Map<UInt16, string>()
        {
            {0, "Fixed"}, {1, "Variable"}, {2, "Scan"}
        };
        // Codes 0 to 3, with 0 meaning the search is disabled.
        public Map<UInt16, String> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            {0, "Disabled"}, {1, "Standard"}, {2, "Wide"}, {3, "Narrow"}
        };
        
        // Each code has exactly one bit set, from 0x0001 up to 0x1000, thirteen entries in all, so
        // the codes of several faults can be ORed into one 16-bit word without overlapping.
        protected List<Tuple<UInt16, String>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<UInt16, String>(0x0001, "LOW_12V") },
            { new Tuple<UInt16, String>(0x0002, "F47_EVENT") },
            { new Tuple<UInt16, String>(0x0004, "LOGIC_PWR_SAVE") },
            { new Tuple<UInt16, String>(0x0008, "INTLK_OPEN") },
            { new Tuple<UInt16, String>(0x0010, "BOOST_SCR_OFF") },
            { new Tuple<UInt16, String>(0x0020, "BOOST_OVER_V") },
            { new Tuple<UInt16, String>(0x0040, "BOOST_UNDER_V") },
            { new Tuple<UInt16, String>(0x0080, "FLUX_HIGH") },
            { new Tuple<UInt16, String>(0x0100, "DAC_CTRL_LINK_BAD") },
            { new Tuple<UInt16, String>(0x0200, "BOOST_LINK_BAD") },
            { new Tuple<UInt16, String>(0x0400, "GEN_DATA_LINK_BAD") },
            { new Tuple<UInt16, String>(0x0800, "AC_BAD") },
            { new Tuple<UInt16, String>(0x1000, "TRP_SCR_INIT") },
        };

        // Single-bit codes as in mainFPGAFaults; 0x0002 has no name in this list.
        protected List<Tuple<UInt16, String>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<UInt16, String>(0x0001, "LOW_10V") },
            { new Tuple<UInt16, String>(0x0004, "GENERAL_DATA_LINK_BAD") },
            { new Tuple<UInt16, String>(0x0008, "SDOWN_LATCHED") }
        };
        
        // Unlike the fault lists, these bits start at 0x0008, and 0x0100 has no name here.
        protected List<Tuple<UInt16, String>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<UInt16, String>(0x0008, "Main Power Save") },
            { new Tuple<UInt16, String>(0x0010, "Buck Power Save") },
            { new Tuple<UInt16, String>(0x0020, "RF Control Power Save") },
            { new Tuple<UInt16, String>(0x0040, "Main Comm Active") },
            { new Tuple<UInt16, String>(0x0080, "Buck Comm Active") },
            { new Tuple<UInt16, String>(0x0200, "RF Control Comm Active") },
        };

        // Shares bits 0x0001 and 0x0004 names with buckFPGAFaults, but bit 0x0002 here is
        // SNUBBER_V_HIGH.
        protected List<Tuple<UInt16, String>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<UInt16, String>(0x0001, "LOW_10V") },
            { new Tuple<UInt16, String>(0x0002, "SNUBBER_V_HIGH") },
            { new Tuple<UInt16, String>(0x0004, "GENERAL_DATA_LINK_BAD") }
        };
        // Starts empty in this class.
        public Map<UInt32, String> LogicRegisters { get; protected set; } = new Map<UInt32, String>();

        // Maps a module id (key) to the address value beside it, one pair per module named in the
        // trailing comments; a lookup of an id not listed throws KeyNotFoundException through the
        // indexer.
        protected Dictionary<Byte, Byte> ModuleIDToI2CAddr { get; set; } = new Dictionary<byte, byte>()
        {
            { 20, 5 }, //Motherboard Onboard ADC
            { 34, 6 }, //User Card ADC
            { 40, 7 }, //DC Section 12CH ADC
            { 67, 1 }, //DC Section ADC 1
            { 90, 4 }, //Measurement Onboard ADC
            { 100, 16 }, //Fan TMP275 Chips
            { 110, 17 }, //Reactor TMP275 Chips
            { 140, 20 } //ADC2 TMP275 Chips
        };
        
        // Both latch tables start empty here; only LEDLatchEntries below is filled at
        // construction.
        public Dictionary<int, String> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, String> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Keys 0 to 7 are positions, one label per latch position, eight in all.
        public Dictionary<int, String> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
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

        // Ids are not contiguous: 0x00 to 0x03, 0x08 to 0x0b and 0x10, nine sensors in all, so a
        // loop over this list must use each tuple's id instead of its list position.
        public List<Tuple<UInt16, String>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<UInt16, String>(0x00, "Ambient Inverter 1") },
            { new Tuple<UInt16, String>(0x01, "Heated Inverter 1") },
            { new Tuple<UInt16, String>(0x02, "DC Coldplate 1") },
            { new Tuple<UInt16, String>(0x03, "RF Coldplate 1") },
            { new Tuple<UInt16, String>(0x08, "DC Coldplate 2") },
            { new Tuple<UInt16, String>(0x09, "RF Coldplate 2") },
            { new Tuple<UInt16, String>(0x0a, "Ambient Inverter 2") },
            { new Tuple<UInt16, String>(0x0b, "Heated Inverter 2") },
            { new Tuple<UInt16, String>(0x10, "Combiner") },
        };

        // These three lists start empty and are filled by the setup steps that SetupDeviceFeatures
        // calls.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Each tuple pairs a byte code (0 to 4) with its display text; the code, not the list
        // position, is the value to use, although here the two happen to match.
        public List<Tuple<Byte, String>> TimeBases { get; protected set; } = new List<Tuple<byte, string>> { { new Tuple<Byte, String>(0, "10 mS") }, { new Tuple<Byte, String>(1, "100 mS") }, { new Tuple<Byte, String>(2, "200 mS") }, { new Tuple<Byte, String>(3, "500 mS") }, { new Tuple<Byte, String>(4, "1000 mS") } };
        // Tuple order is reversed from the other tables (name first, then code). Codes are not
        // contiguous: for example 3, 4, 8 to 10 and 16 have no entry, so lookups must go by the
        // code, not by the list position.
        public List<Tuple<String, Byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            { new Tuple<String, Byte>("Tuning Status", 0)},
            { new Tuple<String, Byte>("Setpoint Ramping", 1)},
            { new Tuple<String, Byte>("Recipe Active", 2)},
            { new Tuple<String, Byte>("RF Output On", 5)},
            { new Tuple<String, Byte>("RF Output Requested", 6)},
            { new Tuple<String, Byte>("Setpoint Tolerance", 7)},
            { new Tuple<String, Byte>("Coldplate Overtemp", 11)},
            { new Tuple<String, Byte>("Frequency Mode", 12)},
            { new Tuple<String, Byte>("Pulsing Enabled", 13)},
            { new Tuple<String, Byte>("Arc Enabled", 14)},
            { new Tuple<String, Byte>("Interlock", 15)},
            { new Tuple<String, Byte>("High AC Line", 18)},
            { new Tuple<String, Byte>("Low AC Line", 20)},
            { new Tuple<String, Byte>("Protection Limit", 21)},
            { new Tuple<String, Byte>("Inverter Not Ready", 25)},
            { new Tuple<String, Byte>("Fieldbus Error", 26)},
            { new Tuple<String, Byte>("CEX Enabled", 28)},
            { new Tuple<String, Byte>("Fault Present", 29)},
            { new Tuple<String, Byte>("Warning Present", 30)},
            { new Tuple<String, Byte>("CEX Lock", 31)},
            { new Tuple<String, Byte>("AC On", 32)},
            { new Tuple<String, Byte>("Error", 33)},
            { new Tuple<String, Byte>("Process Status", 34)},
            { new Tuple<String, Byte>("Polled Log Timer", 35)},
        };

        // Adds no state of its own; everything the class holds comes from field initializers,
        // which run before the base constructor.
        public Device_7434649_G00(AECommLibrary.AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }  

        // The base setup runs first, then the four device-specific steps in a fixed order;
        // SetupSmithChartPlots, SetupMonitorVariables and SetupLoggingEntries fill the lists
        // declared above that start empty.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
             this.SetupConfigurationVariables();
            this.SetupSmithChartPlots();
            this.SetupMonitorVariables();
            this.SetupLoggingEntries();            
        }
        // Reads the user power limit, reflected limit and external feedback maximum from the unit;
        // the values written into blank are ignored, so only the calls themselves matter here.
        protected override void GetBoundValues()
        {
            // One scratch variable is reused for all three reads; each call overwrites whatever
            // the last one left in it.
            UInt16 blank = 0;
            this.GetUserPowerLimit(ref blank);
            this.GetUserReflectedLimit(ref blank);
            this.GetMaxExternalFeedbackValue(ref blank);
        }

        protected override void GetEnabledFeatures()
        {
            // Reset comes first because every check below can only turn a feature on, never off;
            // without it, a flag set for an earlier PIN would survive a change to a PIN that lacks
            // the option.
            this.Features.Reset();

            // Each index here is the same position as the matching entry in PINEntries: index 2 is
            // Tuning Algorithm, 5 Expansion I/O Port 1, 7 Front Panel, 12 DC Inverter, 14 Pulsing,
            // 15 CEX, 19 Arc Management, 20 HALO and 23 IMD Filter. The PIN therefore needs at
            // least 24 characters, or indexing throws.
            if (this.PIN[2] != '0') { this.Features.Tuning = true; }
            // Only '2' sets DeviceNet; '6' (DeviceNet host control) is listed in PINEntries but
            // leaves the flag off.
            if (this.PIN[5] == '2') { this.Features.DeviceNet = true; }
            if (this.PIN[7] == '1') { this.Features.LED = true; }
            if (this.PIN[12] == '2') { this.Features.TwoInverters = true; }
            // A "not '0'" test turns the feature on for any other character, including ones that
            // PINEntries does not list.
            if (this.PIN[14] != '0') { this.Features.Pulsing = true; }
            if (this.PIN[15] != '0') { this.Features.CEX = true; }
            if (this.PIN[19] != '0') { this.Features.ArcManagement = true; }
            if (this.PIN[20] == '1') { this.Features.HALO = true; }
            if (this.PIN[23] == '1') { this.Features.IMD = true; }
        }
        // Each line is added only when its read returns 0, so a failed read drops that line rather
        // than adding an error, and the list can be shorter than ten lines or empty.
        public override List<string> GetDeviceInfoStrings()
        {
            List<String> infoStrings = new List<String>();
            // str is shared by every read below; each successful call overwrites it before its
            // line is built.
            String str = "";

            if(this.GetPowerSupplyType(ref str) == 0) { infoStrings.Add("Unit Type                       = " + str); }
            if(this.GetPartNumber(ref str) == 0) { infoStrings.Add("Unit Part Number                = " + str); }
            Int32 serialNumber = 0;
            // The serial number is an Int32 printed in decimal with no padding.
            if (this.GetSerialNumber(ref serialNumber) == 0) { infoStrings.Add(String.Format("Serial Number                   = {0}", serialNumber)); }
            if(this.GetPowerSupplySize(ref str) == 0) { infoStrings.Add("Unit Size                       = " + str); }
            if(this.GetPowerSupplyName(ref str) == 0) { infoStrings.Add("Unit DNS Name                   = " + str); }

            String rev = "";
            // The part number and revision are joined with no separator, so part "ABC" and
            // revision "D" give "ABCD". Because of short-circuit evaluation, a failed part-number
            // read skips the revision read entirely.
            if(this.GetMainAppFirmwareNumber(ref str) == 0 && this.GetMainAppRevisionNumber(ref rev) == 0) { infoStrings.Add("Main Application PN             = " + str + rev); }

            // The padding before '=' on this label is shorter than on the others, so this line
            // does not line up with the rest.
            if(this.GetPINNumber(ref str) == 0) { infoStrings.Add("PIN     = " + str); }
            if(this.GetMotherboardFPGAFirmwareRevisionNumber(ref str) == 0) { infoStrings.Add("Motherboard FPGA FW Rev         = " + str); }
            // Same short-circuit joining as the main application line, reusing rev.
            if(this.GetColdFireBootloaderFirmwareNumber(ref str) == 0 && this.GetColdfireBootloaderRevisionNumber(ref rev) == 0) { infoStrings.Add("Coldfire Bootloader PN          = " + str + rev); }
            if(this.GetColdfireFPGARevisionNumber(ref str) == 0) { infoStrings.Add("Coldfire FPGA FW Rev            = " + str); }
            return infoStrings;
        }
        // Temperatures arrive in tenths of a degree and are divided by 10 for display. Every
        // reading is optional: a call that does not return 0 adds nothing.
        public override List<String> GetGeneratorReadingsStrings()
        {
            List<String> readings = new List<String>();

            // An empty array, so if the ADC read fails, the length test below still sees a valid
            // object.
            byte[] temp = new byte[0];
            Int16 temp16 = 0;
            UInt16 temp16U = 0, temp16U1 = 0, temp16U2 = 0;

            if(this.GetColdplateTemperature(ref temp16) == 0)
            {
                // Example: a raw value of 253 becomes 25.3 and is shown as "25.3 °C".
                float temp16f = ((float)temp16) / 10.0f;
                readings.Add(String.Format("Coldplate Temp                  = {0:0.0} °C", temp16f));
            }
            // Only the coldplate temperature is shown outside ALTEVEL mode. Every reading below
            // this return is limited to ALTEVEL mode, so a new line meant for all modes must go
            // above it.
            if(AppStatus.VFP_MODE != VFPMode.AE) { return readings; }
            // The value is a whole UInt16, so the "0.00" format always prints ".00", for example
            // 150 shows as "150.00".
            if (this.GetPowerDissipation(ref temp16U) == 0) { readings.Add(String.Format("Power Dissipation               = {0:0.00}  W", temp16U)); }

            // The length test guards both reads: BitConverter needs bytes 0 to 1 and 4 to 5, and
            // fewer than 8 bytes skips both lines. Bytes 2 to 3 and 6 to 7 are not read here.
            if(this.GetSPIDCSectionADC1Data(ref temp) == 0 && temp.Length >= 8)
            {
                // The raw count is divided by 4095 in float and then scaled to volts; for example
                // 2048 gives 2048 / 4095 × 201.4 ≈ 100.72 V, and a negative raw value gives a
                // negative voltage. BitConverter reads in the host's byte order.
                double voltage = (BitConverter.ToInt16(temp, 0) / 4095.0f) * 201.4;
                readings.Add(String.Format("DC Voltage                      = {0:0.00}  V", voltage));
                // Same scaling with a different factor: 2048 gives 2048 / 4095 × 40.8 ≈ 20.40 A.
                double current = (BitConverter.ToInt16(temp, 4) / 4095.0f) * 40.8;
                readings.Add(String.Format("DC Current                      = {0:0.00}  A", current));
            }
            // All three phase lines appear together or not at all, since they come from one call;
            // the whole-number values print with ".00".
            if(this.GetACLineVoltages(ref temp16U, ref temp16U1, ref temp16U2) == 0)
            {
                readings.Add(String.Format("AC Line Ø1                      = {0:0.00}  V", temp16U));
                readings.Add(String.Format("AC Line Ø2                      = {0:0.00}  V", temp16U1));
                readings.Add(String.Format("AC Line Ø3                      = {0:0.00}  V", temp16U2));
            }
            // Item id 3 is passed directly, and temp16 is reused from the coldplate read; like the
            // coldplate value it is in tenths, but it prints with two decimals and a plain "C".
            if(this.GetItemTemperature(3, ref temp16) == 0)
            {
                float temp16f = ((float)temp16) / 10.0f;
                readings.Add(String.Format("Inverter 1 Ambient Temp         = {0:0.00}  C", temp16f));
            }

            // In the non-AE case this return is not reached; the earlier return already handed
            // back only the coldplate line.
            return readings;
        }
        // Builds two sections, faults then warnings, each ending in one of three states: a read
        // failure line, a "none detected" line, or a header followed by one line per code.
        public override List<string> GetFaultWarningStrings()
        {
            List<String> faultWarning = new List<string>();
            List<UInt16> faults = new List<ushort>();
            List<UInt16> warnings = new List<ushort>();

            // A failed read (nonzero return) is reported as text instead of being thrown, so the
            // warnings section is still built below.
            if (this.GetFaultCodeList(ref faults) != 0) { faultWarning.Add("Faults: FAILED READ"); }
            else if (faults.Count == 0) { faultWarning.Add("No faults Detected"); }
            else
            {
                faultWarning.Add("Faults: ");
                foreach(UInt16 fault in faults)
                {
                    // desc is reset for each code, so a failed description lookup leaves it empty
                    // instead of repeating the previous code's text.
                    String desc = "";
                    // The return value is ignored; with no description the line becomes just
                    // "(code) ".
                    this.GetFaultDescription(fault, ref desc);
                    // Codes print in decimal, so a code of 0x0010 shows as "(16) ...".
                    faultWarning.Add(String.Format("({0}) {1}", fault, desc));
                }
            }
            
            // Blank line that separates the fault section from the warning section; it is added
            // whatever the fault read returned.
            faultWarning.Add("");
            if (this.GetWarningCodeList(ref warnings) != 0) { faultWarning.Add("Warnings: FAILED READ"); }
            else if (warnings.Count == 0) { faultWarning.Add("No warnings Detected"); }
            else
            {
                faultWarning.Add("Warnings: ");
                foreach(UInt16 warn in warnings)
                {
                    String desc = "";
                    this.GetWarningDescription(warn, ref desc);
                    faultWarning.Add(String.Format("({0}) {1}", warn, desc));
                }
            }

            // The list is never empty: it always holds at least the fault status line, the blank
            // separator and the warning status line.
            return faultWarning;
        }
    }
}
