/*
 * Builds the list of values the logging feature can record for this generator class.
 * SetupLoggingEntries picks one of two fixed lists by the application's VFPMode. When the device
 * reports the Statistics feature, it then appends a nested Statistics category. Each entry pairs a
 * display name and a label string with two delegates: one fetches a reply from the device, and the
 * other reads one field from that reply at a fixed offset and type. Many entries share the same
 * fetch and differ only in offset, so the reply layouts are recorded here only as those offsets.
 */
namespace VFP.Devices
{
    using Forms.AutoRun;
    using System.Collections.Generic;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.AutoStability;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.ControlLoopGain;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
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
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;

    internal partial class Device_7436025_A00 : AEDevice,
        // Enabled interfaces

        IResetStatistics,
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewStandard,
        IFrequencyBasicAndRampTime,
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        ISweepParameters,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTime,
        IFastIgnitionTuning,
        IFastIgnition,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveSinglePulsing,
        IPulsingOutput,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulsingCapabilities,
        IPulseMeasurementDelays,
        IPulsingRamp,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRamping,
        IAutoStabilityExtended,
        IAutoStability,
        IReflectedPowerTimer,
        IControlLoopGain,
        ISetpointChangeMaskTime,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        INetwork,
        IWatchdog,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IAutoRun,
        IPINEdit,
        IExtendedPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed,
        IFanSmokeDetector2,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditor32Bit,
        IDCSectionFPGA,
        IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IIMDControl,
        IRampingMemoryMode,
        ISerialPort,
        IRecipe,
        IEditRecipeFinalOutput,
        IEditRecipe,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IRealTimeClock,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        IStatisticsDisplay,
        IStatisticsSamplePulseMaskAcquisitionPercentMode,
        IStatisticsSamplePulseMaskAcquisition,
        IStatisticsSamplePulseMask,
        IStatisticsSampleParams,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        IEasyButtonConfigFile,
        IEasyButton
    {

        #region " Verios 5&VM3&VM4 Logging"

        // Rebuilds LoggingEntries on every call: the top-level list is replaced rather than
        // extended, so entries never pile up across calls. Both branches assign a fresh list
        // before the Statistics Add, so that Add always targets a list created in this call.
        // Building entries sends nothing to the device, because each entry only stores delegates.
        // Entries that name a command build a new argument array each time their getter runs.
        // Warnings and Faults pass the whole reply to LoggingParseVarData_CodeList, which takes no
        // offset.
        protected override void SetupLoggingEntries()
        {
            // LoggingEntries must already be non-null here, or this call throws a
            // NullReferenceException. The old list object is emptied and then dropped by the
            // assignment below. Anything still holding a reference to it sees an empty list rather
            // than stale entries.
            this.LoggingEntries.Clear();

            // Only Lib.VFPMode.AE selects the long list; every other mode value falls through to
            // the else branch. Regulation Mode and Control Mode keep the same names in both lists
            // but sit at different snapshot offsets: 28 and 29 here, 24 and 25 in the else branch.
            // A maintainer moving a field must update the matching branch, not both blindly.
            if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // Snapshot offsets advance by the size of the type read: the uint frequency at 16
                // fills 16 to 19, so the status bytes start at 20. The highest read is the int at
                // 120, which spans 120 to 123, so the snapshot reply needs at least 124 bytes for
                // every entry to parse. No entry reads bytes 24 to 25, 78 to 79, 86 to 87 or 96 to
                // 103. Display order differs from byte order: Regulation Mode (28) comes before
                // the status bytes, and Control Loop Status (26) comes before Control Mode (29).
                // For command 228, new byte[1] is a one-element array holding zero, which matches
                // its label 228-0. Arguments 1 to 4 go through the temperature parser, while
                // arguments 17 to 20 are read as plain ushort at offset 0. Among the other command
                // replies, 182-2 needs at least 16 bytes (four ints), 207-9 needs 6 bytes (three
                // ushorts), and 248-65 needs 6 bytes (a uint, then a ushort at 4).
                this.LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_PowerSnapshot(data, 0)),

                    new LoggingVariable("Reflected Power", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_PowerSnapshot(data, 2)),

                    new LoggingVariable("Delivered Power", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_PowerSnapshot(data, 4)),

                    new LoggingVariable("Setpoint", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_PowerSnapshot(data, 6)),

                    new LoggingVariable("Real Impedance (R)", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_ImpedanceSnapshot(data, 8)),

                    new LoggingVariable("Reactive Impedance (X)", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_ImpedanceSnapshot(data, 12)),

                    new LoggingVariable("Actual Frequency (KHz)", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 16, typeof(uint))),

