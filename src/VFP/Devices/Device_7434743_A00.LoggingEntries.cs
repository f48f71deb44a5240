/*
 * Builds, for one device model, the tree of values the logging feature can record. It fills
 * LoggingEntries with LoggingVariable items and, when features allow, with nested LoggingCategory
 * groups. Each LoggingVariable pairs a display name and a short command label with two delegates:
 * a getter that fetches a raw reply, and a parser that reads one typed value at a fixed byte
 * offset of that reply. Many entries share one getter, such as LoggingGetVarData_Snapshot or the
 * same LoggingGetVarData_CmdStandard arguments, and differ only in offset and type.
 * SetupLoggingEntries picks one of three base lists by mode and features, then appends optional
 * Pulsing and Statistics groups.
 */
using System;
using System.Collections.Generic;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.General;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Lib;

namespace VFP.Devices {
    internal partial class Device_7434743_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, IPSyncInMultiplier, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun {

        // Rebuilds LoggingEntries from scratch on every call, so running it again after the mode
        // or feature flags change gives the list for the new state instead of stacking duplicates.
        // Branch order matters. AE mode is tested before Features.DualPulsing, so an AE-mode
        // session gets the AE list even with dual pulsing present, and the standard list is the
        // fallback. The Pulsing and Statistics groups are appended afterwards, whichever base list
        // was chosen, so they always sit at the end in that order.
        protected override void SetupLoggingEntries() {
            // Empties the list object currently held before a fresh list is assigned in each
            // branch below, so any other code still holding a reference to that old list sees it
            // emptied. Because Clear is called on the existing value, LoggingEntries must already
            // be non-null when this method runs.
            LoggingEntries.Clear();

            // The AE list also reads tuning settings through LoggingGetVarData_CmdStandard, and
            // the state selectors differ per command. Commands 146, 158 and 248-6/7 pass 1 for
            // State 1 and 2 for State 0. Command 248-94 passes 3 for State 1 and 1 for State 0, so
            // the selector for one command cannot be inferred from another. State 0 labels carry
            // an " S0" suffix to tell them apart from State 1 entries that share the command
            // number.
            if (AppStatus.VFP_MODE == VFPMode.AE) {
                // Snapshot entries share the getter LoggingGetVarData_Snapshot and label "222",
                // and read consecutive fields of one reply. Powers sit 2 bytes apart (0, 2, 4, 6),
                // impedances 4 apart (8, 12), frequency is a UInt32 at 16 and regulation mode a
                // byte at 20; the State 0 block repeats this from 24. Bytes 21 to 23, 50 to 51, 54
                // and 112 to 113 are read by nothing. The last field is an Int32 at 140, so the
                // reply needs 144 bytes. Command entries read from their own reply: 182-2 holds
                // four Int32 at 0 to 12, and 228-0/1/2 each parse at offset 0.
                LoggingEntries = new List<LoggingEntry> {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),

                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(Byte))),

                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(UInt32))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(Byte))),

                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 46, typeof(Byte))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 47, typeof(Byte))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 49, typeof(Byte))),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 55, typeof(Byte))),

                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 56, typeof(Byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 57, typeof(Byte))),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 86, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 94, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 96, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 98, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 100, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 102, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(UInt16))),

                    new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 106, typeof(UInt16))),
                    new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(UInt16))),
                    new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 110, typeof(UInt16))),

                    new LoggingVariable("RFC ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 114, typeof(UInt16))),
                    new LoggingVariable("RFC ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(UInt16))),

                    new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 118, typeof(UInt16))),
                    new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 120, typeof(UInt16))),

                    new LoggingVariable("DC Rail DAC Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 122, typeof(UInt16))),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 124, typeof(UInt16))),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 126, typeof(UInt16))),

                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 128, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 132, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 136, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 140, typeof(Int32))),

                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 12, typeof(Int32))),

                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), (data) => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), (data) => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),

                    new LoggingVariable("Tuning Min Frequency", "144", () => LoggingGetVarData_CmdStandard(144), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("Tuning Max Frequency", "145", () => LoggingGetVarData_CmdStandard(145), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                    new LoggingVariable("Tuning Step Up Gain", "248-3", () => LoggingGetVarData_CmdStandard(248,3,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Tuning Step Down Gain", "248-4", () => LoggingGetVarData_CmdStandard(248,4,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Tuning Gain Delay", "248-23", () => LoggingGetVarData_CmdStandard(248,23,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                    new LoggingVariable("State 1 Tune Start Frequency", "146", () => LoggingGetVarData_CmdStandard(146,1,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 1 Retuning Threshold", "158", () => LoggingGetVarData_CmdStandard(158,1,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 1 High Gamma Threshold", "248-6", () => LoggingGetVarData_CmdStandard(248,6,0,1,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 1 Low Gamma Threshold", "248-7", () => LoggingGetVarData_CmdStandard(248,7,0,1,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 1 Tune Mask Time", "248-94", () => LoggingGetVarData_CmdStandard(248,94,0,3,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                    new LoggingVariable("State 0 Tune Start Frequency", "146 S0", () => LoggingGetVarData_CmdStandard(146,2,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 0 Retuning Threshold", "158 S0", () => LoggingGetVarData_CmdStandard(158,2,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0", () => LoggingGetVarData_CmdStandard(248,6,0,2,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0", () => LoggingGetVarData_CmdStandard(248,7,0,2,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 0 Tune Mask Time", "248-94 S0", () => LoggingGetVarData_CmdStandard(248,94,0,1,0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, 1), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, 2), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }

            // Setup Dual Pulsing
            else if (Features.DualPulsing) {
                // Dual pulsing uses the same getter, LoggingGetVarData_Snapshot, but labels it
                // "219" and reads a different layout. State 1 powers start at offset 2 rather than
                // 0, impedances sit at 12 and 16, frequency at 20 and regulation mode at 24. State
                // 0 repeats the pattern 24 bytes later (26 to 48). Process status bytes follow at
                // 50 to 53 and control mode at 54, so the reply needs at least 55 bytes. Offsets 0
                // to 1 and 10 to 11 are not read. Only the coldplate temperature is logged, not
                // the water in and out readings.
                LoggingEntries = new List<LoggingEntry> {

                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),

                    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))),

                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 32)),

                    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(UInt32))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))),

                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),

                };
            }

            else {
                // The standard list drops the State prefix from its names, but its offsets are
                // exactly those of the State 1 fields in the dual pulsing list: powers at 2 to 8,
                // impedances at 12 and 16, frequency at 20 and regulation mode at 24. Process
                // status and control mode come from the same positions, 50 to 54, so bytes 26 to
                // 49 of the snapshot reply are skipped entirely here.
                LoggingEntries = new List<LoggingEntry> {

                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),

                    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))),

                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }

            // Runs after whichever base list was built, so pulsing entries are added in AE, dual
            // pulsing and standard modes alike whenever Features.Pulsing is set. Because
            // LoggingEntries was just replaced with a fresh list, the group is added exactly once
            // per call.
            if (Features.Pulsing) {
                // Settings come from command 172, with the sub-item as second argument and 0 as
                // third, each read at offset 0 of its own reply. Slave Duty Cycle and the measured
                // values pass 0.1m to LoggingParseVarData_StandardMultiplier; for example, a raw
                // 505 scaled by 0.1 gives 50.5. For command 248-65, selectors 0, 1 and 2 return a
                // UInt32 frequency at 0 and a UInt16 duty cycle at 4, so each reply needs 6 bytes.
                // Selector 3 passes 1 instead of 2 as its fourth argument and is read as two
                // floats at 0 and 4, one per state.
                LoggingEntries.Add(new LoggingCategory("Pulsing") {
                    LoggingEntries = new List<LoggingEntry> {
                        new LoggingVariable("Pulsing Mode", "172-1", () => LoggingGetVarData_CmdStandard(172, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Pulse Sync Output", "172-2", () => LoggingGetVarData_CmdStandard(172, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Pulsing Enabled", "172-3", () => LoggingGetVarData_CmdStandard(172, 3, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Sync Input Delay", "172-4", () => LoggingGetVarData_CmdStandard(172, 4, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("Explicit Enable Mode", "172-6", () => LoggingGetVarData_CmdStandard(172, 6, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Enable State", "172-7", () => LoggingGetVarData_CmdStandard(172, 7, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Pulse / Arc Management Mode", "172-8", () => LoggingGetVarData_CmdStandard(172, 8, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Slave Max On Time", "172-9", () => LoggingGetVarData_CmdStandard(172, 9, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("Pulse Sync Output Mode", "172-10", () => LoggingGetVarData_CmdStandard(172, 10, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Slave Duty Cycle", "172-11", () => LoggingGetVarData_CmdStandard(172, 11, 0), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),
                        new LoggingVariable("State 1 Sync Delay", "172-12", () => LoggingGetVarData_CmdStandard(172, 12, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("State 0 Sync Delay", "172-13", () => LoggingGetVarData_CmdStandard(172, 13, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18", () => LoggingGetVarData_CmdStandard(172, 18, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("State 0 Max On Time", "172-19", () => LoggingGetVarData_CmdStandard(172, 19, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0", () => LoggingGetVarData_CmdStandard(248, 65, 0,0,2,0), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),
                        new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0", () => LoggingGetVarData_CmdStandard(248, 65, 0,0,2,0), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),

                        new LoggingVariable("RF Output Measured Frequency", "248-65-1", () => LoggingGetVarData_CmdStandard(248, 65, 1,0,2,0), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),
                        new LoggingVariable("RF Output Measured DutyCycle", "248-65-1", () => LoggingGetVarData_CmdStandard(248, 65, 1,0,2,0), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),

                        new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2", () => LoggingGetVarData_CmdStandard(248, 65, 2,0,2,0), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),
                        new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2", () => LoggingGetVarData_CmdStandard(248, 65, 2,0,2,0), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),

                        new LoggingVariable("State 1 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, 65, 3,0,1,0), data => LoggingParseVarData_Standard(data, 0, typeof(float))),
                        new LoggingVariable("State 0 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, 65, 3,0,1,0), data => LoggingParseVarData_Standard(data, 4, typeof(float)))
                    }
                });
            }

            // Added after pulsing, so when both features are on, the Statistics group follows the
            // Pulsing group. Every entry in it issues the same 248-60 request with argument 0 and
            // reads a different 4-byte slot of the reply.
            if (Features.Statistics) {
                // The reply uses 4-byte slots from 0 to 156, so it must be at least 160 bytes.
                // State 1 fills 0 to 63, State 0 fills 64 to 127, pulsing frequency 128 to 143 and
                // pulsing duty cycle 144 to 159. Within each state, forward, reflected and
                // delivered power and frequency each take four slots, in min, max, average,
                // standard deviation order. For example, State 0 average reflected power is at 64
                // + 16 + 8 = 88. Power slots go through LoggingParseVarData_PowerStatistics, while
                // frequency and duty cycle slots are read as plain UInt32.
                LoggingEntries.Add(new LoggingCategory("Statistics") {
                    LoggingEntries = new List<LoggingEntry> {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 12)),
                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 28)),
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 48, typeof(UInt32))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 52, typeof(UInt32))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 56, typeof(UInt32))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 60, typeof(UInt32))),

                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 64)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 68)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 72)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 76)),
                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 92)),
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 108)),
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 112, typeof(UInt32))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 116, typeof(UInt32))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 120, typeof(UInt32))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 124, typeof(UInt32))),

                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 128, typeof(UInt32))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 132, typeof(UInt32))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 136, typeof(UInt32))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 140, typeof(UInt32))),

                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 144, typeof(UInt32))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 148, typeof(UInt32))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 152, typeof(UInt32))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_Standard(data, 156, typeof(UInt32))),
                    }
                });
            }
        }
    }
}
