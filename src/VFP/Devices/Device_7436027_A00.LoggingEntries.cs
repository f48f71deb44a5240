/*
 * Builds, for one device type, the two tables of values that the logging feature reads: unit-level
 * entries in LoggingEntries and per-pulse-state entries in MLPLoggingEntries. Each entry pairs a
 * display name and a command tag with two delegates: a getter that supplies raw reply data, and a
 * parser that pulls one value out of that data at a fixed byte offset and type. The commands and
 * offsets used depend on AppStatus.VFP_MODE. In VFPMode.AE, the Features.TwoInverters flag adds
 * four more temperatures. The using directives bring in the many form namespaces whose interfaces
 * the class declares.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;

using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7436027_A00 : AEDevice,
        IMLPMainControlGroup,
        IMLPStateCount,
        IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP,
        IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,

        IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP,
        ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing,
        IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE,
        IPulsingParametersMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP,
        IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal,
        ISetPointRampingMultiLevelPulsing,
        IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, 
        IIMDControl, 
        IPINReadOnly, IExtendedPINReadOnly, 
        ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand,
        IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive,
        IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP,
        IStatisticsDisplay, IMonitorMLP, IMonitor,
        IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent,
        ICommunicationLogging, ICustomerInternalDataLogging, 
        ISweepLogWithPSync, ISweepLog, 
        IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers,
        IResetStatistics, IConfigFile
    {
        // Overrides the base device hook and assigns brand-new lists to both properties on every
        // call, so no entry from an earlier call or from the base class survives. The getters are
        // passed as method groups or lambdas and are not called here, so building the lists reads
        // nothing from the device. Each parser is written against the data its own getter
        // produces. That is why the Coldplate entry reads offset 0: its getter asks for command
        // 228 with argument 0, not the snapshot. Likewise, the tag strings "223-2" and "223-1"
        // match the command and argument byte that their getters pass to
        // LoggingGetVarData_CmdStandard.
        protected override void SetupLoggingEntries()
        {
            // The two modes read different snapshot commands with different layouts: ALTEVEL mode
            // uses command 222 and the other mode uses command 219. Offsets are byte positions
            // inside that command's reply, so an offset copied from one branch to the other points
            // at a different field.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Offsets step by the width of the field type. Byte fields advance by one, as with
                // Process Status 1 to 4 at 32 to 35, and ushort or short fields advance by two.
                // The ADC rows follow a base-plus-2n pattern. Backplane channel n sits at 56 + 2n,
                // so CH 5 is 56 + 10 = 66 and CH 11 is 78. DC Section ADC1 channel n sits at 80 +
                // 2n and ADC2 channel n at 88 + 2n, so ADC1 CH 3 at 86 ends just before ADC2 CH 0
                // at 88. Entries are grouped for display, not in offset order: Control Loop Status
                // at 50 comes before Control Mode at 37.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("Process Status 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 32, typeof(byte)) //32
                    ),
                    new LoggingVariable("Process Status 2", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 33, typeof(byte)) //33
                    ),
                    new LoggingVariable("Process Status 3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 34, typeof(byte)) //34
                    ),
                    new LoggingVariable("Process Status 4", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 35, typeof(byte)) //35
                    ),
                    new LoggingVariable("Control Loop Status", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 50, typeof(ushort)) //50
                    ),
                    new LoggingVariable("Control Mode", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 37, typeof(byte)) //37
                    ),
                    new LoggingVariable("Phase 1 Line Voltage", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 44, typeof(ushort)) //44
                    ),
                    new LoggingVariable("Phase 2 Line Voltage", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 46, typeof(ushort)) //46
                    ),
                    new LoggingVariable("Phase 3 Line Voltage", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 48, typeof(ushort)) //48
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data,  56, typeof(ushort)) //56
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 1", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  58, typeof(ushort)) //58
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 2", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  60, typeof(ushort)) //60
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 3", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  62, typeof(ushort)) //62
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 4", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  64, typeof(ushort)) //64
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 5", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  66, typeof(ushort)) //66
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 6", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  68, typeof(ushort)) //68
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 7", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  70, typeof(ushort)) //70
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 8", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  72, typeof(ushort)) //72
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 9", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  74, typeof(ushort)) //74
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 10", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  76, typeof(ushort)) //76
                    ),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 11", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data,  78, typeof(ushort)) //78
                    ),
                    new LoggingVariable("DC Section ADC1: CH 0", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort)) //80
                    ),
                    new LoggingVariable("DC Section ADC1: CH 1", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 82, typeof(ushort)) //82
                    ),
                    new LoggingVariable("DC Section ADC1: CH 2", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 84, typeof(ushort)) //84
                    ),
                    new LoggingVariable("DC Section ADC1: CH 3", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 86, typeof(ushort)) //86
                    ),
                    new LoggingVariable("DC Section ADC2: CH 0", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 88, typeof(ushort)) //88
                    ),
                    new LoggingVariable("DC Section ADC2: CH 1", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 90, typeof(ushort)) //90
                    ),
                    new LoggingVariable("DC Section ADC2: CH 2", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 92, typeof(ushort)) //92
                    ),
                    new LoggingVariable("DC Section ADC2: CH 3", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 94, typeof(ushort)) //94
                    ),
                    new LoggingVariable("DC Section ADC2: CH 4", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 96, typeof(ushort)) //96
                    ),
                    new LoggingVariable("DC Section ADC2: CH 5", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 98, typeof(ushort)) //98
                    ),
                    new LoggingVariable("DC Section ADC2: CH 6", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 100, typeof(ushort)) //100
                    ),
                    new LoggingVariable("DC Section ADC2: CH 7", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 102, typeof(ushort)) //102
                    ),
                    new LoggingVariable("DC Rail DAC Monitor Status", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 104, typeof(ushort)) //104
                    ),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 106, typeof(ushort)) //106
                    ),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 108, typeof(ushort)) //108
                    ),                 
                    new LoggingVariable("DC Voltage", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Tenths(data, 128, typeof(ushort)) //128
                    ),
                    new LoggingVariable("DC Current", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Tenths(data, 130, typeof(ushort)) //130
                    ),
                    new LoggingVariable("DC Power", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 132,typeof(ushort)) //132
                    ),
                    new LoggingVariable("Power Dissipation", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Standard(data, 134,typeof(ushort)) //134
                    ),
                    new LoggingVariable("Warnings", "223-2", 
                        () => LoggingGetVarData_CmdStandard(223, new[] { (byte)2 }),
                        LoggingParseVarData_CodeList
                    ),
                    new LoggingVariable("Faults", "223-1", 
                        () => LoggingGetVarData_CmdStandard(223, new[] { (byte)1 }),
                        LoggingParseVarData_CodeList
                    ),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }),
                        (data) => LoggingParseVarData_Tenths(data, 0,typeof(ushort)) //0
                    ),
                    new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Tenths(data, 110,typeof(short)) //110
                    ),
                    new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Tenths(data, 112,typeof(short)) //112
                    ),
                    new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Tenths(data, 114,typeof(short)) //114
                    ),
                    new LoggingVariable("Heated Inv 1 Thermistor Temperature", "222", 
                        LoggingGetVarData_Snapshot, 
                        (data) => LoggingParseVarData_Tenths(data, 116,typeof(short)) //116
                    ),
                };

                // The inverter 2 thermistors sit in the four two-byte slots right after inverter
                // 1's readings at 110 to 116, at offsets 118 to 124 and ending at byte 125, before
                // DC Voltage at 128. They are read as short, not ushort, so a raw value with the
                // top bit set comes out negative rather than as a large positive count. When
                // Features.TwoInverters is false, these four entries are simply absent and the
                // list ends with Heated Inv 1. The offsets used by every other entry stay the same
                // either way.
                if (Features.TwoInverters)
                {
                    // These entries are appended after the initializer, so in list order they come
                    // after Heated Inv 1, not beside their inverter 1 counterparts. Each uses the
                    // same getter as the snapshot entries above, LoggingGetVarData_Snapshot, and
                    // differs only in name and offset. Adding or removing this block therefore
                    // changes no other entry's reading. The tag stays "222" because the data comes
                    // from the same snapshot reply as the inverter 1 temperatures.
                    LoggingEntries.Add(
                        new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "222", 
                            LoggingGetVarData_Snapshot,
                            (data) => LoggingParseVarData_Tenths(data, 118, typeof(short)) //118
                        )
                    );
                    // RF Coldplate Inv 2 at 120 mirrors RF Coldplate Inv 1 at 112. Every inverter
                    // 2 offset is its inverter 1 counterpart plus 8, the width of four two-byte
                    // readings: DC Coldplate 110 becomes 118, RF Coldplate 112 becomes 120,
                    // Ambient 114 becomes 122 and Heated 116 becomes 124.
                    LoggingEntries.Add(
                        new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "222", 
                            LoggingGetVarData_Snapshot, 
                            (data) => LoggingParseVarData_Tenths(data, 120, typeof(short)) //120
                        )
                    );
                    // Ambient Inv 2 at 122 is Ambient Inv 1 at 114 plus 8. Like every thermistor
                    // entry in this method, it goes through the Tenths parser as a signed short.
                    // By contrast, the separately fetched Coldplate Temperature uses the Tenths
                    // parser with an unsigned ushort at offset 0 of the command 228 reply.
                    LoggingEntries.Add(
                        new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "222", 
                            LoggingGetVarData_Snapshot, 
                            (data) => LoggingParseVarData_Tenths(data, 122, typeof(short)) //122
                        )
                    );
                    // These Add calls rely on the fresh list assigned at the top of this branch.
                    // If they ran before that assignment, they would add to whatever list was
                    // there, and the assignment would then discard them.
                    LoggingEntries.Add(
                        new LoggingVariable("Heated Inv 2 Thermistor Temperature", "222", 
                            LoggingGetVarData_Snapshot, 
                            (data) => LoggingParseVarData_Tenths(data, 124, typeof(short)) //124
                        )
                    );
                }

                // Per-state entries pass the pulse state to their getter, so each definition is
                // read once for every state the caller supplies, each time from that state's
                // snapshot data. Within that data, the four power readings and two impedance
                // readings sit 4 bytes apart, at 4, 8, 12, 16, 20 and 24. After them come
                // frequency as a uint at 28, Regulation Mode as a byte at 36 and Duration as a
                // uint at 40, read with the Tenths parser. Duration is listed first even though it
                // has the highest offset. No entry here reads bytes 0 to 3 or 32 to 35.
                MLPLoggingEntries = new List<MLPLoggingVariable>()
                {
                    new MLPLoggingVariable("Duration", "222",                        
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_Tenths(data, 40, typeof(uint)) //40
                    ),
                    new MLPLoggingVariable("Forward Power", "222",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_PowerSnapshot(data, 4) //4
                    ),
                    new MLPLoggingVariable("Reflected Power", "222",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_PowerSnapshot(data, 8) //8
                    ),
                    new MLPLoggingVariable("Delivered Power", "222",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_PowerSnapshot(data, 12)
                    ),
                    new MLPLoggingVariable("Setpoint", "222",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_PowerSnapshot(data, 16)
                    ),
                    new MLPLoggingVariable("Actual Frequency (KHz)", "222",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_Standard(data, 28, typeof(uint)) //28
                    ),
                    new MLPLoggingVariable("Real Impedance (R)", "222",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 20) //20
                    ),
                    new MLPLoggingVariable("Reactive Impedance (X)", "222",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 24) //24
                    ),
                    new MLPLoggingVariable("Regulation Mode", "222",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_Standard(data, 36, typeof(byte)) //36
                    )
                };
            }
            else
            {
                // In this mode the unit-level log keeps only process status, control mode,
                // warnings, faults and coldplate temperature. These are read from the 219 layout,
                // where the process status bytes sit at 14 to 17 and Control Mode sits at 12. The
                // entries for command 223 and command 228 are the same as in ALTEVEL mode, because
                // they do not depend on the snapshot.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 14, typeof(byte)) 
                    ),
                    new LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 15, typeof(byte)) 
                    ),
                    new LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 16, typeof(byte)) 
                    ),
                    new LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 17, typeof(byte)) 
                    ),
                    new LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => LoggingParseVarData_Standard(data, 12, typeof(byte)) 
                    ),
                    new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new[] { (byte)2 }),
                        LoggingParseVarData_CodeList
                    ),
                    new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new[] { (byte)1 }),
                        LoggingParseVarData_CodeList
                    ),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }),
                        (data) => LoggingParseVarData_Tenths(data, 0,typeof(ushort))
                    ),
                };
                // The per-state offsets here match the ALTEVEL branch one for one, and only the
                // command tag changes to 219. This means the per-state layout is the same in both
                // modes, so an offset changed in one branch should be checked against the other.
                MLPLoggingEntries = new List<MLPLoggingVariable>()
                {
                    new MLPLoggingVariable("Duration", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_Tenths(data, 40, typeof(uint)) //40
                    ),
                    new MLPLoggingVariable("Forward Power", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_PowerSnapshot(data, 4)
                    ),
                    new MLPLoggingVariable("Reflected Power", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_PowerSnapshot(data, 8)
                    ),
                    new MLPLoggingVariable("Delivered Power", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_PowerSnapshot(data, 12)
                    ),
                    new MLPLoggingVariable("Setpoint", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_PowerSnapshot(data, 16)
                    ),
                    new MLPLoggingVariable("Actual Frequency (KHz)", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_Standard(data, 28, typeof(uint)) //28
                    ),
                    new MLPLoggingVariable("Real Impedance (R)", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 20)
                    ),
                    new MLPLoggingVariable("Reactive Impedance (X)", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_ImpedanceSnapshot(data, 24)
                    ),
                    new MLPLoggingVariable("Regulation Mode", "219",
                        (state) => LoggingGetVarData_StateSnapshot(state),
                        (data) => LoggingParseVarData_Standard(data, 36, typeof(byte)) //36
                    )
                };
            }
        }
    }
}
