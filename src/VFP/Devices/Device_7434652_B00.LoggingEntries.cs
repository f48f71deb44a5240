/*
 * Builds the set of values this device can log. Each entry pairs a display name and a text label
 * with two delegates: one that fetches a raw byte response and one that pulls a single value out
 * of that response at a fixed byte offset. Most entries share the same fetch method,
 * LoggingGetVarData_Snapshot, and differ only in the offset and in the type that is read, so a
 * single response feeds many logged columns. The rest send an explicit command number with a
 * payload. The global application mode decides which of two lists is installed, and the lists
 * differ in labels, offsets and how many entries they have.
 */
using System;
using System.Collections.Generic;
using VFP.Forms;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using System.Windows.Forms;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Monitor;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Logging;
using VFP.Forms.EasyButton;
using System.Numerics;
using System.Diagnostics;


namespace VFP.Devices
{
    partial class Device_7434652_B00 : AEDevice,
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

        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,

        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveMaxOnTime,

        IPowerLimits,

        ISetPointRamping,
        IRampingMemoryMode,

        IArcConfiguration,
        IArcStatus,

        INetwork,

        IRecipe,
        IEditRecipe,

        IWatchdog,

        IPINReadOnly,

        ICexControl,

        IAutoRun,

        IPINEdit,

        IPerformanceMonitorStatistics,

        ILEDPanel,

        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,

        ILoopOperation,
        IDACSlider,

        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSection12CHADCControl,
        IDCSectionADC1,
        IMeasurementOnboardADC,

        IMeasurementData,
        IMeasurementCorrectionFactors,

        IRegisterEditor,
        IFanSpeed4SingleCommand,
        IColdplateWaterThermistor,
        IThermistorResistanceCorrection,

        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        ISerialPort, IRealTimeClock,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IResetStatistics, IEasyButton
    {
        #region AE Mode Derived Methods

        /// 
        /// Setup LoggingEntries
        /// 
        protected override void SetupLoggingEntries()
        {
            // Empties the list currently held before a new list is assigned below. Any code that
            // kept a reference to the previous list object sees it empty instead of holding stale
            // entries from an earlier setup. Because of this order, calling the method again never
            // appends to old entries: the old list is cleared and then replaced whole.
            LoggingEntries.Clear();

            // Only the exact value VFPMode.AE selects the larger list. Every other mode falls to
            // the else branch, so a newly added mode gets the shorter list unless this test is
            // changed. The two lists are built separately, so an entry or offset changed in one
            // branch does not carry over to the other. Both lists use the same snapshot fetch
            // method, but their snapshot entries carry different text labels and read some fields
            // at different offsets. For example, Regulation Mode is read at byte 28 in this branch
            // and at byte 24 in the other.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // In this list, snapshot offsets are packed with no overlap. Powers start at 0, 2,
                // 4 and 6. Impedance values sit at 8 and 12, four bytes apart. The UInt32
                // frequency takes bytes 16–19, and the four process status bytes take 20–23. The
                // UInt16 control loop status starts at 26, so no entry reads bytes 24–25. The last
                // snapshot field is an Int32 at 120, which ends at byte 123. Entry order is not
                // offset order. Command entries are labelled with the command number, a dash and
                // the first payload byte, as in "207-9" for command 207 with {9,0,0,0}. Every
                // temperature entry reads offset 0 of its own response.
                LoggingEntries = new List<LoggingEntry>()
                {
                    #region Power & Setpoint

                    new LoggingVariable("Forward Power"         , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 0)),

                    new LoggingVariable("Reflected Power"       , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 2)),

                    new LoggingVariable("Delivered Power"       , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 4)),

