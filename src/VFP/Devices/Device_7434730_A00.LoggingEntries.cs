/*
 * Builds, for one generator model, the catalogue of readings that the logging feature can record,
 * and how each reading is obtained. Each LoggingVariable pairs a display name and a request key
 * with two lambdas: one fetches a reply, either from a snapshot or from a numbered device command
 * with argument bytes, and one cuts a single value out of that reply at a byte offset. The cut
 * value is read either as a given primitive type or through a dedicated power, impedance, phase,
 * temperature or code-list parser. SetupLoggingEntries is the only method here, and the remaining
 * members of this partial class are defined elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using VFP.Devices;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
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

namespace VFP.Devices
{
    partial class Device_7434730_A00 : AEDevice, //Main Page Interfaces
        IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl,//Readout Interfaces
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,//Input Interfaces
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,//Info Interfaces
        IBasicViewDualPulsing, IBasicViewStandard,//Basic View Interfaces
        //Configuration Page Interfaces
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, 
        IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, 
        IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, 
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning,IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, 
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,  IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, 
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,  IModelBasedMultiLevelPulsingDetuneTenths, 
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, 
        IDeviceConfig, ISyncTech,
        //Smith Chart Page Interfaces
        ISmithChart,
        //Logging Pages Interfaces
        ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, 
        //Technical Page Interfaces
        IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, 
        IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, 
        IRFControlThermistor, IRegisterEditorDualPulsing,  IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, 
        IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog,
        //EEPROM Page Interfaces
        IEEPROMDigitalSignature, IEEPROM, 
        //TuningLog, SweepLog, ResetStatistics, Logging
        ITuningLogDualPulsing,ITuningLog, Forms.SweepLog.ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        //EasyButton, AutoRun Interfaces
        IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {

        // Builds the list of readings this generator model offers for logging, and rebuilds it
        // from scratch on every call. Exactly one base list is chosen, and the ALTEVEL mode test
        // comes first. A unit in ALTEVEL mode therefore gets the ALTEVEL list even when it also
        // reports dual pulsing, and the dual-pulsing list is used only outside ALTEVEL mode. After
        // that, the statistics category is appended to whichever base list was chosen, so it is
        // always the last entry when present. The list is decided by mode and features at the
        // moment of the call, so call this again after either of them changes.
        protected override void SetupLoggingEntries()
        {
            // This empties the list object held before the call. Each branch below then assigns a
            // brand-new list, so the cleared object is not reused. Any code that kept a reference
            // to the old object sees zero entries instead of stale ones, while LoggingEntries
            // itself ends up pointing at the fresh list.
            LoggingEntries.Clear();
            // ALTEVEL mode has its own layout. Most of its readings are cut from a single "222"
            // snapshot, and the per-state fields sit at offsets different from the "219" layout
            // used by the other two branches. Do not copy offsets between the branches.
            if(AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Offsets here are byte positions in the "222" snapshot, so each entry's offset
                // plus the width of its type must lie inside the reply. The widths are power 2,
                // impedance 4, UInt32 4, UInt16 2, Byte 1 and Single 4. For example, "State 0
                // Output Current" reads 132 to 135 as a Single, so the reply must be at least 136
                // bytes. Entries are not in offset order: Process Status 46 to 49 sits between
                // State 0 Regulation Mode at 44 and State 0 Output Phase at 50. Check neighbours
                // by offset, not by list position, before adding a field.
                LoggingEntries = new List<LoggingEntry>()
                {
                    //AE Watts Statuses
                    new LoggingVariable("Forward Power",                                                  "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power",                                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power",                                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint",                                                       "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)",                                             "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)",                                         "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)",                                         "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),
                    new LoggingVariable("Regulation Mode",                                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 20, typeof(Byte))),
                    new LoggingVariable("Output Voltage",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 120, typeof(Single))),
                    new LoggingVariable("Output Current",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 124, typeof(Single))),
                    new LoggingVariable("Output Phase",                                                   "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PhaseSnapshot(data, 22)),
                    new LoggingVariable("State 0 Forward Power",                                          "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power",                                        "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power",                                        "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint",                                               "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)",                                     "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)",                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)",                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 40, typeof(UInt32))),
                    new LoggingVariable("State 0 Regulation Mode",                                        "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 44, typeof(Byte))),
                    new LoggingVariable("State 0 Output Voltage",                                         "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 128, typeof(Single))),
                    new LoggingVariable("State 0 Output Current",                                         "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 132, typeof(Single))),
                    new LoggingVariable("State 0 Output Phase",                                           "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PhaseSnapshot(data, 50)),
                    new LoggingVariable("Process Status 1",                                               "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 46, typeof(Byte))),
                    new LoggingVariable("Process Status 2",                                               "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 47, typeof(Byte))),
                    new LoggingVariable("Process Status 3",                                               "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))),
                    new LoggingVariable("Process Status 4",                                               "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 49, typeof(Byte))),
                    new LoggingVariable("Control Loop Status",                                            "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),
                    new LoggingVariable("Control Mode",                                                   "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 55, typeof(Byte))),

                    new LoggingVariable("User Card Input Latch",                                          "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 56, typeof(Byte))),
                    new LoggingVariable("User Card Output Latch",                                         "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 57, typeof(Byte))),
                    new LoggingVariable("User Card DAC 1 State: CH 0",                                    "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 1",                                    "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 2",                                    "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 3",                                    "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),
                    new LoggingVariable("Buck ADC: CH 0",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 82, typeof(Byte))),
                    new LoggingVariable("Buck ADC: CH 1",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 83, typeof(Byte))),
                    new LoggingVariable("Buck ADC: CH 2",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 84, typeof(Byte))),
                    new LoggingVariable("Buck ADC: CH 4",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 85, typeof(Byte))),
                    new LoggingVariable("Buck ADC: CH 5",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 86, typeof(Byte))),
                    new LoggingVariable("Buck ADC: CH 6",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 87, typeof(Byte))),
                    new LoggingVariable("Buck ADC: CH 3",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 88, typeof(Byte))),
                    new LoggingVariable("Buck ADC: CH 7",                                                 "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 89, typeof(Byte))),
                    new LoggingVariable("Corrected Voltage - Reflected Q",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 104, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Reflected I",                                "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 108, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Forward Q",                                  "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 112, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Forward I",                                  "222",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 116, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Reflected Q",                                  "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[1] { 2 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Reflected I",                                  "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[1] { 2 }), (data) => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Forward Q",                                    "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[1] { 2 }), (data) => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Forward I",                                    "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[1] { 2 }), (data) => LoggingParseVarData_Standard(data, 12, typeof(Int32))),
                    new LoggingVariable("Phase 1 Line Voltage",                                           "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[4] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Phase 2 Line Voltage",                                           "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[4] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                    new LoggingVariable("Phase 3 Line Voltage",                                           "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[4] { 9, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),
                    new LoggingVariable("DC Voltage",                                                     "207-66", () => LoggingGetVarData_CmdStandard(207, new byte[4] { 66, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("DC Current",                                                     "207-67", () => LoggingGetVarData_CmdStandard(207, new byte[4] { 67, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("DC Voltage",                                                     "207-68", () => LoggingGetVarData_CmdStandard(207, new byte[4] { 68, 0, 0, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Drive DAC",                                                      "174-3", () => LoggingGetVarData_CmdStandard(174, new byte[2] { 3, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("DC Rail DAC",                                                    "174-4", () => LoggingGetVarData_CmdStandard(174, new byte[2] { 4, 0 }), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                   
                    new LoggingVariable("Warnings",                                                       "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[1] { 2 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults",                                                         "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[1] { 1 }), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)",                                      "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1] { 0 }),   
                        (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)",                            "228-3", () => LoggingGetVarData_CmdStandard(228, new byte[1] { 1 }), 
                        (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)",                           "228-4", () => LoggingGetVarData_CmdStandard(228, new byte[1] { 2 }), 
                        (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else if (Features.DualPulsing)
            {
                // Dual-pulsing layout. Power, frequency, regulation mode, voltage, current, phase
                // and status come from the "219" snapshot. The State 1 fields come first, with
                // power at 2 to 9, frequency at 20 and mode at 24. The State 0 fields follow, with
                // power at 26 to 33, frequency at 44 and mode at 48. Impedance is not in this
                // snapshot. It is fetched per state with command 225: argument 1 returns State 1
                // and argument 2 returns State 0. Each reply holds R at 0 and X at 4, so both of a
                // state's entries share one request key. This branch keeps only status, control
                // mode, warnings, faults and coldplate temperature beyond the per-state readings.
                // Latches, converter channels and DC rail values are logged only in the ALTEVEL
                // list.
                LoggingEntries = new List<LoggingEntry>()
                {
                    //Dual Pulsing Power Statistics
                    new LoggingVariable("State 1 Forward Power",                                          "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power",                                        "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power",                                        "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)",                                     "225-1", () => LoggingGetVarData_CmdStandard(225, new byte[1]{1}),    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 0)),
                    new LoggingVariable("State 1 Reactive Impedance (X)",                                 "225-1", () => LoggingGetVarData_CmdStandard(225, new byte[1]{1}),    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 4)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)",                                 "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable("State 1 Regulation Mode",                                        "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))),
                    new LoggingVariable("State 1 Output Voltage",                                         "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 64, typeof(Single))),
                    new LoggingVariable("State 1 Output Current",                                         "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 68, typeof(Single))),
                    new LoggingVariable("State 1 Output Phase",                                           "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PhaseSnapshot(data, 80)),
                    new LoggingVariable("State 0 Forward Power",                                          "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power",                                        "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power",                                        "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)",                                     "225-2", () => LoggingGetVarData_CmdStandard(225, new byte[1]{2}),    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 0)),
                    new LoggingVariable("State 0 Reactive Impedance (X)",                                 "225-2", () => LoggingGetVarData_CmdStandard(225, new byte[1]{2}),    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 4)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)",                                 "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 44, typeof(UInt32))),
                    new LoggingVariable("State 0 Regulation Mode",                                        "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))),
                    new LoggingVariable("State 0 Output Voltage",                                         "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 72, typeof(Single))),
                    new LoggingVariable("State 0 Output Current",                                         "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 76, typeof(Single))),
                    new LoggingVariable("State 0 Output Phase",                                           "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PhaseSnapshot(data, 82)),
                    new LoggingVariable("Process Status 1",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))),
                    new LoggingVariable("Process Status 2",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))),
                    new LoggingVariable("Process Status 3",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))),
                    new LoggingVariable("Process Status 4",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))),
                    new LoggingVariable("Control Mode",                                                   "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))),
                    new LoggingVariable("Warnings",                                                       "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[1] { 2 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults",                                                         "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[1] { 1 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)",                                      "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1] { 0 }), 
                        (data) => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // This list is used for units that are outside VFPMode.AE and do not report dual
                // pulsing. It reads the "219" snapshot at the same offsets that the dual-pulsing
                // list labels State 1: power at 2 to 9, frequency at 20, mode at 24, voltage at
                // 64, current at 68 and phase at 80. It has no State 0 entries. Impedance uses
                // command 225 with an empty argument array, whereas the dual-pulsing list passes 1
                // or 2. Both R at 0 and X at 4 carry the key "225", so they share one reply.
                LoggingEntries = new List<LoggingEntry>()
                {
                    //RF Power Statistics
                    new LoggingVariable("Forward Power",                                                  "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power",                                                "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power",                                                "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint",                                                       "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)",                                             "225",   () => LoggingGetVarData_CmdStandard(225, new byte[0]),    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 0)),
                    new LoggingVariable("Reactive Impedance (X)",                                         "225",   () => LoggingGetVarData_CmdStandard(225, new byte[0]),    (data) => LoggingParseVarData_ImpedanceSnapshot(data, 4)),
                    new LoggingVariable("Actual Frequency (KHz)",                                         "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable("Regulation Mode",                                                "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))),
                    new LoggingVariable("Output Voltage",                                                 "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 64, typeof(Single))),
                    new LoggingVariable("Output Current",                                                 "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 68, typeof(Single))),
                    new LoggingVariable("Output Phase",                                                   "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_PhaseSnapshot(data, 80)),
                    new LoggingVariable("Process Status 1",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))),
                    new LoggingVariable("Process Status 2",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))),
                    new LoggingVariable("Process Status 3",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))),
                    new LoggingVariable("Process Status 4",                                               "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))),
                    new LoggingVariable("Control Mode",                                                   "219",   () => LoggingGetVarData_Snapshot(),                      (data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))),
                    new LoggingVariable("Warnings",                                                       "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[1] { 2 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults",                                                         "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[1] { 1 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)",                                      "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1] { 0 }), 
                        (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            //Common Statistics for RF Generators
            if (Features.Statistics)
            {
                // The statistics are added as a nested category, not as top-level variables. The
                // feature flag is checked separately from the mode, so ALTEVEL-mode units get this
                // category too. Every entry sends the same command, 248, with the same four
                // argument bytes, so one reply serves all 48 values. Each value is 4 bytes wide
                // and comes as a Min, Max, Avg, Std Dev group. Each state holds five such groups:
                // forward, reflected and delivered power, frequency, and gamma squared. That makes
                // 20 values, or 80 bytes, per state. State 1 uses bytes 0 to 79 and State 0 uses
                // bytes 80 to 159. Pulsing frequency then uses 160 to 175 and duty cycle 176 to
                // 191, so the reply must be at least 192 bytes long. Power values go through the
                // statistics power parser. Frequency and duty cycle are read as UInt32 and gamma
                // squared as Single. Inserting a quantity means shifting every later offset by 16
                // bytes per added group.
                LoggingEntries.Add(new LoggingCategory("Statistics") {
                        LoggingEntries = new List<LoggingEntry>
                        {
                            //Dual Pulsing Power Statistics
                            new LoggingVariable("State 1 Min Sample Forward Power",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 0)),
                            new LoggingVariable("State 1 Max Sample Forward Power",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 4)),
                            new LoggingVariable("State 1 Avg Sample Forward Power",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 8)),
                            new LoggingVariable("State 1 Std Dev Sample Forward Power",                           "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 12)),
                            new LoggingVariable("State 1 Min Sample Reflected Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 16)),
                            new LoggingVariable("State 1 Max Sample Reflected Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 20)),
                            new LoggingVariable("State 1 Avg Sample Reflected Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 24)),
                            new LoggingVariable("State 1 Std Dev Sample Reflected Power",                         "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 28)),
                            new LoggingVariable("State 1 Min Sample Delivered Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 32)),
                            new LoggingVariable("State 1 Max Sample Delivered Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 36)),
                            new LoggingVariable("State 1 Avg Sample Delivered Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 40)),
                            new LoggingVariable("State 1 Std Dev Sample Delivered Power",                         "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 44)),
                            new LoggingVariable("State 1 Min Sample Frequency",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 48, typeof(UInt32))),
                            new LoggingVariable("State 1 Max Sample Frequency",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 52, typeof(UInt32))),
                            new LoggingVariable("State 1 Avg Sample Frequency",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 56, typeof(UInt32))),
                            new LoggingVariable("State 1 Std Dev Sample Frequency",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 60, typeof(UInt32))),
                            new LoggingVariable("State 1 Min Sample Gamma Squared",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 64, typeof(Single))),
                            new LoggingVariable("State 1 Max Sample Gamma Squared",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 68, typeof(Single))),
                            new LoggingVariable("State 1 Avg Sample Gamma Squared",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 72, typeof(Single))),
                            new LoggingVariable("State 1 Std Dev Sample Gamma Squared",                           "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 76, typeof(Single))),
                            new LoggingVariable("State 0 Min Sample Forward Power",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 80)),
                            new LoggingVariable("State 0 Max Sample Forward Power",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 84)),
                            new LoggingVariable("State 0 Avg Sample Forward Power",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 88)),
                            new LoggingVariable("State 0 Std Dev Sample Forward Power",                           "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 92)),
                            new LoggingVariable("State 0 Min Sample Reflected Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 96)),
                            new LoggingVariable("State 0 Max Sample Reflected Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 100)),
                            new LoggingVariable("State 0 Avg Sample Reflected Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 104)),
                            new LoggingVariable("State 0 Std Dev Sample Reflected Power",                         "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 108)),
                            new LoggingVariable("State 0 Min Sample Delivered Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 112)),
                            new LoggingVariable("State 0 Max Sample Delivered Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 116)),
                            new LoggingVariable("State 0 Avg Sample Delivered Power",                             "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 120)),
                            new LoggingVariable("State 0 Std Dev Sample Delivered Power",                         "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_PowerStatistics(data, 124)),
                            new LoggingVariable("State 0 Min Sample Frequency",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 128, typeof(UInt32))),
                            new LoggingVariable("State 0 Max Sample Frequency",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 132, typeof(UInt32))),
                            new LoggingVariable("State 0 Avg Sample Frequency",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 136, typeof(UInt32))),
                            new LoggingVariable("State 0 Std Dev Sample Frequency",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 140, typeof(UInt32))),
                            new LoggingVariable("State 0 Min Sample Gamma Squared",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 144, typeof(Single))),
                            new LoggingVariable("State 0 Max Sample Gamma Squared",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 148, typeof(Single))),
                            new LoggingVariable("State 0 Avg Sample Gamma Squared",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 152, typeof(Single))),
                            new LoggingVariable("State 0 Std Dev Sample Gamma Squared",                           "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 156, typeof(Single))),
                            new LoggingVariable("Pulsing Frequency Min Sample",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 160, typeof(UInt32))),
                            new LoggingVariable("Pulsing Frequency Max Sample",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 164, typeof(UInt32))),
                            new LoggingVariable("Pulsing Frequency Avg Sample",                                   "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 168, typeof(UInt32))),
                            new LoggingVariable("Pulsing Frequency Std Dev Sample",                               "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 172, typeof(UInt32))),
                            new LoggingVariable("Pulsing Duty Cycle Min Sample",                                  "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 176, typeof(UInt32))),
                            new LoggingVariable("Pulsing Duty Cycle Max Sample",                                  "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 180, typeof(UInt32))),
                            new LoggingVariable("Pulsing Duty Cycle Avg Sample",                                  "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 184, typeof(UInt32))),
                            new LoggingVariable("Pulsing Duty Cycle Std Dev Sample",                              "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0x00, 0x02, 0x00 }), (data) => LoggingParseVarData_Standard(data, 188, typeof(UInt32)))
                        }});
            }
        }
    }
}
