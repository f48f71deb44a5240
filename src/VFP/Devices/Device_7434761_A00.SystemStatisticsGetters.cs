/*
 * Reads live status, statistics and fault data from the connected device over Comm. Each method
 * builds an AEBusCmdData from a command byte plus selector arguments and runs it through
 * Comm.Execute. On a zero result it decodes fixed offsets of ReceivedData with BitConverter into
 * its ref outputs; otherwise it returns the nonzero code with no decoding. GetSnapshot fills a
 * SnapshotVars dictionary from one bulk reply, picking its command and byte layout by VFP_MODE,
 * and updates the shared RegulationMode and State0RegulationMode members on the way. The 0xDC
 * methods share one request shape, a category word then a page or index word: fault and warning
 * readers page until the device-reported last page, and statistic descriptions are cached in
 * systemStatisticsDescriptions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VFP.Tools;
using VFP.Lib;
using System.Windows.Forms;


namespace VFP.Devices
{
    partial class Device_7434761_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IPhaseAngleMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly, VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings,
         VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,
         VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl,
         VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition, VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
         VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
         VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
         VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
         VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
         VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic, VFP.Forms.Technical.Measurement.IPhaseAngleFET,
         VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA,
         VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
         VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile,
         VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        // Overwrites or adds entries in the caller's dictionary without clearing it, so keys the
        // chosen branch doesn't set keep any earlier values. If the bulk read fails, its code is
        // returned before any entry is touched; after that the method returns 0 even when a
        // follow-up read fails.
        public override Int32 GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // In AE mode the bulk reply carries impedance itself and the DC readings come from
            // separate calls; the other branch is the reverse.
            if (VFP.Lib.AppStatus.VFP_MODE == VFPMode.AE)
            {
                AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDE);

                // Selector 2 picks the reply whose layout the offsets below decode.
                response.WriteByte(2);

                Int32 ret = Comm.Execute(response, true);
                if (ret != 0)
                {
                    return ret;
                }

                // Each field gets a fresh array holding a raw byte copy, so values stay in the
                // device's byte order and are decoded by whoever reads the dictionary; offsets 24
                // to 27 are not extracted in this layout.
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(response.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(response.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(response.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(response.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(response.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(response.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the two-byte field goes into the RegulationMode member,
                // so other code sees the mode from the latest snapshot.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.OutputPhase] = new byte[2];
                Array.Copy(response.ReceivedData, 22, snapshotValues[SnapshotVars.OutputPhase], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(response.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(response.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(response.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(response.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(response.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(response.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // As with RegulationMode, only the first byte of the state 0 field is kept in
                // State0RegulationMode.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(response.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.State0OutputPhase] = new byte[2];
                Array.Copy(response.ReceivedData, 50, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived, not copied: it is bit 5 of the first ProcessStatus byte,
                // e.g. 0x25 >> 5 is 1 and & 0x01 gives 1, while 0x1F gives 0. ProcessStatus must
                // already be filled, as it is just above.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(response.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode takes the single byte at 55, skipping 54; the next field read starts
                // at 120.
                Array.Copy(response.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                // Output voltage and current for both states sit together at 120 to 135 as
                // four-byte fields.
                Array.Copy(response.ReceivedData, 120, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(response.ReceivedData, 124, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);

                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(response.ReceivedData, 128, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(response.ReceivedData, 132, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                // us is reused for all three DC reads; each entry is written only when its own
                // read returns 0, and a failed read leaves that key as it was without failing the
                // snapshot.
                UInt16 us = 0;
                ret = GetDCVoltage(ref us);
                if (ret == 0)
                {
                    // BitConverter.GetBytes turns the UInt16 into a two-byte array, the same width
                    // the other branch copies for its DC fields.
                    snapshotValues[SnapshotVars.DCVoltage] = BitConverter.GetBytes(us);
                }

                ret = GetDCCurrent(ref us);
                if (ret == 0)
                {
                    snapshotValues[SnapshotVars.DCCurrent] = BitConverter.GetBytes(us);
                }

                ret = GetDCPower(ref us);
                if (ret == 0)
                {
                    snapshotValues[SnapshotVars.DCPower] = BitConverter.GetBytes(us);
                }

                // Full keeps the whole reply, sized to ReceivedDataLength, so consumers can reach
                // fields not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[response.ReceivedDataLength];
                Array.Copy(response.ReceivedData, snapshotValues[SnapshotVars.Full], response.ReceivedDataLength);

                return 0;
            }
            else
            {
                // Non-ALTEVEL mode uses command 0xDB with selector 16; its layout differs from the
                // ALTEVEL branch, e.g. delivered power sits at offset 6 rather than 4.
                AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDB);

                // Selector 16 picks the reply for this layout; most fields sit later than in the
                // AE layout, e.g. Frequency at 20 rather than 16.
                response.WriteByte(16);

                Int32 ret = Comm.Execute(response, true);
                if (ret != 0)
                {
                    return ret;
                }

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(response.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(response.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(response.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(response.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(response.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(response.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(response.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                // Unlike the ALTEVEL branch, State0RegulationMode is not updated from this field
                // here.
                Array.Copy(response.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(response.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Same bit 5 test on the first ProcessStatus byte as the AE branch, here with
                // ProcessStatus taken from offset 50.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(response.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // DC power, voltage and current come straight from this reply as two-byte fields
                // at 58, 60 and 62.
                snapshotValues[SnapshotVars.DCPower] = new byte[2];
                Array.Copy(response.ReceivedData, 58, snapshotValues[SnapshotVars.DCPower], 0, 2);

                snapshotValues[SnapshotVars.DCVoltage] = new byte[2];
                Array.Copy(response.ReceivedData, 60, snapshotValues[SnapshotVars.DCVoltage], 0, 2);

                snapshotValues[SnapshotVars.DCCurrent] = new byte[2];
                Array.Copy(response.ReceivedData, 62, snapshotValues[SnapshotVars.DCCurrent], 0, 2);

                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                Array.Copy(response.ReceivedData, 64, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(response.ReceivedData, 68, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);

                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(response.ReceivedData, 72, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);

                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(response.ReceivedData, 76, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                // Output phase for both states comes last in this layout, at 80 and 82, instead of
                // near the start as in the AE reply.
                snapshotValues[SnapshotVars.OutputPhase] = new byte[2];
                Array.Copy(response.ReceivedData, 80, snapshotValues[SnapshotVars.OutputPhase], 0, 2);

                snapshotValues[SnapshotVars.State0OutputPhase] = new byte[2];
                Array.Copy(response.ReceivedData, 82, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);

                // Full is captured before the impedance calls, so it holds only the 0xDB reply.
                snapshotValues[SnapshotVars.Full] = new byte[response.ReceivedDataLength];
                Array.Copy(response.ReceivedData, snapshotValues[SnapshotVars.Full], response.ReceivedDataLength);

                Int32 realImp = 0;
                Int32 reactiveImp = 0;
                // Impedance isn't taken from this reply, so it is read per state: GetImpedance(1)
                // fills RealImpedance and ReactiveImpedance as four-byte arrays, and both are left
                // unset on a nonzero return.
                ret = GetImpedance(1, ref realImp, ref reactiveImp);
                if (ret == 0)
                {
                    snapshotValues[SnapshotVars.RealImpedance] = BitConverter.GetBytes(realImp);
                    snapshotValues[SnapshotVars.ReactiveImpedance] = BitConverter.GetBytes(reactiveImp);
                }

                // The State0 impedance entries are read only when Features.DualPulsing is set;
                // realImp and reactiveImp are reused, which is harmless because the main entries
                // were already stored as new arrays.
                if (Features.DualPulsing)
                {
                    ret = GetImpedance(0, ref realImp, ref reactiveImp);
                    if (ret == 0)
                    {
                        snapshotValues[SnapshotVars.State0RealImpedance] = BitConverter.GetBytes(realImp);
                        snapshotValues[SnapshotVars.State0ReactiveImpedance] = BitConverter.GetBytes(reactiveImp);
                    }
                }

                return 0;
            }
        }

        // Category word 0 with page 0 returns the whole statistics block as packed 32-bit values;
        // stats is replaced only on success.
        public virtual Int32 GetSystemStatistics(ref UInt32[] stats)
        {
            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDC);

            response.WriteUShort(0);
            response.WriteUShort(0);

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            // The length is the reply size divided by 4 and rounded down, so trailing bytes are
            // dropped: an 18-byte reply gives 4 values from offsets 0, 4, 8 and 12, and an empty
            // reply gives an empty array.
            stats = new UInt32[(response.ReceivedDataLength / 4)];

            for (UInt16 x = 0; x < stats.Length; ++x)
            {
                stats[x] = BitConverter.ToUInt32(response.ReceivedData, x * 4);
            }

            return ret;
        }

        // Collects fault statistic records from every page as pairs of a 16-bit field and a 32-bit
        // field. The list is replaced on entry, so when a page fails the caller holds the records
        // from earlier pages along with the error code.
        public virtual Int32 GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();

            UInt16 readPage = 0;
            UInt16 maxPage = 0;
            UInt16 numStats = 0;
            Int32 statOffset = 0;
            Int32 ret = 0;

            // A do-while, so page 0 is always requested and supplies the first maxPage; the loop
            // then runs while readPage <= maxPage, e.g. a maxPage of 2 reads pages 0, 1 and 2.
            do
            {
                AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDC);

                // Category word 1 is what this method sends; GetWarningStats uses the same paging
                // with 2.
                response.WriteUShort(1);
                response.WriteUShort(readPage);

                ret = Comm.Execute(response, true);
                if (ret != 0)
                {
                    return ret;
                }

                // Every page reply carries maxPage at offset 2 and this page's record count at
                // offset 4; maxPage is re-read each time and drives the loop condition.
                maxPage = BitConverter.ToUInt16(response.ReceivedData, 2);

                numStats = BitConverter.ToUInt16(response.ReceivedData, 4);

                for (UInt16 x = 0; x < numStats; ++x)
                {
                    // Records are 6 bytes each and start at offset 6, after the header: record 0
                    // reads its UInt16 at 6 and UInt32 at 8, and record 1 reads at 12 and 14.
                    statOffset = (x + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(response.ReceivedData, statOffset), BitConverter.ToUInt32(response.ReceivedData, statOffset + 2)));
                }

                ++readPage;
            } while (readPage <= maxPage);

            return ret;
        }

        // Same paging and 6-byte record layout as GetFaultStats but with category word 2; records
        // from earlier pages stay in warningStats when a later page fails.
        public virtual Int32 GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();

            UInt16 readPage = 0;
            UInt16 maxPage = 0;
            UInt16 numStats = 0;
            Int32 statOffset = 0;
            Int32 ret = 0;

            do
            {
                AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDC);

                response.WriteUShort(2);
                response.WriteUShort(readPage);

                ret = Comm.Execute(response, true);
                if (ret != 0)
                {
                    return ret;
                }

                maxPage = BitConverter.ToUInt16(response.ReceivedData, 2);

                numStats = BitConverter.ToUInt16(response.ReceivedData, 4);

                for (UInt16 x = 0; x < numStats; ++x)
                {
                    statOffset = (x + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(response.ReceivedData, statOffset), BitConverter.ToUInt32(response.ReceivedData, statOffset + 2)));
                }

                ++readPage;
            } while (readPage <= maxPage);

            return ret;
        }

        // Category 3 returns the maximum coldplate value as a signed 32-bit field at offset 0,
        // followed by a timestamp of BCD bytes read in reverse order from 11 down to 4, with byte
        // 8 not read. The ref outputs are written only on success.
        public virtual Int32 GetMaximumColdplateTemperatureStats(ref Int32 MaxTemp, ref Int32 Year, ref Int32 Month, ref Int32 Day, ref Int32 Hour, ref Int32 Minute, ref Int32 Second, ref Int32 Milli)
        {
            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDC);

            response.WriteUShort(3);
            response.WriteUShort(0);

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            MaxTemp = BitConverter.ToInt32(response.ReceivedData, 0);
            // BCDByteToInt reads a byte as two decimal digits, e.g. 0x24 gives 24, so Year comes
            // back as a two-digit value.
            Year = ByteTools.BCDByteToInt(response.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(response.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(response.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(response.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(response.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(response.ReceivedData[5]);
            // The millisecond byte is scaled by 10, e.g. 0x42 decodes to 42 and gives 420, so
            // Milli moves in steps of ten.
            Milli = ByteTools.BCDByteToInt(response.ReceivedData[4]) * 10;

            return ret;
        }

        // Returns the text for a statistic index and asks the device only when the cache misses.
        // An index whose read fails is not cached and is requested again on the next call.
        public virtual Int32 GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDC);

            // Category 4 with the index is the same request GetIndividualSystemStatistic sends;
            // here only the text part is kept.
            response.WriteUShort(4);
            response.WriteUShort(index);

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            description = System.Text.Encoding.Default.GetString(response.ReceivedData, 0, response.ReceivedDataLength);

            // Dropping the first 8 characters removes the header that GetIndividualSystemStatistic
            // reads as binary fields from bytes 0 to 7.
            description = description.Substring(8);
            
            // Stored by index so that the next call for it returns at the top without device
            // traffic.
            systemStatisticsDescriptions[index] = description;

            return ret;
        }

        // Sends the same category 4 request as GetSystemStatisticsDefinition but decodes the
        // header and skips the cache: lastIndex from offset 2, value from offset 4 and the text
        // from offset 8 onward.
        public virtual Int32 GetIndividualSystemStatistic(UInt16 index, ref UInt16 lastIndex, ref UInt32 value, ref string description)
        {
            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDC);

            response.WriteUShort(4);
            response.WriteUShort(index);

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            // A reply shorter than 8 bytes can't hold the header, so -1 is returned before any
            // offset is read and the ref outputs keep their values.
            if (response.ReceivedDataLength < 8)
            {
                return -1;
            }

            lastIndex = BitConverter.ToUInt16(response.ReceivedData, 2);
            value = BitConverter.ToUInt32(response.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(response.ReceivedData, 8, response.ReceivedDataLength - 8);

            return ret;
        }

        // Requests index 1 and keeps only the UInt16 at offset 2, the same field
        // GetIndividualSystemStatistic returns as lastIndex.
        public virtual Int32 GetSystemStatisticsCount(ref UInt16 StatisticsCount)
        {
            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDC);

            response.WriteUShort(4);
            response.WriteUShort(1);

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            StatisticsCount = BitConverter.ToUInt16(response.ReceivedData, 2);

            return ret;
        }

        // Command 0xDD takes the section added to 0x0100 as one word, e.g. section 3 writes
        // 0x0103.
        public virtual Int32 GetTemporaryPINNumber(UInt16 section, ref string pinNum)
        {
            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDD);

            response.WriteUShort((ushort)(0x0100 + section));

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                // On failure the caller still gets a 31-character string of '0' characters
                // together with the error code.
                pinNum = new string('0', 31);
                return ret;
            }

            // NUL characters are removed wherever they occur, then spaces pad the text to at least
            // 31 characters; PadRight never shortens a longer result.
            pinNum = System.Text.Encoding.Default.GetString(response.ReceivedData, 0, response.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return ret;
        }

        // The caller's list is cleared first, so it has to be non-null, and it is empty after a
        // failed read.
        public virtual Int32 GetFaultCodeList(ref List<UInt16> faultList)
        {
            faultList.Clear();

            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDF);

            response.WriteByte(1);

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reads consecutive UInt16 codes; the bound of length minus 1 skips an odd trailing
            // byte, e.g. 5 bytes give codes from offsets 0 and 2, and 0 bytes give none.
            for (Int32 x = 0; x < response.ReceivedDataLength - 1; x += 2)
            {
                faultList.Add(BitConverter.ToUInt16(response.ReceivedData, x));
            }

            return ret;
        }

        // Same as GetFaultCodeList, but with selector 2 instead of 1.
        public virtual Int32 GetWarningCodeList(ref List<UInt16> warningList)
        {
            warningList.Clear();

            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xDF);

            response.WriteByte(2);

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            for (Int32 x = 0; x < response.ReceivedDataLength - 1; x += 2)
            {
                warningList.Add(BitConverter.ToUInt16(response.ReceivedData, x));
            }

            return ret;
        }
        // State 0 is sent as selector 2 and state 1 as selector 1. The reply holds the real part
        // at offset 0 and the imaginary part at offset 4, both signed 32-bit, and GetSnapshot
        // stores them as four-byte arrays.
        public virtual Int32 GetImpedance(Int32 state, ref Int32 real, ref Int32 imaginary)
        {
            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xE1);

            if (state == 0) // read impedance of state 0
            {
                response.WriteByte(2);
            }
            else if (state == 1) // read impedance of state 1
            {
                response.WriteByte(1);
            }

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            real = BitConverter.ToInt32(response.ReceivedData, 0);
            imaginary = BitConverter.ToInt32(response.ReceivedData, 4);

            return ret;

        }

        // Command 0xE4 with selector 0 returns the temperature as a signed 16-bit field at offset
        // 0, so negative readings come through as negative values.
        public virtual Int32 GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            AECommLibrary.AEBusCmdData response = new AECommLibrary.AEBusCmdData(0xE4);

            response.WriteByte(0);

            Int32 ret = Comm.Execute(response, true);
            if (ret != 0)
            {
                return ret;
            }

            coldplateTemp = BitConverter.ToInt16(response.ReceivedData, 0);

            return ret;
        }

    }
}