                    new LoggingVariable("Regulation Mode", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 28, typeof(byte))),

                    new LoggingVariable("Process Status 1", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 20, typeof(byte))),

                    new LoggingVariable("Process Status 2", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 21, typeof(byte))),

                    new LoggingVariable("Process Status 3", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 22, typeof(byte))),

                    new LoggingVariable("Process Status 4", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 23, typeof(byte))),

                    new LoggingVariable("Control Loop Status", "222",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 26, typeof(ushort))),

                    new LoggingVariable("Control Mode", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 29, typeof(byte))),

                    new LoggingVariable("User Card Input Latch", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 30, typeof(byte))),

                    new LoggingVariable("User Card Output Latch", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 31, typeof(byte))),

                    new LoggingVariable("User Card DAC 1 State: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 32, typeof(ushort))),

                    new LoggingVariable("User Card DAC 1 State: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 34, typeof(ushort))),

                    new LoggingVariable("User Card DAC 1 State: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 36, typeof(ushort))),

                    new LoggingVariable("User Card DAC 1 State: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 38, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 40, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 42, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 44, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 46, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 48, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 50, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 52, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 54, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 56, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 58, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 60, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 62, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 4", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 64, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 5", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 66, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 6", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 68, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 7", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 70, typeof(ushort))),

                    new LoggingVariable("DC Rail DAC Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 72, typeof(ushort))),

                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 74, typeof(ushort))),

                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 76, typeof(ushort))),

                    new LoggingVariable("User Card ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 80, typeof(ushort))),

                    new LoggingVariable("User Card ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 82, typeof(ushort))),

                    new LoggingVariable("User Card ADC: CH 2/3", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 84, typeof(ushort))),

                    new LoggingVariable("DC Section ADC1: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 88, typeof(ushort))),

                    new LoggingVariable("DC Section ADC1: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 90, typeof(ushort))),

                    new LoggingVariable("DC Section ADC1: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 92, typeof(ushort))),

                    new LoggingVariable("DC Section ADC1: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 94, typeof(ushort))),

                    new LoggingVariable("RFC ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 104, typeof(ushort))),

                    new LoggingVariable("RFC ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 106, typeof(ushort))),

                    new LoggingVariable("Corrected Voltage - Reflected Q", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 108, typeof(int))),

                    new LoggingVariable("Corrected Voltage - Reflected I", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 112, typeof(int))),

                    new LoggingVariable("Corrected Voltage - Forward Q", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 116, typeof(int))),

                    new LoggingVariable("Corrected Voltage - Forward I", "222",
                        LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 120, typeof(int))),

                    new LoggingVariable("Corrected Power - Reflected Q", "182-2",
                        () => this.LoggingGetVarData_CmdStandard(182, new byte[]{2}),
                        data => this.LoggingParseVarData_Standard(data, 0, typeof(int))),

                    new LoggingVariable("Corrected Power - Reflected I", "182-2",
                        () => this.LoggingGetVarData_CmdStandard(182, new byte[]{2}),
                        data => this.LoggingParseVarData_Standard(data, 4, typeof(int))),

                    new LoggingVariable("Corrected Power - Forward Q", "182-2",
                        () => this.LoggingGetVarData_CmdStandard(182, new byte[]{2}),
                        data => this.LoggingParseVarData_Standard(data, 8, typeof(int))),

                    new LoggingVariable("Corrected Power - Forward I", "182-2",
                        () => this.LoggingGetVarData_CmdStandard(182, new byte[]{2}),
                        data => this.LoggingParseVarData_Standard(data, 12, typeof(int))),

                    new LoggingVariable("Phase 1 Line Voltage", "207-9",
                        () => this.LoggingGetVarData_CmdStandard(207, new byte[]{9, 0, 0, 0}),
                        data => this.LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("Phase 2 Line Voltage", "207-9",
                        () => this.LoggingGetVarData_CmdStandard(207, new byte[]{9, 0, 0, 0}),
                        data => this.LoggingParseVarData_Standard(data, 2, typeof(ushort))),

                    new LoggingVariable("Phase 3 Line Voltage", "207-9",
                        () => this.LoggingGetVarData_CmdStandard(207, new byte[]{9, 0, 0, 0}),
                        data => this.LoggingParseVarData_Standard(data, 4, typeof(ushort))),

                    new LoggingVariable("Warnings", "223-2",
                        () => this.LoggingGetVarData_CmdStandard(223, new byte[]{2}),
                        this.LoggingParseVarData_CodeList),

                    new LoggingVariable("Faults", "223-1",
                        () => this.LoggingGetVarData_CmdStandard(223, new byte[]{1}),
                        this.LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[1]),
                        data => this.LoggingParseVarData_Temperatures(data, 0)),

                    new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[]{1}),
                        data => this.LoggingParseVarData_Temperatures(data, 0)),

                    new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[]{2}),
                        data => this.LoggingParseVarData_Temperatures(data, 0)),

                    new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-3",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[]{3}),
                        data => this.LoggingParseVarData_Temperatures(data, 0)),

                    new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-4",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[]{4}),
                        data => this.LoggingParseVarData_Temperatures(data, 0)),

                    new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[]{17}),
                        data => this.LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[]{18}),
                        data => this.LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-19",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[]{19}),
                        data => this.LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-20",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[]{20}),
                        data => this.LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("PSYNC-IN Frequency", "248-65",
                        () => this.LoggingGetVarData_CmdStandard(248, new byte[]{65, 0, 0, 0}),
                        data => this.LoggingParseVarData_Standard(data, 0, typeof(uint))),

                    new LoggingVariable("PSYNC-IN Duty Cycle", "248-65",
                        () => this.LoggingGetVarData_CmdStandard(248, new byte[]{65, 0, 0, 0}),
                        data => this.LoggingParseVarData_Standard(data, 4, typeof(ushort)))
                };
            }
            else
            {
                // The non-ALTEVEL list reads a different snapshot, labelled "219", with a shorter
                // layout. Powers sit at 0 to 6, R and X at 8 and 12, frequency at 16, status bytes
                // at 20 to 23, Regulation Mode at 24 and Control Mode at 25. So this reply needs
                // at least 26 bytes, and no converter channels, line voltages, PSYNC readings or
                // Inv 2 temperatures are offered in this mode. Only Warnings, Faults and the
                // coldplate temperature are read with their own commands here, and they use the
                // same commands and arguments as the ALTEVEL list. The display order puts
                // Regulation Mode ahead of the process status bytes even though it lies after them
                // in the reply, so list order does not follow byte order.
                this.LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_PowerSnapshot(data, 0)),

                    new LoggingVariable("Reflected Power", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_PowerSnapshot(data, 2)),

                    new LoggingVariable("Delivered Power", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_PowerSnapshot(data, 4)),

                    new LoggingVariable("Setpoint", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_PowerSnapshot(data, 6)),

                    new LoggingVariable("Real Impedance (R)", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_ImpedanceSnapshot(data, 8)),

                    new LoggingVariable("Reactive Impedance (X)", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_ImpedanceSnapshot(data, 12)),

                    new LoggingVariable("Actual Frequency (KHz)", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 16, typeof(uint))),

                    new LoggingVariable("Regulation Mode", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable("Process Status 1", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 20, typeof(byte))),

                    new LoggingVariable("Process Status 2", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 21, typeof(byte))),

                    new LoggingVariable("Process Status 3", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 22, typeof(byte))),

                    new LoggingVariable("Process Status 4", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 23, typeof(byte))),

                    new LoggingVariable("Control Mode", "219",
                        this.LoggingGetVarData_Snapshot,
                        data => this.LoggingParseVarData_Standard(data, 25, typeof(byte))),

                    new LoggingVariable("Warnings", "223-2",
                        () => this.LoggingGetVarData_CmdStandard(223, new byte[]{2}),
                        this.LoggingParseVarData_CodeList),

                    new LoggingVariable("Faults", "223-1",
                        () => this.LoggingGetVarData_CmdStandard(223, new byte[]{1}),
                        this.LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => this.LoggingGetVarData_CmdStandard(228, new byte[1]),
                        data => this.LoggingParseVarData_Temperatures(data, 0))
                };

            }

            // This check runs after the mode branch, so the Statistics category is appended as the
            // last entry of whichever list was built. Devices without the feature get no
            // statistics entries at all.
            if (this.Features.Statistics)
            {
                // The category carries its own child list, so these sixteen variables sit one
                // level below the top-level entries. All of them read command 248 with arguments
                // 60 and 0, in four groups of min, max, average and standard deviation, each value
                // four bytes apart. The twelve power values at offsets 0 to 44 go through the
                // power statistics parser. The four frequency values at 48 to 60 are read as uint,
                // so the reply must be at least 64 bytes.
                this.LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("Min Sample Forward Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 0)),

                        new LoggingVariable("Max Sample Forward Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 4)),

                        new LoggingVariable("Avg Sample Forward Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 8)),

                        new LoggingVariable("Std Dev Sample Forward Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 12)),

                        new LoggingVariable("Min Sample Reflected Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 16)),

                        new LoggingVariable("Max Sample Reflected Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 20)),

                        new LoggingVariable("Avg Sample Reflected Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 24)),

                        new LoggingVariable("Std Dev Sample Reflected Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 28)),

                        new LoggingVariable("Min Sample Delivered Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 32)),

                        new LoggingVariable("Max Sample Delivered Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 36)),

                        new LoggingVariable("Avg Sample Delivered Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 40)),

                        new LoggingVariable("Std Dev Sample Delivered Power", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_PowerStatistics(data, 44)),

                        new LoggingVariable("Min Sample Frequency", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_Standard(data, 48, typeof(uint))),

                        new LoggingVariable("Max Sample Frequency", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_Standard(data, 52, typeof(uint))),

                        new LoggingVariable("Avg Sample Frequency", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_Standard(data, 56, typeof(uint))),

                        new LoggingVariable("Std Dev Sample Frequency", "248-60",
                            () => this.LoggingGetVarData_CmdStandard(248, new byte[]{60,0}), 
                            data => this.LoggingParseVarData_Standard(data, 60, typeof(uint)))
                    }
                });
            }
        }

        #endregion
    }
}
