/*
 * Builds the list of values this device offers for logging, as a tree of LoggingEntry objects
 * stored in LoggingEntries. Each LoggingVariable pairs a display name and a key string with a
 * getter that fetches raw reply bytes and a parser that decodes one field from those bytes at a
 * fixed byte offset. The getter is either the shared snapshot read or a numbered command sent with
 * a small byte payload. One of three layouts is chosen from AppStatus.VFP_MODE and
 * Features.DualPulsing. A "Statistics" category is then appended when Features.Statistics is set.
 * Both flags are read when the method runs, so calling it again after either one changes rebuilds
 * the list to match.
 */
#region Using Directives
using System.Collections.Generic;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.FastDAQ;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.General;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.SmithChart;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.DualPulsing;
#endregion
namespace VFP.Devices
{
    internal partial class Device_7434752_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo,
        IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,

        ISerialPort, IDeviceConfig, ILogging, IStatisticsDisplay,
        IColdplateWaterThermistor, IBuckThermistor, IRFControlThermistor, IBoostThermistor,
        IMotherboardOnboardADC, IBuckADC, IRFControlADC, IMainBoostADC, IUserCardBase,
        IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IFrequencyBasic,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IPhaseOffsetCalibration,
        IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4,
        IFanAirFlow, ILEDPanel, IMonitor, IEEPROMDigitalSignature, IEEPROM,
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMaskTimeMultiLevelPulsing,
        IFrequencyTuningMode, INetwork, ISmithChart, IRecipe, ISetPointRampingMultiLevelPulsing,
        ISyncTech, IPulsingMode, IIMDControl, ICexControl, IFrequencyStepGain,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff,
        IPowerLimits, IFrequencyStep, IFrequencyStepMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IFrequencySkip, IIgnitionMode,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths
        , IModelBasedMultiLevelPulsing
        , IModelBasedPhaseAngleThreshold
        , IModelBasedMultiLevelPulsingAE
        , IFastIgnitionTuningStepBounds, IFastIgnitionTuning
        , IFastIgnition, IAutoRun, IAutoRunDualPulsing, IEasyButton,
        IEasyButtonConfigFile, IConfigFile, IWatchdog, ICommunicationLogging,
        ILoggingEvent, IInternalLogging, IDataLogging, IResetStatistics,
        ISweepLog, ITuningLog, ITuningLogDualPulsing, IRegisterEditorDualPulsing,
        IDCSectionFPGA, IACLine3Phase, IDCVoltageCurrent, IRampingMemoryConfigurationMode,
        IRampingMemoryMode, IUnlockedFaultLatchState, IPINEdit, IPINReadOnly,
        ISetpointChangeMaskTime, ILoopOperation, IDACSlider, ITuningParametersDualLevelPulsing,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing,
        ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
        IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPulseModulation, IArcConfiguration, IArcStatus, IDualPulsingParamConsolidated,
        IRealTimeClock, IEditRecipeDualPulsing, IEditRecipe,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
        IMeasurementData, IMeasurementCorrectionFactors, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IDCFaultLog
    {
        // Replaces the logging table for the current mode and feature set. Many entries use the
        // same getter and differ only in the offset given to the parser. For example, in the AE
        // list "Forward Power", "Reflected Power", "Delivered Power" and "Setpoint" all use
        // LoggingGetVarData_Snapshot and read offsets 0, 2, 4 and 6. In this file, entries that
        // share a key string, such as "222", "219" or "248-60", also share the same getter and
        // request payload. A new entry that reuses an existing key should keep that getter and
        // payload and change only the offset and parser.
        protected override void SetupLoggingEntries()
        {
            // Empties the list object currently held by LoggingEntries. Every branch below then
            // assigns a new list to the property, so the old list object is left empty and is not
            // reused.
            LoggingEntries.Clear();
            // The AE branch builds the longest table, entirely from the "222" snapshot and extra
            // commands. It does not look at Features.DualPulsing and always includes the "State 0"
            // entries. The else branch below reads the "219" snapshot instead, with a different
            // field layout, so the same offset means a different field in the two branches.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Layout of the "222" snapshot as read here. Power fields are two bytes apart (0–6
                // and 24–30), impedances four bytes apart (8, 12 and 32, 36), and frequency is a
                // uint at 16 or 40. The "State 0" block sits 24 bytes after the main block for
                // power, impedance and frequency (Forward Power 0 becomes 24), but phase is at 22
                // and 50. Voltage and current are floats at 120–132, so the reply must hold at
                // least 136 bytes. Bytes 54 and 90–103 are not read. The Buck ADC labels follow
                // the byte order as written: CH 3 reads byte 88, after CH 4–6 at bytes 85–87.
                LoggingEntries = new List<LoggingEntry>
                {
                    //output info
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                    new LoggingVariable("Output Voltage", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 120, typeof(float))),
                    new LoggingVariable("Output Current", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 124, typeof(float))),
                    new LoggingVariable("Output Phase", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PhaseSnapshot(data, 22)),

                    //output info (State 0)
                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                    new LoggingVariable("State 0 Output Voltage", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 128, typeof(float))),
                    new LoggingVariable("State 0 Output Current", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 132, typeof(float))),
                    new LoggingVariable("State 0 Output Phase", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PhaseSnapshot(data, 50)),

                    //process status
                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 55, typeof(byte))),

                    //user card latch data
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 57, typeof(byte))),

                    //user card dac state
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(ushort))),

                    //motherboard onboard adc 1
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort))),

                    //buck adc
                    new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 83, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 85, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 86, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 87, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 89, typeof(byte))),

                    //measurements
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(int))),

                    //measurements (from Z correction)
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[]{2}), (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[]{2}), (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[]{2}), (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[]{2}), (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),

                    //spi adc
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[]{9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[]{9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[]{9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new LoggingVariable("DC Voltage", "207-66", () => LoggingGetVarData_CmdStandard(207, new byte[]{66, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Current", "207-67", () => LoggingGetVarData_CmdStandard(207, new byte[]{67, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Voltage", "207-68", () => LoggingGetVarData_CmdStandard(207, new byte[]{68, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    //dac levels
                    new LoggingVariable("Drive DAC", "174-3", () => LoggingGetVarData_CmdStandard(174, new byte[]{3, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Rail DAC", "174-4", () => LoggingGetVarData_CmdStandard(174, new byte[]{4, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    //warnings/faults
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[]{2}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[]{1}), LoggingParseVarData_CodeList),

                    //temperatures
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-3", () => LoggingGetVarData_CmdStandard(228, new byte[]{1}), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-4", () => LoggingGetVarData_CmdStandard(228, new byte[]{2}), (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // Outside AE mode, the dual-pulsing flag decides whether the "219" snapshot is
                // read as two states or one. In the dual list, State 1 fields use the same offsets
                // as the single-state list: powers at 2–8, frequency at 20, regulation mode at 24,
                // voltage at 64, current at 68 and phase at 80. State 0 adds its own fields at
                // 26–54, 72, 76 and 82. Impedance is not taken from this snapshot in either list;
                // it comes from command 225.
                if (Features.DualPulsing)
                {
                    // In the dual-pulsing table, State 0 power, frequency and regulation mode sit
                    // 24 bytes after their State 1 counterparts (Forward Power 2 becomes 26,
                    // frequency 20 becomes 44). Voltage and current sit 8 bytes after (64 becomes
                    // 72), and phase 2 bytes after (80 becomes 82). Impedance for each state comes
                    // from command 225 with payload {1} for State 1 or {2} for State 0. In both
                    // cases R is at offset 0 and X at offset 4 of the reply. Process status and
                    // control mode are read once, at bytes 50–54, rather than per state.
                    LoggingEntries = new List<LoggingEntry>
                    {
                        //output info (State 1)
                        new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("State 1 Real Impedance (R)", "225-1", () => LoggingGetVarData_CmdStandard(225, new byte[]{1}), (data) => LoggingParseVarData_ImpedanceSnapshot(data, 0)),
                        new LoggingVariable("State 1 Reactive Impedance (X)", "225-1", () => LoggingGetVarData_CmdStandard(225, new byte[]{1}), (data) => LoggingParseVarData_ImpedanceSnapshot(data, 4)),
                        new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                        new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                        new LoggingVariable("State 1 Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(float))),
                        new LoggingVariable("State 1 Output Current", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(float))),
                        new LoggingVariable("State 1 Output Phase", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PhaseSnapshot(data, 80)),

                        //output info (State 0)
                        new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                        new LoggingVariable("State 0 Real Impedance (R)", "225-2", () => LoggingGetVarData_CmdStandard(225, new byte[]{2}), (data) => LoggingParseVarData_ImpedanceSnapshot(data, 0)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "225-2", () => LoggingGetVarData_CmdStandard(225, new byte[]{2}), (data) => LoggingParseVarData_ImpedanceSnapshot(data, 4)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                        new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                        new LoggingVariable("State 0 Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(float))),
                        new LoggingVariable("State 0 Output Current", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(float))),
                        new LoggingVariable("State 0 Output Phase", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PhaseSnapshot(data, 82)),

                        //process status
                        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                        new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                        //warnings/faults
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[]{2}), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[]{1}), LoggingParseVarData_CodeList),

                        //temperatures
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    };
                }
                else
                {
                    // The single-state table reads the same "219" offsets as State 1 in the
                    // dual-pulsing table, so the two lists stay consistent if the snapshot layout
                    // changes. Impedance here is requested with command 225 and an empty payload,
                    // where the dual-pulsing list sends a state selector byte. The reply is parsed
                    // the same way, with R at offset 0 and X at offset 4. Unlike the AE list, this
                    // one has no user card, ADC, DAC or measurement entries.
                    LoggingEntries = new List<LoggingEntry>
                    {
                        //output info
                        new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("Real Impedance (R)", "225", () => LoggingGetVarData_CmdStandard(225, new byte[]{}), (data) => LoggingParseVarData_ImpedanceSnapshot(data, 0)),
                        new LoggingVariable("Reactive Impedance (X)", "225", () => LoggingGetVarData_CmdStandard(225, new byte[]{}), (data) => LoggingParseVarData_ImpedanceSnapshot(data, 4)),
                        new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                        new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                        new LoggingVariable("Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(float))),
                        new LoggingVariable("Output Current", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(float))),
                        new LoggingVariable("Output Phase", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PhaseSnapshot(data, 80)),

                        //process status
                        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                        new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                        //warnings/faults
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[]{2}), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[]{1}), LoggingParseVarData_CodeList),

                        //temperatures
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    };
                }
            }

            //add in these statistics, which work the same for both single pulsing and dual pulsing machines
            if (Features.Statistics == true)
            {
                // Appended after whichever of the three lists was built, so it is also added in AE
                // mode. The category holds its own nested LoggingEntries. Every variable in it
                // sends command 248 with the same payload {60, 0, 0x2, 0} and reads a 4-byte
                // field. The layout is Min, Max, Avg and Std Dev in that order for each quantity,
                // five quantities per state, and the State 0 block starts 80 bytes after State 1.
                // For example, State 0 Avg Delivered Power is 80 + 32 + 8 = 120. The last field
                // read is duty-cycle Std Dev at offset 188, so the reply must hold at least 192
                // bytes.
                LoggingEntries.Add(
                    new LoggingCategory("Statistics")
                    { 
                        LoggingEntries = new List<LoggingEntry> 
                        {
                            //state 1 statistics
                            new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 0)),
                            new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 4)),
                            new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 8)),
                            new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 12)),

                            new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 16)),
                            new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 20)),
                            new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 24)),
                            new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 28)),

                            new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 32)),
                            new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 36)),
                            new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 40)),
                            new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 44)),

                            new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 48, typeof(uint))),
                            new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 52, typeof(uint))),
                            new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 56, typeof(uint))),
                            new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 60, typeof(uint))),
                           
                            new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 64, typeof(float))),
                            new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 68, typeof(float))),
                            new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 72, typeof(float))),
                            new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 76, typeof(float))),

                            //state 0 statistics
                            new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 80)),
                            new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 84)),
                            new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 88)),
                            new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 92)),

                            new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 96)),
                            new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 100)),
                            new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 104)),
                            new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 108)),

                            new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 112)),
                            new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 116)),
                            new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 120)),
                            new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_PowerStatistics(data, 124)),

                            new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 128, typeof(uint))),
                            new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 132, typeof(uint))),
                            new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 136, typeof(uint))),
                            new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 140, typeof(uint))),
                           
                            new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 144, typeof(float))),
                            new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 148, typeof(float))),
                            new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 152, typeof(float))),
                            new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 156, typeof(float))),  

                            //pulsing stats
                            new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 160, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 164, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 168, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 172, typeof(uint))),
                            
                            new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 176, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 180, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 184, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[]{60, 0, 0x2, 0}), (data)=>LoggingParseVarData_Standard(data, 188, typeof(uint))),
                        }
                    }
                );
            }
        }
    }
}
