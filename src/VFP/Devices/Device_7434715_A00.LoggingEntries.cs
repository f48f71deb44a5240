/*
 * Builds the device's table of logged values. Each entry pairs a display name and a source label
 * with two functions: one fetches a raw response and the other reads one field from it at a fixed
 * byte offset and type. SetupLoggingEntries first picks one of three base lists: the AE-mode list,
 * the dual-pulsing list or the standard list. It then appends a Pulsing category and a Statistics
 * category when those feature flags are set. Many entries share one fetch function and differ only
 * in offset and type, so the offsets in each list record the byte layout of that response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Timers;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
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
using VFP.Forms.Configuration.SyncTech;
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
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    /// <summary>
    /// Represents a VFP Device (Part Number 7434715 "A00")
    /// </summary>
    partial class Device_7434715_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, IDCFaultLog, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
        {
            #region Logging
            /// <summary>
            /// Prepares the logging entries for the device.
            /// </summary>
            protected override void SetupLoggingEntries()
            {
                // Every branch below assigns a new list, so this Clear empties the previous list
                // object rather than the one that ends up in use. Any code still holding a
                // reference to that old list sees it emptied. The new list starts out holding only
                // the base entries for the chosen mode, and the feature categories are added after
                // the branch.
                LoggingEntries.Clear();
                // AE mode is checked before the feature flags, so in AE mode this list is used
                // even when dual pulsing is enabled. It always carries both the unprefixed block
                // and the State 0 block. The dual-pulsing and standard lists are only reached
                // outside AE mode. After whichever list is chosen, the Pulsing and Statistics
                // categories are still appended by the checks further down.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // AE list, labelled "222". The first block reads powers as 2-byte fields at
                    // 0–6, impedances as 4-byte fields at 8 and 12, frequency as UInt32 at 16 and
                    // regulation mode as a byte at 20. The State 0 block repeats that layout
                    // shifted by 24: R at 8+24=32, X at 36, frequency at 40, mode at 44. The last
                    // snapshot field is an Int32 at 116, so the snapshot response must be at least
                    // 120 bytes. The entries that follow take their data from separate commands,
                    // and each one parses its own response from offset 0.
                    LoggingEntries = new List<LoggingEntry>()
                    {
                        new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                        new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot,         (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot,        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                        new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),
                        new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot,           (data) => LoggingParseVarData_Standard(data, 20, typeof(Byte))),

                        new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                        new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot,         (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot,        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_Standard(data, 40, typeof(UInt32))),
                        new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot,           (data) => LoggingParseVarData_Standard(data, 44, typeof(Byte))),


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
                        new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(Byte))),
                        new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 83, typeof(Byte))),
                        new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(Byte))),
                        new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 85, typeof(Byte))),
                        new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 86, typeof(Byte))),
                        new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 87, typeof(Byte))),
                        new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(Byte))),
                        new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 89, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 91, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 93, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 94, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 95, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 96, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 97, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 8", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 98, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 9", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 99, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 10", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 100, typeof(Byte))),
                        new LoggingVariable("RF Control ADC: CH 11", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 101, typeof(Byte))),
                        new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(Int32))),
                        new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(Int32))),
                        new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(Int32))),
                        new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(Int32))),

                        new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(Int32))),
                        new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
                        new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
                        new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 12, typeof(Int32))),


                        new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                        new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),

                        new LoggingVariable("Tuning Min Frequency", "144", () => LoggingGetVarData_CmdStandard(144), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("Tuning Max Frequency", "145", () => LoggingGetVarData_CmdStandard(145), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("Tuning Step Up Gain", "248-3", () => LoggingGetVarData_CmdStandard(248, 3, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Tuning Step Down Gain", "248-4", () => LoggingGetVarData_CmdStandard(248, 4, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("Tuning Gain Delay", "248-23", () => LoggingGetVarData_CmdStandard(248, 23, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("State 1 Tune Start Frequency", "146 S1", () => LoggingGetVarData_CmdStandard(146, 1), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                        new LoggingVariable("State 1 Retuning Threshold", "158 S1", () => LoggingGetVarData_CmdStandard(158, 1), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("State 1 High Gamma Threshold", "248-6 S1", () => LoggingGetVarData_CmdStandard(248, 6, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("State 1 Low Gamma Threshold", "248-7 S1", () => LoggingGetVarData_CmdStandard(248, 7, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("State 1 Tune Mask Time", "248-94 S1", () => LoggingGetVarData_CmdStandard(248, 94, 0, 3, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("State 0 Tune Start Frequency", "146 S0", () => LoggingGetVarData_CmdStandard(146, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("State 0 Retuning Threshold", "158 S0", () => LoggingGetVarData_CmdStandard(158, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                        new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0", () => LoggingGetVarData_CmdStandard(248, 6, 0, 2, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0", () => LoggingGetVarData_CmdStandard(248, 7, 0, 2, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                        new LoggingVariable("State 0 Tune Mask Time", "248-94 S0", () => LoggingGetVarData_CmdStandard(248, 94, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),



                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, 1), (data) => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, 2), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    };
                }
                else if (Features.DualPulsing)
                {
                    // Dual-pulsing list, labelled "219". The snapshot layout starts at offset 2,
                    // so bytes 0–1 are not read. State 1 powers sit at 2–8, impedances at 12 and
                    // 16 (bytes 10–11 are skipped), frequency at 20 and mode at 24. The State 0
                    // block is the same layout shifted by 24: forward power at 26, R at 36,
                    // frequency at 44, mode at 48. Process status bytes follow at 50–53 and
                    // control mode at 54, so the snapshot must be at least 55 bytes.
                    LoggingEntries = new List<LoggingEntry>()
                    {
                        new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot,         (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot,        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                        new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                        new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot,           (data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))),

                        new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                        new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                        new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                        new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot,         (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                        new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot,        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                        new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                        new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_Standard(data, 44, typeof(UInt32))),
                        new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot,           (data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))),


                        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))),
                        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))),
                        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))),
                        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))),
                        new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))),
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    };
                }
                else
                {
                    // Standard list, also labelled "219". It reads the unprefixed values at the
                    // same offsets the dual-pulsing list uses for State 1, for example forward
                    // power at 2 and frequency at 20. It skips the State 0 region (26–49) and
                    // still takes the process status bytes at 50–53 and control mode at 54.
                    // Changing the snapshot layout therefore means updating this list and the
                    // dual-pulsing list together. Warnings, faults and coldplate temperature come
                    // from the same commands 223 and 228 as in the other two lists.
                    LoggingEntries = new List<LoggingEntry>()
                    {
                        new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                        new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                        new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot,  (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                        new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot,         (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                        new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot,        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                        new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                        new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot,    (data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                        new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot,           (data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))),



                        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))),
                        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))),
                        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))),
                        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))),
                        new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))),
                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), (data) => LoggingParseVarData_Temperatures(data, 0)),

                    };
                    
                }

                // The Pulsing category is added after the base list in every mode, including AE
                // mode. Because it is appended, it always comes after the base entries and before
                // the Statistics category.
                if (Features.Pulsing)
                {
                    // Each entry here fetches its own command. For 172 the second argument picks
                    // the parameter, and the raw value is read from offset 0 as UInt16 or UInt32.
                    // Slave duty cycle is read as UInt32 and passed to the multiplier parser with
                    // 0.1. For 248-65 the third argument selects the source: 0, 1 and 2 each
                    // return a UInt32 frequency at offset 0 and a UInt16 duty cycle at offset 4.
                    // Source 3 is fetched with a fifth argument of 0 instead of 1, and its
                    // response holds the State 1 and State 0 delays as UInt16 values at offsets 0
                    // and 2.
                    LoggingEntries.Add(new LoggingCategory("Pulsing")
                    {
                        LoggingEntries = new List<LoggingEntry>()
                        {                       
                            new LoggingVariable("Pulsing Mode", "172-1", () => LoggingGetVarData_CmdStandard(172, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Pulse Sync Output", "172-2", () => LoggingGetVarData_CmdStandard(172, 2, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Pulsing Enabled", "172-3", () => LoggingGetVarData_CmdStandard(172, 3, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Sync Input Delay", "172-4", () => LoggingGetVarData_CmdStandard(172, 4, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("Explicit Enable Mode", "172-6", () => LoggingGetVarData_CmdStandard(172, 6, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Enable State", "172-7", () => LoggingGetVarData_CmdStandard(172, 7, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Pulse / Arc Management Mode", "172-8", () => LoggingGetVarData_CmdStandard(172, 8, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Slave Max On Time", "172-9", () => LoggingGetVarData_CmdStandard(172, 9, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("Pulse Sync Output Mode", "172-10", () => LoggingGetVarData_CmdStandard(172, 10, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Slave Duty Cycle", "172-11", () => LoggingGetVarData_CmdStandard(172, 11, 0), (data) => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), multiplier: 0.1M)),
                            new LoggingVariable("State 1 Sync Delay", "172-12", () => LoggingGetVarData_CmdStandard(172, 12, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("State 0 Sync Delay", "172-13", () => LoggingGetVarData_CmdStandard(172, 13, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18", () => LoggingGetVarData_CmdStandard(172, 18, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("State 0 Max On Time", "172-19", () => LoggingGetVarData_CmdStandard(172, 19, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0", () => LoggingGetVarData_CmdStandard(248, 65, 0, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0", () => LoggingGetVarData_CmdStandard(248, 65, 0, 0, 1, 0), (data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), multiplier: 0.1M)),
                            new LoggingVariable("RF Output Measured Frequency", "248-65-1", () => LoggingGetVarData_CmdStandard(248, 65, 1, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("RF Output Measured DutyCycle", "248-65-1", () => LoggingGetVarData_CmdStandard(248, 65, 1, 0, 1, 0), (data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), multiplier: 0.1M)),
                            new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2", () => LoggingGetVarData_CmdStandard(248, 65, 2, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2", () => LoggingGetVarData_CmdStandard(248, 65, 2, 0, 1, 0), (data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), multiplier: 0.1M)),
                            new LoggingVariable("State 1 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, 65, 3, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("State 0 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, 65, 3, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                        }
                    });
                }
                // The Statistics category is added independently of the Pulsing flag and of the
                // mode branch, and it is always appended last. All of its entries fetch command
                // 248 with selector 60 and argument 0, and they differ only in the offset and
                // parser they use.
                if (Features.Statistics)
                {
                    // The response holds 4-byte fields. Each state has 16 of them: forward,
                    // reflected and delivered power, then frequency, each as min, max, average and
                    // standard deviation. That gives 64 bytes per state, with State 1 at 0–63 and
                    // State 0 at 64–127. For example, State 0 average delivered power is field 10
                    // of its block, so the offset is 64+10×4=104. Power fields use the
                    // power-statistics parser, while frequency and pulsing fields are read as
                    // UInt32. Pulsing frequency fields follow at 128–140 and duty cycle fields at
                    // 144–156, so the response must be at least 160 bytes.
                    LoggingEntries.Add(new LoggingCategory("Statistics")
                    {
                        LoggingEntries = new List<LoggingEntry>()
                        {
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
            #endregion
        }
    }
