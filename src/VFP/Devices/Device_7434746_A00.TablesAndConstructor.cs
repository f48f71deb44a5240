/*
 * Holds one device model's fixed lookup tables and its startup hooks. The tables cover the PIN and
 * extended PIN option codes, mode and register name maps, Fast DAQ trigger and time-base choices,
 * and the logging event list. The constructor only passes the communication objects to AEDevice.
 * SetupDeviceInfo reads the base PIN, then appends the extended part after a dash, or a
 * zero-filled placeholder when that read fails, and calls GetEnabledFeatures last.
 * SetupDeviceFeatures runs the base setup before this model's own setup steps. GetBoundValues
 * replaces the default frequency bounds only with nonzero values that the device reports
 * successfully.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Monitor;
using System.Reflection;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434746_A00 : AEDevice,
        IPowerOnOff, IControlMode, ISetpointDualLevelPulsing,
        ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo,
        IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing,
        IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, 
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, 
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, 
        IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, 
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities,
        IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
        IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, 
        ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, 
        IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, 
        IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, 
        ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech,
        ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, 
        IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, 
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing,
        IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4,
        ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM,
        IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, 
        IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
        // PIN option table. Entries keep their list order, and each pairs a heading with a bool
        // and a map from a code character to its label. Keys are case-sensitive chars and include
        // letters as well as digits, such as 'C', 'D', 'G' and 'M'. The bool is true only for Fast
        // Ignition, Fast DAQ, Hidden Faults, the Reserved entry and Pulse Modulation. A character
        // with no key in an entry's map has no label in this table.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>()
            {
                { '2', "3000 W" },
                { '6', "1500 W" },
                { '7', "2000 W" },
                { '8', "6000 W" },
                { '9', "1000 W" },
                { 'C', "1250 W" },
                { 'D', "5500 W" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>()
            {
                { '0', "13.56 MHz Fixed" },
                { '2', "13.56 MH +/- 5%" },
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
                { '2', "2 Ports, AEBus" },
                { '3', "2 Ports, AEBus (μUSB)" }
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
                { '1', "LED Front Panel" }
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>()
            {
                { '2', "25PIN APEX Std." },
                { '3', "25PIN RFG" },
                { '8', "25PIN NV3" },
                { '9', "25PIN APEX G Option" },
                { 'G', "APEX 2X Ext Option" },
                { 'M', "ZENTETOR w/ Dual PSync" }
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>()
            {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>()
            {
                { '2', "Paramount HF" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>()
            {
                { '2', "ColdFire MCF5474" }
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>()
            {
                { '1', "1 Inverter" },
                { '2', "2 Inverters" },
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>()
            {
                { '0', "None" },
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
                { '1', "Enabled" },
                { '2', "Custom Arc Management" }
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
            new PINEntry("Statistics", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Fast DAQ", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>()
            {
                { '0', "Hidden" },
                { '1', "Visible" }
            }),
            new PINEntry("Reserved", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Pulse Modulation", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" },
                { '2', "Type 2" }
            })
        };

        // Extended PIN option table, built the same way as PINEntries. It has 31 entries, and
        // every one of them offers '0' as a code. Only the second entry, RF Bias DAC Selection,
        // offers more than one code, and only the first has its bool set to true.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Reserved", true, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("RF Bias DAC Selection", false, new Dictionary<char, string>()
            {
                { '0', "LTC2601" },
                { '1', "LTC2642" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>()
            {
                { '0', "Disabled" }
            })
        };

        // Private power default of 3000, the same figure as code '2' ("3000 W") in the Output
        // Power entry.
        private ushort maxPower = 3000;
        // Default upper frequency bound. 14,238,000 is 13,560,000 plus 5 percent, which matches
        // the "13.56 MH +/- 5%" option text. GetBoundValues overwrites it with a nonzero value
        // read from the device. Unlike MinFrequency it is virtual, so a derived model can override
        // it.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        // Default lower bound. 12,882,000 is 13,560,000 minus 5 percent. GetBoundValues replaces
        // it on the same terms as MaxFrequency.
        public uint MinFrequency { get; set; } = 12882000;

        // The fault, warning and system statistics description maps all start empty. The fault and
        // warning maps use ushort keys, and the statistics map uses byte keys.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Control mode labels keyed by byte. This map starts empty, unlike RegulationModes below.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Keys 6 to 9 carry the same codes and labels as the Default Regulation Mode entry in
        // PINEntries. That entry stores them as the chars '6' to '9', while this map stores them
        // as the byte numbers 6 to 9. Matching one to the other therefore needs the digit value,
        // not the character code.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { (byte)6, "Forward" },
            { (byte)7, "Delivered" },
            { (byte)8, "External" },
            { (byte)9, "VA Limit" }
        };

        // Ignition mode map, which starts empty. AutoStabilitySearchModes below uses the same Map
        // type.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        // Search mode codes run without gaps from 0 (Disabled) to 4 (Reversing).
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            { 0, "Disabled" },
            { 1, "Standard" },
            { 2, "Wide" },
            { 3, "Narrow" },
            { 4, "Reversing" }
        };

        // Logic device names keyed by 32-bit address values. Five of the six keys share the 0x60
        // top byte and differ only in the next byte (0x01, 0x03, 0x06, 0x07, 0x02). They are not
        // in numeric order. The CPU module entry stands apart at 0xF0000000.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>()
        {
            { 0x60010000, "Motherboard FPGA (BCLK)" },
            { 0x60030000, "Motherboard FPGA (ADC)" },
            { 0x60060000, "Motherboard FPGA (RFCLK)" },
            { 0x60070000, "Motherboard FPGA (DDS)" },
            { 0x60020000, "User Card PLD" },
            { 0xF0000000, "CPU Module FPGA" }
        };

        // The input and output latch maps start empty. LEDLatchEntries below is filled in place.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Eight LED latch labels, one for each key from 0 to 7, with no gaps.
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

        // The thermistor list of ushort and label pairs starts empty. So do the logging, Smith
        // chart, monitor and Fast DAQ variable lists below.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();

        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        // Virtual, so a derived model can supply its own plot list in place of this empty one.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        // Trigger labels keyed by FastDAQTriggering values cast to ushort, so the keys are
        // whatever numbers that enum assigns. The two pulsing triggers tell RF state 1 apart from
        // RF state 0.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { (ushort)FastDAQTriggering.Manual, "Manual" },
            { (ushort)FastDAQTriggering.RFOn, "RF ON" },
            { (ushort)FastDAQTriggering.RFOnState1PulsingMode, "RF State 1 Pulsing" },
            { (ushort)FastDAQTriggering.RFOnState0PulsingMode, "RF State 0 Pulsing" },
            { (ushort)FastDAQTriggering.FrequencyChange, "Frequency Change" },
            { (ushort)FastDAQTriggering.SetpointChange, "Setpoint Change" }
        };

        // Threshold triggers sit in a separate map keyed by FastDAQThresholdTriggering values. It
        // offers only reflected and forward power.
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { (ushort)FastDAQThresholdTriggering.ReflectedPower, "Reflected Power" },
            { (ushort)FastDAQThresholdTriggering.ForwardPower, "Forward Power" },
        };

        // Seven time-base choices, each pairing a TimeBasing value cast to byte with its label.
        // They are ordered by label from 10 mS to 1000 mS. The first pairs
        // TimeBasing.OnehundredAndTenmS with the label "10 mS".
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>((byte)TimeBasing.OnehundredAndTenmS, "10 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Twentym, "20 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Fiftym, "50 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Onehundredms, "100 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Twohundredms, "200 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Fivehundredms, "500 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Onethousandms, "1000 mS")
        };

        // Same as TimeBases without its first entry. The customer choices therefore start at 20 mS
        // and hold six entries instead of seven.
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>((byte)TimeBasing.Twentym, "20 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Fiftym, "50 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Onehundredms, "100 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Twohundredms, "200 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Fivehundredms, "500 mS"),
            new Tuple<byte, string>((byte)TimeBasing.Onethousandms, "1000 mS")
        };

        // There are 24 logging event choices. Unlike TimeBases, these tuples put the label first
        // and the byte code second, so Item1 is the string and Item2 is the Event value. Some
        // labels differ from their enum names: "Arc Enabled" maps to Event.ArcManagement, and
        // "High AC Line" maps to Event.HighLineF47.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            new Tuple<string, byte>("Tuning Status", (byte)Event.TuningStatus),
            new Tuple<string, byte>("Setpoint Ramping", (byte)Event.SetpointRamping),
            new Tuple<string, byte>("Recipe Active", (byte)Event.RecipeActive),
            new Tuple<string, byte>("RF Output On", (byte)Event.RFOutputOn),
            new Tuple<string, byte>("RF Output Requested", (byte)Event.RFOutputRequested),
            new Tuple<string, byte>("Setpoint Tolerance", (byte)Event.SetpointTolerance),
            new Tuple<string, byte>("Coldplate Overtemp", (byte)Event.ColdPlateOverTemp),
            new Tuple<string, byte>("Frequency Mode", (byte)Event.FrequencyMode),
            new Tuple<string, byte>("Pulsing Enabled", (byte)Event.PulsingEnabled),
            new Tuple<string, byte>("Arc Enabled", (byte)Event.ArcManagement),
            new Tuple<string, byte>("Interlock", (byte)Event.Interlock),
            new Tuple<string, byte>("High AC Line", (byte)Event.HighLineF47),
            new Tuple<string, byte>("Low AC Line", (byte)Event.LowLineF47),
            new Tuple<string, byte>("Protection Limit", (byte)Event.ProtectionLimit),
            new Tuple<string, byte>("Inverter Not Ready", (byte)Event.InverterNotReady),
            new Tuple<string, byte>("Fieldbus Error", (byte)Event.FieldbusError),
            new Tuple<string, byte>("CEX Enabled", (byte)Event.CexEnabled),
            new Tuple<string, byte>("Fault Present", (byte)Event.FaultPresent),
            new Tuple<string, byte>("Warning Present", (byte)Event.WarningPresent),
            new Tuple<string, byte>("CEX Lock", (byte)Event.CexLock),
            new Tuple<string, byte>("AC On", (byte)Event.ACOn),
            new Tuple<string, byte>("Error", (byte)Event.Error),
            new Tuple<string, byte>("Process Status", (byte)Event.ProcessStatus),
            new Tuple<string, byte>("Polled Log Timer", (byte)Event.PolledLogTimer)
        };

        // The body is empty, so all setup is left to AEDevice. C# runs the field and property
        // initializers above before the base constructor. The tables therefore already exist if
        // AEDevice's constructor calls any override in this class.
        public Device_7434746_A00(AECommLibrary.AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams) { }

        // Reads the base PIN, then the extended PIN, and calls GetEnabledFeatures last, after PIN
        // has been extended with either the read value or the placeholder.
        protected override void SetupDeviceInfo()
        {
            // Uses the overload without an address to fill the pin field by reference.
            GetPINNumber(ref pin);

            // Starts as an empty string so the ref argument holds a defined value before the read.
            string extendedPin = "";
            // A return of 0 counts as success here. Any other status falls through to the
            // zero-filled placeholder.
            if (GetPINNumber((ushort)PinAddress.ExtendedModel, ref extendedPin) == 0)
            {
                // Example: if PIN is "X" and the read yields "01", PIN becomes "X-01".
                PIN = PIN + "-" + extendedPin;
            }
            else
            {
                // "-".PadRight(32, '0') gives a dash followed by 31 zeros, 32 characters in all.
                // That is one '0' for each of the 31 ExtendedPINEntries, and '0' is a listed code
                // in every one of them.
                PIN = PIN + "-".PadRight(32, '0');
            }

            GetEnabledFeatures();
        }

        // The base setup runs first, then this model's steps in a fixed order: configuration
        // variables, monitor variables, Fast DAQ variables, Smith chart plots, then logging
        // entries.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Reads limits and frequency bounds from the device. The three limit getters share one
        // scratch variable, and their statuses are dropped with the discard operator. A failed
        // limit read therefore does not stop the frequency reads that follow.
        protected override void GetBoundValues()
        {
            ushort result = 0;
            _ = GetUserPowerLimit(ref result);

            _ = GetUserReflectedLimit(ref result);

            _ = GetMaxExternalFeedbackValue(ref result);

            // One scratch value serves both frequency reads. Each guard tests its own read's
            // status, so if the max read fails, the leftover min value is not copied into
            // MaxFrequency.
            uint valueUInt32 = 0;

            // A bound changes only when the read returns AEBusFaults.Success and a nonzero value.
            // For example, a successful read of 0 leaves MinFrequency at its default of
            // 12,882,000, and a failed read leaves it unchanged.
            if (GetMinFrequency(ref valueUInt32) == (int)AEBusFaults.Success && valueUInt32 != 0)
            {
                MinFrequency = valueUInt32;
            }

            // The same rule applies to the upper bound, and it is applied whether or not the lower
            // bound changed.
            if (GetMaxFrequency(ref valueUInt32) == (int)AEBusFaults.Success && valueUInt32 != 0)
            {
                MaxFrequency = valueUInt32;
            }
        }
    }
}
