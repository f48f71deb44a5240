/*
 * Models one device type on top of AEDevice by holding its lookup tables: PIN option labels,
 * regulation modes, LED latch names, FPGA fault and interrupt bit names, FastDAQ triggers, time
 * bases and logging event ids. It also holds a set of limit and mode values whose protected
 * setters raise a change event only when the stored value actually moves. After base setup,
 * SetupDeviceFeatures runs five device-specific setup calls in a fixed order. GetBoundValues reads
 * limits and frequency bounds from the device. GetEnabledFeatures rebuilds the Features flags from
 * PIN characters and from two probe commands. Disconnecting is intercepted so the user can switch
 * RF off first or cancel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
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
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.DataLogging;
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
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using AECommLibrary;
using VFP.Forms.Configuration;


namespace VFP.Devices
{
    partial class Device_7434699_A00 : AEDevice,
            /**************/
            /* Basic View */
            /**************/
            IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
            IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
            IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
            IBasicViewDualPulsing, IBasicViewStandard,

            /*********************/
            /* Configuration Tab */
            /*********************/
            ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
            IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode,
            IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
            IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
            IDualPulsingParamConsolidatedState0MaxOnTime,

            /***************/
            /* Smith Chart */
            /***************/
            ISmithChart,

            /*************/
            /* Datalogging  */
            /*************/
            ICustomerInternalDataLogging,
            ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,

            /**************/
            /* Technical Tab */
            /*****************/
            IPINEdit,
            ILoopOperation, IDACSlider,
            IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
            IMeasurementData, IMeasurementCorrectionFactors,
            IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
            IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
            IRegisterEditor,
            IDCSectionFPGA,
            IMaskedFaultsNV,
            IPerformanceMonitorStatistics,
            IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
            ILEDPanel,
            IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
            IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
            IDCFaultLog,
            /***********/
            /* EEPROM */
            /***********/
            IEEPROMDigitalSignature, IEEPROM,
            /*****************/
            /* Tuning Log Tab */
            /*****************/
            ITuningLogDualPulsing, ITuningLog,

            /****************/
            /* Sweep Log Tab */
            /*****************/
            ISweepLog,

            /*****************/
            /* Reset Statistics Dialog */
            /*****************/
            IResetStatistics,

            /*****************/
            /* DataLogging */
            /*****************/
            IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,

            /*****************/
            /* AutoRun */
            /*****************/
            IAutoRunDualPulsing, IAutoRun,

            IEasyButton
    {
        // Default frequency bounds that stay in force until GetBoundValues reads nonzero values
        // from the device. A failed or zero read leaves them unchanged, so these defaults can last
        // for the whole session. MaxFrequency is virtual while MinFrequency is not.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        public uint MinFrequency { get; set; } = 12882000;
        // Starts at 5000 rather than zero, and the MaxPower setter ignores zero, so the shown code
        // never stores zero here.
        private ushort maxPower = 5000;
        // These backing fields start at zero and are written only through the change-notifying
        // setters below.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        private byte regulationMode;
        private byte state0RegulationMode;

        // Code-to-text tables keyed by numeric code; they start empty at construction.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();


        // Starts empty, unlike RegulationModes, which is prefilled.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Keys 6 to 9 are bytes holding the same digits that the Default Regulation Mode PIN entry
        // uses as characters. So '7' at that PIN position and byte 7 here both read Delivered.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>() { { 6, "Forward" }, { 7, "Delivered" }, { 8, "External" }, { 9, "VA Limit" } };
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();


        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Keys run 0 to 7 without gaps, eight names in all.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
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


        // Holds 31 entries, in PIN position order; the indexes read in GetEnabledFeatures line up
        // with it (2 Tuning Algorithm, 5 Expansion I/O Port 1, 14 Pulsing, 26 FastDAQ). Each
        // dictionary maps the character at that position to a label, and letters occur as well as
        // digits (e.g. 'B', 'Z'). A character missing from the dictionary has no label. Four
        // entries pass true as the second argument. The last three positions are Reserved.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>()
            {
                { '2', "3000 W" },
                { '4', "5000 W" },
                { 'B', "15000 W" },
                { 'Z', "EEPROM Selectable" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>()
            {
                { '8', "Fixed" },
                { '9', "Variable" }
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>()
            {
                { '0', "No Tuning" },
                { '3', "Tuning Algorithm #3" },
                { '6', "Tuning Algorithm #6" },
                { '8', "Tuning Algorithm #8" }
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>()
            {
                { '1', "1 Port, AEBus" },
                { '2', "2 Ports, AEBus" }
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>()
            {
                { '0', "None" },
                { '1', "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1", false,  new Dictionary<char, string>()
            {
                { '0', "None" },
                { '2', "DeviceNet (Dnet Control)" },
                { '3', "Profibus" },
                { '6', "DeviceNet (Host Control)" },
                { '9', "EtherCAT COE" }
            }),
            new PINEntry("Expansion I/O Port 2", false,  new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Front Panel Option", false,  new Dictionary<char, string>()
            {
                { '0', "None" },
                { '1', "LED Front Panel" },
                { '3', "Passive Front Panel"}
            }),
            new PINEntry("Analog User Card", false,  new Dictionary<char, string>()
            {
                { '2', "25PIN APEX Std." },
                { '3', "25PIN RFG" },
                { '8', "25PIN NV3" },
                { '9', "25PIN APEX G Option" },
                { 'C', "15PIN DeviceNet Digital" },
                { 'D', "25PIN DeviceNet Digital" },
                { 'G', "25PIN APEX 2X Ext" }
            }),
            new PINEntry("Measurement System", false,  new Dictionary<char, string>()
            {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false,  new Dictionary<char, string>()
            {
                { '1', "Standard" },
                { '3', "Paramount With Fan PWM" }
            }),
            new PINEntry("CPU Module", false,  new Dictionary<char, string>()
            {
                { '2', "ColdFire MCF5474" }
            }),
            new PINEntry("DC Inverter (ISOTOP)", false,  new Dictionary<char, string>()
            {
                { '1', "One Inverter" }
            }),
            new PINEntry("Output Circulator", false,  new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Pulsing", false,  new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Dual Pulsing" }
            }),
            new PINEntry("CEX", false,  new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Standard CEX Mode" }
            }),
            new PINEntry("Default Control Mode", false,  new Dictionary<char, string>()
            {
                { '2', "Host Control" },
                { '4', "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode", false,  new Dictionary<char, string>()
            {
                { '6', "Forward" },
                { '7', "Delivered" },
                { '8', "External" },
                { '9', "VA Limit" }
            }),
            new PINEntry("F47 Recovery Mode", false,  new Dictionary<char, string>()
            {
                { '0', "Don't Recover" },
                { '1', "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management", false,  new Dictionary<char, string>()
            {
                { '0', "None" },
                { '1', "Enabled" }
            }),
            new PINEntry("HALO Mode", false,  new Dictionary<char, string>()
            {
                { '0', "Non-HALO" },
                { '1', "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1", false,  new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Match Interface", false,  new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("IMD Filter", false,  new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Fast Ignition", true,  new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Statistics", true,  new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("FastDAQ", true,  new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Hidden Faults", true,  new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Reserved", false,  new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false,  new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false,  new Dictionary<char, string>()
            {
                { '0', "None" }
            })
        };

        // Maps base addresses to logic-device labels. The entries are not in address order
        // (0x6002_0000 comes after 0x6007_0000), so any consumer that needs sorted addresses has
        // to sort them itself.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>()
        {
            { 0x6001_0000, "Motherboard FPGA (BCLK)" },
            { 0x6003_0000, "Motherboard FPGA (ADC)" },
            { 0x6006_0000, "Motherboard FPGA (RFCLK)" },
            { 0x6007_0000, "Motherboard FPGA (DDS)" },
            { 0x6002_0000, "User Card PLD" },
            { 0xF000_0000, "CPU Module FPGA" }
        };

        public event System.EventHandler MaxPowerLimitChanged;
        // Writing zero is ignored as well as writing the current value. For example, setting 0
        // while the limit is 5000 keeps 5000 and raises no event, so subscribers only ever see
        // nonzero changes.
        public virtual ushort MaxPower
        {
            get
            {
                return maxPower;
            }
            protected set
            {
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        public event System.EventHandler ReflectedPowerLimitChanged;
        // Raises ReflectedPowerLimitChanged only when the value differs; zero is accepted here,
        // unlike MaxPower.
        public ushort ReflectedPowerLimit
        {
            get
            {
                return reflectedPowerLimit;
            }
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        public event System.EventHandler MaxExternalLimitChanged;
        // Same rule as ReflectedPowerLimit: an equal write is dropped silently, and any other
        // value, zero included, is stored and announced.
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

        public event System.EventHandler PulseArcModeChanged;
        // Equal writes are dropped with no event. Because the property is virtual, an override
        // replaces this setter, and PulseArcModeChanged then fires only if the override calls
        // OnPulseArcModeChanged.
        public virtual ushort PulseArcMode
        {
            get
            {
                return pulseArcMode;
            }
            protected set
            {
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }

        public event System.EventHandler PulseMasterSlaveModeChanged;
        // Notify-on-change like PulseArcMode; handlers run synchronously inside the setter, after
        // the new value is stored, so they read the new value.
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

        public event System.EventHandler PulseMemoryModeChanged;
        // Same pattern again: the field is updated first, then PulseMemoryModeChanged is raised.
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

        public event System.EventHandler RegulationModeChanged;
        // Raises RegulationModeChanged only on a real change; State0RegulationMode raises the same
        // event.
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
        // Shares RegulationModeChanged with RegulationMode, so a handler cannot tell which of the
        // two moved and must re-read both.
        public virtual byte State0RegulationMode
        {
            get
            {
                return state0RegulationMode;
            }
            protected set
            {
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }


        // The null-conditional Invoke makes a raise with no subscribers a no-op. These helpers are
        // virtual, so an override that does not call base suppresses the event.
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


        // Runs before the link closes, so RF can still be switched off over the connection.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool isOn = false;
            // The prompt appears only when the state query returns 0 and reports the output on. If
            // the query fails, the disconnect continues without asking.
            if (GetOutputIsOn(ref isOn) == 0 && isOn)
            {
                // Yes turns RF off and continues, No continues with RF left on, and Cancel stops
                // the disconnect.
                DialogResult res = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (res == DialogResult.Yes)
                {
                    Off();
                }
                else if (res == DialogResult.Cancel)
                {
                    // Setting Cancel and returning before the base call leaves the base handler
                    // unrun for this attempt.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached on every path except Cancel, including a failed state query.
            base.Comm_Disconnecting(sender, e);
        }

        
        public List<VFP.Forms.Logging.LoggingEntry> LoggingEntries { get; protected set; } = new List<VFP.Forms.Logging.LoggingEntry>();
        // Pairs a display name with a byte event id; there are 24 entries. The ids are unique but
        // not contiguous (3, 4, 8 to 10, 16, 17, 19, 22 to 24 and 27 are absent), so the id must
        // come from the tuple and not from the list index. For example, index 3 holds id 5.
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
            new Tuple<string, byte>("Polled Log Timer", 35),
        };


        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();


        // Page buffers keyed by page number and holding float samples. Their type matches the
        // gammaRealPages and gammaImaginaryPages parameters of the longest GetFastDAQCapture
        // overload.
        protected Dictionary<ushort, List<float>> GammaImaginaryFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();
        protected Dictionary<ushort, List<float>> GammaRealFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // Keys are ushort, like the argument of Get/SetFastDAQTrigger, and run 0 to 5 without
        // gaps.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            {0, "Manual" },
            {1, "RF ON" },
            {2, "RF State 1 Pulsing" },
            {3, "RF State 0 Pulsing" },
            {4, "Frequency Change" },
            {5, "Setpoint Change" }
        };
        // Ids 0 to 4 here happen to equal their list indexes.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            { new Tuple<byte, string>(0, "10 mS") },
            { new Tuple<byte, string>(1, "100 mS") },
            { new Tuple<byte, string>(2, "200 mS") },
            { new Tuple<byte, string>(3, "500 mS") },
            { new Tuple<byte, string>(4, "1000 mS") }
        };
        // Same ids and labels as TimeBases but without id 0, so 10 mS is not offered. Ids no
        // longer equal list indexes: index 0 holds id 1.
        public virtual List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            { new Tuple<byte, string>(1, "100 mS") },
            { new Tuple<byte, string>(2, "200 mS") },
            { new Tuple<byte, string>(3, "500 mS") },
            { new Tuple<byte, string>(4, "1000 mS") }
        };


        // Each mask has exactly one bit set, so several names can apply to one status word. For
        // example, 0x0009 carries the bits of both LOW_12V and INTLK_OPEN.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort, string>(0x0001, "LOW_12V") },
            { new Tuple<ushort, string>(0x0002, "F47_EVENT") },
            { new Tuple<ushort, string>(0x0004, "LOGIC_PWR_SAVE") },
            { new Tuple<ushort, string>(0x0008, "INTLK_OPEN") },
            { new Tuple<ushort, string>(0x0010, "BOOST_SCR_OFF") },
            { new Tuple<ushort, string>(0x0020, "BOOST_OVER_V") },
            { new Tuple<ushort, string>(0x0040, "BOOST_UNDER_V") },
            { new Tuple<ushort, string>(0x0080, "FLUX_HIGH") },
            { new Tuple<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD") },
            { new Tuple<ushort, string>(0x0200, "BOOST_LINK_BAD") },
            { new Tuple<ushort, string>(0x0400, "GEN_DATA_LINK_BAD") },
            { new Tuple<ushort, string>(0x0800, "AC_BAD") },
            { new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT") }
        };
        // Mask 0x0002 has no name in this list, so a word with only that bit set matches none of
        // these entries.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort, string>(0x0001, "LOW_10V") },
            { new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD") },
            { new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED") }
        };
        // Three single-bit masks, 0x0001 to 0x0004; any higher bit in a word has no name here.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort, string>(0x0001, "LOW_10V") },
            { new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH") },
            { new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD") }
        };

        // Single-bit masks again; bits 0x0001 to 0x0004 and 0x0100 have no name, so those bits
        // match no entry.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort, string>(0x0008, "Main Power Save") },
            { new Tuple<ushort, string>(0x0010, "Buck Power Save") },
            { new Tuple<ushort, string>(0x0020, "RF Control Power Save") },
            { new Tuple<ushort, string>(0x0040, "Main Comm Active") },
            { new Tuple<ushort, string>(0x0080, "Buck Comm Active") },
            { new Tuple<ushort, string>(0x0200, "RF Control Comm Active") }
        };


        // Only passes the link and its parameters to the base; feature setup happens in
        // SetupDeviceFeatures.
        public Device_7434699_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }
        
        protected override void SetupDeviceFeatures()
        {
            // Base setup runs first, so anything it establishes is in place before the
            // device-specific calls below run in the order shown.
            base.SetupDeviceFeatures();

            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        protected override void GetBoundValues()
        {
            // The three limit getters all write into this one scratch value, which is not read
            // back here.
            ushort temp = 0;
            GetUserPowerLimit(ref temp);
            GetUserReflectedLimit(ref temp);
            GetMaxExternalFeedbackValue(ref temp);

            uint u32Temp = 0;
            // A bound is replaced only when the read returns NoError and a nonzero value. For
            // example, a zero reply for the minimum keeps 12882000. The same scratch variable
            // serves both reads, and the status check decides whether its contents are used.
            if (GetMinFrequency(ref u32Temp) == (byte)ReturnStatus.NoError && u32Temp != 0)
                MinFrequency = u32Temp;

            if (GetMaxFrequency(ref u32Temp) == (byte)ReturnStatus.NoError && u32Temp != 0)
                MaxFrequency = u32Temp;
        }

        protected override void GetEnabledFeatures()
        {
            // Every flag below is only ever set to true, so this Reset is the only step that can
            // turn a feature off when the PIN changes. PIN must have at least 27 positions for the
            // reads that follow.
            Features.Reset();

            // Position 2 is the tuning algorithm. Any character other than '0' enables Tuning, and
            // '3', '6' or '8' also set the matching algorithm flag. For example, '6' sets Tuning
            // and TuningAlgorithm6, while an unlisted '5' sets Tuning alone.
            if (PIN[2] != '0')
                Features.Tuning = true;
            if (PIN[2] == '3')
                Features.TuningAlgorithm3 = true;
            else if (PIN[2] == '6')
                Features.TuningAlgorithm6 = true;
            else if (PIN[2] == '8')
                Features.TuningAlgorithm8 = true;

            // Position 5 is Expansion I/O Port 1: '2' sets DeviceNet and '9' sets EtherCAT. '6',
            // labeled DeviceNet (Host Control) in PINEntries, sets neither flag here.
            if (PIN[5] == '2')
                Features.DeviceNet = true;
            else if (PIN[5] == '9')
                Features.EtherCAT = true;

            // Position 7 is the front panel; only '1', the LED panel, sets LED, and '3' (passive)
            // does not.
            if (PIN[7] == '1')
                Features.LED = true;

            // Position 14: '1' enables Pulsing only, while '2' passes this non-'0' test and the
            // next check, so it enables both Pulsing and DualPulsing.
            if (PIN[14] != '0')
                Features.Pulsing = true;

            if (PIN[14] == '2')
                Features.DualPulsing = true;

            // Position 15 is CEX; any non-'0' character enables it.
            if (PIN[15] != '0')
                Features.CEX = true;

            // Position 20: only '1' sets HALO.
            if (PIN[20] == '1')
                Features.HALO = true;

            // Fast ignition is decided by probing the device, not from PIN position 24. Only the
            // two errors listed count as unsupported; any other return, including other error
            // codes, enables the feature. The value read into sweepTime is not used.
            ushort sweepTime = 0;
            switch (GetFastIgnitionSweepTime(ref sweepTime))
            {
                case (byte)CommandArg1.ErrorFPGACommunications:
                case (byte)CommandArg1.ErrorInternalSW:
                    break;
                default:
                    Features.FastIgnition = true;
                    break;
            }

            // Same probe rule for statistics, not taken from PIN position 25; sweepTime is reused
            // as scratch for the sample count.
            switch (GetStatisticsPulseFreqDutySampleCount(ref sweepTime))
            {
                case (byte)CommandArg1.ErrorFPGACommunications:
                case (byte)CommandArg1.ErrorInternalSW:
                    break;
                default:
                    Features.Statistics = true;
                    break;
            }

            // Position 19 is arc management; any non-'0' character enables it.
            if (PIN[19] != '0')
                Features.ArcManagement = true;

            // Position 26: only '1' enables FastDAQ.
            if (PIN[26] == '1')
                Features.FastDAQ = true;
        }
    }
}
