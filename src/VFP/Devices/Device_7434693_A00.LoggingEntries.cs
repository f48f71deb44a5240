/*
 * Builds the list of values that the logging feature can read from this RF generator. Each entry
 * is a LoggingVariable, which pairs a getter delegate that sends a device request with a parser
 * delegate that reads one field at a fixed byte offset and type from the reply. LoggingCategory
 * entries hold nested lists that group related variables. The device mode and feature flags pick
 * one of three base layouts, and optional Pulsing and Statistics categories are then appended. The
 * list order is the order of the code: the base variables first, then Pulsing, then Statistics.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.Configuration.Limits;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DMA;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    /// <summary>
    /// RF Generator
    /// </summary>
    internal partial class Device_7434693_A00 : AEDevice,
        IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IFrequencySkip, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPulseBoost,
        IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech,
        ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC,
        IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing,
        IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor,
        IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing, IEEPROM, IEEPROMDigitalSignature, IConfigFile,
        ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
        {

        #region Logging

        // Rebuilds LoggingEntries from the current values of AppStatus.VFP_MODE,
        // Features.DualPulsing, Features.Pulsing and Features.Statistics, so calling it again
        // after any of these change replaces the whole set. Exactly one base list is assigned, and
        // the AE test takes priority over the DualPulsing test. The two category blocks then add
        // to whichever list was chosen, so at most two categories are appended, Pulsing before
        // Statistics. The method is virtual, so a derived device can override it and supply its
        // own layout. Each entry's second string is a short request tag such as "219" or "248-60",
        // and entries with equal tags target the same request.
        protected virtual void SetupLoggingEntries()
        {
            // Clear empties the list object the field currently points to, so any other code still
            // holding that old reference sees no entries. Every branch below then assigns a new
            // list, and the appended categories go into that new list rather than the cleared one.
            LoggingEntries.Clear();

            // ALTEVEL mode is tested first, so in ALTEVEL mode the dual pulsing feature has no
            // effect on which snapshot layout is used.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The AE layout reads most values from one snapshot tagged "222". Power fields are
                // two bytes apart and impedance fields four bytes apart. Frequency is a UInt32 and
                // regulation mode a Byte, so the block from 0 to 20 repeats for State 0 at 24
                // higher: R at 8 becomes 32, and frequency at 16 becomes 40. No entry reads
                // offsets 50–51, 54 or 112–113. The last snapshot fields are Int32 values at
                // 128–140, so the reply must be at least 144 bytes long. For state requests, 146
                // and 158 pass 1 for State 1 and 2 for State 0. The mask time requests (248-94)
                // pass 3 and 1.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("Forward Power", "222",
                    () => LoggingGetVarData_Snapshot(),
                    data => LoggingParseVarData_PowerSnapshot(data, 0)),
        
                        new LoggingVariable("Reflected Power", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 2)),
        
                        new LoggingVariable("Delivered Power", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 4)),
        
                        new LoggingVariable("Setpoint", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 6)),
        
                        new LoggingVariable("Real Impedance (R)", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
        
                        new LoggingVariable("Reactive Impedance (X)", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
        
                        new LoggingVariable("Actual Frequency (KHz)", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),
        
                        new LoggingVariable("Regulation Mode", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 20, typeof(Byte))),
        
                        new LoggingVariable("State 0 Forward Power", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 24)),

                        new LoggingVariable("State 0 Reflected Power", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 26)),

                        new LoggingVariable("State 0 Delivered Power", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 28)),

                        new LoggingVariable("State 0 Setpoint", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 30)),

                        new LoggingVariable("State 0 Real Impedance (R)", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 32)),

                        new LoggingVariable("State 0 Reactive Impedance (X)", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),

                        new LoggingVariable("State 0 Actual Frequency (KHz)", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 40, typeof(UInt32))),

                        new LoggingVariable("State 0 Regulation Mode", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 44, typeof(Byte))),

                        new LoggingVariable("Process Status 1", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 46, typeof(Byte))),

                        new LoggingVariable("Process Status 2", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 47, typeof(Byte))),

                        new LoggingVariable("Process Status 3", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 48, typeof(Byte))),

                        new LoggingVariable("Process Status 4", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 49, typeof(Byte))),

                        new LoggingVariable("Control Loop Status", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),

                        new LoggingVariable("Control Mode", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 55, typeof(Byte))),

                        new LoggingVariable("User Card Input Latch", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 56, typeof(Byte))),

                        new LoggingVariable("User Card Output Latch", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 57, typeof(Byte))),

                        new LoggingVariable("User Card DAC 1 State: CH 0", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),

                        new LoggingVariable("User Card DAC 1 State: CH 1", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),

                        new LoggingVariable("User Card DAC 1 State: CH 2", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),

                        new LoggingVariable("User Card DAC 1 State: CH 3", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),

                        new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),

                        new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),

                        new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),

                        new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),

                        new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),

                        new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),

                        new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),

                        new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC1: CH 0", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 82, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC1: CH 1", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 84, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC1: CH 2", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 86, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC1: CH 3", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 88, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC2: CH 0", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 90, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC2: CH 1", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 92, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC2: CH 2", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 94, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC2: CH 3", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 96, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC2: CH 4", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 98, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC2: CH 5", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 100, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC2: CH 6", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 102, typeof(UInt16))),

                        new LoggingVariable("DC Section ADC2: CH 7", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 104, typeof(UInt16))),

                        new LoggingVariable("User Card ADC: CH 0", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 106, typeof(UInt16))),

                        new LoggingVariable("User Card ADC: CH 1", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 108, typeof(UInt16))),

                        new LoggingVariable("User Card ADC: CH 2/3", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 110, typeof(UInt16))),

                        new LoggingVariable("RFC ADC: CH 0", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 114, typeof(UInt16))),

                        new LoggingVariable("RFC ADC: CH 1", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 116, typeof(UInt16))),

                        new LoggingVariable("State 1 Internal Setpoint", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 118, typeof(UInt16))),

                        new LoggingVariable("State 0 Internal Setpoint", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 120, typeof(UInt16))),

                        new LoggingVariable("DC Rail DAC Monitor Status", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 122, typeof(UInt16))),

                        new LoggingVariable("RF Bias DAC Primary Monitor Status", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 124, typeof(UInt16))),

                        new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 126, typeof(UInt16))),

                        new LoggingVariable("Corrected Voltage - Reflected Q", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 128, typeof(Int32))),

                        new LoggingVariable("Corrected Voltage - Reflected I", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 132, typeof(Int32))),

                        new LoggingVariable("Corrected Voltage - Forward Q", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 136, typeof(Int32))),

                        new LoggingVariable("Corrected Voltage - Forward I", "222",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 140, typeof(Int32))),

                        new LoggingVariable("Corrected Power - Reflected Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, 2),
                        data => LoggingParseVarData_Standard(data, 0, typeof(Int32))),

                        new LoggingVariable("Corrected Power - Reflected I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, 2),
                        data => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
        
                        new LoggingVariable("Corrected Power - Forward Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, 2),
                        data => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
        
                        new LoggingVariable("Corrected Power - Forward I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, 2),
                        data => LoggingParseVarData_Standard(data, 12, typeof(Int32))),

                        new LoggingVariable("Phase 1 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Phase 2 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0),
                        data => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),

                        new LoggingVariable("Phase 3 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0),
                        data => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),

                        new LoggingVariable("Tuning Min Frequency", "144",
                        () => LoggingGetVarData_CmdStandard(144),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("Tuning Max Frequency", "145",
                        () => LoggingGetVarData_CmdStandard(145),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("Tuning Step Up Gain", "248-3",
                        () => LoggingGetVarData_CmdStandard(248, 3, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Tuning Step Down Gain", "248-4",
                        () => LoggingGetVarData_CmdStandard(248, 4, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Tuning Gain Delay", "248-23",
                        () => LoggingGetVarData_CmdStandard(248, 23, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("State 1 Tune Start Frequency", "146 S1",
                        () => LoggingGetVarData_CmdStandard(146, 1),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("State 1 Retuning Threshold", "158 S1",
                        () => LoggingGetVarData_CmdStandard(158, 1),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("State 1 High Gamma Threshold", "248-6 S1",
                        () => LoggingGetVarData_CmdStandard(248, 6, 0, 1, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("State 1 Low Gamma Threshold", "248-7 S1",
                        () => LoggingGetVarData_CmdStandard(248, 7, 0, 1, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("State 1 Tune Mask Time", "248-94 S1",
                        () => LoggingGetVarData_CmdStandard(248, 94, 0, 3, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("State 0 Tune Start Frequency", "146 S0",
                        () => LoggingGetVarData_CmdStandard(146, 2),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("State 0 Retuning Threshold", "158 S0",
                        () => LoggingGetVarData_CmdStandard(158, 2),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0",
                        () => LoggingGetVarData_CmdStandard(248, 6, 0, 2, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0",
                        () => LoggingGetVarData_CmdStandard(248, 7, 0, 2, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("State 0 Tune Mask Time", "248-94 S0",
                        () => LoggingGetVarData_CmdStandard(248, 94, 0, 1, 0),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, 2),
                        LoggingParseVarData_CodeList),

                        new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, 1),
                        LoggingParseVarData_CodeList),

                        new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        data => LoggingParseVarData_Temperatures(data, 0)),

                        new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1",
                        () => LoggingGetVarData_CmdStandard(228, 1),
                        data => LoggingParseVarData_Temperatures(data, 0)),

                        new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2",
                        () => LoggingGetVarData_CmdStandard(228, 2),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else if (Features.DualPulsing)
            {

                    // The dual pulsing layout reads a snapshot tagged "219" whose first read field
                    // is at offset 2, so bytes 0–1 are never parsed. The State 1 block spans
                    // offsets 2 to 24. The State 0 block repeats it 24 bytes later: forward power
                    // 2 becomes 26, impedance X 16 becomes 40, and regulation mode 24 becomes 48.
                    // The process status bytes follow at 50–53 and control mode at 54, so the
                    // reply needs at least 55 bytes. Warnings and faults pass their selector as a
                    // one-byte array, {2} and {1}. Only the coldplate temperature is logged, using
                    // a single zero byte that matches its "228-0" tag.
                    LoggingEntries = new List<LoggingEntry>()
                    {
                        new LoggingVariable("State 1 Forward Power", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 2)),

                        new LoggingVariable("State 1 Reflected Power", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 4)),

                        new LoggingVariable("State 1 Delivered Power", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 6)),

                        new LoggingVariable("State 1 Setpoint", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 8)),

                        new LoggingVariable("State 1 Real Impedance (R)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),

                        new LoggingVariable("State 1 Reactive Impedance (X)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),

                        new LoggingVariable("State 1 Actual Frequency (KHz)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),

                        new LoggingVariable("State 1 Regulation Mode", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 24, typeof(Byte))),

                        new LoggingVariable("State 0 Forward Power", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 26)),

                        new LoggingVariable("State 0 Reflected Power", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 28)),

                        new LoggingVariable("State 0 Delivered Power", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 30)),

                        new LoggingVariable("State 0 Setpoint", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 32)),

                        new LoggingVariable("State 0 Real Impedance (R)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),

                        new LoggingVariable("State 0 Reactive Impedance (X)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),

                        new LoggingVariable("State 0 Actual Frequency (KHz)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 44, typeof(UInt32))),

                        new LoggingVariable("State 0 Regulation Mode", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 48, typeof(Byte))),

                        new LoggingVariable("Process Status 1", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 50, typeof(Byte))),

                        new LoggingVariable("Process Status 2", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 51, typeof(Byte))),

                        new LoggingVariable("Process Status 3", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 52, typeof(Byte))),

                        new LoggingVariable("Process Status 4", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 53, typeof(Byte))),

                        new LoggingVariable("Control Mode", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 54, typeof(Byte))),

                        new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[1] { 2 }),
                        LoggingParseVarData_CodeList),

                        new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[1] { 1 }),
                        LoggingParseVarData_CodeList),

                        new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                    };
            }
            else
            {
                // The standard layout uses the same "219" snapshot offsets as the dual pulsing
                // layout for the values it keeps. It reads the single-state block at 2 to 24, then
                // process status at 50–53 and control mode at 54. It skips offsets 26 to 49, where
                // the dual pulsing layout reads State 0, so the snapshot must still be at least 55
                // bytes for the control mode read to succeed. Entry names here carry no State
                // prefix. Warnings, faults and coldplate temperature are requested exactly as in
                // the dual pulsing branch.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("Forward Power", "219",
                    () => LoggingGetVarData_Snapshot(),
                    data => LoggingParseVarData_PowerSnapshot(data, 2)),
        
                        new LoggingVariable("Reflected Power", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 4)),
        
                        new LoggingVariable("Delivered Power", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 6)),
        
                        new LoggingVariable("Setpoint", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_PowerSnapshot(data, 8)),
        
                        new LoggingVariable("Real Impedance (R)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
        
                        new LoggingVariable("Reactive Impedance (X)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
        
                        new LoggingVariable("Actual Frequency (KHz)", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
        
                        new LoggingVariable("Regulation Mode", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 24, typeof(Byte))),

                        new LoggingVariable("Process Status 1", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 50, typeof(Byte))),

                        new LoggingVariable("Process Status 2", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 51, typeof(Byte))),

                        new LoggingVariable("Process Status 3", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 52, typeof(Byte))),

                        new LoggingVariable("Process Status 4", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 53, typeof(Byte))),

                        new LoggingVariable("Control Mode", "219",
                        () => LoggingGetVarData_Snapshot(),
                        data => LoggingParseVarData_Standard(data, 54, typeof(Byte))),

                        new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[1] { 2 }),
                        LoggingParseVarData_CodeList),

                        new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[1] { 1 }),
                        LoggingParseVarData_CodeList),

                        new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }

            // This check comes after the mode branches because each branch assigns a new list to
            // LoggingEntries. A category added before that assignment would be lost. In ALTEVEL
            // mode the category is added as well. Every 172 request sends two bytes: the first
            // selects the parameter and the second is 0. Duty cycles are scaled by 0.1, so a raw
            // 505 is logged as 50.5. The 248-65 requests send six bytes, and the third byte picks
            // the measured signal: 0, 1 or 2 for the frequency and duty cycle pairs, and 3 for the
            // measured delays. For the signals 0 to 2, each reply holds a UInt32 frequency at 0
            // and a UInt16 duty cycle at 4. For signal 3, the reply holds the State 1 and State 0
            // delays as UInt16 values at 0 and 2.
            if (Features.Pulsing)
            {
                // The category is an entry in LoggingEntries whose own nested list holds the
                // variables, so they form a subtree named "Pulsing" rather than top-level items.
                // The 172 requests use parameter selectors 1–4, 6–13, 18 and 19. Their replies are
                // read as UInt16 or UInt32 at offset 0. Only Slave Duty Cycle goes through the 0.1
                // multiplier. In the 248-65 arrays, the fifth byte is 1 for the measured signals
                // 0–2 and 0 for the delays request 3. The frequency and duty cycle of one signal
                // share an identical request and differ only in their offset, 0 or 4.
                LoggingEntries.Add(new LoggingCategory("Pulsing")
                {
                    LoggingEntries = new List<LoggingEntry>()
                    {
                        new LoggingVariable("Pulsing Mode", "172-1",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
        
                        new LoggingVariable("Pulse Sync Output", "172-2",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 2, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
        
                        new LoggingVariable("Pulsing Enabled", "172-3",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 3, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Sync Input Delay", "172-4",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 4, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
        
                        new LoggingVariable("Explicit Enable Mode", "172-6",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 6, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Enable State", "172-7",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 7, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Pulse / Arc Management Mode", "172-8",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 8, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Slave Max On Time", "172-9",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 9, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("Pulse Sync Output Mode", "172-10",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 10, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("Slave Duty Cycle", "172-11",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 11, 0 }),
                        data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),

                        new LoggingVariable("State 1 Sync Delay", "172-12",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 12, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("State 0 Sync Delay", "172-13",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 13, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 18, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("State 0 Max On Time", "172-19",
                        () => LoggingGetVarData_CmdStandard(172, new byte[] { 19, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 0, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 0, 0, 1, 0 }),
                        data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),

                        new LoggingVariable("RF Output Measured Frequency", "248-65-1",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 1, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("RF Output Measured DutyCycle", "248-65-1",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 1, 0, 1, 0 }),
                        data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),

                        new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 2, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 2, 0, 1, 0 }),
                        data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),

                        new LoggingVariable("State 1 Measured Delay", "248-65-3",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 3, 0, 0, 0 }),
                         data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                        new LoggingVariable("State 0 Measured Delay", "248-65-3",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 3, 0, 0, 0 }),
                        data => LoggingParseVarData_Standard(data, 2, typeof(UInt16)))
                    }
                });
            }
                                            
            // This block is independent of the Pulsing block, so when both flags are set, both
            // categories are appended, with Pulsing first. It also runs in every one of the three
            // base layouts, including the standard layout that logs no State 0 values, and it
            // still exposes the State 0 statistics below.
            if (Features.Statistics)
            {
                // Every variable sends the same 248 request {60, 0} and reads a different field of
                // one reply of at least 160 bytes. Each field is four bytes wide, and each
                // quantity has four consecutive fields: min, max, avg and std dev. The State 1
                // block at 0–63 holds forward, reflected and delivered power, parsed by the power
                // statistics parser, and then frequency as a UInt32. The State 0 block repeats it
                // 64 bytes later, so State 1 Avg Reflected Power at 24 becomes 88. Pulsing
                // frequency follows at 128–140 and duty cycle at 144–156, both read as raw UInt32
                // with no 0.1 scaling.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>()
                    {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 0)),

                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 4)),

                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 8)),

                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 12)),

                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 16)),

                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 20)),

                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 24)),

                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 28)),

                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 32)),

                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 36)),

                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 40)),

                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 44)),

                        new LoggingVariable("State 1 Min Sample Frequency", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 48, typeof(UInt32))),

                        new LoggingVariable("State 1 Max Sample Frequency", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 52, typeof(UInt32))),

                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 56, typeof(UInt32))),

                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 60, typeof(UInt32))),

                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 64)),

                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 68)),

                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 72)),

                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 76)),

                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 80)),

                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 84)),

                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 88)),

                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 92)),

                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 96)),

                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 100)),

                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 104)),

                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_PowerStatistics(data, 108)),

                        new LoggingVariable("State 0 Min Sample Frequency", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 112, typeof(UInt32))),

                        new LoggingVariable("State 0 Max Sample Frequency", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 116, typeof(UInt32))),

                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 120, typeof(UInt32))),

                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 124, typeof(UInt32))),

                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 128, typeof(UInt32))),

                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 132, typeof(UInt32))),

                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 136, typeof(UInt32))),

                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 140, typeof(UInt32))),

                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 144, typeof(UInt32))),

                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 148, typeof(UInt32))),

                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 152, typeof(UInt32))),

                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0}),
                        data => LoggingParseVarData_Standard(data, 156, typeof(UInt32)))
                    }
                });
            }
        }

        #endregion
    }
}
