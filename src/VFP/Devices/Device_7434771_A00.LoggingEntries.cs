/*
 * Builds the set of loggable values for this device, choosing one of three entry lists by
 * application mode and feature flags and optionally appending a nested statistics group. Each
 * entry pairs a display name and a command string with a getter delegate that fetches a raw reply
 * and a parser delegate that decodes one field of that reply at a fixed byte offset. Many entries
 * share one getter and differ only in offset, so every offset written here must match the byte
 * layout of the reply. Every call rebuilds the whole list, so running it again after the mode or
 * features change replaces all entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Devices
{
    internal partial class Device_7434771_A00 : AEDevice
                        , VFP.Forms.Main.Input.IPowerOnOff
                        , VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing
                        , VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode
                        , VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing
                        , VFP.Forms.Main.Readout.IExternalReadbackBias
                        , VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo
                        , VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings
                        , VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard
                        , VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork
                        , VFP.Forms.Configuration.Watchdog.IWatchdog
                        , VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode
                        , VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits
                        , VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode
                        , VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode
                        , VFP.Forms.Configuration.RTC.IRealTimeClock
                        , VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe
                        , VFP.Forms.Configuration.PIN.IPINReadOnly
                        , VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus
                        , VFP.Forms.Configuration.CEX.ICexControl
                        , VFP.Forms.Configuration.IMD.IIMDControl
                        , VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters
                        , VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing
                        , VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp
                        , VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays
                        , VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters
                        , VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold
                        , VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus
                        , VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing
                        , VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing
                        , VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning
                        , VFP.Forms.Configuration.Frequency.IFastIgnition
                        , VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE
                        , VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing
                        , VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing
                        , VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic
                        , VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing
                        , VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing
                        , VFP.Forms.Configuration.Frequency.IIgnitionMode
                        , VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain
                        , VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode
                        , VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing
                        , VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip
                        , VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
                        , VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing
                        , VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale
                        , VFP.Forms.Configuration.UserCard.IUserCardConfiguration
                        , VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated
                        , VFP.Forms.Configuration.General.ISetpointChangeMaskTime
                        , VFP.Forms.Configuration.General.IUnlockedFaultLatchState
                        , VFP.Forms.Configuration.ConfigFile.IDeviceConfig
                        , VFP.Forms.Configuration.SyncTech.ISyncTech
                        , VFP.Forms.SmithChart.ISmithChart
                        , VFP.Forms.Logging.ILogging
                        , VFP.Forms.Monitor.IMonitor
                        , VFP.Forms.Statistics.IStatisticsDisplay
                        , VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode
                        , VFP.Forms.FastDAQ.IFastDAQ
                        , VFP.Forms.Technical.PIN.IPINEdit
                        , VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider
                        , VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC
                        , VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC
                        , VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors
                        , VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData
                        , VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput
                        , VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC
                        , VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC
                        , VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor
                        , VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor
                        , VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA
                        , VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV
                        , VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
                        , VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow
                        , VFP.Forms.Technical.LEDPanel.ILEDPanel
                        , VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent
                        , VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor
                        , VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue
                        , VFP.Forms.Technical.DCFaultLog.IDCFaultLog
                        , VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM
                        , VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog
                        , VFP.Forms.SweepLog.ISweepLog
                        , VFP.Forms.ResetStatistics.IResetStatistics
                        , VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging
                        , VFP.Forms.ConfigFileEditor.IConfigFile
                        , VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
                        , VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        //ILogging
        protected override void SetupLoggingEntries()
        {
            // Clear runs on the current list before any branch assigns a new one, so
            // LoggingEntries must not be null here or this line throws a NullReferenceException.
            // Any other code still holding a reference to the old list sees it emptied rather than
            // left with stale entries. Each of the three branches below then replaces the
            // reference outright, so nothing from an earlier call survives into the new list.
            LoggingEntries.Clear();
            // AE mode is tested first and wins over the dual-pulsing flag. In the AE list, the
            // snapshot entries (string "222") share one reply. Its first 24 bytes hold live
            // values: power words at 0, 2, 4 and 6, R and X four bytes apart at 8 and 12, the
            // frequency uint at 16 and the mode byte at 20. The State 0 block repeats that layout
            // 24 bytes later, so State 0 X is at 24 + 12 = 36. The "219" lists use the same
            // 24-byte shift from State 1 (at 2) to State 0 (at 26). The standard list reuses the
            // State 1 offsets and status bytes 50 to 54.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                LoggingEntries = new List<Forms.Logging.LoggingEntry>()
                {
                    new Forms.Logging.LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 0) ),
                    new Forms.Logging.LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 2) ),
                    new Forms.Logging.LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 4) ),
                    new Forms.Logging.LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 6) ),

                    new Forms.Logging.LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 8) ),
                    new Forms.Logging.LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 12) ),
                    new Forms.Logging.LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 16, typeof(uint) ) ),
                    new Forms.Logging.LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 20, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 24) ),
                    new Forms.Logging.LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 26) ),
                    new Forms.Logging.LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 28) ),
                    new Forms.Logging.LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 30) ),

                    new Forms.Logging.LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 32) ),
                    new Forms.Logging.LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 36) ),
                    new Forms.Logging.LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 40, typeof(uint) ) ),
                    new Forms.Logging.LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 44, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 46, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 47, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 48, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 49, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 52, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 55, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 56, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 57, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 58, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 60, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 62, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 64, typeof(ushort) ) ),

                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 66, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 68, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 70, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 72, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 74, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 76, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 78, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 80, typeof(ushort) ) ),

                    new Forms.Logging.LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 82, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 83, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 84, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 85, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 86, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 87, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 88, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 89, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 0", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 90, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 1", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 91, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 2", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 92, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 3", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 93, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 4", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 94, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 5", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 95, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 6", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 96, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 7", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 97, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 8", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 98, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 9", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 99, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 10", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 100, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("RF Control ADC: CH 11", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 101, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 104, typeof(int) ) ),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 108, typeof(int) ) ),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 112, typeof(int) ) ),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 116, typeof(int) ) ),

                    new Forms.Logging.LoggingVariable("Corrected Power - Reflected Q", "182-2", ()=> LoggingGetVarData_CmdStandard(182, 2), (byte[] data) => LoggingParseVarData_Standard(data, 0, typeof(int) ) ),
                    new Forms.Logging.LoggingVariable("Corrected Power - Reflected I", "182-2", ()=> LoggingGetVarData_CmdStandard(182, 2), (byte[] data) => LoggingParseVarData_Standard(data, 4, typeof(int) ) ),
                    new Forms.Logging.LoggingVariable("Corrected Power - Forward Q", "182-2", ()=> LoggingGetVarData_CmdStandard(182, 2), (byte[] data) => LoggingParseVarData_Standard(data, 8, typeof(int) ) ),
                    new Forms.Logging.LoggingVariable("Corrected Power - Forward I", "182-2", ()=> LoggingGetVarData_CmdStandard(182, 2), (byte[] data) => LoggingParseVarData_Standard(data, 12, typeof(int) ) ),

                    new Forms.Logging.LoggingVariable("Phase 1 Line Voltage", "207-9", ()=> LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (byte[] data) => LoggingParseVarData_Standard(data, 0, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Phase 2 Line Voltage", "207-9", ()=> LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (byte[] data) => LoggingParseVarData_Standard(data, 2, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("Phase 3 Line Voltage", "207-9", ()=> LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (byte[] data) => LoggingParseVarData_Standard(data, 4, typeof(ushort) ) ),

                    new Forms.Logging.LoggingVariable("DC Voltage", "207-66", ()=> LoggingGetVarData_CmdStandard(207, 66, 0, 0, 0), (byte[] data) => LoggingParseVarData_Standard(data, 0, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("DC Current", "207-67", ()=> LoggingGetVarData_CmdStandard(207, 67, 0, 0, 0), (byte[] data) => LoggingParseVarData_Standard(data, 0, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("DC Voltage", "207-68", ()=> LoggingGetVarData_CmdStandard(207, 68, 0, 0, 0), (byte[] data) => LoggingParseVarData_Standard(data, 0, typeof(ushort) ) ),

                    new Forms.Logging.LoggingVariable("Drive DAC", "174-3", ()=> LoggingGetVarData_CmdStandard(174, 3, 0), (byte[] data) => LoggingParseVarData_Standard(data, 0, typeof(ushort) ) ),
                    new Forms.Logging.LoggingVariable("DC Rail DAC", "174-4", ()=> LoggingGetVarData_CmdStandard(174, 4, 0), (byte[] data) => LoggingParseVarData_Standard(data, 0, typeof(ushort) ) ),

                    new Forms.Logging.LoggingVariable("Warnings", "223-2", ()=> LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1", ()=> LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=> LoggingGetVarData_CmdStandard(228, 0), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", ()=> LoggingGetVarData_CmdStandard(228, 1), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", ()=> LoggingGetVarData_CmdStandard(228, 2), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Boost IPEM Temparature 1", "228-7", ()=> LoggingGetVarData_CmdStandard(228, 7), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Boost IPEM Temparature 2", "228-8", ()=> LoggingGetVarData_CmdStandard(228, 8), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Boost IPEM Temparature 3", "228-9", ()=> LoggingGetVarData_CmdStandard(228, 9), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Boost IPEM Temparature 4", "228-10", ()=> LoggingGetVarData_CmdStandard(228, 10), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Boost IPEM Temparature 5", "228-11", ()=> LoggingGetVarData_CmdStandard(228, 11), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Boost IPEM Temparature 6", "228-12", ()=> LoggingGetVarData_CmdStandard(228, 12), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Half Bridge IPEM 1", "228-13", ()=> LoggingGetVarData_CmdStandard(228, 13), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Half Bridge IPEM 2", "228-14", ()=> LoggingGetVarData_CmdStandard(228, 14), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Half Bridge IPEM 3", "228-15", ()=> LoggingGetVarData_CmdStandard(228, 15), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Buck IPEM Temparature 1", "228-16", ()=> LoggingGetVarData_CmdStandard(228, 16), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Buck IPEM Temparature 2", "228-17", ()=> LoggingGetVarData_CmdStandard(228, 17), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Buck IPEM Temparature 3", "228-18", ()=> LoggingGetVarData_CmdStandard(228, 18), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Buck IPEM Temparature 4", "228-19", ()=> LoggingGetVarData_CmdStandard(228, 19), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Buck IPEM Temparature 5", "228-20", ()=> LoggingGetVarData_CmdStandard(228, 20), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("Buck IPEM Temparature 6", "228-21", ()=> LoggingGetVarData_CmdStandard(228, 21), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("RF Control IPEM Temparature 1", "228-22", ()=> LoggingGetVarData_CmdStandard(228, 22), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("RF Control IPEM Temparature 2", "228-23", ()=> LoggingGetVarData_CmdStandard(228, 23), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("RF Control IPEM Temparature 3", "228-24", ()=> LoggingGetVarData_CmdStandard(228, 24), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("RF Control IPEM Temparature 4", "228-25", ()=> LoggingGetVarData_CmdStandard(228, 25), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("RF Control IPEM Temparature 5", "228-26", ()=> LoggingGetVarData_CmdStandard(228, 26), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                    new Forms.Logging.LoggingVariable("RF Control IPEM Temparature 6", "228-27", ()=> LoggingGetVarData_CmdStandard(228, 27), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                };
            else if (Features.DualPulsing)
                LoggingEntries = new List<Forms.Logging.LoggingEntry>()
                {
                    new Forms.Logging.LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 2) ),
                    new Forms.Logging.LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 4) ),
                    new Forms.Logging.LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 6) ),
                    new Forms.Logging.LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 8) ),

                    new Forms.Logging.LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 12) ),
                    new Forms.Logging.LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 16) ),
                    new Forms.Logging.LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 20, typeof(uint) ) ),
                    new Forms.Logging.LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 24, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 26) ),
                    new Forms.Logging.LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 28) ),
                    new Forms.Logging.LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 30) ),
                    new Forms.Logging.LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 32) ),

                    new Forms.Logging.LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 36) ),
                    new Forms.Logging.LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 40) ),
                    new Forms.Logging.LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 44, typeof(uint) ) ),
                    new Forms.Logging.LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 48, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 50, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 51, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 52, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 53, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 54, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("Warnings", "223-2", ()=> LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1", ()=> LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=> LoggingGetVarData_CmdStandard(228, 0), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                };
            else
                LoggingEntries = new List<Forms.Logging.LoggingEntry>()
                {
                    new Forms.Logging.LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 2) ),
                    new Forms.Logging.LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 4) ),
                    new Forms.Logging.LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 6) ),
                    new Forms.Logging.LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_PowerSnapshot(data, 8) ),

                    new Forms.Logging.LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 12) ),
                    new Forms.Logging.LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 16) ),
                    new Forms.Logging.LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 20, typeof(uint) ) ),
                    new Forms.Logging.LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 24, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 50, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 51, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 52, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 53, typeof(byte) ) ),
                    new Forms.Logging.LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 54, typeof(byte) ) ),

                    new Forms.Logging.LoggingVariable("Warnings", "223-2", ()=> LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1", ()=> LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=> LoggingGetVarData_CmdStandard(228, 0), (byte[] data) => LoggingParseVarData_Temperatures(data, 0) ),
                };
            // The statistics group is appended after whichever list the branch built, so it comes
            // last and is added in all three modes whenever Features.Statistics is set. All of its
            // entries call request 248-60 with the same extra bytes and read four-byte fields in
            // min, max, average, standard deviation order. Each state block spans 80 bytes, with
            // forward, reflected and delivered power, frequency and gamma squared at 0, 16, 32, 48
            // and 64. State 0 starts at 80, and pulsing frequency and duty cycle follow at 160 and
            // 176. For example, State 0 average delivered power is at 80 + 32 + 8 = 120.
            if (Features.Statistics)
                LoggingEntries.Add(
                    new Forms.Logging.LoggingCategory("Statistics")
                    {
                        LoggingEntries = new List<Forms.Logging.LoggingEntry>()
                        {
                            new Forms.Logging.LoggingVariable("State 1 Min Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 0) ),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 4) ),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 8) ),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 12) ),

                            new Forms.Logging.LoggingVariable("State 1 Min Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 16) ),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 20) ),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 24) ),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 28) ),

                            new Forms.Logging.LoggingVariable("State 1 Min Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 32) ),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 36) ),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 40) ),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 44) ),

                            new Forms.Logging.LoggingVariable("State 1 Min Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 48, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 52, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 56, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 60, typeof(uint) ) ),

                            new Forms.Logging.LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 64, typeof(float) ) ),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 68, typeof(float) ) ),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 72, typeof(float) ) ),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 76, typeof(float) ) ),

                            new Forms.Logging.LoggingVariable("State 0 Min Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 80) ),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 84) ),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 88) ),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 92) ),

                            new Forms.Logging.LoggingVariable("State 0 Min Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 96) ),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 100) ),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 104) ),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 108) ),

                            new Forms.Logging.LoggingVariable("State 0 Min Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 112) ),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 116) ),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 120) ),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_PowerStatistics(data, 124) ),

                            new Forms.Logging.LoggingVariable("State 0 Min Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 128, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 132, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 136, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 140, typeof(uint) ) ),

                            new Forms.Logging.LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 144, typeof(float) ) ),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 148, typeof(float) ) ),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 152, typeof(float) ) ),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 156, typeof(float) ) ),

                            new Forms.Logging.LoggingVariable("Pulsing Frequency Min Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 160, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("Pulsing Frequency Max Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 164, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("Pulsing Frequency Avg Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 168, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 172, typeof(uint) ) ),

                            new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 176, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 180, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 184, typeof(uint) ) ),
                            new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", ()=> LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0),
                                (byte[] data) => LoggingParseVarData_Standard(data, 188, typeof(uint) ) ),
                        }
                    });
        }
    }
}
