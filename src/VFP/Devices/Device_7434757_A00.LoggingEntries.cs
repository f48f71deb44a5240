/*
 * Builds the tree of values the logging feature can record for this generator. It chooses one of
 * three variable lists from the application mode and the dual pulsing feature, then appends a
 * statistics category when that feature is present. Each entry pairs a display name and a command
 * code string with a getter delegate that fetches a raw response and a parser delegate that reads
 * one value at a fixed byte offset. The getter is either the snapshot method or a lambda around
 * the command helper. Only delegates are stored, so no device command runs while the list is
 * built. Many entries share one getter and differ only in offset, so every offset must match the
 * device response layout byte for byte.
 */
#region << Using >>

using System;
using System.Collections.Generic;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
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
using VFP.Forms.TuningLog;
using VFP.Lib;

#endregion

namespace VFP.Devices
{
    internal partial class Device_7434757_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl,
        IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
        IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig,
        IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech,
        ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog,
        IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region Logging

        /// <summary>
        /// Logging entries
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Empties the list currently held before a branch below stores a new one.
            // LoggingEntries must be non-null on entry or this call throws. The list object is
            // emptied in place, so any other code still holding that same object sees it empty.
            LoggingEntries.Clear();

            // The AE mode test comes first, so in AE mode the dual pulsing feature flag is never
            // consulted. Exactly one of the three lists is assigned. The statistics check further
            // down runs whichever branch was taken.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The AE list reads the "222" snapshot at these offsets. Power fields step by 2
                // and impedance fields by 4, and bytes 21 to 23, 50, 51, 54, 102 and 103 are
                // skipped. Buck ADC labels are not in offset order: offset 85 holds CH 4 and
                // offset 88 holds CH 3, so keep each label with its offset when editing. After
                // offset 116, each entry sends its own command and parses from offset 0 of that
                // response. For example, 182-2 carries four ints at 0, 4, 8 and 12.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 16, typeof (uint))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof (byte))),
                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, data =>  LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, data =>  LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 40, typeof (uint))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof (byte))),
                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof (byte))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 47, typeof (byte))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof (byte))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 49, typeof (byte))),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof (ushort))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 55, typeof (byte))),
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof (byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 57, typeof (byte))),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof (ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof (ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof (ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof (ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof (ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof (ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof (ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof (ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof (ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof (ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof (ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof (ushort))),
                    new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof (byte))),
                    new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 83, typeof (byte))),
                    new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof (byte))),
                    new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 85, typeof (byte))),
                    new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof (byte))),
                    new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 87, typeof (byte))),
                    new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof (byte))),
                    new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 89, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 91, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 93, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 95, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 97, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 8", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 9", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 99, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 10", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100, typeof (byte))),
                    new LoggingVariable("RF Control ADC: CH 11", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 101, typeof (byte))),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof (int))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof (int))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 112, typeof (int))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof (int))),
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 0, typeof (int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 4, typeof (int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 8, typeof (int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 12, typeof (int))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 2, typeof (ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 4, typeof (ushort))),
                    new LoggingVariable("DC Voltage", "207-66", () => LoggingGetVarData_CmdStandard(207, 66, 0, 0, 0), data => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new LoggingVariable("DC Current", "207-67", () => LoggingGetVarData_CmdStandard(207, 67, 0, 0, 0), data => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new LoggingVariable("DC Voltage", "207-68", () => LoggingGetVarData_CmdStandard(207, 68, 0, 0, 0), data => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new LoggingVariable("Drive DAC", "174-3", () => LoggingGetVarData_CmdStandard(174, 3, 0), data => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new LoggingVariable("DC Rail DAC", "174-4", () => LoggingGetVarData_CmdStandard(174, 4, 0), data => LoggingParseVarData_Standard(data, 0, typeof (ushort))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, 1), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, 2), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 1", "228-7", () => LoggingGetVarData_CmdStandard(228, 7), data => LoggingParseVarData_Temperatures(data,0)),
                    new LoggingVariable("Boost IPEM Temparature 2", "228-8", () => LoggingGetVarData_CmdStandard(228, 8), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 3", "228-9", () => LoggingGetVarData_CmdStandard(228, 9), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 4", "228-10", () => LoggingGetVarData_CmdStandard(228, 10), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 5", "228-11", () => LoggingGetVarData_CmdStandard(228, 11), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Boost IPEM Temparature 6", "228-12", () => LoggingGetVarData_CmdStandard(228, 12), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Half Bridge IPEM 1", "228-13", () => LoggingGetVarData_CmdStandard(228, 13), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Half Bridge IPEM 2", "228-14", () => LoggingGetVarData_CmdStandard(228, 14), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Half Bridge IPEM 3", "228-15", () => LoggingGetVarData_CmdStandard(228, 15), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 1", "228-16", () => LoggingGetVarData_CmdStandard(228, 16), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 2", "228-17", () => LoggingGetVarData_CmdStandard(228, 17), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 3", "228-18", () => LoggingGetVarData_CmdStandard(228, 18), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 4", "228-19", () => LoggingGetVarData_CmdStandard(228, 19), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 5", "228-20", () => LoggingGetVarData_CmdStandard(228, 20), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Buck IPEM Temparature 6", "228-21", () => LoggingGetVarData_CmdStandard(228, 21), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 1", "228-22", () => LoggingGetVarData_CmdStandard(228, 22), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 2", "228-23", () => LoggingGetVarData_CmdStandard(228, 23), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 3", "228-24", () => LoggingGetVarData_CmdStandard(228, 24), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 4", "228-25", () => LoggingGetVarData_CmdStandard(228, 25), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 5", "228-26", () => LoggingGetVarData_CmdStandard(228, 26), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("RF Control IPEM Temparature 6", "228-27", () => LoggingGetVarData_CmdStandard(228, 27), data => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else if (Features.DualPulsing)
            {
                // In dual pulsing mode the "219" snapshot holds State 1 fields from offset 2 and
                // the same field order for State 0 24 bytes later. For example, State 1 Setpoint
                // is at 8 and State 0 Setpoint at 32, and regulation mode moves from 24 to 48.
                // Offsets 0 and 1 are never read. Process status and control mode sit at 50 to 54,
                // after both state blocks. The warning, fault and coldplate entries each use their
                // own command and start parsing at offset 0.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof (uint))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof (byte))),
                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof (uint))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof (byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof (byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof (byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof (byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof (byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof (byte))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // The standard list reads the same "219" layout as the dual pulsing list. It uses
                // the State 1 offsets 2 to 24 for the unprefixed names and skips the State 0 block
                // at 26 to 49. Process status still comes from 50 to 53 and control mode from 54.
                // Changing the snapshot layout therefore means updating both non-AE lists
                // together.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, data =>  LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, data =>  LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof (uint))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof (byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof (byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof (byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof (byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof (byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof (byte))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0))
                };
            }

            // The statistics category is added after the branch, so it is always the last
            // top-level entry, in AE, dual pulsing and standard lists alike.
            if (Features.Statistics)
            {
                // Adds a nested Statistics category whose entries all fetch the 248-60 response,
                // each four bytes apart, in two 80-byte blocks. State 1 occupies offsets 0 to 79:
                // forward, reflected and delivered power statistics at 0 to 44, then frequency
                // uint at 48 to 60 and gamma squared float at 64 to 76. State 0 repeats the same
                // order 80 bytes later. For example, State 0 Avg Reflected Power is 24 + 80 = 104.
                // Pulsing frequency follows at 160 to 172 and duty cycle at 176 to 188, so the
                // response must reach byte 191 for all 48 values.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 12)),
                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 28)),
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 48, typeof (uint))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 52, typeof (uint))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 56, typeof (uint))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 60, typeof (uint))),
                        new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 64, typeof (float))),
                        new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 68, typeof (float))),
                        new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 72, typeof (float))),
                        new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 76, typeof (float))),
                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 92)),
                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 108)),
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 112)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 116)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 120)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_PowerStatistics(data, 124)),
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 128, typeof (uint))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 132, typeof (uint))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 136, typeof (uint))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 140, typeof (uint))),
                        new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 144, typeof (float))),
                        new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 148, typeof (float))),
                        new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 152, typeof (float))),
                        new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 156, typeof (float))),
                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 160, typeof (uint))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 164, typeof (uint))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 168, typeof (uint))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 172, typeof (uint))),
                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 176, typeof (uint))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 180, typeof (uint))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 184, typeof (uint))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0, 2, 0), data => LoggingParseVarData_Standard(data, 188, typeof (uint))),
                    }
                });
            }
        }
        #endregion
    }
}
