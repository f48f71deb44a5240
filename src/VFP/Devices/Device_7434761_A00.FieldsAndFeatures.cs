/*
 * Defines one device's lookup tables, default limits and the mapping from its PIN string to
 * feature flags. The many interfaces list the views and settings screens this class serves.
 * PINEntries gives labels for each PIN character, and GetEnabledFeatures reads single characters
 * of PIN to switch flags on in Features. GetBoundValues reads the device limits and replaces the
 * frequency defaults only when a read succeeds with a nonzero value. SetupDeviceFeatures runs the
 * base setup first, then the local setup steps in a fixed order.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Input;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;

namespace VFP.Devices
{
    partial class Device_7434761_A00 : AEDevice,
                               Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IPhaseAngleMode,
                               Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane,
                               Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
                               Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl,
                               Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Input.IControlMode,
                               Forms.Main.Input.ISetpoint, Forms.Main.Input.ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, Forms.Main.Input.ISetpointDualLevelPulsing,
                               Forms.Main.Readout.IExternalReadbackBias,
                               Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings,
                               Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard,
                               Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork, Forms.Configuration.Watchdog.IWatchdog,
                               Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
                               Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits,
                               Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                               Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                               Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.PIN.IPINReadOnly,
                               Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus,
                               Forms.Configuration.CEX.ICexControl,
                               Forms.Configuration.IMD.IIMDControl,
                               Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
                               Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,
                               Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, Forms.Configuration.Pulsing.IPulsingParameters,
                               Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing,
                               Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                               Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                               Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IPulseModulation,
                               Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition,
                               Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic,
                               Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode,
                               Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain,
                               Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, Forms.Configuration.Frequency.IFrequencyTuningMode,
                               Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                               Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFrequencySkip,
                               Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                               Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                               Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
                               Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
                               Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                               Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.UserCard.IUserCardConfiguration,
                               Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                               Forms.Configuration.General.ISetpointChangeMaskTime, Forms.Configuration.General.IUnlockedFaultLatchState,
                               Forms.Configuration.ConfigFile.IDeviceConfig,
                               Forms.Configuration.SyncTech.ISyncTech,
                               Forms.SmithChart.ISmithChart,
                               Forms.Logging.ILogging,
                               Forms.Monitor.IMonitor,
                               Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                               Forms.FastDAQ.IFastDAQ,
                               Forms.Technical.PIN.ITemporaryPINEdit, Forms.Technical.PIN.IPINEdit,
                               Forms.Technical.ControlLoop.ILoopOperation, Forms.Technical.ControlLoop.IDACSlider,
                               Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IMainBoostADC, Forms.Technical.SPIBusADCData.IBuckADC, Forms.Technical.SPIBusADCData.IRFControlADC,
                               Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic, Forms.Technical.Measurement.IPhaseAngleFET,
                               Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput,
                               Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC,
                               Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IBoostThermistor, Forms.Technical.Thermistor.IBuckThermistor, Forms.Technical.Thermistor.IRFControlThermistor,
                               Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.DMA.IDCSectionFPGA,
                               Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                               Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                               Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanAirFlow,
                               Forms.Technical.LEDPanel.ILEDPanel,
                               Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageCurrent,
                               Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                               Forms.Technical.DCFaultLog.IDCFaultLog,
                               Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM,
                               Forms.SweepLog.ISweepLog,
                               Forms.ResetStatistics.IResetStatistics,
                               Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging,
                               Forms.ConfigFileEditor.IConfigFile,
                               Forms.EasyButton.IEasyButtonConfigFile,
                               Forms.EasyButton.IEasyButton,
                               Forms.AutoRun.IAutoRunDualPulsing,
                               Forms.AutoRun.IAutoRun
    {
        // One entry per PIN character, in position order, so an entry's index is the PIN index
        // GetEnabledFeatures reads. For example, index 2 is Tuning Algorithm and index 14 is
        // Pulsing. Each entry maps an allowed character to its label, so a character not in the
        // dictionary has no label here. Two entries share the name "Reserved", so look entries up
        // by position, not by name. Only Fast Ignition, Statistics, FastDAQ and Hidden Faults pass
        // true as the second argument.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry> 
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>
            {
                { '2', "3000 W" }, { '4', "5000 W" }, { '6', "1500 W" }, { '8', "6000 W" }, { 'B', "15000 W" }, { 'Z', "EEPROM Selectable" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>
            {
                { '1', "60 MHz Variable" }, { '7', "60 MHz Fixed" }, { '8', "Fixed" }, { '9', "Variable" }
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
            {
                { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" }, { '8', "Tuning Algorithm #8" }
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
            {
                { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" }, { '3', "2 Ports, AEBus (μUSB)" }
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
            {
                { '0', "None" }, { '1', "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
            {
                { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '9', "EtherCAT COE" }
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>
            {
                { '0', "None" }, { '1', "LED Front Panel" }, { '3', "Passive Front Panel" }
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>
            {
                { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN APEX G Option" }, { 'C', "15PIN RFG w/ DeviceNet" }, { 'D', "APEX H Option" }, { 'G', "25PIN APEX 2X Ext" }
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>
            {
                { '2', "4X Digital" }, { '3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>
            {
                { '1', "Standard" }, { '2', "Paramount HF" }, { '3', "Paramount With Fan PWM" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>
            {
                { '2', "ColdFire MCF5474" }
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
            {
                { '1', "One Inverter" }
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Dual Pulsing" }
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '1', "Standard CEX Mode" }
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>
            {
                { '2', "Host Control" }, { '4', "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
            {
                { '7', "Output" }, { '8', "External" }, { '9', "VA Limit" }
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
            {
                { '0', "Don't Recover" }, { '1', "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>
            {
                { '0', "None" }, { '1', "Enabled" }
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>
            {
                { '0', "Non-HALO" }, { '1', "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Enabled (Auto-Data)" }
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '1', "Enabled" }
            }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '1', "Enabled" }
            }),
            new PINEntry("Statistics", true, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '1', "Enabled" }
            }),
            new PINEntry("FastDAQ", true, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '1', "Enabled" }
            }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '1', "Enabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>
            {
                { '0', "Disabled" }, { '2', "Type 2 Enabled" }
            })
        };

        #region Fields and Properties

        // Default that stays as the limit unless something in the class overwrites it; as a ushort
        // it cannot go above 65535.
        ushort maxPower = 3000;
        // Default limit held as a uint; nothing in this method set changes it.
        uint maxCurrentLimit = 20000;

        // Upper frequency bound. It starts at 63000000 and is replaced by GetBoundValues only when
        // the device reports a nonzero maximum. It is virtual so a derived device can supply its
        // own value.
        public virtual uint MaxFrequency { get; set; } = 63000000;
        // Lower frequency bound, default 57000000. Together with MaxFrequency it gives a window
        // centred on 60000000, with 3000000 on each side. GetBoundValues overwrites it under the
        // same success and nonzero rule.
        public uint MinFrequency { get; set; } = 57000000;

        // The phase angle reading starts in sensor mode.
        PhaseAngleMode phaseAngleReadingMode = PhaseAngleMode.Sensor;

        // These three description tables start empty, so any lookup fails until entries are added.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Empty when constructed, so no control mode has a name until it is filled.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string> {};
        // Keys are the numeric mode codes. Only codes 7 and 10 have labels, and any other code has
        // no name in this table.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 7, "Output Power" }, 
            { 10, "Output Current" }
        };
        // Starts empty.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        // The input and output latch tables start empty, unlike LEDLatchEntries below.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Keys 0 to 7 give eight positions, each with one LED label and with no gaps.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            { 0, "Fault" }, { 1, "Overtemp" }, { 2, "Power Limit" }, { 3, "Interlock" }, { 4, "RF On Status" }, { 5, "AC On" }, { 6, "Interlock Auto" }, { 7, "RF ON Auto" }
        };

        // Starts empty.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        // Each mask has exactly one bit set, from 0x0001 up to 0x1000, so a status word can be
        // decoded by testing every mask in turn. For example, a value of 0x0009 matches 0x0001 and
        // 0x0008, which gives LOW_12V and INTLK_OPEN. Bits above 0x1000 have no name.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_12V"), new Tuple<ushort, string>(0x0002, "F47_EVENT"), new Tuple<ushort, string>(0x0004, "LOGIC_PWR_SAVE"), new Tuple<ushort, string>(0x0008, "INTLK_OPEN"),
            new Tuple<ushort, string>(0x0010, "BOOST_SCR_OFF"), new Tuple<ushort, string>(0x0020, "BOOST_OVER_V"), new Tuple<ushort, string>(0x0040, "BOOST_UNDER_V"), new Tuple<ushort, string>(0x0080, "FLUX_HIGH"),
            new Tuple<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD"), new Tuple<ushort, string>(0x0200, "BOOST_LINK_BAD"), new Tuple<ushort, string>(0x0400, "GEN_DATA_LINK_BAD"), new Tuple<ushort, string>(0x0800, "AC_BAD"),
            new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT")
        };

        // Only bits 0x0001, 0x0004 and 0x0008 are named. A set 0x0002 bit in a buck status matches
        // no entry.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"), new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"), new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED")
        };

        // Three single-bit masks cover the low three bits of the RF control status.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0001,"LOW_10V"), new Tuple<ushort, string>(0x0002,"SNUBBER_V_HIGH"), new Tuple<ushort, string>(0x0004,"GENERAL_DATA_LINK_BAD")
        };

        // Named bits are 0x0008, 0x0010, 0x0040 and 0x0080. Other bits in an interrupt source
        // value have no label.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save") , new Tuple<ushort, string>(0x0010, "Buck Power Save") , new Tuple<ushort, string>(0x0040, "Main Comm Active") , new Tuple<ushort, string>(0x0080, "Buck Comm Active")
        };

        // IDs 0 to 2 are the plain matrices, and adding 0x4 gives each one's phase-rotated
        // partner: 0 pairs with 4, 1 with 5 and 2 with 6. ID 3 is not listed.
        public List<Tuple<byte, string>> CorrectionMatrices { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0x0, "Center Frequency Matrix"), new Tuple<byte, string>(0x1, "Correction Matrix A"), new Tuple<byte, string>(0x2, "Correction Matrix B"),
            new Tuple<byte, string>(0x4, "Phase Rotated Center Matrix"), new Tuple<byte, string>(0x5, "Phase Rotated Corr. Matrix A"), new Tuple<byte, string>(0x6, "Phase Rotated Corr. Matrix B")
        };

        #region Features

        // The logging, Smith chart, monitor and FastDAQ lists start empty and are not filled in
        // this code.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
        // Virtual, unlike the other three lists, so a derived device can replace the set of plots.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        // Trigger codes run from 0 to 5 with no gaps, one label each.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0, "Manual" }, { 1, "RF ON" }, { 2, "RF State 1 Pulsing" }, { 3, "RF State 0 Pulsing" }, { 4, "Frequency Change" }, { 5, "Setpoint Change" }
        };

        // Codes 0x00 to 0x04 select the time base. A code above 0x04 matches no label.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0x00, "10 mS"), new Tuple<byte, string>(0x01, "100 mS"), new Tuple<byte, string>(0x02, "200 mS"), new Tuple<byte, string>(0x03, "500 mS"), new Tuple<byte, string>(0x04, "1000 mS")
        };

        // Name comes first and code second, the reverse of the other tuple tables. Codes go up in
        // order but skip values such as 3, 4 and 8 to 10, so a code's list index is not the code.
        private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>> 
        {
            new Tuple<string, byte>("Tuning Status", 0), new Tuple<string, byte>("Setpoint Ramping", 1), new Tuple<string, byte>("Recipe Active", 2), new Tuple<string, byte>("RF Output On", 5), new Tuple<string, byte>("RF Output Requested", 6), new Tuple<string, byte>("Setpoint Tolerance", 7), new Tuple<string, byte>("Coldplate Overtemp", 11), new Tuple<string, byte>("Frequency Mode", 12), new Tuple<string, byte>("Pulsing Enabled", 13), new Tuple<string, byte>("Arc Enabled", 14), new Tuple<string, byte>("Interlock", 15), new Tuple<string, byte>("High AC Line", 18), new Tuple<string, byte>("Low AC Line", 20), new Tuple<string, byte>("Protection Limit", 21), new Tuple<string, byte>("Inverter Not Ready", 25), new Tuple<string, byte>("Fieldbus Error", 26), new Tuple<string, byte>("CEX Enabled", 28), new Tuple<string, byte>("Fault Present", 29), new Tuple<string, byte>("Warning Present", 30), new Tuple<string, byte>("CEX Lock", 31), new Tuple<string, byte>("AC On", 32), new Tuple<string, byte>("Error", 33), new Tuple<string, byte>("Process Status", 34), new Tuple<string, byte>("Polled Log Timer", 35)
        };

        #endregion

        #endregion

        // Passes the communication object and its parameters to AEDevice and does nothing itself.
        // In C#, field initializers run before the base constructor, so the tables above are
        // already filled if the base calls any override during construction.
        public Device_7434761_A00(AECommLibrary.AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {

        }

        // Builds this device's features on top of whatever the base class set up.
        protected override void SetupDeviceFeatures()
        {
            // The base setup runs first, so the device-specific steps after it can build on its
            // result.
            base.SetupDeviceFeatures();
            // The five local steps run in this fixed order: configuration, monitor, FastDAQ, Smith
            // chart, then logging. Keep that order when adding a step.
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Reads the device's limit values and updates the frequency window from what the device
        // reports.
        protected override void GetBoundValues()
        {
            // Scratch variables for the limit reads. Their results are not read again in this
            // method.
            ushort value1 = 0;
            uint value2 = 0;

            // All three calls write into the same value1, so each read overwrites the one before
            // it.
            GetUserPowerLimit(ref value1);
            GetUserReflectedLimit(ref value1);
            GetMaxExternalFeedbackValue(ref value1);
            // This read uses the uint scratch value, unlike the three ushort reads above.
            GetMaximumCurrentOutputLimit(ref value2);

            // One variable holds both the minimum and the maximum read in turn.
            uint freq = 0;
            // A return of 0 counts as success, and only then is freq looked at. Any other return
            // keeps the current MinFrequency.
            if (GetMinFrequency(ref freq) == 0)
            {
                // A reported 0 is ignored, so the default stays. For example, a successful read of
                // 40000000 sets MinFrequency to 40000000, but a successful read of 0 leaves it at
                // 57000000.
                if (freq != 0)
                    MinFrequency = freq;
            }

            // Same rule for the upper bound: replaced only on a 0 return with a nonzero frequency,
            // otherwise it stays at 63000000 or its earlier value.
            if (GetMaxFrequency(ref freq) == 0)
            {
                if (freq != 0)
                    MaxFrequency = freq;
            }
        }

        // Turns PIN characters into feature flags. Each check can only set a flag to true, so
        // clearing everything first is what removes features a previous PIN had turned on.
        protected override void GetEnabledFeatures()
        {
            // Without this reset, flags from an earlier call would remain set when the PIN no
            // longer asks for them.
            Features.Reset();

            // Position 2 is Tuning Algorithm. Any character except '0' turns tuning on, even one
            // with no label in PINEntries.
            if (PIN[2] != '0')
                Features.Tuning = true;

            // Only '3', '6' and '8' select a specific algorithm, and at most one of the three can
            // be set. A different nonzero character gives Tuning with no algorithm flag.
            if (PIN[2] == '3')
                Features.TuningAlgorithm3 = true;

            else if (PIN[2] == '6')
                Features.TuningAlgorithm6 = true;

            else if (PIN[2] == '8')
                Features.TuningAlgorithm8 = true;

            // Position 3 is Integrated Serial Ports. Only '3', the micro USB variant, sets
            // MicroUSB.
            if (PIN[3] == '3')
                Features.MicroUSB = true;

            // Position 5 is Expansion I/O Port 1. '2' selects DeviceNet and '9' selects EtherCAT.
            // The other listed choices, such as '6' and '3', set neither flag.
            if (PIN[5] == '2')
                Features.DeviceNet = true;

            else if (PIN[5] == '9')
                Features.EtherCAT = true;

            // Position 7 is Front Panel Option. Only '1' counts as the LED panel, so '3' leaves
            // LED off.
            if (PIN[7] == '1')
                Features.LED = true;

            // Position 14 is Pulsing. Any character except '0' turns pulsing on.
            if (PIN[14] != '0')
                Features.Pulsing = true;

            // '2' sets DualPulsing in addition to Pulsing, so dual pulsing never shows up without
            // plain pulsing also set.
            if (PIN[14] == '2')
                Features.DualPulsing = true;

            // Position 15 is CEX. Any character except '0' enables it.
            if (PIN[15] != '0')
                Features.CEX = true;

            // Position 19 is Arc Management. Any character except '0' enables it.
            if (PIN[19] != '0')
                Features.ArcManagement = true;

            // Position 20 is HALO Mode. Only '1' enables it.
            if (PIN[20] == '1')
                Features.HALO = true;

            // Position 23 is IMD Filter. Only '1' enables it.
            if (PIN[23] == '1')
                Features.IMD = true;

            // Positions 24 to 26 are Fast Ignition, Statistics and FastDAQ. Each is enabled only
            // by '1'.
            if (PIN[24] == '1')
                Features.FastIgnition = true;

            if (PIN[25] == '1')
                Features.Statistics = true;

            if (PIN[26] == '1')
                Features.FastDAQ = true;

            // Position 22 is Match Interface. Only '2', the Auto-Data choice, sets SyncTech, while
            // '1' leaves it off.
            if (PIN[22] == '2')
                Features.SyncTech = true;

            // PulseModulation is set only when position 29 holds '1'.
            if (PIN[29] == '1')
                Features.PulseModulation = true;

            // This is the only flag decided by the return of a call rather than by a PIN
            // character. Any result other than 99 from SetFaultState(1, 1) enables
            // UnlockedFaultSettings.
            if (SetFaultState(1, 1) != 99)
                Features.UnlockedFaultSettings = true;
        }
    }
}
