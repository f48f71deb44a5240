/*
 * Reads live snapshots, statistics, fault and warning code lists, thermistor temperatures and
 * frequency-step limits from the device. Each method builds an AEBusCmdData with a command number
 * and selector payload, runs it through Comm.Execute, then decodes fixed byte offsets of
 * ReceivedData with BitConverter or ByteTools. Every method returns 0 on success, passes a
 * non-zero Comm.Execute code straight through, or returns -1 when it rejects an argument or a
 * reply. GetSnapshot also updates RegulationMode and State0RegulationMode,
 * GetSystemStatisticsDefinition fills the shared systemStatisticsDescriptions cache, and the first
 * character of PIN picks the selector numbering used by the thermistor getters.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using VFP.Tools;
using AECommLibrary;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434757_A00 : AEDevice,
        // Main Tab
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard,

        // Configuration Tab
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,

        // Smith Chart Tab
        Forms.SmithChart.ISmithChart,

        // Logging Tab
        Forms.Logging.ILogging,

        // Monitor Tab
        Forms.Monitor.IMonitor,

        // Statistics Tab
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

        // Fast DAQ Tab
        Forms.FastDAQ.IFastDAQ,

        // Technical Tab
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,

        // EEPROM tab
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,

        // Tuning Log Tab
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,

        // Sweep Log Tab
        Forms.SweepLog.ISweepLog,

        // Reset Statistics Tab
        Forms.ResetStatistics.IResetStatistics,

        // Data Logging Tab
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,

        // Configuration File Editor Tab
        Forms.ConfigFileEditor.IConfigFile,

        //Easy Button Tab
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,

        //Auto Run
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {
        // Fills the caller's dictionary, which must already exist, with one fresh byte array per
        // SnapshotVars key, overwriting earlier entries. The reply layout depends on
        // AppStatus.VFP_MODE: AE mode sends command 222 with no payload, other modes send command
        // 219 with selector byte 7, and the two replies put the same fields at different offsets.
        // On a failed exchange it returns at once and leaves the dictionary and both
        // regulation-mode properties untouched.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var message = new AEBusCmdData(222);

                var ret = Comm.Execute(message, true);
                if (ret != 0)
                {
                    return ret;
                }

                // AE layout starts at byte 0: four 2-byte fields at 0, 2, 4 and 6, then three
                // 4-byte fields at 8, 12 and 16.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(message.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(message.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(message.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(message.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(message.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(message.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(message.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(message.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the 2-byte regulation mode goes into RegulationMode; the
                // second byte is kept only in the dictionary.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // Bytes 22 and 23 are not mapped, so the state-0 block starts at 24 and repeats
                // the layout of the first block.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(message.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(message.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(message.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(message.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(message.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(message.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(message.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(message.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process status occupies bytes 46 to 49 in this layout.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(message.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first process-status byte: a first byte of 0x20 gives
                // 1, 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // ControlLoopStatus exists only in the AE layout; bytes 50 and 51 are skipped and
                // it is read from 52 and 53.
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(message.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // Control mode is the single byte at 55, so byte 54 is not mapped.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(message.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full keeps a copy of the whole reply, sized by ReceivedDataLength, so the caller
                // can read fields this method does not split out.
                snapshotValues[SnapshotVars.Full] = new byte[message.ReceivedDataLength];
                Array.Copy(message.ReceivedData, snapshotValues[SnapshotVars.Full], message.ReceivedDataLength);
            }
            else
            {
                // Non-AE layout: every field sits later than in the AE reply, and this branch
                // writes no ControlLoopStatus key, so a reused dictionary keeps any value written
                // for that key by an earlier call.
                var message = new AEBusCmdData(219);
                message.WriteByte(7);

                var ret = Comm.Execute(message, true);
                if (ret != 0)
                {
                    return ret;
                }

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                // Bytes 0 and 1 of this reply are not mapped; forward power starts at byte 2.
                Array.Copy(message.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(message.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(message.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(message.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                // Bytes 10 and 11 are skipped, so the impedance and frequency fields start at 12.
                Array.Copy(message.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(message.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(message.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(message.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(message.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(message.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(message.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(message.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(message.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(message.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(message.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(message.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // Process status occupies bytes 50 to 53, and control mode follows directly at 54
                // with no gap.
                Array.Copy(message.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(message.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[message.ReceivedDataLength];
                Array.Copy(message.ReceivedData, snapshotValues[SnapshotVars.Full], message.ReceivedDataLength);
            }

            // Both branches reach here only after a successful exchange.
            return 0;
        }

        // Requests command 220 with two zero words and splits the reply into consecutive 4-byte
        // unsigned counters. The count is ReceivedDataLength / 4, so a trailing partial value is
        // dropped: a 10-byte reply yields two counters. On failure stats keeps whatever the caller
        // passed in.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            var message = new AEBusCmdData(220);
            message.WriteUShort(0);
            message.WriteUShort(0);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            // A new array replaces the caller's one, so its length always follows the reply.
            stats = new uint[message.ReceivedDataLength / 4];
            for (var ndx = 0; ndx < stats.Length; ndx++)
            {
                stats[ndx] = BitConverter.ToUInt32(message.ReceivedData, ndx * 4);
            }

            Exit:
            return ret;
        }

        // Reads fault statistics page by page with command 220, first word 1 and the page index as
        // the second word. Each page reports the last page index at bytes 2-3 and its entry count
        // at bytes 4-5, followed by 6-byte entries: a 2-byte code and a 4-byte count. The list is
        // replaced before the first request, so a failure on a later page returns the failing code
        // with the entries of the earlier pages still in it.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();

            ushort index = 0;
            ushort numOfRecordsLengthRemainder = 0;
            ushort entriesLength = 0;
            int offset = 0;
            int ret;
            // The do-while sends page 0 before the page count is known; the count is re-read on
            // every page, so the last reply decides when the loop stops.
            do
            {
                var message = new AEBusCmdData(220);
                message.WriteUShort(1);
                message.WriteUShort(index);

                ret = Comm.Execute(message, true);
                if (ret != 0)
                {
                    goto Exit;
                }

                numOfRecordsLengthRemainder = BitConverter.ToUInt16(message.ReceivedData, 2);
                entriesLength = BitConverter.ToUInt16(message.ReceivedData, 4);

                for (var i = 0; i < entriesLength; i++)
                {
                    // Entries start right after the 6-byte header: entry 0 has its code at 6-7 and
                    // its count at 8-11, entry 1 starts at 12.
                    offset = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(message.ReceivedData, offset), BitConverter.ToUInt32(message.ReceivedData, offset + 2)));
                }

                index++;
            } while (index <= numOfRecordsLengthRemainder);

            Exit:
            return ret;
        }

        // Same paged read as GetFaultStats with first word 2, returning warning codes with their
        // counts; on a failure midway, the entries of the earlier pages stay in the list.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();

            ushort index = 0;
            ushort numOfRecordsLengthRemainder = 0;
            ushort entriesLength = 0;
            int offset = 0;
            int ret;
            do
            {
                var message = new AEBusCmdData(220);
                message.WriteUShort(2);
                message.WriteUShort(index);

                ret = Comm.Execute(message, true);
                if (ret != 0)
                {
                    goto Exit;
                }

                numOfRecordsLengthRemainder = BitConverter.ToUInt16(message.ReceivedData, 2);
                entriesLength = BitConverter.ToUInt16(message.ReceivedData, 4);

                for (var i = 0; i < entriesLength; i++)
                {
                    offset = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(message.ReceivedData, offset), BitConverter.ToUInt32(message.ReceivedData, offset + 2)));
                }

                index++;
            } while (index <= numOfRecordsLengthRemainder);

            Exit:
            return ret;
        }

        // Requests command 220 with first word 3 and reads the peak temperature as a signed 32-bit
        // value from bytes 0-3. The timestamp fields are read one byte each, in reverse order from
        // byte 11 down to byte 4, and byte 8 is never read. On failure none of the output
        // parameters are changed.
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            var message = new AEBusCmdData(220);
            message.WriteUShort(3);
            message.WriteUShort(0);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            MaxTemp = BitConverter.ToInt32(message.ReceivedData, 0);

            Year = ByteTools.BCDByteToInt(message.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(message.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(message.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(message.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(message.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(message.ReceivedData[5]);
            // The hundredths byte is scaled to milliseconds: a decoded value of 45 gives 450.
            Milli = ByteTools.BCDByteToInt(message.ReceivedData[4]) * 10;

            Exit:
            return ret;
        }

        // Returns a description from systemStatisticsDescriptions when the index was fetched
        // before, without any bus traffic. On a miss it sends command 220 with first word 4 and
        // the index, decodes the whole reply with Encoding.Default and drops the first eight
        // characters, which cover the same 8-byte header that GetIndividualSystemStatistic parses.
        // Only successful reads are cached; a failed read leaves description and the cache
        // unchanged.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            var message = new AEBusCmdData(220);
            message.WriteUShort(4);
            message.WriteUShort(index);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            description = System.Text.Encoding.Default.GetString(message.ReceivedData, 0, message.ReceivedDataLength);
            // Substring throws ArgumentOutOfRangeException if the decoded text is shorter than
            // eight characters, since no length check comes before it.
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;

            Exit:
            return ret;
        }

        // Uses the same request as GetSystemStatisticsDefinition but parses the 8-byte header
        // instead of discarding it: bytes 2-3 give the last valid index and bytes 4-7 the value.
        // The text after the header becomes the description, and nothing is cached.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            var message = new AEBusCmdData(220);
            message.WriteUShort(4);
            message.WriteUShort(index);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            // A reply shorter than the header returns -1 and leaves all outputs untouched; exactly
            // eight bytes gives an empty description.
            if (message.ReceivedDataLength < 8)
            {
                ret = -1;                                           // Issue with comm.
                goto Exit;
            }

            lastIndex = BitConverter.ToUInt16(message.ReceivedData, 2);
            value = BitConverter.ToUInt32(message.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(message.ReceivedData, 8, message.ReceivedDataLength - 8);

            Exit:
            return ret;
        }

        // Sends the same request with index 1 and takes bytes 2-3, the position
        // GetIndividualSystemStatistic reads as the last index, as the number of statistics.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            var message = new AEBusCmdData(220);
            message.WriteUShort(4);
            message.WriteUShort(1);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            StatisticsCount = BitConverter.ToUInt16(message.ReceivedData, 2);

            Exit:
            return ret;
        }

        // Clears the caller's list first, so the list must not be null and is left empty when the
        // exchange fails. Command 223 with selector 1 returns the active fault codes as
        // consecutive 2-byte values.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            var message = new AEBusCmdData(223);
            message.WriteByte(1);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            // Stopping at length minus one ignores an odd trailing byte: a 5-byte reply yields
            // codes from bytes 0 and 2, and an empty reply yields none.
            for (var ndx = 0; ndx < message.ReceivedDataLength - 1; ndx += 2)
            {
                faultList.Add(BitConverter.ToUInt16(message.ReceivedData, ndx));
            }

            Exit:
            return ret;
        }

        // Same as GetFaultCodeList with selector 2, returning warning codes.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            var message = new AEBusCmdData(223);
            message.WriteByte(2);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            for (var ndx = 0; ndx < message.ReceivedDataLength - 1; ndx += 2)
            {
                warningList.Add(BitConverter.ToUInt16(message.ReceivedData, ndx));
            }

            Exit:
            return ret;
        }

        // Command 228 takes a one-byte sensor selector; selector 0 returns the coldplate reading
        // as a signed 16-bit value in bytes 0-1. On failure coldplateTemp is left unchanged.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            var message = new AEBusCmdData(228);
            message.WriteByte(0);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            coldplateTemp = BitConverter.ToInt16(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // Selector 1 of command 228, decoded as a signed 16-bit value like the coldplate reading.
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            var message = new AEBusCmdData(228);
            message.WriteByte(1);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            temp = BitConverter.ToInt16(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // Selector 2 of command 228, decoded the same way.
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            var message = new AEBusCmdData(228);
            message.WriteByte(2);

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            temp = BitConverter.ToInt16(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // Maps the sensor number T to a command 228 selector. When PIN starts with 'B', T from 1
        // to 6 becomes T + 6, selectors 7 to 12 (T = 3 gives 9). Otherwise only T = 1 and T = 2
        // are valid and map to 7 and 8. Any other T returns -1 before anything is sent.
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            var message = new AEBusCmdData(228);

            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // The 'B' selector ranges are contiguous across the four thermistor getters:
                    // boost 7-12, half bridge 13-15, buck 16-21 and RF control 22-27.
                    var val = (byte)(T + 6);
                    message.WriteByte(val);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                {
                    message.WriteByte(7);
                }
                else if (T == 2)
                {
                    message.WriteByte(8);
                }
                else
                {
                    return -1;
                }
            }

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            temp = BitConverter.ToInt16(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // When PIN starts with 'B', T from 1 to 3 maps to selectors 13 to 15 (T = 2 gives 14);
        // otherwise only T = 1 is valid and maps to 9. Out-of-range T returns -1 without a
        // request.
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            var message = new AEBusCmdData(228);

            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 3))
                {
                    var val = (byte)(T + 12);
                    message.WriteByte(val);
                }
                else
                {
                    return -1;
                }
            }
            else
            {

                if (T == 1)
                {
                    message.WriteByte(9);
                }
                else
                {
                    return -1;
                }
            }

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            temp = BitConverter.ToInt16(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // When PIN starts with 'B', T from 1 to 6 maps to selectors 16 to 21 (T = 1 gives 16);
        // otherwise T = 1 and T = 2 map to 10 and 11. Any other T returns -1 without a request.
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            var message = new AEBusCmdData(228);

            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    var val = (byte)(T + 15);
                    message.WriteByte(val);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // In this numbering, selectors 10 and 11 also fall inside the 'B' boost range, so
                // the same selector value picks a different sensor depending on the first PIN
                // character.
                if (T == 1)
                {
                    message.WriteByte(10);
                }
                else if (T == 2)
                {
                    message.WriteByte(11);
                }
                else
                {
                    return -1;
                }
            }

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            temp = BitConverter.ToInt16(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // When PIN starts with 'B', T from 1 to 6 maps to selectors 22 to 27 (T = 6 gives 27);
        // otherwise T = 1 and T = 2 map to 12 and 13. Any other T returns -1 without a request.
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            var message = new AEBusCmdData(228);

            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    var val = (byte)(T + 21);
                    message.WriteByte(val);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                {
                    message.WriteByte(12);
                }
                else if (T == 2)
                {
                    message.WriteByte(13);
                }
                else
                {
                    return -1;
                }
            }

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            temp = BitConverter.ToInt16(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // Command 248 selects its value through the SubCommand property rather than a payload
        // byte; sub-command 1 returns the minimum frequency step as an unsigned 32-bit value from
        // bytes 0-3. On failure min is left unchanged.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            var message = new AEBusCmdData(248);
            message.SubCommand = 1;

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            min = BitConverter.ToUInt32(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // Sub-command 2 of command 248, read the same way as the minimum.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            var message = new AEBusCmdData(248);
            message.SubCommand = 2;

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            max = BitConverter.ToUInt32(message.ReceivedData, 0);

            Exit:
            return ret;
        }

        // Sub-command 3 of command 248; unlike the two step limits, the gain is a 2-byte unsigned
        // value read from bytes 0-1.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            var message = new AEBusCmdData(248);
            message.SubCommand = 3;

            var ret = Comm.Execute(message, true);
            if (ret != 0)
            {
                goto Exit;
            }

            gain = BitConverter.ToUInt16(message.ReceivedData, 0);

            Exit:
            return ret;
        }
    }
}
