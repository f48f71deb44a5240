/*
 * Describes one device model for the front end: fixed tables of hardware codes and labels,
 * change-notifying properties for limits and modes, and the overrides that set the device up after
 * connecting. Setup runs in this order: SetupDeviceFeatures, the bound-value read, and the feature
 * detection. That detection reads the PIN string character by character, and the PINEntries list
 * gives the labels for the same positions. Each protected setter raises a matching Changed event
 * only when the stored value really changes. The disconnect override can ask the user whether to
 * turn RF off first, or stop the disconnect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    partial class Device_7434753_A00 : AEDevice,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
        VFP.Forms.Configuration.Frequency.ISweepParameters,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeFinalOutput,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        VFP.Forms.Statistics.IStatisticsSamplePulseMask,
        VFP.Forms.Statistics.IStatisticsSampleParams,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.EasyButton.IEasyButton
    {
        // Backing fields for the properties below. Each is written only through its protected
        // setter, so every real change raises the matching event.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;

        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;

        private byte regulationMode;

        // Virtual so a derived device can change how the maximum power is reported. The backing
        // field starts at 3000 (declared further down), not at zero.
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            protected set
            {
                // A zero write is ignored as well as an unchanged one, so the last known limit is
                // kept and no event fires. For example, writing 0 while the value is 3000 leaves
                // 3000 in place.
                if (maxPower != value && value != 0)
                {
                    this.maxPower = value;
                    this.OnMaxPowerLimitChanged();
                }
            }
        }
        // Raises ReflectedPowerLimitChanged only when the new value differs. Unlike MaxPower, it
        // accepts zero.
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    this.reflectedPowerLimit = value;
                    this.OnReflectedPowerLimitChanged();
                }
            }
        }
        // Same pattern as ReflectedPowerLimit: a change, including to zero, stores the value and
        // raises MaxExternalLimitChanged. Repeating the same value does nothing.
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set
            {
                if (maxExternalLimit != value)
                {
                    this.maxExternalLimit = value;
                    this.OnMaxExternalLimitChanged();
                }
            }
        }

        // The three pulse mode properties follow one pattern. The raw ushort code is stored and an
        // event fires only when it changes; no range check is made here.
        public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            protected set
            {
                if (pulseArcMode != value)
                {
                    this.pulseArcMode = value;
                    this.OnPulseArcModeChanged();
                }
            }
        }
        public virtual ushort PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set
            {
                if (pulseMasterSlaveMode != value)
                {
                    this.pulseMasterSlaveMode = value;
                    this.OnPulseMasterSlaveModeChanged();
                }
            }
        }
        public virtual ushort PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            protected set
            {
                if (pulseMemoryMode != value)
                {
                    this.pulseMemoryMode = value;
                    this.OnPulseMemoryModeChanged();
                }
            }
        }

        // A byte code stored without checking. The RegulationModes table below gives labels for 6
        // to 9, but other values are stored too.
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            protected set
            {
                if (regulationMode != value)
                {
                    this.regulationMode = value;
                    this.OnRegulationModeChanged();
                }
            }
        }

        #region Event Handlers

        // Raised by the On... methods after the backing field has already been updated, so a
        // handler that reads the property sees the new value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;

        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;

        public event EventHandler RegulationModeChanged;

        // Each raiser checks for subscribers before invoking, because calling a null delegate
        // would throw. Handlers run on whatever thread called the setter, with empty event args.
        // Every raiser is virtual, so a derived device can add work before or after notification.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null) {
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null) {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null) {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null) {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null) {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null) {
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null) {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        // Runs before the base disconnect logic and can cancel it. If the output state read fails
        // (non-zero return), the user is not asked and the disconnect goes ahead.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            bool isOn = false;

            // The non-short-circuit & evaluates both sides, but isOn starts false. It is only true
            // when the read ran, so a failed read still skips the prompt.
            if (this.GetOutputIsOn(ref isOn) == 0 & isOn)
            {
                // The answers lead to different outcomes. Yes turns RF off and then disconnects.
                // No disconnects with RF left as it is. Cancel stops the disconnect.
                DialogResult result = AEMessageBox.Show(
                    "RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);

                if (result == DialogResult.Yes)
                {
                    Off();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Setting Cancel and returning before the base call leaves the connection
                    // open. The base handler never runs in this case.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached after Yes, after No, or when RF was not on, so the base disconnect handling
            // always runs unless the user cancelled.
            base.Comm_Disconnecting(sender, e);
        }

        // The list index lines up with the PIN character positions read in GetEnabledFeatures.
        // Index 2 is Tuning Algorithm, 5 Expansion I/O Port 1, 7 Front Panel, 12 DC Inverter, 14
        // Pulsing, 15 CEX, 19 Arc Management, 20 HALO and 23 IMD Filter. Reordering or inserting
        // entries would move the labels away from the positions the code tests. There are 31
        // entries. Each dictionary maps a PIN character to its display text. The six consecutive
        // "Reserved" entries pass true as their flag, and the last one passes false.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>() { { '2', "3000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" }, { '9', "1000 W" } }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>() { { '0', "13.56 MHz Fixed" },{ '2', "13.56 MHz ± 5%" }, { '8', "Fixed" }, { '9', "Variable" }}),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>() { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }}),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>() { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" }}),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>() { {  '0', "None" }, {  '1', "10/100 BaseT Port" }}),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>() { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '8', "EtherCAT" }, { '9', "EtherCAT COE" }}),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>() { { '0', "None" }}),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "LED Front Panel" }}),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>() { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN Apex 'G'" }, { 'K', "25PIN Apex w/o Regulation" }}),
            new PINEntry("Measurement System", false, new Dictionary<char, string>() { { '2', "4X Digital" }, { '3', "Simulation Mode" }}),
            new PINEntry("Logic Board", false, new Dictionary<char, string>() { { '2', "Paramount HF" }}),
            new PINEntry("CPU Module", false, new Dictionary<char, string>() { { '2', "ColdFire MCF5474" }}),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>() { { '1', "One Inverter" }, { '2', "Two Inverters" } }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("CEX", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>() { { '2', "Host Control" }, { '4', "Analog Control" } }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>() { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>() { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "Enabled" } }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>() { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", true, new Dictionary<char, string>() { { '0', "0" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "None" } })
        };

        // Default maximum power used until the device reports one. The MaxPower setter never
        // brings it back to zero.
        private ushort maxPower = 3000;
        // Frequency bounds in hertz. The defaults are 13,560,000 Hz plus and minus 5 percent:
        // 13,560,000 × 1.05 = 14,238,000 and 13,560,000 × 0.95 = 12,882,000. GetBoundValues
        // replaces them only with a successful, non-zero reading.
        public virtual UInt32 MaxFrequency { get; set; } = 14238000;
        public UInt32 MinFrequency { get; set; } = 12882000;

        // These description tables start empty. They are keyed by the numeric fault, warning or
        // statistic code.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // ControlModes starts empty. The RegulationModes keys 6 to 9 are the same digits as the
        // "Default Regulation Mode" PIN entry, stored here as byte values rather than characters.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>() { { 6, "Forward" }, { 7, "Delivered" }, { 8, "External" }, { 9, "VA Limit" } };

        // Ignition codes 0 to 2 and auto-stability search codes 0 to 4, mapped to their labels.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>() { { 0, "Fixed" }, { 1, "Variable" }, { 2, "Scan" } };
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>() { { 0, "Disabled" },{ 1, "Standard" }, { 2, "Wide" }, { 3, "Narrow" }, { 4, "Reversing" } };

        // Each value is a single bit. A register value of 0x0009, for example, has the bits for
        // LOW_12V (0x01) and INTLK_OPEN (0x08) set. Thirteen bits, 0x01 through 0x1000, are named.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x01, "LOW_12V"),
            new Tuple<ushort, string>(0x02, "F47_EVENT"),
            new Tuple<ushort, string>(0x04, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(0x08, "INTLK_OPEN"),
            new Tuple<ushort, string>(0x10, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(0x20, "BOOST_OVER_V"),
            new Tuple<ushort, string>(0x40, "BOOST_UNDER_V"),
            new Tuple<ushort, string>(0x80, "FLUX_HIGH"),
            new Tuple<ushort, string>(0x100, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(0x200, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(0x400, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x800, "AC_BAD"),
            new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT"),
        };
        // Only bits 0x01, 0x04 and 0x08 have names here. 0x02 and any higher bits have no label in
        // this table.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x01, "LOW_10V"),
            new Tuple<ushort, string>(0x04, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x08, "SDOWN_LATCHED"),
        };
        // Named bits are 0x08 to 0x80 and 0x200. Bits 0x01, 0x02, 0x04 and 0x100 have no entry.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x08, "Main Power Save"),
            new Tuple<ushort, string>(0x10, "Buck Power Save"),
            new Tuple<ushort, string>(0x20, "RF Control Power Save"),
            new Tuple<ushort, string>(0x40, "Main Comm Active"),
            new Tuple<ushort, string>(0x80, "Buck Comm Active"),
            new Tuple<ushort, string>(0x200, "RF Control Comm Active"),
        };
        // Three named bits, 0x01 to 0x04. Two of them share names with the buck FPGA table, but
        // they belong to a different register.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x01, "LOW_10V"),
            new Tuple<ushort, string>(0x02, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x04, "GENERAL_DATA_LINK_BAD"),
        };

        // Starts empty. It maps register addresses to names.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        // The input and output latch tables start empty. LEDLatchEntries holds fixed labels under
        // integer keys 0 through 7.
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
            { 6, "CVR Interlock 1" },
            { 7, "CVR Interlock 2" }
        };
        // Starts empty. Each entry pairs a numeric thermistor code with its name.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();

        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        // Virtual, so a derived device can supply its own plot list. The base declaration starts
        // with no plots.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Time base codes 0 to 4 and their period labels.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>() {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // Unlike the other tables, each tuple puts the name first and the event code second. The
        // codes are not contiguous (4, 8 to 10 and others are absent), so a list index is not the
        // same as the code.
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

        // Passes the communication object and parameters to the base class and does nothing else.
        // All device-specific setup happens in the overrides below.
        public Device_7434753_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        // Runs the base feature setup first, then the four device-specific setups in a fixed
        // order: configuration variables, Smith chart plots, monitor variables and logging
        // entries.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();

            this.SetupConfigurationVariables();
            this.SetupSmithChartPlots();
            this.SetupMonitorVariables();
            this.SetupLoggingEntries();
        }

        // The three power-limit reads share one scratch variable, and their return codes are
        // ignored here. Only the frequency reads update properties from this method.
        protected override void GetBoundValues()
        {
            ushort pwr = 0;
            this.GetUserPowerLimit(ref pwr);
            this.GetUserReflectedLimit(ref pwr);
            this.GetMaxExternalFeedbackValue(ref pwr);

            UInt32 freq = 0;
            // A bound is replaced only when the read returns 0 and the value is non-zero. A failed
            // or zero read keeps the previous bound, such as the 12,882,000 Hz default. freq is
            // reused, but the success check stops a failed max read from copying the min value
            // across.
            if (this.GetMinFrequency(ref freq) == 0 && freq != 0) {
                this.MinFrequency = freq;
            }
            if (this.GetMaxFrequency(ref freq) == 0 && freq != 0 ) {
                this.MaxFrequency = freq;
            }
        }

        // Clears all feature flags first, so that re-running detection with a different PIN does
        // not leave flags from the earlier run. The PIN is then tested one character position at a
        // time.
        protected override void GetEnabledFeatures()
        {
            this.Features.Reset();

            if (this.PIN[2] != '0') {
                this.Features.Tuning = true;
            }

            // Position 5 is Expansion I/O Port 1. '2' means DeviceNet, '8' or '9' means EtherCAT,
            // and the else-if keeps the two flags from both being set.
            if (this.PIN[5] == '2') {
                this.Features.DeviceNet = true;
            }
            else if (this.PIN[5] == '8' || this.PIN[5] == '9') {
                this.Features.EtherCAT = true;
            }

            if (this.PIN[7] == '1') {
                this.Features.LED = true;
            }

            if (this.PIN[12] == '2') {
                this.Features.TwoInverters = true;
            }

            // Any non-zero pulsing character enables Pulsing. '2' also sets DualPulsing, so
            // DualPulsing is never set without Pulsing.
            if (this.PIN[14] != '0') {
                this.Features.Pulsing = true;
            }
            if (this.PIN[14] == '2') {
                this.Features.DualPulsing = true;
            }

            if (this.PIN[15] != '0') {
                this.Features.CEX = true;
            }

            if (this.PIN[19] != '0') {
                this.Features.ArcManagement = true;
            }

            if (this.PIN[20] == '1') {
                this.Features.HALO = true;
            }

            if (this.PIN[23] == '1') {
                this.Features.IMD = true;
            }

            // Fast ignition is detected by trying to read its sweep time. Only a zero return code
            // sets the flag, and the value read is not used.
            ushort status = 0;
            int s = this.GetFastIgnitionSweepTime(ref status);
            if (s == 0) {
                this.Features.FastIgnition = true;
            }

            // The decision depends only on the return code of the sample-count read, which reuses
            // the same scratch variable. Codes 12 and 99 leave Statistics off. Any other code,
            // including 0, turns it on.
            switch (this.GetStatisticsSampleCount(ref status))
            {
                case 12:
                    break;
                case 99:
                    break;
                default:
                    this.Features.Statistics = true;
                    break;
            }
        }

        // Builds one line of text for each item the device returns successfully. A failed read
        // leaves its line out, so the list length depends on the device. The labels are padded so
        // the values line up in one column.
        public override List<string> GetDeviceInfoStrings()
        {
            List<string> strings = new List<string>();

            // str and str2 are reused by every read. Each line is built right after its own read
            // succeeds, so a stale value is never printed alone.
            string str = "";
            string str2 = "";

            if (this.GetPowerSupplyType(ref str) == 0) {
                strings.Add("Unit Type                       = " + str);
            }
            if (this.GetPartNumber(ref str) == 0) {
                strings.Add("Unit Part Number                = " + str);
            }
            int sn = 0;
            if (this.GetSerialNumber(ref sn) == 0) {
                strings.Add(string.Format("Serial Number                   = {0}", sn));
            }
            if (this.GetPowerSupplySize(ref str) == 0) {
                strings.Add("Unit Size                       = " + str);
            }
            if (this.GetPowerSupplyName(ref str) == 0) {
                strings.Add("Unit DNS Name                   = " + str);
            }
            // Two-part lines need both reads to succeed. The part number and revision are joined
            // with no separator. For example, part "X" and revision "Y" print as "XY".
            if (this.GetMainAppFirmwareNumber(ref str) == 0 && GetMainAppRevisionNumber(ref str2) == 0)
            {
                strings.Add("Main Application PN             = " + str + str2);
            }
            if (this.GetPINNumber(ref str) == 0) {
                strings.Add("PIN     = " + str);
            }
            if (this.GetMotherboardFPGAFirmwareRevisionNumber(ref str) == 0) {
                strings.Add("Motherboard FPGA FW Rev         = " + str);
            }
            if (this.GetColdFireBootloaderFirmwareNumber(ref str) == 0 && this.GetColdfireBootloaderRevisionNumber(ref str2) == 0)
            {
                strings.Add("Coldfire Bootloader PN          = " + str + str2);
            }
            if (this.GetColdfireFPGARevisionNumber(ref str) == 0) {
                strings.Add("Coldfire FPGA FW Rev            = " + str);
            }
            if (this.GetCommCardAppFirmwareNumber(ref str) == 0 && this.GetCommCardAppRevisionNumber(ref str2) == 0)
            {
                strings.Add("Comm Card App FW PN             = " + str + str2);
            }
            if (this.GetCommCardBootloaderFirmwareNumber(ref str) == 0 && this.GetCommCardBootloaderRevisionNumber(ref str2) == 0)
            {
                strings.Add("Comm Card Bootloader FW PN      = " + str + str2);
            }
            if (this.GetCommCardFPGAFirmwareNumber(ref str) == 0 && this.GetCommCardFPGARevisionNumber(ref str2) == 0)
            {
                strings.Add("Comm Card FPGA FW PN            = " + str + str2);
            }

            // Returns an empty list when every read fails.
            return strings;
        }
    }
}
