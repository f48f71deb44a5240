/*
 * Builds the list of values the data logger can record for this device. It picks one of three
 * tables depending on the application mode and the dual-pulsing feature. Each entry pairs a
 * display name and a request tag with two delegates: a getter that fetches a raw reply, and a
 * parser that decodes one field at a fixed byte offset (or, for warnings and faults, the whole
 * reply). Most entries read the same snapshot reply at different offsets. The rest issue numbered
 * commands with a small argument array. The partial class declaration lists the interfaces this
 * device exposes to the application's forms; this part holds only the logging table setup.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.IMD;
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
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434721_A00 : AEDevice,
        // VFP.Forms.Main.MainForm
        IPowerOnOff, //InputOutputButton
        IControlMode, //ControlModeDropdown
        IRegulationModeMultiLevelPulsing, //RegulationMode
        IRegulationMode,
        ISetpointDualLevelPulsing, ISetpoint, //Setpoint
        ISetpointDurationTableMultiLevelPulsing,
        IPowerReadoutSingleDualPulsing, //PowerReadoutSingleDualPulsing
        IPowerReadoutMultiLevelPulsing,
        IFrequencyReadoutSingleDualPulsing, //FrequencyReadoutSingleDualPulsing
        IFrequencyReadoutQuadPulsing,
        IExternalReadbackBias, //ExternalReadbackBias
        IUnitInfo, //UnitInfo
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IPINReadOnly,
        //VFP.Forms.Main.BasicViewDualPulsingForm
        IBasicViewDualPulsing,
        //VFP.Forms.Main.BasicViewStandardForm
        IBasicViewStandard,
        // VFP.Forms.Configuration.ConfigurationTabForm
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, //FrequencyBasic
        ITuningParametersDualLevelPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,//IgnitionMode
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        ITuningDelayEvent,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode,//PulsingMode
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,//PulsingOutput
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingRamp,
        IPulsingParametersMultiLevelConsolidated,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsing, 
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff,//PowerLimitsAndCorrectionCoeff
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,  //SetpointRampRate
        IRampingMemoryMode, //MemoryMode
        IArcConfigurationReflectedPowerThreshold, //ArcConfiguration
        IArcConfiguration,
        IArcStatus,//ArcStatus
        ISerialPort,//SerialPort
        INetwork,//Network
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,//EditRecipe
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,//UserCardConfiguration
        ICexControl, //CexControl
        IRealTimeClock, // RealTimeClock
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability, // AutoStability
        IDualPulsingParamConsolidated,
        //VFP.Forms.Configuration.WatchdogForm
        IWatchdog,
        IIMDControl, //IMDControl
        //VFP.Forms.Configuration.EEPROMForm
        IEEPROMDigitalSignature, IEEPROM,
        //VFP.Forms.Technical.TechnicalForm
        VFP.Forms.Technical.PIN.IPINEdit,//PIN
        IPerformanceMonitorStatistics,//PerformanceMonitor
        IFanOperation4,//FanOperation
        IFanSpeed4SingleCommand,//FanSpeed
        IFanSmokeDetector2,//FanSmokeDetector
        ILEDPanel,//LEDPanelStatus
        IDCVoltageOffsetCalibration,//DCVoltageOffset
        IDCCurrentOffsetCalibration,//DCCurrentOffset
        IPhaseOffsetCalibration,//PhaseOffset
        IOutputAmplitudeScaleFactor,IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasDrive, //LoopOperationAndRFBiasDrive
        IDACSlider, //DACSlider
        IMotherboardOnboardADC,//MotherboardADC
        IUserCardADC,//UserCardADC
        IDCSectionADC2,//DCSectionADC
        IDCSectionADC1,
        IRFCBoardADCControl, //RFCControlADC
        IMeasurementData,//MeasurementData
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,//MaskedFaultsNVSetState
        IMaskedFaultsNV,//MaskedFaultsNV
        IRegisterEditorMultiLevelPulsing,//RegisterEditor
        IDCSectionFPGA,//RegisterByName
        IControlLoopGain, //ControlLoopGain
        IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,//ThermistorSensing
        IUserCardBase, //UserCardResults
        IOutputLatchData, //UserCardOutputLatchData
        IInputLatchData, //UserCardInputLatchData
        IUserCardSetpointInput, //UserCardSetpointInput
        IUserCardDCBiasInput, //UserCardDCBiasInput
        IForwardPowerDAC, //UserCardFwdPowerDAC
        IReflectedPowerDAC, //UserCardReflPowerDAC
        IDeliveredPowerDAC, //UserCardDelivPowerDAC
        //VFP.Forms.Logging.LoggingForm
        ILogging, //LoggingForm
        //VFP.Forms.SmithChart.SmithChartForm
        ISmithChart,
        //VFP.Forms.Statistics.StatisticsForm
        IStatisticsDisplay, //StatisticsForm
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        //VFP.Forms.Monitor.MonitorForm
        IMonitor,//MonitorForm
        // VFP.Forms.DataLogging.DataLoggingForm
        IDataLogging, //DataLoggingForm
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging, // External Logging
        ICustomerInternalDataLogging,//CustomerInternalLogging
        //VFP.Forms.SweepLog.SweepLogForm
        ISweepLogWithPSync,
        ISweepLog,//SweepLogForm
        //VFP.Forms.TuningLog.TuningLogForm
        ITuningLog, //TuningLogForm
        //VFP.Forms.FastDAQ.FastDAQForm
        IFastDAQ, //FastDAQForm
        //VFP.Forms.ResetStatistics.ResetStatisticsForm
        IResetStatistics,//ResetStatisticsForm
        //VFP.Forms.EasyButton.EasyButtonForm
        IEasyButton //EasyButtonForm
    {
        // Rebuilds the logging table from scratch on every call. Nothing is fetched or parsed
        // here: `LoggingGetVarData_Snapshot` and the lambdas are only stored as delegates and run
        // later, when an entry is sampled. Each lambda captures only constants (command number,
        // argument bytes, offset, target type), so entries carry no per-instance state besides
        // this device. The second string on each entry pairs with its getter. In every table
        // below, all entries with the same tag share an identical request, and different requests
        // have different tags. Keep that pairing when adding or editing entries.
        protected override void SetupLoggingEntries()
        {
            // `Clear` empties the existing list instance before every branch assigns a brand-new
            // list. Any code still holding a reference to the previous list therefore sees it
            // emptied, not left with stale entries. The field then points at the new list.
            LoggingEntries.Clear();
            // AE mode is tested first, so in that mode the dual-pulsing feature flag is never
            // consulted and the largest table wins. Exactly one of the three lists is assigned on
            // each call; there is no path that leaves the list empty after the `Clear`.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The AE table reads the "222" snapshot. State 1 fields sit at offsets 0–20 and
                // the matching State 0 fields sit 24 bytes later, e.g. reflected power 2→26 and
                // frequency 16→40. Power values are spaced two bytes apart, while impedance and
                // frequency use four. The highest read is an `int` at 140, so the reply must hold
                // at least 144 bytes. Bytes 21–23, 45, 50–51, 54 and 112–113 are read by no entry.
                // The 182-2 entries read four `int`s at 0, 4, 8 and 12 from their own reply; the
                // 207-9 entries read three `ushort`s at 0, 2 and 4.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("State 1 Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new LoggingVariable("State 1 Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 57, typeof(byte))),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 102, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(ushort))),
                    new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 106, typeof(ushort))),
                    new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(ushort))),
                    new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 110, typeof(ushort))),
                    new LoggingVariable("RFC ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 114, typeof(ushort))),
                    new LoggingVariable("RFC ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof(ushort))),
                    new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 118, typeof(ushort))),
                    new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 120, typeof(ushort))),
                    new LoggingVariable("DC Rail DAC Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 122, typeof(ushort))),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 124, typeof(ushort))),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 126, typeof(ushort))),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 128, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 132, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 136, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 140, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] {2}), data => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] {2}), data => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] {2}), data => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] {2}), data => LoggingParseVarData_Standard(data, 12, typeof(int))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}), data => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}), data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] {2}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] {1}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1", () => LoggingGetVarData_CmdStandard(228, new byte[] {1}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2", () => LoggingGetVarData_CmdStandard(228, new byte[] {2}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-3", () => LoggingGetVarData_CmdStandard(228, new byte[] {3}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-4", () => LoggingGetVarData_CmdStandard(228, new byte[] {4}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17", () => LoggingGetVarData_CmdStandard(228, new byte[] {17}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18", () => LoggingGetVarData_CmdStandard(228, new byte[] {18}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-19", () => LoggingGetVarData_CmdStandard(228, new byte[] {19}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-20", () => LoggingGetVarData_CmdStandard(228, new byte[] {20}), data => LoggingParseVarData_Standard(data, 0, typeof(ushort)))
                };
            }
            else if (Features.DualPulsing)
            {
                // The dual-pulsing table reads the "219" snapshot, whose first field starts at
                // offset 2. Bytes 0–1 are never decoded. The State 1 block spans offsets 2–24 and
                // State 0 repeats it 24 bytes later, for example setpoint 8→32 and impedance R
                // 12→36. Bytes 10–11, 25 and 49 are read by no entry. Process status bytes sit at
                // 50–53 and control mode at 54. Warnings and faults hand the whole command reply
                // to `LoggingParseVarData_CodeList` with no offset. The coldplate temperature
                // request sends a one-byte zero argument, which matches its "228-0" tag.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] {2}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] {1}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        data => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // The standard table uses the same "219" offsets as the State 1 half of the
                // dual-pulsing table, but without the state prefix in the names. It then jumps
                // straight to process status at 50, skipping the State 0 region at 26–49. Both
                // non-AE tables therefore assume a single layout for tag 219, so a change to a
                // shared offset (2–24 or 50–54) must be made in both lists. This table has no
                // line-voltage, corrected-power or thermistor entries.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] {2}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] {1}),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        data => LoggingParseVarData_Temperatures(data, 0))
                };
            }
        }
    }
}
