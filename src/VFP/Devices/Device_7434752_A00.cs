/*
 * Represents one generator model: it implements a long list of capability interfaces over a shared
 * bus connection, and holds that model's limits, modes and lookup tables. Limits and modes are
 * cached in fields and exposed through properties whose protected setters store a value and raise
 * the matching change event only when the value really changes. The fixed tables describe option
 * codes, fault bits, latch bits, logging events and capture triggers for use by the rest of the
 * device code. SetupDeviceFeatures fills the feature lists, and GetBoundValues queries the unit
 * and replaces the default frequency range with what the unit reports. The disconnect hook asks
 * the user before the link closes while RF output is on.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main.Info;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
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
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    partial class Device_7434752_A00 : AEDevice,
        IPowerOnOff, 
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo, 
        IGeneratorReadings, 
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        // Backing field for RegulationMode. It is zero until a setter writes it.
        private byte regulationMode;
        // Backing field for State0RegulationMode, kept apart from regulationMode so the two values
        // can differ.
        private byte state0RegulationMode;

        // The setter skips both a repeated value and zero, so a zero reading never replaces the
        // last good limit. The field starts at 3000, so a unit that reports 0 leaves MaxPower at
        // 3000 and raises no event, while a report of 5000 stores 5000 and raises
        // MaxPowerLimitChanged once.
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            protected set
            {
                if (maxPower != value)
                {
                    if (value != 0)
                    {
                        maxPower = value;
                        OnMaxPowerLimitChanged();
                    }
                }
            }
        }

        // Unlike MaxPower, this setter accepts zero. A change from 300 to 0 is stored and raises
        // ReflectedPowerLimitChanged.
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

        // Zero is accepted here too. The event fires only when the new value differs from the
        // stored one.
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

        // Like MaxPower, zero is ignored, so the 20000 default from maxCurrentLimit survives a
        // zero report. Any other new value is stored and raises MaxCurrentLimitChanged.
        public uint MaxCurrentLimit
        {
            get { return maxCurrentLimit; }
            protected set
            {
                if (maxCurrentLimit != value)
                {
                    if (value != 0)
                    {
                        maxCurrentLimit = value;
                        OnMaxCurrentLimitChanged();
                    }
                }
            }
        }

        // Change-only setter: writing the same mode twice raises PulseArcModeChanged once.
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
        // Same change-only pattern as PulseArcMode, raising PulseMasterSlaveModeChanged.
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
        // Same change-only pattern, raising PulseMemoryModeChanged.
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

        // Setting a different byte stores it and raises RegulationModeChanged. Repeated writes of
        // the same byte do nothing.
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
        // This setter raises the same RegulationModeChanged event as RegulationMode. A subscriber
        // cannot tell from the event which of the two changed, so it must read both properties.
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

        // Each event is raised only by its On method, and only after a backing field has actually
        // changed. Subscribers receive this device as sender and EventArgs.Empty.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler MaxCurrentLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Checking for null first means that with no subscribers, raising the event does nothing
        // instead of throwing.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
            {
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked raise pattern, for ReflectedPowerLimitChanged.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
            {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked raise pattern, for MaxExternalLimitChanged.
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
            {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked raise pattern, for MaxCurrentLimitChanged.
        protected virtual void OnMaxCurrentLimitChanged()
        {
            if (MaxCurrentLimitChanged != null)
            {
                MaxCurrentLimitChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked raise pattern, for PulseArcModeChanged.
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
            {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked raise pattern, for PulseMasterSlaveModeChanged.
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
            {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        // Same null-checked raise pattern, for PulseMemoryModeChanged.
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
            {
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        // Shared by the RegulationMode and State0RegulationMode setters. Because it is virtual, an
        // override changes what happens for both.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        // Runs before the connection closes. A handler that sets e.Cancel and returns stops the
        // disconnect, because the base procedure is then never reached.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // Query to see if rf is active
            // confirm rf should be turned off before disconnecting
            bool rfOn = false;
            // A zero return is taken as a successful query. If the query returns anything else,
            // rfOn stays false, no prompt is shown, and the disconnect goes ahead.
            if (GetOutputIsOn(ref rfOn) == 0)
            {
                if (rfOn)
                {
                    // Yes turns RF off and then disconnects. No disconnects with RF left as it is.
                    // Cancel aborts the disconnect.
                    DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                    if (result == DialogResult.Yes)
                    {
                        // turn off power
                        Off();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Returning here, before the base call, is what keeps the connection open
                        // after Cancel.
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Call base disconnect procedure
            base.Comm_Disconnecting(sender, e);
        }

        // Each entry pairs a label and a flag with a map from a single option character to its
        // description. Most entries pass false, and only Fast Ignition, Statistics, FastDAQ and
        // Hidden Faults pass true. Two entries share the label "Reserved", so code that looks up
        // an entry by label alone cannot tell them apart. Entries stay in the listed order.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>()
            {
                { '2', "3000 W" },
                { '4', "5000 W" },
                { '6', "1500 W" },
                { 'B', "15000 W" },
                { 'Z', "EEPROM Selectable" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>()
            {
                { '1', "60 MHz Variable" },
                { '7', "60 MHz Fixed" },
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
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>()
            {
                { '0', "None" },
                { '2', "DeviceNet (Dnet Control)" },
                { '3', "Profibus" },
                { '6', "DeviceNet (Host Control)" },
                { '9', "EtherCAT COE" },
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>()
            {
                { '0', "None" },
                { '1', "LED Front Panel" },
                { '3', "Passive Front Panel" }
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>()
            {
                { '2', "25PIN APEX Std." },
                { '3', "25PIN RFG" },
                { '8', "25PIN NV3" },
                { '9', "25PIN APEX G Option" },
                { 'C', "15PIN RFG w/ DeviceNet" },
                { 'D', "APEX H Option" },
                { 'G', "25PIN APEX 2X Ext" },
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>()
            {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>()
            {
                { '1', "Standard" },
                { '2', "Paramount HF" },
                { '3', "Paramount With Fan PWM" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>()
            {
                { '2', "ColdFire MCF5474" },
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>()
            {
                { '1', "One Inverter" }
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Dual Pulsing" }
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Standard CEX Mode" }
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>()
            {
                { '2', "Host Control" },
                { '4', "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>()
            {
                { '7', "Output" },
                { '8', "External" },
                { '9', "VA Limit" }
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>()
            {
                { '0', "Don't Recover" },
                { '1', "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>()
            {
                { '0', "None" },
                { '1', "Enabled" }
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>()
            {
                { '0', "Non-HALO" },
                { '1', "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Enabled (Auto-Data)" }
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Statistics", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("FastDAQ", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '2', "Type 2 Enabled" }
            })
        };

        // The default range is 57,000,000 to 63,000,000, a span of 6,000,000. GetBoundValues
        // overwrites either end only when the unit returns success and a nonzero value.
        public virtual uint MaxFrequency { get; set; } = 63000000;
        // Unlike MaxFrequency, this property is not virtual. Its default is replaced in
        // GetBoundValues under the same success-and-nonzero rule.
        public uint MinFrequency { get; set; } = 57000000;

        // The starting value for MaxPower. It also serves as the fallback, because that setter
        // never stores zero.
        private ushort maxPower = 3000;
        // The starting value for MaxCurrentLimit. It also serves as the fallback, because that
        // setter never stores zero.
        private uint maxCurrentLimit = 20000;

        // Keyed by ushort code. These dictionaries start empty here.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        // Keyed by byte rather than ushort, unlike the fault and warning dictionaries.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        // Starts empty, unlike RegulationModes, which has fixed entries.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // Only codes 7 and 10 are named. Any other regulation mode byte has no description in this
        // table.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 7, "Output Power" },
            { 10, "Output Current" }
        };

        // Uses the Map type rather than Dictionary and starts empty.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        // Both latch tables are keyed by int and start empty.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Names bits 0 through 7, one per key, which covers all eight bits of a byte.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            { 0, "Fault" }, { 1, "Overtemp" }, { 2, "Power Limit" }, { 3, "Interlock" }, { 4, "RF On Status" }, { 5, "AC On" }, { 6, "Interlock Auto" }, { 7, "RF ON Auto" }
        };

        // Keyed by uint and starts empty.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        // Each mask is a distinct single bit from 0x0001 to 0x1000, so all 13 masks can be tested
        // against one ushort value independently. Bits 0x2000 and above have no name.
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
            new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT")
        };
        // Bit 0x0002 is not listed, so that bit has no name in this table.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED"),
        };
        // Reuses the names LOW_10V and GENERAL_DATA_LINK_BAD with the same masks as the buck
        // table, and names 0x0002 as SNUBBER_V_HIGH.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
        };
        // Only bits 0x0008, 0x0010, 0x0040 and 0x0080 are named. Bits 0x0001, 0x0002, 0x0004 and
        // 0x0020 are left without names.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
        };

        // These feature lists start empty at construction.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        // Virtual, unlike the other feature lists.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // Trigger codes run from 0 to 5 with no gaps. A code outside that range has no name here.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" }
        };

        // These backing fields start at zero. The first nonzero value written through a setter
        // counts as a change and raises its event.
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        private ushort reflectedPowerLimit;
        // Its default of zero is written over only through the MaxExternalLimit setter.
        private ushort maxExternalLimit;
        
        // Fast DAQ
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // Logging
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
            new Tuple<string, byte>("Polled Log Timer", 35)
        };

        // All connection and parameter handling is passed to the base constructor. Features are
        // filled later, in SetupDeviceFeatures, not here.
        public Device_7434752_A00(AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        // The base setup runs first, then the five setup steps run in a fixed order:
        // configuration, monitor, FastDAQ, Smith chart, then logging entries.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();

            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Queries the unit for its power, reflected, external and current limits, then its
        // frequency bounds. Each query writes into a local that starts at zero.
        protected override void GetBoundValues()
        {
            // Power limit
            ushort powerLimit = 0;
            GetUserPowerLimit(ref powerLimit);

            // Reflected limit
            ushort reflLimit = 0;
            GetUserReflectedLimit(ref reflLimit);

            // External power limit
            ushort extPowerLimit = 0;
            GetMaxExternalFeedbackValue(ref extPowerLimit);

            // Current limit
            uint maxCurrent = 0;
            GetMaximumCurrentOutputLimit(ref maxCurrent);

            uint minFrequency = 0;
            // The frequency bound is replaced only when the query returns 0 and the value is
            // nonzero. A reply of 56,500,000 becomes the new minimum, while a failed query or a
            // reply of 0 keeps 57,000,000.
            if (GetMinFrequency(ref minFrequency) == 0)
            {
                // Numerical value
                if (minFrequency != 0)
                {
                    MinFrequency = minFrequency;
                }
            }

            uint maxFrequency = 0;
            // Same rule as the minimum. A reply of 65,000,000 replaces the 63,000,000 default,
            // while 0 or a failed query leaves it unchanged.
            if (GetMaxFrequency(ref maxFrequency) == 0)
            {
                // Numerical value
                if (maxFrequency != 0)
                {
                    MaxFrequency = maxFrequency;
                }
            }

        }
    }
}
