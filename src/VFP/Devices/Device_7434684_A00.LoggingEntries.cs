/*
 * Defines which readings this generator type can log and how each one is fetched and decoded. This
 * part of the partial class lists the form interfaces the device serves and overrides
 * SetupLoggingEntries, the only member with a body here. That method reads AppStatus.VFP_MODE,
 * Features.DualPulsing and Features.Statistics when it runs and replaces LoggingEntries with a
 * tree built from their current values, so running it again after any of them change yields a
 * matching tree. No getter or parser lambda is invoked here; each entry only stores its delegates.
 */
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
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
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.ResetStatistics;
using System.Windows.Forms;
using VFP.Forms.FastDAQ;
using VFP.Lib;
using VFP.Forms;

// CB 7434684

namespace VFP.Devices
{
    partial class Device_7434684_A00 : AEDevice,
    // Main Screen
    VFP.Forms.Main.Input.IPowerOnOff,
    VFP.Forms.Main.Input.IControlMode,
    VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
    VFP.Forms.Main.Input.IRegulationMode,
    VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
    VFP.Forms.Main.Input.ISetpoint,
    VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
    VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
    VFP.Forms.Main.Readout.IExternalReadbackBias,
    VFP.Forms.Main.Info.IUnitInfo,
    VFP.Forms.Main.Info.IFenneRo,
    VFP.Forms.Main.Info.IProcessStatus,
    VFP.Forms.Main.Info.IGeneratorReadings,
    VFP.Forms.Main.Info.IFaultsWarnings,
    VFP.Forms.Main.IBasicViewDualPulsing,
    VFP.Forms.Main.IBasicViewStandard,

    // Configuration
    VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyBasic,
    VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
    VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IIgnitionMode,
    VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFrequencyStep,
    VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
    VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
    VFP.Forms.Configuration.Frequency.IFrequencySkip,
    VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
    VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
    VFP.Forms.Configuration.Frequency.IFastIgnition,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
    VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
    VFP.Forms.Configuration.Pulsing.IPulsingMode,
    VFP.Forms.Configuration.Pulsing.IPulsingParameters,
    VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
    VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
    VFP.Forms.Configuration.Pulsing.IPulsingOutput,
    VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
    VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
    VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
    VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
    VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
    VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
    VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
    VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
    VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
    VFP.Forms.Configuration.Limits.IPowerLimits,
    VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
    VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
    VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
    VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
    VFP.Forms.Configuration.ArcManagement.IArcStatus,
    VFP.Forms.Configuration.SerialPort.ISerialPort,
    VFP.Forms.Configuration.Network.INetwork,
    VFP.Forms.Configuration.Recipe.IRecipe,
    VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
    VFP.Forms.Configuration.IEditRecipeDualPulsing,
    VFP.Forms.Configuration.IEditRecipe,
    VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
    VFP.Forms.Configuration.UserCard.IUserCardLowScale,
    VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
    VFP.Forms.Configuration.CEX.ICexControl,
    VFP.Forms.Configuration.RTC.IRealTimeClock,
    VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
    VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
    VFP.Forms.Configuration.AutoStability.IAutoStability,
    VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
    VFP.Forms.Configuration.Watchdog.IWatchdog,
    VFP.Forms.Configuration.IMD.IIMDControl,

    // Technical
    VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
    VFP.Forms.Configuration.PIN.IPINReadOnly,
    VFP.Forms.Technical.PIN.IPINEdit,
    VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
    VFP.Forms.Technical.Fan.IFanOperation4,
    VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
    VFP.Forms.Technical.Fan.IFanSmokeDetector2,
    VFP.Forms.Technical.LEDPanel.ILEDPanel,
    VFP.Forms.Technical.DCSection.IACLine3Phase,
    VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
    VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
    VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
    VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
    VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
    VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
    VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
    VFP.Forms.Technical.ControlLoop.IDACSlider,
    VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
    VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
    VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
    VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
    VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
    VFP.Forms.Technical.Measurement.IMeasurementData,
    VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
    VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
    VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
    VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
    VFP.Forms.Technical.DMA.IDCSectionFPGA,
    VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
    VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
    VFP.Forms.Technical.Thermistor.IAirFlowCFM,
    VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
    VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
    VFP.Forms.Technical.UserCard.IUserCardBase,
    VFP.Forms.Technical.UserCard.IOutputLatchData,
    VFP.Forms.Technical.UserCard.IInputLatchData,
    VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
    VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
    VFP.Forms.Technical.UserCard.IForwardPowerDAC,
    VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
    VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,

    // EEPROM
    VFP.Forms.EEPROM.IEEPROMDigitalSignature,
    VFP.Forms.EEPROM.IEEPROM,

    // Smithchart
    VFP.Forms.SmithChart.ISmithChart,

