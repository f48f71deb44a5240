/*
 * Describes one RF power supply model to the rest of the program, on top of a bus communication
 * object passed to the base class. It keeps lookup tables that turn device codes into display
 * text: configuration PIN options, fault bit masks, LED latch slots, thermistors, logging time
 * bases and event IDs. Power limits and pulse or regulation modes are properties that raise a
 * change event only when a new value is stored. Base-class hooks are overridden to ask about RF
 * before disconnecting, build text lists of unit info, readings and faults, and set feature flags
 * from PIN characters. SetupDeviceFeatures runs the base setup before the model-specific setup
 * steps.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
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
using VFP.Lib;
using VFP.Forms.Main;

namespace VFP.Devices
{
    /// <summary>
    /// Encapsulates all functionality associated with a VFP AE 5kW Power Supply (Dual Pulsing)
    /// </summary>
    internal partial class Device_7434648_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe, IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed4SingleCommand, IColdplateWaterThermistor, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
    {
        /// <summary>
        /// All connection state is handed to the base class; no model-specific work happens at
        /// construction, so tables below hold their initializer values until setup methods run.
        /// </summary>
        public Device_7434648_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        /// <summary>
        /// Maximum Power (range depends on model/recipe)
        /// </summary>
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            // Derived classes or device reads change this value; callers outside the type
            // hierarchy can only read it.
            protected set
            {
                // A zero value is ignored, so MaxPower never drops to 0 once set. For example, a
                // read that yields 0 leaves it at 5000, and a repeat of the current value raises
                // no event.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 5000 so MaxPower has a nonzero bound before any value is read from the unit.
        /// </summary>
        private ushort maxPower = 5000;
        public event EventHandler MaxPowerLimitChanged;

        /// <summary>
        /// The null-conditional call means nothing happens when no handler is attached; derived
        /// classes can override this to react before or instead of raising the event.
        /// </summary>
        protected virtual void OnMaxPowerLimitChanged()
        {
            MaxPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike MaxPower, zero is a valid stored value here, so a limit of 0 can be set and
        /// reported.
        /// </summary>
        ushort reflectedPowerLimit = 0;
        /// <summary>
        /// Reflected Power Limit (range 0-MaxPower)
        /// </summary>
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                // Only an actual change raises ReflectedPowerLimitChanged, so re-reading the same
                // value repeatedly does not refresh listeners.
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        public event EventHandler ReflectedPowerLimitChanged;

        protected virtual void OnReflectedPowerLimitChanged()
        {
            ReflectedPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Defaults to 0 until a value is stored through the protected setter.
        /// </summary>
        private ushort maxExternalLimit;
        /// <summary>
        /// Max External Limit (range 0-MaxPower)
        /// </summary>
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set
            {
                // Same change-only rule as the other limits; zero is accepted.
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }
        public event EventHandler MaxExternalLimitChanged;

        protected virtual void OnMaxExternalLimitChanged()
        {
            MaxExternalLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Maximum Frequency (in Hz) (dependent on PIN)
        /// </summary>
        public virtual uint MaxFrequency { get; set; } = 14238000;

        /// <summary>
        /// Minimum Frequency (in Hz)
        /// </summary>
        public uint MinFrequency { get; set; } = 12882000;

        /// <summary>
        /// List of found configuration pins
        /// For example PIN[0] = '1' is a 2500 W Model, PIN[0] = '4' is a 5000 W model
        /// </summary>
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Output Power", false,
                new System.Collections.Generic.Dictionary<char, string> { { '1', "2500 W" }, { '2', "3000 W" }, { '4', "5000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" }, { 'A', "7000 W" } }),
            new PINEntry("Output Frequency", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "13.56 MHz Fixed" }, { '2', "13.56 MHz ± 5%" }, { '8', "Fixed" }, { '9', "Variable" } }),
            new PINEntry("Tuning Algorithm", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" } }),
            new PINEntry("Integrated Serial Ports", false,
                new System.Collections.Generic.Dictionary<char, string> { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } }),
            new PINEntry("Integrated Ethernet Ports", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "None" }, { '1', "10/100 BaseT Port" } }),
            new PINEntry("Expansion I/O Port 1", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '8', "EtherCAT" } }),
            new PINEntry("Expansion I/O Port 2", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Front Panel Option", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "None" }, { '1', "LED Front Panel" }, { '3', "Passive Front Panel" } }),
            new PINEntry("Analog User Card", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "None" }, { '5', "25PIN 35162 Compatible" }, { '8', "15PIN DeviceNet" } }),
            new PINEntry("Measurement System", false,
                new System.Collections.Generic.Dictionary<char, string> { { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
            new PINEntry("Logic Board", false,
                new System.Collections.Generic.Dictionary<char, string> { { '1', "Standard" } }),
            new PINEntry("CPU Module", false,
                new System.Collections.Generic.Dictionary<char, string> { { '2', "ColdFire MCF5474" } }),
            new PINEntry("DC Inverter (ISOTOP)", false,
                new System.Collections.Generic.Dictionary<char, string> { { '1', "One Inverter" } }),
            new PINEntry("Output Circulator", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Pulsing", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("CEX", false, 
                new System.Collections.Generic.Dictionary<char, string> { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode", false,
                new System.Collections.Generic.Dictionary<char, string> { { '2', "Host Control" }, { '4', "Analog Control" } }),
            new PINEntry("Default Regulation Mode", false,
                new System.Collections.Generic.Dictionary<char, string> { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
            new PINEntry("F47 Recovery Mode", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
            new PINEntry("Arc Management", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "None" }, { '1', "Enabled" } }),
            new PINEntry("HALO Mode", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Match Interface", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Pin Diode" } }),
            new PINEntry("IMD Filter", false,
                new System.Collections.Generic.Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } } ),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } })
        };


        #region IRegulationModes

        /// <summary>
        /// Stores the current pulse arc mode as a byte
        /// 0 is factory reset mode
        /// 1 is automatic restart mode
        /// </summary>
        public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            protected set
            {
                // An event is raised only when the stored value differs, so bindings see one
                // notification per real transition.
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0, the first mode listed in the summary, until the unit reports otherwise.
        /// </summary>
        ushort pulseArcMode;
        public event EventHandler PulseArcModeChanged;

        protected virtual void OnPulseArcModeChanged()
        {
            PulseArcModeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the current pulse master slave mode as a byte
        /// 0 is internal pulse mode
        /// 1 is External Pulse Mode
        /// </summary>
        public virtual ushort PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set
            {
                // Change-only notification, as for the other mode properties.
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0, which the summary lists as internal pulse mode.
        /// </summary>
        ushort pulseMasterSlaveMode;
        public event EventHandler PulseMasterSlaveModeChanged;

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            PulseMasterSlaveModeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the current pulse memory mode as a byte
        /// </summary>
        public virtual ushort PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            protected set
            {
                // Change-only notification; no range check is made, so any ushort is stored as
                // given.
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }
        ushort pulseMemoryMode;
        public event EventHandler PulseMemoryModeChanged;

        protected virtual void OnPulseMemoryModeChanged()
        {
            PulseMemoryModeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the current Regulation Mode as a byte 
        /// 6 is forward power mode
        /// 7 is delivered power mode
        /// 8 is External power mode
        /// 9 is VA limit mode
        /// </summary>
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            protected set
            {
                // No check against RegulationModes is made; any byte is stored and announced, even
                // one without an entry in that table.
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0, which has no entry in RegulationModes, until a real mode is stored.
        /// </summary>
        byte regulationMode;
        public event EventHandler RegulationModeChanged;

        protected virtual void OnRegulationModeChanged()
        {
            RegulationModeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The View uses the bindable string list to know what modes are available.
        /// If the presenter requests data, this bindablestring list will be populated.
        /// </summary>
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>{
            {6, "Forward" }, {7, "Delivered" }, {8, "External" }, {9, "VA Limit" } };

        #endregion IRegulationModes

        /// <summary>
        /// The View uses the bindable string list to know what modes are available.
        /// If the presenter requests data, this bindablestring list will be populated.
        /// </summary>
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        /// <summary>
        /// Each code is a distinct power of two from 1 to 4096, one bit per fault name, so several
        /// entries can be tested against the same bit field at once.
        /// </summary>
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_12V"),
            new Tuple<ushort, string>(2, "F47_EVENT"),
            new Tuple<ushort, string>(4, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(8, "INTLK_OPEN"),
            new Tuple<ushort, string>(16, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(32, "BOOST_OVER_V"),
            new Tuple<ushort, string>(64, "BOOST_UNDER_V"),
            new Tuple<ushort, string>(128, "FLUX_HIGH"),
            new Tuple<ushort, string>(256, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(512, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(1024, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(2048, "AC_BAD"),
            new Tuple<ushort, string>(4096, "TRP_SCR_INIT")
        };
        /// <summary>
        /// Codes are 1, 4 and 8; no entry is defined for 2.
        /// </summary>
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string> (1, "LOW_10V" ),
            new Tuple<ushort, string> (4, "GENERAL_DATA_LINK_BAD" ),
            new Tuple<ushort, string> (8, "SDOWN_LATCHED" )
        };
        /// <summary>
        /// Starts empty; code-to-text lookups against it find nothing until it is filled.
        /// </summary>
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        /// <summary>
        /// Starts empty, like faultDescriptions.
        /// </summary>
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        /// <summary>
        /// Bit masks 8 through 512, one bit per flag, with no entry for 256.
        /// </summary>
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(8, "Main Power Save"),
            new Tuple<ushort, string>(16, "Buck Power Save"),
            new Tuple<ushort, string>(32, "RF Control Power Save"),
            new Tuple<ushort, string>(64, "Main Comm Active"),
            new Tuple<ushort, string>(128, "Buck Comm Active"),
            new Tuple<ushort, string>(512, "RF Control Comm Active")
        };

        /// <summary>
        /// Bits 1, 2 and 4, one per fault name.
        /// </summary>
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string> (1, "LOW_10V" ),
            new Tuple<ushort, string> (2, "SNUBBER_V_HIGH" ),
            new Tuple<ushort, string> (4, "GENERAL_DATA_LINK_BAD" )
        };

        /// <summary>
        /// The View uses the bindable string list to know what modes are available.
        /// If the presenter requests data, this bindablestring list will be populated.
        /// </summary>
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<UInt16, string>{ {0, "Fixed" }, { 1, "Variable" }, { 2, "Scan" }};

        /// <summary>
        /// Codes 0 to 3, with 0 meaning the search is disabled.
        /// </summary>
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<UInt16, string>{ {0, "Disabled" }, { 1, "Standard" }, { 2, "Wide" }, { 3, "Narrow" }};

        #region AutoRun

        #endregion AutoRun
        #region CexControl

        #endregion CexControl
        #region Frequency

        #region FrequencyControls

        #endregion FrequencyControls

        #region FrequencyInformation

        #endregion FrequencyInformation
        #endregion Frequency

        #region Pulsing

        #endregion Pulsing

        #region PowerLimits

        #endregion PowerLimits

        #region SetPointRamping

        #endregion SetPointRamping

        #region ArcManagement

        #endregion ArcManagement
        #region NetworkIdentification

        #endregion NetworkIdentification

        #region Recipe
        /// <summary>
        /// Starts empty; register address to name.
        /// </summary>
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<UInt32, string>();

        #endregion Recipe
        #region Status

        #region ResetButtons

        #endregion ResetButtons
        #endregion Status

        #region Edit Recipe

        #endregion Edit Recipe
        #region Watchdog

        #endregion Watchdog

        #region Pin

        #endregion Pin

        #region LogicBits

        #endregion LogicBits
        #region PeakPower

        #endregion PeakPower

        #region Stability

        #endregion Stability
        #region SoftwareUpgrade

        #endregion SoftwareUpgrade

        #region ForwardPower

        #endregion ForwardPower

        #region ReflectedPower

        #endregion ReflectedPower

        #region DeliveredPower

        #endregion DeliveredPower

        #region PowerPlatforms

        #endregion PowerPlatforms
        #region HaloControl

        #endregion HaloControl
        #region BiasControl

        #endregion BiasControl
        #region Output Latch

        #endregion OutputLatch

        #region Input Latch
        /// <summary>
        /// Starts empty; keyed by latch bit position.
        /// </summary>
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        #endregion Input Latch

        #region LatchLEDControl
        /// <summary>
        /// Starts empty, as does the input latch table.
        /// </summary>
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>{ };

        /// <summary>
        /// Keys 0 to 7 give one label per LED latch position, eight in all.
        /// </summary>
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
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

        #endregion LatchLEDControl

        #region LEDSliders

        #endregion LEDSliders

        #region DACSliders

        #endregion DACSliders

        #region UserData

        #region UserDCBias
        #endregion UserDCBias

        #region UserSetpoints
        #endregion UserSetpoints
        #endregion UserData

        #region DeviceNetPowerPlatform

        #endregion DeviceNetPowerPlatform

        #region ProportionalIntegral

        #endregion ProportionalIntegral
        #region DcControlADC

        #endregion DcControlADC

        #region MeasurementBoardADC

        #endregion MeasurementBoardADC
        #region Temperatures

        #endregion Temperatures
        #region SteinhartCoefficients

        #endregion SteinhartCoefficients
        #region PhaseOffsetCalibration

        #endregion PhaseOffsetCalibration

        #region OutputPhaseCalibrationValue

        #endregion OutputPhaseCalibrationValue

        #region OutputAmplitude

        #endregion OutputAmplitude
        #region VoltageCurrentCalibration

        #endregion VoltageCurrentCalibration
        #region DMARegisterEditor

        #endregion DMARegisterEditor

        #region PowerPlatformSinglePort

        #endregion PowerPlatformSinglePort
        #region SerialPort

        #endregion SerialPort
        #region RTC

        #endregion RTC

        #region EEPROM
        #endregion EEPROM

        #region DigitalSignature
        #endregion DigitalSignature
        #region Logging

        #region Internal
        /// <summary>
        /// Starts empty.
        /// </summary>
        public List<Forms.Logging.LoggingEntry> LoggingEntries { get; protected set; } = new List<Forms.Logging.LoggingEntry>();

        #endregion Internal
        #endregion Logging

        #region FanSpeed

        #endregion FanSpeed

        #region SmithChart
        /// <summary>
        /// Virtual so a derived model can supply a different plot list; starts empty.
        /// </summary>
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        #endregion SmithChart
        #region Monitor
        /// <summary>
        /// Starts empty.
        /// </summary>
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        #endregion Monitor

        #region WaterThermistor

        #endregion WaterThermistor
        #region ThermistorResistanceCorrection

        #region Thermistor
        /// <summary>
        /// Index to sensor name; the indices 0 to 3 are the values shown with each label.
        /// </summary>
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>> {
            new Tuple<ushort, string>(0, "Water In"),
            new Tuple<ushort, string>(1, "Water Out"),
            new Tuple<ushort, string>(2, "Ambient"),
            new Tuple<ushort, string>(3, "RF Coupler")
        };

        #endregion Thermistor
        #endregion ThermistorResistanceCorrection


        #region PID

        #endregion PID

        #region DataLogging
        #region Interval
        /// <summary>
        /// Byte code 0 to 4 selects the logging interval, from 10 ms to 1000 ms.
        /// </summary>
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>> { new Tuple<byte, string> (0, "10 mS" ),
        new Tuple<byte, string>(1, "100 mS"),
        new Tuple<byte, string>(2, "200 mS"),
        new Tuple<byte, string>(3, "500 mS"),
        new Tuple<byte, string>(4, "1000 mS") };

        #endregion Interval

        #region Event
        /// <summary>
        /// Unlike the other tables, the name comes first and the byte ID second. IDs are not
        /// contiguous: 3, 4, 8 to 10 and others in the range have no entry.
        /// </summary>
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>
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

        #endregion Event

        #region Communication

        #endregion Communication
        #region Internal

        #endregion Internal
        #region Get/Start/Stop/Return

        #endregion Get/Start/Stop/Return
        #endregion DataLogging

        #region SweepLogging

        #endregion SweepLogging

        #region TuningLogging

        #endregion TuningLogging
        #region ResetStatistics

        #endregion ResetStatistics
        #region EasyButton

        #endregion EasyButton
        #region PowerConenction
        /// <summary>
        /// Runs as the connection is closing; setting e.Cancel stops the disconnect.
        /// </summary>
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            bool rf_is_on = false;
            // A return of 0 means the read worked. If the read fails, or RF is off, there is no
            // prompt and the disconnect proceeds.
            if ((GetOutputIsOn(ref rf_is_on) == 0) && rf_is_on)
            {
                var result = VFP.Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", 
                    MessageButtons.YesNoCancel, MessageBoxIcon.None);

                // Yes turns RF off and then disconnects; No skips this block and disconnects with
                // RF left on.
                if (result == DialogResult.Yes)
                {
                    Off();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel returns before the base handler, so its disconnect steps never run.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached after Yes or No, or when no prompt was needed.
            base.Comm_Disconnecting(sender, e);
        }

        #endregion PowerConenction

        #region DataCollection

        /// <summary>
        /// Each getter returns 0 on success; a failed read drops only that line and the rest are
        /// still tried, so the list can be shorter than the full set or empty.
        /// </summary>
        public override List<string> GetDeviceInfoStrings()
        {
            List<string> infoStrings = new List<string>();
            // ret and strTemp are reused across every getter; each success overwrites them before
            // they are used.
            string ret = "";
            string strTemp = "";

            if (GetPowerSupplyType(ref ret) == 0)
            {
                infoStrings.Add("Unit Type                       = " + ret);
            }
            if (GetPartNumber(ref ret) == 0)
            {
                infoStrings.Add("Unit Part Number                = " + ret);
            }
            int serialNumber = 0;
            if (GetSerialNumber(ref serialNumber) == 0)
            {
                infoStrings.Add($"Serial Number                   = {serialNumber}");
            }
            if (GetPowerSupplySize(ref ret) == 0)
            {
                infoStrings.Add("Unit Size                       = " + ret);
            }
            if (GetPowerSupplyName(ref ret) == 0)
            {
                infoStrings.Add("Unit DNS Name                   = " + ret);
            }
            // Part number and revision are joined with no separator, e.g. a PN and revision read
            // as "X" and "Y" give "XY". With &&, the revision is not read when the part number
            // read fails.
            if (GetMainAppFirmwareNumber(ref ret) == 0 && GetMainAppRevisionNumber(ref strTemp) == 0)
            {
                infoStrings.Add("Main Application PN             = " + ret + strTemp);
            }

            // The PIN line uses shorter padding than the other lines, so its "=" does not line up
            // with theirs.
            if (GetPINNumber(ref ret) == 0)
            {
                infoStrings.Add("PIN     = " + ret);
            }
            if (GetMotherboardFPGAFirmwareRevisionNumber(ref ret) == 0)
            {
                infoStrings.Add("Motherboard FPGA FW Rev         = " + ret);
            }
            // Same part-number-plus-revision join as the main application line.
            if (GetColdFireBootloaderFirmwareNumber(ref ret) == 0 && GetColdfireBootloaderRevisionNumber(ref strTemp) == 0)
            {
                infoStrings.Add("Coldfire Bootloader PN          = " + ret + strTemp);
            }
            if (GetColdfireFPGARevisionNumber(ref ret) == 0)
            {
                infoStrings.Add("Coldfire FPGA FW Rev            = " + ret);
            }
            if (GetDCControlMainFPGAPartNumber(ref ret) == 0 && GetDCControlMainFPGARevisionNumber(ref strTemp) == 0)
            {
                infoStrings.Add("DC Control Main FPGA FW PN      = " + ret + strTemp);
            }
            if (GetDCControlBoostFPGAPartNumber(ref ret) == 0 && GetDCControlBoostFPGARevisionNumber(ref strTemp) == 0)
            {
                infoStrings.Add("DC Control Boost FPGA PN        = " + ret + strTemp);
            }
            return infoStrings;
        }

        public override List<string> GetGeneratorReadingsStrings()
        {
            // Returns display lines only; a failed read omits its line rather than showing an
            // error.
            List<string> readingsStrings = new List<string>();
            byte[] DCData = new byte[0];
            short valueShort = 0;
            ushort ACLineU = 0, ACLineV = 0, ACLineW = 0;

            if (GetColdplateTemperature(ref valueShort) == 0)
            {
                // The raw value is in tenths of a degree: 253 becomes 25.3 and is shown as "25.3
                // °C".
                float fValue = ((float)valueShort / 10);
                readingsStrings.Add(string.Format("Coldplate Temp                  = {0:0.0} °C", fValue));
            }

            // Outside ALTEVEL mode only the coldplate temperature is listed, and every reading
            // below is skipped.
            if (Lib.AppStatus.VFP_MODE != VFPMode.AE)
            {
                return readingsStrings;
            }

            // ACLineU serves here as scratch for the dissipation value. Being an integer, it
            // always prints with ".00", e.g. 1234 prints as "1234.00".
            if (GetPowerDissipation(ref ACLineU) == 0)
            {
                readingsStrings.Add(string.Format("Power Dissipation               = {0:0.00}  W", ACLineU));
            }

            // The length check guards the reads at offsets 0 and 4. Each reads two bytes in the
            // machine's byte order, so at least 6 bytes are needed.
            if (GetSPIDCSectionADC1Data(ref DCData) == 0 && DCData.Length >= 8)
            {
                // A raw value of 4095 maps to 201.4 V, and 2048 gives 2048 / 4095 × 201.4 ≈ 100.72
                // V. Negative raw values give negative volts.
                Double uVoltage = BitConverter.ToInt16(DCData, 0) / 4095.0F * 201.4;
                readingsStrings.Add(string.Format("DC Voltage                      = {0:0.00}  V", uVoltage));
                // Same scaling with a 40.8 full scale, taken from byte offset 4: raw 4095 is 40.8
                // A and 2048 is about 20.40 A.
                Double uCurrent = BitConverter.ToInt16(DCData, 4) / 4095.0F * 40.8;
                readingsStrings.Add(string.Format("DC Current                      = {0:0.00}  A", uCurrent));
            }
            // This call overwrites ACLineU, so the dissipation value above is already formatted
            // before it is replaced.
            if (GetACLineVoltages(ref ACLineU, ref ACLineV, ref ACLineW) == 0)
            {
                readingsStrings.Add(string.Format("AC Line Ø1                      = {0:0.00}  V", ACLineU));
                readingsStrings.Add(string.Format("AC Line Ø2                      = {0:0.00}  V", ACLineV));
                readingsStrings.Add(string.Format("AC Line Ø3                      = {0:0.00}  V", ACLineW));
            }
            // Item index 3 is read in tenths of a degree, like the coldplate value: 412 shows as
            // "41.20  C".
            if (GetItemTemperature(3, ref valueShort) == 0)
            {
                float fValue = ((float)valueShort / 10);
                readingsStrings.Add(string.Format("Inverter 1 Ambient Temp         = {0:0.00}  C", fValue));
            }
            return readingsStrings;
        }

        /// <summary>
        /// Builds a faults section, a blank line, then a warnings section. Each section shows
        /// either a read failure, a "none detected" line, or a header followed by one line per
        /// code.
        /// </summary>
        public override List<string> GetFaultWarningStrings()
        {
            List<string> faultsWarningStrings = new List<string>();
            List<ushort> faultCodeList = new List<ushort>();
            List<ushort> warningCodeList = new List<ushort>();

            // A nonzero return marks the read as failed and no codes are listed. Because the else
            // branch handles every success case, exactly one of the three forms appears.
            if (GetFaultCodeList(ref faultCodeList) != 0) // if fault list fails
            {
                faultsWarningStrings.Add("Faults: " + "FAILED READ");
            }
            else
            {
                if (faultCodeList.Count == 0)
                {
                    faultsWarningStrings.Add("No faults Detected");
                }
                else
                {
                    faultsWarningStrings.Add("Faults: ");
                    foreach (ushort func in faultCodeList)
                    {
                        String descriptionOfFault = "";
                        // The lookup's return value is not checked. The line is still added with
                        // whatever text descriptionOfFault holds after the call.
                        GetFaultDescription(func, ref descriptionOfFault);
                        // Each line shows the numeric code in parentheses and then its text, e.g.
                        // code 17 gives "(17) " followed by the description.
                        faultsWarningStrings.Add(string.Format("({0}) {1}", func, descriptionOfFault));
                    }
                }
            }
            // The empty string sits between the fault and warning sections.
            faultsWarningStrings.Add("");
            if (GetWarningCodeList(ref warningCodeList) != 0)
            {
                faultsWarningStrings.Add("Warnings: " + "FAILED READ");
            }
            else
            {
                if (warningCodeList.Count == 0)
                {
                    faultsWarningStrings.Add("No warnings Detected");
                }
                else
                {
                    faultsWarningStrings.Add("Warnings: ");
                    foreach (ushort func in warningCodeList)
                    {
                        String descriptionOfWarning = "";
                        // As with faults, the lookup result is not checked before the line is
                        // added.
                        GetWarningDescription(func, ref descriptionOfWarning);
                        faultsWarningStrings.Add(string.Format("({0}) {1}", func, descriptionOfWarning));
                    }
                }
            }
            return faultsWarningStrings;
        }

        /// <summary>
        /// Starts empty; byte statistic ID to description.
        /// </summary>
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        #endregion DataCollection

        /// <summary>
        /// Only the calls' side effects matter. The three values all go into one scratch variable
        /// that is then discarded, and return codes are ignored.
        /// </summary>
        protected override void GetBoundValues()
        {
            ushort tempValue = 0;
            GetUserPowerLimit(ref tempValue);
            GetUserReflectedLimit(ref tempValue);
            GetMaxExternalFeedbackValue(ref tempValue);
        }
        /// <summary>
        /// PIN characters are read by position in the same order as PINEntries. Index 2 is tuning,
        /// 5 is expansion port 1, 7 is front panel, 14 is pulsing, 15 is CEX, 19 is arc management
        /// and 20 is HALO. PIN therefore needs at least 21 characters.
        /// </summary>
        protected override void GetEnabledFeatures()
        {
            // Clearing first means each flag reflects only the current PIN; no flag is ever set to
            // false below.
            Features.Reset();

            // Any tuning option other than '0' enables tuning.
            if (PIN[2] != '0')
            {
                Features.Tuning = true;
            }
            // Only '2' turns on DeviceNet; '6', also a DeviceNet option in PINEntries, does not.
            if (PIN[5] == '2')
            {
                Features.DeviceNet = true;
            }
            // Only '1', the LED front panel, sets the flag; '3' does not.
            if (PIN[7] == '1')
            {
                Features.LED = true;
            }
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
            // Only '1' enables HALO, unlike the "not '0'" tests used for pulsing, CEX and arc
            // management.
            if (PIN[20] == '1')
            {
                Features.HALO = true;
            }
        }

        /// <summary>
        /// Base setup runs first, then configuration variables, Smith chart plots, monitor
        /// variables and logging entries, in that order.
        /// </summary>
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }
    }
}
