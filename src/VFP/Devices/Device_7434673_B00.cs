/*
 * Models one generator type for the tool's forms. It holds power limits and pulse and regulation
 * modes in private fields behind protected setters, and each setter raises a matching event only
 * when the stored value changes. Fixed tables give PIN option codes, FPGA fault and interrupt bit
 * masks, mode labels, latch bits, thermistors, time bases and logging event ids. Feature flags are
 * set from single PIN characters by position. Three methods turn device reads into aligned text
 * lines, and a read counts as successful only when its Get call returns 0, so any line whose read
 * fails is left out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical.CEX;

namespace VFP.Devices
{
    partial class Device_7434673_B00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, 
        VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParameters, VFP.Forms.Configuration.Frequency.IGammaThreshold, 
        VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, 
        VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRamping, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, 
        VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing, VFP.Forms.Configuration.Pulsing.ISlaveMaxOnTime, 
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, 
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSection12CHADCControl, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IMeasurementOnboardADC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.TuningLog.ITuningLog
    {
        // Default ceiling until the setter stores another value; since the setter refuses 0 and
        // the start value is 3000, MaxPower is never 0.
        private UInt16 maxPower = 3000;
        public virtual UInt16 MaxPower
        {
            get { return maxPower; }
            // Two guards apply: an equal value raises no event, and 0 is dropped silently. Setting
            // 0 keeps 3000 and fires nothing; setting 2500 stores it and fires
            // MaxPowerLimitChanged once.
            protected set {
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        // Starts at 0 until set; unlike MaxPower, zero is an accepted value here.
        private UInt16 reflectedPowerLimit;
        public UInt16 ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            // Only a real change stores and notifies, so writing the same value twice raises
            // ReflectedPowerLimitChanged once.
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        private UInt16 maxExternalLimit; 
        public UInt16 MaxExternalLimit
        {
            get { return maxExternalLimit; }
            // Same change-only rule as the other limits; zero is accepted.
            protected set
            {
                if (maxExternalLimit != value) { 
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        // The default span of 57,000,000 to 63,000,000 is 60,000,000 ± 5%, matching the "60 MHz ±
        // 5%" PIN option. Unlike the limits above, these are plain auto-properties with public
        // setters and no change event.
        public virtual UInt32 MaxFrequency { get; set; } = 63000000;
        public UInt32 MinFrequency { get; set; } = 57000000;

        private UInt16 pulseArcMode;
        // Virtual, so a derived class may replace the getter or setter. The base setter notifies
        // only on change.
        public virtual UInt16 PulseArcMode
        {
            get { return pulseArcMode; }
            protected set
            {
                if (pulseArcMode != value) {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }

        private UInt16 pulseMasterSlaveMode;
        // Stored as a raw code; only a changed value raises PulseMasterSlaveModeChanged.
        public virtual UInt16 PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set
            {
                if (pulseMasterSlaveMode != value) {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }

        private UInt16 pulseMemoryMode;
        // Stored as a raw code; only a changed value raises PulseMemoryModeChanged.
        public virtual UInt16 PulseMemoryMode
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

        private byte regulationMode;
        // Holds a regulation code; the codes labelled in RegulationModes are 0x06 to 0x09. Only a
        // change raises RegulationModeChanged.
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            protected set
            {
                if(regulationMode != value) {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // Each event is raised after its field has been updated, so a handler that reads the
        // property sees the new value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // The null check skips raising when nothing has subscribed. Handlers run synchronously
        // inside the property setter, so a handler that throws makes the setter throw after the
        // field has already changed.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
                MaxPowerLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
                MaxExternalLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
                PulseArcModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
                PulseMemoryModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
                RegulationModeChanged(this, EventArgs.Empty);
        }

        // Asks before disconnecting only when the output state reads back successfully and is on.
        // If that read fails, disconnect goes ahead with no prompt. Yes calls Off() and continues,
        // without checking its result. No disconnects with output left on. Cancel sets e.Cancel
        // and returns before the base handler.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool isOn = false;
            if (GetOutputIsOn(ref isOn) == 0 && isOn)
            {
                DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (result == DialogResult.Yes)
                {
                    Off();
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The base handler must stay last so that the Cancel path can skip it entirely.
            base.Comm_Disconnecting(sender, e);
        }

        // Each entry stands for one PIN character position, in list order, so the order must not
        // change: GetEnabledFeatures reads position 2 (Tuning Algorithm), 5 (Expansion I/O Port
        // 1), 7 (Front Panel), 14 (Pulsing), 15 (CEX), 19 (Arc Management) and 20 (HALO Mode). The
        // boolean is true only for the first six Reserved entries.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>() {
                { '1', "2500 W" }, { '2', "3000 W" }, { '3', "3500 W" }, { '4', "5000 W" }, { '5', "8000 W" }, { '6', "1500 W" },
                { '7', "2000 W" }, { '8', "6000 W" }, { '9', "1000 W" }, { 'A', "7000 W" }, { 'Z', "EEPROM Selectable" } }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>() {
                { '1', "60 MHz MHz ± 5%" }, { '7', "60 MHz Fixed" }, { '8', "Fixed" }, { '9', "Variable" } }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>() {
                { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" } }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>() {
                { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>() {
                { '0', "None" }, { '1', "10/100 BaseT Port" } }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>() {
                { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '8', "EtherCAT" } }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>() {
                { '0', "None" } }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>() {
                { '0', "None" }, { '1', "LED Front Panel" }, { '3', "Passive Front Panel" } }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>() {
                { '0', "None" }, { '5', "25PIN 35162 Compatible" }, { '8', "15PIN DeviceNet" } }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>() {
                { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>() {
                { '1', "Standard" } }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>() {
                { '2', "ColdFire MCF5474" } }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>() {
                { '1', "One Inverter" } }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>() {
                { '0', "None" } }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>() {
                { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("CEX", false, new Dictionary<char, string>() {
                { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>() {
                { '2', "Host Control" }, { '4', "Analog Control" } }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>() {
                { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>() {
                { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>() {
                { '0', "None" }, { '1', "Enabled" } }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>() {
                { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>() {
                { '0', "None" } }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>() {
                { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Pin Diode" } }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>() {
                { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "None" } })
        };

        // Code-to-text lookups that start empty here.
        protected Dictionary<UInt16, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<UInt16, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<Byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<Byte, String>();

        // ControlModes starts empty. The RegulationModes keys 0x06 to 0x09 match the characters
        // '6' to '9' of the Default Regulation Mode PIN entry.
        public Dictionary<Byte, String> ControlModes { get; protected set; } = new Dictionary<Byte, String>();
        public Dictionary<byte, String> RegulationModes { get; protected set; } = new Dictionary<byte, string>() {
                { 0x06, "Forward" },
                { 0x07, "Delivered" },
                { 0x08, "External" },
                { 0x09, "VA Limit" }
            };

        // Ignition mode code to label.
        public System.Collections.Generic.Map<UInt16, String> IgnitionModes { get; protected set; } = new System.Collections.Generic.Map<ushort, string>() {
                { 0x00, "Fixed" },
                { 0x01, "Variable" },
                { 0x02, "Scan" }
            };

        // Code to label for the stability search setting, with codes 0 to 3.
        public System.Collections.Generic.Map<UInt16, String> AutoStabilitySearchModes { get; protected set; } = new System.Collections.Generic.Map<ushort, string>() {
                { 0x00, "Disabled" },
                { 0x01, "Standard" },
                { 0x02, "Wide" },
                { 0x03, "Narrow" }
            };

        // Each mask has a single bit set, so a status word can carry several faults at once. For
        // example, 0x0009 holds both LOW_12V (0x0001) and INTLK_OPEN (0x0008).
        protected List<Tuple<UInt16, String>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
                new Tuple<UInt16, String>(0x0001, "LOW_12V"),
                new Tuple<UInt16, String>(0x0002, "F47_EVENT"),
                new Tuple<UInt16, String>(0x0004, "LOGIC_PWR_SAVE"),
                new Tuple<UInt16, String>(0x0008, "INTLK_OPEN"),
                new Tuple<UInt16, String>(0x0010, "BOOST_SCR_OFF"),
                new Tuple<UInt16, String>(0x0020, "BOOST_OVER_V"),
                new Tuple<UInt16, String>(0x0040, "BOOST_UNDER_V"),
                new Tuple<UInt16, String>(0x0080, "FLUX_HIGH"),
                new Tuple<UInt16, String>(0x0100, "DAC_CTRL_LINK_BAD"),
                new Tuple<UInt16, String>(0x0200, "BOOST_LINK_BAD"),
                new Tuple<UInt16, String>(0x0400, "GEN_DATA_LINK_BAD"),
                new Tuple<UInt16, String>(0x0800, "AC_BAD"),
                new Tuple<UInt16, String>(0x1000, "TRP_SCR_INIT")
            };

        // Single-bit masks, like the main table; bit 0x0002 has no name here.
        protected List<Tuple<UInt16, String>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
                new Tuple<UInt16, String>(0x0001, "LOW_10V"),
                new Tuple<UInt16, String>(0x0004, "GENERAL_DATA_LINK_BAD"),
                new Tuple<UInt16, String>(0x0008, "SDOWN_LATCHED")
            };

        // Single-bit masks for six interrupt source flags; 0x0100 and the bits below 0x0008 are
        // not listed.
        protected List<Tuple<UInt16, String>> initialInterruptSourceFlags { get; set; } = new List<Tuple< ushort, string>>()
            {
                new Tuple<UInt16, String>(0x0008, "Main Power Save"),
                new Tuple<UInt16, String>(0x0010, "Buck Power Save"),
                new Tuple<UInt16, String>(0x0020, "RF Control Power Save"),
                new Tuple<UInt16, String>(0x0040, "Main Comm Active"),
                new Tuple<UInt16, String>(0x0080, "Buck Comm Active"),
                new Tuple<UInt16, String>(0x0200, "RF Control Comm Active")
            };

        // Three single-bit masks, 0x0001 to 0x0004.
        protected List<Tuple<UInt16, String>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
                new Tuple<UInt16, String>(0x0001, "LOW_10V"),
                new Tuple<UInt16, String>(0x0002, "SNUBBER_V_HIGH"),
                new Tuple<UInt16, String>(0x0004, "GENERAL_DATA_LINK_BAD")
            };

        // Address-to-name map; starts empty here.
        public System.Collections.Generic.Map<uint, string> LogicRegisters { get; protected set; } = new System.Collections.Generic.Map<uint, string>();

        // The input and output latch maps start empty. The LED latch map is keyed by bit number, 0
        // to 7.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>() {
                { 0, "Fault" },
                { 1, "Overtemp" },
                { 2, "Power Limit" },
                { 3, "Interlock" },
                { 4, "RF On Status" },
                { 5, "AC On" },
                { 6, "Interlock Auto" },
                { 7, "RF ON Auto" }
            };

        // Thermistor index (0 to 3) paired with its location label.
        public List<Tuple<UInt16, String>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>> {
                new Tuple<UInt16, String>(0, "Water In"),
                new Tuple<UInt16, String>(1, "Water Out"),
                new Tuple<UInt16, String>(2, "Ambient"),
                new Tuple<UInt16, String>(3, "RF Coupler")
            };

        // Lists that start empty here and get their entries at run time.
        public List<VFP.Forms.Logging.LoggingEntry> LoggingEntries { get; protected set; } = new List<Forms.Logging.LoggingEntry>();

        public virtual List<VFP.Forms.SmithChart.SmithChartPlot> SmithChartPlots { get; protected set; } = new List<Forms.SmithChart.SmithChartPlot>();

        public List<VFP.Forms.Monitor.MonitorVariable> MonitorVariables { get; protected set; } = new List<Forms.Monitor.MonitorVariable>();

        // The selector index 0 to 4 is paired with its label; the index is not the period itself.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } =  new List<Tuple<byte, string>>()
                {
                    new Tuple<byte, string>(0, "10 mS"),
                    new Tuple<byte, string>(1, "100 mS"),
                    new Tuple<byte, string>(2, "200 mS"),
                    new Tuple<byte, string>(3, "500 mS"),
                    new Tuple<byte, string>(4, "1000 mS")
                };

        // Pairs a label with its event id. The ids are not contiguous (3, 4, 8 to 10 and others
        // are skipped), so look an entry up by id, not by its position in the list.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
                {
                    new Tuple<string, byte>( "Tuning Status", 0 ),
                    new Tuple<string, byte>( "Setpoint Ramping", 1),
                    new Tuple<string, byte>( "Recipe Active", 2 ),
                    new Tuple<string, byte>( "RF Output On", 5 ),
                    new Tuple<string, byte>( "RF Output Requested", 6 ),
                    new Tuple<string, byte>( "Setpoint Tolerance", 7),
                    new Tuple<string, byte>( "Coldplate Overtemp", 11 ),
                    new Tuple<string, byte>( "Frequency Mode", 12 ),
                    new Tuple<string, byte>( "Pulsing Enabled", 13 ),
                    new Tuple<string, byte>( "Arc Enabled", 14 ),
                    new Tuple<string, byte>( "Interlock", 15 ),
                    new Tuple<string, byte>( "High AC Line", 18 ),
                    new Tuple<string, byte>( "Low AC Line", 20 ),
                    new Tuple<string, byte>( "Protection Limit", 21 ),
                    new Tuple<string, byte>( "Inverter Not Ready", 25 ),
                    new Tuple<string, byte>( "Fieldbus Error", 26 ),
                    new Tuple<string, byte>( "CEX Enabled", 28),
                    new Tuple<string, byte>( "Fault Present", 29 ),
                    new Tuple<string, byte>( "Warning Present", 30 ),
                    new Tuple<string, byte>( "CEX Lock", 31 ),
                    new Tuple<string, byte>( "AC On", 32 ),
                    new Tuple<string, byte>( "Error", 33),
                    new Tuple<string, byte>( "Process Status", 34 ),
                    new Tuple<string, byte>( "Polled Log Timer" , 35 ),
                };

        // Only forwards to the base constructor. C# runs the field initialisers above before the
        // base constructor, so every table already exists while base constructor code runs.
        public Device_7434673_B00(AECommLibrary.AEBusComm _comm, VFP.Communication.CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        // Runs the base setup first, then the four device-specific setups in this fixed order.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }
        // One local is reused for all three reads. Their return codes and the value read back are
        // both discarded here.
        protected override void GetBoundValues()
        {
            UInt16 value = 0;
            GetUserPowerLimit(ref value);
            GetUserReflectedLimit(ref value);
            GetMaxExternalFeedbackValue(ref value);
        }
        protected override void GetEnabledFeatures()
        {
            // Resetting first means flags set by an earlier call with a different PIN do not carry
            // over.
            Features.Reset();

            // Any character except '0' turns on tuning, e.g. '3' ("Tuning Algorithm #3").
            if (PIN[2] != '0')
            {
                Features.Tuning = true;
            }

            // Only '2' sets DeviceNet; '6' (DeviceNet, host control), '3' and '8' leave it off.
            switch (PIN[5])
            {
                case '2':
                    Features.DeviceNet = true;
                    break;
            }

            // Only '1' (LED front panel) sets LED; '3' (passive panel) does not.
            switch (PIN[7])
            {
                case '1':
                    Features.LED = true;
                    break;
            }
            // Any character other than '0', including one not listed in the PIN table, turns
            // pulsing on. The same rule applies to CEX and arc management below.
            switch (PIN[14])
            {
                case '0':
                    break;
                default:
                    Features.Pulsing = true;
                    break;
            }
            switch (PIN[15])
            {
                case '0':
                    break;
                default:
                    Features.CEX = true;
                    break;
            }
            switch (PIN[19])
            {
                case '0':
                    break;
                default:
                    Features.ArcManagement = true;
                    break;
            }
            // Only '1' ("HALO Serial Mode") sets HALO.
            switch(PIN[20])
            {
                case '1':
                    Features.HALO = true;
                    break;
            }
        }

        // Builds labelled lines padded so the '=' signs line up. The strings s and t are reused
        // for every read. A failed read leaves its line out. A paired read needs both calls to
        // return 0; && skips the second call when the first fails, and the two parts are joined
        // with no separator.
        public override List<string> GetDeviceInfoStrings()
        {
            var text = new List<string>();
            string s = "";
            var t = "";

            if(GetPowerSupplyType(ref s) == 0)
            {
                text.Add("Unit Type                       = " + s);
            }
            if(GetPartNumber(ref s) == 0)
            {
                text.Add("Unit Part Number                = " + s);
            }
            // The serial number is read as an integer and formatted, not read as a string.
            Int32 serialNumber = 0;
            if(GetSerialNumber(ref serialNumber) == 0)
            {
                text.Add(string.Format("Serial Number                   = {0}", serialNumber));
            }
            if(GetPowerSupplySize(ref s) == 0)
            {
                text.Add("Unit Size                       = " + s);
            }
            if(GetPowerSupplyName(ref s) == 0)
            {
                text.Add("Unit DNS Name                   = " + s);
            }
            if(GetMainAppFirmwareNumber(ref s) == 0 && GetMainAppRevisionNumber(ref t) == 0)
            {
                text.Add("Main Application PN             = " + s + t);
            }
            if(GetPINNumber(ref s) == 0)
            {
                // This label is not padded like the others, so its '=' does not line up.
                text.Add("PIN     = " + s);
            }
            if(GetMotherboardFPGAFirmwareRevisionNumber(ref s) == 0)
            {
                text.Add("Motherboard FPGA FW Rev         = " + s);
            }
            if(GetColdFireBootloaderFirmwareNumber(ref s) == 0 && GetColdfireBootloaderRevisionNumber(ref t) == 0)
            {
                text.Add("Coldfire Bootloader PN          = " + s + t);
            }
            if(GetColdfireFPGARevisionNumber(ref s) == 0)
            {
                text.Add("Coldfire FPGA FW Rev            = " + s);
            }
            if(GetDCControlMainFPGAPartNumber(ref s) == 0 && GetDCControlMainFPGARevisionNumber(ref t) == 0)
            {
                text.Add("DC Control Main FPGA FW PN      = " + s + t);
            }
            if(GetDCControlBoostFPGAPartNumber(ref s) == 0 && GetDCControlBoostFPGARevisionNumber(ref t) == 0)
            {
                text.Add("DC Control Boost FPGA PN        = " + s + t);
            }
            return text;

        }

        // Returns the coldplate line first, and further readings only in the mode tested below.
        // One data buffer, temp and U1 to U3 are reused across the reads.
        public override List<string> GetGeneratorReadingsStrings()
        {
            var text = new List<string>();
            byte[] data = new byte[0];
            Int16 temp = 0;
            UInt16 U1 = 0;
            UInt16 U2 = 0;
            UInt16 U3 = 0;

            if(GetColdplateTemperature(ref temp) == 0) {

                // The raw value is in tenths of a degree: 253 becomes 25.3 °C.
                var cpT = temp / 10f;
                text.Add(string.Format("Coldplate Temp                  = {0:0.0} °C", cpT));
            }

            // Outside ALTEVEL mode only the coldplate temperature is shown, and every reading
            // below is skipped.
            if (VFP.Lib.AppStatus.VFP_MODE != Lib.VFPMode.AE)
                return text;

            if(GetPowerDissipation(ref U1) == 0)
            {
                // U1 is an integer, so the two decimals are always zero: 150 shows as "150.00".
                text.Add(string.Format("Power Dissipation               = {0:0.00}  W",(U1)));
            }
            // At least 8 bytes are required, although only bytes 0, 1, 4 and 5 are used.
            if(GetSPIDCSectionADC1Data(ref data) == 0 && data.Length >= 8)
            {
                // Bytes 0 and 1 form a little-endian signed 16-bit value. 0x00, 0x08 gives 2048,
                // and 2048 / 4095 × 201.4 ≈ 100.72 V. Because of the Int16 cast, a high byte of
                // 0x80 or more yields a negative reading: 0xFF, 0xFF gives -1, about -0.05 V.
                double dcBusV = (Int16)(data[0] + (data[1] << 8)) / 4095.0f * 201.4;
                // Same decoding from bytes 4 and 5: a raw value of 2048 gives 2048 / 4095 × 40.8 ≈
                // 20.40 A.
                double dcBusI = (Int16)(data[4] + (data[5] << 8)) / 4095.0f * 40.8;
                text.Add(string.Format("DC Voltage                      = {0:0.00}  V", (dcBusV)));
                text.Add(string.Format("DC Current                      = {0:0.00}  A", (dcBusI)));
            }
            // U1 is overwritten here, so the power dissipation value is gone after this point.
            if (GetACLineVoltages(ref U1, ref U2, ref U3) == 0)
            {
                text.Add(string.Format("AC Line Ø1                      = {0:0.00}  V", U1));
                text.Add(string.Format("AC Line Ø2                      = {0:0.00}  V", U2));
                text.Add(string.Format("AC Line Ø3                      = {0:0.00}  V", U3));
            }
            // Item index 3 is reported as the inverter ambient temperature, again in tenths: 412
            // becomes 41.20.
            if(GetItemTemperature(3, ref temp) == 0) 
            {
                text.Add(string.Format("Inverter 1 Ambient Temp         = {0:0.00}  C", temp / 10f));
            }

            return text;
        }

        // Each section has three outcomes: a failed read, an empty list, or one "(code)
        // description" line per code, with codes shown in decimal.
        public override List<string> GetFaultWarningStrings()
        {
            var text = new List<string>();
            List<UInt16> faults = new List<ushort>();
            List<UInt16> warnings = new List<ushort>();

            //failed read
            if (GetFaultCodeList(ref faults) != 0)
                text.Add("Faults: FAILED READ");
            else if (faults.Count == 0)
                text.Add("No faults Detected");
            else
            {
                text.Add("Faults: ");
                foreach(UInt16 fault in faults)
                {
                    var d = "";
                    // The return value is ignored, so whatever d holds after the call is printed,
                    // even if the lookup failed.
                    this.GetFaultDescription(fault, ref d);
                    text.Add(string.Format("({0}) {1}", fault, d));
                }
            }

            // A blank line separates the fault section from the warning section.
            text.Add("");

            if (GetWarningCodeList(ref warnings) != 0)
                text.Add("Warnings: FAILED READ");
            else if (warnings.Count == 0)
                text.Add("No warnings Detected");
            else
            {
                text.Add("Warnings: ");
                foreach(UInt16 warning in warnings)
                {
                    var d = "";
                    // As with faults, the lookup result is not checked before d is printed.
                    this.GetWarningDescription(warning, ref d);
                    text.Add(string.Format("({0}) {1}", warning, d));
                }
            }

            return text;
        }
    }
}
