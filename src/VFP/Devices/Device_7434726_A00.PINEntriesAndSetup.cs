/*
 * Describes one generator model to the rest of the application: tables that decode each character
 * of its PIN and extended PIN, fault-bit, register and logging code tables, frequency defaults,
 * and the startup and disconnect overrides. At connection time SetupDeviceInfo reads the PIN and
 * its extension, joins them with a dash into PIN, and then calls GetEnabledFeatures. That method
 * sets Features flags from fixed character positions of the joined string and from the return
 * codes of several device queries. GetBoundValues replaces the frequency defaults only with
 * successful non-zero reads. Comm_Disconnecting can stop a disconnect while RF is on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AECommLibrary;

using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using Configuration = VFP.Forms.Configuration;
using Info = VFP.Forms.Main.Info;
using Input = VFP.Forms.Main.Input;
using Readout = VFP.Forms.Main.Readout;
using Technical = VFP.Forms.Technical;
using AutoRun = VFP.Forms.AutoRun;
using ConfigFileEditor = VFP.Forms.ConfigFileEditor;
using DataLogging = VFP.Forms.DataLogging;
using EEPROM = VFP.Forms.EEPROM;
using EasyButton = VFP.Forms.EasyButton;
using FastDAQ = VFP.Forms.FastDAQ;
using Logging = VFP.Forms.Logging;
using Main = VFP.Forms.Main;
using Monitor = VFP.Forms.Monitor;
using ResetStatistics = VFP.Forms.ResetStatistics;
using SmithChart = VFP.Forms.SmithChart;
using Statistics = VFP.Forms.Statistics;
using SweepLog = VFP.Forms.SweepLog;

namespace VFP.Devices
{
    internal partial class Device_7434726_A00 : AEDevice, Input.IPowerOnOff, Readout.IFrequencyReadoutSingleDualPulsing, Readout.IPowerReadoutSingleDualPulsing, Input.IRegulationModeMultiLevelPulsing, Input.IRegulationMode, Input.IControlMode, Input.ISetpoint, Input.ISetpointDualLevelPulsing, Readout.IExternalReadbackBias, Info.IUnitInfo, Info.IGeneratorReadings, Info.IFenneRo, Info.IProcessStatus, Info.IFaultsWarnings, Main.IBasicViewDualPulsing, Main.IBasicViewStandard, Configuration.SerialPort.ISerialPort, Configuration.Network.INetwork, Configuration.Watchdog.IWatchdog, Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, Configuration.Limits.IPowerLimitsCorrectionCoeff, Configuration.Limits.IPowerLimits, Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Configuration.SetpointRamping.IRampingMemoryMode, Configuration.RTC.IRealTimeClock, Configuration.Recipe.IRecipe, Configuration.IEditRecipeDualPulsing, Configuration.IEditRecipe, Configuration.PIN.IPINReadOnly, Configuration.PIN.IExtendedPINReadOnly, Configuration.ArcManagement.IArcConfiguration, Configuration.ArcManagement.IArcStatus, Configuration.CEX.ICexControl, Configuration.Pulsing.IPulsingMode, Configuration.Pulsing.IPulsingParametersSimultaneousSend, Configuration.Pulsing.IPulsingParameters, Configuration.Pulsing.ISyncDelayDualPulsing, Configuration.Pulsing.ISlaveDualPulsing, Configuration.Pulsing.IPulsingOutput, Configuration.Pulsing.IPulsingRamp, Configuration.Pulsing.IPSyncInMultiplier, Configuration.Pulsing.IPulseMeasurementDelays, Configuration.Pulsing.IPulsingCapabilities, Configuration.Pulsing.IMeasuredPulsingParameters, Configuration.Pulsing.IPulseWarningErrorThreshold, Configuration.Pulsing.IPulseWarningFaultStatus, Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, Configuration.Frequency.IFastIgnitionTuningStepBounds, Configuration.Frequency.IFastIgnitionTuning, Configuration.Frequency.IFastIgnition, Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Configuration.Frequency.IFrequencyBasic, Configuration.Frequency.ITuningParametersDualLevelPulsing, Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Configuration.Frequency.IIgnitionMode, Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Configuration.Frequency.IFrequencyStep, Configuration.Frequency.IFrequencyStepGain, Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, Configuration.Frequency.IFrequencyTuningMode, Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Configuration.Frequency.ISweepParametersGammaAvgMask, Configuration.Frequency.IModelBasedMultiLevelPulsing, Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Configuration.UserCard.IUserReadbackFilterConfig, Configuration.UserCard.IUserCardLowScale, Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, Configuration.General.ISetpointChangeMaskTime, Configuration.General.IUnlockedFaultLatchState, SmithChart.ISmithChart, Logging.ILogging, Monitor.IMonitor, Statistics.IStatisticsDisplay, Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, FastDAQ.IFastDAQ, Technical.PIN.IPINEdit, Technical.PIN.IExtendedPINEdit, Technical.ControlLoop.ILoopOperation, Technical.ControlLoop.IDACSlider, Technical.SPIBusADCData.IMotherboardOnboardADC, Technical.SPIBusADCData.IMainBoostADC, Technical.Measurement.IMeasurementData, Technical.Measurement.IMeasurementCorrectionFactors, Technical.UserCard.IUserCardBase, Technical.UserCard.IInputLatchData, Technical.UserCard.IOutputLatchData, Technical.UserCard.IUserCardSetpointInput, Technical.UserCard.IUserCardDCBiasInput, Technical.UserCard.IForwardPowerDAC, Technical.UserCard.IReflectedPowerDAC, Technical.UserCard.IDeliveredPowerDAC, Technical.Thermistor.IColdplateWaterThermistor, Technical.Thermistor.IBoostIPEMThermistor, Technical.Thermistor.IHalfBridgeMasterSlave, Technical.Thermistor.IAuxControlThermistor, Technical.DMA.IRegisterEditorDualPulsing, Technical.DMA.IDCSectionFPGA, Technical.MaskedFaults.IMaskedFaultsNVSetState, Technical.MaskedFaults.IMaskedFaultsNV, Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Technical.Fan.IFanOperation4, Technical.Fan.IFanSpeed4SingleCommand, Technical.Fan.IFanAirFlow, Technical.LEDPanel.ILEDPanel, Technical.DCSection.IACLine3Phase, Technical.CEX.IPhaseOffsetCalibration, Technical.CEX.IOutputAmplitudeScaleFactor, Technical.CEX.IOutputPhaseCalibrationValue, Technical.DCFaultLog.IDCFaultLog, Technical.Pulsing.IMeasurementDelayTimeDualPulsing, EEPROM.IEEPROMDigitalSignature, EEPROM.IEEPROM, SweepLog.ISweepLog, ResetStatistics.IResetStatistics, DataLogging.IDataLogging, DataLogging.IInternalLogging, DataLogging.ILoggingEvent, DataLogging.ICommunicationLogging, AutoRun.IAutoRunDualPulsing, AutoRun.IAutoRun, EasyButton.IEasyButtonConfigFile, EasyButton.IEasyButton, ConfigFileEditor.IConfigFile
    {
        #region DEVICE VARIABLES
        // One entry per character of the base PIN, in order: entry n names position n, and its
        // dictionary maps each known character at that position to a description. There are 31
        // entries, so a base PIN with one character per entry spans indices 0–30.
        // GetEnabledFeatures hard-codes the same positions (PIN[2] for Tuning Algorithm, PIN[14]
        // for Pulsing, and so on), so this list and those indices must be kept aligned. The
        // boolean is true only for the Fast DAQ entry.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>()
            {
                { '1',  "2500 W" },
                { '2',  "3000 W" },
                { '3',  "3500 W" },
                { '4',  "5000 W" },
                { '5',  "8000 W" },
                { '6',  "1500 W" },
                { '7',  "2000 W" },
                { '8',  "6000 W" },
                { '9',  "1000 W" },
                { 'A',  "7000 W" },
                { 'B',  "15000 W" },
                { 'C',  "1250 W" },
                { 'D',  "5500 W" },
                { 'Z',  "EEPROM Selectable" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>()
            {
                { '5',  "400 KHz Fixed" },
                { '6',  "400 KHz Variable" },
                { '8',  "Fixed" },
                { '9',  "Variable" }
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>()
            {
                { '0',  "No Tuning" },
                { '3',  "Tuning Algorithm #3" },
                { '6',  "Tuning Algorithm #6" },
                { '8',  "Tuning Algorithm #8" }
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>()
            {
                { '1',  "1 Port, AEBus" },
                { '2',  "2 Ports, AEBus" },
                { '3',  "2 Ports, AEBus (μUSB)" }
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>()
            {
                { '0',  "None" },
                { '1',  "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>()
            {
                { '0',  "None" },
                { '2',  "DeviceNet (Dnet Control)" },
                { '3',  "Profibus" },
                { '6',  "DeviceNet (Host Control)" },
                { '9',  "EtherCAT COE" }
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>()
            {
                { '0',  "None" },
                { '1',  "LED Front Panel" },
                { '3',  "Passive Front Panel" }
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>()
            {
                { '2',  "25PIN APEX Std." },
                { '3',  "25PIN RFG" },
                { 'C',  "15PIN DeviceNet Digital" }
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>()
            {
                { '2',  "4X Digital" },
                { '3',  "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>()
            {
                { '1',  "Standard" },
                { '2',  "Paramount HF" },
                { '3',  "Paramount With Fan PWM" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>()
            {
                { '2',  "ColdFire MCF5474" }
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>()
            {
                { '1',  "One Inverter" }
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" },
                { '1',  "Enabled" },
                { '2',  "Dual Pulsing" }
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" },
                { '1',  "Standard CEX Mode" }
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>()
            {
                { '2',  "Host Control" },
                { '4',  "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>()
            {
                { '6',  "Forward" },
                { '7',  "Delivered" },
                { '8',  "External" },
                { '9',  "VA Limit" }
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>()
            {
                { '0',  "Don't Recover" },
                { '1',  "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>()
            {
                { '0',  "None" },
                { '1',  "Enabled" },
                { '2',  "Custom" }
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>()
            {
                { '0',  "Non-HALO" },
                { '1',  "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" },
                { '1',  "Enabled (UART)" },
                { '2',  "Enable (Auto-Data)" }
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            }),
            new PINEntry("Fast DAQ", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "None" }
            })
        };

        // Entries for the PIN extension, which is read separately and appended after a dash. This
        // list also has 31 entries. With the base PIN at indices 0–30 and the dash at 31,
        // extension entry k sits at PIN index 32 + k. So the third entry, PSYNC-IN Multipler, is
        // PIN[34], the index GetEnabledFeatures tests. The boolean is true only for that entry.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("PSYNC-IN Multipler", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0',  "Disabled" }
            })
        };

        private ushort maxPower = 5000;
        // These bounds hold until GetBoundValues gets a successful, non-zero reading from the
        // device; the defaults span 20000 either side of 400000. MaxFrequency is virtual so a
        // derived model can override it.
        public virtual uint MaxFrequency { get; set; } = 420000;
        public uint MinFrequency { get; set; } = 380000;

        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Keys 6–9 carry the same numbers as the characters '6'–'9' of the Default Regulation Mode
        // PIN entry, but as byte values. To look one up from a PIN character it must be converted,
        // for example '7' minus '0' gives 7 (Delivered), not cast, since (byte)'7' is 55.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" }
        };

        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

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
            { 6, "Interlock Auto" },
            { 7, "RF ON Auto" }
        };

        // Labels keyed by 32-bit base address: four Motherboard FPGA blocks at 0x60000000,
        // 0x60010000, 0x60030000 and 0x60040000, the User Card PLD at 0x60020000 between them, and
        // the CPU Module FPGA at 0xF0000000.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>()
        {
            { 0x60000000, "Motherboard FPGA (BCLK)" },
            { 0x60010000, "Motherboard FPGA (ADC)" },
            { 0x60030000, "Motherboard FPGA (RFCLK)" },
            { 0x60040000, "Motherboard FPGA (DDS)" },
            { 0x60020000, "User Card PLD" },
            { 0xF0000000, "CPU Module FPGA" }
        };

        // Each code is a single bit, 0x0001 through 0x1000 (bits 0–12), so several faults can be
        // present in one 16-bit word. For example, 0x0009 combines LOW_12V (0x0001) and INTLK_OPEN
        // (0x0008). Bits 13–15 have no label.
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

        // Same single-bit layout as mainFPGAFaults, but bit 0x0002 has no label, so a word with
        // only that bit set matches none of these entries.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };

        // Bits 0x0001–0x0004, one name each. LOW_10V and GENERAL_DATA_LINK_BAD reuse the codes
        // they have in buckFPGAFaults, so a code alone does not say which list it came from.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD")
        };

        // Single-bit flags from 0x0008 to 0x0200. Bits 0x0001–0x0004 and 0x0100 carry no label.
        // The three Power Save flags use bits 3–5 and the three Comm Active flags use bits 6, 7
        // and 9.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>(0x0200, "RF Control Comm Active")
        };

        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        // Virtual so a derived model can supply a different plot list.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // Trigger codes 0–5 with their labels, keyed as ushort.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" }
        };

        // Time base codes 0–4 with their labels. The codes are sequential but the intervals are
        // not, so the interval cannot be computed from the code: code 3 is 500 mS, not 300.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // Event names paired with codes, name first, the reverse of timeBases. The codes are not
        // contiguous (3, 4, 8–10 and others are absent), so they must be looked up rather than
        // taken from list position. For example, AC On is the 21st entry but has code 32.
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
        #endregion

        #region INITIALIZATION
        // Only forwards the comm link and its parameters to AEDevice; PIN reading, feature
        // detection and table setup happen in the overrides below.
        public Device_7434726_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        // Builds the full PIN first and only then derives Features from it. GetEnabledFeatures
        // reads positions past the dash, so the extension or its zero padding must already be in
        // place.
        protected override void SetupDeviceInfo()
        {
            // Fills the pin field. Its return code is ignored, so the steps below proceed with
            // whatever PIN holds afterward.
            GetPINNumber(ref pin);

            string pinExtension = "";
            // The call with 1 fills pinExtension. A return of 0 counts as success, and the
            // extension text is then appended after a dash.
            if (GetPINNumber(1, ref pinExtension) == 0)
            {
                PIN = PIN + "-" + pinExtension;
            }
            else
            {
                // On failure the suffix is a dash padded to 32 characters, that is '-' plus 31
                // zeros, one per ExtendedPINEntries position. PIN[34] therefore still exists and
                // reads '0', so features tied to the extension stay off.
                PIN += "-".PadRight(32, '0');
            }

            GetEnabledFeatures();
        }

        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();

            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Reads device limits. The three ushort reads share one scratch variable that each call
        // overwrites and that is not read here. The frequency reads replace MinFrequency or
        // MaxFrequency only when the call returns 0 and the value is non-zero. A failed read or a
        // reported 0 keeps the 380000/420000 defaults or an earlier value.
        protected override void GetBoundValues()
        {
            ushort boundValue = 0;
            GetUserPowerLimit(ref boundValue);
            GetUserReflectedLimit(ref boundValue);
            GetMaxExternalFeedbackValue(ref boundValue);

            uint boundValue2 = 0;
            // For example, return 0 with 390000 sets MinFrequency to 390000, while return 0 with a
            // value of 0 leaves it at 380000.
            if (GetMinFrequency(ref boundValue2) == 0 && boundValue2 != 0)
                MinFrequency = boundValue2;

            if (GetMaxFrequency(ref boundValue2) == 0 && boundValue2 != 0)
                MaxFrequency = boundValue2;
        }

        // Turns PIN characters and device probe results into Features flags. Positions are fixed
        // indices into the joined PIN string: 2 tuning, 3 serial ports, 5 Expansion I/O Port 1, 7
        // front panel, 14 pulsing, 15 CEX, 19 arc management, 20 HALO, 25 statistics and 34 the
        // third extension character. PIN must be at least 35 characters long, or PIN[34] throws
        // IndexOutOfRangeException.
        protected override void GetEnabledFeatures()
        {
            // Every test below only ever sets a flag to true; none sets one back to false. The
            // final SetFaultState(1, 1) call is judged only by its return: anything but 99 enables
            // UnlockedFaultSettings.
            Features.Reset();

            //Tuning
            if (PIN[2] != '0')
                Features.Tuning = true;
            // Any non-zero tuning character sets Tuning above. Only '3', '6' and '8' also pick an
            // algorithm flag, so another non-zero character gives Tuning with no algorithm flag
            // set.
            if (PIN[2] == '3')
                Features.TuningAlgorithm3 = true;
            else if (PIN[2] == '6')
                Features.TuningAlgorithm6 = true;
            else if (PIN[2] == '8')
                Features.TuningAlgorithm8 = true;
            //Serial Port
            if (PIN[3] == '3')
                Features.MicroUSB = true;
            //Port 1
            if (PIN[5] == '2')
                Features.DeviceNet = true;
            else if (PIN[5] == '9')
                Features.EtherCAT = true;
            //Front Panel
            if (PIN[7] == '1')
                Features.LED = true;
            //Pulsing
            if (PIN[14] != '0')
                Features.Pulsing = true;
            // '2' sets both flags, Pulsing from the non-zero test above and DualPulsing here,
            // while '1' sets Pulsing only.
            if (PIN[14] == '2')
                Features.DualPulsing = true;
            //CEX
            if (PIN[15] != '0')
                Features.CEX = true;
            //Arc
            if (PIN[19] != '0')
                Features.ArcManagement = true;
            //HALO
            if (PIN[20] == '1')
                Features.HALO = true;
            //Statistics
            if (PIN[25] == '1')
                Features.Statistics = true;
            //PSync-In Multiplier
            if (PIN[34] == '1')
                Features.PSyncInMultiplier = true;

            //Fast Ignition
            ushort boundValue = 0;
            // The value read into boundValue is not used; only the return code decides the
            // feature. Codes 12 and 99 leave FastIgnition off, and any other code, including 0,
            // turns it on.
            switch(GetFastIgnitionSweepTime(ref boundValue))
            {
                case 12:
                case 99:
                    break;
                default:
                    Features.FastIgnition = true;
                    break;
            }

            //Fast DAQ
            if (Comm is EthernetComm || Comm is USBComm || Comm is SimulationComm)
            {
                // Probed only over Ethernet, USB or simulation links, so any other Comm type never
                // sets FastDAQ whatever the device would reply. The same return-code rule as Fast
                // Ignition applies, with boundValue reused as a throwaway.
                switch (GetFastDAQTriggerPosition(ref boundValue))
                {
                    case 12:
                    case 99:
                        break;
                    default:
                        Features.FastDAQ = true;
                        break;
                }
            }

            //Unlocked Fault Settings
            if (SetFaultState(1, 1) != 99)
                Features.UnlockedFaultSettings = true;
        }

        // Runs when the link is about to close. If RF reads as on, the user chooses: Yes turns RF
        // off and then disconnects, No disconnects with RF left on, and Cancel stops the
        // disconnect. A non-zero return from the state read skips the prompt entirely.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool rfState = false;
            if (GetOutputIsOn(ref rfState) == 0 && rfState)
            {
                DialogResult result = AEMessageBox.Show
                    ("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (result == DialogResult.Yes)
                    Off();
                else if (result == DialogResult.Cancel)
                {
                    // Setting Cancel and returning before the base call keeps the base handling
                    // from running for a cancelled disconnect.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached after Yes or No, or when RF is off or its state could not be read.
            base.Comm_Disconnecting(sender, e);
        }
        #endregion
    }
}
