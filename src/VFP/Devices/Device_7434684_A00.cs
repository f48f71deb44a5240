/*
 * Models one RF generator variant: limit and mode properties that raise change events only when
 * their value really changes, and a PIN table that turns each character of the unit's PIN into
 * text. It also holds fixed lookup tables for FPGA fault bits, interrupt flags, LED latches,
 * logging event codes and data-acquisition choices. Overrides of the base device hooks read the
 * frequency bounds from the unit and turn PIN characters and command results into feature flags.
 * When the connection is about to close, the user is asked whether to switch RF off, and may
 * cancel the disconnect.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VFP.Communication;
using VFP.Devices;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;

namespace VFP.Devices
{
    partial class Device_7434684_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, ILogging, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
    {
        // Upper power bound for this device, which starts at 3000 from its backing field. Only a
        // nonzero value that differs from the stored one is kept, and only then is
        // MaxPowerLimitChanged raised. For example, setting 0 leaves 3000 in place and raises
        // nothing, while setting 1500 stores it and raises the event once.
        public virtual UInt16 MaxPower
        {
            get
            {
                return maxPower;
            }
            protected set
            {
                // Zero is rejected so the limit can never fall to nothing, and repeating an equal
                // value raises no event.
                if ((maxPower != value) && (value != 0))
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }
        // Reflected power limit, 0 until set. Assigning the value it already holds does nothing,
        // so subscribers hear only of real changes. Unlike MaxPower, zero is accepted here.
        public UInt16 ReflectedPowerLimit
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

        // External feedback limit. The setter stores the value and raises MaxExternalLimitChanged
        // only when the new value differs from the old one, and zero is allowed.
        public UInt16 MaxExternalLimit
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

        // Pulse arc mode word. Like the other mode properties, it raises its event only on a real
        // change.
        public virtual UInt16 PulseArcMode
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

        // Pulse master/slave mode word, with the same change-only notification as the other
        // properties here.
        public virtual UInt16 PulseMasterSlaveMode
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

        // Pulse memory mode word, with the same change-only notification.
        public virtual UInt16 PulseMemoryMode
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

        // Current regulation mode code. RegulationModes maps the codes 6 to 9 to names.
        public virtual Byte RegulationMode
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

        // Regulation mode for pulse state 0. It has no event of its own: a change raises the same
        // RegulationModeChanged as RegulationMode, so a subscriber cannot tell which of the two
        // changed without reading both.
        public virtual Byte State0RegulationMode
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
                    // Raises the shared regulation event, not a state-0 event.
                    OnRegulationModeChanged();
                }
            }
        }

        // Each event passes this device as sender and EventArgs.Empty, so handlers must read the
        // property again to learn the new value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Raises MaxPowerLimitChanged, or does nothing when no handler is attached; the null check
        // avoids a NullReferenceException in that case.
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

        // Raised for changes to both RegulationMode and State0RegulationMode.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }


        // Runs before the connection closes. When the unit reports that RF output is on, the user
        // is asked whether to turn it off first. Yes calls Off() and then continues, No continues
        // with RF left on, and Cancel sets e.Cancel and returns before the base handler runs.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            Boolean outputIsOn = false;
            // A nonzero result means the output state could not be read, so no prompt is shown and
            // the disconnect goes on.
            if (GetOutputIsOn(ref outputIsOn) == 0)
            {
                if (outputIsOn)
                {
                    System.Windows.Forms.DialogResult result = Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", Forms.MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        Off();
                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // The early return skips base.Comm_Disconnecting, so the cancelled
                        // disconnect reaches no further handling here.
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Reached after Yes, after No, when RF is off, or when the state query failed.
            base.Comm_Disconnecting(sender, e);
        }
        // One entry per PIN character position, in order: entry 0 describes the character at
        // position 0, and so on. GetEnabledFeatures reads the same positions, for example position
        // 2 for the tuning algorithm and position 14 for pulsing. Each entry maps a PIN character
        // to display text, and a character missing from the map has no description in this table.
        // The bool marks the first six Reserved entries true and every other entry false.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char,string>()
            {
                {'2', "3000 W" },
                {'6', "1500 W" },
                {'7', "2000 W" },
                {'8', "6000 W" },
                {'9', "1000 W" },
                {'C', "1250 W" },
                {'D', "5500 W" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char,string>()
            {
                {'0', "13.56 MHz Fixed" },
                {'2', "13.56 MHz ± 5%" },
                {'8', "Fixed" },
                {'9', "Variable" }
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char,string>()
            {
                {'0', "No Tuning" },
                {'3', "Tuning Algorithm #3" },
                {'6', "Tuning Algorithm #6" },
                {'8', "Tuning Algorithm #8" }
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char,string>()
            {
                {'1', "1 Port, AEBus" },
                {'2', "2 Ports, AEBus" }
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char,string>()
            {
                {'0', "None" },
                {'1', "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char,string>()
            {
                {'0', "None" },
                {'2', "DeviceNet (Dnet Control)" },
                {'3', "Profibus" },
                {'6', "DeviceNet (Host Control)" },
                {'8', "EtherCAT" },
                {'9', "EtherCAT COE" }
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char,string>()
            {
                {'0', "None" }
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char,string>()
            {
                {'0', "None" },
                {'1', "LED Front Panel" }
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char,string>()
            {
                {'2', "25PIN APEX Std." },
                {'3', "25PIN RFG" },
                {'8', "25PIN NV3" },
                {'9', "25PIN Apex 'G'" },
                {'G', "25PIN Apex 2X" }
            }),
            new PINEntry("Measurement System", false, new Dictionary<char,string>()
            {
                {'2', "4X Digital" },
                {'3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char,string>()
            {
                {'2', "Paramount HF" },
                {'3', "Paramount W/ Fan PWM" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char,string>()
            {
                {'2', "ColdFire MCF5474" }
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char,string>()
            {
                {'1', "One Inverter" },
                {'2', "Two Inverters" }
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char,string>()
            {
                {'0', "None" }
            }),
            new PINEntry("Pulsing", false, new Dictionary<char,string>()
            {
                {'0', "Disabled" },
                {'1', "Enabled" },
                {'2', "Dual Level Pulsing" }
            }),
            new PINEntry("CEX", false, new Dictionary<char,string>()
            {
                {'0', "Disabled" },
                {'1', "Standard CEX Mode" }
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char,string>()
            {
                {'2', "Host Control" },
                {'4', "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char,string>()
            {
                {'6', "Forward" },
                {'7', "Delivered" },
                {'8', "External" },
                {'9', "VA Limit" }
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char,string>()
            {
                {'0', "Don't Recover" },
                {'1', "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management", false, new Dictionary<char,string>()
            {
                {'0', "None" },
                {'1', "Enabled" }
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char,string>()
            {
                {'0', "Non-HALO" },
                {'1', "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char,string>()
            {
                {'0', "None" }
            }),
            new PINEntry("Match Interface", false, new Dictionary<char,string>()
            {
                {'0', "Disabled" },
                {'1', "Enabled" }
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char,string>()
            {
                {'0', "Disabled" },
                {'1', "Enabled" }
            }),
            new PINEntry("Reserved", true, new Dictionary<char,string>()
            {
                {'0', "0" }
            }),
            new PINEntry("Reserved", true, new Dictionary<char,string>()
            {
                {'0', "0" }
            }),
            new PINEntry("Reserved", true, new Dictionary<char,string>()
            {
                {'0', "0" }
            }),
            new PINEntry("Reserved", true, new Dictionary<char,string>()
            {
                {'0', "0" }
            }),
            new PINEntry("Reserved", true, new Dictionary<char,string>()
            {
                {'0', "0" }
            }),
            new PINEntry("Reserved", true, new Dictionary<char,string>()
            {
                {'0', "0" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char,string>()
            {
                {'0', "None" }
            })
        };

        // Default upper power bound until the MaxPower setter stores a nonzero value.
        private UInt16 maxPower = 3000;
        // Default frequency bounds, which GetBoundValues replaces when the unit returns nonzero
        // values. 13.56 MHz + 5% is 14,238,000 Hz and 13.56 MHz − 5% is 12,882,000 Hz, which
        // matches the "13.56 MHz ± 5%" frequency option in the PIN table.
        public virtual UInt32 MaxFrequency { get; set; } = 14238000;
        public UInt32 MinFrequency { get; set; } = 12882000;
        UInt16 reflectedPowerLimit;
        UInt16 maxExternalLimit;
        UInt16 pulseArcMode;
        UInt16 pulseMasterSlaveMode;
        UInt16 pulseMemoryMode;
        private Byte regulationMode;
        private Byte state0RegulationMode;
        protected Dictionary<UInt16, String> faultDescriptions { get; set; } = new Dictionary<UInt16, String>();
        protected Dictionary<UInt16, String> warningDescriptions { get; set; } = new Dictionary<UInt16, String>();
        protected Dictionary<Byte, String> systemStatisticsDescriptions { get; set; } = new Dictionary<Byte, String>();
        public Dictionary<Byte, String> ControlModes { get; protected set; } = new Dictionary<Byte, String>();
        // Keys 6 to 9 are the same characters' digit values as the "Default Regulation Mode" PIN
        // entry, with the same names.
        public Dictionary<Byte, String> RegulationModes { get; protected set; } = new Dictionary<Byte, String>() { { 6, "Forward" }, { 7, "Delivered" }, { 8, "External" }, { 9, "VA Limit" } };
        public Map<UInt16, String> IgnitionModes { get; protected set; } = new Map<UInt16, String>();
        // AutoStability search modes by numeric code, from 0 (Disabled) to 4 (Reversing).
        public Map<UInt16, String> AutoStabilitySearchModes { get; protected set; } = new Map<UInt16, String>() { { 0, "Disabled" }, { 1, "Standard" }, { 2, "Wide" }, { 3, "Narrow" }, { 4, "Reversing" } };
        // Each entry pairs a single-bit mask with a fault name, so a status word can be decoded by
        // ANDing it with each mask in turn. For example, 0x0009 matches LOW_12V (0x0001) and
        // INTLK_OPEN (0x0008). Bits above 0x1000 have no name in this table.
        protected List<Tuple<UInt16, string>> mainFPGAFaults { get; set; } = new List<Tuple<UInt16, string>>()
        {
            new Tuple<UInt16, string>(0x0001, "LOW_12V"),
            new Tuple<UInt16, string>(0x0002, "F47_EVENT"),
            new Tuple<UInt16, string>(0x0004, "LOGIC_PWR_SAVE"),
            new Tuple<UInt16, string>(0x0008, "INTLK_OPEN"),
            new Tuple<UInt16, string>(0x0010, "BOOST_SCR_OFF"),
            new Tuple<UInt16, string>(0x0020, "BOOST_OVER_V"),
            new Tuple<UInt16, string>(0x0040, "BOOST_UNDER_V"),
            new Tuple<UInt16, string>(0x0080, "FLUX_HIGH"),
            new Tuple<UInt16, string>(0x0100, "DAC_CTRL_LINK_BAD"),
            new Tuple<UInt16, string>(0x0200, "BOOST_LINK_BAD"),
            new Tuple<UInt16, string>(0x0400, "GEN_DATA_LINK_BAD"),
            new Tuple<UInt16, string>(0x0800, "AC_BAD"),
            new Tuple<UInt16, string>(0x1000, "TRP_SCR_INIT")
        };
        // Uses the same bit-mask-to-name layout. Bit 0x0002 has no entry, so a word with only that
        // bit set decodes to no name.
        protected List<Tuple<UInt16, string>> buckFPGAFaults { get; set; } = new List<Tuple<UInt16, string>>()
        {
            new Tuple<UInt16, string>(0x0001, "LOW_10V"),
            new Tuple<UInt16, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<UInt16, string>(0x0008, "SDOWN_LATCHED")
        };
        // Interrupt source flags, using the same mask-to-name layout. The masks begin at 0x0008,
        // and 0x0100 is not listed.
        protected List<Tuple<UInt16, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<UInt16, string>>()
        {
            new Tuple<UInt16, string>(0x0008, "Main Power Save"),
            new Tuple<UInt16, string>(0x0010, "Buck Power Save"),
            new Tuple<UInt16, string>(0x0020, "RF Control Power Save"),
            new Tuple<UInt16, string>(0x0040, "Main Comm Active"),
            new Tuple<UInt16, string>(0x0080, "Buck Comm Active"),
            new Tuple<UInt16, string>(0x0200, "RF Control Comm Active")
        };
        // RF control FPGA faults, covering only the lowest three bits.
        protected List<Tuple<UInt16, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<UInt16, string>>()
        {
            new Tuple<UInt16, string>(0x0001, "LOW_10V"),
            new Tuple<UInt16, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<UInt16, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };
        public Map<UInt32, String> LogicRegisters { get; protected set; } = new Map<UInt32, String>();
        public Dictionary<Int32, String> InputLatchEntries { get; protected set; } = new Dictionary<Int32, String>();
        public Dictionary<Int32, String> OutputLatchEntries { get; protected set; } = new Dictionary<Int32, String>();
        // The keys 0 to 7 give the position of each LED latch, from Fault to CVR Interlock 2.
        public Dictionary<Int32, String> LEDLatchEntries { get; protected set; } = new Dictionary<Int32, String>() { { 0, "Fault" }, { 1, "Overtemp" }, { 2, "Power Limit" }, { 3, "Interlock" }, { 4, "RF On Status" }, { 5, "AC On" }, { 6, "CVR Interlock 1" }, { 7, "CVR Interlock 2" } };
        public List<Tuple<UInt16, String>> Thermistors { get; protected set; } = new List<Tuple<UInt16, string>>();
        public List<Forms.Logging.LoggingEntry> LoggingEntries { get; protected set; } = new List<Forms.Logging.LoggingEntry>();
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // Fast DAQ trigger sources by numeric code, from 0 (Manual) to 5 (Setpoint Change).
        public virtual Dictionary<UInt16, String> FastDAQTriggers { get; protected set; } = new Dictionary<UInt16, string>() { { 0, "Manual" }, { 1, "RF ON" }, { 2, "RF State 1 Pulsing" }, { 3, "RF State 0 Pulsing" }, { 4, "Frequency Change" }, { 5, "Setpoint Change" } };
        // Time base codes 0 to 4 with their display labels.
        public virtual List<Tuple<Byte, String>> TimeBases { get; protected set; } = new List<Tuple<byte, String>>() { new Tuple<Byte, String>(0, "10 mS"), new Tuple<Byte, String>(1, "100 mS"), new Tuple<Byte, String>(2, "200 mS"), new Tuple<Byte, String>(3, "500 mS"), new Tuple<Byte, String>(4, "1000 mS") };
        // Each logging event is a name paired with its event code. The codes are not contiguous:
        // 0x04, 0x08 to 0x0A, 0x11, 0x18 and 0x1B have no entry, so a code must be looked up by
        // value and not by list position.
        public List<Tuple<String, Byte>> LoggingEvents { get; protected set; } = new List<Tuple<String, Byte>>()
        {
            new Tuple<String, Byte>("Tuning Status", 0x00),
            new Tuple<String, Byte>("Setpoint Ramping", 0x01),
            new Tuple<String, Byte>("Recipe Active", 0x02),
            new Tuple<String, Byte>("Recipe Enabled", 0x03),
            new Tuple<String, Byte>("RF Output On", 0x05),
            new Tuple<String, Byte>("RF Output Requested", 0x06),
            new Tuple<String, Byte>("Setpoint Tolerance", 0x07),
            new Tuple<String, Byte>("Coldplate Overtemp", 0x0B),
            new Tuple<String, Byte>("Frequency Mode", 0x0C),
            new Tuple<String, Byte>("Pulsing Enabled", 0x0D),
            new Tuple<String, Byte>("Arc Enabled", 0x0E),
            new Tuple<String, Byte>("Interlock", 0x0F),
            new Tuple<String, Byte>("Tuning Status State 0", 0x10),
            new Tuple<String, Byte>("High AC Line", 0x12),
            new Tuple<String, Byte>("Setpoint Ramping State 0", 0x13),
            new Tuple<String, Byte>("Low AC Line", 0x14),
            new Tuple<String, Byte>("Protection Limit", 0x15),
            new Tuple<String, Byte>("Setpoint Tolerance State 0", 0x16),
            new Tuple<String, Byte>("Frequency Mode State 0", 0x17),
            new Tuple<String, Byte>("Inverter Not Ready", 0x19),
            new Tuple<String, Byte>("Fieldbus Error", 0x1A),
            new Tuple<String, Byte>("CEX Enabled", 0x1C),
            new Tuple<String, Byte>("Fault Present", 0x1D),
            new Tuple<String, Byte>("Warning Present", 0x1E),
            new Tuple<String, Byte>("CEX Lock", 0x1F),
            new Tuple<String, Byte>("AC On", 0x20),
            new Tuple<String, Byte>("Error", 0x21),
            new Tuple<String, Byte>("Process Status", 0x22),
            new Tuple<String, Byte>("Polled Log Timer", 0x23)
        };

        // Passes the connection and its parameters to the base device and does nothing else; every
        // table above comes from field initializers.
        public Device_7434684_A00(AECommLibrary.AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }
        // Runs the base setup first and then this device's configuration variables, Smith chart
        // plots, monitor variables, fast DAQ variables and logging entries, in that order.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupLoggingEntries();
        }

        // Reads limit and frequency bounds from the unit. The three limit queries all write into
        // one local whose value this method never reads afterwards. Only the frequency results
        // change state here.
        protected override void GetBoundValues()
        {
            UInt16 controlBoundValue = 0;
            GetUserPowerLimit(ref controlBoundValue);
            GetUserReflectedLimit(ref controlBoundValue);
            GetMaxExternalFeedbackValue(ref controlBoundValue);
            UInt32 frequencyBoundValue = 0;
            // A new bound is applied only when the command returns 0 and the value is nonzero, so
            // a failed or empty reply keeps the previous bound, such as 12,882,000 at start.
            if (GetMinFrequency(ref frequencyBoundValue) == 0)
            {
                if (frequencyBoundValue != 0)
                {
                    MinFrequency = frequencyBoundValue;
                }
            }
            // The same local is reused for the maximum. The nonzero check keeps a 0 reply from
            // setting MaxFrequency to 0.
            if (GetMaxFrequency(ref frequencyBoundValue) == 0)
            {
                if (frequencyBoundValue != 0)
                {
                    MaxFrequency = frequencyBoundValue;
                }
            }
        }
        // Builds the feature flags from single PIN characters and from whether certain commands
        // succeed. Reset comes first, so a flag set for an earlier PIN does not carry over when
        // this PIN lacks the option.
        protected override void GetEnabledFeatures()
        {
            Features.Reset();
            // Position 2 is the tuning algorithm. Any value other than '0' enables tuning, and
            // '3', '6' and '8' also select the matching algorithm flag. A value such as '5' would
            // turn on tuning with no algorithm flag set.
            if (PIN[2] != '0')
            {
                Features.Tuning = true;
            }
            if (PIN[2] == '3')
            {
                Features.TuningAlgorithm3 = true;
            }
            else if (PIN[2] == '6')
            {
                Features.TuningAlgorithm6 = true;
            }
            else if (PIN[2] == '8')
            {
                Features.TuningAlgorithm8 = true;
            }
            // Position 5 is expansion port 1: '2' selects DeviceNet, while '8' or '9' select
            // EtherCAT. '3' and '6' set neither flag.
            if (PIN[5] == '2')
            {
                Features.DeviceNet = true;
            }
            else if (PIN[5] == '8' || PIN[5] == '9')
            {
                Features.EtherCAT = true;
            }
            if (PIN[7] == '1')
            {
                Features.LED = true;
            }
            // Position 12, the DC inverter count: only '2' marks the two-inverter build.
            if (PIN[12] == '2')
            {
                Features.TwoInverters = true;
            }
            // Position 14: any nonzero character enables pulsing, and '2' also enables dual
            // pulsing. For example, '2' sets both Pulsing and DualPulsing, and '1' sets only
            // Pulsing.
            if (PIN[14] != '0')
            {
                Features.Pulsing = true;
            }
            if (PIN[14] == '2')
            {
                Features.DualPulsing = true;
            }
            // Positions 15, 19, 20 and 23 switch on CEX, arc management, HALO and IMD. CEX and arc
            // management accept any nonzero character, while HALO and IMD require exactly '1'.
            if (PIN[15] != '0')
            {
                Features.CEX = true;
            }
            if (PIN[19] != '0')
            {
                Features.ArcManagement = true;
            }
            if (PIN[20] == '1')
            {
                Features.HALO = true;
            }
            if (PIN[23] == '1')
            {
                Features.IMD = true;
            }
            // The remaining features are detected by trying a command. A return of 0 counts as
            // support, and the value written into the shared local is not looked at.
            UInt16 controlBoundValue = 0;
            Int32 cmdResult = GetFastIgnitionSweepTime(ref controlBoundValue);
            if (cmdResult == 0)
            {
                Features.FastIgnition = true;
            }
            cmdResult = GetFastDAQMemoryType(ref controlBoundValue);
            if (cmdResult == 0)
            {
                Features.FastDAQ = true;
            }
            // Statistics support depends on the command's return code. 0x000C and 0x0063 leave the
            // flag off, while every other code, 0 included, turns it on.
            switch (GetStatisticsPulseFreqDutySampleCount(ref controlBoundValue))
            {
                case 0x000C:
                case 0x0063:
                    break;
                default:
                    Features.Statistics = true;
                    break;
            }
        }
    }
}
