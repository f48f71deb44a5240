/*
 * Builds the logging tables for this device as two lists kept in inherited members: LoggingEntries
 * for single values and MLPLoggingEntries for values that take a pulse state. Each entry pairs a
 * display name and a string tag with a fetch delegate and a parse delegate. The parse delegate
 * names a byte offset and a field type within the fetched reply. No device reads happen here,
 * because the lambdas are only stored and run later by whatever walks the lists. The VFPMode.AE
 * branch builds the long scalar list and returns early. Every other mode gets the short list.
 */
using System.Collections.Generic;
using VFP.Forms.Logging;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7436040_A00 : AEDevice,
        VFP.Forms.Main.IMLPMainControlGroup,
        VFP.Forms.Main.Input.IMLPStateCount,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMLP,
        VFP.Forms.Main.Input.ISetpointMLP,
        VFP.Forms.Main.Readout.IPowerReadoutMLP,
        VFP.Forms.Main.Readout.IFrequencyReadoutMLP,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Configuration.IMLPDevice,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMLP,
        VFP.Forms.Configuration.Frequency.ITuningParametersMLP,
        VFP.Forms.Configuration.Frequency.ITuningStartModeMLP,
        VFP.Forms.Configuration.Frequency.IFrequencySkipMLP,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMLPDirection,
        VFP.Forms.Configuration.Frequency.IModelBasedMLP,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersMLP,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysMLP,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeParametersMLP,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,
        VFP.Forms.Configuration.Pulsing.IRAIEParameters,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Limits.IPowerLimitsMinusExternal,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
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
        VFP.Forms.Technical.DMA.IRegisterEditor32BitMLP,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.IMLPLogging,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChartMLP,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Monitor.IMonitorMLP,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggers,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.ConfigFileEditor.IConfigFile
    {
        // Builds the two logging lists for this model: LoggingEntries for single values and
        // MLPLoggingEntries for values read once per pulse state. Each call replaces both lists,
        // so whatever was there before is dropped. Which set is built depends only on
        // AppStatus.VFP_MODE and, in ALTEVEL mode, Features.TwoInverters. If either can change
        // after this runs, this method has to be called again for the lists to match.
        protected override void SetupLoggingEntries()
        {
            // ALTEVEL mode logs the full set of supply, ADC, DC-section and thermistor readings.
            // Every other mode falls through to the shorter list further down.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Every snapshot-based entry in the VFPMode.AE branch, in both lists, shares this
                // tag and the same fetch delegate, LoggingGetVarData_Snapshot. These entries
                // differ only in the offset and type passed to the parser, so they all decode
                // fields from one reply layout. The const is local to this block, so it cannot be
                // mixed up with the separate snapshot constant declared for the other modes. A
                // field added for this mode needs its offset checked against this reply only.
                const string snap = "222";

                // Offsets follow the field width. Byte fields step by one, from 32 to 35, and
                // ushort fields step by two. The backplane ADC channel n sits at 56 + 2n, so
                // channel 11 lands at 78. DC Section ADC1 covers 80 to 86 and ADC2 covers 88 to
                // 102. Warnings, Faults and Coldplate Temperature do not use the snapshot. They
                // call LoggingGetVarData_CmdStandard with their own command and one argument byte,
                // and their tag spells those two values with a hyphen. Coldplate is parsed at
                // offset 0 of its own reply. The thermistor fields are the only ones declared as
                // short.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Process Status 1", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 32, typeof(byte))),
                    new LoggingVariable("Process Status 2", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 33, typeof(byte))),
                    new LoggingVariable("Process Status 3", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 34, typeof(byte))),
                    new LoggingVariable("Process Status 4", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 35, typeof(byte))),
                    new LoggingVariable("Control Loop Status", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(ushort))),
                    new LoggingVariable("Control Mode", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 37, typeof(byte))),
                    new LoggingVariable("Phase 1 Line Voltage", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 0", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 1", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 2", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 3", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 4", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 5", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 6", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 7", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 8", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 9", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 10", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                    new LoggingVariable("Backplane Onboard Serial ADC: CH 11", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 0", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 1", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 2", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 3", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 0", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 1", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 2", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 3", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 4", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 5", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 6", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 7", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 102, typeof(ushort))),
                    new LoggingVariable("DC Rail DAC Monitor Status", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(ushort))),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 106, typeof(ushort))),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(ushort))),
                    new LoggingVariable("DC Voltage", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 128, typeof(ushort))),
                    new LoggingVariable("DC Current", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 130, typeof(ushort))),
                    new LoggingVariable("DC Power", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 132, typeof(ushort))),
                    new LoggingVariable("Power Dissipation", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 134, typeof(ushort))),
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), data => LoggingParseVarData_Tenths(data, 0, typeof(ushort))),
                    new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 110, typeof(short))),
                    new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 112, typeof(short))),
                    new LoggingVariable("Ambient Inv 1 Thermistor Temperature", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 114, typeof(short))),
                    new LoggingVariable("Heated Inv 1 Thermistor Temperature", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 116, typeof(short)))
                };

                // Features.TwoInverters is read only once, while the list is built, so a later
                // change has no effect until setup runs again. The four entries go at the end of
                // the list with Add, so they come after Warnings, Faults and Coldplate Temperature
                // rather than next to the inverter 1 thermistors. Code that relies on list
                // position must allow for this. When the flag is false, the list ends at Heated
                // Inv 1 and nothing beyond offset 116 is read from the thermistor area.
                if (Features.TwoInverters)
                {
                    // Offset 118 is inverter 1's DC coldplate offset of 110 plus 8. That skips the
                    // four two-byte short fields of inverter 1, so each inverter 2 thermistor sits
                    // exactly 8 bytes after its inverter 1 counterpart. The same stride holds for
                    // the three entries that follow.
                    LoggingEntries.Add(new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 118, typeof(short))));
                    // Offset 120 is the RF coldplate field of inverter 1, at 112, shifted by the
                    // same 8 bytes. It is parsed as a signed short with the tenths parser, like
                    // its inverter 1 counterpart.
                    LoggingEntries.Add(new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 120, typeof(short))));
                    // Offset 122 mirrors inverter 1's ambient thermistor at 114, plus the 8-byte
                    // stride. Keep the pairing if either inverter's field moves.
                    LoggingEntries.Add(new LoggingVariable("Ambient Inv 2 Thermistor Temperature", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 122, typeof(short))));
                    // Offset 124 mirrors inverter 1's heated thermistor at 116. It is the last
                    // thermistor field, and it comes before DC Voltage at 128 in the same
                    // snapshot.
                    LoggingEntries.Add(new LoggingVariable("Heated Inv 2 Thermistor Temperature", snap, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Tenths(data, 124, typeof(short))));
                }

                // Per-pulse-state entries. Each lambda receives the state and fetches that state's
                // snapshot, and every value is parsed from the same per-state reply. Power fields
                // sit at 4, 8, 12 and 16, impedance R and X at 20 and 24, frequency at 28 (uint),
                // regulation mode at 36 (byte), and duration at 40 (uint, in tenths). This list is
                // identical in both modes apart from the label, so a change to an offset here
                // likely needs the same change in the non-ALTEVEL list.
                MLPLoggingEntries = new List<MLPLoggingVariable>
                {
                    new MLPLoggingVariable("Duration", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Tenths(data, 40, typeof(uint))),
                    new MLPLoggingVariable("Forward Power", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new MLPLoggingVariable("Reflected Power", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new MLPLoggingVariable("Delivered Power", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 12)),
                    new MLPLoggingVariable("Setpoint", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 16)),
                    new MLPLoggingVariable("Actual Frequency (KHz)", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Standard(data, 28, typeof(uint))),
                    new MLPLoggingVariable("Real Impedance (R)", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_ImpedanceSnapshot(data, 20)),
                    new MLPLoggingVariable("Reactive Impedance (X)", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_ImpedanceSnapshot(data, 24)),
                    new MLPLoggingVariable("Regulation Mode", snap, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Standard(data, 36, typeof(byte)))
                };
                // Required. Without this return, execution would continue into the non-ALTEVEL
                // branch, which would overwrite both lists with the shorter set.
                return;
            }

            // Label for the snapshot used outside ALTEVEL mode. Offsets below must match this
            // reply, not the ALTEVEL one, even where the numbers happen to be the same.
            const string snapshot = "219";

            // Reduced set for non-ALTEVEL modes: the process-status bytes, control mode, warnings,
            // faults and coldplate temperature. There are no supply, ADC or thermistor entries,
            // and Features.TwoInverters is not consulted here.
            LoggingEntries = new List<LoggingEntry>
            {
                new LoggingVariable("Process Status 1", snapshot, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 32, typeof(byte))),
                new LoggingVariable("Process Status 2", snapshot, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 33, typeof(byte))),
                new LoggingVariable("Process Status 3", snapshot, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 34, typeof(byte))),
                new LoggingVariable("Process Status 4", snapshot, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 35, typeof(byte))),
                new LoggingVariable("Control Mode", snapshot, LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 37, typeof(byte))),
                new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), LoggingParseVarData_CodeList),
                new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), LoggingParseVarData_CodeList),
                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }), data => LoggingParseVarData_Tenths(data, 0, typeof(ushort)))
            };

            // Same per-state fields and offsets as the ALTEVEL list, read through the label set
            // above. Keep the two lists in step when changing a field.
            MLPLoggingEntries = new List<MLPLoggingVariable>
            {
                new MLPLoggingVariable("Duration", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Tenths(data, 40, typeof(uint))),
                new MLPLoggingVariable("Forward Power", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 4)),
                new MLPLoggingVariable("Reflected Power", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 8)),
                new MLPLoggingVariable("Delivered Power", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 12)),
                new MLPLoggingVariable("Setpoint", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_PowerSnapshot(data, 16)),
                new MLPLoggingVariable("Actual Frequency (KHz)", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Standard(data, 28, typeof(uint))),
                new MLPLoggingVariable("Real Impedance (R)", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_ImpedanceSnapshot(data, 20)),
                new MLPLoggingVariable("Reactive Impedance (X)", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_ImpedanceSnapshot(data, 24)),
                new MLPLoggingVariable("Regulation Mode", snapshot, state => LoggingGetVarData_StateSnapshot(state), data => LoggingParseVarData_Standard(data, 36, typeof(byte)))
            };
        }
    }
}
