/*
 * Describes one generator model to the application: the class derives from AEDevice and declares a
 * long list of capability interfaces, such as pulsing, frequency tuning, arc handling, PIN
 * editing, statistics, logging and EEPROM. It holds the model's tables: regulation and
 * auto-stability mode labels, bit masks naming the faults and flags of several FPGA status words,
 * register base addresses, LED latch labels, logging time bases and event codes, and the option
 * tables used to read its PIN strings. Its limit and mode properties raise a change event only
 * when the stored value really changes. When the device is set up, SetupDeviceInfo builds the
 * combined PIN string and then calls GetEnabledFeatures. SetupDeviceFeatures runs the base setup
 * first and then fills configuration variables, Smith chart plots, monitor variables and logging
 * entries, in that order. Before a disconnect, the user is asked what to do if RF output is still
 * on.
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
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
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
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.DataLogging;
using VFP.Forms.Technical.CEX;
using VFP.Forms.SweepLog;

namespace VFP.Devices
{
    internal partial class Device_7436025_A00 : AEDevice,
        IResetStatistics,
        IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
        IBasicViewStandard,
        IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime, IFastIgnitionTuning, IFastIgnition,
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays, IPulsingRamp,
        IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRamping,
        IAutoStabilityExtended, IAutoStability,
        IReflectedPowerTimer,
        IControlLoopGain,
        ISetpointChangeMaskTime,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        INetwork,
        IWatchdog,
        IPINReadOnly, IExtendedPINReadOnly,
        IAutoRun,
        IPINEdit, IExtendedPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed, IFanSmokeDetector2,
        ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,  IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditor32Bit, IDCSectionFPGA, IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData, IInputLatchData,
        IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IIMDControl, IRampingMemoryMode, ISerialPort,
        IRecipe,
        IEditRecipeFinalOutput, IEditRecipe,
        ICexControl,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IRealTimeClock,
        IEEPROMDigitalSignature, IEEPROM,
        IConfigFile,
        IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ISweepLog,
        IEasyButtonConfigFile, IEasyButton
    {
        #region Properties
        // The getter returns the backing field. The setter ignores two cases: a value equal to the
        // current one, and zero. Only a different, non-zero value is stored, and only then are
        // MaxPowerLimitChanged listeners notified. For example, with maxPower at 3000, assigning
        // 3000 or 0 leaves it at 3000 and raises nothing, while assigning 1500 stores 1500 and
        // raises the event once.
        public virtual ushort MaxPower { get { return maxPower; }
            protected set { if (maxPower != value && value != 0) { maxPower = value; OnMaxPowerLimitChanged(); } } } //maxPower defaults to 3000.
        // MaxFrequency and MinFrequency are plain auto-properties with public setters. They keep
        // no change event and do no range check, unlike the limit properties around them. Only
        // MaxFrequency is virtual, so a derived class can replace its default.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        public uint MinFrequency { get; set; } = 12882000;
        // Follows the same change-only pattern as MaxPower but accepts zero. The field starts at
        // 0, so an assignment of 0 before any other value stores nothing and raises no event.
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set { if (reflectedPowerLimit != value) { reflectedPowerLimit = value; OnReflectedPowerLimitChanged(); } }
        }
        // Stores the value and raises MaxExternalLimitChanged only when it differs from the
        // current field. Zero is a legal value here.
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set { if (maxExternalLimit != value) { maxExternalLimit = value; OnMaxExternalLimitChanged(); } }
        }
        // Stores the value and raises PulseArcModeChanged only on a real change. The property is
        // virtual, and its setter is protected, so only this class and derived classes can assign
        // it.
        public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            protected set { if (pulseArcMode != value) { pulseArcMode = value; OnPulseArcModeChanged(); } }
        }
        // Stores the value and raises PulseMasterSlaveModeChanged only on a real change. The
        // setter takes any ushort; it does not validate the value.
        public virtual ushort PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set { if (pulseMasterSlaveMode != value) { pulseMasterSlaveMode = value; OnPulseMasterSlaveModeChanged(); } }
        }
        // Stores the value and raises PulseMemoryModeChanged only on a real change. Repeated
        // assignments of the same value are silent.
        public virtual ushort PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            protected set { if (pulseMemoryMode != value) { pulseMemoryMode = value; OnPulseMemoryModeChanged(); } }
        }
        // A byte that raises RegulationModeChanged only on a real change. The setter does not
        // check that the value is one of the keys of RegulationModes, so any byte is stored.
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            protected set { if (regulationMode != value) { regulationMode = value; OnRegulationModeChanged(); } }
        }

        // Maps a byte code to a statistics description. It starts with no entries.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        // Starts with no entries, unlike RegulationModes just below it.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>()
        {
        };
        // The keys 6 to 9 and their labels are the same as the choices of the "Default Regulation
        // Mode" PIN entry in PINEntries, where they appear as the characters '6' to '9'.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" }
        };
        // Uses the Map type rather than Dictionary and starts with no entries.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>()
        {
        };
        // Links each auto-stability search code to its label. Code 0 means the search is disabled,
        // and codes 1 to 4 select a search style.
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            { 0, "Disabled" },
            { 1, "Standard" },
            { 2, "Wide" },
            { 3, "Narrow" },
            { 4, "Reversing" }
        };
        // Fault and warning descriptions are both keyed by ushort code and start with no entries.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        // Each mask has exactly one bit set, so one 16-bit status word can report several of these
        // faults at once. The masks run in ascending order over bits 0 to 12. Bits 13 to 15 have
        // no label. For example, a word of 0x0009 matches LOW_12V (0x0001) and INTLK_OPEN
        // (0x0008).
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>((ushort)0x0001, "LOW_12V"),
            new Tuple<ushort, string>((ushort)0x0002, "F47_EVENT"),
            new Tuple<ushort, string>((ushort)0x0004, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>((ushort)0x0008, "INTLK_OPEN"),
            new Tuple<ushort, string>((ushort)0x0010, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>((ushort)0x0020, "BOOST_OVER_V"),
            new Tuple<ushort, string>((ushort)0x0040, "BOOST_UNDER_V"),
            new Tuple<ushort, string>((ushort)0x0080, "FLUX_HIGH"),
            new Tuple<ushort, string>((ushort)0x0100, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>((ushort)0x0200, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>((ushort)0x0400, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>((ushort)0x0800, "AC_BAD"),
            new Tuple<ushort, string>((ushort)0x1000, "TRP_SCR_INIT")
        };
        // Covers bits 0, 2 and 3 only. Bit 1 (0x0002) has no label in this list. For example, a
        // word of 0x0009 matches LOW_10V and SDOWN_LATCHED.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>((ushort)0x0001, "LOW_10V"),
            new Tuple<ushort, string>((ushort)0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>((ushort)0x0008, "SDOWN_LATCHED")
        };
        // Single-bit flags at bits 3 to 7 and bit 9. Bits 0 to 2 and bit 8 are not named. The
        // three "Power Save" flags are followed by three "Comm Active" flags, covering the main,
        // buck and RF control parts in the same order.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>((ushort)0x0008, "Main Power Save"),
            new Tuple<ushort, string>((ushort)0x0010, "Buck Power Save"),
            new Tuple<ushort, string>((ushort)0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>((ushort)0x0040, "Main Comm Active"),
            new Tuple<ushort, string>((ushort)0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>((ushort)0x0200, "RF Control Comm Active")
        };
        // Covers bits 0 to 2 of the RF control word. Two of its labels, LOW_10V and
        // GENERAL_DATA_LINK_BAD, use the same bit values as in buckFPGAFaults (0x0001 and 0x0004).
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>((ushort)0x0001, "LOW_10V"),
            new Tuple<ushort, string>((ushort)0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>((ushort)0x0004, "GENERAL_DATA_LINK_BAD")
        };

        // Each tuple holds a display name, a 32-bit base address and a flag. Only the first entry,
        // the internal registers at 0x43C00000, has the flag set to true.
        public List<Tuple<string, uint, bool>> LogicRegisters { get; protected set; } = new List<Tuple<string, uint, bool>>()
        {
            new Tuple<string, uint, bool>("FPGA Internal Registers",                    0x43C00000, true),
            new Tuple<string, uint, bool>("FPGA BCLK Registers",                        0x44010000, false),
            new Tuple<string, uint, bool>("FPGA ADC-CLK Registers",                     0x44030000, false),
            new Tuple<string, uint, bool>("FPGA DDS-CLK Registers",                     0x44070000, false),
        };
        // The input and output latch tables are keyed by int and start with no entries.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
        };
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
        };
        // Keys 0 to 7 cover the eight positions of the LED latch. Positions 6 and 7 carry the
        // label "Reserved".
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit" },
            { 3, "Sys Ready" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "Reserved" },
            { 7, "Reserved" }
        };

        // Thermistors, LoggingEntries, SmithChartPlots and MonitorVariables all start as empty
        // lists. SetupDeviceFeatures later calls SetupSmithChartPlots, SetupMonitorVariables and
        // SetupLoggingEntries, in that order.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>()
        {
        };
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>()
        {
        };
        // This is the only one of these list properties declared virtual, so a derived class can
        // override it.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>()
        {
        };
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>()
        {
        };
        // Byte codes 0x00 to 0x04 are contiguous, and each code is paired with the label of its
        // time base, from 10 mS to 1000 mS.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0x00, "10 mS"),
            new Tuple<byte, string>(0x01, "100 mS"),
            new Tuple<byte, string>(0x02, "200 mS"),
            new Tuple<byte, string>(0x03, "500 mS"),
            new Tuple<byte, string>(0x04, "1000 mS")
        };
        // Each tuple puts the name first and the code second, the reverse of the order used in
        // TimeBases. The codes run from 0x00 to 0x23 with gaps. Codes 0x04, 0x08 to 0x0A, 0x10,
        // 0x11, 0x13, 0x16 to 0x18 and 0x1B have no entry, so a code must be looked up by value,
        // not used as a list index.
        public List<System.Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            new Tuple<string, byte>("Tuning Status",                   0x00),
            new Tuple<string, byte>("Setpoint Ramping",                0x01),
            new Tuple<string, byte>("Recipe Active",                   0x02),
            new Tuple<string, byte>("Recipe Enabled",                  0x03),
            new Tuple<string, byte>("RF Output On",                    0x05),
            new Tuple<string, byte>("RF Output Requested",             0x06),
            new Tuple<string, byte>("Setpoint Tolerance",              0x07),
            new Tuple<string, byte>("Coldplate Overtemp",              0x0B),
            new Tuple<string, byte>("Frequency Mode",                  0x0C),
            new Tuple<string, byte>("Pulsing Enabled",                 0x0D),
            new Tuple<string, byte>("Arc Enabled",                     0x0E),
            new Tuple<string, byte>("Interlock",                       0x0F),
            new Tuple<string, byte>("High AC Line",                    0x12),
            new Tuple<string, byte>("Low AC Line",                     0x14),
            new Tuple<string, byte>("Protection Limit",                0x15),
            new Tuple<string, byte>("Inverter Not Ready",              0x19),
            new Tuple<string, byte>("Fieldbus Error",                  0x1A),
            new Tuple<string, byte>("CEX Enabled",                     0x1C),
            new Tuple<string, byte>("Fault Present",                   0x1D),
            new Tuple<string, byte>("Warning Present",                 0x1E),
            new Tuple<string, byte>("CEX Lock",                        0x1F),
            new Tuple<string, byte>("AC On",                           0x20),
            new Tuple<string, byte>("Error",                           0x21),
            new Tuple<string, byte>("Process Status",                  0x22),
            new Tuple<string, byte>("Polled Log Timer",                0x23)
        };

        #endregion

        #region Events
        
        // These seven events are raised only through the matching protected On...Changed methods
        // below. Those methods are called from the property setters after the new value has been
        // stored. Each event passes this device as sender and EventArgs.Empty.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Invokes the handlers only when at least one is attached, which avoids a
        // NullReferenceException on a null delegate. The method is virtual, so a derived class can
        // add work or suppress the notification.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
            {
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked pattern as OnMaxPowerLimitChanged. It is called only from the
        // ReflectedPowerLimit setter after a change.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
            {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked pattern, called only from the MaxExternalLimit setter after a change.
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
            {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked pattern, called only from the PulseArcMode setter after a change.
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
            {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked pattern, called only from the PulseMasterSlaveMode setter after a
        // change.
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
            {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked pattern, called only from the PulseMemoryMode setter after a change.
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
            {
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked pattern, called only from the RegulationMode setter after a change.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Fields
        private ushort maxPower = 3000;
        // These fields start at zero. Because each setter compares against its field, a first
        // assignment of 0 stores nothing and raises no event.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        private byte regulationMode;
        #endregion

        #region Construction and Destruction
        // Passes the bus connection and its parameters to AEDevice and does nothing else. The
        // tables above are filled by their field initializers during construction.
        public Device_7436025_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {

        }
        #endregion

        #region Functions and Methods
        // Builds the PIN string in two parts and then reads the enabled features. The second part
        // is joined with a dash when it can be read. When that read fails, a dash followed by
        // zeros is appended instead, so PIN always ends up with a second section.
        protected override void SetupDeviceInfo()
        {
            // The first PIN is written into the pin field by reference. The error code of this
            // call is not examined.
            GetPINNumber(ref pin);
            string secondPIN = "";
            // Index 1 asks for the second PIN. On success the result is, for example, "ABC" plus
            // "-" plus "XYZ", giving "ABC-XYZ".
            if (GetPINNumber(1, ref secondPIN) == ERROR.NONE)
                PIN = PIN + "-" + secondPIN;
            else
                PIN += "-".PadRight(32, '0');
            // Called only after PIN has been fully assembled.
            GetEnabledFeatures();
        }

        // The base setup runs first. Each of the four setup calls then follows in a fixed order,
        // and SmithChartPlots, MonitorVariables and LoggingEntries start empty until their setup
        // method runs.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }

        // Handles the cancelable disconnect event. If the output-state read fails or reports RF
        // off, no prompt is shown and the disconnect goes ahead. If RF is on, Yes calls Off and
        // continues, No continues with RF left on, and Cancel stops the disconnect.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            bool isRFOn = false;
            // A failed read leaves isRFOn false, so a read error is treated the same as RF off.
            if (GetOutputIsOn(ref isRFOn) == ERROR.NONE && isRFOn == true)
            {
                System.Windows.Forms.DialogResult DR = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (DR == System.Windows.Forms.DialogResult.Yes)
                    Off();
                else if (DR == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Setting Cancel and returning before the base handler runs means the base
                    // disconnect steps are skipped entirely for this event.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached after Yes, after No, or when no prompt was shown. In each of these cases the
            // base handler decides the rest of the disconnect.
            base.Comm_Disconnecting(sender, e);
        }

        // Each PINEntry holds a label, a flag and a map from one PIN character to its meaning. An
        // option character that is not a key of the map has no description in this table. The flag
        // is false for the entries up to IMD Filter. It is true from Fast Ignition through the
        // next four entries, and false again for the final Reserved entry.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power",                    false,  new Dictionary<char, string>()
            {
                { '2', "3000 W"}, { '6', "1500 W"}, { '7', "2000 W"}, { '8', "6000 W"}, { '9', "1000 W"}, { 'C', "1250 W" }, { 'D', "5500 W" }
            }),
            new PINEntry("Output Frequency",                false, new Dictionary<char, string>()
            {
                {'0', "13.56 MHz Fixed"}, {'2', "13.56 MHz ± 5%"}, {'8', "Fixed"}, {'9', "Variable" }
            }),
            new PINEntry("Tuning Algorithm",                false, new Dictionary<char, string>()
            {
                {'0', "No Tuning"}, {'3', "Tuning Algorithm #3"}
            }),
            new PINEntry("Integrated Serial Ports",         false, new Dictionary<char, string>()
            {
                {'1', "1 Port, AEBus"}, {'2', "2 Ports, AEBus" }
            }),
            new PINEntry("Integrated Ethernet Ports",       false, new Dictionary<char, string>()
            {
                {'0', "None"}, {'1', "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1",            false, new Dictionary<char, string>()
            {
                {'0', "None"}, {'9', "EtherCAT COE"}
            }),
            new PINEntry("Expansion I/O Port 2",            false, new Dictionary<char, string>()
            {
                {'0', "None"}
            }),
            new PINEntry("Front Panel Option",              false, new Dictionary<char, string>()
            {
                {'0', "None"}, {'1', "LED Front Panel" }
            }),
            new PINEntry("Analog User Card",                false, new Dictionary<char, string>()
            {
                {'0', "None"}, {'2', "25PIN APEX Std."}, {'3', "25PIN RFG" }, {'8', "25PIN NV3" }, {'9', "25PIN Apex 'G'" }, {'K', "25PIN Apex w/o Regulation" }
            }),
            new PINEntry("Measurement System",              false, new Dictionary<char, string>()
            {
                {'2', "4X Digital" }, { '3', "Simulation Mode"}
            }),
            new PINEntry("Logic Board",                     false, new Dictionary<char, string>()
            {
                {'4', "Paramount HF ZBP" }
            }),
            new PINEntry("CPU Module",                      false, new Dictionary<char, string>()
            {
                {'3', "Zync 7z020" }
            }),
            new PINEntry("DC Inverter (ISOTOP)",            false, new Dictionary<char, string>()
            {
                {'1', "One Inverter"}, {'2', "Two Inverters" }
            }),
            new PINEntry("Output Circulator",               false, new Dictionary<char, string>()
            {
                {'0', "None"}
            }),
            new PINEntry("Pulsing",                         false, new Dictionary<char, string>()
            {
                {'0', "Disabled"}, {'1', "Enabled" }
            }),
            new PINEntry("CEX",                             false, new Dictionary<char, string>()
            {
                {'0', "Disabled"}, {'1', "Standard CEX Mode" }
            }),
            new PINEntry("Default Control Mode",            false, new Dictionary<char, string>()
            {
                {'2', "Host Control"}, {'4', "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode",         false, new Dictionary<char, string>()
            {
                {'6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" }
            }),
            new PINEntry("F47 Recovery Mode",               false, new Dictionary<char, string>()
            {
                {'0', "Don't Recover" }, {'1', "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management",                  false, new Dictionary<char, string>()
            {
                {'0', "None" }, {'1', "Enabled" }
            }),
            new PINEntry("HALO Mode",                       false, new Dictionary<char, string>()
            {
                {'0', "Non-HALO" }, {'1', "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1",              false, new Dictionary<char, string>()
            {
                {'0', "None" }
            }),
            new PINEntry("Match Interface",                 false, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("IMD Filter",                      false, new Dictionary<char, string>()
            {
                {'0', "Disabled" }, {'1', "Enabled" }
            }),
            new PINEntry("Fast Ignition",                   true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }, {'1', "Enabled" }
            }),
            new PINEntry("Statistics",                      true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }, {'1', "Enabled" }
            }),
            new PINEntry("FastDAQ",                         true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Hidden" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        false, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
        };
        // The extended table uses the same PINEntry layout. Only the first two entries carry a
        // named option. Every entry after them is labelled Reserved, maps only '0' to "Disabled",
        // and all entries here have the flag set to true.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("AltZ Reg Mode",                   true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }, {'1', "Enabled" }
            }),
            new PINEntry("RF Bias DAC Selection",           true, new Dictionary<char, string>()
            {
                {'0', "LTC2601" }, { '1', "LTC2642" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            }),
            new PINEntry("Reserved",                        true, new Dictionary<char, string>()
            {
                {'0', "Disabled" }
            })
        };
        #endregion
    }
}
