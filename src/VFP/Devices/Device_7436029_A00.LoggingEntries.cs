/*
 * Builds the catalogue of values the logging feature can record for this device, as a tree of
 * LoggingEntry objects. Each LoggingVariable pairs a display name and a command label with a
 * getter that sends a device command (or reads a snapshot) and a parser that decodes one field at
 * a fixed byte offset of the reply. SetupLoggingEntries picks one of three flat lists from the
 * application mode and the dual-pulsing feature, then may append a nested Statistics category.
 * Many entries share one command and differ only by offset, so if a reply layout changes, every
 * offset for that command must move with it.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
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
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7436029_A00 : AEDevice,
        //Input
        IPowerOnOff,
        IPhaseAngleMode,
        //Output
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        //Info
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpointPowerAndCurrentDLP,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        //Configuration
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsScorpius,
        ISetpointRampingDLPCurrentRegModeControl,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        IIMDControl,
        ICurrentRegModeIgnition,
        ILowRealImpedanceCurrent,
        IRFOnDelay,
        INoPlasmaMonitoringConfiguration,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseSyncSignals,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISleepMode,
        //Sub-forms
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebugPhaseChannel,
        IFastDAQDebug,
        IFastDAQ,
        IFastDAQPhaseChannel,
        //Technical
        ITemporaryPINEdit,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IMeasurementData,
        IMeasurementCorrectionFactorsDynamic,
        IPhaseAngleFET,
        IActualMeasurementDelay,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IColdplateRFDCThermistor,
        IRegisterEditor32BitDLP,
        IZynqRegisterSection,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun,
        //Engineering
        IChamberTest,
        IChamberTestEngineering
    {

        // Rebuilds the whole table on every call, so running it again after the mode or feature
        // flags change leaves no entries from an earlier layout. The top level gets 72 entries in
        // AE mode, 33 when dual pulsing is enabled and 22 otherwise, plus one Statistics category
        // when that feature is on. The command labels keep only some argument bytes: {156, 0, 0,
        // 0, 1, 0} is labelled "248-156-0-1", from the bytes at indexes 0, 2 and 4, and {153, 0,
        // 1, 0} is labelled "248-153-1". Each getter lambda builds a new argument array on every
        // call.
        protected override void SetupLoggingEntries()
        {
            // Empties the list object currently held before a branch swaps in a new one, so any
            // other code still holding the old list sees it empty rather than with stale entries.
            // LoggingEntries must already be non-null when this runs, or Clear throws.
            LoggingEntries.Clear();
            // Exactly one of the three lists is chosen, and the mode test comes first. A device in
            // AE mode that also has dual pulsing gets the AE list with its command-222 offsets,
            // not the dual-pulsing list. Only the AE list has control loop status, user card
            // latches and DACs, motherboard and Buck ADC channels, corrected voltage and power, DC
            // voltage and current, drive and rail DACs, and the water thermistors. The other two
            // lists stop at line voltages, warnings, faults and coldplate temperature.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // In ALTEVEL mode every snapshot value is read from command 222, so the byte
                // offsets here follow that reply's layout and are not interchangeable with the 219
                // offsets in the other branches. The main-state block runs from offset 4 to 20 and
                // the State 0 block from 28 to 44, so each State 0 field sits 24 bytes after its
                // main-state counterpart, for example frequency at 16 and 40. Voltage and current
                // are the exception, at 120/124 and 128/132, 8 bytes apart. Entries that share a
                // command and differ only by offset decode different fields of the same reply. The
                // snapshot power fields are two bytes wide, at 4 and 6, while impedance takes
                // four, at 8 and 12. The Buck ADC entries are listed in offset order, which puts
                // CH 3 at 88 after CH 6. Here both tuning-plane reactive impedance entries go
                // through the Hundredths parser, whereas the other branches read the same command
                // as a float.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data,4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data,6)),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Hundredths(data,8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Hundredths(data,12)),
                    new LoggingVariable("Tuning Plane Reactive Impedance", "248-156-0-1", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 0, 0, 1, 0}), (data) => LoggingParseVarData_Hundredths(data,0)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                    new LoggingVariable("Output Voltage", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 120, typeof(float))),
                    new LoggingVariable("Output Current", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 124, typeof(float))),
                    new LoggingVariable("Output Phase", "248-153-0", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {153, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("Tuning Plane Phase Angle", "248-156-0-0", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 0, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data,28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data,30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Hundredths(data,32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Hundredths(data,36)),
                    new LoggingVariable("State 0 Tuning Plane Reactive Impedance", "248-156-1-1", () => LoggingGetVarData_CmdStandard(248,
                         new byte[] {156, 0, 1, 0, 1, 0}), (data) => LoggingParseVarData_Hundredths(data,0)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                    new LoggingVariable("State 0 Output Voltage", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 128, typeof(float))),
                    new LoggingVariable("State 0 Output Current", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 132, typeof(float))),
                    new LoggingVariable("State 0 Output Phase", "248-153-1", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {153, 0, 1, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("State 0 Tuning Plane Phase Angle", "248-156-1-0", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 1, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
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
                    new LoggingVariable("DC Rail Voltage", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PhaseSnapshot(data,102)),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182,
                        new byte[] {2}), (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182,
                        new byte[] {2}), (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182,
                        new byte[] {2}), (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182,
                        new byte[] {2}), (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,0,typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,2,typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,4,typeof(ushort))),
                    new LoggingVariable("DC Voltage", "207-66", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {66, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Current", "207-67", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {67, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Voltage", "207-68", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {68, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Drive DAC", "174-3", () => LoggingGetVarData_CmdStandard(174,
                        new byte[] {3, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Rail DAC", "174-4", () => LoggingGetVarData_CmdStandard(174,
                        new byte[] {4, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] {2}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] {1}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228,
                        new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-3", () => LoggingGetVarData_CmdStandard(228,
                        new byte[] {1}), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-4", () => LoggingGetVarData_CmdStandard(228,
                        new byte[] {2}), (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else if (Features.DualPulsing)
            {
                // Same command-219 snapshot as the single-state list, but with two pulse states.
                // State 1 uses the single-state offsets: power 6, setpoint 8, frequency 20,
                // regulation mode 24, voltage 64, current 68. Each State 0 field sits 24 bytes
                // later, for example frequency at 20 and 44, except voltage and current at 72 and
                // 76, which are 8 bytes after State 1's. Impedance comes from a separate command
                // 225 per state, with argument 1 for State 1 and 2 for State 0; R is at 0 and X at
                // 4 of each reply. Tuning-plane reactive impedance is read as a float here.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "225-1", () => LoggingGetVarData_CmdStandard(225,
                        new byte[] {1}), (data) => LoggingParseVarData_Hundredths(data, 0)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "225-1", () => LoggingGetVarData_CmdStandard(225,
                        new byte[] {1}), (data) => LoggingParseVarData_Hundredths(data, 4)),
                    new LoggingVariable("State 1 Tuning Plane Reactive Impedance", "248-156-0-1", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 0, 0, 1, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("State 1 Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(float))),
                    new LoggingVariable("State 1 Output Current", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(float))),
                    new LoggingVariable("State 1 Output Phase", "248-153-0", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {153, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("State 1 Tuning Plane Phase Angle", "248-156-0-0", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 0, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "225-2", () => LoggingGetVarData_CmdStandard(225,
                        new byte[] {2}), (data) => LoggingParseVarData_Hundredths(data, 0)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "225-2", () => LoggingGetVarData_CmdStandard(225,
                        new byte[] {2}), (data) => LoggingParseVarData_Hundredths(data, 4)),
                    new LoggingVariable("State 0 Tuning Plane Reactive Impedance", "248-156-1-1", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 1, 0, 1, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("State 0 Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(float))),
                    new LoggingVariable("State 0 Output Current", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(float))),
                    new LoggingVariable("State 0 Output Phase", "248-153-1", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {153, 0, 1, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("State 0 Tuning Plane Phase Angle", "248-156-1-0", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 1, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,0,typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,2,typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,4,typeof(ushort))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] {2}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] {1}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228,
                        new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else
            {
                // Single-state list. Its snapshot offsets match State 1 of the dual-pulsing list,
                // so a change to the command-219 layout has to be made in both lists. Impedance is
                // read from command 225 sent with an empty argument array, so no state selector is
                // passed, unlike the dual-pulsing list's {1} and {2}. The command label is then
                // just "225". R and X come from offsets 0 and 4 of the same reply.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "225", () => LoggingGetVarData_CmdStandard(225, new byte[0]), (data) => LoggingParseVarData_Hundredths(data, 0)),
                    new LoggingVariable("Reactive Impedance (X)", "225", () => LoggingGetVarData_CmdStandard(225, new byte[0]), (data) => LoggingParseVarData_Hundredths(data, 4)),
                    new LoggingVariable("Tuning Plane Reactive Impedance", "248-156-0-1", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 0, 0, 1, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(float))),
                    new LoggingVariable("Output Current", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(float))),
                    new LoggingVariable("Output Phase", "248-153-0", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {153, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("Tuning Plane Phase Angle", "248-156-0-0", () => LoggingGetVarData_CmdStandard(248,
                        new byte[] {156, 0, 0, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,0,typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,2,typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,
                        new byte[] {9, 0, 0, 0}), (data) => LoggingParseVarData_Standard(data,4,typeof(ushort))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] {2}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] {1}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228,
                        new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }

            // This check runs after whichever branch was taken, so the Statistics category can be
            // added to any of the three lists. Because it is appended, it always sits after every
            // flat entry at the top level. Its own GetVarCount reports 48: 20 fields per pulse
            // state plus 8 pulsing fields.
            if (Features.Statistics)
            {
                // The object initializer replaces the category's default empty list with this one.
                // Every field is a 4-byte slot in the reply to command 248 with arguments {60, 0,
                // 2, 0}. Offsets run from 0 to 188 in steps of 4, so the reply must be at least
                // 192 bytes long. The State 0 block mirrors State 1 at +80 bytes: average current
                // is at 8 for State 1 and 88 for State 0. Current and voltage use the Hundredths
                // parser, power uses the PowerStatistics parser, frequency and duty cycle are read
                // as uint, and gamma squared as float.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("State 1 Min Sample Current", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 0)),
                        new LoggingVariable("State 1 Max Sample Current", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Current", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Current", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 12)),
                        new LoggingVariable("State 1 Min Sample Voltage", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 16)),
                        new LoggingVariable("State 1 Max Sample Voltage", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Voltage", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Voltage", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 28)),
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 48 ,typeof(uint))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 52 ,typeof(uint))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 60 ,typeof(uint))),
                        new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 64 ,typeof(float))),
                        new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 68 ,typeof(float))),
                        new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 72 ,typeof(float))),
                        new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 76 ,typeof(float))),
                        new LoggingVariable("State 0 Min Sample Current", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 80)),
                        new LoggingVariable("State 0 Max Sample Current", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Current", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Current", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 92)),
                        new LoggingVariable("State 0 Min Sample Voltage", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 96)),
                        new LoggingVariable("State 0 Max Sample Voltage", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Voltage", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Voltage", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Hundredths(data, 108)),
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_PowerStatistics(data, 112)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_PowerStatistics(data, 116)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_PowerStatistics(data, 120)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_PowerStatistics(data, 124)),
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 128 ,typeof(uint))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 132 ,typeof(uint))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 136 ,typeof(uint))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 140 ,typeof(uint))),
                        new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 144 ,typeof(float))),
                        new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 148 ,typeof(float))),
                        new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 152 ,typeof(float))),
                        new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 156 ,typeof(float))),
                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 160 ,typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 164 ,typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 168 ,typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 172 ,typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 176 ,typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 180 ,typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 184 ,typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] {60, 0, 2, 0}), (data) => LoggingParseVarData_Standard(data, 188 ,typeof(uint)))
                    }
                });
            }
        }
    }
}
