/*
 * Reads live readings, counters and fault or warning codes from the generator over the AE bus and
 * unpacks them into the caller's dictionaries, arrays, lists and ref parameters. Each method
 * builds one AEBusCmdData from a command byte and a selector and runs it through Comm.Execute. If
 * that call returns nonzero, the method returns the code at once without parsing the reply; zero
 * means success. GetSnapshot picks one of two reply layouts by AppStatus.VFP_MODE and adds fields
 * missing from that layout by calling GetImpedance or the DC getters. The 0xDC methods share one
 * command whose first ushort chooses totals, fault counts, warning counts, the coldplate maximum
 * or description records.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using VFP.Forms.Technical;
using VFP.Forms.Main;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Lib;
using VFP.Tools;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Logging;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Statistics;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.ResetStatistics;

namespace VFP.Devices
{
    partial class Device_7434752_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        // Fills snapshotValues with raw byte slices of one status reply, keyed by SnapshotVars. It
        // also caches regulation mode in RegulationMode, and in the AE branch State0RegulationMode
        // as well. Each key gets a fresh array, so arrays the caller already holds are not changed
        // in place. Keys the chosen branch never writes, or whose extra helper read fails, keep
        // whatever the dictionary held before. Returns the main command's error code, or 0 once
        // that command has succeeded, even if a later helper read failed.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The mode chooses both the command and the byte layout. Offsets in one branch do not
            // apply to the other, so a field moved in one branch has to be changed there alone.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // ALTEVEL mode reads the whole snapshot with command 0xDE and selector 2. The
                // offsets below are positions in that reply and must match its layout byte for
                // byte.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDE);
                cmd.WriteByte(2);
                // On failure nothing has been written to snapshotValues yet, so the caller's
                // dictionary is unchanged.
                int rc = Comm.Execute(cmd, true);
                if (rc != 0)
                    return rc;

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                // Reply bytes 0–3 are not copied to any key. Fields are copied as raw bytes in
                // reply order, with no conversion.
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the low byte of the 2-byte field is kept. For bytes 0x03 0x00 the cached
                // mode becomes 3, and the high byte is ignored.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.OutputPhase] = new byte[2];
                Array.Copy(cmd.ReceivedData, 22, snapshotValues[SnapshotVars.OutputPhase], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                // Bytes 24–27 are skipped. State-0 fields up to regulation mode sit 24 bytes past
                // their state-1 counterparts, for example DeliveredPower at 4 and
                // State0DeliveredPower at 28, or Frequency at 16 and State0Frequency at 40.
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // In ALTEVEL mode the state-0 regulation mode is also cached. The other branch
                // only stores it in the map.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // ProcessStatus sits between state-0 regulation mode and state-0 output phase,
                // which is why State0OutputPhase is at 50 rather than 46.
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.State0OutputPhase] = new byte[2];
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);

                //the ProcessStatus value is used to extract the emulated OutputOn value.
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte. A byte of 0x24 gives (0x24 >>
                // 5) & 1 = 1, and 0x1F gives 0. ProcessStatus must be stored before this line
                // runs.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // ControlLoopStatus takes bytes 52–53 and ControlMode the single byte at 55. Byte
                // 54 is not copied.
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                // Bytes 56–119 are not mapped to any key. They can be reached only through the
                // Full entry below.
                Array.Copy(cmd.ReceivedData, 120, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 124, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);

                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(cmd.ReceivedData, 128, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 132, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                // In ALTEVEL mode the DC readings are not in the 0xDE reply, so each is fetched
                // with its own call. One ushort is reused for all three. BitConverter.GetBytes
                // makes a new array each time, so earlier entries are not changed.
                ushort output = 0;

                // A failed DC read leaves its key untouched. rc is overwritten by the next call
                // and never checked again, so this branch still returns 0.
                rc = GetDCVoltage(ref output);
                if (rc == 0)
                {
                    // GetBytes on a ushort gives a 2-byte array, the same width as the DC fields
                    // copied in the other branch.
                    snapshotValues[SnapshotVars.DCVoltage] = BitConverter.GetBytes(output);
                }

                rc = GetDCCurrent(ref output);
                if (rc == 0)
                {
                    snapshotValues[SnapshotVars.DCCurrent] = BitConverter.GetBytes(output);
                }

                rc = GetDCPower(ref output);
                if (rc == 0)
                {
                    snapshotValues[SnapshotVars.DCPower] = BitConverter.GetBytes(output);
                }

                //store the full recieved data array within the full snapshotValues used primarily for logging purposes
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                // The copy length is ReceivedDataLength, so Full is sized to the reply length the
                // command reports.
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
            else
            {
                // Outside ALTEVEL mode, command 0xDB with selector 0x10 gives a reply with DC
                // power, voltage and current built in, but without impedance.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDB);
                cmd.WriteByte(0x10);
                // As in the other branch, a failure here returns before any key is written.
                int rc = Comm.Execute(cmd, true);
                if (rc != 0)
                    return rc;

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                // This layout starts its first field at offset 6, two bytes later than the AE
                // layout. Bytes 10–19 are not copied to any key.
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                // State-0 fields repeat the state-1 pattern 24 bytes later: DeliveredPower 6 and
                // State0DeliveredPower 30, Setpoint 8 and 32, Frequency 20 and 44, RegulationMode
                // 24 and 48.
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                // Unlike the ALTEVEL branch, State0RegulationMode is not updated from this field
                // here.
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // State0RegulationMode ends at byte 49, so ProcessStatus occupies bytes 50–53 in
                // this layout.
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                //the ProcessStatus value is used to extract the emulated OutputOn value.
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // This uses the same bit 5 as in the ALTEVEL branch, but ProcessStatus comes from
                // offset 50 in this layout.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is the byte at 54, right after ProcessStatus. Bytes 55–57 are not
                // copied.
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.DCPower] = new byte[2];
                // The order here is power, voltage, current at 58, 60 and 62, each 2 bytes wide.
                // The other branch fetches them in the order voltage, current, power.
                Array.Copy(cmd.ReceivedData, 58, snapshotValues[SnapshotVars.DCPower], 0, 2);

                snapshotValues[SnapshotVars.DCVoltage] = new byte[2];
                Array.Copy(cmd.ReceivedData, 60, snapshotValues[SnapshotVars.DCVoltage], 0, 2);

                snapshotValues[SnapshotVars.DCCurrent] = new byte[2];
                Array.Copy(cmd.ReceivedData, 62, snapshotValues[SnapshotVars.DCCurrent], 0, 2);

                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                // Output voltage and current for both states run from 64 to 79 as 4-byte fields.
                // Output phase for state 1 and state 0 follows at 80 and 82.
                Array.Copy(cmd.ReceivedData, 64, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 68, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);

                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(cmd.ReceivedData, 72, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 76, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                snapshotValues[SnapshotVars.OutputPhase] = new byte[2];
                Array.Copy(cmd.ReceivedData, 80, snapshotValues[SnapshotVars.OutputPhase], 0, 2);

                snapshotValues[SnapshotVars.State0OutputPhase] = new byte[2];
                Array.Copy(cmd.ReceivedData, 82, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);

                //store the full recieved data array within the full snapshotValues used primarily for logging purposes
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                // Full is written before the impedance reads, so it holds only the 0xDB reply and
                // no impedance bytes.
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                int real = 0;
                int reactive = 0;

                // State 1 fills the main impedance keys; GetImpedance turns it into selector 0x01.
                // The int results become 4-byte arrays, the same width as the impedance slices in
                // the AE branch.
                rc = GetImpedance(1, ref real, ref reactive);
                if (rc == 0)
                {
                    snapshotValues[SnapshotVars.RealImpedance] = BitConverter.GetBytes(real);
                    snapshotValues[SnapshotVars.ReactiveImpedance] = BitConverter.GetBytes(reactive);
                }

                // State-0 impedance is read only when Features.DualPulsing is set. Otherwise the
                // two State0 impedance keys keep their prior entries, if any. real and reactive
                // are reused, and a failed state-0 read stores nothing.
                if (Features.DualPulsing)
                {
                    rc = GetImpedance(0, ref real, ref reactive);
                    if (rc == 0)
                    {
                        snapshotValues[SnapshotVars.State0RealImpedance] = BitConverter.GetBytes(real);
                        snapshotValues[SnapshotVars.State0ReactiveImpedance] = BitConverter.GetBytes(reactive);
                    }
                }

                // Impedance read failures do not change this result.
                return 0;
            }
        }

        // Requests 0xDC type 0 and turns the reply into consecutive 4-byte unsigned values read
        // with BitConverter. The caller's array is replaced, so its incoming size does not matter;
        // the new length follows the reply. On failure the caller's array is left as it was.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDC);
            cmd.WriteUShort(0x0); // use the statistic list revision 0 (current one)
            cmd.WriteUShort(0x0); // GET = 0x00 SET = 0x01
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            // may not have all the stats, default is 0
            stats = new uint[cmd.ReceivedDataLength / 4];
            // Integer division drops a trailing partial value. A 42-byte reply yields 10 entries
            // and ignores the last 2 bytes, and an empty reply yields an empty array.
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }

            return rc;
        }

        // Collects fault counters as (index, count) pairs by requesting 0xDC type 1 one page at a
        // time. The caller's list is replaced by a new one at the start. If a later page fails,
        // the caller still sees the pairs gathered from earlier pages.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();
            ushort page = 0x00;
            int count = 0;

            ushort maxPage = 0x00;
            ushort stats_per_page = 0;
            int rc = 0;

            // The do-while always reads page 0 first, before maxPage is known. It then continues
            // until page passes the maxPage of the latest reply, so a reply reporting maxPage 2
            // leads to reading pages 0, 1 and 2.
            do
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDC);
                cmd.WriteUShort(0x01); // type 1 = fault stats
                cmd.WriteUShort(page); // set "page" for the index
                rc = Comm.Execute(cmd, true);
                if (rc != 0)
                    return rc;

                // Each page header holds the last page number at bytes 2–3 and the entry count at
                // bytes 4–5. Entries follow from byte 6, and bytes 0–1 are not read.
                maxPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                stats_per_page = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < stats_per_page; i++)
                {
                    // Entry i begins at 6 + 6·i. For i = 0 the index is read at 6 and the value at
                    // 8; for i = 1 they are read at 12 and 14.
                    count = (i + 1) * 6; // 2 bytes for the ushort index, 4 bytes for the uint value

                    // Arguments are evaluated left to right, so ToUInt16 reads at count before
                    // count += 2 moves the offset on to the 4-byte value.
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, count),
                                                           BitConverter.ToUInt32(cmd.ReceivedData, (count += 2))));
                }

                // go to the next page
                page++;

            } while (page <= maxPage);

            // rc is 0 here, since any failure returned from inside the loop.
            return rc;
        }

        // Uses the same paging and 6-byte entry layout as GetFaultStats, with type 2 instead of
        // type 1. A change to the page or entry layout has to be made in both readers.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort page = 0x00;
            int count = 0;

            ushort maxPage = 0x00;
            ushort stats_per_page = 0;
            int rc = 0;

            do
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDC);
                cmd.WriteUShort(0x02); // type 2 = warning stats
                cmd.WriteUShort(page); // set "page" for the index
                rc = Comm.Execute(cmd, true);
                if (rc != 0)
                    return rc;

                maxPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                stats_per_page = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < stats_per_page; i++)
                {
                    count = (i + 1) * 6; // 2 bytes for the ushort index, 4 bytes for the uint value

                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, count),
                                                             BitConverter.ToUInt32(cmd.ReceivedData, (count += 2))));
                }

                // go to the next page
                page++;

            } while (page <= maxPage);

            return rc;
        }

        // Reads 0xDC type 3, page 0, and returns the stored maximum coldplate temperature and the
        // time it was recorded. All ref outputs are set only when the command succeeds.
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDC);
            cmd.WriteUShort(0x03); // type 3 = min & max cold plate temperature readings
            cmd.WriteUShort(0x00); // set "page" for the index
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            // The maximum is a signed 32-bit value at bytes 0–3; the timestamp bytes start at 4.
            MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);

            // TS structure, in BCD
            //    byte seconds;
            //    byte minutes;
            //    byte hours;
            //    byte weekdays;
            //    byte date;
            //    byte month;
            //    byte years;
            //    byte hundred_seconds;

            Year = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            // The code takes year, month and day from bytes 11, 10 and 9, and the time of day from
            // bytes 7, 6, 5 and 4 below. Byte 8 is never read, and each byte is decoded by
            // BCDByteToInt.
            Month = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            Day = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[9]);

            Hour = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            Minute = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            Second = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // Hundredths become milliseconds by multiplying by 10, so a decoded 37 gives Milli =
            // 370, and Milli is always a multiple of 10.
            Milli = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;   // From documentation (hundreds of seconds)

            return rc;
        }

        // Returns the text for one statistic index, from systemStatisticsDescriptions when it is
        // there and otherwise from 0xDC type 4. A cached string is returned with no bus traffic.
        // Only successful reads are cached, so an index whose read failed is requested again on
        // the next call.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDC);
            cmd.WriteUShort(0x04); // type 4 = stats description
            cmd.WriteUShort(index);  // index into the description
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            // The whole reply is decoded, then the first 8 characters are dropped.
            // GetIndividualSystemStatistic reads the last index and the value from that header.
            // Substring(8) needs at least 8 decoded characters and throws
            // ArgumentOutOfRangeException on a shorter string.
            description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            description = description.Substring(8);  // First 8 bytes are not part of the description
            // Assigning through the indexer overwrites, so a repeated index just replaces the
            // stored text.
            systemStatisticsDescriptions[index] = description;

            return rc;
        }

        // Sends the same type 4 request but also returns the header fields: lastIndex from bytes
        // 2–3, value from bytes 4–7, and the description decoded from byte 8 onward. Unlike
        // GetSystemStatisticsDefinition, nothing is cached here.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDC);
            cmd.WriteUShort(0x04); // type 4 = stats description
            cmd.WriteUShort(index);  // index into the description
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            // A reply shorter than the 8-byte header returns -1 and leaves every ref output
            // unchanged. A reply of exactly 8 bytes gives an empty description.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }

            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return rc;
        }

        // Requests the type 4 record for index 1 and takes the ushort at bytes 2–3 as the count.
        // GetIndividualSystemStatistic returns that same field as lastIndex.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDC);
            cmd.WriteUShort(0x04); // type 4 = stats description
            cmd.WriteUShort(1);  // index into the description
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return rc;
        }

        // Fills the caller's list with 16-bit codes from command 0xDF with selector 0x01. The list
        // must already exist, because it is cleared rather than replaced. If the command fails,
        // the list is left empty.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDF);
            cmd.WriteByte(0x01);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            // The loop stops before a lone last byte. A 7-byte reply gives codes from offsets 0, 2
            // and 4, and a 0- or 1-byte reply gives none.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));

            return rc;
        }

        // Works like GetFaultCodeList with selector 0x02: the list is cleared first and stays
        // empty if the command fails.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xDF);
            cmd.WriteByte(0x02);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));

            return rc;
        }

        // Reads real and imaginary impedance for one pulsing state with command 0xE1. State 0
        // sends selector 0x02 and state 1 sends 0x01. Any other state value sends the command with
        // no selector byte.
        public virtual int GetImpedance(int state, ref int real, ref int imaginary)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xE1);
            if (state == 0)
            {
                cmd.WriteByte(0x02); // state 0 values
            }
            else if (state == 1)
            {
                cmd.WriteByte(0x01); // state 1 values
            }
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            // Both parts are signed 32-bit values, real at bytes 0–3 and imaginary at 4–7. The ref
            // outputs change only when the command succeeds.
            real = BitConverter.ToInt32(cmd.ReceivedData, 0);
            imaginary = BitConverter.ToInt32(cmd.ReceivedData, 4);

            return rc;
        }

        // Command 0xE4 serves all three temperature readers here: selector 0 for the coldplate, 1
        // for water in and 2 for water out. Each returns the signed 16-bit value at bytes 0–1,
        // with no scaling applied.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xE4);
            cmd.WriteByte(0x00);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }

        // Selector 0x01 of command 0xE4; temp is left unchanged if the command fails.
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xE4);
            cmd.WriteByte(0x01);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }

        // Selector 0x02 of command 0xE4; like the other two readers, it reads the signed 16-bit
        // value at offset 0.
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xE4);
            cmd.WriteByte(0x02);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
                return rc;

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
    }
}
