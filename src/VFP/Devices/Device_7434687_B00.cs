/*
 * Describes one generator model to the VFP user interface. It implements the many interfaces from
 * the VFP.Forms namespaces listed on the class, and it holds this model's lookup tables: fault and
 * interrupt bit names, PIN option meanings, logic register addresses, FastDAQ triggers, time bases
 * and logging events. It also caches limits and modes, and each one raises a change event when its
 * value changes. The constructor only hands the communication objects to AEDevice, while the
 * overrides SetupDeviceFeatures, GetBoundValues and GetEnabledFeatures fill this state from the
 * connected unit. Comm_Disconnecting asks the user what to do before disconnecting while RF output
 * is on.
 */
using System;
using System.Collections.Generic;

namespace VFP.Devices
{
    internal partial class Device_7434687_B00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButton
        {
            #region Device Callbacks
            // Backing fields for the limit and mode properties below. They all start at zero, so a
            // listener reading a property before the first successful device read gets 0, not a
            // device value.
            private ushort reflectedPowerLimit = default;
            private ushort maxExternalLimit = default;
            private ushort pulseArcMode = default;
            private ushort pulseMasterSlaveMode = default;
            private ushort pulseMemoryMode = default;
            private byte regulationMode = default;
            private byte state0RegulationMode = default;
            #endregion Device Callbacks

            #region Device Properties
            // Cached maximum power. The protected setter is the only way to change it, and it
            // fires MaxPowerLimitChanged just when a new, nonzero value actually changes the
            // cache.
            public virtual ushort MaxPower
            {
                get => maxPower;
                protected set
                {
                    // A zero value is ignored, so a failed or empty read cannot wipe the limit.
                    // For example, setting 0 while maxPower is 5000 leaves 5000 and raises no
                    // event, and setting 15000 stores it and raises one event.
                    if (maxPower != value && value != default)
                    {
                        maxPower = value;
                        OnMaxPowerLimitChanged();
                    }
                }
            }
            // Starts at 5000, the same figure as the "5000 W" label of PIN option '4' under Output
            // Power. It stays at 5000 until the setter receives a different nonzero value.
            private ushort maxPower = 5000;

            // Unlike MaxPower, this setter accepts zero. Any value that differs from the cached
            // one, including 0, is stored and raises ReflectedPowerLimitChanged.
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

            // Uses the same change-only pattern as ReflectedPowerLimit. Zero is accepted, and the
            // event fires once for each real change.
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

            // A plain auto-property with a public setter and no change event. GetBoundValues
            // overwrites the default only when the device returns success and a nonzero value.
            public virtual uint MaxFrequency
            {
                get;
                set;
            } = 14238000;

            // Its default is below MaxFrequency's default. Like MaxFrequency it is replaced only
            // by a successful, nonzero read in GetBoundValues.
            public uint MinFrequency
            {
                get;
                set;
            } = 12882000;

            // Writing the same value again is a no-op. A differing value is stored first and then
            // PulseArcModeChanged is raised, so handlers reading the property see the new value.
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

            // Follows the same store-then-notify order as PulseArcMode, and raises
            // PulseMasterSlaveModeChanged only on a real change.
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

            // Raises PulseMemoryModeChanged only when the stored value actually differs from the
            // new one.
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

            // Keys match the RegulationModes table (6 to 9). The setter stores the new value
            // before raising RegulationModeChanged.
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

            // Has its own backing field but shares RegulationModeChanged with RegulationMode. A
            // handler therefore cannot tell from the event which of the two changed and must read
            // both.
            public virtual byte State0RegulationMode
            {
                get => state0RegulationMode;
                protected set
                {
                    if (state0RegulationMode != value)
                    {
                        state0RegulationMode = value;
                        OnRegulationModeChanged();
                    }

                }
            }

            // Protected description tables keyed by code. They start empty, so any filling happens
            // outside the declarations shown here, and a lookup of an absent code finds nothing.
            protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

            protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

            protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

            // Starts empty, unlike RegulationModes, so this file supplies no control mode names.
            public Dictionary<byte, string> ControlModes
            {
                get;
                protected set;
            } = new Dictionary<byte, string>();

            // Keys 6 to 9 equal the characters '6' to '9' that the Default Regulation Mode PIN
            // entry accepts. This lets a PIN digit and a regulation mode name be related by the
            // same number.
            public Dictionary<byte, string> RegulationModes
            {
                get;
                protected set;
            } = new Dictionary<byte, string>()
            {
                { 6, "Forward" },
                { 7, "Delivered" },
                { 8, "External" },
                { 9, "VA Limit" },
            };