    // Statistics
    VFP.Forms.Statistics.IStatisticsDisplay,
    VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

    // Logging
    VFP.Forms.Logging.ILogging,

    // Monitor
    VFP.Forms.Monitor.IMonitor,

    // DataLogging
    VFP.Forms.DataLogging.IDataLogging,
    VFP.Forms.DataLogging.IInternalLogging,
    VFP.Forms.DataLogging.ILoggingEvent,
    VFP.Forms.DataLogging.ICommunicationLogging,

    // Sweeplog
    VFP.Forms.SweepLog.ISweepLogWithPSync,
    VFP.Forms.SweepLog.ISweepLog,

    // Tuninglog
    VFP.Forms.TuningLog.ITuningLogDualPulsing,
    VFP.Forms.TuningLog.ITuningLog,

    // FastDAQ
    VFP.Forms.FastDAQ.IFastDAQ,

    // Statistics
    VFP.Forms.ResetStatistics.IResetStatistics,
    VFP.Forms.AutoRun.IAutoRun,
    VFP.Forms.EasyButton.IEasyButton
    {
        // Builds the tree of loggable readings for this generator and stores it in LoggingEntries.
        // Exactly one of three flat lists is chosen: the ALTEVEL-mode list, the dual-pulsing list,
        // or the standard list. A "Statistics" category may then be appended to the chosen list.
        // Each LoggingVariable pairs a display name and a key string with a getter that fetches
        // raw bytes and a parser that reads one field at a fixed byte offset. Entries with the
        // same key string use the same request; only the offset and type passed to the parser
        // differ. So a field's offset is only correct for the reply layout of the request named
        // beside it. When a field is added or moved, its offset, its width (byte 1, ushort 2,
        // int/uint 4, power 2, impedance 4) and its request must all change together. If they
        // don't, the entry decodes neighbouring bytes without any error.
        protected override void SetupLoggingEntries()
        {
            // Empties the list object that LoggingEntries refers to before any branch runs, so any
            // other holder of that reference sees it emptied. Each branch below assigns a new
            // list, so the cleared object is not the one filled here. This call requires
            // LoggingEntries to be non-null on entry; a null reference would throw a
            // NullReferenceException before any list is built.
            LoggingEntries.Clear();
            // The ALTEVEL-mode test comes before the dual-pulsing test, so in ALTEVEL mode the
            // ALTEVEL list is used whether or not Features.DualPulsing is set. Swapping the two
            // tests would hide the ALTEVEL-only readings (latches, ADC channels, corrected
            // voltages, line voltages, inverter thermistors) whenever dual pulsing is supported.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                LoggingEntries = new List<Forms.Logging.LoggingEntry>
                {
                    new Forms.Logging.LoggingVariable("State 1 Forward Power", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new Forms.Logging.LoggingVariable("State 1 Reflected Power", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new Forms.Logging.LoggingVariable("State 1 Delivered Power", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new Forms.Logging.LoggingVariable("State 1 Setpoint", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new Forms.Logging.LoggingVariable("State 1 Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new Forms.Logging.LoggingVariable("State 1 Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new Forms.Logging.LoggingVariable("State 1 Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 16, typeof (uint))),
                    new Forms.Logging.LoggingVariable("State 1 Regulation Mode", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 20, typeof (byte))),
                    new Forms.Logging.LoggingVariable("State 0 Forward Power", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new Forms.Logging.LoggingVariable("State 0 Reflected Power", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new Forms.Logging.LoggingVariable("State 0 Delivered Power", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new Forms.Logging.LoggingVariable("State 0 Setpoint", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new Forms.Logging.LoggingVariable("State 0 Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new Forms.Logging.LoggingVariable("State 0 Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new Forms.Logging.LoggingVariable("State 0 Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 40, typeof (uint))),
                    new Forms.Logging.LoggingVariable("State 0 Regulation Mode", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 44, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 1", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 46, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 2", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 47, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 3", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 48, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 4", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 49, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Control Loop Status", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 52, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Control Mode", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 55, typeof (byte))),
                    new Forms.Logging.LoggingVariable("User Card Input Latch", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 56, typeof (byte))),
                    new Forms.Logging.LoggingVariable("User Card Output Latch", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 57, typeof (byte))),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 0", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 58, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 1", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 60, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 2", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 62, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("User Card DAC 1 State: CH 3", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 64, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 66, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 68, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 70, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 72, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 74, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 76, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 78, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 80, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC1: CH 0", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 82, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC1: CH 1", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 84, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC1: CH 2", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 86, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC1: CH 3", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 88, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC2: CH 0", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 90, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC2: CH 1", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 92, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC2: CH 2", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 94, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC2: CH 3", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 96, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC2: CH 4", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 98, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC2: CH 5", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 100, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC2: CH 6", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 102, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Section ADC2: CH 7", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 104, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("User Card ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 106, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("User Card ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 108, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("User Card ADC: CH 2/3", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 110, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("RFC ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 114, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("RFC ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 116, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("State 1 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 118, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("State 0 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 120, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Rail DAC Monitor Status", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 122, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("RF Bias DAC Primary Monitor Status", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 124, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("RF Bias DAC Secondary Monitor Status", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 126, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Reflected Q", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 128, typeof (int))),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Reflected I", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 132, typeof (int))),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Forward Q", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 136, typeof (int))),
                    new Forms.Logging.LoggingVariable("Corrected Voltage - Forward I", "222",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 140, typeof (int))),
                    new Forms.Logging.LoggingVariable("Corrected Power - Reflected Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),(data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new Forms.Logging.LoggingVariable("Corrected Power - Reflected I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),(data) => LoggingParseVarData_Standard(data, 4, typeof (int))),
                    new Forms.Logging.LoggingVariable("Corrected Power - Forward Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),(data) => LoggingParseVarData_Standard(data, 8, typeof (int))),
                    new Forms.Logging.LoggingVariable("Corrected Power - Forward I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),(data) => LoggingParseVarData_Standard(data, 12, typeof (int))),
                    new Forms.Logging.LoggingVariable("Phase 1 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Phase 2 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),(data) => LoggingParseVarData_Standard(data, 2, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Phase 3 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),(data) => LoggingParseVarData_Standard(data, 4, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)",
                        "228-0", () => LoggingGetVarData_CmdStandard(228,new byte[]{0}),(data) => LoggingParseVarData_Temperatures(data,0)),
                    new Forms.Logging.LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature",
                        "228-1",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature",
                        "228-2",
                        ()=> LoggingGetVarData_CmdStandard(228, new byte[] { 2 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Heated Inv 1 Thermistor Temperature",
                        "228-3",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 3 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Ambient Inv 1 Thermistor Temperature",
                        "228-4",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 4 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature",
                        "228-17",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 17 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature",
                        "228-18",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 18 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Heated Inv 2 Thermistor Temperature",
                        "228-19",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 19 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new Forms.Logging.LoggingVariable("Ambient Inv 2 Thermistor Temperature",
                        "228-20",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 20 }),(data) => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                };

            }
            else if (Features.DualPulsing)
            {
                // Dual-pulsing list, read from the "219" reply, whose layout differs from "222".
                // The State 1 block starts at offset 2 and bytes 0..1 are not read. Setpoint is at
                // 8, impedances at 12 and 16 (bytes 10..11 skipped), frequency at 20 and
                // regulation mode at 24. The State 0 block repeats this 24 bytes later: 26, 28,
                // 30, 32, 36, 40, 44 and 48. Process status bytes follow at 50..53 and control
                // mode at 54, so this reply must hold at least 55 bytes. These offsets must not be
                // copied from or to the ALTEVEL list: the same field names sit at different
                // offsets there. The dual-pulsing list also has no ADC, latch, corrected-voltage,
                // line-voltage or inverter thermistor entries; only the coldplate temperature is
                // logged.
                LoggingEntries = new List<Forms.Logging.LoggingEntry>
                {
                    new Forms.Logging.LoggingVariable("State 1 Forward Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new Forms.Logging.LoggingVariable("State 1 Reflected Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new Forms.Logging.LoggingVariable("State 1 Delivered Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new Forms.Logging.LoggingVariable("State 1 Setpoint", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new Forms.Logging.LoggingVariable("State 1 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new Forms.Logging.LoggingVariable("State 1 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new Forms.Logging.LoggingVariable("State 1 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 20, typeof (uint))),
                    new Forms.Logging.LoggingVariable("State 1 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 24, typeof (byte))),
                    new Forms.Logging.LoggingVariable("State 0 Forward Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new Forms.Logging.LoggingVariable("State 0 Reflected Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new Forms.Logging.LoggingVariable("State 0 Delivered Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new Forms.Logging.LoggingVariable("State 0 Setpoint", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new Forms.Logging.LoggingVariable("State 0 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new Forms.Logging.LoggingVariable("State 0 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new Forms.Logging.LoggingVariable("State 0 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 44, typeof (uint))),
                    new Forms.Logging.LoggingVariable("State 0 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 48, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 50, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 51, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 52, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 53, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 54, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)",
                        "228-0", () => LoggingGetVarData_CmdStandard(228,new byte[]{0}),(data) => LoggingParseVarData_Temperatures(data,0)),
                };

            }
            else
            {
                // Standard list, read from the same "219" reply as the dual-pulsing list at the
                // same offsets. Only the State 1 block at 2..24 is named, with no state prefix,
                // and bytes 26..49 are not read. Process status still comes from 50..53 and
                // control mode from 54, so the reply must hold at least 55 bytes here too.
                // Shifting the single-state fields to offset 0, or moving process status up to
                // follow regulation mode, would decode different bytes. Warnings, faults and
                // coldplate temperature use the same requests and parsers as the other two lists.
                LoggingEntries = new List<Forms.Logging.LoggingEntry>
                {
                    new Forms.Logging.LoggingVariable("Forward Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new Forms.Logging.LoggingVariable("Reflected Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new Forms.Logging.LoggingVariable("Delivered Power", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new Forms.Logging.LoggingVariable("Setpoint", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new Forms.Logging.LoggingVariable("Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new Forms.Logging.LoggingVariable("Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new Forms.Logging.LoggingVariable("Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 20, typeof (uint))),
                    new Forms.Logging.LoggingVariable("Regulation Mode", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 24, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 50, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 51, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 52, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 53, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot,(data) => LoggingParseVarData_Standard(data, 54, typeof (byte))),
                    new Forms.Logging.LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                    new Forms.Logging.LoggingVariable("Coldplate Temperature(°C)",
                        "228-0", () => LoggingGetVarData_CmdStandard(228,new byte[]{0}),(data) => LoggingParseVarData_Temperatures(data,0)),
                };
            }

            // This test runs after whichever of the three lists was assigned, so in every mode the
            // Statistics category becomes the last top-level entry of that list. It is a single
            // nested LoggingCategory holding its own entries rather than a flat run of variables,
            // so its readings sit one level below the others in the tree. When Features.Statistics
            // is false nothing is added, and the tree holds only the chosen flat list.
            if (Features.Statistics)
            {
                // All forty entries send 248 with bytes {60, 0} and share the key "248-60". Every
                // field is 4 bytes wide, including the powers read by
                // LoggingParseVarData_PowerStatistics, unlike the 2-byte snapshot powers. Within
                // each state the order is forward, reflected, delivered and frequency, each as
                // min, max, avg and std dev. A block is therefore 16 fields or 64 bytes: State 1
                // at 0..60 and State 0 at 64..124. For example, State 0 Avg Delivered Power sits
                // at 64 + 8*4 + 2*4 = 104. Pulsing frequency follows at 128..140 and duty cycle at
                // 144..156, so the reply needs at least 160 bytes.
                LoggingEntries.Add(new VFP.Forms.Logging.LoggingCategory("Statistics") {
                            LoggingEntries = new List<Forms.Logging.LoggingEntry>
                        {
                            new Forms.Logging.LoggingVariable("State 1 Min Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 0)),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 4)),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 8)),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 12)),
                            new Forms.Logging.LoggingVariable("State 1 Min Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 16)),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 20)),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 24)),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 28)),
                            new Forms.Logging.LoggingVariable("State 1 Min Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 32)),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 36)),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 40)),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_PowerStatistics(data, 44)),
                            new Forms.Logging.LoggingVariable("State 1 Min Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_Standard(data, 48,typeof(uint))),
                            new Forms.Logging.LoggingVariable("State 1 Max Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),(data) => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                            new Forms.Logging.LoggingVariable("State 1 Avg Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                            new Forms.Logging.LoggingVariable("State 1 Std Dev Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_Standard(data, 60, typeof(uint))),
                            new Forms.Logging.LoggingVariable("State 0 Min Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 64)),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 68)),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 72)),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 76)),
                            new Forms.Logging.LoggingVariable("State 0 Min Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 80)),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 84)),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 88)),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 92)),
                            new Forms.Logging.LoggingVariable("State 0 Min Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 96)),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), (data) => LoggingParseVarData_PowerStatistics(data, 100)),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
(data) => LoggingParseVarData_PowerStatistics(data, 104)),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
(data) => LoggingParseVarData_PowerStatistics(data, 108)),
                            new Forms.Logging.LoggingVariable("State 0 Min Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 112, typeof(uint))),
                            new Forms.Logging.LoggingVariable("State 0 Max Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 116, typeof(uint))),
                            new Forms.Logging.LoggingVariable("State 0 Avg Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 120, typeof(uint))),
                            new Forms.Logging.LoggingVariable("State 0 Std Dev Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 124, typeof(uint))),
                            new Forms.Logging.LoggingVariable("Pulsing Frequency Min Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                            new Forms.Logging.LoggingVariable("Pulsing Frequency Max Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                            new Forms.Logging.LoggingVariable("Pulsing Frequency Avg Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                            new Forms.Logging.LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 140, typeof(uint))),
                            new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 144, typeof(uint))),
                            new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 148, typeof(uint))),
                            new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 152, typeof(uint))),
                            new Forms.Logging.LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 156, typeof(uint))),
                        }
                });
            }
        }

	}
}
