/*
 * Builds the list of values this device can log, and rebuilds it completely each time
 * SetupLoggingEntries runs. Each LoggingVariable pairs a display name and a label string with a
 * getter delegate that returns raw reply bytes and a parser delegate that reads one field from
 * those bytes at a fixed byte offset. That field is read either as a given type or through a
 * dedicated parser. The base set is chosen by AppStatus.VFP_MODE first and by Features.DualPulsing
 * second. A nested Statistics category is appended afterwards when Features.Statistics is set.
 * Many entries share one getter and differ only by offset, so every offset must match the layout
 * of that getter's reply.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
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
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7436016_A00 : AEDevice,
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
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IFrequencyTuningMaxTimeMLP,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        ITuningDelayEvent,
        IModelBasedMultiLevelPulsingSecondState,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ISerialPort,
        INetwork,
        IDeviceConfig,
        IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IRecipeOperation,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        ITemporaryPINEdit,
        IExtendedTemporaryPINEdit,
        IExtendedPINEdit,
        IExtendedPINReadOnly,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditor32BitDLP,
        IZynqRegisterSection,
        IControlLoopGainZenteno,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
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
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton
    {
        #region "Logging"
        /// <summary>
        /// Create and build device specific list of logging entries
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Empties the list object currently held before any branch assigns a fresh list, so
            // the previous entries are dropped. Any other code still holding a reference to that
            // old list object sees it empty rather than stale. LoggingEntries must already be
            // non-null here, otherwise Clear throws a NullReferenceException before the new list
            // is built. All three branches below replace the property with a new List, so the
            // later Statistics Add always goes into the newly built list, never the cleared one.
            LoggingEntries.Clear();
            // AE mode is tested first, so it wins even when Features.DualPulsing is also true. In
            // every branch the snapshot entries share LoggingGetVarData_Snapshot and differ only
            // by offset. Power fields sit 2 bytes apart, impedance fields 4 bytes apart, and
            // frequency is a UInt32. The State 0 block repeats State 1 shifted by 24 bytes: in AE,
            // Real Impedance at 8 becomes 32, and in the "219" branches, 12 becomes 36. The plain
            // branch keeps only the State 1 offsets, then jumps to 50 for process status. The AE
            // snapshot ends with an Int32 at 140, so that reply needs at least 144 bytes.
            // Command-based entries restart at offset 0.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Power readout
                this.LoggingEntries = new List<LoggingEntry>()
                {
                    (LoggingEntry)(new LoggingVariable("State 1 Forward Power", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,0);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Reflected Power", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,2);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Delivered Power", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,4);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Setpoint", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,6);}) {}),

                    (LoggingEntry)(new LoggingVariable("State 1 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,8);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,12);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,16, typeof(UInt32));}) {}),

                    (LoggingEntry)(new LoggingVariable("State 1 Regulation Mode", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,20, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,24);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,26);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,28);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,30);}) {}),

                    (LoggingEntry)(new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,32);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,36);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,40, typeof(UInt32));}) {}),

                    (LoggingEntry)(new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,44, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,46, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,47, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,48, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,49, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,52, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,55, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,56, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,57, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,58, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,60, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,62, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,64, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,66, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,68, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,70, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,72, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,74, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,76, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,78, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,80, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,82, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,84, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,86, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,88, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,90, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,92, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,94, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,96, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,98, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,100, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,102, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,104, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,106, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,108, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,110, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("RFC ADC: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,114, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("RFC ADC: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,116, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,118, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,120, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("DC Rail DAC Monitor Status", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,122, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,124, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,126, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,128, typeof(Int32));}) {}),
                    (LoggingEntry)(new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,132, typeof(Int32));}) {}),
                    (LoggingEntry)(new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,136, typeof(Int32));}) {}),
                    (LoggingEntry)(new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,140, typeof(Int32));}) {}),

                    (LoggingEntry)(new LoggingVariable("Corrected Power - Reflected Q", "182-2", ()=>{return LoggingGetVarData_CmdStandard(182, new byte[]{2,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(Int32));}) {}),
                    (LoggingEntry)(new LoggingVariable("Corrected Power - Reflected I", "182-2", ()=>{return LoggingGetVarData_CmdStandard(182, new byte[]{2,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,4, typeof(Int32));}) {}),
                    (LoggingEntry)(new LoggingVariable("Corrected Power - Forward Q", "182-2", ()=>{return LoggingGetVarData_CmdStandard(182, new byte[]{2,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,8, typeof(Int32));}) {}),
                    (LoggingEntry)(new LoggingVariable("Corrected Power - Forward I", "182-2", ()=>{return LoggingGetVarData_CmdStandard(182, new byte[]{2,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,12, typeof(Int32));}) {}),

                    (LoggingEntry)(new LoggingVariable("Phase 1 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Phase 2 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,2, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Phase 3 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,4, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("Warnings", "223-2", ()=>{return LoggingGetVarData_CmdStandard(223, new byte[]{2,});}, LoggingParseVarData_CodeList) {}),
                    (LoggingEntry)(new LoggingVariable("Faults", "223-1", ()=>{return LoggingGetVarData_CmdStandard(223, new byte[]{1,});}, LoggingParseVarData_CodeList) {}),

                    (LoggingEntry)(new LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{0,});}, (byte[] data)=>{return LoggingParseVarData_Temperatures(data,0);}) {}),
                    (LoggingEntry)(new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{1,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{2,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-3", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{3,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-4", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{4,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{17,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{18,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-19", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{19,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-20", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{20,});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                };
            }
            else if (Features.DualPulsing)
            {
                // Power readout
                this.LoggingEntries = new List<LoggingEntry>()
                {
                    (LoggingEntry)(new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,2);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,4);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,6);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,8);}) {}),

                    (LoggingEntry)(new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,12);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,16);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,20, typeof(UInt32));}) {}),

                    (LoggingEntry)(new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,24, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,26);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,28);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,30);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,32);}) {}),

                    (LoggingEntry)(new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,36);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,40);}) {}),
                    (LoggingEntry)(new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,44, typeof(UInt32));}) {}),

                    (LoggingEntry)(new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,48, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,50, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,51, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,52, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,53, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,54, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("Warnings", "223-2", ()=>{return LoggingGetVarData_CmdStandard(223, new byte[]{2,});}, LoggingParseVarData_CodeList) {}),
                    (LoggingEntry)(new LoggingVariable("Faults", "223-1", ()=>{return LoggingGetVarData_CmdStandard(223, new byte[]{1,});}, LoggingParseVarData_CodeList) {}),

                    (LoggingEntry)(new LoggingVariable("Phase 1 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Phase 2 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,2, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Phase 3 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,4, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{0,});}, (byte[] data)=>{return LoggingParseVarData_Temperatures(data,0);}) {}),
                };
            }
            else
            {
                // Power readout
                this.LoggingEntries = new List<LoggingEntry>()
                {
                    (LoggingEntry)(new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,2);}) {}),
                    (LoggingEntry)(new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,4);}) {}),
                    (LoggingEntry)(new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,6);}) {}),
                    (LoggingEntry)(new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_PowerSnapshot(data,8);}) {}),

                    (LoggingEntry)(new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,12);}) {}),
                    (LoggingEntry)(new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_ImpedanceSnapshot(data,16);}) {}),
                    (LoggingEntry)(new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,20, typeof(UInt32));}) {}),

                    (LoggingEntry)(new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,24, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,50, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,51, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,52, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,53, typeof(Byte));}) {}),
                    (LoggingEntry)(new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (byte[] data)=>{return LoggingParseVarData_Standard(data,54, typeof(Byte));}) {}),

                    (LoggingEntry)(new LoggingVariable("Warnings", "223-2", ()=>{return LoggingGetVarData_CmdStandard(223, new byte[]{2,});}, LoggingParseVarData_CodeList) {}),
                    (LoggingEntry)(new LoggingVariable("Faults", "223-1", ()=>{return LoggingGetVarData_CmdStandard(223, new byte[]{1,});}, LoggingParseVarData_CodeList) {}),

                    (LoggingEntry)(new LoggingVariable("Phase 1 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,0, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Phase 2 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,2, typeof(UInt16));}) {}),
                    (LoggingEntry)(new LoggingVariable("Phase 3 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[]{9,0,0,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,4, typeof(UInt16));}) {}),

                    (LoggingEntry)(new LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{0,});}, (byte[] data)=>{return LoggingParseVarData_Temperatures(data,0);}) {}),
                };
            }

            // This check runs after the base list is built, so the Statistics category is appended
            // in every mode whenever the feature is set, including the plain single-state branch.
            // Otherwise the list ends with the last temperature entry of the chosen branch. Every
            // statistics entry calls LoggingGetVarData_CmdStandard with 248 and request bytes
            // {60,0,2,0}, matching the label "248-60". Each entry reads a 4-byte field, and the
            // last one starts at offset 188. The reply must therefore hold at least 192 bytes, or
            // the final duty-cycle entries have no data to parse.
            if (Features.Statistics)
            {
                // The statistics values are not added flat. A LoggingCategory named "Statistics"
                // is added as one element of the top-level list and carries its own LoggingEntries
                // list. The top-level list therefore grows by exactly one item, and reaching these
                // variables means going through that category's nested list. The cast lets the
                // category sit in the same List<LoggingEntry> as the plain variables built above.
                this.LoggingEntries.Add((LoggingEntry) new LoggingCategory("Statistics")
                    {
                        // The reply is read as consecutive 16-byte groups of Min, Max, Avg and Std
                        // Dev at +0, +4, +8 and +12. State 1 takes bytes 0–79 as five groups:
                        // forward, reflected and delivered power
                        // (LoggingParseVarData_PowerStatistics), then frequency (UInt32), then
                        // gamma squared (Single). State 0 repeats that order at 80–159. Pulsing
                        // frequency fills 160–175 and duty cycle fills 176–191, both as UInt32.
                        // Example: State 0 Avg Reflected Power is 80 (State 0 base) + 16 (second
                        // group) + 8 (Avg) = 104, matching its entry.
                        LoggingEntries = new List<LoggingEntry>()
                        {
                            (LoggingEntry)(new LoggingVariable("State 1 Min Sample Forward Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,0);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Max Sample Forward Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,4);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,8);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,12);}) {}),

                            (LoggingEntry)(new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,16);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,20);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,24);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,28);}) {}),

                            (LoggingEntry)(new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,32);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,36);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,40);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,44);}) {}),

                            (LoggingEntry)(new LoggingVariable("State 1 Min Sample Frequency", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,48, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Max Sample Frequency", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,52, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Avg Sample Frequency", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,56, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,60, typeof(UInt32));}) {}),

                            (LoggingEntry)(new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,64, typeof(Single));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,68, typeof(Single));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,72, typeof(Single));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,76, typeof(Single));}) {}),

                            (LoggingEntry)(new LoggingVariable("State 0 Min Sample Forward Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,80);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Max Sample Forward Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,84);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,88);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,92);}) {}),

                            (LoggingEntry)(new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,96);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,100);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,104);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,108);}) {}),

                            (LoggingEntry)(new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,112);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,116);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,120);}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_PowerStatistics(data,124);}) {}),

                            (LoggingEntry)(new LoggingVariable("State 0 Min Sample Frequency", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,128, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Max Sample Frequency", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,132, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Avg Sample Frequency", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,136, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,140, typeof(UInt32));}) {}),

                            (LoggingEntry)(new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,144, typeof(Single));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,148, typeof(Single));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,152, typeof(Single));}) {}),
                            (LoggingEntry)(new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,156, typeof(Single));}) {}),

                            (LoggingEntry)(new LoggingVariable("Pulsing Frequency Min Sample", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,160, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("Pulsing Frequency Max Sample", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,164, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,168, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,172, typeof(UInt32));}) {}),

                            (LoggingEntry)(new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,176, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,180, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,184, typeof(UInt32));}) {}),
                            (LoggingEntry)(new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", ()=>{return LoggingGetVarData_CmdStandard(248, new byte[]{60,0,2,0});}, (byte[] data)=>{return LoggingParseVarData_Standard(data,188, typeof(UInt32));}) {}),
                        }
                    })
                ;
            }
        }

        #endregion "Logging"

    }
}