            // Declared as a Map rather than a Dictionary, like LogicRegisters. It starts empty.
            public Map<ushort, string> IgnitionModes
            {
                get;
                protected set;
            } = new Map<ushort, string>();

            // Input and output latch name tables start empty. LEDLatchEntries below is the only
            // latch table filled in its declaration.
            public Dictionary<int, string> InputLatchEntries
            {
                get;
                protected set;
            } = new Dictionary<int, string>();

            public Dictionary<int, string> OutputLatchEntries
            {
                get;
                protected set;
            } = new Dictionary<int, string>();

            // Eight names keyed 0 to 7. The protected setter lets a derived class swap the whole
            // table.
            public Dictionary<int, string> LEDLatchEntries
            {
                get;
                protected set;
            } = new Dictionary<int, string>()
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

            // Maps the unit's logic register base addresses to readable names for the register
            // editor. The addresses are kept exactly as listed and are not in ascending order.
            public Map<uint, string> LogicRegisters
            {
                get;
                protected set;
            } = new Map<uint, string>()
            {
                { 0x60010000, "Motherboard FPGA (BCLK)" },
                { 0x60030000, "Motherboard FPGA (ADC)" },
                { 0x60060000, "Motherboard FPGA (RFCLK)" },
                { 0x60070000, "Motherboard FPGA (DDS)" },
                { 0x60020000, "User Card PLD" },
                { 0xF0000000, "CPU Module FPGA" },
            };

            // Names for the main FPGA fault word. Each code is a distinct single bit, so several
            // faults can be set in one word and tested independently, for example 0x0009 holds
            // both LOW_12V and INTLK_OPEN.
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

            // Single-bit fault names for the buck FPGA, read in the same way as mainFPGAFaults.
            protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
            {
                new Tuple<ushort, string>(0x0001, "LOW_10V"),
                new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
                new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
            };

            // Single-bit fault names for the RF control FPGA. Bit 0x0004 has the same name here as
            // in the buck table.
            protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
            {
                new Tuple<ushort, string>(0x0001, "LOW_10V"),
                new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
                new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
            };

            // Single-bit flag names for the initial interrupt source word, which cover power save
            // and comm active states for the main, buck and RF control sections.
            protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
            {
                new Tuple<ushort, string>(0x0008, "Main Power Save"),
                new Tuple<ushort, string>(0x0010, "Buck Power Save"),
                new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
                new Tuple<ushort, string>(0x0040, "Main Comm Active"),
                new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
                new Tuple<ushort, string>(0x0200, "RF Control Comm Active")
            };

            // Public lists that start empty and are replaced only through the protected setters.
            // SetupDeviceFeatures calls the setup routines that populate this model's entries.
            public List<VFP.Forms.Logging.LoggingEntry> LoggingEntries
            {
                get;
                protected set;
            } = new List<VFP.Forms.Logging.LoggingEntry>();

            public virtual List<VFP.Forms.SmithChart.SmithChartPlot> SmithChartPlots
            {
                get;
                protected set;
            } = new List<VFP.Forms.SmithChart.SmithChartPlot>();

            public List<VFP.Forms.Monitor.MonitorVariable> MonitorVariables
            {
                get;
                protected set;
            } = new List<VFP.Forms.Monitor.MonitorVariable>();

            // Two tables keyed by ushort, each holding a list of floats for the real and imaginary
            // gamma FastDAQ data. Both start empty.
            protected Dictionary<ushort, List<float>> GammaImaginaryFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();

            protected Dictionary<ushort, List<float>> GammaRealFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();

            public List<VFP.Forms.FastDAQ.FastDAQVariable> FastDAQVariables
            {
                get;
                protected set;
            } = new List<VFP.Forms.FastDAQ.FastDAQVariable>();

            // Trigger choices keyed 0 to 5, with 0 being a manual trigger and the others tied to
            // RF and setpoint events.
            public Dictionary<ushort, string> FastDAQTriggers
            {
                get;
                protected set;
            } = new Dictionary<ushort, string>()
            {
                { 0, "Manual" },
                { 1, "RF ON" },
                { 2, "RF State 1 Pulsing" },
                { 3, "RF State 0 Pulsing" },
                { 4, "Frequency Change" },
                { 5, "Setpoint Change" }
            };

            // Full time base list whose byte codes run 0 to 4.
            public List<Tuple<byte, string>> TimeBases
            {
                get;
                protected set;
            } = new List<Tuple<byte, string>>()
            {
                new Tuple<byte, string>(0, "10 mS"),
                new Tuple<byte, string>(1, "100 mS"),
                new Tuple<byte, string>(2, "200 mS"),
                new Tuple<byte, string>(3, "500 mS"),
                new Tuple<byte, string>(4, "1000 mS")
            };

