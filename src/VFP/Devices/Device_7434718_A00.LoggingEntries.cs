/*
 * Builds the device's table of loggable values, choosing one of three lists by app mode and
 * feature flags, then optionally appending a nested statistics group. Each entry pairs a display
 * label and a key string with two delegates: one that fetches raw bytes from the unit and one that
 * reads one typed value out of those bytes at a fixed offset. Many entries share a key and the
 * same fetch call and differ only in where and how they parse the reply, so a single reply layout
 * feeds many columns. Most non-snapshot keys spell the command byte and first argument byte in
 * decimal.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ConfigFile;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;

using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

using VFP.Lib;


namespace VFP.Devices
{
    internal partial class Device_7434718_A00 : AEDevice,
        // Main
        IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,

        // Configuration
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
        IArcConfiguration, IArcStatus,
        ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IDeviceConfig, ISyncTech,
        ISmithChart,

        // Logging
        ILogging,

        // Monitor
        IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,

        // Technical
        IPINEdit, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditor, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog,

        IEEPROMDigitalSignature, IEEPROM,

        // Forms
        ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile, IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        // Rebuilds LoggingEntries from scratch on every call, so calling it again after the mode
        // or features change replaces the whole table rather than adding to it. The method only
        // builds entries: each fetch and parse lambda is stored in a LoggingVariable, and this
        // method does not call any of them itself. Offsets and types are written as literals
        // inside each parse lambda, so every entry fixes its byte position at construction. The
        // lambdas also create their argument arrays inside their bodies, so a fresh array is built
        // each time a fetch runs.
        protected override void SetupLoggingEntries()
        {
            // Empties the current list object before a branch below points LoggingEntries at a
            // brand-new list. Any code still holding a reference to the old list therefore sees it
            // empty rather than keeping stale entries. Every branch assigns a new list, so the
            // table is never built on top of leftover items. Dropping this line would leave the
            // previous list intact for whoever kept a reference to it.
            LoggingEntries.Clear();

            // AE mode is tested first, so in that mode this list wins even when
            // Features.DualPulsing is also set, and the dual-pulsing list below is never used.
            // Beyond the snapshot fields, this list adds direct command reads. Each key is the
            // command byte and first argument byte in decimal: 0xB6 with 0x02 gives "182-2", and
            // 0xE4 with 0x0A gives "228-10". Temperature entries each send their own selector byte
            // and parse at offset 0. The three line voltages share "207-9" and read ushorts at 0,
            // 2 and 4. Buck ADC labels follow the byte offsets, not channel order, so CH 3 reads
            // byte 88.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The ALTEVEL layout follows the "222" snapshot, whose offsets differ from the
                // "219" layout in the other two branches. Power fields are read as 2 bytes each
                // (0, 2, 4, 6), impedance as 4 bytes (8 and 12), and frequency as a uint at 16.
                // Regulation Mode is a single byte at 20, and the next field starts at 24, so
                // bytes 21 to 23 are never read. The same pattern repeats for State 0 from 24 to
                // 44. Some other bytes are never read either: 45, 50, 51, 53, 54, 102 and 103.
                // Every entry here with key "222" reads the same snapshot and differs only in its
                // parse offset and type. Moving or resizing one field means checking every later
                // offset by hand, because nothing derives them from each other.
                LoggingEntries = new List<LoggingEntry>() {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 20, typeof(byte))),
                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 40, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 44, typeof(byte))),
                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 49, typeof(byte))),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 55, typeof(byte))),
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 57, typeof(byte))),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                    new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 82, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 83, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 84, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 85, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 86, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 87, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 88, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 89, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 90, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 91, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 92, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 93, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 94, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 95, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 96, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 97, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 8", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 98, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 9", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 99, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 10", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 100, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 11", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 101, typeof(byte))),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 104, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 108, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 112, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 116, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", ()=> LoggingGetVarData_CmdStandard(0xB6, new byte[] { 0x02 }), (data)=> LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", ()=> LoggingGetVarData_CmdStandard(0xB6, new byte[] { 0x02 }), (data)=> LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", ()=> LoggingGetVarData_CmdStandard(0xB6, new byte[] { 0x02 }), (data)=> LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", ()=> LoggingGetVarData_CmdStandard(0xB6, new byte[] { 0x02 }), (data)=> LoggingParseVarData_Standard(data, 12, typeof(int))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", ()=> LoggingGetVarData_CmdStandard(0xCF, new byte[] { 0x09, 0, 0, 0 }), (data)=> LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", ()=> LoggingGetVarData_CmdStandard(0xCF, new byte[] { 0x09, 0, 0, 0 }), (data)=> LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", ()=> LoggingGetVarData_CmdStandard(0xCF, new byte[] { 0x09, 0, 0, 0 }), (data)=> LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new LoggingVariable("DC Voltage", "207-66", ()=> LoggingGetVarData_CmdStandard(0xCF, new byte[] { 0x42, 0, 0, 0 }), (data)=> LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Current", "207-67", ()=> LoggingGetVarData_CmdStandard(0xCF, new byte[] { 0x43, 0, 0, 0 }), (data)=> LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Voltage", "207-68", ()=> LoggingGetVarData_CmdStandard(0xCF, new byte[] { 0x44, 0, 0, 0 }), (data)=> LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Drive DAC", "174-3", ()=> LoggingGetVarData_CmdStandard(0xAE, new byte[] { 0x03, 0x00 }), (data)=> LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Rail DAC", "174-4", ()=> LoggingGetVarData_CmdStandard(0xAE, new byte[] { 0x04, 0x00 }), (data)=> LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Warnings", "223-2", ()=> LoggingGetVarData_CmdStandard(0xDF, new byte[] { 0x02 }), (data)=> LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Faults", "223-1", ()=> LoggingGetVarData_CmdStandard(0xDF, new byte[] { 0x01 }), (data)=> LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x00 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x01 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x02 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 1", "228-7", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x07 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 2", "228-8", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x08 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 3", "228-9", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x09 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 4", "228-10", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x0A }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 5", "228-11", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x0B }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 6", "228-12", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x0C }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Half Bridge IPEM 1", "228-13", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x0D }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Half Bridge IPEM 2", "228-14", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x0E }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Half Bridge IPEM 3", "228-15", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x0F }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 1", "228-16", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x10 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 2", "228-17", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x11 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 3", "228-18", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x12 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 4", "228-19", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x13 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 5", "228-20", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x14 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 6", "228-21", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x15 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 1", "228-22", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x16 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 2", "228-23", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x17 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 3", "228-24", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x18 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 4", "228-25", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x19 }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 5", "228-26", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x1A }), (data)=> LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 6", "228-27", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x1B }), (data)=> LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else if (Features.DualPulsing)
            {
                // Dual-pulsing layout of the "219" snapshot. State 1 comes first and State 0
                // repeats the same field pattern exactly 24 bytes later. For example, State 1
                // Forward Power at 2 becomes State 0 Forward Power at 26, and State 1 Regulation
                // Mode at 24 becomes 48. In each block the setpoint is at 8 and impedance starts
                // at 12, so bytes 10 and 11 are never read. Bytes 0, 1, 25 and 49 are also
                // skipped. Process Status 1 to 4 are single bytes at 50 to 53, with Control Mode
                // at 54. Changing the stride means updating every State 0 offset by hand.
                LoggingEntries = new List<LoggingEntry>() {
                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 44, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 48, typeof(byte))),

                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Warnings", "223-2", ()=> LoggingGetVarData_CmdStandard(0xDF, new byte[] { 0x02 }), (data)=> LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Faults", "223-1", ()=> LoggingGetVarData_CmdStandard(0xDF, new byte[] { 0x01 }), (data)=> LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x00 }), (data)=> LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // Single-state layout of the same "219" snapshot. Its power, impedance, frequency
                // and regulation fields use the same offsets as State 1 in the dual-pulsing
                // branch: 2, 4, 6, 8, 12, 16, 20 and 24. It defines no State 0 entries, so bytes
                // 25 to 49 are never parsed. Process Status and Control Mode stay at 50 to 54, so
                // both layouts keep their status bytes at the same positions. Warnings, Faults and
                // the coldplate temperature use the same commands and parsers as the other two
                // lists. This is the fallback for non-AE mode when dual pulsing is off.
                LoggingEntries = new List<LoggingEntry>() {
                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data)=> LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Warnings", "223-2", ()=> LoggingGetVarData_CmdStandard(0xDF, new byte[] { 0x02 }), (data)=> LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Faults", "223-1", ()=> LoggingGetVarData_CmdStandard(0xDF, new byte[] { 0x01 }), (data)=> LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=> LoggingGetVarData_CmdStandard(0xE4, new byte[] { 0x00 }), (data)=> LoggingParseVarData_Temperatures(data, 0))
                };
            }

            // Runs after whichever branch chose the base list, so the statistics group is appended
            // at the end in all three modes, including AE mode and single-state mode. It is added
            // with Add onto the list a branch just assigned, so it always comes after the base
            // entries and never replaces them. When Features.Statistics is false, nothing is
            // appended and the table holds only the base entries. This block is the only part of
            // the table controlled by a second, independent feature flag.
            if (Features.Statistics)
            {
                // Adds one LoggingCategory holding its own nested LoggingEntries list, so the
                // statistics appear as a group rather than as top-level entries. Every item sends
                // 0xF8 with { 0x3C, 0x00, 0x02, 0x00 } under key "248-60", and each value takes 4
                // bytes. Each quantity has Min, Max, Avg and Std Dev at consecutive offsets. State
                // 1 uses offsets 0 to 79 and State 0 repeats the pattern 80 bytes later. Pulsing
                // frequency and duty cycle then fill 160 to 191, so the reply must hold at least
                // 192 bytes. Power uses the power-statistics parser, frequency and duty read uint,
                // and gamma squared reads float.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>() {
                        // State 1 forward power statistics
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 12)),

                        // State 1 reflected power statistics
                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 28)),

                        // State 1 delivered power statistics
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 44)),

                        // State 1 frequency statistics
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 48, typeof(uint))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 52, typeof(uint))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 60, typeof(uint))),

                        // State 1 gamma squared statistics
                        new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 64, typeof(float))),
                        new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 68, typeof(float))),
                        new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 72, typeof(float))),
                        new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 76, typeof(float))),

                        // State 0 forward power statistics
                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 92)),

                        // State 0 reflected power statistics
                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 108)),

                        // State 0 delivered power statistics
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 112)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 116)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 120)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_PowerStatistics(data, 124)),

                        // State 0 frequency statistics
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 128, typeof(uint))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 132, typeof(uint))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 136, typeof(uint))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 140, typeof(uint))),

                        // State 0 gamma squared statistics
                        new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 144, typeof(float))),
                        new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 148, typeof(float))),
                        new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 152, typeof(float))),
                        new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 156, typeof(float))),

                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 160, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 164, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 168, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 172, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 176, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 180, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 184, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(0xF8, new byte[] { 0x3C, 0x00, 0x02, 0x00 }),
                            (data)=> LoggingParseVarData_Standard(data, 188, typeof(uint)))
                    }
                });
            }
        }
    }
}
