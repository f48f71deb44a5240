/*
 * Builds the catalogue of values the logging feature can sample from this device, replacing
 * LoggingEntries with one of three flat lists. The list depends on AppStatus.VFP_MODE and then on
 * Features.DualPulsing. If Features.Statistics is set, a "Statistics" category is appended
 * afterward. Each LoggingVariable pairs a display name and a request key with two delegates: a
 * getter that fetches raw bytes and a parser that reads one field at a fixed byte offset. Entries
 * with the same key issue the same request and differ only in the offset and parse type they read.
 * Any new entry's offset must therefore match the byte layout of that request's response.
 */
using System.Collections.Generic;
using VFP.Forms;
using VFP.Lib;
using System.Windows.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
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
    internal partial class Device_7434741_A00 : AEDevice
        , IPowerOnOff 
        , IControlMode
        , IRegulationModeMultiLevelPulsing 
        , IRegulationMode
        , ISetpointDualLevelPulsing 
        , ISetpoint
        , IPowerReadoutSingleDualPulsing 
        , IFrequencyReadoutSingleDualPulsing 
        , IExternalReadbackBias
        , IUnitInfo
        , IFenneRo
        , VFP.Forms.Main.Info.IProcessStatus 
        , IGeneratorReadings 
        , IFaultsWarnings 
        , VFP.Forms.Main.IBasicViewDualPulsing 
        , VFP.Forms.Main.IBasicViewStandard 
        , IFrequencyBasicMemoryAndRampingMultiLevelPulsing 
        , IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , IFrequencyBasicMultiLevelPulsing 
        , IFrequencyBasic
        , ITuningParametersDualLevelDecoupledMinMaxPulsing 
        , IGammaThresholdModeMultiLevelPulsing
        , IGammaThresholdMultiLevelPulsing 
        , IIgnitionMode
        , IFrequencyStepMultiLevelPulsing
        , IFrequencyStep
        , IFrequencyStepGain
        , ISweepAutoFrequency
        , IFrequencySkip
        , IFrequencyTuningMode
        , IFrequencyTuningMaskTimeMultiLevelPulsing 
        , IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing 
        , IConfigurableIgnitionTuneDelayModeMultiLevelPulsing 
        , IConfigurableIgnitionMultiLevelPulsing 
        , IFrequencyTuningMaxTimeMLP
        , IFastIgnitionTuningStepBounds
        , IFastIgnitionTuning
        , IFastIgnition 
        , ITuningDelayEvent
        , IModelBasedMultiLevelPulsingSecondState
        , IModelBasedMultiLevelPulsing
        , IModelBasedMultiLevelPulsingAE 
        , VFP.Forms.Configuration.Pulsing.IPulsingMode 
        , IPulsingParametersTenthsSimultaneousSend 
        , ISyncDelayDualPulsing
        , ISlaveDualPulsing
        , IPulsingOutput
        , IPulsingRamp
        , IPulseMeasurementDelays 
        , ISweepParametersMultiLevelPulsing 
        , IPulsingCapabilities 
        , IPulseWarningFaultStatus 
        , IMeasuredPulsingParametersOutputDelaysFormat2
        , IMeasuredPulsingParameters
        , IPulseWarningErrorThreshold
        , IPowerEdgeRampingDualPulsingOffState 
        , IFrequencyEdgeRampingDualPulsing 
        , IPowerLimitsCorrectionCoeff
        , IPowerLimits
        , ISetPointRampingMultiLevelPulsing 
        , IRampingMemoryMode
        , IArcConfigurationReflectedPowerThreshold 
        , IArcConfiguration
        , IArcStatus
        , ISerialPort
        , VFP.Forms.Configuration.Network.INetwork
        , IDeviceConfig
        , IEditRecipeDualPulsingFinalOutputFreqDutyDefault
        , IEditRecipeDualPulsingFinalOutputFreqDuty 
        , VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput 
        , VFP.Forms.Configuration.IEditRecipeDualPulsing
        , VFP.Forms.Configuration.IEditRecipe 
        , IRecipeOperation 
        , IUserReadbackFilterConfig 
        , IUserCardLowScale 
        , IUserCardConfiguration 
        , ICexControl 
        , IRealTimeClock 
        , IReflectedPowerTimer 
        , IAutoStabilityExtended 
        , IAutoStability 
        , IDualPulsingParamConsolidated
        , IWatchdog 
        , IIMDControl 
        , IPINReadOnly
        , IPINEdit 
        , ITemporaryPINEdit 
        , IExtendedTemporaryPINEdit 
        , IExtendedPINEdit 
        , IExtendedPINReadOnly
        , IPerformanceMonitorStatistics 
        , IFanOperation4
        , IFanSpeed4SingleCommand
        , IFanSmokeDetector2
        , ILEDPanel 
        , IACLine3Phase
        , IDCVoltageOffsetCalibration 
        , IDCCurrentOffsetCalibration 
        , IPhaseOffsetCalibration 
        , IOutputAmplitudeScaleFactor 
        , IOutputPhaseCalibrationValue 
        , ILoopOperationRFBiasSecondary
        , ILoopOperationRFBiasDrive
        , IDACSlider
        , IMotherboardOnboardADC 
        , IUserCardADC 
        , IDCSectionADC2
        , IDCSectionADC1
        , IRFCBoardADCControl 
        , IMeasurementData
        , IMeasurementCorrectionFactors
        , IMaskedFaultsNVSetState
        , IMaskedFaultsNV
        , IRegisterEditorDualPulsing
        , IDCSectionFPGA 
        , IControlLoopGainZenteno
        , IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter 
        , IThermistorDCRFColdplateHeatedAmbientCombiner 
        , IAirFlowCFM
        , IThermistorDeltaTemperature 
        , IThermistorResistanceCorrection 
        , IUserCardBase
        , IOutputLatchData
        , IInputLatchData
        , IUserCardSetpointInputUnsignedGain 
        , IUserCardDCBiasInputUnsignedGain
        , IForwardPowerDAC 
        , IReflectedPowerDAC 
        , IDeliveredPowerDAC 
        , IEEPROMDigitalSignature 
        , IEEPROM
        , ILogging
        , ISmithChart
        , IStatisticsDisplay
        , IStatisticsParametersDualPulsingAcquisitionPercentMode
        , IMonitor
        , IDataLogging
        , IInternalLoggingWithStatus
        , IInternalLogging 
        , ILoggingEvent
        , ICommunicationLogging
        , ICustomerInternalDataLogging
        , ISweepLogWithPSync
        , ISweepLog 
        , ITuningLog 
        , IFastDAQThresholdTriggersDebug
        , IFastDAQThresholdTriggers 
        , IFastDAQ 
        , IResetStatistics
        , IAutoRun
        , IConfigFile
        , IEasyButtonConfigFile 
        , IEasyButton
    {

        // Rebuilds the entries from scratch on every call. Each branch assigns a brand-new list
        // instead of filling the old one, so calling this twice gives the same contents with no
        // duplicates. The Statistics category is added to whichever new list was just assigned, so
        // it lands after all top-level variables.
        protected override void SetupLoggingEntries()
        {
            // LoggingEntries must be non-null here, or Clear throws before any branch runs. Clear
            // empties the existing instance, and each branch then swaps in a new list. Any other
            // code still holding a reference to the old list therefore sees it empty rather than
            // stale.
            LoggingEntries.Clear();
            // The ALTEVEL check comes before the DualPulsing check. In ALTEVEL mode the "222"
            // snapshot layout is always used, even when the device also reports DualPulsing. The
            // other two branches are reached only outside ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The "222" snapshot repeats its per-state block at a stride of 24 bytes: State 1
                // Forward Power is at 0 and State 0 Forward Power at 24, and State 1 frequency is
                // at 16 and State 0 at 40. Powers are 2 bytes apart and impedances 4 bytes apart.
                // Bytes 50 to 51, 54 and 112 to 113 are not read. The last snapshot field is the
                // int at 140, so the response must be at least 144 bytes long. The corrected power
                // values come from a separate "182-2" request that starts again at offset 0. Each
                // inverter thermistor is read from its own 228 sub-request at offset 0.
                LoggingEntries = new List<LoggingEntry>()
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
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 12, typeof(int))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1", () => LoggingGetVarData_CmdStandard(228, 1), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2", () => LoggingGetVarData_CmdStandard(228, 2), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-3", () => LoggingGetVarData_CmdStandard(228, 3), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-4", () => LoggingGetVarData_CmdStandard(228, 4), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17", () => LoggingGetVarData_CmdStandard(228, 17), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18", () => LoggingGetVarData_CmdStandard(228, 18), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-19", () => LoggingGetVarData_CmdStandard(228, 19), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-20", () => LoggingGetVarData_CmdStandard(228, 20), data => LoggingParseVarData_Standard(data, 0, typeof(ushort)))
                };
            }
            else if (Features.DualPulsing)
            {
                // Dual pulsing outside ALTEVEL mode uses the "219" snapshot. Its offsets differ
                // from the "222" layout above, so entries cannot be copied between the two
                // branches without recomputing them. Here the State 1 fields start at 2, and bytes
                // 0 to 1 are not read. Setpoint sits at 8 and impedance at 12, so bytes 10 to 11
                // are skipped. The State 0 block runs from 26 to 48. Process status takes single
                // bytes at 50 to 53, and control mode is at 54. The command-based entries
                // (warnings, faults, line voltages, coldplate temperature) use the same requests
                // and offsets as in ALTEVEL mode. This branch has no ADC, latch, DAC, corrected
                // value or inverter thermistor entries.
                LoggingEntries = new List<LoggingEntry>()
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
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // This branch runs when VFP_MODE is not AE and DualPulsing is off. It reads the
                // same "219" response at the same State 1 offsets as the dual-pulsing branch, but
                // with unprefixed names and without the State 0 block. Bytes 26 to 49 are
                // therefore fetched but never parsed here. Process status and control mode stay at
                // 50 to 54, so the layout is shared with the dual branch. A change to those
                // offsets in one branch has to be made in both.
                LoggingEntries = new List<LoggingEntry>()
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
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9,0,0,0), data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0))
                };
            }

            // This check sits outside the if/else chain, so statistics are added in all three
            // modes whenever the feature is set. The category is wrapped in one LoggingCategory,
            // which adds exactly one item to the top-level list. Its 48 variables live in the
            // category's own LoggingEntries.
            if (Features.Statistics) {
                // Every statistics variable issues 248 with sub-command 60 and arguments 0, 2, 0,
                // though the key shows only "248-60". The response holds 4-byte fields. Each
                // quantity takes 16 bytes in the order min, max, avg, std dev, and each state
                // takes 80 bytes in the order forward, reflected, delivered, frequency, gamma
                // squared. For example, State 0 Avg Reflected Power is at 80 + 16 + 8 = 104.
                // Pulsing frequency is at 160 to 175 and duty cycle at 176 to 191, so the reply
                // must be at least 192 bytes long. Powers use the statistics power parser,
                // frequencies and pulsing values use uint, and gamma uses float.
                LoggingEntries.Add(new LoggingCategory("Statistics") { LoggingEntries = new System.Collections.Generic.List<LoggingEntry>() {
                    new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 0)),
                    new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 4)),
                    new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 8)),
                    new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 12)),
                    new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 16)),
                    new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 20)),
                    new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 24)),
                    new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 28)),
                    new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 32)),
                    new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 36)),
                    new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 40)),
                    new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 44)),
                    new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                    new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                    new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                    new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 60, typeof(uint))),
                    new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 64, typeof(float))),
                    new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 68, typeof(float))),
                    new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 72, typeof(float))),
                    new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 76, typeof(float))),
                    new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 80)),
                    new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 84)),
                    new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 88)),
                    new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 92)),
                    new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 96)),
                    new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 100)),
                    new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 104)),
                    new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 108)),
                    new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 112)),
                    new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 116)),
                    new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 120)),
                    new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_PowerStatistics(data, 124)),
                    new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                    new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                    new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                    new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 140, typeof(uint))),
                    new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 144, typeof(float))),
                    new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 148, typeof(float))),
                    new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 152, typeof(float))),
                    new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 156, typeof(float))),
                    new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 160, typeof(uint))),
                    new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 164, typeof(uint))),
                    new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 168, typeof(uint))),
                    new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 172, typeof(uint))),
                    new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 176, typeof(uint))),
                    new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 180, typeof(uint))),
                    new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 184, typeof(uint))),
                    new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60,0,2,0), data => LoggingParseVarData_Standard(data, 188, typeof(uint))),
                }});
            }
        }
    }
}
