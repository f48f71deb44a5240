/*
 * Builds the table of values the logging feature records for this amplifier, and picks one of two
 * layouts by application mode. Each entry pairs a display name and a command tag with two
 * delegates: a fetch delegate that obtains raw data, and a parse delegate that reads one field
 * from that data at a fixed offset as a given type. Plain entries go into LoggingEntries.
 * Per-state entries go into MLPLoggingEntries, and their fetch delegates take a pulse state
 * argument. AE mode uses tag "222" and adds status, line voltage, ADC, DC section and thermistor
 * fields, while every other mode uses tag "219" and a shorter list. The Warnings, Faults and
 * Coldplate Temperature entries are written the same way in both layouts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.ArcManagement;


using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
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

namespace VFP.Devices
{
    /// <summary>
    /// Defines features for the A00 VFP 7436018 Amplifier
    /// </summary>
    internal partial class Device_7436018_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP,
        IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl,
        IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus,
        ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly,
        ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM,
        IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP,
        IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync,
        ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
    {
        // Fills both logging lists. Each branch assigns new list instances, so running the method
        // again rebuilds the entries rather than appending duplicates to earlier ones. In each
        // list the entries keep the order written here, and the optional second-inverter entries
        // are added at the end. Adding an entry means choosing a fetch delegate, an offset and a
        // type that match the reply it reads.
        protected override void SetupLoggingEntries()
        {
            // The mode is read once, when the method runs, so the lists keep the layout chosen
            // here until the method runs again. Every mode other than AE takes the else branch,
            // not just one particular value.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Most entries share LoggingGetVarData_Snapshot as the fetch and differ only in
                // parse offset and type. Offsets step by field size: the Byte fields sit at 32 to
                // 35, backplane ADC channel n sits at 56 + 2n (so channel 11 is at 78), DC Section
                // ADC1 runs from 80 to 86 and ADC2 from 88 to 102. Warnings and Faults instead
                // send command 223 with argument byte 2 or 1, as their tags show, and parse a code
                // list. Coldplate Temperature sends 228 with argument 0 and reads offset 0 of that
                // separate reply. Thermistor fields are signed Int16, unlike the unsigned DC
                // voltage and current.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("Process Status 1","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 32, typeof(Byte))),
                    new LoggingVariable("Process Status 2","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 33, typeof(Byte))),
                    new LoggingVariable("Process Status 3","222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 34, typeof(Byte))),
                    new LoggingVariable("Process Status 4","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 35, typeof(Byte))),
                    new LoggingVariable("Control Loop Status","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(UInt16))),
                    new LoggingVariable("Control Mode","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 37, typeof(Byte))),
                    new LoggingVariable("Phase 1 Line Voltage","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(UInt16))),
                    new LoggingVariable("Phase 2 Line Voltage","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof(UInt16))),
                    new LoggingVariable("Phase 3 Line Voltage","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 0","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 1","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 2","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 3","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 4","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 5","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 6","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 7","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 8","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 9","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 10","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 11","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 0","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 1","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 2","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 3","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 0","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 1","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 2","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 3","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 4","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 5","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 6","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100,typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 7","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 102,typeof(UInt16))),
                    new LoggingVariable("DC Rail DAC Monitor Status","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(UInt16))),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 106, typeof(UInt16))),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(UInt16))),
                    new LoggingVariable("DC Voltage","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 128, typeof(UInt16))),
                    new LoggingVariable("DC Current","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 130, typeof(UInt16))),
                    new LoggingVariable("DC Power","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 132, typeof(UInt16))),
                    new LoggingVariable("Power Dissipation","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 134, typeof(UInt16))),
                    new LoggingVariable("Warnings","223-2",() => LoggingGetVarData_CmdStandard(223,new byte[]{2}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults","223-1",() => LoggingGetVarData_CmdStandard(223,new byte[]{1}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)","228-0",() => LoggingGetVarData_CmdStandard(228,new byte[]{0}), data => LoggingParseVarData_Tenths(data, 0, typeof(UInt16))),
                    new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 110, typeof(Int16))), //snapshot
                    new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 112, typeof(Int16))), //snapshot
                    new LoggingVariable("Ambient Inv 1 Thermistor Temperature","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 114, typeof(Int16))), //snapshot
                    new LoggingVariable("Heated Inv 1 Thermistor Temperature","222",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 116, typeof(Int16))), //snapshot
                };
                // The second inverter's thermistor fields are added only when
                // Features.TwoInverters is set. This block must stay after the list assignment
                // above, because entries added before it would go into a list that is then
                // replaced. Outside AE mode no inverter thermistor fields are logged at all,
                // whatever this flag holds.
                if (Features.TwoInverters)
                {
                    // Extends the Inv 1 thermistor layout. Inv 1 reads offsets 110, 112, 114 and
                    // 116, and Inv 2 reads the next four Int16 slots, 118 to 124, in the same
                    // order: DC coldplate, RF coldplate, ambient, heated. Because these are added
                    // after the initializer, they appear in the list after Heated Inv 1 Thermistor
                    // Temperature.
                    LoggingEntries.Add(new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 118, typeof(Int16)))); //snapshot
                    LoggingEntries.Add(new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 120, typeof(Int16)))); //snapshot
                    LoggingEntries.Add(new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 122, typeof(Int16)))); //snapshot
                    // Offset 124 is the highest thermistor slot. DC Voltage follows at 128, and no
                    // entry in this table reads offset 126.
                    LoggingEntries.Add(new LoggingVariable("Heated Inv 2 Thermistor Temperature", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 124, typeof(Int16)))); //snapshot
                }

                // Per-state entries pass the state to LoggingGetVarData_StateSnapshot, so the same
                // parse offsets are applied to a separate snapshot for each state. Forward,
                // reflected, delivered and setpoint power sit at offsets 4, 8, 12 and 16, four
                // apart. Impedance R and X sit at 20 and 24, and both power and impedance use
                // dedicated parsers that take only an offset. Frequency is a UInt32 at 28,
                // regulation mode is a Byte at 36, and duration is a UInt32 at 40 read with the
                // Tenths parser. Duration comes first in the list even though its offset is
                // highest, so list order does not follow offsets.
                MLPLoggingEntries = new List<MLPLoggingVariable>()
                {
                    new MLPLoggingVariable("Duration", "222",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Tenths(data, 40, typeof(UInt32))),
                    new MLPLoggingVariable("Forward Power", "222",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 4)), //snapshot
                    new MLPLoggingVariable("Reflected Power", "222",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 8)), //snapshot
                    new MLPLoggingVariable("Delivered Power", "222",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 12)), //snapshot
                    new MLPLoggingVariable("Setpoint", "222",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 16)), //snapshot
                    new MLPLoggingVariable("Actual Frequency (KHz)", "222",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Standard(data, 28, typeof(UInt32))),
                    new MLPLoggingVariable("Real Impedance (R)", "222",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_ImpedanceSnapshot(data, 20)), //snapshot
                    new MLPLoggingVariable("Reactive Impedance (X)", "222",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_ImpedanceSnapshot(data, 24)), //snapshot
                    new MLPLoggingVariable("Regulation Mode", "222", state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Standard(data, 36,typeof(Byte))) //snapshot
                };
            }
            else
            {
                // The non-AE layout keeps the same fetch and parse pairs as the AE list for the
                // fields it shares, with unchanged offsets (Process Status at 32 to 35, Control
                // Mode at 37), but tags them "219" instead of "222". It leaves out Control Loop
                // Status, the line voltages, ADC channels, DAC monitor status, DC section readings
                // and all thermistor fields, and it has no two-inverter extension. Warnings,
                // Faults and Coldplate Temperature keep their own command-based fetches here.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("Process Status 1","219",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 32, typeof(Byte))),
                    new LoggingVariable("Process Status 2","219",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 33, typeof(Byte))),
                    new LoggingVariable("Process Status 3","219",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 34, typeof(Byte))),
                    new LoggingVariable("Process Status 4","219",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 35, typeof(Byte))),
                    new LoggingVariable("Control Mode","219",LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 37, typeof(Byte))),
                    new LoggingVariable("Warnings","223-2",() => LoggingGetVarData_CmdStandard(223,new byte[]{2}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults","223-1",() => LoggingGetVarData_CmdStandard(223,new byte[]{1}), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)","228-0",() => LoggingGetVarData_CmdStandard(228,new byte[]{0}), data => LoggingParseVarData_Tenths(data, 0, typeof(UInt16))),
                };

                // This list matches the AE per-state list entry for entry, with the same order,
                // offsets and parsers, except for the tag "219". If an offset is edited in only
                // one of the two lists, the two modes read that state field from different places.
                MLPLoggingEntries = new List<MLPLoggingVariable>()
                {
                    new MLPLoggingVariable("Duration", "219",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Tenths(data, 40, typeof(UInt32))),
                    new MLPLoggingVariable("Forward Power", "219",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 4)), //snapshot
                    new MLPLoggingVariable("Reflected Power", "219",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 8)), //snapshot
                    new MLPLoggingVariable("Delivered Power", "219",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 12)), //snapshot
                    new MLPLoggingVariable("Setpoint", "219",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 16)), //snapshot
                    new MLPLoggingVariable("Actual Frequency (KHz)", "219",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Standard(data, 28, typeof(UInt32))),
                    new MLPLoggingVariable("Real Impedance (R)", "219",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_ImpedanceSnapshot(data, 20)), //snapshot
                    new MLPLoggingVariable("Reactive Impedance (X)", "219",state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_ImpedanceSnapshot(data, 24)), //snapshot
                    new MLPLoggingVariable("Regulation Mode", "219", state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Standard(data, 36,typeof(Byte))) //snapshot
                };
            }
        }
    }



}
