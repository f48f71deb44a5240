/*
 * Holds a device's cached power limits and mode values, the lookup tables that turn its codes and
 * bit masks into text, and the steps run at setup, when limits are read and when the link
 * disconnects. Each cached property changes only through its protected setter, and only a real
 * change raises the matching event, so listeners hear about changes and not about repeated reads.
 * SetupDeviceFeatures runs the base setup before the device's own setup steps. GetBoundValues
 * reads the power limits and then the frequency bounds, keeping the defaults when a read fails or
 * reports zero. Comm_Disconnecting can stop a disconnect while the output is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    partial class Device_7434757_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode,
        ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
        IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration,
        IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput,
        IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor,
        IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Backing fields for the change-tracked properties below. They start at 0, so the first
        // nonzero value written through a setter counts as a change and raises its event.
        private ushort reflectedPowerLimit, maxExternalLimit, pulseArcMode, pulseMasterSlaveMode, pulseMemoryMode;
        // Regulation-mode codes kept as bytes, like the keys of RegulationModes.
        private byte regulationMode, state0RegulationMode;

        // Setter rules: a value equal to the cached one is ignored, and so is zero. From the
        // default 3000, writing 0 keeps 3000 and raises nothing, while writing 5000 stores it and
        // raises MaxPowerLimitChanged once.
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            protected set
            {
                if (maxPower != value && value != 0)  //Some devices claim 0 W max power, which isn't practical. Disregard these reports.
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        // Unlike MaxPower, zero is accepted here: any value that differs from the cached one is
        // stored and raises ReflectedPowerLimitChanged.
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        // Raises MaxExternalLimitChanged only when the stored value really changes, and zero is a
        // valid value.
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        // The pulse mode properties share one pattern: a protected setter that stores only
        // differing values, then calls the matching On method, which subclasses may override.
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

        // A change here and a change to State0RegulationMode both raise the same
        // RegulationModeChanged event, so a handler has to read both properties to learn which one
        // moved.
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

        // Shares RegulationModeChanged with RegulationMode; there is no separate event for this
        // value.
        public virtual byte State0RegulationMode
        {
            get { return state0RegulationMode; }
            protected set
            {
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // Every event uses plain EventArgs, so handlers get no old or new value and must read the
        // property again.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Each On method checks for subscribers before raising its event; with none attached the
        // call does nothing.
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

        // Called by both regulation-mode setters.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        // Runs before the link closes and can stop it by setting e.Cancel. The prompt appears only
        // if the output-state read returns 0 and reports the output on. If that read returns
        // nonzero, no prompt is shown and the disconnect goes ahead.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // Starts false, so a read that does not write it cannot cause a prompt.
            bool outputIsOn = false;
            // The return code is checked first, so outputIsOn is used only when the read returned
            // 0.
            if((GetOutputIsOn(ref outputIsOn) == 0) && outputIsOn)
            {
                DialogResult dialogResult = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Yes calls Off and then continues to the base handler. No continues without
                // turning anything off. Cancel stops the disconnect.
                if(dialogResult == DialogResult.Yes)
                {
                    Off();
                }
                else if(dialogResult == DialogResult.Cancel)
                {
                    // Returning before the base call means the base disconnect handling never runs
                    // for a cancelled request.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached after Yes or No, and when no prompt was shown.
            base.Comm_Disconnecting(sender, e);
        }

        // Describes each option position of the unit's PIN: a label, a flag, and a map from option
        // character to description. A character missing from an entry's map has no text here. Two
        // entries share the label "Reserved", so the list cannot be keyed by label. The "Default
        // Regulation Mode" characters '6' to '9' carry the same labels as the RegulationModes keys
        // 6 to 9.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>() { { '2', "3000 W" }, { '4', "5000 W" }, { '6', "1500 W" }, { 'B', "15000 W" }, { 'Z', "EEPROM Selectable"} }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>() { { '1', "60 MHz Variable" }, { '7', "60 MHz Fixed" }, { '8', "Fixed" }, { '9', "Variable" } }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>() { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" }, { '8', "Tuning Algorithm #8" } }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>() { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "10/100 BaseT Port" } }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>() { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '9', "EtherCAT COE" } }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "LED Front Panel" }, { '3', "Passive Front Panel" } }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>() { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN APEX G Option" }, { 'C', "15PIN RFG w/ DeviceNet" }, { 'D', "APEX H Option" }, { 'G', "25PIN APEX 2X Ext" }, { 'M', "ZENTETOR w/ Dual PSync" } }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>() { { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>() { { '1', "Standard" }, { '2', "Paramount HF" }, { '3', "Paramount With Fan PWM" } }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>() { { '2', "ColdFire MCF5474" } }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>() { { '1', "One Inverter" } }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Dual Pulsing" } }),
            new PINEntry("CEX", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>() { { '2', "Host Control" }, { '4', "Analog Control" } }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>() { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>() { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>() { { '0', "None" }, { '1', "Enabled" } }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>() { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Enabled (Auto-Data)" } }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Statistics", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("FastDAQ", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "None" } }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '2', "Ty" } })
        };

        // Starting value for MaxPower. Because the MaxPower setter ignores zero, this value stays
        // until a nonzero, different value is written.
        private ushort maxPower = 3000;
        // Default span is 57,000,000 to 63,000,000, centred on 60,000,000. GetBoundValues replaces
        // either end only with a nonzero value that was read successfully. Only MaxFrequency is
        // virtual.
        public virtual uint MaxFrequency { get; set; } = 63000000;
        public uint MinFrequency { get; set; } = 57000000;
        // These description tables start empty in this declaration.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        // ControlModes starts empty here, unlike RegulationModes, which is filled inline.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // Keys 6 to 9 are the regulation-mode codes, stored as bytes to match RegulationMode and
        // State0RegulationMode.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>() { { 6, "Forward" }, { 7, "Delivered" }, { 8, "External" }, { 9, "VA Limit" } };
        // Uses Map rather than Dictionary, unlike the neighbouring tables.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Keys 0 to 7 are contiguous, one per latch position.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
        {
            {0, "Fault"},
            {1, "Overtemp"},
            {2, "Power Limit"},
            {3, "Interlock"},
            {4, "RF On Status"},
            {5, "AC On"},
            {6, "Interlock Auto"},
            {7, "RF ON Auto"}
        };
        // Starts empty here.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();
        // Each tuple pairs a one-bit mask with a fault name, so a status word can hold several at
        // once. For example, 0x0009 covers 0x0001 LOW_12V and 0x0008 INTLK_OPEN.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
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
            new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT")
        };
        // Same mask-to-name form as mainFPGAFaults. Bit 0x0002 has no name in this list, so that
        // bit gets no label.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };
        // Three one-bit masks, 0x0001 to 0x0004, each with a name.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };

        // One-bit masks for interrupt sources. Bits 0x0001, 0x0002, 0x0004 and 0x0020 have no name
        // here.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active")
        };

        // Starts empty here.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        // Holds 48 names: for State 1 and then State 0, the min, max, average and standard
        // deviation of forward, reflected and delivered power, frequency and gamma squared, which
        // is 20 per state. Eight pulsing entries follow, four for frequency and four for duty
        // cycle. The property is virtual and has a public setter, so both the list and its order
        // can be replaced.
        public virtual List<string> LoggingStatisticsVariables { get; set; } = new List<string>()
        {
            "State 1 Min Sample Forward Power",
            "State 1 Max Sample Forward Power",
            "State 1 Avg Sample Forward Power",
            "State 1 Std Dev Sample Forward Power",
            "State 1 Min Sample Reflected Power",
            "State 1 Max Sample Reflected Power",
            "State 1 Avg Sample Reflected Power",
            "State 1 Std Dev Sample Reflected Power",
            "State 1 Min Sample Delivered Power",
            "State 1 Max Sample Delivered Power",
            "State 1 Avg Sample Delivered Power",
            "State 1 Std Dev Sample Delivered Power",
            "State 1 Min Sample Frequency",
            "State 1 Max Sample Frequency",
            "State 1 Avg Sample Frequency",
            "State 1 Std Dev Sample Frequency",
            "State 1 Min Sample Gamma Squared",
            "State 1 Max Sample Gamma Squared",
            "State 1 Avg Sample Gamma Squared",
            "State 1 Std Dev Sample Gamma Squared",
            "State 0 Min Sample Forward Power",
            "State 0 Max Sample Forward Power",
            "State 0 Avg Sample Forward Power",
            "State 0 Std Dev Sample Forward Power",
            "State 0 Min Sample Reflected Power",
            "State 0 Max Sample Reflected Power",
            "State 0 Avg Sample Reflected Power",
            "State 0 Std Dev Sample Reflected Power",
            "State 0 Min Sample Delivered Power",
            "State 0 Max Sample Delivered Power",
            "State 0 Avg Sample Delivered Power",
            "State 0 Std Dev Sample Delivered Power",
            "State 0 Min Sample Frequency",
            "State 0 Max Sample Frequency",
            "State 0 Avg Sample Frequency",
            "State 0 Std Dev Sample Frequency",
            "State 0 Min Sample Gamma Squared",
            "State 0 Max Sample Gamma Squared",
            "State 0 Avg Sample Gamma Squared",
            "State 0 Std Dev Sample Gamma Squared",
            "Pulsing Frequency Min Sample",
            "Pulsing Frequency Max Sample",
            "Pulsing Frequency Avg Sample",
            "Pulsing Frequency Std Dev Sample",
            "Pulsing Duty Cycle Min Sample",
            "Pulsing Duty Cycle Max Sample",
            "Pulsing Duty Cycle Avg Sample",
            "Pulsing Duty Cycle Std Dev Sample"
        };

        // Virtual and empty here.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // Trigger codes 0 to 5 mapped to the labels shown for them.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" }
        };

        // Pairs a byte code 0 to 4 with a time-base label. Here the code comes first, the reverse
        // of the tuples in loggingEvents.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // Pairs an event name with its byte code. The codes skip values such as 3, 4, 8 to 10 and
        // 16, so a code is not a list index; find an entry by its value. There are 24 entries.
        private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>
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

        // Does no work of its own. In C# the field and property initializers above run before the
        // base constructor, so these tables already exist when base code runs.
        public Device_7434757_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {

        }

        // Base setup runs first, then configuration, monitor, FastDAQ, Smith chart and logging
        // setup, in that order.
        protected override void SetupDeviceFeatures()
        {
            // Called before the device-specific steps, so whatever base setup prepares is in place
            // when they run.
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Reads power limits first, then frequency bounds. A frequency bound that fails to read,
        // or reads zero, leaves the current MinFrequency or MaxFrequency as it is.
        protected override void GetBoundValues()
        {
            //Get Power Limits.
            ushort max = 0;
            // All three power-limit reads are given the same ref local. None of their return codes
            // is checked here.
            GetUserPowerLimit(ref max);
            GetUserReflectedLimit(ref max);
            GetMaxExternalFeedbackValue(ref max);

            //Get Soft Bounds (Frequency)
            uint min = 0;
            // Separate locals keep the frequency results apart from the ushort power local.
            uint max2 = 0;
            // Needs both a 0 return code and a nonzero value. If the read returns 0 but gives min
            // = 0, MinFrequency stays at 57,000,000.
            if (GetMinFrequency(ref min) == 0 && min != 0)
            {
                MinFrequency = min;
            }
            // Same rule for the upper bound: a read of 61,000,000 with a 0 return code replaces
            // 63,000,000, while a nonzero return code keeps the old value.
            if (GetMaxFrequency(ref max2) == 0 && max2 != 0)
            {
                MaxFrequency = max2;
            }
        }
    }
}
