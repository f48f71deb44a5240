/*
 * Reads a device's live values, statistics and settings over a command bus: a snapshot of power,
 * impedance, frequency and status fields, cumulative system, fault and warning statistics, active
 * fault and warning codes, thermistor temperatures and frequency-step limits. Each method builds
 * an AEBusCmdData from a command number and selector bytes and runs it through Comm.Execute. A
 * nonzero result from Execute is returned unchanged; otherwise the method copies or converts
 * slices of ReceivedData into its ref parameters and returns 0. Most numeric fields are read with
 * BitConverter, so they follow the host's byte order. Three pieces of state outlive a call: the
 * RegulationMode and State0RegulationMode members written by GetSnapshot, and the
 * systemStatisticsDescriptions cache filled by GetSystemStatisticsDefinition. The thermistor
 * selectors depend on the first character of PIN, so PIN must be set before any boost,
 * half-bridge, buck or RF control temperature is read.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;

namespace VFP.Devices
{
    internal partial class Device_7434771_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo,IProcessStatus, IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork,VFP.Forms.Configuration.Watchdog.IWatchdog,VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditor,VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {


        // Fills snapshotValues with raw byte slices keyed by SnapshotVars and returns 0, or
        // returns the Comm error code. Every entry written gets a fresh array, so earlier arrays
        // held by callers are not changed. The dictionary is never cleared, so keys this call does
        // not write keep their values from earlier calls. As a side effect, the call also sets the
        // RegulationMode and State0RegulationMode members.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two branches read the same fields from different commands and different layouts.
            // In ALTEVEL mode, command 0xDE has no payload and the fields start at offset 0.
            // Otherwise, command 219 with selector 7 is used and most fields sit 2 to 4 bytes
            // later. If an offset changes in one branch, check the other branch separately,
            // because they are not a fixed shift apart.
            if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                AEBusCmdData aeCmd = new AEBusCmdData(0xDE);
                int aeVal = Comm.Execute(aeCmd, true);
                if (aeVal != 0)
                {
                    // The dictionary is not touched before this return, so after a failed call it
                    // still holds the previous snapshot's arrays.
                    return aeVal;
                }

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                System.Array.Copy(aeCmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                System.Array.Copy(aeCmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                System.Array.Copy(aeCmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the two-byte field is stored in RegulationMode. A field
                // of 0x03 0x00 sets 3, and the second byte is ignored here but kept in the
                // dictionary entry.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];



                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                System.Array.Copy(aeCmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                System.Array.Copy(aeCmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                System.Array.Copy(aeCmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                System.Array.Copy(aeCmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // This is the same one-byte rule applied to the State0 copy, so RegulationMode and
                // State0RegulationMode can differ after one snapshot.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                System.Array.Copy(aeCmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived from the copied ProcessStatus array, not from ReceivedData,
                // so it must stay after the ProcessStatus copy above.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x1);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // Bytes 50-51 follow ProcessStatus (46-49) and are skipped. ControlLoopStatus
                // exists only in the ALTEVEL layout.
                System.Array.Copy(aeCmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is a single byte at 55. Byte 54, between ControlLoopStatus (52-53)
                // and this field, is not exposed under any named key.
                Array.Copy(aeCmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full holds the whole response as received, including bytes the named keys skip,
                // so its length follows ReceivedDataLength rather than any fixed size.
                snapshotValues[SnapshotVars.Full] = new byte[aeCmd.ReceivedDataLength];
                Array.Copy(aeCmd.ReceivedData, snapshotValues[SnapshotVars.Full], aeCmd.ReceivedDataLength);

                return 0;
            }

            // In this layout, ForwardPower starts at offset 2 and bytes 10-11 are skipped before
            // RealImpedance at 12. Offsets from RegulationMode (24) onward are 4 bytes past the
            // ALTEVEL layout, and ProcessStatus (50) and ControlMode (54) are 4 and 1 bytes past
            // it. This response has no ControlLoopStatus entry, so callers must not assume that
            // key is present after a non-ALTEVEL snapshot.
            AEBusCmdData cmd = new AEBusCmdData(219);
            cmd.WriteByte(7);
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                // As in the other branch, a failure leaves the dictionary as it was before the
                // call.
                return rVal;
            }
            snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
            Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

            snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
            Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

            snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
            Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

            snapshotValues[SnapshotVars.Setpoint] = new byte[2];
            Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

            snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
            Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

            snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
            Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

            snapshotValues[SnapshotVars.Frequency] = new byte[4];
            Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

            snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
            Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
            // The same first-byte rule sets RegulationMode in this layout.
            RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];



            snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
            Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

            snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
            Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

            snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
            Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

            snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
            Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

            snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
            Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

            snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
            Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

            snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
            Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

            snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
            Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
            State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

            snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
            Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

            snapshotValues[SnapshotVars.OutputOn] = new byte[1];
            // OutputOn uses the same rule as the ALTEVEL branch: bit 5 of the first ProcessStatus
            // byte, so 0x20 gives 1 and 0x1F gives 0.
            snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x1);

            snapshotValues[SnapshotVars.ControlMode] = new byte[1];
            // In this layout ControlMode is read from the byte right after ProcessStatus (50-53),
            // not one byte later as in the other branch.
            Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

            snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
            // Here Full also includes bytes 0-1 and 10-11, which no named key covers.
            Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

            return 0;
        }
        #region Monitor_IF

        // Reads every cumulative statistic in one request and returns them as an array of 32-bit
        // counters, in the order of the response.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Command 220 is shared by all of the statistics methods below. The first ushort
            // written picks the kind of data: 0 for this counter block, 1 for fault pages, 2 for
            // warning pages, 3 for the coldplate maximum and 4 for one statistic's description.
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(0); // stat subcmd
            cmd.WriteUShort(0); // dummy
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // The array size comes from the response length, and integer division drops a trailing
            // partial value. For example, a 22-byte response gives 5 counters and the last 2 bytes
            // are ignored. An empty response gives an empty array.
            stats = new uint[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }
            return rVal;
        }

        // Collects (code, count) pairs from a paged response. Each page is requested by its index,
        // and the device reports the highest page index in every page.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // A new list replaces whatever the caller passed in. Because the parameter is ref, a
            // failure on a later page leaves the caller with the pairs gathered from earlier
            // pages.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort maxIndex = 0;
            ushort statCount = 0;
            int offset = 0;
            int rVal = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(220);
                cmd.WriteUShort(1); // fault subcmd
                cmd.WriteUShort(index);
                rVal = Comm.Execute(cmd, true);
                if (rVal != 0)
                {
                    return rVal;
                }
                // maxIndex is re-read from every page, so the value in the last page received
                // decides when the loop stops.
                maxIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                statCount = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                // Entries are 6 bytes each, a ushort code followed by a uint count, and start
                // after the 6-byte header. With statCount 3, pairs are read at offsets 6, 12 and
                // 18, so such a page needs at least 24 bytes.
                for (int i = 0; i < statCount; i++)
                {
                    offset = (i + 1) * (2 + 4); // skip 6 because first 6 bytes are normal part of binary reponse
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)));
                }
                // Because the test comes after the increment in a do-while, page 0 is always
                // requested. If maxIndex is 2, pages 0, 1 and 2 are fetched; if it is 0, only one
                // request is made.
                index++;
            }
            while (index <= maxIndex);
            return rVal;
        }

        // This works the same way as GetFaultStats, with subcommand 2, so the same paging, 6-byte
        // entry layout and partial-list-on-failure rule apply.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort maxIndex = 0;
            ushort statCount = 0;
            int offset = 0;
            int rVal = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(220);
                cmd.WriteUShort(2); // warning subcmd
                cmd.WriteUShort(index);
                rVal = Comm.Execute(cmd, true);
                if (rVal != 0)
                {
                    return rVal;
                }
                // The highest page index comes from the current page, exactly as in the fault
                // version.
                maxIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                statCount = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < statCount; i++)
                {
                    offset = (i + 1) * (2 + 4); // skip 6 because first 6 bytes are normal part of binary reponse
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)));
                }
                index++;
            }
            while (index <= maxIndex);
            return rVal;
        }

        // Reads the highest coldplate temperature recorded and the time it was recorded, using
        // subcommand 3 with a zero second word. The ref outputs are left unchanged if the command
        // fails.
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day,
            ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);

            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }

            // The temperature is a signed 32-bit value in bytes 0-3. The timestamp fields follow,
            // each in its own byte.
            MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Timestamp bytes run from the smallest unit upward: 4 hundredths, 5 seconds, 6
            // minutes, 7 hours, then 9 day, 10 month and 11 year. Byte 8 is not read.
            Year = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            Month = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            Day = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            Hour = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            Minute = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            Second = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The byte is decoded with BCDByteToInt and then multiplied by 10, so a byte that
            // decodes to 45 gives Milli = 450.
            Milli = (Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10);

            return rVal;
        }

        // Returns the text for one statistic index, asking the device only on the first request
        // for that index.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cached hit returns 0 with no bus traffic, so the text stays fixed for the life of
            // this object even if the device would report something else later.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }
            // This uses the same subcommand 4 request as GetIndividualSystemStatistic, but keeps
            // only the text part of the response.
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4); // stat desc subcmd
            cmd.WriteUShort(index);
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // Encoding.Default is used, so the decoded text depends on the runtime's default
            // encoding.
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // there seems to be other stuff that's garbage before the description, strip it off
            description = description.Substring(8);
            // The result is cached only after a successful read. A failed request stores nothing,
            // and the next call tries the device again.
            systemStatisticsDescriptions[index] = description;
            return rVal;
        }

        // Fetches one statistic by index and splits the response into the highest valid index, the
        // counter value and its text.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4); // desc subcmd
            cmd.WriteUShort(index);
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // A response shorter than the 8-byte header returns -1, and all three ref outputs are
            // left unchanged.
            if (cmd.ReceivedDataLength < 8) // something wrong...2 for not used, 2 for index, 4 for value, rest for desc
            {
                return -1;
            }

            lastIndex = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = System.BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // The text is whatever follows byte 8, decoded with Encoding.Default. An 8-byte
            // response gives an empty string.
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return rVal;
        }


        // Asks for statistic 1 with subcommand 4 and keeps only bytes 2-3, the same field
        // GetIndividualSystemStatistic returns as lastIndex. So the count reported here is that
        // last index value.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4); // desc subcmd
            cmd.WriteUShort(1);
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            StatisticsCount = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return rVal;
        }

        // Reads the list of currently active fault codes with command 223. The caller must pass an
        // existing list, because it is cleared in place rather than replaced.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the request, so if the command fails the caller gets an
            // empty list along with the error code.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData(223);
            cmd.WriteByte(1); // fault subcmd
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // Each code is two bytes, and the bound len - 1 ignores an odd trailing byte. A 7-byte
            // response gives codes at offsets 0, 2 and 4; an empty response adds nothing.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return rVal;
        }

        // Works like GetFaultCodeList, using subcommand 2 with the same clear-first and two-byte
        // parsing rules.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();
            AEBusCmdData cmd = new AEBusCmdData(223);
            cmd.WriteByte(2); // warning subcmd
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return rVal;
        }

        #endregion
        #region Temperature_Sensor_IF

        /// <summary>
        /// Get the current temperature of the coldplate thermister
        /// </summary>
        /// <param name="coldplateTemp">units = mdegC</param>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            // All thermistor reads use command 228 with a one-byte selector and return a signed
            // 16-bit value from bytes 0-1. The fixed selectors are 0 for coldplate, 1 for water in
            // and 2 for water out.
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(0);	// select coldplate thermister
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return rVal;
        }

        /// <summary>
        /// Get the current temperature of the water in thermister
        /// </summary>
        /// <param name="temp">units = mdegC</param>
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(1);	// select water in  thermister
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // Reads the same response layout as the coldplate read; only the selector differs.
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return rVal;
        }

        /// <summary>
        /// Get the current temperature of the water out thermister
        /// </summary>
        /// <param name="temp">units = mdegC</param>
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(2);	// select water out thermister
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // Reads the same response layout as the coldplate read; only the selector differs.
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return rVal;
        }

        /// <summary>
        /// Get the current temperature of de specific boost thermister
        /// </summary>
        /// <param name="T"> Thermister number</param>
        /// <param name="temp">units = mdegC</param>
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            // The selector table depends on PIN[0]. When it is 'B', boost uses selectors 7-12,
            // half bridge 13-15, buck 16-21 and RF control 22-27. For any other first character,
            // boost uses 7-8, half bridge 9, buck 10-11 and RF control 12-13.
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // Adding 6 maps T = 1..6 onto 7..12; for example, T = 4 sends selector 10.
                    byte subCommand = (byte)(T + 6);
                    cmd.WriteByte(subCommand);
                }
                else
                {
                    // An out-of-range T returns -1 before anything is sent, and temp is left
                    // unchanged.
                    return -1;
                }
            }
            else
            {
                // In the other layout only two boost thermistors can be addressed, so T = 3..6 is
                // rejected here even though it is valid when PIN starts with 'B'.
                if (T == 1)
                {
                    cmd.WriteByte(7);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(8);
                }
                else
                {
                    return -1;
                }
            }
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // The value is read only after a successful Execute, so temp keeps its old value
            // whenever -1 or a Comm error is returned.
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return rVal;
        }

        /// <summary>
        /// Get the current temperature of the specific boost half bridge thermister
        /// </summary>
        /// <param name="T">Thermister number</param>
        /// <param name="temp">units = mdegC</param>
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 3)
                {
                    // Adding 12 maps T = 1..3 onto 13..15, directly after the six boost selectors.
                    // For example, T = 2 sends 14.
                    byte subCommand = (byte)(T + 12);
                    cmd.WriteByte(subCommand);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Only one half-bridge thermistor exists in this layout, so any T other than 1
                // returns -1 without a request.
                if (T == 1)
                {
                    cmd.WriteByte(9);
                }
                else
                {
                    return -1;
                }
            }
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return rVal;
        }

        /// <summary>
        /// Get the current temperature of the specific buck thermister
        /// </summary>
        /// <param name="T">Thermister number</param>
        /// <param name="temp">units = mdegC</param>
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // Adding 15 maps T = 1..6 onto 16..21; for example, T = 1 sends 16, the
                    // selector right after the last half-bridge one.
                    byte subCommand = (byte)(T + 15);
                    cmd.WriteByte(subCommand);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Selectors 10 and 11 follow the single half-bridge selector 9 in the non-'B'
                // table.
                if (T == 1)
                {
                    cmd.WriteByte(10);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(11);
                }
                else
                {
                    return -1;
                }
            }
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return rVal;
        }

        /// <summary>
        /// Get the current temperature of the specific RFControl thermister
        /// </summary>
        /// <param name="T">Thermister number</param>
        /// <param name="temp">units = mdegC</param>
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // Adding 21 maps T = 1..6 onto 22..27; for example, T = 6 sends 27, the
                    // highest selector used in this file.
                    byte subCommand = (byte)(T + 21);
                    cmd.WriteByte(subCommand);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Selectors 12 and 13 close the non-'B' table, directly after the buck selectors.
                if (T == 1)
                {
                    cmd.WriteByte(12);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(13);
                }
                else
                {
                    return -1;
                }
            }
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return rVal;
        }
        #endregion

        #region ini_edit_IF

        /// <summary>
        /// Reads the minimum frequency step
        /// </summary>
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            // Command 248 selects its value through the SubCommand property instead of a written
            // byte: 1 is the minimum step, 2 the maximum step and 3 the step-up gain.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 1; // step min

            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // The minimum is an unsigned 32-bit value from bytes 0-3, and min is left unchanged if
            // Execute fails.
            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rVal;
        }

        /// <summary>
        /// Reads the maximum frequency step
        /// </summary>
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 2; // step max
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // The maximum is read the same way as the minimum. Nothing here checks that max is not
            // below min.
            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rVal;
        }

        /// <summary>
        /// Reads the step up gian for stepping the frequency
        /// </summary>
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 3; // step gain
            int rVal = Comm.Execute(cmd, true);
            if (rVal != 0)
            {
                return rVal;
            }
            // The gain is read as an unsigned 16-bit value from bytes 0-1, narrower than the step
            // limits, so only the first two bytes of the response matter.
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rVal;
        }

        #endregion

    }
}
