/*
 * Builds the table of readings that this device's data logging records, as LoggingEntry objects
 * stored in LoggingEntries. SetupLoggingEntries picks one of three base lists: it checks
 * AppStatus.VFP_MODE against VFPMode.AE first and Features.DualPulsing second. It then appends a
 * nested Statistics category when Features.Statistics is set. Each LoggingVariable pairs a display
 * name and a key string with two delegates. One delegate issues a device request, and the other
 * pulls one value from the reply bytes at a fixed offset, using a given type or parse helper.
 * Entries with the same key string call the same request and differ only in offset and parser.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.General;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434672_A00 :
        AEDevice,
        // Main Display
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

        // Config
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,

        // Device pages
        VFP.Forms.Monitor.IMonitor,

        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

        VFP.Forms.FastDAQ.IFastDAQ,

        // Technical

        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,

        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,

        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,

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
        VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor,
        VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave,
        VFP.Forms.Technical.Thermistor.IAuxControlThermistor,

        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,

        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,

        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,

        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,

        VFP.Forms.Technical.LEDPanel.ILEDPanel,

        VFP.Forms.Technical.DCSection.IACLine3Phase,

        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,

        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,

        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,

        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,

        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,

        VFP.Forms.SweepLog.ISweepLog,

        VFP.Forms.ResetStatistics.IResetStatistics,

        // EasyButton Pages
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButton
    {
        // Rebuilds LoggingEntries from AppStatus.VFP_MODE, Features.DualPulsing and
        // Features.Statistics as they stand at the time of the call, so calling it again after any
        // of them changes gives a fresh table. It does not talk to the device itself. It only
        // stores method groups and lambdas, and the requests run later, when those delegates are
        // invoked. The if/else-if/else chain builds exactly one base list, and the Statistics
        // category can only be added after that list exists.
        protected override void SetupLoggingEntries()
        {
            // LoggingEntries must be non-null here, because Clear is called on it before any
            // branch assigns a new list. Clearing first empties the previous list object itself,
            // so any code still holding that older reference sees no entries rather than the last
            // layout. Each branch then replaces the property with a new list, and the Add further
            // down goes into that new list.
            LoggingEntries.Clear();
            // The ALTEVEL check is tested before Features.DualPulsing, so ALTEVEL mode always gets
            // the "222" layout, whether or not the unit supports dual pulsing. If the order were
            // swapped, an ALTEVEL-mode unit with dual pulsing would get the shorter "219" list and
            // lose the ALTEVEL-only readings.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // List for VFPMode.AE, mostly parsed from the "222" snapshot. State 1 powers are
                // at 0, 2, 4 and 6, impedances at 8 and 12, frequency as a uint at 16 and
                // regulation mode as a byte at 20. State 0 repeats this 24 bytes higher; for
                // example, reactive impedance is 12 + 24 = 36. The last snapshot field is the int
                // at 116, so the reply needs 120 bytes. Bytes 21 to 23, 45, 50, 51, 54 and 82 to
                // 87 are not read. Other key strings are the command number and its first argument
                // byte; for example, 207 with {9, 0, 0, 0} becomes "207-9".
                LoggingEntries = new List<LoggingEntry>
                {
                    // AE
                    new LoggingVariable(
                        "State 1 Forward Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable(
                        "State 1 Reflected Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable(
                        "State 1 Delivered Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable(
                        "State 1 Setpoint",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable(
                        "State 1 Real Impedance (R)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable(
                        "State 1 Reactive Impedance (X)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable(
                        "State 1 Actual Frequency (KHz)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new LoggingVariable(
                        "State 1 Regulation Mode",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                    new LoggingVariable(
                        "State 0 Forward Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable(
                        "State 0 Reflected Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable(
                        "State 0 Delivered Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable(
                        "State 0 Setpoint",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable(
                        "State 0 Real Impedance (R)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable(
                        "State 0 Reactive Impedance (X)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable(
                        "State 0 Actual Frequency (KHz)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                    new LoggingVariable(
                        "State 0 Regulation Mode",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 2",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 4",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                    new LoggingVariable(
                        "Control Loop Status",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                    new LoggingVariable(
                        "Control Mode",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                    new LoggingVariable(
                        "User Card Input Latch",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable(
                        "User Card Output Latch",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 57, typeof(byte))),
                    new LoggingVariable(
                        "User Card DAC 1 State: CH 0",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                    new LoggingVariable(
                        "User Card DAC 1 State: CH 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                    new LoggingVariable(
                        "User Card DAC 1 State: CH 2",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                    new LoggingVariable(
                        "User Card DAC 1 State: CH 3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 0",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 2",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 4",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 5",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 6",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 7",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                    new LoggingVariable(
                        "State 1 Internal Setpoint",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 88, typeof(ushort))),
                    new LoggingVariable(
                        "State 0 Internal Setpoint",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                    new LoggingVariable(
                        "State 1 Setpoint Modifier",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 92, typeof(uint))),
                    new LoggingVariable(
                        "State 0 Setpoint Modifier",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 96, typeof(uint))),
                    new LoggingVariable(
                        "State 1 Reg. Parameter Avg.",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 100, typeof(ushort))),
                    new LoggingVariable(
                        "State 0 Reg. Parameter Avg.",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 102, typeof(ushort))),
                    new LoggingVariable(
                        "Corrected Voltage - Reflected Q",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 104, typeof(int))),
                    new LoggingVariable(
                        "Corrected Voltage - Reflected I",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 108, typeof(int))),
                    new LoggingVariable(
                        "Corrected Voltage - Forward Q",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 112, typeof(int))),
                    new LoggingVariable(
                        "Corrected Voltage - Forward I",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 116, typeof(int))),
                    new LoggingVariable(
                        "Corrected Power - Reflected Q",
                        "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] {2}),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable(
                        "Corrected Power - Reflected I",
                        "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] {2}),
                        (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable(
                        "Corrected Power - Forward Q",
                        "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] {2}),
                        (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable(
                        "Corrected Power - Forward I",
                        "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] {2}),
                        (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),
                    new LoggingVariable(
                        "Phase 1 Line Voltage",
                        "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] {0x9, 0, 0, 0}),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable(
                        "Phase 2 Line Voltage",
                        "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] {0x9, 0, 0, 0}),
                        (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new LoggingVariable(
                        "Phase 3 Line Voltage",
                        "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] {0x9, 0, 0, 0}),
                        (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new LoggingVariable(
                        "Drive DAC",
                        "174-3",
                        () => LoggingGetVarData_CmdStandard(174, new byte[] {3, 0}),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable(
                        "DC Rail DAC",
                        "174-4",
                        () => LoggingGetVarData_CmdStandard(174, new byte[] {4, 0}),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable(
                        "Warnings",
                        "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] {2}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Faults",
                        "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] {1}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Coldplate Temperature(°C)",
                        "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable(
                        "Water In Thermistor Temperature(°C)",
                        "228-1",
                        () => LoggingGetVarData_CmdStandard(228, new byte[]
                        {
                            1
                        }),
                        (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable(
                        "Water Out Thermistor Temperature(°C)",
                        "228-2",
                        () => LoggingGetVarData_CmdStandard(228, new byte[]
                        {
                            2
                        }),
                        (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else if (Features.DualPulsing)
            {
                // Dual-pulsing layout, read from the "219" snapshot. Its offsets differ from the
                // ALTEVEL "222" layout and must not be copied between them. State 1 powers start
                // at 2, not 0: Forward 2, Reflected 4, Delivered 6, Setpoint 8. Impedances are
                // 4-byte values at 12 and 16, so bytes 10 and 11 are skipped. Frequency is a uint
                // at 20, and Regulation Mode is a byte at 24. State 0 repeats the pattern 24 bytes
                // higher: powers 26 to 32, impedances 36 and 40, frequency 44, regulation mode 48.
                // Process Status 1 to 4 are bytes at 50 to 53, and Control Mode is a byte at 54,
                // so the reply must hold at least 55 bytes. This list has none of the ALTEVEL-only
                // readings, such as the User Card, ADC, corrected voltage and power, line voltage
                // or DAC values. It logs only the coldplate temperature, not the water
                // thermistors. Warnings, Faults and the coldplate entry use the same requests and
                // labels as in the ALTEVEL list.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable(
                        "State 1 Forward Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable(
                        "State 1 Reflected Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable(
                        "State 1 Delivered Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable(
                        "State 1 Setpoint",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable(
                        "State 1 Real Impedance (R)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable(
                        "State 1 Reactive Impedance (X)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable(
                        "State 1 Actual Frequency (KHz)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable(
                        "State 1 Regulation Mode",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable(
                        "State 0 Forward Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable(
                        "State 0 Reflected Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable(
                        "State 0 Delivered Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable(
                        "State 0 Setpoint",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable(
                        "State 0 Real Impedance (R)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable(
                        "State 0 Reactive Impedance (X)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable(
                        "State 0 Actual Frequency (KHz)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                    new LoggingVariable(
                        "State 0 Regulation Mode",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 1",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 2",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 3",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 4",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable(
                        "Control Mode",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable(
                        "Warnings",
                        "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] {2}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Faults",
                        "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] {1}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Coldplate Temperature(°C)",
                        "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // Single-state layout for units without dual pulsing outside ALTEVEL mode. It
                // reads the same "219" snapshot as the dual-pulsing list. It uses the State 1
                // offsets (2 to 24) under names without a state prefix and skips the State 0 block
                // at 26 to 48. Process Status (50 to 53) and Control Mode (54) keep the same
                // offsets as in the dual-pulsing layout. This means the "219" reply is parsed as
                // one fixed layout, whether or not a second state is logged. A change to the "219"
                // offsets has to be made in both this list and the dual-pulsing list.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable(
                        "Forward Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable(
                        "Reflected Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable(
                        "Delivered Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable(
                        "Setpoint",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable(
                        "Real Impedance (R)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable(
                        "Reactive Impedance (X)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable(
                        "Actual Frequency (KHz)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable(
                        "Regulation Mode",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 1",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 2",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 3",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 4",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable(
                        "Control Mode",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable(
                        "Warnings",
                        "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] {2}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Faults",
                        "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] {1}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Coldplate Temperature(°C)",
                        "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }

            // This check runs after the base list is built, so in each of the three layouts the
            // Statistics category becomes the last entry, after the coldplate temperature. The
            // block does not look at the mode or at Features.DualPulsing. The category therefore
            // carries both State 1 and State 0 rows even when the single-state list was chosen.
            if (Features.Statistics)
            {
                // The category holds 40 readings from one request, command 248 with {60, 0}, keyed
                // "248-60". Values lie 4 bytes apart from 0 to 156, so the reply needs 160 bytes.
                // Each state has four groups of Min, Max, Avg and Std Dev. Forward, reflected and
                // delivered power go through the power-statistics parser, and frequency is read as
                // a uint. State 1 uses 0 to 60, and State 0 uses the same order 64 higher; for
                // example, State 0 Avg Reflected is 64 + 16 + 8 = 88. Pulsing frequency follows at
                // 128 to 140 and duty cycle at 144 to 156, both as uint.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        // Statistics
                        new LoggingVariable(
                            "State 1 Min Sample Forward Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable(
                            "State 1 Max Sample Forward Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable(
                            "State 1 Avg Sample Forward Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable(
                            "State 1 Std Dev Sample Forward Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 12)),
                        new LoggingVariable(
                            "State 1 Min Sample Reflected Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable(
                            "State 1 Max Sample Reflected Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable(
                            "State 1 Avg Sample Reflected Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable(
                            "State 1 Std Dev Sample Reflected Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 28)),
                        new LoggingVariable(
                            "State 1 Min Sample Delivered Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable(
                            "State 1 Max Sample Delivered Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable(
                            "State 1 Avg Sample Delivered Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable(
                            "State 1 Std Dev Sample Delivered Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable(
                            "State 1 Min Sample Frequency",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                        new LoggingVariable(
                            "State 1 Max Sample Frequency",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                        new LoggingVariable(
                            "State 1 Avg Sample Frequency",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new LoggingVariable(
                            "State 1 Std Dev Sample Frequency",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 60, typeof(uint))),
                        new LoggingVariable(
                            "State 0 Min Sample Forward Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 64)),
                        new LoggingVariable(
                            "State 0 Max Sample Forward Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 68)),
                        new LoggingVariable(
                            "State 0 Avg Sample Forward Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 72)),
                        new LoggingVariable(
                            "State 0 Std Dev Sample Forward Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 76)),
                        new LoggingVariable(
                            "State 0 Min Sample Reflected Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable(
                            "State 0 Max Sample Reflected Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable(
                            "State 0 Avg Sample Reflected Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable(
                            "State 0 Std Dev Sample Reflected Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 92)),
                        new LoggingVariable(
                            "State 0 Min Sample Delivered Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable(
                            "State 0 Max Sample Delivered Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable(
                            "State 0 Avg Sample Delivered Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable(
                            "State 0 Std Dev Sample Delivered Power",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_PowerStatistics(data, 108)),
                        new LoggingVariable(
                            "State 0 Min Sample Frequency",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 112, typeof(uint))),
                        new LoggingVariable(
                            "State 0 Max Sample Frequency",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 116, typeof(uint))),
                        new LoggingVariable(
                            "State 0 Avg Sample Frequency",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 120, typeof(uint))),
                        new LoggingVariable(
                            "State 0 Std Dev Sample Frequency",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 124, typeof(uint))),
                        new LoggingVariable(
                            "Pulsing Frequency Min Sample",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                        new LoggingVariable(
                            "Pulsing Frequency Max Sample",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                        new LoggingVariable(
                            "Pulsing Frequency Avg Sample",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                        new LoggingVariable(
                            "Pulsing Frequency Std Dev Sample",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 140, typeof(uint))),
                        new LoggingVariable(
                            "Pulsing Duty Cycle Min Sample",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 144, typeof(uint))),
                        new LoggingVariable(
                            "Pulsing Duty Cycle Max Sample",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 148, typeof(uint))),
                        new LoggingVariable(
                            "Pulsing Duty Cycle Avg Sample",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 152, typeof(uint))),
                        new LoggingVariable(
                            "Pulsing Duty Cycle Std Dev Sample",
                            "248-60",
                            () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}),
                            (data) => LoggingParseVarData_Standard(data, 156, typeof(uint)))
                    }
                });
            }
        }
    }
}
