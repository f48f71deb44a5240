/*
 * Builds the list of values the logging feature can record for this generator, replacing whatever
 * list was set up before. One of three fixed layouts is chosen, first by the application mode and
 * then by the dual-pulsing feature flag. A nested statistics group is then appended when the
 * statistics feature is on. Each entry pairs a display name and a short request label with a fetch
 * delegate and a parse delegate, and the parse delegate reads one byte offset and type out of the
 * fetched response. Many entries share one fetch and differ only in the offset they read.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using System.IO.Ports;
using System.Resources;
using VFP.Communication;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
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
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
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
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
namespace VFP.Devices
{
    partial class Device_7434687_B00: AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing,
        IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidated,
        ISmithChart,
        ICustomerInternalDataLogging, ILogging,
        IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ,
        IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData,
        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IBuckLEM, 
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        // Overrides the base hook and rebuilds LoggingEntries from scratch on every call, so
        // calling it again after the mode or feature flags change gives the list for the new
        // settings. The result is a flat list of LoggingVariable items with at most one
        // LoggingCategory appended at the end. Nothing is fetched here, because
        // LoggingGetVarData_Snapshot is passed as a method group and the other getters are
        // lambdas. The lambdas only capture the command number, request bytes and offset, and they
        // run only when the logging code invokes them.
        protected override void SetupLoggingEntries()
        {

            // Empties the current list object before a new list is assigned below. Every path
            // through the following if/else chain replaces LoggingEntries with a fresh List, so
            // only the old object is cleared. Any code still holding a reference to that old list
            // sees it empty rather than holding entries from an earlier layout.
            LoggingEntries.Clear();


            // The AE mode test runs before the dual-pulsing flag, so in AE mode the 222-labelled
            // layout is used whether or not Features.DualPulsing is set. The flag is only
            // consulted outside AE mode. For entries with their own request, the second argument
            // repeats the command number and first request byte; for example, "207-9" goes with
            // command 207 and bytes {9, 0, 0, 0}. Entries that share one request and label differ
            // only in the offset they parse. The three line voltages read offsets 0, 2 and 4, and
            // the five 228 temperatures each read offset 0 of a different sub-code.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Offsets into the 222 snapshot start at 0, and each pulse state takes a 24-byte
                // block. That block holds 2-byte powers at 0, 2, 4 and 6, 4-byte impedances at 8
                // and 12, a uint frequency at 16 and a regulation-mode byte at 20. State 0 repeats
                // the pattern at 24; for example, its Forward Power is at 0 + 24 = 24. After the
                // states come status bytes 46 to 49, a ushort at 52, bytes 55 to 57, ushorts every
                // 2 bytes from 58 to 80, single bytes 82 to 101 and ints from 104 to 116. Buck ADC
                // entries follow offset order, which puts CH 4 to CH 6 at 85 to 87 and CH 3 at 88.
                LoggingEntries = new List<LoggingEntry>() {
                        new LoggingVariable("State 1 Forward Power", "222",                          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                        new LoggingVariable("State 1 Reflected Power", "222",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("State 1 Delivered Power", "222",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("State 1 Setpoint", "222",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("State 1 Real Impedance (R)", "222",                     LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                        new LoggingVariable("State 1 Reactive Impedance (X)", "222",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("State 1 Actual Frequency (KHz)", "222",                  LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                        new LoggingVariable("State 1 Regulation Mode", "222",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                        new LoggingVariable("State 0 Forward Power", "222",                          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                        new LoggingVariable("State 0 Reflected Power", "222",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Delivered Power", "222",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Setpoint", "222",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Real Impedance (R)", "222",                     LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "222",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "222",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                        new LoggingVariable("State 0 Regulation Mode", "222",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                        new LoggingVariable("Process Status 1", "222",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                        new LoggingVariable("Process Status 2", "222",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                        new LoggingVariable("Process Status 3", "222",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                        new LoggingVariable("Process Status 4", "222",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                        new LoggingVariable("Control Loop Status", "222",                            LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                        new LoggingVariable("Control Mode", "222",                                   LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                        new LoggingVariable("User Card Input Latch", "222",                          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                        new LoggingVariable("User Card Output Latch", "222",                         LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 57, typeof(byte))),
                        new LoggingVariable("User Card DAC 1 State: CH 0", "222",                    LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 1", "222",                    LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 2", "222",                    LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 3", "222",                    LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                        new LoggingVariable("Buck ADC: CH 0", "222",                                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 1", "222",                                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 83, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 2", "222",                                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 4", "222",                                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 85, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 5", "222",                                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 86, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 6", "222",                                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 87, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 3", "222",                                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 7", "222",                                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 89, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 0", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 1", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 91, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 2", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 3", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 93, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 4", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 94, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 5", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 95, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 6", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 96, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 7", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 97, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 8", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 98, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 9", "222",                           LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 99, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 10", "222",                          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 100, typeof(byte))),
                        new LoggingVariable("RF Control ADC: CH 11", "222",                          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 101, typeof(byte))),
                        new LoggingVariable("Corrected Voltage - Reflected Q", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Reflected I", "222",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Forward Q", "222",                  LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Forward I", "222",                  LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(int))),
                        new LoggingVariable("Corrected Power - Reflected Q", "182-2",                () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                        new LoggingVariable("Corrected Power - Reflected I", "182-2",                () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),
                        new LoggingVariable("Corrected Power - Forward Q", "182-2",                  () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),
                        new LoggingVariable("Corrected Power - Forward I", "182-2",                  () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),
                        new LoggingVariable("Phase 1 Line Voltage", "207-9",                         () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Phase 2 Line Voltage", "207-9",                         () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                        new LoggingVariable("Phase 3 Line Voltage", "207-9",                         () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                        new LoggingVariable("DC Voltage", "207-66",                                  () => LoggingGetVarData_CmdStandard(207, new byte[] { 66, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Current", "207-67",                                  () => LoggingGetVarData_CmdStandard(207, new byte[] { 67, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Voltage", "207-68",                                  () => LoggingGetVarData_CmdStandard(207, new byte[] { 68, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Drive DAC", "174-3",                                    () => LoggingGetVarData_CmdStandard(174, new byte[] { 3, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Rail DAC", "174-4",                                  () => LoggingGetVarData_CmdStandard(174, new byte[] { 4, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Warnings", "223-2",                                     () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), (data) => LoggingParseVarData_CodeList(data)),
                        new LoggingVariable("Faults", "223-1",                                       () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), (data) => LoggingParseVarData_CodeList(data)),
                        new LoggingVariable("Coldplate Temperature(\u00b0C)", "228-0",               () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("DC Coldplate Thermistor Temperature(\u00b0C)", "228-1", () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 }), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("RF Coldplate Thermistor Temperature(\u00b0C)", "228-2", () => LoggingGetVarData_CmdStandard(228, new byte[] { 2 }), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("Water In Thermistor Temperature(\u00b0C)", "228-3",     () => LoggingGetVarData_CmdStandard(228, new byte[] { 3 }), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("Water Out Thermistor Temperature(\u00b0C)", "228-4",    () => LoggingGetVarData_CmdStandard(228, new byte[] { 4 }), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    };
            }



            else if (Features.DualPulsing)
            {
                // In the 219 layout the first two bytes are not read, so State 1 starts at offset
                // 2 and each state again spans 24 bytes. Within a state, powers sit at 2, 4, 6 and
                // 8, impedances at 12 and 16 (bytes 10 and 11 are skipped), frequency at 20 and
                // regulation mode at 24. State 0 is the same block shifted by 24; for example, its
                // Reactive Impedance is at 16 + 24 = 40. Status and control-mode bytes follow at
                // 50 to 54. The same names sit at different offsets in the AE list, so an entry
                // copied between branches needs its offset recomputed.
                LoggingEntries = new List<LoggingEntry>() {
                        new LoggingVariable("State 1 Forward Power", "219",                          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("State 1 Reflected Power", "219",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("State 1 Delivered Power", "219",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("State 1 Setpoint", "219",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("State 1 Real Impedance (R)", "219",                     LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("State 1 Reactive Impedance (X)", "219",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                        new LoggingVariable("State 1 Actual Frequency (KHz)", "219",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                        new LoggingVariable("State 1 Regulation Mode", "219",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                        new LoggingVariable("State 0 Forward Power", "219",                          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Reflected Power", "219",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Delivered Power", "219",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Setpoint", "219",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                        new LoggingVariable("State 0 Real Impedance (R)", "219",                     LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "219",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "219",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                        new LoggingVariable("State 0 Regulation Mode", "219",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                        new LoggingVariable("Process Status 1", "219",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                        new LoggingVariable("Process Status 2", "219",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                        new LoggingVariable("Process Status 3", "219",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                        new LoggingVariable("Process Status 4", "219",                               LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                        new LoggingVariable("Control Mode", "219",                                   LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                        new LoggingVariable("Warnings", "223-2",                                     () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), (data) => LoggingParseVarData_CodeList(data)),
                        new LoggingVariable("Faults", "223-1",                                       () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), (data) => LoggingParseVarData_CodeList(data)),
                        new LoggingVariable("Coldplate Temperature(\u00b0C)", "228-0",               () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    };
            }
            else
            {
                // Without dual pulsing, one unprefixed state is exposed, read from the State 1
                // positions of the 219 snapshot (offsets 2 to 24). Offsets 26 to 49, which hold
                // State 0 in the dual-pulsing layout, are not read. The process status and control
                // mode bytes stay at 50 to 54, so both 219-labelled lists agree on every field
                // they share. Warnings, faults and coldplate temperature use the same separate
                // requests as the other branches, with the code list parser handling both the
                // 223-2 and 223-1 responses.
                LoggingEntries = new List<LoggingEntry>() {
                        new LoggingVariable("Forward Power", "219",                   LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("Reflected Power", "219",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("Delivered Power", "219",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("Setpoint", "219",                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("Real Impedance (R)", "219",              LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("Reactive Impedance (X)", "219",          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                        new LoggingVariable("Actual Frequency (KHz)", "219",          LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                        new LoggingVariable("Regulation Mode", "219",                 LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                        new LoggingVariable("Process Status 1", "219",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                        new LoggingVariable("Process Status 2", "219",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                        new LoggingVariable("Process Status 3", "219",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                        new LoggingVariable("Process Status 4", "219",                LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                        new LoggingVariable("Control Mode", "219",                    LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                        new LoggingVariable("Warnings", "223-2",                      () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), (data) => LoggingParseVarData_CodeList(data)),
                        new LoggingVariable("Faults", "223-1",                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), (data) => LoggingParseVarData_CodeList(data)),
                        new LoggingVariable("Coldplate Temperature(\u00b0C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    };
            }

            // Runs after whichever layout was chosen, so the statistics group is appended in all
            // three cases. That includes the single-state list, and the group still names both
            // State 1 and State 0 there. Because it is added with Add to the newly assigned list,
            // it always sits last, after every plain variable. Its entries are nested inside a
            // LoggingCategory rather than placed in the top-level list, so code walking
            // LoggingEntries reaches them only through that category.
            if (Features.Statistics)
            {
                // Every statistics value comes from one request, command 248 with bytes 60 and 0,
                // and each value is a 4-byte field. For each quantity the order is min, max,
                // average, then standard deviation. The quantities run forward, reflected and
                // delivered power, then frequency, giving 4 × 4 × 4 = 64 bytes per state. State 1
                // is at 0 to 63, State 0 at 64 to 127, pulsing frequency at 128 to 143 and duty
                // cycle at 144 to 159. Power fields go through the power-statistics parser, while
                // frequency and duty cycle are read as plain uint values.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>() {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 12)),
                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 28)),
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 60, typeof(uint))),
                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 64)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 68)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 72)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 76)),
                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 92)),
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 108)),
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 112, typeof(uint))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 116, typeof(uint))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 120, typeof(uint))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 124, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 140, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 144, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 148, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 152, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 156, typeof(uint))),

                    },
                });
            }
        }
    }
}
