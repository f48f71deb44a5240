/*
 * Builds the device's table of loggable values. Each LoggingVariable pairs a display name and a
 * short command label with a delegate that fetches reply bytes and a delegate that decodes one
 * value from them. SetupLoggingEntries overrides the base device member and picks one of three
 * entry sets: it tests AE mode first, then dual-level pulsing, and otherwise uses a standard set.
 * Afterwards it appends a Statistics category when that feature is enabled. Snapshot entries share
 * one fetch delegate and differ only in byte offset and parser, while the rest send a numbered
 * command with argument bytes and parse that command's own reply.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Security.Cryptography;
using VFP;
using VFP.Forms;
using VFP.Forms.Logging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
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
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;
namespace VFP.Devices
{
    partial class Device_7434746_A00 : VFP.Devices.AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, VFP.Forms.Configuration.General.IStateControlMethodOverride, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        // AE mode is tested before Features.DualPulsing, so an AE-mode device always gets the AE
        // set even when dual-level pulsing is enabled. The statistics block is added after
        // whichever set was chosen. In the AE set, the argument bytes that tell State 1 from State
        // 0 differ by command. Commands 146 and 158 and the 248-6 and 248-7 gamma thresholds use 1
        // for State 1 and 2 for State 0, while 248-94 uses 3 for State 1 and 1 for State 0. Copy
        // these bytes from the matching entry, not from a neighbour. Coldplate temperature goes
        // through the temperature parser, and the eight inverter thermistors are logged as raw
        // UInt16.
        protected override void SetupLoggingEntries()
        {
            // Empties the list object that LoggingEntries refers to at this point, so anything
            // else holding that same object sees it empty. Each branch below then assigns a new
            // list rather than adding to this one. LoggingEntries must be non-null on entry,
            // because Clear is called on it directly.
            LoggingEntries.Clear();

            // ALTEVEL mode reads one larger snapshot that holds everything the other branches
            // read, plus board-level ADC, DAC and I/Q values. All snapshot offsets in this branch
            // belong to that layout, not to the one used below. Power fields take 2 bytes and
            // impedance fields take 4. Frequency is a UInt32, and regulation mode is a single
            // byte. For example, Forward Power starts at 0, Setpoint at 6, R at 8, X at 12,
            // frequency at 16 to 19 and regulation mode at 20. The State 0 block then starts again
            // at 24. The entries after the snapshot each issue their own command, and their
            // parsers count offsets from the start of that command's reply. That is why several of
            // them read from offset 0. The four Corrected Power entries read consecutive Int32
            // values at 0, 4, 8 and 12 from one reply. The three line voltages read UInt16 values
            // at 0, 2 and 4. Warnings and faults share a command and differ only in the first
            // argument byte, and both are parsed as a list of codes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Create variables for AE Mode

                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable(
                        "Forward Power", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable(
                        "Reflected Power", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable(
                        "Delivered Power", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable(
                        "Setpoint", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable(
                        "Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable(
                        "Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable(
                        "Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),
                    new LoggingVariable(
                        "Regulation Mode", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 20, typeof(byte))),

                    new LoggingVariable(
                        "State 0 Forward Power", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable(
                        "State 0 Reflected Power", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable(
                        "State 0 Delivered Power", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable(
                        "State 0 Setpoint", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable(
                        "State 0 Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable(
                        "State 0 Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),

                    new LoggingVariable(
                        "State 0 Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 40, typeof(UInt32))),
                    new LoggingVariable(
                        "State 0 Regulation Mode", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 44, typeof(byte))),

                    new LoggingVariable(
                        "Process Status 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 4", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 49, typeof(byte))),

                    new LoggingVariable(
                        "Control Loop Status", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),

                    new LoggingVariable(
                        "Control Mode", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                    new LoggingVariable(
                        "User Card Input Latch", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable(
                        "User Card Output Latch", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 57, typeof(byte))),

                    new LoggingVariable(
                        "User Card DAC 1 State: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),
                    new LoggingVariable(
                        "User Card DAC 1 State: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),
                    new LoggingVariable(
                        "User Card DAC 1 State: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),
                    new LoggingVariable(
                        "User Card DAC 1 State: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),

                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 4", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 5", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 6", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),
                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 7", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),

                    new LoggingVariable(
                        "DC Section ADC1: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 82, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC1: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 84, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC1: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 86, typeof(UInt16))),

                    new LoggingVariable(
                        "DC Section ADC1: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 88, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC2: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 90, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC2: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 92, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC2: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 94, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC2: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 96, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC2: CH 4", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 98, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC2: CH 5", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 100, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC2: CH 6", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 102, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Section ADC2: CH 7", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 104, typeof(UInt16))),


                    new LoggingVariable(
                        "User Card ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 106, typeof(UInt16))),
                    new LoggingVariable(
                        "User Card ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 108, typeof(UInt16))),
                    new LoggingVariable(
                        "User Card ADC: CH 2/3", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 110, typeof(UInt16))),

                    new LoggingVariable(
                        "RFC ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 114, typeof(UInt16))),
                    new LoggingVariable(
                        "RFC ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 116, typeof(UInt16))),

                    new LoggingVariable(
                        "State 1 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 118, typeof(UInt16))),
                    new LoggingVariable(
                        "State 0 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 120, typeof(UInt16))),
                    
                    new LoggingVariable(
                        "DC Rail DAC Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 122, typeof(UInt16))),
                    new LoggingVariable(
                        "RF Bias DAC Primary Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 124, typeof(UInt16))),
                    new LoggingVariable(
                        "RF Bias DAC Secondary Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 126, typeof(UInt16))),

                    new LoggingVariable(
                        "Corrected Voltage - Reflected Q", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 128, typeof(Int32))),
                    new LoggingVariable(
                        "Corrected Voltage - Reflected I", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 132, typeof(Int32))),
                    new LoggingVariable(
                        "Corrected Voltage - Forward Q", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 136, typeof(Int32))),
                    new LoggingVariable(
                        "Corrected Voltage - Forward I", "222",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 140, typeof(Int32))),

                    new LoggingVariable(
                        "Corrected Power - Reflected Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(Int32))),
                    new LoggingVariable(
                        "Corrected Power - Reflected I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
                    new LoggingVariable(
                        "Corrected Power - Forward Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
                    new LoggingVariable(
                        "Corrected Power - Forward I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 12, typeof(Int32))),

                    new LoggingVariable(
                        "Phase 1 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "Phase 2 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        data => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                    new LoggingVariable(
                        "Phase 3 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        data => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),

                    new LoggingVariable(
                        "Tuning Min Frequency", "144",
                        () => LoggingGetVarData_CmdStandard(144, new byte[] { }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable(
                        "Tuning Max Frequency", "145",
                        () => LoggingGetVarData_CmdStandard(145, new byte[] { }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                    new LoggingVariable(
                        "Tuning Step Up Gain", "248-3",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 3, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "Tuning Step Down Gain", "248-4",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 4, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "Tuning Gain Delay", "248-23",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 23, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                    new LoggingVariable(
                        "State 1 Tune Start Frequency", "146",
                        () => LoggingGetVarData_CmdStandard(146, new byte[] { 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable(
                        "State 1 Retuning Threshold", "158",
                        () => LoggingGetVarData_CmdStandard(158, new byte[] { 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                    new LoggingVariable(
                        "State 1 High Gamma Threshold", "248-6",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 6, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "State 1 Low Gamma Threshold", "248-7",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 7, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "State 1 Tune Mask Time", "248-94",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 94, 0, 3, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),


                    new LoggingVariable(
                        "State 0 Tune Start Frequency", "146 S0",
                        () => LoggingGetVarData_CmdStandard(146, new byte[] { 2, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable(
                        "State 0 Retuning Threshold", "158 S0",
                        () => LoggingGetVarData_CmdStandard(158, new byte[] { 2, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                    new LoggingVariable(
                        "State 0 High Gamma Threshold", "248-6 S0",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 6, 0, 2, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "State 0 Low Gamma Threshold", "248-7 S0",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 7, 0, 2, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "State 0 Tune Mask Time", "248-94 S0",
                        () => LoggingGetVarData_CmdStandard(248, new byte[] { 94, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                    new LoggingVariable(
                        "Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
                        LoggingParseVarData_CodeList),

                    new LoggingVariable(
                        "Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1] { 0 }),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable(
                        "DC Coldplate Inv 1 Thermistor Temperature", "228-1",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "RF Coldplate Inv 1 Thermistor Temperature", "228-2",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "Ambient Inv 1 Thermistor Temperature", "228-3",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 3 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "Heated Inv 1 Thermistor Temperature", "228-4",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 4 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "DC Coldplate Inv 2 Thermistor Temperature", "228-17",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 17 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "RF Coldplate Inv 2 Thermistor Temperature", "228-18",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 18 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "Ambient Inv 2 Thermistor Temperature", "228-19",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 19 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable(
                        "Heated Inv 2 Thermistor Temperature", "228-20",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 20 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                };
            }
            else if (Features.DualPulsing)
            {
                // Dual-level pulsing uses the other snapshot layout, in which the State 1 fields
                // begin at offset 2. Within each state the spacing is the same as in ALTEVEL mode:
                // power at +0, +2, +4 and +6, R at +10, X at +14, frequency at +18 and regulation
                // mode at +22. State 1 therefore ends at byte 24 and State 0 starts at 26. Process
                // Status 1 to 4 sit at 50 to 53, and Control Mode at 54. These must stay aligned
                // with the standard branch below, which reads the same layout.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable(
                        "State 1 Forward Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable(
                        "State 1 Reflected Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable(
                        "State 1 Delivered Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable(
                        "State 1 Setpoint", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable(
                        "State 1 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable(
                        "State 1 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable(
                        "State 1 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable(
                        "State 1 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable(
                        "State 0 Forward Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable(
                        "State 0 Reflected Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable(
                        "State 0 Delivered Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable(
                        "State 0 Setpoint", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable(
                        "State 0 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable(
                        "State 0 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),

                    new LoggingVariable(
                        "State 0 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 44, typeof(UInt32))),
                    new LoggingVariable(
                        "State 0 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 48, typeof(byte))),

                    new LoggingVariable(
                        "Process Status 1", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 2", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 3", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 4", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 53, typeof(byte))),

                    new LoggingVariable(
                        "Control Mode", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new LoggingVariable(
                        "Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
                        LoggingParseVarData_CodeList),

                    new LoggingVariable(
                        "Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1] { 0 }),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else
            {
                // The standard set reads the same snapshot layout as the dual-pulsing branch but
                // logs only the block that branch calls State 1, under names without a state
                // prefix. It then skips bytes 26 to 49 and reads Process Status at 50 to 53 and
                // Control Mode at 54. The offsets are Forward Power 2, Reflected 4, Delivered 6,
                // Setpoint 8, R 12 and X 16, with frequency as a UInt32 over bytes 20 to 23 and
                // regulation mode as one byte at 24. The closing Warnings, Faults and Coldplate
                // entries are identical in all three sets.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable(
                        "Forward Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable(
                        "Reflected Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable(
                        "Delivered Power", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable(
                        "Setpoint", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable(
                        "Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable(
                        "Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable(
                        "Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable(
                        "Regulation Mode", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable(
                        "Process Status 1", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 2", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 3", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable(
                        "Process Status 4", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 53, typeof(byte))),

                    new LoggingVariable(
                        "Control Mode", "219",
                        LoggingGetVarData_Snapshot,
                        data => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new LoggingVariable(
                        "Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
                        LoggingParseVarData_CodeList),
                    new LoggingVariable(
                        "Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
                        LoggingParseVarData_CodeList),

                    new LoggingVariable(
                        "Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1] { 0 }),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            
            // This check runs after the mode branch, so the Statistics category is appended as the
            // last top-level entry of whichever set was built. When Features.Statistics is false,
            // no set has it. The category carries its own nested entry list, giving a second level
            // beneath the top-level variables.
            if (Features.Statistics)
            {
                // Every statistics entry sends command 248 with arguments 60, 0 and decodes one
                // 4-byte field from that reply. Each state takes 64 bytes: forward, reflected and
                // delivered power, then frequency, each as min, max, avg and std dev in that
                // order. State 1 starts at 0 and State 0 at 64, so State 0 Avg Delivered Power
                // sits at 64 + 32 + 8 = 104. Pulsing frequency follows at 128 to 140 and duty
                // cycle at 144 to 156, so the reply must hold at least 160 bytes. Power fields use
                // the power-statistics parser, and the rest are read as UInt32.
                LoggingEntries.Add(
                    new LoggingCategory("Statistics")
                    {
                        LoggingEntries = new List<LoggingEntry>()
                        {
                            new LoggingVariable(
                                "State 1 Min Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 0)),
                            new LoggingVariable(
                                "State 1 Max Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 4)),
                            new LoggingVariable(
                                "State 1 Avg Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 8)),
                            new LoggingVariable(
                                "State 1 Std Dev Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 12)),

                            new LoggingVariable(
                                "State 1 Min Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 16)),
                            new LoggingVariable(
                                "State 1 Max Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 20)),
                            new LoggingVariable(
                                "State 1 Avg Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 24)),
                            new LoggingVariable(
                                "State 1 Std Dev Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 28)),

                            new LoggingVariable(
                                "State 1 Min Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 32)),
                            new LoggingVariable(
                                "State 1 Max Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 36)),
                            new LoggingVariable(
                                "State 1 Avg Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 40)),
                            new LoggingVariable(
                                "State 1 Std Dev Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 44)),

                            new LoggingVariable(
                                "State 1 Min Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 48, typeof(UInt32))),
                            new LoggingVariable(
                                "State 1 Max Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 52, typeof(UInt32))),
                            new LoggingVariable(
                                "State 1 Avg Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 56, typeof(UInt32))),
                            new LoggingVariable(
                                "State 1 Std Dev Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 60, typeof(UInt32))),

                            new LoggingVariable(
                                "State 0 Min Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 64)),
                            new LoggingVariable(
                                "State 0 Max Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 68)),
                            new LoggingVariable(
                                "State 0 Avg Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 72)),
                            new LoggingVariable(
                                "State 0 Std Dev Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 76)),

                            new LoggingVariable(
                                "State 0 Min Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 80)),
                            new LoggingVariable(
                                "State 0 Max Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 84)),
                            new LoggingVariable(
                                "State 0 Avg Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 88)),
                            new LoggingVariable(
                                "State 0 Std Dev Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 92)),

                            new LoggingVariable(
                                "State 0 Min Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 96)),
                            new LoggingVariable(
                                "State 0 Max Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 100)),
                            new LoggingVariable(
                                "State 0 Avg Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 104)),
                            new LoggingVariable(
                                "State 0 Std Dev Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 108)),

                            new LoggingVariable(
                                "State 0 Min Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 112, typeof(UInt32))),
                            new LoggingVariable(
                                "State 0 Max Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 116, typeof(UInt32))),
                            new LoggingVariable(
                                "State 0 Avg Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 120, typeof(UInt32))),
                            new LoggingVariable(
                                "State 0 Std Dev Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 124, typeof(UInt32))),

                            new LoggingVariable(
                                "Pulsing Frequency Min Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 128, typeof(UInt32))),
                            new LoggingVariable(
                                "Pulsing Frequency Max Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 132, typeof(UInt32))),
                            new LoggingVariable(
                                "Pulsing Frequency Avg Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 136, typeof(UInt32))),
                            new LoggingVariable(
                                "Pulsing Frequency Std Dev Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 140, typeof(UInt32))),

                            new LoggingVariable(
                                "Pulsing Duty Cycle Min Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 144, typeof(UInt32))),
                            new LoggingVariable(
                                "Pulsing Duty Cycle Max Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 148, typeof(UInt32))),
                            new LoggingVariable(
                                "Pulsing Duty Cycle Avg Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 152, typeof(UInt32))),
                            new LoggingVariable(
                                "Pulsing Duty Cycle Std Dev Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 156, typeof(UInt32))),
                        }
                    });
            }
        }
    }
}