            // Customer-facing time bases. The list is the same as TimeBases minus code 0 ("10
            // mS"), and it is virtual so a derived model can offer another set.
            public virtual List<Tuple<byte, string>> CustomerTimeBases
            {
                get;
                protected set;
            } = new List<Tuple<byte, string>>()
            {
                new Tuple<byte, string>(1, "100 mS"),
                new Tuple<byte, string>(2, "200 mS"),
                new Tuple<byte, string>(3, "500 mS"),
                new Tuple<byte, string>(4, "1000 mS")
            };

            // Describes each PIN position in order: a name, a flag and the allowed characters with
            // their meanings. The indices checked in GetEnabledFeatures line up with this order,
            // for example index 14 is Pulsing, where '2' means Dual Pulsing, and index 26 is
            // FastDAQ. The flag is true only for Fast Ignition, Statistics, FastDAQ and Hidden
            // Faults.
            public List<PINEntry> PINEntries
            {
                get;
                protected set;
            } = new List<PINEntry>()
            {
                new PINEntry("Output Power", false, new Dictionary<char, string>(){
                        {'4', "5000 W"},
                        {'B', "15000 W"},
                        {'Z', "EEPROM Selectable" }}),
                new PINEntry("Output Frequency", false, new Dictionary<char, string>(){
                        {'8', "Fixed"},
                        {'9', "Variable"}}),
                new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>(){
                        {'0', "No Tuning" },
                        {'3', "Tuning Algorithm #3"},
                        {'6', "Tuning Algorithm #6"}}),
                new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>(){
                        {'1', "1 Port, AEBus"},
                        {'2', "2 Ports, AEBus"}}),
                new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>(){
                        {'0', "None"},
                        {'1', "10/100 BaseT Port"}}),
                new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>(){
                        {'0', "None"},
                        {'2', "DeviceNet (Dnet Control)"},
                        {'3', "Profibus"},
                        {'6', "DeviceNet (Host Control)"},
                        {'9', "EtherCAT COE"}}),
                new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>(){
                        {'0', "None"}}),
                new PINEntry("Front Panel Option", false, new Dictionary<char, string>(){
                        {'0', "None"},
                        {'1', "LED Front Panel"},
                        {'3', "Passive Front Panel"}}),
                new PINEntry("Analog User Card", false, new Dictionary<char, string>(){
                        {'2', "25PIN APEX Std."},
                        {'3', "25PIN RFG"},
                        {'8', "25PIN NV3"},
                        {'9', "25PIN APEX G Option"},
                        {'C', "15PIN DeviceNet Digital"},
                        {'D', "25PIN DeviceNet Digital"},
                        {'G', "25PIN APEX 2X Ext"}}),
                new PINEntry("Measurement System", false, new Dictionary<char, string>(){
                        {'2', "4X Digital" },
                        {'3', "Simulation Mode" }}),
                new PINEntry("Logic Board", false, new Dictionary<char, string>(){
                        {'1', "Standard"}}),
                new PINEntry("CPU Module", false, new Dictionary<char, string>(){
                        {'2', "ColdFire MCF5474"}}),
                new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>(){
                        {'1', "One Inverter"}}),
                new PINEntry("Output Circulator", false, new Dictionary<char, string>(){
                        {'0', "None" }}),
                new PINEntry("Pulsing", false, new Dictionary<char, string>(){
                        {'0', "Disabled"},
                        {'1', "Enabled"},
                        {'2', "Dual Pulsing"}}),
                new PINEntry("CEX", false, new Dictionary<char, string>(){
                        {'0', "Disabled"},
                        {'1', "Standard CEX Mode"}}),
                new PINEntry("Default Control Mode", false, new Dictionary<char, string>(){
                        {'2', "Host Control"},
                        {'4', "Analog Control"}}),
                new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>(){
                        {'6', "Forward"},
                        {'7', "Delivered"},
                        {'8', "External"},
                        {'9', "VA Limit"}}),
                new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>(){
                        {'0', "Don't Recover"},
                        {'1', "Recover After F47 Event"}}),
                new PINEntry("Arc Management", false, new Dictionary<char, string>(){
                        {'0', "None"},
                        {'1', "Enabled"}}),
                new PINEntry("HALO Mode", false, new Dictionary<char, string>(){
                        {'0', "Non-HALO"},
                        {'1', "HALO Serial Mode"}}),
                new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>(){
                        {'0', "None"}}),
                new PINEntry("Match Interface", false, new Dictionary<char, string>(){
                        {'0', "Disabled"},
                        {'1', "Enabled"}}),
                new PINEntry("IMD Filter", false, new Dictionary<char, string>(){
                        {'0', "Disabled"}}),
                new PINEntry("Fast Ignition", true, new Dictionary<char, string>(){
                        {'0', "Disabled"},
                        {'1', "Enabled"}}),
                new PINEntry("Statistics", true, new Dictionary<char, string>(){
                        {'0', "Disabled"},
                        {'1', "Enabled"}}),
                new PINEntry("FastDAQ", true, new Dictionary<char, string>(){
                        {'0', "Disabled"},
                        {'1', "Enabled"}}),
                new PINEntry("Hidden Faults", true, new Dictionary<char, string>(){
                        {'0', "Disabled"},
                        {'1', "Enabled"}}),
                new PINEntry("Reserved", false, new Dictionary<char, string>(){
                        {'0', "None"}}),
                new PINEntry("Reserved", false, new Dictionary<char, string>(){
                        {'0', "None"}}),
                new PINEntry("Reserved", false, new Dictionary<char, string>(){
                        {'0', "None"}})
            };
            #endregion Device Properties

            #region Device Functions
            // Adds nothing beyond the AEDevice base constructor. All model setup happens later
            // through the overridden hooks.
            public Device_7434687_B00(AECommLibrary.AEBusComm _comm, VFP.Communication.CommunicationParams _commParams)
            :base(_comm, _commParams)
            {
            }

            // Runs base setup first and then this model's tables in a fixed order: configuration,
            // monitor, FastDAQ, Smith chart and logging.
            protected override void SetupDeviceFeatures()
            {
                base.SetupDeviceFeatures();
                SetupConfigurationVariables();
                SetupMonitorVariables();
                SetupFastDAQVariables();
                SetupSmithChartPlots();
                SetupLoggingEntries();
            }

            // Refreshes the bounds from the device. The power reads pass one local by reference
            // and ignore their return codes. The frequency range changes only on a zero return
            // code with a nonzero value, so a failed read keeps the previous or default bound.
            protected override void GetBoundValues()
            {
                // One buffer is reused for all three power reads, and its value is not read again
                // in this method.
                ushort power = default;
                GetUserPowerLimit(ref power);
                GetUserReflectedLimit(ref power);
                GetMaxExternalFeedbackValue(ref power);
                uint freq = default;
                // Both conditions must hold. A nonzero return code, or success with a value of 0,
                // leaves MinFrequency unchanged.
                if (GetMinFrequency(ref freq) == 0 && freq != default)
                {
                    MinFrequency = freq;
                }
                // freq still holds the minimum-frequency result here, and only a successful,
                // nonzero read replaces MaxFrequency.
                if (GetMaxFrequency(ref freq) == 0 && freq != default)
                {
                    MaxFrequency = freq;
                }
            }

            // Rebuilds the Features flags from PIN characters and two device queries. Every branch
            // only sets a flag to true, so the Reset call is what clears flags left over from an
            // earlier PIN.
            protected override void GetEnabledFeatures()
            {
                // Without this reset, a feature enabled by a previous PIN or query would stay on
                // after reconnecting to a unit that lacks it.
                Features.Reset();

                // Tuning is on for any character other than '0' at the Tuning Algorithm position.
                // The chain below additionally sets an algorithm flag only for '3', '6' or '8', so
                // any other nonzero character gives Tuning with no algorithm flag.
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

                // Expansion I/O Port 1: '2' sets DeviceNet and '9' sets EtherCAT. The other listed
                // options, '3' and '6', set neither flag.
                if (PIN[5] == '2')
                {
                    Features.DeviceNet = true;
                }
                else if (PIN[5] == '9')
                {
                    Features.EtherCAT = true;
                }

                // Only '1' (LED Front Panel) sets LED. '3' (Passive Front Panel) does not.
                if (PIN[7] == '1')
                {
                    Features.LED = true;
                }

                // Any nonzero Pulsing character enables pulsing. A '2' also enables dual pulsing
                // in the next check, so DualPulsing never appears without Pulsing.
                if (PIN[14] != '0')
                {
                    Features.Pulsing = true;
                }

                if (PIN[14] == '2')
                {
                    Features.DualPulsing = true;
                }

                // Any nonzero CEX character sets CEX.
                if (PIN[15] != '0')
                {
                    Features.CEX = true;
                }

                // Only '1' at the HALO position sets HALO.
                if (PIN[20] == '1')
                {
                    Features.HALO = true;
                }

                // The value read is ignored, and only the return code of each query decides the
                // flag. The same buffer is reused for both queries.
                ushort result = default;
                // Return codes 0x000c and 0x0063 leave FastIgnition off. Every other code,
                // including 0, turns it on, so the device query decides this rather than the Fast
                // Ignition PIN position.
                switch (GetFastIgnitionSweepTime(ref result))
                {
                    case 0x000c:
                    case 0x0063:
                        break;
                    default:
                        Features.FastIgnition = true;
                        break;
                }

                // Uses the same rule as the fast ignition check, based on the statistics sample
                // count query's return code.
                switch (GetStatisticsPulseFreqDutySampleCount(ref result))
                {
                    case 0x000c:
                    case 0x0063:
                        break;
                    default:
                        Features.Statistics = true;
                        break;
                }

                // Any nonzero character at the Arc Management position sets ArcManagement.
                if (PIN[19] != '0')
                {
                    Features.ArcManagement = true;
                }

                // Only '1' at the FastDAQ position sets FastDAQ.
                if (PIN[26] == '1')
                {
                    Features.FastDAQ = true;
                }
            }
            #endregion Device Functions

            #region Device Events
            // Raised by the property setters above, always after the new value is stored.
            // RegulationModeChanged serves both RegulationMode and State0RegulationMode.
            public event EventHandler MaxPowerLimitChanged;
            public event EventHandler ReflectedPowerLimitChanged;
            public event EventHandler MaxExternalLimitChanged;
            public event EventHandler PulseArcModeChanged;
            public event EventHandler PulseMasterSlaveModeChanged;
            public event EventHandler PulseMemoryModeChanged;
            public event EventHandler RegulationModeChanged;
            // Each raiser checks the event for null and then calls it with this instance and
            // EventArgs.Empty. They are virtual so a derived model can add work around the
            // notification.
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

            protected virtual void OnRegulationModeChanged()
            {
                if (RegulationModeChanged != null)
                {
                    RegulationModeChanged(this, EventArgs.Empty);
                }
            }

            // Runs before the base disconnect logic. The user is asked only when the on-state read
            // succeeds and reports RF on; if the read fails, the disconnect goes ahead without a
            // prompt.
            protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
            {
                bool on = false;
                if ((GetOutputIsOn(ref on) == 0) && on)
                {
                    // Yes turns the output off and then disconnects. No disconnects with RF left
                    // on. Cancel stops the disconnect.
                    var message = Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", Forms.MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);
                    if (message == System.Windows.Forms.DialogResult.Yes)
                    {
                        Off();
                    }
                    else if (message == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Setting Cancel and returning skips base.Comm_Disconnecting, so the base
                        // class's disconnect handling does not run when the user cancels.
                        e.Cancel = true;
                        return;
                    }
                }
                // Reached on Yes, on No, and when no prompt was shown.
                base.Comm_Disconnecting(sender, e);
            }

            #endregion Device Events

            #region Logging
            // Pairs logging event names with byte codes. The codes are not contiguous (3, 4, 8 to
            // 10 and others are absent), so the byte must be looked up and never inferred from the
            // list position.
            private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>()
            {
                new Tuple<string,byte>("Tuning Status", 0),
                new Tuple<string,byte>("Setpoint Ramping", 1),
                new Tuple<string,byte>("Recipe Active", 2),
                new Tuple<string,byte>("RF Output On", 5),
                new Tuple<string,byte>("RF Output Requested", 6),
                new Tuple<string,byte>("Setpoint Tolerance", 7),
                new Tuple<string,byte>("Coldplate Overtemp", 11),
                new Tuple<string,byte>("Frequency Mode", 12),
                new Tuple<string,byte>("Pulsing Enabled", 13),
                new Tuple<string,byte>("Arc Enabled", 14),
                new Tuple<string,byte>("Interlock", 15),
                new Tuple<string,byte>("High AC Line", 18),
                new Tuple<string,byte>("Low AC Line", 20),
                new Tuple<string,byte>("Protection Limit", 21),
                new Tuple<string,byte>("Inverter Not Ready", 25),
                new Tuple<string,byte>("Fieldbus Error", 26),
                new Tuple<string,byte>("CEX Enabled", 28),
                new Tuple<string,byte>("Fault Present", 29),
                new Tuple<string,byte>("Warning Present", 30),
                new Tuple<string,byte>("CEX Lock", 31),
                new Tuple<string,byte>("AC On", 32),
                new Tuple<string,byte>("Error", 33),
                new Tuple<string,byte>("Process Status", 34),
                new Tuple<string,byte>("Polled Log Timer", 35)
            };

            #endregion Logging
        }
}
