using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace VFP.Devices
{
    /// <summary>
    /// Contains commands that are common between available MLP devices.
    /// </summary>
    /// <remarks>
    /// The MLP device set of commands including RTC, Limits, Frequency, 
    /// Pulsing, Setpoint Ramping, Model Based Tuning, and Control Input
    /// are now part of a common set of commands. This address represents all
    /// commands for all MLP generators.  
    /// </remarks>
    /// <since_tag>2.0.0.0</since_tag>
    internal partial class Device_7436040_A00 : AEDevice, VFP.Forms.Main.IMLPMainControlGroup,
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

        #region Main group

        #region Average Snapshot Being Refactored

        /// <summary>
        /// Gets the snapshot values from the specified state
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="snapshotValues">The snapshot values.</param>
        protected virtual void GetStateSnapshot(int state, ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            AECommLibrary.AEBusCmdData aeData;
            // The AE-mode request (0xDE) and the standard request (0xDB) return the same field
            // offsets for the fields both read, but only the AE-mode reply is also read for
            // ControlLoopStatus at offset 50. Any offset changed in one branch has to be checked
            // against the other.
            if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                aeData = new AECommLibrary.AEBusCmdData((byte)0xDE);//AE mode snapshot
                aeData.WriteUShort((ushort)0);//Sub command 0 is get snapshot
                aeData.WriteUShort((ushort)state);
                aeData.WriteUShort((ushort)0); //not used
                // A failed request returns before anything is written, so the dictionary keeps its
                // previous entries and PulseStateCount keeps its previous value. The caller cannot
                // tell from this method that the read failed.
                if (Comm.Execute(aeData, true) != 0) { return; }
                // Bytes 2-3 of the reply carry the number of pulse states. It is refreshed on
                // every snapshot read, whichever state was asked for.
                PulseStateCount = BitConverter.ToUInt16(aeData.ReceivedData, 2);
                // Each field gets a newly allocated array, so a byte array the caller kept from an
                // earlier call is never overwritten. Power, setpoint, impedance, frequency and
                // duration are four-byte fields. Regulation mode and control mode are one byte
                // each, at offsets 36 and 37.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[4];
                System.Array.Copy(aeData.ReceivedData, 4, snapshotValues[SnapshotVars.ForwardPower], 0, 4);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[4];
                System.Array.Copy(aeData.ReceivedData, 8, snapshotValues[SnapshotVars.ReflectedPower], 0, 4);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[4];
                System.Array.Copy(aeData.ReceivedData, 12, snapshotValues[SnapshotVars.DeliveredPower], 0, 4);
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                System.Array.Copy(aeData.ReceivedData, 16, snapshotValues[SnapshotVars.Setpoint], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                System.Array.Copy(aeData.ReceivedData, 36, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(aeData.ReceivedData, 32, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first process-status byte. For example, 0x20 or 0x3F
                // gives 1 and 0x1F gives 0. This line has to stay after the ProcessStatus copy,
                // because it reads that array.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x1);
                snapshotValues[SnapshotVars.Duration] = new byte[4];
                Array.Copy(aeData.ReceivedData, 40, snapshotValues[SnapshotVars.Duration], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(aeData.ReceivedData, 28, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(aeData.ReceivedData, 20, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(aeData.ReceivedData, 24, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(aeData.ReceivedData, 50, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(aeData.ReceivedData, 37, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // Full holds the whole reply, sized by ReceivedDataLength rather than by the
                // receive buffer, so fields not split out above can still be read from it.
                snapshotValues[SnapshotVars.Full] = new byte[aeData.ReceivedDataLength];
                Array.Copy(aeData.ReceivedData, snapshotValues[SnapshotVars.Full], aeData.ReceivedDataLength);
            }
            else
            {
                aeData = new AECommLibrary.AEBusCmdData((byte)0xDB);//Snapshot
                aeData.WriteUShort((ushort)0);//Sub command 0 is get snapshot
                aeData.WriteUShort((ushort)state);
                aeData.WriteUShort((ushort)0); //not used
                if (Comm.Execute(aeData, true) != 0) { return; }
                // In this branch, bytes 2-3 of the reply set the pulse-state count just as in the
                // AE-mode branch.
                PulseStateCount = BitConverter.ToUInt16(aeData.ReceivedData, 2);
                snapshotValues[SnapshotVars.ForwardPower] = new byte[4];
                Array.Copy(aeData.ReceivedData, 4, snapshotValues[SnapshotVars.ForwardPower], 0, 4);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[4];
                Array.Copy(aeData.ReceivedData, 8, snapshotValues[SnapshotVars.ReflectedPower], 0, 4);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[4];
                Array.Copy(aeData.ReceivedData, 12, snapshotValues[SnapshotVars.DeliveredPower], 0, 4);
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(aeData.ReceivedData, 16, snapshotValues[SnapshotVars.Setpoint], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                Array.Copy(aeData.ReceivedData, 36, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(aeData.ReceivedData, 37, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(aeData.ReceivedData, 32, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x1);
                snapshotValues[SnapshotVars.Duration] = new byte[4];
                Array.Copy(aeData.ReceivedData, 40, snapshotValues[SnapshotVars.Duration], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(aeData.ReceivedData, 28, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(aeData.ReceivedData, 20, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(aeData.ReceivedData, 24, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                // The whole reply is kept under Full, the same as in the AE-mode branch.
                snapshotValues[SnapshotVars.Full] = new byte[aeData.ReceivedDataLength];
                Array.Copy(aeData.ReceivedData, snapshotValues[SnapshotVars.Full], aeData.ReceivedDataLength);
                snapshotValues[SnapshotVars.Full] = new byte[aeData.ReceivedDataLength];
                Array.Copy(aeData.ReceivedData, snapshotValues[SnapshotVars.Full], aeData.ReceivedDataLength);
            }

        }

        #endregion

        #region Generator Statistics and Info

        /// <summary>
        /// get the M2 level statistics or counters. These are long unsigned values counting forward seconds, reverse
        /// seconds, pulse count, vi count.  It also contains the forward and reverse kWh, the rf hours and the reverse
        /// energy.
        /// </summary>
        /// <param name="stats">uint array will hold the statistics. This will be allocated in the function</param>
        /// <returns>int value of the error values</returns>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Command 0xDC is the statistics command. The first word is the sub command: 0 is the
            // bulk counters, 1 is fault counts, 2 is warning counts, 3 is maximum coldplate
            // temperatures and 4 is individual statistics. The second word is an index or
            // parameter.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDC);
            aeData.WriteUShort(0);
            aeData.WriteUShort(0);

            int executeResult = Comm.Execute(aeData, true);

            // On failure, stats is left as the caller passed it, which may be null.
            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            // The array length follows the reply length, so the number of counters is set by the
            // device. Trailing bytes that do not make up a full four-byte value are dropped; for
            // example, an 18-byte reply gives 4 values.
            stats = new uint[aeData.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; ++i)
            {
                stats[i] = System.BitConverter.ToUInt32(aeData.ReceivedData, i * 4);
            }

            return executeResult;
        }

        /// <summary>
        /// Gets a list of errors codes and the number of times that code has been seen 
        /// in the lifetime of the device.
        /// </summary>
        /// <param name="faultStats"></param>
        /// <returns></returns>
        public virtual int GetFaultStats(ref List<Tuple<UInt16, UInt32>> faultStats)
        {
            // The list is replaced before any request is sent, so a failure partway through
            // returns the error with only the pages read so far.
            faultStats = new List<Tuple<UInt16, UInt32>>();

            UInt16 index = 0;
            UInt16 lastIndex = 0;
            UInt16 packetItemCount = 0;
            int indexPtr = 0;
            int executeResult = 0;
            // Results are paged. Each reply gives the last page index in bytes 2-3 and that page's
            // item count in bytes 4-5. The loop asks for page 0, 1, 2 and so on until it has read
            // the last page the device reports, so a device that reports lastIndex 0 is asked only
            // once.
            do
            {
                AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDC);
                aeData.WriteUShort(1);
                aeData.WriteUShort(index);

                executeResult = Comm.Execute(aeData, true);
                if (executeResult != (int)AECommLibrary.CommErrorCodes.OK)
                {
                    return executeResult;
                }

                lastIndex = System.BitConverter.ToUInt16(aeData.ReceivedData, 2);
                packetItemCount = System.BitConverter.ToUInt16(aeData.ReceivedData, 4);

                for (int i = 0; i < packetItemCount; ++i)
                {
                    // Items start at offset 6 and are six bytes each: a 16-bit code followed by a
                    // 32-bit count. Item 0 is at 6-11 and item 1 at 12-17, so a page with n items
                    // needs a reply of at least 6 + 6n bytes.
                    indexPtr = (i + 1) * 6;
                    faultStats.Add(new Tuple<UInt16, UInt32>(System.BitConverter.ToUInt16(aeData.ReceivedData, indexPtr),
                                                             System.BitConverter.ToUInt32(aeData.ReceivedData, indexPtr + 2)));
                }

                ++index;

            } while (index <= lastIndex);

            return executeResult;
        }
        /// <summary>
        /// Gets a list of warning codes and the number of times that code has been seen 
        /// in the lifetime of the device.
        /// </summary>
        /// <param name="warningStats"></param>
        /// <returns></returns>
        public virtual int GetWarningStats(ref List<Tuple<UInt16, UInt32>> warningStats)
        {
            // Same paging scheme as GetFaultStats, using sub command 2. The list is replaced
            // before the first request.
            warningStats = new List<Tuple<UInt16, UInt32>>();

			UInt16 index = 0;
            UInt16 lastIndex = 0;
            UInt16 packetItemCount = 0;
            int indexPtr = 0;
            int executeResult = 0;
            do
            {
                AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDC);
                aeData.WriteUShort(2);
                aeData.WriteUShort(index);

                executeResult = Comm.Execute(aeData, true);
                if (executeResult != (int)AECommLibrary.CommErrorCodes.OK)
                {
                    return executeResult;
                }

                // lastIndex comes back with every page, so the loop always ends at the value from
                // the most recent reply.
                lastIndex = System.BitConverter.ToUInt16(aeData.ReceivedData, 2);
                packetItemCount = System.BitConverter.ToUInt16(aeData.ReceivedData, 4);

                for (int i = 0; i < packetItemCount; ++i)
                {
                    // Warning items use the same six-byte layout as fault items, starting at
                    // offset 6.
                    indexPtr = (i + 1) * 6;
                    warningStats.Add(new Tuple<UInt16, UInt32>(System.BitConverter.ToUInt16(aeData.ReceivedData, indexPtr),
                                                               System.BitConverter.ToUInt32(aeData.ReceivedData, indexPtr + 2)));
                }

                ++index;

            } while (index <= lastIndex);

            return executeResult;

        }

        /// <summary>
        /// Gets the maximum value of the generator internal temperature sensors and the time stamp 
        /// that that temperature was detected.
        /// </summary>
        /// <param name="rfMaxTemp">RF Max Temperature</param>
        /// <param name="rfYear">RF Time Stamp Year</param>
        /// <param name="rfMonth">RF Time Stamp Month</param>
        /// <param name="rfDay">RF Time Stamp Day</param>
        /// <param name="rfHour">RF Time Stamp Hour</param>
        /// <param name="rfMinute">RF Time Stamp Minute</param>
        /// <param name="rfSecond">RF Time Stamp Second</param>
        /// <param name="rfMilli">RF Time Stamp Millisecond</param>
        /// <param name="dcMaxTemp">DC Max Temperature</param>
        /// <param name="dcYear">DC Time Stamp Year</param>
        /// <param name="dcMonth">DC Time Stamp Month</param>
        /// <param name="dcDay">DC Time Stamp Day</param>
        /// <param name="dcHour">DC Time Stamp Hour</param>
        /// <param name="dcMinute">DC Time Stamp Minute</param>
        /// <param name="dcSecond">DC Time Stamp Second</param>
        /// <param name="dcMilli">DC Time Stamp Millisecond</param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay,
                                        ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
                                        ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay,
                                        ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            // Sub command 3 returns two 12-byte records, RF at offsets 0-11 and DC at 12-23. Each
            // record is a signed 32-bit temperature followed by BCD time bytes. Byte 8 of each
            // record (offsets 8 and 20) is not read.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDC);
            aeData.WriteUShort(3);
            aeData.WriteUShort(0);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            //Rf
            rfMaxTemp = BitConverter.ToInt32(aeData.ReceivedData, 0);

            // Each time byte is BCD, so 0x59 reads as 59, not 89. The year is the single BCD byte
            // only, with no century added.
            rfYear = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[11]);
            rfMonth = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[10]);
            rfDay = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[9]);
            rfHour = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[7]);
            rfMinute = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[6]);
            rfSecond = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[5]);
            // The 10 is used to compensate for the defed "1" for the 100ms digit. This will then
            // read back the correct values, but the real value is 10x lower    
            rfMilli = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[4]) * 10;

            //Dc
            dcMaxTemp = BitConverter.ToInt32(aeData.ReceivedData, 12);

            // The DC time bytes use the same positions as the RF ones, shifted by 12.
            dcYear = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[23]);
            dcMonth = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[22]);
            dcDay = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[21]);
            dcHour = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[19]);
            dcMinute = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[18]);
            dcSecond = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[17]);
            // The 10 is used to compensate for the defed "1" for the 100ms digit. This will then
            // read back the correct values, but the real value is 10x lower    
            dcMilli = Tools.ByteTools.BCDByteToInt(aeData.ReceivedData[16]) * 10;

            return executeResult;
        }

        /// <summary>
        /// Gets an individual system statistic. The index is effectively the address of the 
        /// statistics value and is returned with the statistics value and description. The lastIndex
        /// field can be used to walk through all the statistics. 
        /// </summary>
        /// <param name="index">index into the list of statistics. Starts with 0 and lastIndex is the number of statistics.</param>
        /// <param name="lastIndex">The last index in the list of statistics</param>
        /// <param name="value">The value of the system statistic</param>
        /// <param name="description">The description of the system statistic</param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetIndividualSystemStatistic(UInt16 index, ref UInt16 lastIndex, ref UInt32 value, ref string  description)
        {
            // The index is sent as the parameter to sub command 4. The reply holds the last index
            // at bytes 2-3, the value at bytes 4-7 and the description text from byte 8 to the
            // end.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDC);
            aeData.WriteUShort(4);
            aeData.WriteUShort(index);

            int executeResult = Comm.Execute(aeData, true);
            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }
            // A reply shorter than the eight-byte header returns -1 and leaves lastIndex, value
            // and description unchanged.
            if (aeData.ReceivedDataLength < 8) { return -1; }

            lastIndex = System.BitConverter.ToUInt16(aeData.ReceivedData, 2);
            value = System.BitConverter.ToUInt32(aeData.ReceivedData, 4);
            // Encoding.Default is the machine's ANSI code page, so any non-ASCII text in the
            // description depends on the PC's regional settings.
            description = System.Text.Encoding.Default.GetString(aeData.ReceivedData, 8, aeData.ReceivedDataLength - 8);

            return executeResult;
        }

        /// <summary>
        /// Gets the number of Statistics held in the generator
        /// </summary>
        /// <param name="StatisticsCount"></param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetSystemStatisticsCount(ref UInt16 StatisticsCount)
        {
            // This sends sub command 4 with index 1 and uses only the lastIndex field from bytes
            // 2-3. The count is therefore whatever the device reports as the last index, not a
            // separately counted total.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDC);
            aeData.WriteUShort(4);
            aeData.WriteUShort(1);

            int executeResult = Comm.Execute(aeData, true);
            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            StatisticsCount = System.BitConverter.ToUInt16(aeData.ReceivedData,2);

            return executeResult;
        }


        /// <summary>
        /// Detailed Generator Statistics Description.
        /// </summary>
        /// <param name="index">Statistics index</param>
        /// <param name="description">this is the string that will be returned with the description</param>
        /// <returns>Error Code</returns>
        /// <remarks>Descriptions already read are taken from the cache instead of the device.</remarks>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached by index for the life of this object. Only successful reads
            // are stored, so a failed read is retried on the next call.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return (int)AECommLibrary.CommErrorCodes.OK;
            }

            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDC);
            aeData.WriteUShort(4);
            aeData.WriteUShort(index);

            int executeResult = Comm.Execute(aeData, true);
            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            // The whole reply is decoded and then the first eight characters are cut off. Those
            // correspond to the eight-byte header of lastIndex and value in a sub command 4 reply.
            // This works only because Encoding.Default maps each of those header bytes to one
            // character.
            description = System.Text.Encoding.Default.GetString(aeData.ReceivedData, 0, aeData.ReceivedDataLength);
            description = description.Substring(8);

            systemStatisticsDescriptions[index] = description;

            return executeResult;
        }

        #endregion

        #region PIN Information

        /// <summary>
        /// Gets the permanent pin number
        /// </summary>
        /// <param name="pinNum">Upon Execute, the permanent PIN Number will be returned</param>
        /// <returns>ErrorCode</returns>
        public override int GetPINNumber(ref string pinNum)
        {
            // Section 0 is sent for the permanent PIN with no section given.
            return GetPINNumber((ushort)0, ref pinNum);
        }

        /// <summary>
        /// Gets the permanent pin number
        /// </summary>
        /// <param name="section">Section of the permanent PIN to return, sections are 1-based, not 0-based</param>
        /// <param name="pinNum">Upon Execute, the permanent PIN Number will be returned</param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetPINNumber(UInt16 section, ref string pinNum)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDD);
            aeData.WriteUShort(section);

            int executeResult = Comm.Execute(aeData, true);
            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK)
            {
                // On failure the PIN is 31 '0' characters, so display code always gets a
                // 31-character string whether or not the read worked.
                pinNum = new string('0', 31);
                return executeResult;
            }

            // NUL padding from the device is removed and the result is padded with spaces to 31
            // characters. A longer reply is not cut down, so 31 is a minimum length, not a fixed
            // one.
            pinNum = System.Text.Encoding.Default.GetString(aeData.ReceivedData, 0, aeData.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return executeResult;
        }



        /// <summary>
        /// Gets the temporary PIN number
        /// </summary>
        /// <param name="section">Section of the temporary PIN to return, sections are 1-based, not 0-based</param>
        /// <param name="pinNum">Upon Execute, the temporary PIN Number will be returned</param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetTemporaryPINNumber(UInt16 section, ref string pinNum)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDD);
            // Temporary PIN sections are sent as 0x100 plus the section, for example section 2
            // becomes 0x102. The permanent PIN uses the plain section number with the same 0xDD
            // command.
            aeData.WriteUShort((ushort)(0x100 + section));

            int executeResult = Comm.Execute(aeData, true);
            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK)
            {
                pinNum = new string('0', 31);
                return executeResult;
            }

            // The same NUL stripping and 31-character padding as the permanent PIN is used, so
            // both display the same way.
            pinNum = System.Text.Encoding.Default.GetString(aeData.ReceivedData, 0, aeData.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return executeResult;
        }
        #endregion

        #region Fault/Warning Information

        /// <summary>
        /// Gets a list of fault codes that are defined on the device. Fault codes are sent 
        /// by the device and stored in the VFP. These codes then act as a key to the VFP's
        /// fault description file to populate the error message attached to the code. 
        /// </summary>
        /// <param name="faultList">The list of fault codes</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetFaultCodeList(ref List<UInt16> faultList)
        {
            // The caller must pass a list that already exists, because it is cleared rather than
            // allocated. Clearing before the request means a failure returns an empty list, not
            // stale codes.
            faultList.Clear();

            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDF);
            aeData.WriteByte(1);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            // The reply is read as 16-bit codes two bytes at a time. The bound of length - 1 makes
            // sure both bytes exist, so an odd trailing byte is ignored; for example, a 5-byte
            // reply gives 2 codes.
            for (int i = 0; i < aeData.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(aeData.ReceivedData, i));
            }

            return executeResult;
        }

        /// <summary>
        /// Gets a list of warning codes thare are defined on the device. Warning codes are 
        /// sent by the device and stored in the VFP. These code then act a key to the VFP's
        /// warning description file to populate the error message attached to the code.
        /// </summary>
        /// <param name="warningList">The list of warning codes</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetWarningCodeList(ref List<UInt16> warningList)
        {
            warningList.Clear();

            // Same 0xDF command as the fault list, with selector 2 for warnings instead of 1.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xDF);
            aeData.WriteByte(2);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            // Same two-byte stepping as the fault list, so an odd trailing byte is ignored.
            for (int i = 0; i < aeData.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(aeData.ReceivedData, i));
            }

            return executeResult;
        }

        #endregion

        #region Diagnostics Information

        /// <summary>
        /// Gets the load impedance (Real/Imaginary) for an individual state.
        /// </summary>
        /// <param name="state">Index of the state (not the profile only the index into the state)</param>
        /// <param name="real"></param>
        /// <param name="imaginary"></param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetImpedance(int state, ref int real, ref int imaginary)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE1);
            // The state index is sent as an unsigned 16-bit value, so a negative or too-large int
            // is truncated by the cast.
            aeData.WriteUShort((ushort)state);
            aeData.WriteUShort((ushort)0);//Not used

            int executeResult = Comm.Execute(aeData, true);
            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            // Both parts are signed 32-bit values, at offsets 0 and 4. The units and scaling are
            // whatever the device uses.
            real = BitConverter.ToInt32(aeData.ReceivedData, 0);
            imaginary = BitConverter.ToInt32(aeData.ReceivedData, 4);

            return executeResult;
        }

        /// <summary>
        /// Gets the temperature of the coldplate
        /// </summary>
        /// <param name="coldplateTemp">The temperature of the generators coldplate</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            // Command 0xE4 selects the sensor with its one-byte parameter. The methods below use 0
            // for coldplate, 1 for DC coldplate, 2 for RF coldplate, 3 for ambient and 4 for
            // heated, and 17-20 for the same four thermistors on the second inverter.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            aeData.WriteByte(0);//Sub Command 0 is for coldplate temperature

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            // Temperatures are signed 16-bit values, so readings below zero come back as negative
            // numbers.
            coldplateTemp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets any of the applicable internal thermistor temperatures
        /// </summary>
        /// <param name="itemNum">The temperature of each thermistor is applicable, refer to the MLP Generator Enum for applicable values.</param>
        /// <param name="temp">The temperature of the point</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetItemTemperature(byte itemNum, ref Int16 temp)
        {
            // itemNum is passed through unchanged. Any sensor number the device accepts can be
            // read here, including the ones the dedicated methods below use.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            aeData.WriteByte(itemNum);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the temperature of the DC coldplate Thermistor.
        /// </summary>
        /// <param name="temp">This is the temperature that is returned.</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            aeData.WriteByte(1);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the temperature of the RF coldplate Thermistor.
        /// </summary>
        /// <param name="temp">This is the temperature that is returned.</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns> 
        public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            aeData.WriteByte(2);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the temperature of the Ambient Thermistor
        /// </summary>
        /// <param name="temp">This is the temperature that is returned.</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            aeData.WriteByte(3);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the temperature of the heated thermistor
        /// </summary>
        /// <param name="temp">This is the temperature that is returned.</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            aeData.WriteByte(4);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the Secondary Inverters temperature of the DC coldplate Thermistor.
        /// </summary>
        /// <param name="temp">This is the temperature that is returned.</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            // 17 is the second-inverter counterpart of selector 1, the DC coldplate thermistor.
            aeData.WriteByte(17);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the Secondary Inverters temperature of the RF coldplate Thermistor.
        /// </summary>
        /// <param name="temp">This is the temperature that is returned.</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns> 
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            // 18 is the second-inverter counterpart of selector 2, the RF coldplate thermistor.
            aeData.WriteByte(18);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the Secondary Inverters temperature of the Ambient Thermistor
        /// </summary>
        /// <param name="temp">This is the temperature that is returned.</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetAmbientInv2ThermistorTemperature(ref Int16 temp)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            // 19 is the second-inverter counterpart of selector 3, the ambient thermistor.
            aeData.WriteByte(19);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the Secondary Inverters temperature of the heated thermistor
        /// </summary>
        /// <param name="temp">This is the temperature that is returned.</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetHeatedInv2ThermistorTemperature(ref Int16 temp)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xE4);
            // 20 is the second-inverter counterpart of selector 4, the heated thermistor.
            aeData.WriteByte(20);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            temp = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the gamma threshold for a state
        /// </summary>
        /// <param name="state">The ramp state</param>
        /// <param name="threshold">The threshold</param>
        /// <returns>The error code from the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            // Command 0xF8 selects its item through the SubCommand property rather than a written
            // word. Sub command 6 also takes the state as a 16-bit parameter, followed by an
            // unused word.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 6;
            aeData.WriteUShort((ushort)state);
            aeData.WriteUShort(0);

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            threshold = BitConverter.ToUInt16(aeData.ReceivedData, 0);

            return executeResult;
        }
        #endregion

        #region Configuration

        #region CEX Control Config

        /// <summary>
        /// Gets the CEX lock mode
        /// </summary>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            // Sub command 16 sends no parameters. The lock mode is the first 16 bits of the reply.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 16;

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            LockMode = BitConverter.ToUInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the CEX scan step size in steps per second
        /// </summary>
        /// <param name="stepSize">the step size in which a CEX scans from its configured frequency (started at zero) Hz/second </param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 17;

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            stepSize = BitConverter.ToUInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the CEX output mode (relative, inverse, etc. . . )
        /// </summary>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 20;//0x14

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            OutputMode = BitConverter.ToUInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the Tuning Step Time for the state specified in the function.
        /// </summary>
        /// <param name="state">The specified state.</param>
        /// <param name="time">The Tuning Step Time ( ms ).</param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            // Sub command 22 is per state. The state goes in the first word and the second word is
            // sent as 0.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 22;//0x16
            aeData.WriteUShort((ushort)state);
            aeData.WriteUShort((ushort)0);//Not used

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            time = BitConverter.ToUInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the IMD Filter Frequency
        /// </summary>
        /// <param name="IMDFilterFrequency">The IMD Filter Frequency</param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            // Sub command 43 takes no parameters and returns an unsigned 16-bit value.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 43;//0x2B

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            IMDFilterFrequency = BitConverter.ToUInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        /// <summary>
        /// Gets the Output Phase Offset
        /// </summary>
        /// <param name="OutputPhaseOffset">The Output Phase Offset</param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            // The phase offset is read as unsigned 16 bits, so it is never negative here.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 44;//0x2C

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            OutputPhaseOffset = BitConverter.ToUInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        #endregion

        #region UserCard Config

        /// <summary>
        /// Gets the Power Correction Coefficient for the User Card
        /// </summary>
        /// <param name="coeff">The user power correction coefficient</param>
        /// <returns>Error code valid values are in the AECommLibrary.CommErrorCodes enumeration</returns>
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            // Unlike the other 0xF8 readings, this one is signed 16 bits, so negative coefficients
            // are kept.
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 45;//0x2D

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            coeff = BitConverter.ToInt16(aeData.ReceivedData, 0);

            return executeResult;
        }

        #endregion

        #region Fixed Frequency

        // Reads the fixed-frequency memory mode through 0xF8 sub command 51. The mode is the first
        // 16 bits of the reply and is left unchanged on a comm error.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0xF8);
            aeData.SubCommand = 51;//0x33

            int executeResult = Comm.Execute(aeData, true);

            if (executeResult != (int)AECommLibrary.CommErrorCodes.OK) { return executeResult; }

            mode = BitConverter.ToUInt16(aeData.ReceivedData, 0);

            return executeResult;
        }
        #endregion

        #endregion
        #endregion
    }
}
