/*
 * Builds the device's table of loggable values, picking one of three variable sets from the VFP
 * mode and the dual pulsing feature, then optionally appending a nested Statistics category. Each
 * LoggingVariable pairs a display name and a key string with a fetch delegate that produces a
 * reply and a parse delegate that reads one value from that reply at a fixed byte offset. Snapshot
 * entries in all three sets use the same LoggingGetVarData_Snapshot fetch, tagged "222" in
 * VFPMode.AE and "219" otherwise, so many variables are offsets into one reply layout. Command
 * entries build their own command number and payload inside a lambda. The method only writes
 * LoggingEntries and does not read it back, so callers see the result only after it returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Lib;


namespace VFP.Devices
{
    partial class Device_7434666_B00 : AEDevice, IPowerOnOff,
    IFrequencyReadoutSingleDualPulsing,
    IPowerReadoutSingleDualPulsing,
    IRegulationModeMultiLevelPulsing,
    IRegulationMode,
    IControlMode,
    ISetpoint,
    ISetpointDualLevelPulsing,
    IExternalReadbackBias,

    IUnitInfo,
    IGeneratorReadings,
    IFenneRo,
    IProcessStatus,
    IFaultsWarnings,
    IBasicViewDualPulsing,
    IBasicViewStandard,

    ISerialPort,
    INetwork,
    IWatchdog,
    IPowerLimits,
    ISetPointRampingMultiLevelPulsing,
    IRampingMemoryMode,

    IRealTimeClock,
    IRecipe,
    IEditRecipeDualPulsing,
    IEditRecipe,
    IPINReadOnly,
    IArcConfiguration,
    IArcStatus,
    ICexControl,

    IPulsingMode,
    IPulsingParameters,
    ISyncDelayDualPulsing,
    ISlaveDualPulsing,
    IPulsingOutput,
    IPulseMeasurementDelays,
    IPulsingCapabilities,
    IMeasuredPulsingParameters,
    IPowerEdgeRampingDualPulsing,
    IFrequencyEdgeRampingDualPulsing,

    IFastIgnition,
    IFastIgnitionTuning,

    IFrequencyBasicMultiLevelPulsing,
    IFrequencyBasic,
    ITuningParametersDualLevelPulsing,
    IGammaThresholdMultiLevelPulsing,
    IIgnitionMode,
    IFrequencyStepMultiLevelPulsing,
    IFrequencyStep,
    IFrequencyStepGain,
    IFrequencyTuningModeVarToFixedSolo,
    IDualPulsingParamConsolidated,

    ISmithChart,

    ILogging,
    IMonitor,
    IStatisticsDisplay,
    IStatisticsPulsingSampleTimeWindow,
    IFastDAQ,
    IPINEdit,

    ILoopOperation,
    IDACSlider,

    IMotherboardOnboardADC,
    IMainBoostADC,
    IBuckADC,
    IRFControlADC,

    IMeasurementData,
    IMeasurementCorrectionFactors,

    IUserCardBase,
    IInputLatchData,
    IOutputLatchData,
    IUserCardSetpointInput,
    IUserCardDCBiasInput,
    IForwardPowerDAC,
    IReflectedPowerDAC,
    IDeliveredPowerDAC,

    IColdplateWaterThermistor,
    IBoostThermistor,
    IBuckThermistor,
    IRFControlThermistor,

    IRegisterEditor,
    IDCSectionFPGA,

    IMaskedFaultsNV,

    IPerformanceMonitorStatistics,

    IFanOperation4,
    IFanSpeed4SingleCommand,
    IFanAirFlow,

    ILEDPanel,

    IACLine3Phase,
    IDCVoltageCurrent,
    IBuckLEM,

    IPhaseOffsetCalibration,
    IOutputAmplitudeScaleFactor,
    IOutputPhaseCalibrationValue,
    IDCFaultLog,

    IEEPROMDigitalSignature,
    IEEPROM,

    ITuningLogDualPulsing,
    ITuningLog,

    ISweepLog,
    IResetStatistics,

    IDataLogging,
    IInternalLogging,
    ILoggingEvent,
    ICommunicationLogging,

    IAutoRunDualPulsing,
    IAutoRun,
    IEasyButton
    {
        //===========================================
        //Logging Entries

        /// <summary>
        /// Sets the value of LoggingEntries with the default logging variables.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Each of the three branches below assigns a brand-new list, so this Clear does not
            // feed the result. What it does is empty the previous list object. Any other code
            // still holding a reference to that old list sees it empty rather than stale.
            LoggingEntries.Clear();

            // ALTEVEL mode is tested before dual pulsing, so in ALTEVEL mode the ALTEVEL list is
            // used whatever Features.DualPulsing says. Swapping these tests would change which
            // list an ALTEVEL-mode unit with dual pulsing gets.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // In VFPMode.AE the snapshot uses the "222" layout, which differs from the "219"
                // layout used by the other lists. Powers and setpoint are 2-byte fields at 0 to 6,
                // R and X are 4-byte fields at 8 and 12, frequency is a UInt32 at 16 and the
                // regulation mode byte is at 20. The State 0 block repeats this layout at 24 to
                // 44. Later, bytes 50, 51 and 54 are not read, Buck ADC CH 3 comes from byte 88
                // after CH 6, and the last snapshot field ends at byte 120. Command 228 with new
                // byte[1] sends a single zero byte, matching the "228-0" key.
                LoggingEntries = new List<LoggingEntry>()
                {
                //Snapshot
                new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 0); }),
                new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),

                new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),

                new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 8); }),
                new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),

                new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 16, typeof(UInt32)); }),

                new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(byte)); }),

                new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 24); }),
                new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 26); }),
                new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 28); }),

                new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 30); }),

                new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 32); }),
                new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 36); }),

                new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 40, typeof(UInt32)); }),

                new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 44, typeof(byte)); }),

                new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 46, typeof(byte)); }),
                new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 47, typeof(byte)); }),
                new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(byte)); }),
                new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 49, typeof(byte)); }),

                new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(UInt16)); }),

                new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 55, typeof(byte)); }),

                new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 56, typeof(byte)); }),
                new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 57, typeof(byte)); }),

                new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 58, typeof(UInt16)); }),
                new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 60, typeof(UInt16)); }),
                new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 62, typeof(UInt16)); }),
                new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 64, typeof(UInt16)); }),

                new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 66, typeof(UInt16)); }),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 68, typeof(UInt16)); }),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 70, typeof(UInt16)); }),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 72, typeof(UInt16)); }),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 74, typeof(UInt16)); }),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 76, typeof(UInt16)); }),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 78, typeof(UInt16)); }),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 80, typeof(UInt16)); }),

                new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 82, typeof(byte)); }),
                new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 83, typeof(byte)); }),
                new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 84, typeof(byte)); }),
                new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 85, typeof(byte)); }),
                new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 86, typeof(byte)); }),
                new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 87, typeof(byte)); }),
                new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 88, typeof(byte)); }),
                new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 89, typeof(byte)); }),
    
                new LoggingVariable("RF Control ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 90, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 91, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 92, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 93, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 94, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 95, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 96, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 97, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 8", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 98, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 9", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 99, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 10", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 100, typeof(byte)); }),
                new LoggingVariable("RF Control ADC: CH 11", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 101, typeof(byte)); }),

                new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 104, typeof(Int32)); }),
                new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 108, typeof(Int32)); }),
                new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 112, typeof(Int32)); }),
                new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 116, typeof(Int32)); }),


                //"Status and Faults"
                new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => { return LoggingGetVarData_CmdStandard(182, new byte[] { (byte)2 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(Int32)); }),
                new LoggingVariable("Corrected Power - Reflected I", "182-2", () => { return LoggingGetVarData_CmdStandard(182, new byte[] { (byte)2 }); }, (data) => { return LoggingParseVarData_Standard(data, 4, typeof(Int32)); }),
                new LoggingVariable("Corrected Power - Forward Q", "182-2", () => { return LoggingGetVarData_CmdStandard(182, new byte[] { (byte)2 }); }, (data) => { return LoggingParseVarData_Standard(data, 8, typeof(Int32)); }),
                new LoggingVariable("Corrected Power - Forward I", "182-2", () => { return LoggingGetVarData_CmdStandard(182, new byte[] { (byte)2 }); }, (data) => { return LoggingParseVarData_Standard(data, 12, typeof(Int32)); }),

                new LoggingVariable("Phase 1 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { (byte)9, 0, 0, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt16)); }),
                new LoggingVariable("Phase 2 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { (byte)9, 0, 0, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 2, typeof(UInt16)); }),
                new LoggingVariable("Phase 3 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { (byte)9, 0, 0, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 4, typeof(UInt16)); }),

                new LoggingVariable("DC Voltage", "207-66", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { (byte)66, 0, 0, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt16)); }),
                new LoggingVariable("DC Current", "207-67", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { (byte)67, 0, 0, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt16)); }),
                new LoggingVariable("DC Voltage", "207-68", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { (byte)68, 0, 0, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt16)); }),

                new LoggingVariable("Drive DAC", "174-3", () => { return LoggingGetVarData_CmdStandard(174, new byte[] { (byte)3, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt16)); }),
                new LoggingVariable("DC Rail DAC", "174-4", () => { return LoggingGetVarData_CmdStandard(174, new byte[] { (byte)4, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt16)); }),

                new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { (byte)2 }); }, (data) => { return LoggingParseVarData_CodeList(data); }),
                new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { (byte)1 }); }, (data) => { return LoggingParseVarData_CodeList(data); }),

                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, new byte[1]); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                new LoggingVariable("DC Coldplate Thermistor Temperature(°C)", "228-1", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { (byte)1 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                new LoggingVariable("RF Coldplate Thermistor Temperature(°C)", "228-2", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { (byte)2 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                new LoggingVariable("Water In Thermistor Temperature(°C)", "228-3", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { (byte)3 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-4", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { (byte)4 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); })
                };
            }
            else if (Features.DualPulsing)
            {
                // With dual pulsing, the snapshot carries two state blocks, and the first two
                // bytes are read by no entry. State 1 powers sit at 2, 4 and 6, the setpoint at 8,
                // impedance R and X at 12 and 16, the frequency (UInt32) at 20 and the regulation
                // mode at 24. Bytes 10 and 11 between the setpoint and R are skipped. The State 0
                // block uses the same layout shifted by 24, so 2 becomes 26, 12 becomes 36, 20
                // becomes 44 and 24 becomes 48. Process Status 1 to 4 then take single bytes at 50
                // to 53, and Control Mode is the byte at 54. Unlike the ALTEVEL list, this list
                // has no control loop status, user card, ADC, corrected voltage or extra
                // temperature entries. The trailing comma after the last element is allowed in a
                // C# collection initializer.
                LoggingEntries = new List<LoggingEntry>()
                {
                //Snapshot
                new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
                new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),

                new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 8); }),

                new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
                new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 16); }),

                new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(UInt32)); }),

                new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),

                new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 26); }),
                new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 28); }),
                new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 30); }),

                new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 32); }),

                new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 36); }),
                new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 40); }),

                new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 44, typeof(UInt32)); }),

                new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(byte)); }),

                new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 50, typeof(byte)); }),
                new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 51, typeof(byte)); }),
                new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(byte)); }),
                new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 53, typeof(byte)); }),

                new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 54, typeof(byte)); }),

                //"Status and Faults"

                new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { (byte)2 }); }, (data) => { return LoggingParseVarData_CodeList(data); }),
                new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { (byte)1 }); }, (data) => { return LoggingParseVarData_CodeList(data); }),

                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, new byte[1]); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                };
            }
            else
            {
                // This list reads the same "219" snapshot offsets as the dual pulsing list, but
                // only its first block, at offsets 2 to 24, labelled without a "State" prefix. It
                // skips bytes 26 to 49, where the dual pulsing list reads the State 0 block.
                // Process Status and Control Mode stay at 50 to 54, so both lists assume one reply
                // layout and differ only in how many fields they read. The three status entries at
                // the end are the same as in the dual pulsing list.
                LoggingEntries = new List<LoggingEntry>()
                {
                //Snapshot
                new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
                new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),

                new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 8); }),

                new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
                new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 16); }),

                new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(UInt32)); }),

                new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),

                new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 50, typeof(byte)); }),
                new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 51, typeof(byte)); }),
                new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(byte)); }),
                new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 53, typeof(byte)); }),

                new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 54, typeof(byte)); }),

                //"Status and Faults"

                new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { (byte)2 }); }, (data) => { return LoggingParseVarData_CodeList(data); }),
                new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { (byte)1 }); }, (data) => { return LoggingParseVarData_CodeList(data); }),

                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, new byte[1]); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                };
            }

            // This check runs after the mode branches, so the Statistics category is appended to
            // whichever list was just built, including the ALTEVEL list. It is added last, so it
            // always follows the mode-specific variables. All entries below send command 248 with
            // payload {60, 0} and read fixed offsets from one reply, 4 bytes per field, 160 bytes
            // in all. Each state takes a 64-byte block: Forward Power min, max, avg and std dev at
            // 0, 4, 8 and 12, Reflected at 16 to 28, Delivered at 32 to 44, and Frequency at 48 to
            // 60. State 0 repeats that block at 64, so State 0 Forward min is at 0 + 64 = 64 and
            // State 0 Frequency std dev is at 60 + 64 = 124. The pulsing frequency fields take 128
            // to 140 and the duty cycle fields 144 to 156, so the last field ends at byte 160.
            // Power fields go through LoggingParseVarData_PowerStatistics, while frequency and
            // duty cycle are read as raw UInt32 values. The "State 1" and "State 0" labels are
            // used in every mode, not only when dual pulsing is on.
            if (Features.Statistics)
            {
                // Inside the object initializer, the name LoggingEntries sets the new
                // LoggingCategory's own member, not the device's list. That is why these 40
                // variables end up one level down, under the category, instead of at the top
                // level. The category is added with Add, not by building a new list, so it goes
                // onto the list the chosen branch has just built. Each variable builds its own new
                // {60, 0} payload array in its fetch lambda.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>()
                    {
                    new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 0); }),
                    new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 4); }),
                    new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 8); }),
                    new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 12); }),

                    new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 16); }),
                    new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 20); }),
                    new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 24); }),
                    new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 28); }),

                    new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 32); }),
                    new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 36); }),
                    new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 40); }),
                    new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 44); }),

                    new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(UInt32)); }),
                    new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(UInt32)); }),
                    new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 56, typeof(UInt32)); }),
                    new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 60, typeof(UInt32)); }),

                    new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 64); }),
                    new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 68); }),
                    new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 72); }),
                    new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 76); }),

                    new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 80); }),
                    new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 84); }),
                    new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 88); }),
                    new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 92); }),

                    new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 96); }),
                    new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 100); }),
                    new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 104); }),
                    new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 108); }),

                    new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 112, typeof(UInt32)); }),
                    new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 116, typeof(UInt32)); }),
                    new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 120, typeof(UInt32)); }),
                    new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 124, typeof(UInt32)); }),

                    new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 128, typeof(UInt32)); }),
                    new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 132, typeof(UInt32)); }),
                    new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 136, typeof(UInt32)); }),
                    new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 140, typeof(UInt32)); }),

                    new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 144, typeof(UInt32)); }),
                    new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 148, typeof(UInt32)); }),
                    new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 152, typeof(UInt32)); }),
                    new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[]{(byte)60, 0}); }, (data) => { return LoggingParseVarData_Standard(data, 156, typeof(UInt32)); }),
                    }
                });
            }
        }
    }
}
