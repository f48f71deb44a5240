/*
 * Holds the logging part of one device model's partial class. The class header lists the
 * capability interfaces this device exposes to the panels, and the override of SetupLoggingEntries
 * fills the inherited LoggingEntries member with what can be logged. Every entry takes the same
 * path. A getter returns a raw response: either the snapshot getter, or
 * LoggingGetVarData_CmdStandard called with a command number, a subcommand and any extra bytes. A
 * parser lambda then turns one slice of that response into a value. The source label string
 * mirrors those getter arguments, so "207-9" goes with LoggingGetVarData_CmdStandard(207, 9, …).
 * LoggingEntries is the only state the method writes.
 */
using System.Collections.Generic;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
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
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434688_A00 : AEDevice,
        IPowerOnOff,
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
        IFaultsWarnings
        // Panel: Basic View
        , IBasicViewDualPulsing,
        IBasicViewStandard
            // Serial port configuration panel
        , ISerialPort
            // Network configuration panel
        , INetwork
            // Watchdog Configuration Panel
        , IWatchdog
            // Limits configuration panel
        , IPowerLimitsCorrectionCoeff,
            IPowerLimits,
            ISetPointRampingMultiLevelPulsing,
            IRampingMemoryMode
            // Real time clock panel
        , IRealTimeClock
            // Recipe Configuration panel
        , IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe
            // PIN Configuration
        , IPINReadOnly
            // Arc Configuration Panel
        , IArcConfiguration,
            IArcStatus
            // CEX Control Panel
        , ICexControl
            // User Card Configuration Panel
        , IUserReadbackFilterConfig,
        IUserCardLowScale
            // Rf Configuration Panel
        , IPulsingMode,
            IPulsingParameters,
            ISyncDelayDualPulsing,
            ISlaveDualPulsing,
            IPulsingOutput,
            IPulseMeasurementDelays,
            IPulsingCapabilities,
            IMeasuredPulsingParameters,
            IPulseWarningErrorThreshold,
            IPulseWarningFaultStatus,
            IPowerEdgeRampingDualPulsing,
            IFrequencyEdgeRampingDualPulsing,
            IFastIgnition,
            IFastIgnitionTuning,
            IFrequencyBasicAndMemoryModeMultiLevelPulsing,
            IFrequencyBasicMultiLevelPulsing,
            IFrequencyBasic,
            ITuningParametersDualLevelPulsing,
            IGammaThresholdMultiLevelPulsing,
            IIgnitionMode,
            IFrequencyStepMultiLevelPulsing,
            IFrequencyStep,
            IFrequencyStepGain,
            IFrequencyTuningModeVarToFixedSolo,
            IDualPulsingParamConsolidated
            // Smith chart panel
        , ISmithChart
            // Logging panel
        , ILogging
             // Monitor panel
        , IMonitor
            // Statistics panel
        , IStatisticsDisplay,
            IStatisticsParametersDualPulsingTimeWindow
            // FastDAQ panel
        , IFastDAQ
            /******** Technical SubMenu *********/
            // Technical >> PIN
        , IPINEdit
            // Control loop panel
        , ILoopOperation,
            IDACSlider

            // SPI data
        , IMotherboardOnboardADC,
            IMainBoostADC,
            IBuckADC,
            IBuckADC25,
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
            IRegisterEditor,
            IDCSectionFPGA,
            IMaskedFaultsNV,
            IPerformanceMonitorStatistics
            // Fan
        , IFanOperation4,
            IFanSpeed4SingleCommand,
            IFanAirFlow
            // LED Panel
        , ILEDPanel
            // DC Section
        , IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM
            // CEX
        , IPhaseOffsetCalibration,
            IOutputAmplitudeScaleFactor,
            IOutputPhaseCalibrationValue
            // DC Fault Log
        , IDCFaultLog
            // EEPROM
        , IEEPROMDigitalSignature,
            IEEPROM
            // Run profile Tuning Log
        , ITuningLogDualPulsing,
            ITuningLog
            // Sweep Log
        , ISweepLog
            // Reset Statistics
        , IResetStatistics
            // Path: Help > Logging
        , IDataLogging,
            IInternalLogging,
            ILoggingEvent,
            ICommunicationLogging
            // AutoRun
        , IAutoRunDualPulsing,
            IAutoRun
            // Easy Mode
        , IEasyButton
    {
        // Rebuilds the set of loggable readings for this model each time it runs. The operating
        // mode picks one of three base lists: ALTEVEL mode, dual pulsing, or standard. When the
        // Statistics feature is on, a "Statistics" category is added at the end. Each
        // LoggingVariable pairs a display name and a source label with a getter that returns the
        // raw response. Its parser pulls one field out of that response at a fixed byte offset.
        // Every offset below is tied to the response layout its list was written for. Moving an
        // entry to another list, or changing a parser type, means checking the offset against that
        // list's layout again. An entry that points past the end of the response, or at the wrong
        // width, will not read the intended field.
        protected override void SetupLoggingEntries()
        {
            // Clear empties the list object held right now, so any code still holding that same
            // instance sees it empty. Each branch below then assigns a new list, so the cleared
            // instance is not reused. LoggingEntries must already refer to a list on the first
            // call, because Clear runs before any assignment. The check on VFPMode.AE comes before
            // the one on Features.DualPulsing. As a result the AE list is chosen even when dual
            // pulsing is also on, and only one of the three base lists is ever built.
            LoggingEntries.Clear();

            // AE
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Snapshot entries here carry the label "222" and start at offset 0. State 0 sits
                // 24 bytes after State 1: forward power 0 → 24, frequency 16 → 40, regulation mode
                // 20 → 44. From offset 46 on, the layout departs from the "219" lists. Process
                // status bytes are at 46–49, Control Loop Status is a ushort at 52 and Control
                // Mode is at 55. Latch, DAC, ADC, setpoint and drive fields follow up to 100,
                // bytes 102–103 are unread, and four ints sit at 104–116. The int at 116 is the
                // furthest field read. The 182, 207, 174 and 228 entries each read from the start
                // of their own response.
                LoggingEntries = new List<LoggingEntry>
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
                        new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 83, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 85, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 87, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(byte))),
                        new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 89, typeof(byte))),
                        new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                        new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
                        new LoggingVariable("State 1 RF Drive DAC", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94, typeof(ushort))),
                        new LoggingVariable("State 0 RF Drive DAC", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96, typeof(ushort))),
                        new LoggingVariable("State 1 Reg. Parameter Del. Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98, typeof(ushort))),
                        new LoggingVariable("State 0 Reg. Parameter Del. Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100, typeof(ushort))),
                        new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 112, typeof(int))),
                        new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof(int))),

                        new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 0, typeof(int))),
                        new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 4, typeof(int))),
                        new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 8, typeof(int))),
                        new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 12, typeof(int))),

                        new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                        new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                        new LoggingVariable("DC Voltage", "207-66", () => LoggingGetVarData_CmdStandard(207, 66, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Current", "207-67", () => LoggingGetVarData_CmdStandard(207, 67, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Voltage", "207-68", () => LoggingGetVarData_CmdStandard(207, 68, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                        new LoggingVariable("Drive DAC", "174-3", () => LoggingGetVarData_CmdStandard(174, 3, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("DC Rail DAC", "174-4", () => LoggingGetVarData_CmdStandard(174, 4, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, 1), data => LoggingParseVarData_Temperatures(data, 0)),
                        new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, 2), data => LoggingParseVarData_Temperatures(data, 0)),
                    };
            }

            // Dual Pulsing
            else if (Features.DualPulsing)
            {
                // Used only outside ALTEVEL mode with dual pulsing enabled. Snapshot entries carry
                // the label "219". The State 1 block starts at offset 2, so bytes 0–1 are never
                // read. The State 0 block again mirrors it 24 bytes later. For example, forward
                // power is 2 → 26, real impedance 12 → 36, frequency 20 → 44, and regulation mode
                // 24 → 48. Impedance starts at 12, not 10, so bytes 10–11 are skipped, and bytes
                // 25 and 49 are skipped after each regulation mode byte. Process Status 1–4 are
                // single bytes at 50–53, with Control Mode at 54. These offsets differ from the
                // ALTEVEL list, where process status starts at 46. Copying an entry between the
                // two lists without moving its offset would read a different field. This list logs
                // no supply, DAC or ADC values and only the coldplate temperature, unlike the
                // ALTEVEL list.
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

                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                    };
            }

            // Standard Mode
            else
            {
                // Fallback when neither ALTEVEL mode nor dual pulsing applies. Entries use the
                // same "219" offsets as the State 1 block of the dual pulsing list, without a
                // state prefix in their names. For example, forward power is at 2, frequency at 20
                // and regulation mode at 24. The State 0 range at 26–49 is never read. Process
                // status and control mode keep the dual pulsing offsets, 50–54. To keep the two
                // lists consistent, shift both together if the 219 layout changes.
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

                        new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                        new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                        new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                    };
            }

            // Statistics
            if (Features.Statistics)
            {
                // The Statistics category is appended after whichever base list was chosen, so it
                // is added in the AE, dual pulsing and standard cases alike. Its entries sit
                // inside a nested LoggingCategory rather than in the top-level list. All of them
                // read the 248-60 response, where each quantity takes four 4-byte fields in the
                // order min, max, avg, std dev. State 1 forward, reflected and delivered power and
                // frequency fill 0–63, and State 0 repeats that pattern at +64. Pulsing frequency
                // follows at 128 and duty cycle at 144. For example, State 0 Avg Reflected Power
                // is at 64 + 16 + 8 = 88.
                LoggingEntries.Add(
                    new LoggingCategory("Statistics")
                    {
                        LoggingEntries = new List<LoggingEntry>
                        {
                            new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 0)),
                            new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 4)),
                            new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 8)),
                            new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 12)),

                            new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 16)),
                            new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 20)),
                            new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 24)),
                            new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 28)),

                            new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 32)),
                            new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 36)),
                            new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 40)),
                            new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 44)),
                            new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                            new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                            new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                            new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 60, typeof(uint))),

                            new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 64)),
                            new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 68)),
                            new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 72)),
                            new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 76)),

                            new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 80)),
                            new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 84)),
                            new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 88)),
                            new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 92)),

                            new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 96)),
                            new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 100)),
                            new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 104)),
                            new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_PowerStatistics(data, 108)),
                            new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 112, typeof(uint))),
                            new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 116, typeof(uint))),
                            new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 120, typeof(uint))),
                            new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 124, typeof(uint))),

                            new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                            new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 140, typeof(uint))),

                            new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 144, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 148, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 152, typeof(uint))),
                            new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0x00), data => LoggingParseVarData_Standard(data, 156, typeof(uint))),
                        },
                    }
                );
            }
        }
    }
}
