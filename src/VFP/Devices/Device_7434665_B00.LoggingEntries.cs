/*
 * Builds the catalogue of values this generator can log, as a tree of LoggingVariable and
 * LoggingCategory entries held in LoggingEntries. SetupLoggingEntries picks one base list. It uses
 * the AE list when AppStatus.VFP_MODE is VFPMode.AE, otherwise the dual-pulsing list when
 * Features.DualPulsing is true, otherwise the standard list. It then appends a Statistics category
 * when Features.Statistics is true. Every variable pairs a display name, a tag string, a getter
 * delegate that fetches raw data and a parser delegate that reads one field from that data, in
 * most entries at a numeric offset.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;
using VFP.Forms.TuningLog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ArcManagement;

namespace VFP.Devices
{
    internal partial class Device_7434665_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        // Each call discards the earlier entries and rebuilds LoggingEntries from the current
        // values of the mode and the feature flags. The three branches exclude one another, and
        // the AE test comes first. So a unit in AE mode gets the AE list even when
        // Features.DualPulsing is true, and the 219 lists are reached only in other modes. The
        // Statistics category is added after the branch, so whenever it is added it is the last
        // top-level entry.
        protected override void SetupLoggingEntries()
        {
            // Clear empties the list object that LoggingEntries refers to at this point, and only
            // then does a branch point the member at a new list. Any holder of the old reference
            // therefore sees an empty list rather than stale entries. LoggingEntries must be
            // non-null on entry, because calling Clear on a null reference throws before any
            // branch runs.
            LoggingEntries.Clear();
            // Besides its 222 snapshot fields, the AE list has entries whose getter lambdas call
            // LoggingGetVarData_CmdStandard with fixed arguments, and each tag repeats the first
            // two of them. For example, tag 182-2 goes with (182, 2). The four 182-2 entries read
            // ints at 0, 4, 8 and 12 of one response. The phase line voltages read ushorts at 0, 2
            // and 4 of the 207-9 response. The other 207 and 174 entries each read a ushort at
            // offset 0. Warnings and Faults hand the whole data to LoggingParseVarData_CodeList,
            // with no offset. Each 228 temperature uses its own command and reads at offset 0.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Every entry tagged 222 shares the LoggingGetVarData_Snapshot getter and differs
                // only in parser and offset, so all of them are cut from one response layout.
                // Offsets follow field widths. Power values step by 2 (0, 2, 4, 6), impedance by 4
                // (8, 12), frequency is a uint at 16 and regulation mode is a byte at 20. The
                // State 0 group repeats this pattern from 24 to 44. No entry reads bytes 21 to 23,
                // 45, 50 to 51, 54 or 102 to 103. The last snapshot field is an int at 116, which
                // ends at byte 120.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("State 1 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                        new LoggingVariable("State 1 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("State 1 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("State 1 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("State 1 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                        new LoggingVariable("State 1 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("State 1 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                        new LoggingVariable("State 1 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                        new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                        new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                        new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                        new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                        new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                        new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                        new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                        new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                        new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                        new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                        new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 57, typeof(byte))),
                        new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                        new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                        new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                        new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 83, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 85, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 86, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 87, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 89, typeof(byte))),
                        new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                        new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
                        new LoggingVariable("State 1 RF Drive DAC", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 94, typeof(ushort))),
                        new LoggingVariable("State 0 RF Drive DAC", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 96, typeof(ushort))),
                        new LoggingVariable("State 1 Reg. Parameter Del. Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 98, typeof(ushort))),
                        new LoggingVariable("State 0 Reg. Parameter Del. Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 100, typeof(ushort))),
                        new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(int))),
                        new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                        new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),
                        new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),
                        new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),
                        new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0x00, 0x00, 0x00), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0x00, 0x00, 0x00), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                        new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0x00, 0x00, 0x00), (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                        new LoggingVariable("DC Voltage", "207-66", () => LoggingGetVarData_CmdStandard(207, 66, 0x00, 0x00, 0x00), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Current", "207-67", () => LoggingGetVarData_CmdStandard(207, 67, 0x00, 0x00, 0x00), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Voltage", "207-68", () => LoggingGetVarData_CmdStandard(207, 68, 0x00, 0x00, 0x00), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Drive DAC", "174-3", () => LoggingGetVarData_CmdStandard(174, 3, 0x00), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Rail DAC", "174-4", () => LoggingGetVarData_CmdStandard(174, 4, 0x00), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, 1), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, 2), (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else if (Features.DualPulsing == true)
            {
                // This list uses tag 219, with offsets shifted from the AE layout. State 1 forward
                // power starts at 2 rather than 0, impedance sits at 12 and 16, frequency is a
                // uint at 20 and regulation mode is a byte at 24. The State 0 group runs from 26
                // to 48. No entry reads bytes 0 to 1, 10 to 11 or 49. Process Status 1 to 4 sit at
                // 50 to 53 and Control Mode at 54. The list has no control-loop, user-card, ADC or
                // DAC fields. Warnings, Faults and coldplate temperature use the same command
                // getters as the AE list.
                LoggingEntries = new List<LoggingEntry>()
                {
                        new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                        new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                        new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                        new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                        new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                        new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                        new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // This list reads the same 219 positions as the State 1 half of the dual-pulsing
                // list, without a state prefix. Power fields sit at 2, 4, 6 and 8, impedance at 12
                // and 16, frequency at 20 and regulation mode at 24. It then jumps to the process
                // status bytes at 50 to 53 and Control Mode at 54. Offsets 26 to 48, which the
                // dual-pulsing list labels State 0, are read by no entry here. The two 219 lists
                // share these positions, so a layout change to one may need the same edit in the
                // other.
                LoggingEntries = new List<LoggingEntry>()
                {
                        new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                        new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                        new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                        new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            // This runs after all three branches, so the Statistics category is appended to
            // whichever base list was just built. When Features.Statistics is not true, the list
            // ends with the last base entry, which is the coldplate temperature in the 219 lists
            // and the water-out temperature in the AE list. Add works on the new list, because
            // every branch assigns LoggingEntries before reaching this point.
            if (Features.Statistics == true)
            {
                // The category holds its own nested LoggingEntries list, so these 40 variables sit
                // one level below the top list. All of them call
                // LoggingGetVarData_CmdStandard(248, 60, 0x00) and read consecutive 4-byte fields,
                // where offset = 4 × position, from 0 up to 156, ending at byte 160. Each quantity
                // takes four slots, in min, max, avg, std dev order. State 1 power and frequency
                // fill 0 to 60, State 0 fills 64 to 124, pulsing frequency fills 128 to 140 and
                // duty cycle fills 144 to 156. Power slots use
                // LoggingParseVarData_PowerStatistics, and the rest read a uint.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>()
                    {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 12)),
                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 28)),
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 60, typeof(uint))),
                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 64)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 68)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 72)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 76)),
                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 92)),
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_PowerStatistics(data, 108)),
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 112, typeof(uint))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 116, typeof(uint))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 120, typeof(uint))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 124, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 140, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 144, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 148, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 152, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), (data) => LoggingParseVarData_Standard(data, 156, typeof(uint))),
                    }
                });
            }
        }
    }
}
