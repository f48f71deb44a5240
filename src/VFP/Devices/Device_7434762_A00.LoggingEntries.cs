/*
 * Builds the list of values this device can log, where each value pairs a display name and a short
 * label with a fetch delegate and a parse delegate that pulls one field from the fetched bytes at
 * a fixed offset. SetupLoggingEntries clears the list and picks exactly one of three layouts from
 * the application mode and the DualPulsing feature flag. It then appends a nested Statistics
 * category when that feature flag is set. Most entries share LoggingGetVarData_Snapshot and differ
 * only in offset and parser. The rest call LoggingGetVarData_CmdStandard with a command number and
 * arguments, and read offsets from the start of that command's reply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.SmithChart;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Monitor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;

using System.IO.Ports;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms.Configuration.DualPulsing;

namespace VFP.Devices
{
    partial class Device_7434762_A00 : AEDevice,
        IPowerOnOff, IControlMode,
        ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff, IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThresholdFast, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IDriveStateDetermination, ISplitCW, ISetpointStateSyncing, IAdjustedDriveStart, IHoldFrequencyState1,
        IPINReadOnly, IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC, IAutoStability,
        IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IStatisticsDisplayPulseSync, IStatisticsPulseSyncAveragingMaxTime,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData,
        IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand, IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature, IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging,
        IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
        // Order matters here. The Statistics append goes into whichever list the mode branch has
        // just assigned, so moving it ahead of the branches would put the category into a list
        // that the branch then discards. AppStatus.VFP_MODE, Features.DualPulsing and
        // Features.Statistics are read only while this method runs, so a later change to any of
        // them has no effect until it runs again. The method only builds delegates and does not
        // itself call LoggingGetVarData_Snapshot or LoggingGetVarData_CmdStandard.
        protected override void SetupLoggingEntries()
        {
            // Every branch below assigns a fresh list, and the Statistics block only appends to
            // that fresh list. Running this method twice therefore leaves one set of entries
            // rather than two.
            LoggingEntries.Clear();

            // ALTEVEL mode is checked first and wins over the DualPulsing feature. An ALTEVEL
            // session therefore gets the "222" list even on a unit that supports dual-level
            // pulsing. Exactly one of the three branches assigns LoggingEntries, so the list never
            // mixes entries from two layouts.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The first eight snapshot fields start at 0. Power fields are 2 bytes apart and
                // impedance fields 4 bytes apart. The State 0 copies repeat this pattern 24 bytes
                // later, so Reflected Power at 2 becomes 26 and Regulation Mode at 20 becomes 44.
                // No entry reads bytes 21 to 23, 45, 50, 51, 54, 112 or 113. The last field, an
                // Int32 at 140, means the reply must span 144 bytes. For the command entries,
                // State 1 and State 0 differ only in one argument: 1 versus 2 for 146, 158 and
                // 248-6/7, but 3 versus 1 for 248-94.
                LoggingEntries = new List<LoggingEntry>
                {

                    new LoggingVariable("Forward Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),
                    new LoggingVariable("Regulation Mode", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(Byte))),

                    new LoggingVariable("State 0 Forward Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 40, typeof(UInt32))),
                    new LoggingVariable("State 0 Regulation Mode", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(Byte))),

                    new LoggingVariable("Process Status 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof(Byte))),
                    new LoggingVariable("Process Status 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 47, typeof(Byte))),
                    new LoggingVariable("Process Status 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(Byte))),
                    new LoggingVariable("Process Status 4", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 49, typeof(Byte))),
                    new LoggingVariable("Control Loop Status", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),
                    new LoggingVariable("Control Mode", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 55, typeof(Byte))),
                    new LoggingVariable("User Card Input Latch", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(Byte))),
                    new LoggingVariable("User Card Output Latch", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 57, typeof(Byte))),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 2", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 4", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 5", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 6", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 102, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 7", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(UInt16))),
                    new LoggingVariable("User Card ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 106, typeof(UInt16))),
                    new LoggingVariable("User Card ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(UInt16))),
                    new LoggingVariable("User Card ADC: CH 2/3", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 110, typeof(UInt16))),
                    new LoggingVariable("RFC ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 114, typeof(UInt16))),
                    new LoggingVariable("RFC ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof(UInt16))),
                    new LoggingVariable("State 1 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 118, typeof(UInt16))),
                    new LoggingVariable("State 0 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 120, typeof(UInt16))),
                    new LoggingVariable("DC Rail DAC Monitor Status", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 122, typeof(UInt16))),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 124, typeof(UInt16))),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 126, typeof(UInt16))),

                    new LoggingVariable("Corrected Voltage - Reflected Q", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 128, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 132, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 136, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 140, typeof(Int32))),

                    new LoggingVariable("Corrected Power - Reflected Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 0, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 12, typeof(Int32))),

                    new LoggingVariable("Phase 1 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),

                    new LoggingVariable("Tuning Min Frequency", "144",
                        () => LoggingGetVarData_CmdStandard(144), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("Tuning Max Frequency", "145",
                        () => LoggingGetVarData_CmdStandard(145), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("Tuning Step Up Gain", "248-3",
                        () => LoggingGetVarData_CmdStandard(248, 3, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Tuning Step Down Gain", "248-4",
                        () => LoggingGetVarData_CmdStandard(248, 4, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Tuning Gain Delay", "248-23",
                        () => LoggingGetVarData_CmdStandard(248, 23, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 1 Tune Start Frequency", "146",
                        () => LoggingGetVarData_CmdStandard(146, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 1 Retuning Threshold", "158",
                        () => LoggingGetVarData_CmdStandard(158, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 1 High Gamma Threshold", "248-6",
                        () => LoggingGetVarData_CmdStandard(248, 6, 0, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 1 Low Gamma Threshold", "248-7",
                        () => LoggingGetVarData_CmdStandard(248, 7, 0, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 1 Tune Mask Time", "248-94",
                        () => LoggingGetVarData_CmdStandard(248, 94, 0, 3, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 0 Tune Start Frequency", "146 S0",
                        () => LoggingGetVarData_CmdStandard(146, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 0 Retuning Threshold", "158 S0",
                        () => LoggingGetVarData_CmdStandard(158, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0",
                        () => LoggingGetVarData_CmdStandard(248, 6, 0, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0",
                        () => LoggingGetVarData_CmdStandard(248, 7, 0, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 0 Tune Mask Time", "248-94 S0",
                        () => LoggingGetVarData_CmdStandard(248, 94, 0, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),


                    new LoggingVariable("Warnings", "223-2",() => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1",() => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),

                    new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1",
                        () => LoggingGetVarData_CmdStandard(228, 1), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2",
                        () => LoggingGetVarData_CmdStandard(228, 2), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-3",
                        () => LoggingGetVarData_CmdStandard(228, 3), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-4",
                        () => LoggingGetVarData_CmdStandard(228, 4), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17",
                        () => LoggingGetVarData_CmdStandard(228, 17), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18",
                        () => LoggingGetVarData_CmdStandard(228, 18), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-19",
                        () => LoggingGetVarData_CmdStandard(228, 19), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-20",
                        () => LoggingGetVarData_CmdStandard(228, 20), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16)))
                };
            }
            else if (Features.DualPulsing)
            {
                // State 1 fields start at offset 2, not 0, and impedances start at 12, so no entry
                // reads bytes 0, 1, 10, 11 or 25. State 0 fields repeat the State 1 pattern 24
                // bytes later; for example, Setpoint at 8 becomes 32 and Actual Frequency at 20
                // becomes 44. This leaves 34, 35 and 49 unread. Process status at 50 to 53 and
                // control mode at 54 follow, so the reply must reach byte 54 for every snapshot
                // entry to resolve. Unlike the VFPMode.AE list, this list has no ADC, DAC, tuning
                // or per-inverter thermistor entries.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Forward Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable("State 1 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(Byte))),

                    new LoggingVariable("State 0 Forward Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(UInt32))),
                    new LoggingVariable("State 0 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(Byte))),

                    new LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(Byte))),
                    new LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(Byte))),
                    new LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(Byte))),
                    new LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(Byte))),
                    new LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(Byte))),

                    new LoggingVariable("Warnings", "223-2",() => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1",() => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else
            {
                // This list uses the same snapshot offsets as the State 1 part of the dual-pulsing
                // list, including process status at 50 to 53 and control mode at 54. Nothing
                // between 25 and 49 is read, so the State 0 area of the reply is ignored. The two
                // branches repeat these offsets separately, so a change to the 219 layout has to
                // be made in both. The names match the VFPMode.AE list but point to other offsets;
                // Forward Power, for example, is at 2 here and at 0 there.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable("Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(Byte))),
                    new LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(Byte))),
                    new LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(Byte))),
                    new LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(Byte))),
                    new LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(Byte))),
                    new LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(Byte))),

                    new LoggingVariable("Warnings", "223-2",() => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1",() => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }

            // The category is added as one entry at the end of the top-level list and carries its
            // own nested LoggingEntries, so its variables sit one level below the mode entries.
            // Every variable fetches with the same command and arguments, 248, 60 and 0. Unlike
            // the tuning reads, no argument selects State 1 or State 0, so both states come from
            // the same reply. In the standard branch, which logs no State 0 values, this category
            // still lists State 0 statistics.
            if (Features.Statistics)
            {
                // Statistics are appended after the mode branch, so they are added in ALTEVEL,
                // dual-pulsing and standard mode alike whenever the feature is on. They also see
                // whichever list that branch built. Every entry reads the 248-60 reply, which
                // holds forty 4-byte fields in groups of four: minimum, maximum, average and
                // standard deviation. State 1 forward, reflected and delivered power and frequency
                // take offsets 0 to 63. State 0 repeats that pattern at 64 to 127, so each State 0
                // offset is the State 1 offset plus 64. For example, Forward Power Avg is at 8 and
                // 72. Pulsing frequency takes 128 to 143 and pulsing duty cycle 144 to 159, so the
                // reply must be at least 160 bytes long. Power fields go through the statistics
                // power parser, while frequency and duty cycle fields are read as raw UInt32
                // values.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 12)),

                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 28)),
                        
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 44)),

                        new LoggingVariable("State 1 Min Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 48, typeof(UInt32))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 52, typeof(UInt32))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 56, typeof(UInt32))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 60, typeof(UInt32))),

                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 64)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 68)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 72)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 76)),

                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 92)),

                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 108)),

                        new LoggingVariable("State 0 Min Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 112, typeof(UInt32))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 116, typeof(UInt32))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 120, typeof(UInt32))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 124, typeof(UInt32))),

                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 128, typeof(UInt32))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 132, typeof(UInt32))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 136, typeof(UInt32))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 140, typeof(UInt32))),

                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 144, typeof(UInt32))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 148, typeof(UInt32))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 152, typeof(UInt32))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60",
                            () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 156, typeof(UInt32))),
                    }
                });
            }
        }
    }
}
