/*
 * Builds the list of values this device offers to the logging forms. Each LoggingVariable pairs a
 * display name and a key string with a fetch delegate and a parse delegate. The parse delegate
 * reads one field at a given byte offset of the fetched reply. Three base lists exist, and the
 * branches choose one by application mode (VFPMode.AE) and then by the DualPulsing feature flag.
 * When the Statistics feature is set, a nested "Statistics" category is added to the chosen list.
 * Many entries share one key and one identical fetch call, and differ only in the offset and type
 * their parser reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;

using VFP.Lib;
using VFP.Forms;
using System.CodeDom.Compiler;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Security.AccessControl;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;


namespace VFP.Devices
{
    partial class Device_7434711_A00 : AEDevice,
                               IPowerOnOff,
                               IControlMode,
                               IRegulationModeMultiLevelPulsing,
                               IRegulationMode,
                               ISetpointDualLevelPulsing,
                               ISetpoint,
                               IPowerReadoutSingleDualPulsing,
                               IFrequencyReadoutSingleDualPulsing,
                               IExternalReadbackBias,
                               IUnitInfo,
                               IGeneratorReadings,
                               IFaultsWarnings,
                               IFenneRo,
                               IProcessStatus,
                               IBasicViewDualPulsing,
                               IBasicViewStandard,
                               ITuningParametersDualLevelPulsing,
                               IGammaThresholdMultiLevelPulsing,
                               IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                               IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                               IFrequencyBasicMultiLevelPulsing,
                               IFrequencyBasic,
                               IFrequencyBasicMemoryAndRampTime,
                               IFrequencyBasicAndMemoryMode,
                               IIgnitionMode,
                               IFrequencyStepMultiLevelPulsing,
                               IFrequencyStep,
                               IFrequencyStepGain,
                               IFrequencyTuningMode,
                               IFrequencyTuningMaskTimeMultiLevelPulsing,
                               ISweepParametersMultiLevelPulsing,
                               IFrequencySkip,
                               IConfigurableIgnitionMultiLevelPulsing,
                               IFastIgnitionTuningStepBoundsMultiLevelPulsing,
                               IFastIgnitionTuningStepBounds,
                               IFastIgnitionTuning,
                               IFastIgnition,
                               IModelBasedMultiLevelPulsing,
                               IModelBasedMultiLevelPulsingAE,
                               IPulsingMode,
                               IPulsingParametersTenthsSimultaneousSend,
                               ISyncDelayDualPulsing,
                               ISlaveDualPulsing,
                               IPulsingOutput,
                               IPulseWarningErrorThreshold,
                               IPulseWarningFaultStatus,
                               IPulseMeasurementDelays,
                               IMeasuredPulsingParameters,
                               IPulsingCapabilities,
                               IPowerEdgeRampingDualPulsing,
                               IFrequencyEdgeRampingDualPulsing,
                               IPulseModulation,
                               IPulseBoost,
                               IPowerLimitsCorrectionCoeff,
                               IPowerLimits,
                               INetwork,
                               IWatchdog,
                               IIMDControl,
                               ISetPointRampingMultiLevelPulsing,
                               IRampingMemoryMode,
                               ISerialPort,
                               IRecipe,
                               IEditRecipeDualPulsingFinalOutput,
                               IEditRecipeDualPulsing,
                               IEditRecipe,
                               IArcConfigurationReflectedPowerThreshold,
                               IArcConfiguration,
                               IArcStatus,
                               ICexControl,
                               IUserReadbackFilterConfig,
                               IUserCardLowScale,
                               IUserCardConfiguration,
                               IReflectedPowerTimer,
                               IRealTimeClock,
                               IDualPulsingParamConsolidated,
                               IPINReadOnly,
                               ISetpointChangeMaskTime,
                               IUnlockedFaultLatchState,
                               ISyncTech,
                               IReflectionCoefficient,
                               IPINEdit,
                               IPerformanceMonitorStatistics,
                               IFanOperation4,

                               IFanSpeed4SingleCommand,
                               IFanSmokeDetector2,
                               IFanAirFlow,
                               ILEDPanel,
                               IACLine3Phase,
                               IDCRailVoltage,
                               IPhaseOffsetCalibration,
                               IOutputAmplitudeScaleFactor,
                               IOutputPhaseCalibrationValue,
                               ILoopOperation,
                               IDACSlider,
                               IMotherboardOnboardADC,
                               IMainBoostADC,
                               IUserCardADC,
                               IBuckADC,
                               IBuckADC25,
                               IMeasurementData,
                               IMeasurementCorrectionFactors,
                               IMaskedFaultsNVSetState,
                               IMaskedFaultsNV,
                               IRegisterEditorDualPulsing,
                               IDCSectionFPGA,
                               IColdplateWaterThermistor,
                               IBoostThermistor,
                               IBuckThermistor,
                               IMeasurementDelayTimeDualPulsing,
                               IDCFaultLog,
                               IUserCardBase,
                               IOutputLatchData,
                               IInputLatchData,
                               IUserCardSetpointInput,
                               IUserCardDCBiasInput,
                               IForwardPowerDAC,
                               IReflectedPowerDAC,
                               IDeliveredPowerDAC,
                               IEEPROMDigitalSignature,
                               IEEPROM,
                               IConfigFile,
                               ILogging,
                               IMonitor,
                               IStatisticsDisplay,
                               IStatisticsParametersDualPulsingAcquisitionPercentMode,
                               IFastDAQ,
                               IResetStatistics,
                               ISmithChart,
                               IDataLogging,
                               IInternalLoggingWithStatus,
                               IInternalLogging,
                               ILoggingEvent,
                               ICommunicationLogging,
                               ICustomerInternalDataLogging,
                               ISweepLogWithPSync,
                               ISweepLog,
                               ITuningLogDualPulsing,
                               ITuningLog,
                               IDeviceConfig,
                               IAutoRunDualPulsing,
                               IAutoRun,
                               IEasyButtonConfigFile,
                               IEasyButton
    {
        #region Logging

        // Rebuilds LoggingEntries from scratch on every call, and the entries appear in the order
        // they are listed here. The mode and the feature flags are read only while this runs, so
        // they must hold their final values before the call. If VFP_MODE, Features.DualPulsing or
        // Features.Statistics change afterwards, this method has to run again, or the list keeps
        // describing the old configuration. Reading the same field through a different branch
        // gives a different byte offset, so a name alone does not identify a position in a reply.
        protected override void SetupLoggingEntries()
        {
            // Empties the list object currently held. Every branch below then assigns a new list,
            // so the emptied object is not the one left in LoggingEntries, and code that still
            // holds a reference to it sees it empty.
            LoggingEntries.Clear();
            // ALTEVEL mode is tested first, so it takes priority over the DualPulsing feature. An
            // ALTEVEL-mode unit gets the long "222" snapshot layout plus the extra command-based
            // readings even when dual pulsing is available. Only outside ALTEVEL mode does the
            // feature flag choose between the dual-state and single-state lists.
            if (Lib.AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Each state uses a 24-byte stride in the snapshot. State 1 has four 2-byte powers
                // at 0, 2, 4 and 6, impedances at 8 and 12, frequency as a uint at 16, and mode as
                // a byte at 20. State 0 repeats this at 24 to 44. The Buck ADC bytes are read at
                // 82 to 89 in the listed order, so CH 4 is at 85 and CH 3 is at 88. Two entries
                // are both named "DC Voltage" and are told apart only by the keys 207-66 and
                // 207-68. Each temperature comes from its own 228 sub-command, read at offset 0.
                LoggingEntries = new List<Forms.Logging.LoggingEntry>(new Forms.Logging.LoggingEntry[] {
                    new Forms.Logging.LoggingVariable("State 1 Forward Power", "222",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_PowerSnapshot(data, 0)),
                    new Forms.Logging.LoggingVariable("State 1 Reflected Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new Forms.Logging.LoggingVariable("State 1 Delivered Power", "222",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_PowerSnapshot(data, 4)),
                    new Forms.Logging.LoggingVariable("State 1 Setpoint", "222",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_PowerSnapshot(data, 6)),
                    new Forms.Logging.LoggingVariable("State 1 Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new Forms.Logging.LoggingVariable("State 1 Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new Forms.Logging.LoggingVariable("State 1 Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new Forms.Logging.LoggingVariable("State 1 Regulation Mode", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                    new Forms.Logging.LoggingVariable("State 0 Forward Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new Forms.Logging.LoggingVariable("State 0 Reflected Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new Forms.Logging.LoggingVariable("State 0 Delivered Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new Forms.Logging.LoggingVariable("State 0 Setpoint", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new Forms.Logging.LoggingVariable("State 0 Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new Forms.Logging.LoggingVariable("State 0 Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new Forms.Logging.LoggingVariable("State 0 Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                    new Forms.Logging.LoggingVariable("State 0 Regulation Mode", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 4", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Control Loop Status", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Control Mode", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                    new Forms.Logging.LoggingVariable("User Card Input Latch", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new Forms.Logging.LoggingVariable("User Card Output Latch", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 57, typeof(byte))),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 83, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 4", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 85, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 5", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 6", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 87, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 7", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 89, typeof(byte))),
                    new Forms.Logging.LoggingVariable("State 1 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("State 0 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Reflected Q", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(int))),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Reflected I", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(int))),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Forward Q", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 112, typeof(int))),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Forward I", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof(int))),

                    new Forms.Logging.LoggingVariable("Corrected Power - Reflected Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new Forms.Logging.LoggingVariable("Corrected Power - Reflected I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new Forms.Logging.LoggingVariable("Corrected Power - Forward Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new Forms.Logging.LoggingVariable("Corrected Power - Forward I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 12, typeof(int))),

                    new Forms.Logging.LoggingVariable("Phase 1 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Phase 2 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Phase 3 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("DC Voltage", "207-66",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 66, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("DC Current", "207-67",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 67, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("DC Voltage", "207-68",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 68, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new Forms.Logging.LoggingVariable("Drive DAC", "174-3",
                        () => LoggingGetVarData_CmdStandard(174, new byte[] { 3, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("DC Rail DAC", "174-4",
                        () => LoggingGetVarData_CmdStandard(174, new byte[] { 4, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new Forms.Logging.LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), data => LoggingParseVarData_Temperatures(data, 0)),
                    new Forms.Logging.LoggingVariable("DC Coldplate Thermistor Temperature(°C)", "228-1",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 }), data => LoggingParseVarData_Temperatures(data, 0)),
                    new Forms.Logging.LoggingVariable("RF Coldplate Thermistor Temperature(°C)", "228-2",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 2 }), data => LoggingParseVarData_Temperatures(data, 0)),
                    new Forms.Logging.LoggingVariable("Water In Thermistor Temperature(°C)", "228-3",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 3 }), data => LoggingParseVarData_Temperatures(data, 0)),
                    new Forms.Logging.LoggingVariable("Water Out Thermistor Temperature(°C)", "228-4",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 4 }), data => LoggingParseVarData_Temperatures(data, 0)),
                });
            }
            else if (Features.DualPulsing) 
            {   //Dual Pulsing
                // This is the dual-pulsing layout over the "219" snapshot, which places fields
                // differently from "222". State 1 starts at offset 2, not 0. Its powers are at 2,
                // 4, 6 and 8. Bytes 10 and 11 are skipped, so impedance sits at 12 and 16,
                // frequency at 20, and the mode byte at 24. State 0 follows the same 24-byte
                // stride, with powers at 26 to 32, impedance at 36 and 40, frequency at 44, and
                // mode at 48. Process status is at 50 to 53 and control mode at 54. The same names
                // therefore resolve to different offsets than in ALTEVEL mode; for instance,
                // Process Status 1 is byte 46 there and byte 50 here. Only warnings, faults and
                // the coldplate temperature are added from separate commands. The ADC, DAC,
                // voltage and other thermistor readings appear only in the ALTEVEL list.
                LoggingEntries = new List<Forms.Logging.LoggingEntry>(new Forms.Logging.LoggingEntry[] {
                    new Forms.Logging.LoggingVariable("State 1 Forward Power", "219",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_PowerSnapshot(data, 2)),
                    new Forms.Logging.LoggingVariable("State 1 Reflected Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new Forms.Logging.LoggingVariable("State 1 Delivered Power", "219",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_PowerSnapshot(data, 6)),
                    new Forms.Logging.LoggingVariable("State 1 Setpoint", "219",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_PowerSnapshot(data, 8)),
                    new Forms.Logging.LoggingVariable("State 1 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new Forms.Logging.LoggingVariable("State 1 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new Forms.Logging.LoggingVariable("State 1 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new Forms.Logging.LoggingVariable("State 1 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new Forms.Logging.LoggingVariable("State 0 Forward Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new Forms.Logging.LoggingVariable("State 0 Reflected Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new Forms.Logging.LoggingVariable("State 0 Delivered Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new Forms.Logging.LoggingVariable("State 0 Setpoint", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new Forms.Logging.LoggingVariable("State 0 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_ImpedanceSnapshot(data, 36)),

                    new Forms.Logging.LoggingVariable("State 0 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, data =>LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new Forms.Logging.LoggingVariable("State 0 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                    new Forms.Logging.LoggingVariable("State 0 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),


                    new Forms.Logging.LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), data => LoggingParseVarData_Temperatures(data, 0)),
                });
            }
            else
            { //Single Pulsing
                // Reads the same "219" positions as the dual list's State 1 fields, with the state
                // prefix dropped: powers at 2 to 8, impedance at 12 and 16, frequency at 20, and
                // mode at 24. No State 0 fields are listed, but process status still comes from 50
                // to 53 and control mode from 54. A change to the "219" layout must therefore be
                // made here and in the dual list alike, or the two lists will disagree.
                LoggingEntries = new List<Forms.Logging.LoggingEntry>(new Forms.Logging.LoggingEntry[] {
                    new Forms.Logging.LoggingVariable("Forward Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new Forms.Logging.LoggingVariable("Reflected Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new Forms.Logging.LoggingVariable("Delivered Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new Forms.Logging.LoggingVariable("Setpoint", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new Forms.Logging.LoggingVariable("Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new Forms.Logging.LoggingVariable("Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new Forms.Logging.LoggingVariable("Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new Forms.Logging.LoggingVariable("Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new Forms.Logging.LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new Forms.Logging.LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new Forms.Logging.LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), data => LoggingParseVarData_Temperatures(data, 0)),
                });
            }

            // The statistics group is appended after whichever list the branches above assigned,
            // so it joins the ALTEVEL, dual or single list alike. It must run after those
            // assignments. Adding it earlier would put it on a list that the assignment then
            // replaces, and it would be lost.
            if (Features.Statistics)
            {
                // Builds a nested category whose entries all fetch command 248 with the argument
                // {60, 0}. Fields are 4 bytes wide, and each quantity takes four consecutive slots
                // in the order min, max, avg and std dev. State 1 forward, reflected and delivered
                // power sit at 0, 16 and 32, and State 1 frequency is at 48. State 0 repeats this
                // block 64 bytes later. For example, State 0 Avg Reflected Power is 64 + 16 + 8 =
                // 88. Pulsing frequency follows at 128 and duty cycle at 144, so the last field
                // ends at byte 160. Powers are parsed through LoggingParseVarData_PowerStatistics,
                // and all other values are read as uint.
                LoggingEntries.Add(new Forms.Logging.LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<Forms.Logging.LoggingEntry>(new Forms.Logging.LoggingEntry[] {
                        new Forms.Logging.LoggingVariable("State 1 Min Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 0)),
                        new Forms.Logging.LoggingVariable("State 1 Max Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 4)),
                        new Forms.Logging.LoggingVariable("State 1 Avg Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 8)),
                        new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 12)),

                        new Forms.Logging.LoggingVariable("State 1 Min Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 16)),
                        new Forms.Logging.LoggingVariable("State 1 Max Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 20)),
                        new Forms.Logging.LoggingVariable("State 1 Avg Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 24)),
                        new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 28)),

                        new Forms.Logging.LoggingVariable("State 1 Min Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 32)),
                        new Forms.Logging.LoggingVariable("State 1 Max Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 36)),
                        new Forms.Logging.LoggingVariable("State 1 Avg Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 40)),
                        new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 44)),


                        new Forms.Logging.LoggingVariable("State 1 Min Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                        new Forms.Logging.LoggingVariable("State 1 Max Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                        new Forms.Logging.LoggingVariable("State 1 Avg Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 60, typeof(uint))),

                        new Forms.Logging.LoggingVariable("State 0 Min Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 64)),
                        new Forms.Logging.LoggingVariable("State 0 Max Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 68)),
                        new Forms.Logging.LoggingVariable("State 0 Avg Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 72)),
                        new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 76)),

                        new Forms.Logging.LoggingVariable("State 0 Min Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 80)),
                        new Forms.Logging.LoggingVariable("State 0 Max Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 84)),
                        new Forms.Logging.LoggingVariable("State 0 Avg Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 88)),
                        new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 92)),

                        new Forms.Logging.LoggingVariable("State 0 Min Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 96)),
                        new Forms.Logging.LoggingVariable("State 0 Max Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 100)),
                        new Forms.Logging.LoggingVariable("State 0 Avg Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 104)),
                        new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            data => LoggingParseVarData_PowerStatistics(data, 108)),

                        new Forms.Logging.LoggingVariable("State 0 Min Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 112, typeof(uint))),
                        new Forms.Logging.LoggingVariable("State 0 Max Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 116, typeof(uint))),
                        new Forms.Logging.LoggingVariable("State 0 Avg Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 120, typeof(uint))),
                        new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 124, typeof(uint))),

                        new Forms.Logging.LoggingVariable("Pulsing Frequency Min Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                        new Forms.Logging.LoggingVariable("Pulsing Frequency Max Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                        new Forms.Logging.LoggingVariable("Pulsing Frequency Avg Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                        new Forms.Logging.LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 140, typeof(uint))),

                        new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 144, typeof(uint))),
                        new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 148, typeof(uint))),
                        new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 152, typeof(uint))),
                        new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60,0}),
                            data => LoggingParseVarData_Standard(data, 156, typeof(uint))),

                    })
                });
            }

        }

        #endregion

    }
}
