/*
 * Defines one AE RF Bus generator model as an AEDevice subclass that implements the main,
 * configuration, technical and other form interfaces, so those forms can read its tables and call
 * its methods. The first region holds fixed lookup tables: PIN option labels, control and
 * regulation mode codes, FPGA fault bit names, module ID to address pairs, and logging time bases
 * and events. It also holds limit and mode properties that raise change events. After connecting,
 * the base class reaches the overrides here to turn PIN characters into feature flags, read
 * boundary values and build the text lines for the info, generator readings and fault panels. A
 * disconnect can be held back when RF is still on.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using VFP.Lib;

namespace VFP.Devices
{
    /// <summary>
    /// This class represents the devices on the network that support AE RF Bus protocol.
    /// It contains all the features of the Object Dictionary (OD) which are enabled by the PIN of the
    /// device (which is retrieved from the device after each successful connection). 
    /// </summary>
    internal partial class Device_7432038_A00 : AEDevice,
        // Main Form 
        IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear, IBasicViewStandard,
        //Configuration Form
        IFrequencyBasic, ITuningParameters, IGammaThreshold, IFrequencyStep, IFrequencyStepGain, ITuningStep, IPulsingModeMinimal, IPulsingParametersMinimal, IPulsingOutputMinimal, IPowerLimits, ISetPointRamping, IWatchdog, INetworkBasic, IPINReadOnly,
        //Technical Form
        IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanelMinusCalibration, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, ILoopOperationSendOnlyRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        // Other Form
        ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IEasyButton
    {
        #region Device Profile

        /// <summary>
        /// There are 31 entries, one per PIN character position in order, each mapping the allowed
        /// characters to a display label. The order lines up with the indexes GetEnabledFeatures
        /// reads: 2 is Tuning Algorithm, 5 Expansion I/O Port 1, 7 Front Panel Option, 14 Pulsing,
        /// 15 CEX, 19 Arc Management and 20 HALO Mode.
        /// </summary>
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>
            {
                { '1', "2500 W"},
                { '2', "3000 W"},
                { '3', "3500 W"},
                { '4', "5000 W"},
                { '5', "8000 W"},
                { '6', "1500 W"},
                { '7', "2000 W"},
                { '8', "6000 W"},
                { '9', "1000 W"}
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>
            {
                { '5', "400 KHz Fixed"},
                { '6', "400 KHz ± 5%"},
                { '8', "Fixed"},
                { '0', "Variable"}
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
            {
                { '0', "No Tuning"},
                { '3', "Tuning Algorithm #3"}
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
            {
                { '1', "1 Port, AEBus"},
                { '2', "2 Ports, AEBus"}
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
            {
                { '0', "None"},
                { '1', "10/100 BaseT Port"}
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
            {
                { '0', "None"},
                { '2', "DeviceNet (Dnet Control)"},
                { '3', "Profibus"},
                { '6', "DeviceNet (Host Control)"},
                { '8', "EtherCAT"}
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
            {
                { '0', "None"}
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>
            {
                { '0', "None"},
                { '1', "LED Front Panel"}
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>
            {
                { '2', "25PIN APEX Std."},
                { '3', "25PIN RFG"},
                { '8', "25PIN NV3"},
                { '9', "25PIN Apex 'G'"}
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>
            {
                { '2', "4X Digital"}
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>
            {
                { '1', "Standard"}
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>
            {
                { '1', "ColdFire MCF5272"}
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
            {
                { '1', "One Inverter"}
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>
            {
                { '0', "None"}
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>
            {
                { '0', "Disabled"},
                { '1', "Enabled"}
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>
            {
                { '0', "Disabled"},
                { '1', "Standard CEX Mode"}
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>
            {
                { '2', "Host Control"},
                { '4', "Analog Control"}
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
            {
                { '6', "Forward"},
                { '7', "Delivered"},
                { '8', "External"},
                { '9', "VA Limit"}
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
            {
                { '0', "Don't Recover"},
                { '1', "Recover After F47 Event"}
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>
            {
                { '0', "None"},
                { '1', "Enabled"}
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>
            {
                { '0', "Non-HALO"},
                { '1', "HALO Serial Mode"}
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>
            {
                { '0', "None"}
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0"} }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0"} }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0"} }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0"} }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0"} }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0"} }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0"} }),
            new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0"} }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None"} })
        };

        /// <summary>
        /// Holds 5000 until a device read replaces it.
        /// </summary>
        ushort maxPower = 5000;
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            // Zero and unchanged values are ignored, so no event is raised for them. For example,
            // with 5000 stored, setting 0 keeps 5000 silently, while setting 3000 stores it and
            // raises MaxPowerLimitChanged.
            protected set
            {
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        ushort reflectedPowerLimit;
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                // Unlike MaxPower, zero is accepted here; the event fires only when the value
                // actually changes.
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
            protected set
            {
                // Same change-only rule as ReflectedPowerLimit, zero included.
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        /// <summary>
        /// Together with MinFrequency the default range is 380000 to 420000, which is 400000 plus
        /// or minus 20000, i.e. plus or minus 5%.
        /// </summary>
        public virtual uint MaxFrequency { get; set; } = 420000; //KHz
        public uint MinFrequency { get; set; } = 380000; //KHz

        /// <summary>
        /// Both description tables start empty here and are keyed by the ushort fault or warning
        /// code.
        /// </summary>
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        /// <summary>
        /// The codes 0x02 and 0x04 use the same digits as the PIN Default Control Mode options '2'
        /// and '4'.
        /// </summary>
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>
        {
            { 0x02, "Host"},
            { 0x04, "User"}
        };

        /// <summary>
        /// Codes 0x06 to 0x09 match the digits of the PIN Default Regulation Mode options; 0x05 has
        /// no matching PIN option.
        /// </summary>
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            { 0x05, "ERV Voltage"},
            { 0x06, "Forward"},
            { 0x07, "Delivered"},
            { 0x08, "External"},
            { 0x09, "VA Limit"}
        };

        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>
        {
            { 0x0000, "Fixed"},
            { 0x0001, "Variable"},
            { 0x0002, "Scan"}
        };

        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>
        {
            { 0x0000, "Disabled"},
            { 0x0001, "Standard"},
            { 0x0002, "Wide"},
            { 0x0003, "Narrow"}
        };

        /// <summary>
        /// Each code is a distinct single bit, covering bits 0 through 12 with no gaps, so all
        /// thirteen can be combined in one ushort without overlap.
        /// </summary>
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            Tuple.Create<ushort, string>(0x0001, "LOW_12V"),
            Tuple.Create<ushort, string>(0x0002, "F47_EVENT"),
            Tuple.Create<ushort, string>(0x0004, "LOGIC_PWR_SAVE"),
            Tuple.Create<ushort, string>(0x0008, "INTLK_OPEN"),
            Tuple.Create<ushort, string>(0x0010, "BOOST_SCR_OFF"),
            Tuple.Create<ushort, string>(0x0020, "BOOST_OVER_V"),
            Tuple.Create<ushort, string>(0x0040, "BOOST_UNDER_V"),
            Tuple.Create<ushort, string>(0x0080, "FLUX_HIGH"),
            Tuple.Create<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD"),
            Tuple.Create<ushort, string>(0x0200, "BOOST_LINK_BAD"),
            Tuple.Create<ushort, string>(0x0400, "GEN_DATA_LINK_BAD"),
            Tuple.Create<ushort, string>(0x0800, "AC_BAD"),
            Tuple.Create<ushort, string>(0x1000, "TRP_SCR_INIT")
        };

        /// <summary>
        /// Only bits 0, 2 and 3 are named; 0x0002 has no entry.
        /// </summary>
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            Tuple.Create<ushort, string>(0x0001, "LOW_10V"),
            Tuple.Create<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            Tuple.Create<ushort, string>(0x0008, "SDOWN_LATCHED")
        };

        /// <summary>
        /// The flags start at bit 3 (0x0008), and 0x0100 is skipped between 0x0080 and 0x0200.
        /// </summary>
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            Tuple.Create<ushort, string>(0x0008, "Main Power Save"),
            Tuple.Create<ushort, string>(0x0010, "Buck Power Save"),
            Tuple.Create<ushort, string>(0x0020, "RF Control Power Save"),
            Tuple.Create<ushort, string>(0x0040, "Main Comm Active"),
            Tuple.Create<ushort, string>(0x0080, "Buck Comm Active"),
            Tuple.Create<ushort, string>(0x0200, "RF Control Comm Active")
        };

        /// <summary>
        /// Bits 0 to 2; two of these names also appear in the buck list under the same codes.
        /// </summary>
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            Tuple.Create<ushort, string>(0x0001, "LOW_10V"),
            Tuple.Create<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            Tuple.Create<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };

        /// <summary>
        /// Starts empty here.
        /// </summary>
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        /// <summary>
        /// Each of the eight module IDs maps to a different address, so no two modules share one.
        /// </summary>
        protected Dictionary<byte, byte> ModuleIDToI2CAddr { get; set; } = new Dictionary<byte, byte>
        {
            {0x14, 0x05}, //MOD ID 20 - 25PIN APEX STANDARD	                        -> I2C 5
            {0x22, 0x06},//MOD ID 34 - 50PIN APEX STANDARD MOTHERBOARD PCB	         -> I2C 6
            {0x28, 0x07}, //MOD ID 40 - 50PIN APEX DELUXE MOTHERBOARD PCB 	        -> I2C 7
            {0x43, 0x01}, //MOD ID 67 - DC INVERTER CD7411811	                    -> I2C 1
            {0x5A, 0x04}, //MOD ID 90 - DUAL DC SECTION MOTHERBOARD PCB CD7400028 	-> I2C 4    
            {0x64, 0x10}, //MOD ID 100 - CPU MODULE	                            ->  I2C 16  
            {0x6E, 0x11}, //MOD ID 110 - DC VOLTAGE SENSING CD7435744	            ->  I2C 17
            {0x8C, 0x14} //MOD ID 140 - LEVINSON MOTHERBOARD	                        ->  I2C 20
        };

        /// <summary>
        /// The input and output latch tables start empty here, unlike LEDLatchEntries below.
        /// </summary>
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        /// <summary>
        /// Eight names on keys 0 through 7 with no gaps.
        /// </summary>
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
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

        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>
        {
            Tuple.Create<ushort, string>(0x0000, "Ambient"),
            Tuple.Create<ushort, string>(0x0001, "Heated")
        };

        /// <summary>
        /// LoggingEntries, SmithChartPlots and MonitorVariables start empty; SetupDeviceFeatures
        /// runs the setup steps named after them. SmithChartPlots is virtual, so a subclass may
        /// replace it.
        /// </summary>
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry> { };

        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot> { };
        
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable> { };

        /// <summary>
        /// Byte codes 0x00 to 0x04, contiguous, exposed to forms through IInternalLogging.
        /// </summary>
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>
        {
            Tuple.Create<byte, string>(0x00, "10 mS"),
            Tuple.Create<byte, string>(0x01, "100 mS"),
            Tuple.Create<byte, string>(0x02, "200 mS"),
            Tuple.Create<byte, string>(0x03, "500 mS"),
            Tuple.Create<byte, string>(0x04, "1000 mS")
        };

        /// <summary>
        /// The tuple order is name first, then code, the reverse of TimeBases. The 19 codes ascend
        /// but leave gaps; for example, 0x02 to 0x04 are not listed.
        /// </summary>
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>
        {
            Tuple.Create<string, byte>("Tuning Status", 0x00),
            Tuple.Create<string, byte>("Setpoint Ramping", 0x01),
            Tuple.Create<string, byte>("RF Output On", 0x05),
            Tuple.Create<string, byte>("RF Output Requested", 0x06),
            Tuple.Create<string, byte>("Setpoint Tolerance", 0x07),
            Tuple.Create<string, byte>("Coldplate Overtemp", 0x0B),
            Tuple.Create<string, byte>("Interlock", 0x0F),
            Tuple.Create<string, byte>("High AC Line", 0x12),
            Tuple.Create<string, byte>("Low AC Line", 0x14),
            Tuple.Create<string, byte>("Protection Limit", 0x15),
            Tuple.Create<string, byte>("Inverter Not Ready", 0x19),
            Tuple.Create<string, byte>("CEX Enabled", 0x1C),
            Tuple.Create<string, byte>("Fault Present", 0x1D),
            Tuple.Create<string, byte>("Warning Present", 0x1E),
            Tuple.Create<string, byte>("CEX Lock", 0x1F),
            Tuple.Create<string, byte>("AC On", 0x20),
            Tuple.Create<string, byte>("Error", 0x21),
            Tuple.Create<string, byte>("Process Status", 0x22),
            Tuple.Create<string, byte>("Polled Log Timer", 0x23)
        };

        #endregion

        #region Event Handlers

        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        
        /// <summary>
        /// Each raiser checks for subscribers first and then calls them synchronously, on the
        /// thread that ran the setter, with EventArgs.Empty.
        /// </summary>
        protected virtual void OnMaxPowerLimitChanged() { if (MaxPowerLimitChanged != null) MaxPowerLimitChanged(this, EventArgs.Empty); }
        protected virtual void OnReflectedPowerLimitChanged() { if (ReflectedPowerLimitChanged != null) ReflectedPowerLimitChanged(this, EventArgs.Empty); }
        protected virtual void OnMaxExternalLimitChanged() { if (MaxExternalLimitChanged != null) MaxExternalLimitChanged(this, EventArgs.Empty); }
        
        ushort pulseArcMode;
        /// <summary>
        /// The three pulse mode properties store raw ushort codes and raise their own event only
        /// when the stored value changes; all are virtual, so subclasses can override them.
        /// </summary>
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

        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        
        protected virtual void OnPulseArcModeChanged() { if (PulseArcModeChanged != null) PulseArcModeChanged(this, EventArgs.Empty); }
        protected virtual void OnPulseMasterSlaveModeChanged() { if (PulseMasterSlaveModeChanged != null) PulseMasterSlaveModeChanged(this, EventArgs.Empty); }
        protected virtual void OnPulseMemoryModeChanged() { if (PulseMemoryModeChanged != null) PulseMemoryModeChanged(this, EventArgs.Empty); }

        byte regulationMode;
        /// <summary>
        /// Change-only like the pulse modes; setting the same byte again raises nothing.
        /// </summary>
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

        public event EventHandler RegulationModeChanged;
        protected virtual void OnRegulationModeChanged() { if (RegulationModeChanged != null) RegulationModeChanged(this, EventArgs.Empty); }

        #endregion

        /// <summary>
        /// Field initializers above run before this base constructor call, so every table is
        /// already filled when AEDevice's constructor runs.
        /// </summary>
        public Device_7432038_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        protected override void SetupDeviceFeatures()
        {
            // The base setup runs first, then this class's four setup steps in a fixed order.
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }

        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            bool powerReadback = false;
            // A nonzero return means the read failed; in that case, and when RF reads as off, the
            // disconnect goes ahead without a prompt.
            if (GetOutputIsOn(ref powerReadback) == 0 && powerReadback == true)
            {
                DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);

                // Yes turns RF off and then continues the disconnect; the result of Off() is not
                // checked. No skips Off() and disconnects with RF left as it is.
                if (result == DialogResult.Yes)
                    Off();
                else if (result == DialogResult.Cancel)
                {
                    // Returning before the base call means the base disconnect handler never runs
                    // for this attempt.
                    e.Cancel = true;
                    return;
                }
            }
            base.Comm_Disconnecting(sender, e);
        }

        #region Init

        // Subclass to override this method to perform multiple get boundary calls
        protected override void GetBoundValues()
        {
            // One scratch variable is reused for all three reads, and its value is never used
            // afterward.
            ushort temp = 0;                 
            GetUserPowerLimit(ref temp);
            GetUserReflectedLimit(ref temp);
            GetMaxExternalFeedbackValue(ref temp);
        }

        // Subclass to override this method to perform multiple get features calls
        protected override void GetEnabledFeatures()
        {
            // Each check below can only set a flag to true, so without this reset, flags from a
            // previously connected PIN would survive a reconnect.
            Features.Reset();

            // This requires PIN to have at least 21 characters, since index 20 is read. With '3',
            // only Tuning is set; with '1', both flags are set; with '0', neither.
            if (PIN[2] != '0') // Tuning
                Features.Tuning = true;
            if (PIN[2] == '1') // Tuning Algorithm #1
                Features.TuningAlgorithm1 = true;
            // Only '2' sets DeviceNet; '6', which the PIN table labels DeviceNet (Host Control),
            // leaves it false.
            if (PIN[5] == '2') // DeviceNet
                Features.DeviceNet = true;
            if (PIN[7] == '1') // LED Panel
                Features.LED = true;
            // Any character other than '0' enables Pulsing, CEX and Arc Management, even one
            // missing from PINEntries.
            if (PIN[14] != '0') // Pulsing
                Features.Pulsing = true;
            if (PIN[15] != '0') // CEX
                Features.CEX = true;
            if (PIN[19] != '0') // Arc Management
                Features.ArcManagement = true;
            // Only '1' sets HALO.
            if (PIN[20] == '1') // HALO
                Features.HALO = true;
        }

        public override List<string> GetDeviceInfoStrings()
        {
            // A line is added only when its getter returns 0, so a failed read drops that line
            // with no marker.
            List<string> deviceInfo = new List<string> ();

            string tempString = "";
            string secondTempString = "";

            if (GetPowerSupplyType(ref tempString) == 0)
                deviceInfo.Add("Unit Type                       = " + tempString);

            if (GetPartNumber(ref tempString) == 0)
                deviceInfo.Add("Unit Part Number                = " + tempString);

            int tempInt = 0;
            if (GetSerialNumber(ref tempInt) == 0)
                deviceInfo.Add(string.Format("Serial Number                   = {0}", tempInt));

            if (GetPowerSupplySize(ref tempString) == 0)
                deviceInfo.Add("Unit Size                       = " + tempString);

            if (GetPowerSupplyName(ref tempString) == 0)
                deviceInfo.Add("Unit DNS Name                   = " + tempString);

            // Because && short-circuits, the revision is not read when the firmware number read
            // fails. The two strings are joined with no separator, e.g. "ABC" and "X" give "ABCX".
            if (GetMainAppFirmwareNumber(ref tempString) == 0 && GetMainAppRevisionNumber(ref secondTempString) == 0)
                deviceInfo.Add("Main Application PN             = " + tempString + secondTempString);

            if (GetPINNumber(ref tempString) == 0)
                deviceInfo.Add("PIN     = " + tempString);

            if (GetMotherboardFPGAFirmwareRevisionNumber(ref tempString) == 0)
                deviceInfo.Add("Motherboard FPGA FW Rev         = " + tempString);

            if (GetColdFireBootloaderFirmwareNumber(ref tempString) == 0 && GetColdfireBootloaderRevisionNumber(ref secondTempString) == 0)
                deviceInfo.Add("Coldfire Bootloader PN          = " + tempString + secondTempString);

            return deviceInfo;
        }

        /// <summary>
        /// Only the coldplate temperature is reported outside ALTEVEL mode, and everything after it
        /// is skipped.
        /// </summary>
        public override List<string> GetGeneratorReadingsStrings()
        {
            List<string> generatorReadings = new List<string>();

            // Starts empty so that, when the ADC read fails, the length check cannot pass on stale
            // data.
            byte[] byteData = new byte[0];

            short tempShort = 0;
            // The reading is in tenths of a degree: 253 becomes 25.3 °C.
            if (GetColdplateTemperature(ref tempShort) == 0)
            {
                float colPlateTemp = tempShort / 10f;
                generatorReadings.Add(string.Format("Coldplate Temp                  = {0:0.0} °C", colPlateTemp));
            }

            // In any mode other than VFPMode.AE, the method returns here with at most the
            // coldplate line.
            if(AppStatus.VFP_MODE != VFPMode.AE)
                return generatorReadings;

            ushort tempUShort = 0;
            if (GetPowerDissipation(ref tempUShort) == 0)
            {
                // The value is an integer formatted with two decimals, so 125 prints as "125.00
                // W".
                generatorReadings.Add(string.Format("Power Dissipation               = {0:0.00}  W", tempUShort));
            }

            ushort AC_Line_1 = 0, AC_Line_2 = 0, AC_Line_3 = 0;
            // At least 8 bytes are required, though only offsets 0-1 and 4-5 are read.
            // BitConverter uses the machine's byte order.
            if (GetSPIDCSectionADC1Data(ref byteData) == 0 && byteData.Length >= 8)
            {
                // The value is raw / 4095 * 201.4; for example, a raw 2048 gives about 100.72 V,
                // and 4095 gives 201.4 V.
                double DCVoltage = (BitConverter.ToInt16(byteData, 0) / 4095f) * 201.4;
                generatorReadings.Add(string.Format("DC Voltage                      = {0:0.00}  V", DCVoltage));
                // The value is raw / 4095 * 40.8; for example, a raw 1000 gives about 9.96 A.
                double DCCurrent = (BitConverter.ToInt16(byteData, 4) / 4095f) * 40.8;
                generatorReadings.Add(string.Format("DC Current                      = {0:0.00}  A", DCCurrent));
            }

            // All three phase lines are added together or none; like power dissipation, the
            // integer values print with ".00".
            if (GetACLineVoltages(ref AC_Line_1, ref AC_Line_2, ref AC_Line_3) == 0)
            {
                generatorReadings.Add(string.Format("AC Line Ø1                      = {0:0.00}  V", AC_Line_1));
                generatorReadings.Add(string.Format("AC Line Ø2                      = {0:0.00}  V", AC_Line_2));
                generatorReadings.Add(string.Format("AC Line Ø3                      = {0:0.00}  V", AC_Line_3));
            }

            // tempShort is reused from the coldplate read and overwritten by each call. Items 2
            // and 3 are both in tenths, so 412 shows as 41.20 C.
            if(GetItemTemperature(2, ref tempShort) == 0)
            {
                float temperature = tempShort / 10f;
                generatorReadings.Add(string.Format("DC Coldplate Temp               = {0:0.00}  C", temperature));
            }
            if (GetItemTemperature(3, ref tempShort) == 0)
            {
                float temperature = tempShort / 10f;
                generatorReadings.Add(string.Format("RF Coldplate Temp               = {0:0.00}  C", temperature));
            }

            return generatorReadings;
        }

        public override List<string> GetFaultWarningStrings()
        {
            List<string> tempList = new List<string>();

            List<ushort> faultCodes = new List<ushort>();
            List<ushort> warningCodes = new List<ushort>();

            // Each section has three outcomes: a failed read prints FAILED READ, an empty list
            // prints a "No ... Detected" line, and otherwise a header is followed by one line per
            // code.
            if (GetFaultCodeList(ref faultCodes) != 0)
            {
                tempList.Add("Faults: FAILED READ");
            }
            else if (faultCodes.Count == 0)
            {
                tempList.Add("No faults Detected");
            }
            else
            { 
                tempList.Add("Faults: ");
                foreach (ushort faultCode in faultCodes)
                { 
                    string faultDescription = "";
                    // The return value is ignored, so the line is written with whatever the
                    // description holds after the call; it starts as "" for each code.
                    GetFaultDescription(faultCode, ref faultDescription);
                    // The code prints in decimal, e.g. 37 gives "(37) " followed by the
                    // description.
                    tempList.Add(string.Format("({0}) {1}", faultCode, faultDescription));
                }
            }

            // An empty string becomes a blank line between the fault and warning sections.
            tempList.Add(""); // Take a space

            if (GetWarningCodeList(ref warningCodes) != 0)
            {
                tempList.Add("Warnings: FAILED READ");
            }
            else if (warningCodes.Count == 0)
            {
                tempList.Add("No warnings Detected");
            }
            else
            { 
                tempList.Add("Warnings: ");
                foreach (ushort warningCode in warningCodes)
                { 
                    string warningDescription = "";
                    GetWarningDescription(warningCode, ref warningDescription);
                    tempList.Add(string.Format("({0}) {1}", warningCode, warningDescription));
                }
            }

            return tempList;
        }

        #endregion
    }
}