                    new LoggingVariable("Setpoint"              , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 6)),

                    #endregion

                    #region Impedance

                    new LoggingVariable("Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),

                    new LoggingVariable("Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),

                    #endregion

                    #region Frequency

                    new LoggingVariable("Actual Frequency (KHz)" , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),

                    #endregion

                    #region Regulation Mode

                    new LoggingVariable("Regulation Mode"       , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 28, typeof(byte))),

                    #endregion

                    #region Process Status

                    new LoggingVariable("Process Status 1"      , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),

                    new LoggingVariable("Process Status 2"      , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 21, typeof(byte))),

                    new LoggingVariable("Process Status 3"      , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 22, typeof(byte))),

                    new LoggingVariable("Process Status 4"      , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 23, typeof(byte))),

                    #endregion

                    #region Control Loops

                    new LoggingVariable("Control Loop Status"   , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 26, typeof(UInt16))),

                    #endregion

                    #region Control Mode

                    new LoggingVariable("Control Mode"          , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 29, typeof(byte))),

                    #endregion

                    #region User Card

                    new LoggingVariable("User Card Input Latch" , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 30, typeof(byte))),

                    new LoggingVariable("User Card Output Latch", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 31, typeof(byte))),

                    new LoggingVariable("User Card DAC 1 State: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 32, typeof(UInt16))),

                    new LoggingVariable("User Card DAC 1 State: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 34, typeof(UInt16))),

                    new LoggingVariable("User Card DAC 1 State: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 36, typeof(UInt16))),

                    new LoggingVariable("User Card DAC 1 State: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 38, typeof(UInt16))),
                    #endregion

                    #region Motherboard Onboard ADC1

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 40, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 42, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 44, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 46, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 48, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 50, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 54, typeof(UInt16))),

                    #endregion

                    #region DC Section ADC2

                    new LoggingVariable("DC Section ADC2: CH 0"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 56, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 1"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 2"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 3"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 4"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 5"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 6"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 7"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 8"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 9"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 10"           , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 11"           , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),

                    #endregion

                    #region User Card ADC

                    new LoggingVariable("User Card ADC: CH 0"             , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),

                    new LoggingVariable("User Card ADC: CH 1"             , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 82, typeof(UInt16))),

                    new LoggingVariable("User Card ADC: CH 2"             , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 84, typeof(UInt16))),

                    new LoggingVariable("User Card ADC: CH 3"             , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 86, typeof(UInt16))),

                    #endregion

                    #region DC Section ADC1

                    new LoggingVariable("DC Section ADC1: CH 0"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 88, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 1"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 90, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 2"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 92, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 3"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 94, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 4"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 96, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 5"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 98, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 6"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 100, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 7"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 102, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 8"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 104, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 9"            , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 106, typeof(UInt16))),

                    #endregion

                    #region Measurement

                    new LoggingVariable("Corrected Voltage - Reflected Q", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 108, typeof(Int32))),

                    new LoggingVariable("Corrected Voltage - Reflected I", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 112, typeof(Int32))),

                    new LoggingVariable("Corrected Voltage - Forward Q"  , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 116, typeof(Int32))),

                    new LoggingVariable("Corrected Voltage - Forward I"  , "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 120, typeof(Int32))),

                    new LoggingVariable("Corrected Power - Reflected Q"  , "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(Int32))),

                    new LoggingVariable("Corrected Power - Reflected I"  , "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_Standard(data, 4, typeof(Int32))),

                    new LoggingVariable("Corrected Power - Forward Q"    , "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_Standard(data, 8, typeof(Int32))),

                    new LoggingVariable("Corrected Power - Forward I"    , "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_Standard(data, 12, typeof(Int32))),

                    #endregion

                    #region Line Voltages

                    new LoggingVariable("Phase 1 Line Voltage"           , "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[]{ 9, 0, 0, 0 }),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                    new LoggingVariable("Phase 2 Line Voltage"           , "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[]{ 9, 0, 0, 0 }),
                        (data) => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),

                    new LoggingVariable("Phase 3 Line Voltage"           , "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[]{ 9, 0, 0, 0 }),
                        (data) => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),

                    #endregion

                    #region Sensors

                    new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 1 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable( "Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard( 228, new byte[]{ 0 } ),
                        (data) => LoggingParseVarData_Temperatures(data, 0) ),

                    new LoggingVariable( "Water In Thermistor Temperature(°C)", "228-1",
                        () => LoggingGetVarData_CmdStandard( 228, new byte[]{ 1 } ),
                        (data) => LoggingParseVarData_Temperatures(data,0) ),

                    new LoggingVariable( "Water Out Thermistor Temperature(°C)", "228-2",
                        () => LoggingGetVarData_CmdStandard( 228, new byte[]{ 2 } ),
                        (data) => LoggingParseVarData_Temperatures(data,0) ),

                    new LoggingVariable( "Ambient Thermistor Temperature(°C)", "228-3",
                        () => LoggingGetVarData_CmdStandard( 228, new byte[]{ 3 } ),
                        (data) => LoggingParseVarData_Temperatures(data,0) ),

                    new LoggingVariable( "RF Coupler Thermistor Temperature", "228-4",
                        () => LoggingGetVarData_CmdStandard( 228, new byte[]{ 4 } ),
                        (data) => LoggingParseVarData_Temperatures(data,0) ),

                    new LoggingVariable( "DC 24V Heat Sink Thermistor Temperature", "228-5",
                        () => LoggingGetVarData_CmdStandard( 228, new byte[]{ 5 } ),
                        (data) => LoggingParseVarData_Temperatures(data,0) ),

                    #endregion
                };
            }
            else //GEN MODE
            {
                // This list is a shorter copy of the other one. Every snapshot entry here carries
                // the label "219", and the snapshot fields stop at byte 25. Regulation Mode is at
                // 24 and Control Mode at 25, directly after the process status bytes at 20–23.
                // Control loop, user card, ADC, measurement and line voltage entries are left out.
                // Of the temperature queries, only the one with selector byte 0 is kept. Warnings
                // and Faults use the same commands and parser as in the other list. A maintainer
                // adding a snapshot field here has to use this list's own offsets; the other
                // list's offsets do not apply.
                LoggingEntries = new List<LoggingEntry>()
                {
                    #region Power & Setpoint

                    new LoggingVariable("Forward Power"         , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 0)),

                    new LoggingVariable("Reflected Power"       , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 2)),

                    new LoggingVariable("Delivered Power"       , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 4)),

                    new LoggingVariable("Setpoint"              , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_PowerSnapshot(data, 6)),

                    #endregion

                    #region Impedance

                    new LoggingVariable("Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),

                    new LoggingVariable("Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),

                    #endregion

                    #region Frequency

                    new LoggingVariable("Actual Frequency (KHz)" , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),

                    #endregion

                    #region Regulation Mode

                    new LoggingVariable("Regulation Mode"       , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    #endregion

                    #region Process Status

                    new LoggingVariable("Process Status 1"      , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),

                    new LoggingVariable("Process Status 2"      , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 21, typeof(byte))),

                    new LoggingVariable("Process Status 3"      , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 22, typeof(byte))),

                    new LoggingVariable("Process Status 4"      , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 23, typeof(byte))),

                    #endregion

                    #region Control Mode

                    new LoggingVariable("Control Mode"          , "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 25, typeof(byte))),

                    #endregion

                    #region Sensors

                    new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 1 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable( "Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard( 228, new byte[]{ 0 } ),
                        (data) => LoggingParseVarData_Temperatures(data, 0) ),
                    #endregion
                };
            }



        }

        #endregion
    }
}
