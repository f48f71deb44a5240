/*
 * Builds the set of values the data logger can record for this generator. SetupLoggingEntries
 * empties the current list and chooses one of three base lists, depending on the VFP mode and the
 * DualPulsing feature flag. It then appends a Statistics category when that feature is on. Each
 * variable holds a display name, a short command label, a fetch delegate that returns a reply, and
 * a parser lambda that reads one value at a fixed byte offset and type from that reply. Because
 * many variables read the same reply, the offsets within one list depend on each other and must
 * match that reply's layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Lib;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Match;
using System.Linq.Expressions;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.FastDAQ;

namespace VFP.Devices
{
    partial class Device_7434744_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutDev2,
        VFP.Forms.Main.Readout.IFrequencyReadoutDev2,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDev2,
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDev2,
        VFP.Forms.Main.Input.IMediumFrequencyInput,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.Match.IMatchControlMode,
        VFP.Forms.Configuration.Match.IMatchFactoryRestoreControl,
        VFP.Forms.Configuration.Match.IMatchPinDiode,
        VFP.Forms.Configuration.Match.IMatchProcessStatus,
        VFP.Forms.Configuration.Match.IMatchTuningParameters,
        VFP.Forms.Configuration.Match.IIgnitionPresetPinDiode,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQDebug,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementDataADC,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamicPIN,
        VFP.Forms.Technical.Measurement.IInstantaneousCoefficients,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        // Rebuilds the data-log variable list for this generator. One of three base lists is
        // chosen: ALTEVEL mode first, then dual-level pulsing, then single-level. The statistics
        // category is appended afterwards in every case. Each variable pairs a fetch delegate with
        // a parser that reads a fixed byte offset and type from the returned data. Changing a
        // reply layout means changing every offset that depends on it.
        protected override void SetupLoggingEntries()
        {
            // Clear runs on the list object currently held, so LoggingEntries must not be null
            // when this method is called. Each branch below then assigns a brand-new list instead
            // of refilling this one. Any other holder of the old instance is left with an empty
            // list rather than with stale entries. A second call builds the set again from
            // scratch, so entries are never duplicated.
            LoggingEntries.Clear();
            // ALTEVEL mode takes precedence over the DualPulsing feature flag. In ALTEVEL mode the
            // dual-level list below is never used, even when dual pulsing is available.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // AE-mode snapshot layout: power values sit in 2-byte slots and impedances in
                // 4-byte slots. For example, Forward, Reflected, Delivered and Setpoint are at 0,
                // 2, 4 and 6, R is at 8 and X at 12, the uint frequency at 16 and the regulation
                // byte at 20. The State 0 block repeats this pattern 24 bytes later: power at 24
                // to 30, R at 32, X at 36, frequency at 40, regulation at 44. The remaining
                // snapshot entries run to the int at offset 116, so this reply must be at least
                // 120 bytes long. The entries after the snapshot group each send their own command
                // with parameter bytes and read from offset 0 of that reply.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(byte))),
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
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),
                    new LoggingVariable("PiN Settings", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 57, typeof(byte))),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),
                    new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 83, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 85, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 87, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 89, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 91, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 93, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 95, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 97, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 8", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 9", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 99, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 10", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 11", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 101, typeof(byte))),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 112, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182,new byte[]{ 2 }), data => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 12, typeof(int))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207,new byte[]{ 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),
                    new LoggingVariable("DC Voltage", "207-66", () => LoggingGetVarData_CmdStandard(207,new byte[]{ 66, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("DC Current", "207-67", () => LoggingGetVarData_CmdStandard(207, new byte[] { 67, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("DC Voltage", "207-68", () => LoggingGetVarData_CmdStandard(207, new byte[] { 68, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Drive DAC", "174-3", () => LoggingGetVarData_CmdStandard(174, new byte[]{ 3, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("DC Rail DAC", "174-4", () => LoggingGetVarData_CmdStandard(174, new byte[]{ 4, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223,new byte[]{ 2 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223,new byte[]{ 1 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 }), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, new byte[] { 2 }), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else if (Features.DualPulsing)
            {
                // Dual-level snapshot layout: no entry reads bytes 0 and 1, and the State 1 block
                // starts at offset 2. Within it, power values are 2 bytes apart (2, 4, 6, 8), R is
                // at 12, X at 16, the uint frequency at 20 and the regulation byte at 24. The
                // State 0 block is the same pattern shifted by 24 bytes: 26 to 32 for power, 36
                // for R, 40 for X, 44 for frequency, 48 for regulation. After that come process
                // status bytes 50 to 53 and control mode at 54. The same snapshot fetch delegate
                // is used as in the AE branch, but every offset here differs from that list.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223,new byte[]{ 2 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223,new byte[]{ 1 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else
            {
                // The single-level list reads the same offsets as the State 1 block of the
                // dual-level list. For example, Setpoint is at 8 and the frequency at 20. It then
                // jumps straight to the process status bytes at 50 to 53 and control mode at 54,
                // skipping bytes 26 to 49, which the dual-level list reads as State 0. So this
                // branch assumes the same snapshot layout as the dual-level branch. If that layout
                // moves, both lists need the same offset change.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223,new byte[]{ 2 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223,new byte[]{ 1 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            // Statistics are added on top of whichever base list was chosen above, including in
            // ALTEVEL mode. They are grouped under their own category rather than mixed into the
            // top-level list.
            if (Features.Statistics)
            {
                // Every statistics entry sends command 248 with the parameter bytes 60, 0, 2, 0
                // and reads one field from that reply. Each state block is 80 bytes long: 12 power
                // statistics at 4-byte steps (0 to 44), 4 uint frequency values (48 to 60) and 4
                // float gamma-squared values (64 to 76). The State 0 block uses the same offsets
                // plus 80; for example, the State 0 Avg Delivered Power offset is 40 + 80 = 120.
                // Pulsing frequency follows at 160 to 172 and duty cycle at 176 to 188, so the
                // reply must be at least 192 bytes. Because the category is added last, it is
                // always the final top-level entry.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 12)),
                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 28)),
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 60, typeof(uint))),
                        new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 64, typeof(float))),
                        new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 68, typeof(float))),
                        new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 72, typeof(float))),
                        new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 76, typeof(float))),
                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 92)),
                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 108)),
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 112)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 116)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 120)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_PowerStatistics(data, 124)),
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 140, typeof(uint))),
                        new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 144, typeof(float))),
                        new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 148, typeof(float))),
                        new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 152, typeof(float))),
                        new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 156, typeof(float))),
                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 160, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 164, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 168, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 172, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 176, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 180, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 184, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248,new byte[]{ 60, 0, 2, 0 }), data => LoggingParseVarData_Standard(data, 188, typeof(uint))),
                    }
                });
            }
        }
    }
}
