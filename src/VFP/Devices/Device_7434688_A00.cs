/*
 * Describes one RF device type to the rest of the application: lookup tables turn fault bits, PIN
 * characters, register addresses, latch indexes and mode codes into display text, and
 * change-notifying properties hold power limits and the pulsing and regulation modes.
 * SetupDeviceFeatures first lets the base class set up, then fills the configuration, monitor,
 * FastDAQ, Smith chart and logging lists in that order. GetBoundValues reads the power,
 * reflected-power, external-feedback and frequency bounds from the unit. GetEnabledFeatures
 * rebuilds the Features flags from PIN characters and from the return codes of two probe calls.
 * Each limit and mode property raises its event only when a write changes the stored value, and
 * disconnecting while RF is on asks the user first and can cancel the disconnect.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;

namespace VFP.Devices
{
    partial class Device_7434688_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC25, VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        // Fault and warning descriptions are keyed by 16-bit code and system statistics
        // descriptions by byte; all three start empty, so a lookup finds nothing until entries are
        // added.
        protected Dictionary<UInt16, string> faultDescriptions { get; set; } = new Dictionary<UInt16, string>();
        protected Dictionary<UInt16, string> warningDescriptions { get; set; } = new Dictionary<UInt16, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        // ControlModes starts empty, unlike RegulationModes below, which is filled at
        // construction.
        public Dictionary<Byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // The keys 6 to 9 are the same codes, as characters, that PINEntries lists for "Default
        // Regulation Mode". A PIN character '7' and a mode byte of 7 therefore both read as
        // "Delivered".
        public Dictionary<Byte, string> RegulationModes { get; protected set; } = new Dictionary<Byte, string>()
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" }
        };
        // IgnitionModes uses the Map type rather than a Dictionary and starts with no entries.
        public Map<UInt16, string> IgnitionModes { get; protected set; } = new Map<UInt16, string>();
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // One fixed label for each LED latch index from 0 through 7; an index outside that range
        // has no label here.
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
        // Pairs each 32-bit register base address with the label of the logic device it belongs
        // to. The address is the key, so each address can appear only once.
        public Map<UInt32, string> LogicRegisters { get; protected set; } = new Map<UInt32, string>()
        {
            { 0x60E00000, "Motherboard FPGA (BCLK)" },
            { 0x60E20000, "Motherboard FPGA (ADC)" },
            { 0x60E30000, "Motherboard FPGA (DAC)" },
            { 0x60E50000, "Motherboard FPGA (RFCLK)" },
            { 0x60E60000, "Motherboard FPGA (DDS)" },
            { 0x60E40000, "User Card PLD" },
            { 0xF0000000, "CPU Module FPGA" }
        };
        // Each entry pairs a single-bit mask with a fault name, so a status word can be named by
        // testing each mask in turn. For example, a word of 0x0028 has the 0x0008 and 0x0020 bits
        // set, giving INTLK_OPEN and BOOST_OVER_V.
        protected List<Tuple<UInt16, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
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
        // This list has no 0x0002 entry, so a set 0x0002 bit in a buck fault word gets no name
        // from it.
        protected List<Tuple<UInt16, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };
        // Same mask-to-name layout as the other FPGA fault lists, covering the three lowest bits.
        protected List<Tuple<UInt16, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };
        // Masks start at 0x0008 and skip 0x0100, so bits 0x0001, 0x0002, 0x0004 and 0x0100 of the
        // interrupt source word have no label.
        protected List<Tuple<UInt16, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>(0x0200, "RF Control Comm Active")
        };

        // Entries are kept in a fixed order, one per PIN character position. The characters
        // GetEnabledFeatures tests at PIN positions 2, 5, 7, 14, 15, 19 and 20 are codes listed by
        // the entries at those same list indexes. For example, index 2 is "Tuning Algorithm" with
        // codes '3', '6' and '8'. A character that is missing from an entry's dictionary has no
        // description.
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
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>()
            {
                { '0', "None" },
                { '2', "DeviceNet (Dnet Control)" },
                { '3', "Profibus" },
                { '6', "DeviceNet (Host Control)" },
                { '9', "EtherCAT COE" }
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
                { 'C', "15PIN DeviceNet Digital" },
                { 'D', "25PIN DeviceNet Digital" },
                { 'G', "25PIN APEX 2X Ext" }
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>()
            {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>()
            {
                { '1', "Standard" },
                { '3', "Paramount With Fan PWM" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>()
            {
                { '2', "ColdFire MCF5474" }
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
                { '6', "Forward" },
                { '7', "Delivered" },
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
                { '1', "Enabled" }
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "None" }
            })
        };

        // Starts at 3000, the smallest "Output Power" option in PINEntries, and keeps that value
        // until a nonzero, different value is written.
        protected UInt16 maxPower = 3000;
        public virtual UInt16 MaxPower
        {
            get
            {
                return maxPower;
            }
            protected set
            {
                // A zero write is ignored, so MaxPower can never become 0. An equal write is
                // ignored too, so MaxPowerLimitChanged fires only on a real change.
                if((value != maxPower) && (value != 0))
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        protected UInt16 reflectedPowerLimit;
        public UInt16 ReflectedPowerLimit
        {
            get
            {
                return reflectedPowerLimit;
            }
            protected set
            {
                // Unlike MaxPower, zero is accepted here, so a write of 0 clears the limit and
                // raises the event if the old value was nonzero.
                if(value != reflectedPowerLimit)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        protected UInt16 maxExternalLimit;
        public UInt16 MaxExternalLimit
        {
            get
            {
                return maxExternalLimit;
            }
            protected set
            {
                // As with the reflected limit, zero is a valid value, and only a different value
                // raises MaxExternalLimitChanged.
                if(value != maxExternalLimit)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        // Both frequency bounds are plain properties with no change event, so views do not learn
        // of a new value unless they read it again. GetBoundValues sets them only from successful,
        // nonzero reads.
        public virtual UInt32 MaxFrequency { get; set; }
        public UInt32 MinFrequency { get; set; }

        // Each limit has its own event, and each is raised with this device as sender and
        // EventArgs.Empty.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;

        // The null check skips raising the event when nobody has subscribed; the other On...
        // methods follow the same pattern.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if(MaxPowerLimitChanged != null)
            {
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if(ReflectedPowerLimitChanged != null)
            {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if(MaxExternalLimitChanged != null)
            {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        protected UInt16 pulseArcMode;
        public virtual UInt16 PulseArcMode
        {
            get
            {
                return pulseArcMode;
            }
            protected set
            {
                // Only a changed value is stored and announced, so writing the same pulse arc mode
                // again raises no event.
                if(pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        public event EventHandler PulseArcModeChanged;
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
            {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        protected UInt16 pulseMasterSlaveMode;
        public virtual UInt16 PulseMasterSlaveMode
        {
            get
            {
                return pulseMasterSlaveMode;
            }
            protected set
            {
                // Same change-only rule as PulseArcMode, raising PulseMasterSlaveModeChanged.
                if(pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        public event EventHandler PulseMasterSlaveModeChanged;
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
            {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        protected UInt16 pulseMemoryMode;
        public virtual UInt16 PulseMemoryMode
        {
            get
            {
                return pulseMemoryMode;
            }
            protected set
            {
                // Same change-only rule, raising PulseMemoryModeChanged.
                if(pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }
        public event EventHandler PulseMemoryModeChanged;
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
            {
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        protected Byte regulationMode;
        public virtual Byte RegulationMode
        {
            get
            {
                return regulationMode;
            }
            protected set
            {
                // Only a different byte is stored and announced through RegulationModeChanged.
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        // State0RegulationMode raises the same RegulationModeChanged event as RegulationMode. A
        // handler cannot tell from the event alone which of the two changed, so it needs to read
        // both.
        protected Byte state0RegulationMode;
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
                    OnRegulationModeChanged();
                }
            }
        }

        public event EventHandler RegulationModeChanged;
        protected virtual void OnRegulationModeChanged()
        {
            if(RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        // The logging, Smith chart and monitor lists start empty; SetupDeviceFeatures calls the
        // setup methods for them.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Gamma pages are keyed by a 16-bit page number, and each holds a list of single-precision
        // samples.
        protected Dictionary<UInt16, List<Single>> GammaImaginaryFastDAQPages { get; set; } = new Dictionary<UInt16, List<Single>>();
        protected Dictionary<UInt16, List<Single>> GammaRealFastDAQPages { get; set; } = new Dictionary<UInt16, List<Single>>();
        // FastDAQVariables starts empty and is filled by SetupFastDAQVariables during
        // SetupDeviceFeatures.
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // Trigger codes 0 through 5 map to the labels offered as FastDAQ trigger sources.
        public Dictionary<UInt16, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" }
        };

        // Each time base pairs a byte code from 0 to 4 with its display label, so code 3 is shown
        // as "500 mS".
        List<Tuple<Byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            new Tuple<Byte, string>(0, "10 mS"),
            new Tuple<Byte, string>(1, "100 mS"),
            new Tuple<Byte, string>(2, "200 mS"),
            new Tuple<Byte, string>(3, "500 mS"),
            new Tuple<Byte, string>(4, "1000 mS")
        };

        // The tuple order here is name first, then event number, which is the reverse of
        // timeBases. The numbers have gaps, such as 3, 4 and 8 to 10, so they are event
        // identifiers and not list positions.
        List<Tuple<string, Byte>> loggingEvents = new List<Tuple<string, byte>>()
        {
            new Tuple<string, Byte>("Tuning Status", 0),
            new Tuple<string, Byte>("Setpoint Ramping", 1),
            new Tuple<string, Byte>("Recipe Active", 2),
            new Tuple<string, Byte>("RF Output On", 5),
            new Tuple<string, Byte>("RF Output Requested", 6),
            new Tuple<string, Byte>("Setpoint Tolerance", 7),
            new Tuple<string, Byte>("Coldplate Overtemp", 11),
            new Tuple<string, Byte>("Frequency Mode", 12),
            new Tuple<string, Byte>("Pulsing Enabled", 13),
            new Tuple<string, Byte>("Arc Enabled", 14),
            new Tuple<string, Byte>("Interlock", 15),
            new Tuple<string, Byte>("High AC Line", 18),
            new Tuple<string, Byte>("Low AC Line", 20),
            new Tuple<string, Byte>("Protection Limit", 21),
            new Tuple<string, Byte>("Inverter Not Ready", 25),
            new Tuple<string, Byte>("Fieldbus Error", 26),
            new Tuple<string, Byte>("CEX Enabled", 28),
            new Tuple<string, Byte>("Fault Present", 29),
            new Tuple<string, Byte>("Warning Present", 30),
            new Tuple<string, Byte>("CEX Lock", 31),
            new Tuple<string, Byte>("AC On", 32),
            new Tuple<string, Byte>("Error", 33),
            new Tuple<string, Byte>("Process Status", 34),
            new Tuple<string, Byte>("Polled Log Timer", 35)
        };

        // The constructor does no work of its own. Field initializers run before the base
        // constructor, so every table above is already filled if the base class calls into this
        // device while it is being built.
        public Device_7434688_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        protected override void SetupDeviceFeatures()
        {
            // Base setup runs before the device-specific lists are filled; the five setup calls
            // then run in this fixed order.
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        protected override void GetBoundValues()
        {
            // val is only a scratch target. The three reads share it, this method never reads it
            // back, and their return codes are ignored.
            UInt16 val = 0;
            GetUserPowerLimit(ref val);
            GetUserReflectedLimit(ref val);

            GetMaxExternalFeedbackValue(ref val);

            // min is reused for both frequency reads, and a return of 0 is taken as success. A
            // bound is overwritten only on success with a nonzero value, so a read of 0 keeps the
            // previous bound. If GetMaxFrequency fails, min may still hold the minimum, but the
            // return-code check stops it from being used as the maximum.
            UInt32 min = 0;
            if((GetMinFrequency(ref min) == 0) && (min != 0))
            {
                MinFrequency = min;
            }

            if ((GetMaxFrequency(ref min) == 0) && (min != 0))
            {
                MaxFrequency = min;
            }
        }

        protected override void GetEnabledFeatures()
        {
            // Every check below only ever sets a flag to true. Reset runs first so that flags from
            // an earlier PIN or connection do not carry over.
            Features.Reset();

            // Any tuning character other than '0' enables Tuning. Only '3', '6' and '8' also
            // select an algorithm flag, so any other nonzero character leaves Tuning on with no
            // algorithm chosen.
            if (PIN[2] != '0')
                Features.Tuning = true;
            if (PIN[2] == '3')
                Features.TuningAlgorithm3 = true;
            else if (PIN[2] == '6')
                Features.TuningAlgorithm6 = true;
            else if (PIN[2] == '8')
                Features.TuningAlgorithm8 = true;
            // Only '2' sets DeviceNet and only '9' sets EtherCAT. Every other character at this
            // position leaves both flags off.
            if (PIN[5] == '2')
                Features.DeviceNet = true;
            else if (PIN[5] == '9')
                Features.EtherCAT = true;
            // Only '1' turns on the LED feature; '0' and '3' leave it off.
            if (PIN[7] == '1')
                Features.LED = true;
            // '1' sets Pulsing alone, while '2' passes both tests and sets Pulsing and
            // DualPulsing.
            if (PIN[14] != '0')
                Features.Pulsing = true;
            if (PIN[14] == '2')
                Features.DualPulsing = true;
            if (PIN[15] != '0')
                Features.CEX = true;
            // Only '1' at this position enables HALO.
            if (PIN[20] == '1')
                Features.HALO = true;

            // The result depends only on the call's return code, not on the value placed in val.
            // Codes 12 and 99 leave FastIgnition off, and any other code, including 0, turns it
            // on.
            UInt16 val = 0;
            switch(GetFastIgnitionSweepTime(ref val))
            {
                case 12:
                case 99:
                    break;
                default:
                    Features.FastIgnition = true;
                    break;
            }

            // Same rule as the fast ignition probe: 12 and 99 leave Statistics off and every other
            // return code enables it. val is overwritten again and never used.
            switch(GetStatisticsPulseFreqDutySampleCount(ref val))
            {
                case 12:
                case 99:
                    break;
                default:
                    Features.Statistics = true;
                    break;
            }

            if (PIN[19] != '0')
                Features.ArcManagement = true;
            // FastDAQ is enabled only when this position holds exactly '1'.
            if (PIN[26] == '1')
                Features.FastDAQ = true;
        }

        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // If GetOutputIsOn returns a nonzero code, isOn is not trusted and no prompt appears;
            // the disconnect simply goes ahead.
            bool isOn = false;
            if ((GetOutputIsOn(ref isOn) == 0) && isOn)
            {
                DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Yes turns RF off and then continues the disconnect. No skips straight to the
                // base handler with RF still on. Cancel sets e.Cancel and returns before the base
                // handler, so the base handler never runs for a cancelled disconnect.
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
            base.Comm_Disconnecting(sender, e);
        }

    }
}
