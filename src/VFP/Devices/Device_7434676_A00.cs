/*
 * Describes one RF generator model to the rest of the program by implementing a long list of
 * feature interfaces on top of AEDevice. It holds the fixed lookup tables that views use to turn
 * raw device codes into labels: fault bit names, PIN option characters, regulation, ignition and
 * auto-stability modes, time bases and logging events. Several cached limits and modes live in
 * properties whose setters raise a change event only when the stored value actually changes.
 * GetEnabledFeatures turns characters of the PIN string into Features flags by position, so those
 * positions must stay in step with the order of PINEntries. GetBoundValues refreshes the frequency
 * range, GetDeviceInfoStrings builds the unit information text, and Comm_Disconnecting lets the
 * user switch RF off or cancel before the link closes.
 */
using AECommLibrary;
using System;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using VFP.Forms;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.HardwareTuning;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.AutoRun;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PerformanceMonitor;

#pragma warning disable CS0108

namespace VFP.Devices
{
    internal partial class Device_7434676_A00 : AEDevice,
        IResetStatistics,
        IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard,
        IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep,
        IFrequencyStepGain, IFastIgnitionTuning, IFastIgnition, ISweepAutoFrequency, 
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, 
        IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, 
        IMeasuredPulsingParameters, IPulsingCapabilities, 
        IPowerLimitsCorrectionCoeff, IPowerLimits, IReflectedPowerTimerSimple, 
        ISetPointRamping, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, 
        IArcStatus, INetwork, IWatchdog, IPINReadOnly, IHardwareFineTuning, IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed, IFanSmokeDetector2,
        ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, 
        IRegisterEditor,
        IDCSectionFPGA,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput,
        IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IIMDControl,
        IRampingMemoryMode,
        ISerialPort,
        IRecipe, IEditRecipeFinalOutput, IEditRecipe,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IRealTimeClock, IAutoStabilityExtended, IAutoStability,
        IEEPROMDigitalSignature, IEEPROM, ILogging,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ISweepLog, IStatisticsDisplay, IStatisticsSampleParams, ITuningLog, ISmithChart, IMonitor,
        IEasyButton
    {
        #region Private variables

        // Backing field for MaxPower, starting at 3000. Because the MaxPower setter rejects 0,
        // this field can never be set to 0 through the property.
        private ushort maxPower = 3000;
        // Backing fields for the properties below. Assign through the properties rather than these
        // fields, or the matching change event will not fire.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        private byte regulationMode;

        #endregion

        #region Public properties

        // Settable device properties ---------------------------
        public uint MinFrequency { get; set; } = 12882000;
        // MinFrequency and MaxFrequency keep these defaults until GetBoundValues reads the
        // device's own range. Each one is replaced only when its own read succeeds.
        public virtual uint MaxFrequency { get; set; } = 14238000;

        // Setting MaxPower raises MaxPowerLimitChanged only for a new, non-zero value. For
        // example, with 3000 stored, setting 3000 or 0 leaves the field as it is and raises
        // nothing, while setting 5000 stores 5000 and raises the event once.
        public virtual ushort MaxPower
        {
            get => maxPower;
            protected set
            {
                // The value != 0 test exists only on this property. The other limit and mode
                // setters below accept 0 as an ordinary new value.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }
        // Raises ReflectedPowerLimitChanged only when the value differs from the stored one.
        // Setting 0 is allowed and counts as a change if the limit was non-zero.
        public ushort ReflectedPowerLimit
        {
            get => reflectedPowerLimit;
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        // Same change-only rule as ReflectedPowerLimit. Subscribers to MaxExternalLimitChanged are
        // not called when the same value is written again.
        public ushort MaxExternalLimit
        {
            get => maxExternalLimit;
            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }
        // Virtual, so a derived device can replace the getter and setter. In this class the setter
        // raises PulseArcModeChanged only on a real change.
        public virtual ushort PulseArcMode
        {
            get => pulseArcMode;
            protected set
            {
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        // Raises PulseMasterSlaveModeChanged only when the stored mode changes.
        public virtual ushort PulseMasterSlaveMode
        {
            get => pulseMasterSlaveMode;
            protected set
            {
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        // Raises PulseMemoryModeChanged only when the stored mode changes.
        public virtual ushort PulseMemoryMode
        {
            get => pulseMemoryMode;
            protected set
            {
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }
        // Raises RegulationModeChanged only when the byte changes. The values it can hold are not
        // checked here against the RegulationModes keys.
        public virtual byte RegulationMode
        {
            get => regulationMode;
            protected set
            {
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // Settable device description lists
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        // The warning and system statistics description tables, like faultDescriptions above,
        // start empty and are keyed by the raw code. Anything looking up a code must therefore
        // allow for a missing key.
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        // Starts empty. Unlike RegulationModes, this class has no built-in control mode entries.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // Keys 6 to 9 use the same numbers as the characters '6' to '9' of the Default Regulation
        // Mode PIN entry, with the same four labels.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" },
        };
        // Ignition mode codes 0 to 2 mapped to their display names. The setter is protected, so a
        // derived device can replace the whole table.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>()
        {
            { 0, "Fixed" },
            { 1, "Variable" },
            { 2, "Scan" },
        };
        // Auto-stability search mode codes 0 to 4, where 0 is Disabled.
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            { 0, "Disabled" },
            { 1, "Standard" },
            { 2, "Wide" },
            { 3, "Narrow" },
            { 4, "Reversing" },
        };

        // Status list variables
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

        // Each mask in this list and in mainFPGAFaults has exactly one bit set, so one status word
        // can report several faults at once. Bits with no entry, such as 0x0002 here, have no name
        // in this table.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED"),
        };

        // Single-bit masks with gaps: 0x0001 to 0x0004 and 0x0100 have no entry. A set bit that is
        // not listed has no label from this table.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>(0x0200, "RF Control Comm Active"),
        };

        // Single-bit masks, like the other FPGA fault tables. The names are shared with
        // buckFPGAFaults but belong to a different status word.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
        };

        // Additional device view lists
        public Map<UInt32, String> LogicRegisters { get; protected set; } = new Map<UInt32, String>();
        // The input and output latch tables start empty. Only LEDLatchEntries comes with fixed
        // entries.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Keys 0 to 7 give the eight LED latch positions in order.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit" },
            { 3, "Interlock" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "CVR Interlock 1" },
            { 7, "CVR Interlock 2" },
        };
        // Starts empty. Pairs a ushort code with a display name, in the same shape as the fault
        // tables.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();

        // Feature setup lists
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>() { { '2', "3000 W" }, { '4', "5000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" }, { '9', "1000 W" }, { 'C', "1250 W" }, { 'E', "500 W" }, { 'Z', "EEPROM Selectable" } }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>() { { '0', "13.56 MHz Fixed" }, { '2', "13.56 MHz ± 5%" }, { '8', "Fixed" }, { '9', "Variable" } }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>() { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" } }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>() { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "10/100 BaseT Port" } }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>() { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '8', "EtherCAT" }, { '9', "EtherCAT COE" } }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "LED Front Panel" } }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>() { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN Apex 'G'" }, { 'K', "25PIN Apex w/o Regulation" } }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>() { { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>() { { '2', "Paramount HF" } }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>() { { '2', "ColdFire MCF5474" } }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>() { { '1', "One Inverter" }, { '2', "Two Inverters" } }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("CEX", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>() { { '2', "Host Control" }, { '4', "Analog Control" } }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>() { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>() { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" }, { '2', "Recover After Power Loss" } }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "Enabled" } }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>() { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "DC-Bias" }, { '2', "CEX" }, { '3', "Pulsing" }, { '4', "Pin Diode Driver" } }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "None" } }),
        };

        // Data logging / Main view lists
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        // The Smith chart, monitor variable and logging entry lists start empty.
        // SetupDeviceFeatures calls the setup methods that fill them.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        // Byte codes 0 to 4 paired with display labels for the logging time base.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS"),
        };
        // Each pair is name first, code second, the reverse of the other tuple tables. The codes
        // are not contiguous (4, 8 to 10, 16, 17, 19, 22 to 24 and 27 are absent), so a code
        // cannot be used as an index into this list.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            new Tuple<string, byte>("Tuning Status", 0),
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
            new Tuple<string, byte>("Polled Log Timer", 35),
        };
        #endregion

        #region Events

        // Raised by the matching On... method. Each property setter calls it only after the new
        // value has been stored, so a handler reading the property sees the new value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // The null-conditional invoke means having no subscribers is not an error. Each helper is
        // protected virtual, so a derived device can add behaviour or suppress the event.
        protected virtual void OnMaxPowerLimitChanged() => MaxPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        protected virtual void OnReflectedPowerLimitChanged() => ReflectedPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        protected virtual void OnMaxExternalLimitChanged() => MaxExternalLimitChanged?.Invoke(this, EventArgs.Empty);
        protected virtual void OnPulseArcModeChanged() => PulseArcModeChanged?.Invoke(this, EventArgs.Empty);
        protected virtual void OnPulseMasterSlaveModeChanged() => PulseMasterSlaveModeChanged?.Invoke(this, EventArgs.Empty);
        protected virtual void OnPulseMemoryModeChanged() => PulseMemoryModeChanged?.Invoke(this, EventArgs.Empty);
        protected virtual void OnRegulationModeChanged() => RegulationModeChanged?.Invoke(this, EventArgs.Empty);

        #endregion

        // Passes the link and its parameters straight to AEDevice. All tables here come from field
        // initializers, which run before this body, and the dynamic lists are filled later by
        // SetupDeviceFeatures.
        public Device_7434676_A00(AEBusComm _comm, VFP.Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        #region Device overrides

        /// <summary>
        /// Overrides the default method that is called when the communication library
        /// attempts to disconnect from the connection. Gives the user a chance to turn
        /// off the RF output before disconnecting. User can cancel the disconnection.
        /// If the user selects no, or RF is off, the disconnection will continue.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If the status read fails, rfIsOn stays false, so the prompt is skipped and the
            // disconnect goes ahead.
            bool rfIsOn = false;
            //If the status fetch fails, assume RF output is not on
            if (GetOutputIsOn(ref rfIsOn) == SleException.SLE_NO_ERROR && rfIsOn)
            {
                //Ask whether or not to turn off RF
                var result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);
                
                // Yes calls Off() and then carries on disconnecting without checking the result of
                // Off(). No skips the turn-off and also carries on.
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    //Turn off
                    Off();
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    //Stop the disconnection if the user cancels
                    e.Cancel = true;
                    // Returning here skips base.Comm_Disconnecting, so with Cancel the base
                    // handler never runs and the link stays open.
                    return;
                }
            }

            //Continue as normal
            base.Comm_Disconnecting(sender, e);
        }

        // The base setup runs first. Then the configuration variables, Smith chart plots, monitor
        // variables and logging entries are set up, in that order.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }
        /// <summary>
        /// This method gets data bounding from the device such as min/max values
        /// for setting/reading/limit functions.
        /// </summary>
        protected override void GetBoundValues()
        {
            //Get power limit/max setpoint (at 27 C)
            ushort maxPower = 0;
            GetUserPowerLimit(ref maxPower);

            //Get reflected power limit
            int result = GetUserReflectedLimit(ref maxPower);

            //Get external setpoint maximum
            GetMaxExternalFeedbackValue(ref maxPower);

            //Get frequency min and max values
            uint freq = 0;
            // freq is shared by both reads. If a read fails, the matching property keeps its
            // previous value, either the default or the last good reading.
            result = GetMinFrequency(ref freq);
            if (result == SleException.SLE_NO_ERROR)
            {
                MinFrequency = freq;
            }
            result = GetMaxFrequency(ref freq);
            if (result == SleException.SLE_NO_ERROR)
            {
                MaxFrequency = freq;
            }
        }

        // Builds the Features flags from the PIN string and two probe reads. The PIN index used
        // for each flag is the position of the matching entry in PINEntries: 2 Tuning Algorithm, 5
        // Expansion I/O Port 1, 7 Front Panel, 12 DC Inverter, 14 Pulsing, 15 CEX, 19 Arc
        // Management, 20 HALO, 23 IMD Filter.
        protected override void GetEnabledFeatures()
        {
            // Every branch below only ever sets a flag to true. Reset is therefore the only step
            // that clears flags left over from an earlier call.
            Features.Reset();

            if (PIN[2] != '0') { Features.Tuning = true; }
            // Only '2' sets DeviceNet, and '8' or '9' sets EtherCAT. Any other character at this
            // position, such as '6' or '0', sets neither flag.
            if (PIN[5] == '2') { Features.DeviceNet = true; }
            else if (PIN[5] == '8' || PIN[5] == '9') { Features.EtherCAT = true; }
            if (PIN[7] == '1') { Features.LED = true; }
            if (PIN[12] == '2') { Features.TwoInverters = true; }
            // Any character other than '0' turns Pulsing on. '2' also sets DualPulsing, so a PIN
            // with '2' here ends with both flags true.
            if (PIN[14] != '0') { Features.Pulsing = true; }
            if (PIN[14] == '2') { Features.DualPulsing = true; }
            if (PIN[15] != '0') { Features.CEX = true; }
            if (PIN[19] != '0') { Features.ArcManagement = true; }
            if (PIN[20] == '1') { Features.HALO = true; }
            if (PIN[23] == '1') { Features.IMD = true; }

            ushort sampleCount = 0;
            // The sweep time that is read is thrown away. Only whether the read succeeds decides
            // FastIgnition, which makes this a probe for the command.
            int result = GetFastIgnitionSweepTime(ref sampleCount);
            if (result == SleException.SLE_NO_ERROR) { Features.FastIgnition = true; }

            // sampleCount is reused from the probe above, and only the result code matters here.
            result = GetStatisticsSampleCount(ref sampleCount);
            // Statistics stays off only for result codes 12 and 99. Every other code, including
            // SLE_NO_ERROR, turns it on; for example, result 0 sets the flag and result 12 leaves
            // it false.
            switch (result)
            {
                case 12:
                case 99:
                    break;
                default:
                    Features.Statistics = true;
                    break;
            }
        }

        #endregion

        #region IUnitInformation

        /// <summary>
        /// Gets a list of strings that contain all device attribute values
        /// </summary>
        /// <returns>String list which contains all device attributes and their values</returns>
        public override List<string> GetDeviceInfoStrings()
        {
            // Each line is added only when its read succeeds, so a failed read drops just that
            // line and the list keeps the remaining lines in order. If every read fails, the list
            // comes back empty rather than null.
            List<string> infoList = new List<string>();
            // value and value2 are reused by every read. A line is built only after a successful
            // read has just filled them, so stale text from an earlier call is never shown.
            String value = "";
            String value2 = "";

            //Unit type
            if (GetPowerSupplyType(ref value) == SleException.SLE_NO_ERROR)
            {
                infoList.Add("Unit Type                       = " + value);
            }

            //Part Number
            if (GetPartNumber(ref value) == SleException.SLE_NO_ERROR)
            {
                infoList.Add("Unit Part Number                = " + value);
            }

            //Serial Number
            int intValue = 0;
            // The serial number is read as an int and formatted with string.Format rather than
            // joined as text.
            if (GetSerialNumber(ref intValue) == SleException.SLE_NO_ERROR)
            {
                infoList.Add(string.Format("Serial Number                   = {0}", intValue));
            }
            
            //Unit size
            if (GetPowerSupplySize(ref value) == SleException.SLE_NO_ERROR)
            {
                infoList.Add("Unit Size                       = " + value);
            }

            //Device DNS Name
            if (GetPowerSupplyName(ref value) == SleException.SLE_NO_ERROR)
            {
                infoList.Add("Unit DNS Name                   = " + value);
            }

            //Main Application PN
            if ((GetMainAppFirmwareNumber(ref value) == SleException.SLE_NO_ERROR) && (GetMainAppRevisionNumber(ref value2) == SleException.SLE_NO_ERROR))
            {
                // Both the firmware number and the revision must read successfully. They are
                // joined with no separator, so, for example, a number "ABC" and revision "D" give
                // "ABCD"; the same rule holds for the other paired lines below.
                infoList.Add("Main Application PN             = " + value + value2);
            }

            //PIN
            if (GetPINNumber(ref value) == SleException.SLE_NO_ERROR)
            {
                infoList.Add("PIN     = " + value);
            }

            //Motherboard FPGA FW Rev
            if (GetMotherboardFPGAFirmwareRevisionNumber(ref value) == SleException.SLE_NO_ERROR)
            {
                infoList.Add("Motherboard FPGA FW Rev         = " + value);
            }

            //Coldfire Bootloader PN
            if ((GetColdFireBootloaderFirmwareNumber(ref value) == SleException.SLE_NO_ERROR) && (GetColdfireBootloaderRevisionNumber(ref value2) == SleException.SLE_NO_ERROR))
            {
                infoList.Add("Coldfire Bootloader PN          = " + value + value2);
            }

            //Coldfire FPGA FW Rev
            if (GetColdfireFPGARevisionNumber(ref value) == SleException.SLE_NO_ERROR)
            {
                infoList.Add("Coldfire FPGA FW Rev            = " + value);
            }

            //Comm Card App FW PN
            if ((GetCommCardAppFirmwareNumber(ref value) == SleException.SLE_NO_ERROR) && (GetCommCardAppRevisionNumber(ref value2) == SleException.SLE_NO_ERROR))
            {
                infoList.Add("Comm Card App FW PN             = " + value + value2);
            }

            //Comm Card Bootloader FW PN
            if ((GetCommCardBootloaderFirmwareNumber(ref value) == SleException.SLE_NO_ERROR) && (GetCommCardBootloaderRevisionNumber(ref value2) == SleException.SLE_NO_ERROR))
            {
                infoList.Add("Comm Card Bootloader FW PN      = " + value + value2);
            }

            //Comm Card FPGA FW PN
            if ((GetCommCardFPGAFirmwareNumber(ref value) == SleException.SLE_NO_ERROR) && (GetCommCardFPGARevisionNumber(ref value2) == SleException.SLE_NO_ERROR))
            {
                infoList.Add("Comm Card FPGA FW PN            = " + value + value2);
            }

            // The list is newly built on every call, so callers get fresh values each time.
            return infoList;
        }

        #endregion
    }
}
