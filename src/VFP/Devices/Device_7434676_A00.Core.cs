/*
 * Reads live status, statistics, fault and warning lists, temperatures and frequency-control
 * settings from the device. Every method builds an AEBusCmdData with a command byte, plus a
 * sub-command or selector payload, and passes it to Comm.Execute. A nonzero result is returned at
 * once; otherwise fields are decoded from ReceivedData at fixed byte offsets with BitConverter.
 * The statistics readers all use command 0xDC and tell their requests apart by a leading selector
 * word (0 to 4); fault and warning statistics are fetched page by page. Two pieces of class state
 * are touched here: GetSnapshot writes the RegulationMode member, and
 * GetSystemStatisticsDefinition fills the systemStatisticsDescriptions cache.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7434676_A00 : AEDevice, Forms.ResetStatistics.IResetStatistics,
                                         Forms.Main.Input.IPowerOnOff,
                                         Forms.Main.Input.IControlMode,
                                         Forms.Main.Input.IRegulationMode,
                                         Forms.Main.Input.ISetpoint,
                                         Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                                         Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                                         Forms.Main.Readout.IExternalReadbackBias,
                                         Forms.Main.Info.IUnitInfo,
                                         Forms.Main.Info.IFenneRo,
                                         Forms.Main.Info.IProcessStatus,
                                         Forms.Main.Info.IGeneratorReadings,
                                         Forms.Main.Info.IFaultsWarnings,
                                         Forms.Main.IBasicViewStandard,
                                         Forms.Configuration.Frequency.IFrequencyBasic,
                                         Forms.Configuration.Frequency.ITuningParameters,
                                         Forms.Configuration.Frequency.IGammaThreshold,
                                         Forms.Configuration.Frequency.IIgnitionMode,
                                         Forms.Configuration.Frequency.IFrequencyStep,
                                         Forms.Configuration.Frequency.IFrequencyStepGain,
                                         Forms.Configuration.Frequency.IFastIgnitionTuning,
                                         Forms.Configuration.Frequency.IFastIgnition,
                                         Forms.Configuration.Frequency.ISweepAutoFrequency,
                                         Forms.Configuration.Pulsing.IPulsingMode,
                                         Forms.Configuration.Pulsing.IPulsingParameters,
                                         Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
                                         Forms.Configuration.Pulsing.ISlaveSinglePulsing,
                                         Forms.Configuration.Pulsing.IPulsingOutput,
                                         Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                                         Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                                         Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                                         Forms.Configuration.Pulsing.IPulsingCapabilities,
                                         Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                                         Forms.Configuration.Limits.IPowerLimits,
                                         Forms.Configuration.ReflectedPower.IReflectedPowerTimerSimple,
                                         Forms.Configuration.SetpointRamping.ISetPointRamping,
                                         Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
                                         Forms.Configuration.ArcManagement.IArcConfiguration,
                                         Forms.Configuration.ArcManagement.IArcStatus,
                                         Forms.Configuration.Network.INetwork,
                                         Forms.Configuration.Watchdog.IWatchdog,
                                         Forms.Configuration.PIN.IPINReadOnly,
                                         Forms.Configuration.HardwareTuning.IHardwareFineTuning,
                                         Forms.AutoRun.IAutoRun,
                                         Forms.Technical.PIN.IPINEdit,
                                         Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                                         Forms.Technical.Fan.IFanOperation4,
                                         Forms.Technical.Fan.IFanSpeed,
                                         Forms.Technical.Fan.IFanSmokeDetector2,
                                         Forms.Technical.LEDPanel.ILEDPanel,
                                         Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
                                         Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
                                         Forms.Technical.CEX.IPhaseOffsetCalibration,
                                         Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                                         Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                                         Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
                                         Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
                                         Forms.Technical.ControlLoop.IDACSlider,
                                         Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                                         Forms.Technical.SPIBusADCData.IUserCardADC,
                                         Forms.Technical.SPIBusADCData.IDCSectionADC2,
                                         Forms.Technical.SPIBusADCData.IDCSectionADC1,
                                         Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
                                         Forms.Technical.Measurement.IMeasurementData,
                                         Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                                         Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
                                         Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                                         Forms.Technical.DMA.IRegisterEditor,
                                         Forms.Technical.DMA.IDCSectionFPGA,
                                         Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
                                         Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
                                         Forms.Technical.Thermistor.IAirFlowCFM,
                                         Forms.Technical.Thermistor.IThermistorDeltaTemperature,
                                         Forms.Technical.Thermistor.IThermistorResistanceCorrection,
                                         Forms.Technical.UserCard.IUserCardBase,
                                         Forms.Technical.UserCard.IOutputLatchData,
                                         Forms.Technical.UserCard.IInputLatchData,
                                         Forms.Technical.UserCard.IUserCardSetpointInput,
                                         Forms.Technical.UserCard.IUserCardDCBiasInput,
                                         Forms.Technical.UserCard.IForwardPowerDAC,
                                         Forms.Technical.UserCard.IReflectedPowerDAC,
                                         Forms.Technical.UserCard.IDeliveredPowerDAC,
                                         Forms.Configuration.IMD.IIMDControl,
                                         Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                         Forms.Configuration.SerialPort.ISerialPort,
                                         Forms.Configuration.Recipe.IRecipe,
                                         Forms.Configuration.IEditRecipeFinalOutput,
                                         Forms.Configuration.IEditRecipe,
                                         Forms.Configuration.CEX.ICexControl,
                                         Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                         Forms.Configuration.UserCard.IUserCardLowScale,
                                         Forms.Configuration.RTC.IRealTimeClock,
                                         Forms.Configuration.AutoStability.IAutoStabilityExtended,
                                         Forms.Configuration.AutoStability.IAutoStability,
                                         Forms.EEPROM.IEEPROMDigitalSignature,
                                         Forms.EEPROM.IEEPROM,
                                         Forms.Logging.ILogging,
                                         Forms.SmithChart.ISmithChart,
                                         Forms.Monitor.IMonitor,
                                         Forms.DataLogging.IDataLogging,
                                         Forms.DataLogging.IInternalLogging,
                                         Forms.DataLogging.ILoggingEvent,
                                         Forms.DataLogging.ICommunicationLogging,
                                         Forms.SweepLog.ISweepLog,
                                         Forms.Statistics.IStatisticsDisplay,
                                         Forms.Statistics.IStatisticsSampleParams,
                                         Forms.TuningLog.ITuningLog,
                                         Forms.EasyButton.IEasyButton
    {
        #region IMain
        /// <summary>
        /// Get a snapshot of the current state of the device
        /// </summary>
        /// <param name="snapshotValues"></param>
        /// <returns></returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The VFP mode picks both the command and the reply layout, so the two branches below
            // use different offsets for the same SnapshotVars keys. Each key is assigned through
            // the dictionary indexer, which adds it or replaces an earlier value, so the caller's
            // dictionary can be reused between calls.
            AEBusCmdData busCmdData;
            int result;

            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                busCmdData = new AEBusCmdData(0xDE);
                // On failure nothing has been written to snapshotValues yet, so the caller's
                // dictionary is unchanged.
                result = Comm.Execute(busCmdData, true);
                if (result != 0)
                {
                    return result;
                }

                // AE-mode layout: bytes 0-1 forward power, 2-3 reflected, 4-5 delivered, 6-7
                // setpoint. Each is copied as raw bytes with no conversion, so callers must decode
                // them.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                // Real impedance, reactive impedance, frequency and process status are four bytes
                // each, at offsets 8, 12, 16 and 20.
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first process-status byte. For example 0x20 gives (0x20
                // >> 5) & 1 = 1, while 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // Bytes 24-25 are not read; control loop status comes from bytes 26-27.
                Array.Copy(busCmdData.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // Keeps the RegulationMode member in step with the device, so code that reads it
                // after a snapshot sees the value just received.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(busCmdData.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // DC voltage and current sit far into the reply, at bytes 62 and 64. The reply
                // must therefore be at least 66 bytes long, or Array.Copy throws.
                snapshotValues[SnapshotVars.DCVoltage] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 62, snapshotValues[SnapshotVars.DCVoltage], 0, 2);
                snapshotValues[SnapshotVars.DCCurrent] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 64, snapshotValues[SnapshotVars.DCCurrent], 0, 2);

                // Full keeps the whole raw reply, ReceivedDataLength bytes, for consumers that
                // need fields not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[busCmdData.ReceivedDataLength];
                Array.Copy(busCmdData.ReceivedData, snapshotValues[SnapshotVars.Full], busCmdData.ReceivedDataLength);
            }
            else
            {
                // Non-AE layout: bytes 0-7 hold the same four power and setpoint words as the AE
                // reply. After that come regulation mode at 8, process status at 9-12, DC voltage
                // at 15, DC current at 17, impedances at 19 and 21, and control mode at 25.
                // Frequency is not in this reply.
                busCmdData = new AEBusCmdData(0xDB);

                result = Comm.Execute(busCmdData, true);
                if (result != 0)
                {
                    return result;
                }

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.DCVoltage] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 15, snapshotValues[SnapshotVars.DCVoltage], 0, 2);
                snapshotValues[SnapshotVars.DCCurrent] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 17, snapshotValues[SnapshotVars.DCCurrent], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                // The impedance arrays are four bytes but only two reply bytes are copied into
                // each, so bytes 2-3 of each array stay zero.
                Array.Copy(busCmdData.ReceivedData, 19, snapshotValues[SnapshotVars.RealImpedance], 0, 2);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 21, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 2);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // Process status is read from offset 9, and OutputOn below is taken from bit 5 of
                // its first byte, exactly as in the AE branch.
                Array.Copy(busCmdData.ReceivedData, 9, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(busCmdData.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.Full] = new byte[busCmdData.ReceivedDataLength];
                Array.Copy(busCmdData.ReceivedData, snapshotValues[SnapshotVars.Full], busCmdData.ReceivedDataLength);

                //Get Frequency
                uint frequency = 0;
                // Frequency needs a second bus call. If it fails, the Frequency entry is not
                // written (an entry left from an earlier call stays), and the error code is
                // discarded.
                result = GetActualFrequency(ref frequency);
                if (result == 0)
                {
                    snapshotValues[SnapshotVars.Frequency] = BitConverter.GetBytes(frequency);
                }

                //Get ControlMode
                ushort controlmode = 0;
                // A successful GetControlMode replaces the one-byte value taken from reply byte 25
                // with a two-byte array from BitConverter. Callers may therefore see either length
                // for ControlMode.
                result = GetControlMode(ref controlmode);
                if (result == 0)
                {
                    snapshotValues[SnapshotVars.ControlMode] = BitConverter.GetBytes(controlmode);
                }
            }

            // Returns 0 once the main command has succeeded, even if the follow-up frequency or
            // control-mode reads failed.
            return 0;
        }

        /// <summary>
        /// Get statistics from teh VFP
        /// </summary>
        /// <param name="stats"></param>
        /// <returns></returns>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Selector word 0 with index 0 requests the full statistics block in one reply.
            AEBusCmdData sendData =
                new AEBusCmdData(0xDC);

            sendData.WriteUShort(0);
            sendData.WriteUShort(0); //index "0" means get 'em all

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            // The caller's array is replaced, with one uint per whole 4-byte group; any 1 to 3
            // trailing bytes are dropped. For example, a 42-byte reply gives 10 values.
            stats = new uint[sendData.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(sendData.ReceivedData, i * 4);
            }

            return result;
        }

        /// <summary>
        /// Get all fault stets
        /// </summary>
        /// <param name="faultStats"></param>
        /// <returns></returns>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The caller's list is replaced before any bus traffic. If a later page fails, the
            // error is returned with the list holding only the pages read so far.
            faultStats = new List<Tuple<ushort, uint>>();

            ushort BusCmdPageIndex = 0; // Start at first packet.
            ushort BusCmdPacketCount = 0; // Will be filled in by firmware.
            ushort StatsInThisMessage = 0; // Will be filled in by firmware.

            int offset;
            int result = 0;

            while (true)
            {
                // Set up a Bus Command to get fault stats.
                AEBusCmdData sendData =
                    new AEBusCmdData(0xDC);
                sendData.WriteUShort(1); // We want the fault stats
                sendData.WriteUShort(BusCmdPageIndex); // This is the packet number.

                result = Comm.Execute(sendData, true);
                if (result != 0)
                {
                    // Oh nos! Communication error.
                    return result;
                }

                // Each page starts with a 6-byte header. Bytes 2-3 hold the page count and bytes
                // 4-5 the number of entries in this page; bytes 0-1 are not read.
                BusCmdPacketCount = BitConverter.ToUInt16(sendData.ReceivedData, 2);
                StatsInThisMessage = BitConverter.ToUInt16(sendData.ReceivedData, 4);

                // Gather Stats.
                for (int i = 0; i < StatsInThisMessage; i++)
                {
                    // Entry i starts right after the header at (i + 1) * 6, as a 2-byte code then
                    // a 4-byte count. For i = 2 that is offset 18: the code is in bytes 18-19 and
                    // the count in bytes 20-23.
                    offset = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(sendData.ReceivedData, offset),
                                                           BitConverter.ToUInt32(sendData.ReceivedData, offset + 2)));
                }

                // The index is incremented before the compare, so pages 0 through the reported
                // count are all requested. A count of 2 means three requests (pages 0, 1 and 2). A
                // count of 0 means only page 0.
                if (++BusCmdPageIndex > BusCmdPacketCount)
                {
                    // That was the last packet, stop the loop and return the count.
                    break;
                }
            }

            // Always 0 here, because any failure has already returned from inside the loop.
            return result;
        }

        /// <summary>
        /// Get list of warnings
        /// </summary>
        /// <param name="warningStats"></param>
        /// <returns></returns>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Same paging protocol and entry layout as GetFaultStats, but with selector word 2.
            // The caller's list is replaced first and may be partial if a later page fails.
            warningStats = new List<Tuple<ushort, uint>>();

            ushort BusCmdPageIndex = 0; // Start at first packet.
            ushort BusCmdPageCount = 0; // Will be filled in by firmware.
            ushort StatsInThisMessage = 0; // Will be filled in by firmware.

            int offset;
            int result = 0;

            while (true)
            {
                // Set up a Bus Command to get warning stats.
                AEBusCmdData sendData =
                    new AEBusCmdData(0xDC);
                sendData.WriteUShort(2); // We want the warning stats
                sendData.WriteUShort(BusCmdPageIndex); // This is the packet number.

                result = Comm.Execute(sendData, true);
                if (result != 0)
                {
                    // Oh nos! Communication error.
                    return result;
                }

                // Page header: bytes 2-3 are the page count and bytes 4-5 the entry count for this
                // page.
                BusCmdPageCount = BitConverter.ToUInt16(sendData.ReceivedData, 2);
                StatsInThisMessage = BitConverter.ToUInt16(sendData.ReceivedData, 4);

                // Gather Stats.
                for (int i = 0; i < StatsInThisMessage; i++)
                {
                    // Six-byte entries follow the six-byte header: a 2-byte code, then a 4-byte
                    // count.
                    offset = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(sendData.ReceivedData, offset),
                                                              BitConverter.ToUInt32(sendData.ReceivedData, offset + 2)));
                }

                // Pages 0 through the reported count are requested, so a count of N costs N + 1
                // bus calls.
                if (++BusCmdPageIndex > BusCmdPageCount)
                {
                    // That was the last packet, stop the loop and return the count.
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Get a max space temperature packet and convert it based on the timestamp.
        /// </summary>
        /// <param name="rfMaxTemp"></param>
        /// <param name="rfYear"></param>
        /// <param name="rfMonth"></param>
        /// <param name="rfDay"></param>
        /// <param name="rfHour"></param>
        /// <param name="rfMinute"></param>
        /// <param name="rfSecond"></param>
        /// <param name="rfMilli"></param>
        /// <param name="dcMaxTemp"></param>
        /// <param name="dcYear"></param>
        /// <param name="dcMonth"></param>
        /// <param name="dcDay"></param>
        /// <param name="dcHour"></param>
        /// <param name="dcMinute"></param>
        /// <param name="dcSecond"></param>
        /// <param name="dcMilli"></param>
        /// <returns></returns>
        public virtual int GetMaximumColdplateTemperatureStats(
            ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
            ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {

            //get a packet with the max coldplate details 
            AEBusCmdData sendData = new AEBusCmdData(0xDC);
            // Selector word 3 returns two 12-byte records in one reply: RF at bytes 0-11 and DC at
            // bytes 12-23.
            sendData.WriteUShort(3);
            sendData.WriteUShort(0);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                // Oh nos! Communication error.
                return result;
            }

            //RF
            rfMaxTemp = BitConverter.ToInt32(sendData.ReceivedData, 0);
            // Within each record the temperature is a 4-byte signed value at offset 0. Single-byte
            // timestamp fields follow, each decoded by ByteTools.BCDByteToInt: milliseconds at +4,
            // seconds +5, minutes +6, hours +7, day +9, month +10, year +11. Byte +8 is not read.
            rfYear = ByteTools.BCDByteToInt(sendData.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(sendData.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(sendData.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(sendData.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(sendData.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(sendData.ReceivedData[5]);
            // The millisecond byte is scaled by 10, so a decoded 45 becomes 450.
            rfMilli = ByteTools.BCDByteToInt(sendData.ReceivedData[4]) * 10;

            //DC
            dcMaxTemp = BitConverter.ToInt32(sendData.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(sendData.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(sendData.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(sendData.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(sendData.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(sendData.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(sendData.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(sendData.ReceivedData[16]) * 10;

            return result;
        }

        /// <summary>
        /// Get the specified stat and descriptions
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lastIndex"></param>
        /// <param name="value"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            // Selector word 4 with the caller's index asks for a single statistic together with
            // its text description.
            AEBusCmdData sendData = new AEBusCmdData(0xDC);
            sendData.WriteUShort(4); //request individual statistic
            sendData.WriteUShort(index);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            // The reply needs at least 8 header bytes. A shorter reply returns -1 with the outputs
            // unchanged. A reply of exactly 8 bytes gives an empty description.
            if (sendData.ReceivedDataLength < (2 + 2 + 4)) //sub index, last index, value, description
            {
                return -1;
            }

            // Bytes 0-1 are not read. The description is every byte after the 8-byte header,
            // decoded with Encoding.Default.
            lastIndex = BitConverter.ToUInt16(sendData.ReceivedData, 2);
            value = BitConverter.ToUInt32(sendData.ReceivedData, 4);
            description = Encoding.Default.GetString(sendData.ReceivedData, (2 + 2 + 4), (sendData.ReceivedDataLength - (2 + 2 + 4)));

            return result;
        }

        /// <summary>
        /// Get the number of system statistics
        /// </summary>
        /// <param name="StatisticsCount"></param>
        /// <returns></returns>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            //get how many statistics for this device 
            AEBusCmdData sendData = new AEBusCmdData(0xDC);
            // Asks for statistic 1 and takes the count from bytes 2-3, the same field
            // GetIndividualSystemStatistic returns as lastIndex.
            sendData.WriteUShort(4); //request individual statistic
            sendData.WriteUShort(1);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            StatisticsCount = BitConverter.ToUInt16(sendData.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// Get the system statistics definition
        /// </summary>
        /// <param name="index"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached per index, so only the first request for an index goes to
            // the device. A cache hit returns 0 with no bus call.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData sendData = new AEBusCmdData(0xDC);
            sendData.WriteUShort(4); //request individual statistic
            sendData.WriteUShort(index);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            // The whole reply is decoded first, then the first 8 characters, standing for the 8
            // header bytes, are cut off. A reply that decodes to fewer than 8 characters makes
            // Substring throw.
            description = Encoding.Default.GetString(sendData.ReceivedData, 0, sendData.ReceivedDataLength);
            description = description.Substring(2 + 2 + 4);
            // Only successful reads reach the cache, so a failed index is asked for again on the
            // next call.
            systemStatisticsDescriptions[index] = description;

            return result;
        }

        /// <summary>
        /// Get the serial number from the device
        /// </summary>
        /// <param name="pinNum"></param>
        /// <returns></returns>
        public override int GetPINNumber(ref string pinNum)
        {
            // Command 0xDD with selector byte 1 returns the PIN as text.
            AEBusCmdData sendData = new AEBusCmdData(0xDD);
            sendData.WriteByte((byte)1);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                // On failure the caller still gets a 31-character string, made of all '0'
                // characters.
                pinNum = "".PadLeft(31, '0'); //empty PIN number
                return result;
            }

            // NUL characters are removed, then the text is padded with spaces to at least 31
            // characters. Longer text is kept whole, not cut.
            pinNum = Encoding.Default.GetString(sendData.ReceivedData, 0, sendData.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return result;
        }

        /// <summary>
        /// Get a List of currenlty active faults
        /// </summary>
        /// <param name="faultList"></param>
        /// <returns></returns>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The caller's list must not be null. It is cleared first, so after a failed call it
            // is empty rather than stale.
            faultList.Clear();

            AEBusCmdData sendData = new AEBusCmdData(0xDF);
            sendData.WriteByte((byte)1);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            // Codes are 2-byte values read at even offsets, and a trailing odd byte is ignored. A
            // 5-byte reply gives codes from bytes 0-1 and 2-3; an empty reply gives an empty list.
            for (int i = 0; i < sendData.ReceivedDataLength - 1; i = i + 2)
            {
                faultList.Add(BitConverter.ToUInt16(sendData.ReceivedData, i));
            }

            return result;
        }

        /// <summary>
        /// Get a list of all active warnings
        /// </summary>
        /// <param name="warningList"></param>
        /// <returns></returns>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // Same as GetFaultCodeList, but selector byte 2 returns warning codes. The caller's
            // list is cleared first and must not be null.
            warningList.Clear();

            AEBusCmdData sendData = new AEBusCmdData(0xDF);
            sendData.WriteByte((byte)2);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            // Two bytes per warning code; a trailing odd byte is skipped.
            for (int i = 0; i < sendData.ReceivedDataLength - 1; i = i + 2)
            {
                warningList.Add(BitConverter.ToUInt16(sendData.ReceivedData, i));
            }

            return result;
        }

        // Item 0 on the temperature command. The reading is returned as a raw signed 16-bit value
        // with no scaling.
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte(0); //select "Both" 0.5" thermistors, rather than 0.75" packaged thermistor

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            coldplateTemp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        // General form of the fixed-item readers below: the caller's item number is sent
        // unchanged, and the first two reply bytes are returned as a signed value.
        public virtual int GetItemTemperature(byte itemNum, ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte(itemNum);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Fixed item 1 on the temperature command; the raw Int16 comes from reply bytes 0-1.
        public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte((byte)1);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Fixed item 2 on the temperature command; the raw Int16 comes from reply bytes 0-1.
        public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte((byte)2);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Fixed item 3 on the temperature command; the raw Int16 comes from reply bytes 0-1.
        public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte((byte)3);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Fixed item 4 on the temperature command; the raw Int16 comes from reply bytes 0-1.
        public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte((byte)4);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        #region T34H Dual Inverter
        // The second-inverter readers use items 17 to 20, in the same order as items 1 to 4 above.
        // This one is item 17.
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte((byte)17);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Item 18 on the temperature command; the raw signed reading comes from reply bytes 0-1.
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte((byte)18);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Item 19 on the temperature command; the raw signed reading comes from reply bytes 0-1.
        public virtual int GetAmbientInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte((byte)19);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Item 20 on the temperature command; the raw signed reading comes from reply bytes 0-1.
        public virtual int GetHeatedInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdReadTemperatureE4);
            sendData.WriteByte((byte)20);

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(sendData.ReceivedData, 0);
            return result;
        }
        #endregion T34H Dual Inverter
        #endregion IMain

        #region IFrequencyConfig
        // The frequency-control readers set only SubCommand and send no payload, except
        // GetMaxTuningCountPulsing. This one reads sub-command 1 as a 4-byte value.
        public virtual int GetFrequencyStepMinimum(ref UInt32 min)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 1;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            min = BitConverter.ToUInt32(sendData.ReceivedData, 0);

            return result;
        }

        // Sub-command 2, read as a 4-byte unsigned value from reply offset 0.
        public virtual int GetFrequencyStepMaximum(ref UInt32 max)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 2;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            max = BitConverter.ToUInt32(sendData.ReceivedData, 0);

            return result;
        }

        // Sub-command 3, read as a 2-byte unsigned gain.
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData senddata = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            senddata.SubCommand = 3;

            int result = Comm.Execute(senddata, true);

            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToUInt16(senddata.ReceivedData, 0);

            return result;
        }

        // Sub-command 4, read as a 2-byte unsigned gain.
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 4;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToUInt16(sendData.ReceivedData, 0);

            return result;
        }

        // Sub-command 6, read as a 2-byte unsigned threshold.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 6;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Sub-command 7, read as a 2-byte unsigned threshold.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 7;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Sub-command 8 with no payload.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 8;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            count = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Uses the same sub-command 8 as GetMaxTuningCount. The only difference on the wire is the
        // two-byte payload of 1.
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 8;
            sendData.WriteShort(1); //need to send extra data bytes to get the different value

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            count = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Sub-command 15, read as a 2-byte value.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 15;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Sub-command 16, read as a 2-byte value.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 16;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            LockMode = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Sub-command 17. Only two reply bytes are read and widened into the UInt32, so the result
        // is limited to 0-65535.
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 17;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            stepSize = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        // Sub-command 20, read as a 2-byte value.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData sendData = new AEBusCmdData((byte)AEBusCmdLib.cmdFrequencyControlF8);
            sendData.SubCommand = 20;

            int result = Comm.Execute(sendData, true);

            if (result != 0)
            {
                return result;
            }

            OutputMode = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }
        #endregion
    }
}
