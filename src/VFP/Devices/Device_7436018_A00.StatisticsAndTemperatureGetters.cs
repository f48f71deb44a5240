using AECommLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7436018_A00 : AEDevice, Forms.Main.IMLPMainControlGroup, Forms.Main.Input.IMLPStateCount,
        Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.IRegulationModeMLP,
        Forms.Main.Input.ISetpointMLP, Forms.Main.Readout.IPowerReadoutMLP, Forms.Main.Readout.IFrequencyReadoutMLP,
        Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFaultsWarnings,
        Forms.Configuration.IMLPDevice, Forms.Configuration.Frequency.IFrequencyBasicMLP,
        Forms.Configuration.Frequency.ITuningParametersMLP, Forms.Configuration.Frequency.ITuningStartModeMLP,
        Forms.Configuration.Frequency.IFrequencySkipMLP, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMLPDirection, Forms.Configuration.Frequency.IModelBasedMLP, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingParametersMLP, Forms.Configuration.Pulsing.IPulseMeasurementDelaysMLP, Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl, Forms.Configuration.Pulsing.IPowerEdgeRampingMLP, Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.Limits.IPowerLimitsMinusExternal,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.CEX.ICexControl, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.ReflectedPower.IReflectedPowerTimer, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Technical.PIN.ITemporaryPINEdit, Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedTemporaryPINEdit, Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC, Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IRFCBoardADCControl, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditor32BitMLP, Forms.Technical.DMA.IZynqRegisterSection,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, Forms.Technical.Thermistor.IAirFlowCFM, Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM,
        Forms.Logging.IMLPLogging, Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChartMLP,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Monitor.IMonitorMLP,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLoggingWithStatus, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.DataLogging.ICustomerInternalDataLogging,
        Forms.SweepLog.ISweepLogWithPSync, Forms.SweepLog.ISweepLog,
        Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ, Forms.FastDAQ.IFastDAQThresholdStateTriggers,
        Forms.ResetStatistics.IResetStatistics,
        Forms.ConfigFileEditor.IConfigFile
    {
        #region Public Methods

        /// <summary>
        /// Retrieves all snapshot data for the specified state and populates the destination byte array.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="snapshotValues">The snapshot values.</param>
        protected virtual void GetStateSnapshot(int state, ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two branches send a different command code (0xDE or 0xDB) with the same request
            // and read the shared fields from the same byte offsets, so a layout change must be
            // made in both branches.
            if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                var command = new AEBusCmdData(0xDE);
                // The request is three 16-bit words with the pulse state in the middle. The state
                // is cast to ushort, so a negative state wraps (-1 becomes 0xFFFF).
                command.WriteUShort(0);
                command.WriteUShort((ushort)state);
                command.WriteUShort((ushort)0);
                // On a failed transaction the method returns without touching the dictionary, so
                // entries from an earlier call stay in place and the caller cannot tell them from
                // fresh data.
                if (Comm.Execute(command, true) != 0)
                    return;
                // PulseStateCount is refreshed on every successful snapshot, whichever state was
                // asked for.
                PulseStateCount = BitConverter.ToUInt16(command.ReceivedData, 2);
                snapshotValues[SnapshotVars.ForwardPower] = new byte[4];
                Array.Copy(command.ReceivedData, 4, snapshotValues[SnapshotVars.ForwardPower], 0, 4);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[4];
                Array.Copy(command.ReceivedData, 8, snapshotValues[SnapshotVars.ReflectedPower], 0, 4);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[4];
                Array.Copy(command.ReceivedData, 12, snapshotValues[SnapshotVars.DeliveredPower], 0, 4);
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(command.ReceivedData, 16, snapshotValues[SnapshotVars.Setpoint], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                Array.Copy(command.ReceivedData, 36, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(command.ReceivedData, 32, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived from bit 5 of the first process status byte, so
                // ProcessStatus must be filled before this line. Example: 0x20 or 0x3F gives 1,
                // and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.Duration] = new byte[4];
                Array.Copy(command.ReceivedData, 40, snapshotValues[SnapshotVars.Duration], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(command.ReceivedData, 28, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 20, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 24, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(command.ReceivedData, 50, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(command.ReceivedData, 37, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // Full keeps the whole raw reply at its received length, so fields not split out
                // above can still be read by offset.
                snapshotValues[SnapshotVars.Full] = new byte[command.ReceivedDataLength];
                Array.Copy(command.ReceivedData, snapshotValues[SnapshotVars.Full], command.ReceivedDataLength);
            }
            else
            {
                // Same request shape and field offsets as the other branch, but no control loop
                // status is taken. A reply shorter than 44 bytes makes the copies throw.
                var command = new AEBusCmdData(0xDB);
                command.WriteUShort(0);
                command.WriteUShort((ushort)state);
                command.WriteUShort((ushort)0);
                if (Comm.Execute(command, true) != 0)
                    return;
                // Read after the success check, so a failed call leaves PulseStateCount unchanged.
                PulseStateCount = BitConverter.ToUInt16(command.ReceivedData, 2);
                snapshotValues[SnapshotVars.ForwardPower] = new byte[4];
                Array.Copy(command.ReceivedData, 4, snapshotValues[SnapshotVars.ForwardPower], 0, 4);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[4];
                Array.Copy(command.ReceivedData, 8, snapshotValues[SnapshotVars.ReflectedPower], 0, 4);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[4];
                Array.Copy(command.ReceivedData, 12, snapshotValues[SnapshotVars.DeliveredPower], 0, 4);
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(command.ReceivedData, 16, snapshotValues[SnapshotVars.Setpoint], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                Array.Copy(command.ReceivedData, 36, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(command.ReceivedData, 37, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(command.ReceivedData, 32, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Depends on ProcessStatus being copied just above. Only bit 5 of its first byte
                // is used.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.Duration] = new byte[4];
                Array.Copy(command.ReceivedData, 40, snapshotValues[SnapshotVars.Duration], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(command.ReceivedData, 28, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 20, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(command.ReceivedData, 24, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Full] = new byte[command.ReceivedDataLength];
                Array.Copy(command.ReceivedData, snapshotValues[SnapshotVars.Full], command.ReceivedDataLength);
                snapshotValues[SnapshotVars.Full] = new byte[command.ReceivedDataLength];
                Array.Copy(command.ReceivedData, snapshotValues[SnapshotVars.Full], command.ReceivedDataLength);
            }
        }

        /// <summary>
        /// Gets the system statistics 32-bit values. Index to statistic definition is optional. See overload for getting pulse state-specific statistics.
        /// </summary>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Selector 0 of command 0xDC returns the plain statistic array.
            var command = new AEBusCmdData(0xDC);
            command.WriteUShort((ushort)0);
            command.WriteUShort((ushort)0);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            // The array length is the reply length divided by 4, truncated. Example: an 18-byte
            // reply gives 4 values and the last 2 bytes are ignored. Stats is replaced only after
            // a successful transaction.
            stats = new uint[command.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
                stats[i] = BitConverter.ToUInt32(command.ReceivedData, i * 4);
            return ret;
        }

        /// <summary>
        /// Gets the system fault statistics.
        /// </summary>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The list is replaced before the first request. If a later page fails, the caller
            // gets the error code and the list holds only the pages read so far.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort msgNum = 0, totalMsgCount = 0, msgLength = 0;
            int offset = 0, ret = 0;
            do
            {
                var command = new AEBusCmdData(0xDC);
                command.WriteUShort((ushort)1);
                // The pages are fetched one by one. The loop runs while msgNum <= totalMsgCount,
                // so the reply's count acts as the last page index. Example: a count of 2 fetches
                // pages 0, 1 and 2.
                command.WriteUShort(msgNum);
                ret = Comm.Execute(command, true);
                if (ret != 0)
                    return ret;
                // Each reply page has a 6-byte header: the last page index at bytes 2-3 and the
                // entry count at bytes 4-5.
                totalMsgCount = BitConverter.ToUInt16(command.ReceivedData, 2);
                msgLength = BitConverter.ToUInt16(command.ReceivedData, 4);
                for (int i = 0; i < msgLength; i++)
                {
                    // The entries are 6 bytes each and start right after the header: a 16-bit code
                    // followed by a 32-bit count. Example: entry 0 is at offset 6 and entry 1 is
                    // at offset 12.
                    offset = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(command.ReceivedData, offset), BitConverter.ToUInt32(command.ReceivedData, offset + 2)));
                }
                msgNum++;
            } while (msgNum <= totalMsgCount);
            return ret;
        }

        /// <summary>
        /// Gets the system warning statistics.
        /// </summary>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Same paging and 6-byte entry layout as GetFaultStats, using selector 2. A failure
            // part way through leaves the pages read so far in the list.
            warningStats = new List<Tuple<ushort, uint>>();
            ushort msgNum = 0, totalMsgCount = 0, msgLength = 0;
            int offset = 0, ret = 0;
            do
            {
                var command = new AEBusCmdData(0xDC);
                command.WriteUShort((ushort)2);
                command.WriteUShort(msgNum);
                ret = Comm.Execute(command, true);
                if (ret != 0)
                    return ret;
                // Re-read on every page, so the loop end follows the latest reply.
                totalMsgCount = BitConverter.ToUInt16(command.ReceivedData, 2);
                msgLength = BitConverter.ToUInt16(command.ReceivedData, 4);
                for (int i = 0; i < msgLength; i++)
                {
                    // Entry i starts at (i + 1) * 6. The first 6 bytes are the page header.
                    offset = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(command.ReceivedData, offset), BitConverter.ToUInt32(command.ReceivedData, offset + 2)));
                }
                msgNum++;
            } while (msgNum <= totalMsgCount);
            return ret;
        }

        /// <summary>
        /// Gets the maximum coldplate temperature stats in the RF and DC section.
        /// </summary>
        /// <param name="rfMaxTemp">Maximum coldplate temperature RF section.</param>
        /// <param name="rfYear">Last year maximum coldplate temperature RF section occured.</param>
        /// <param name="rfMonth">Last month maximum coldplate temperature RF section occured.</param>
        /// <param name="rfDay">Last day maximum coldplate temperature RF section occured.</param>
        /// <param name="rfHour">Last hour maximum coldplate temperature RF section occured.</param>
        /// <param name="rfMinute">Last minute maximum coldplate temperature RF section occured.</param>
        /// <param name="rfSecond">Last second maximum coldplate temperature RF section occured.</param>
        /// <param name="rfMilli">Last milli maximum coldplate temperature RF section occured.</param>
        /// <param name="dcMaxTemp">Maximum coldplate temperature DC section.</param>
        /// <param name="dcYear">Last year maximum coldplate temperature DC section occured.</param>
        /// <param name="dcMonth">Last month maximum coldplate temperature DC section occured.</param>
        /// <param name="dcDay">Last day maximum coldplate temperature DC section occured.</param>
        /// <param name="dcHour">Last hour maximum coldplate temperature DC section occured.</param>
        /// <param name="dcMinute">Last minute maximum coldplate temperature DC section occured.</param>
        /// <param name="dcSecond">Last second maximum coldplate temperature DC section occured.</param>
        /// <param name="dcMilli">Last milli maximum coldplate temperature DC section occured.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, 
            ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            var command = new AEBusCmdData(0xDC);
            // Selector 3 returns two 12-byte records: RF at 0 and DC at 12. Each record is a
            // signed 32-bit temperature followed by BCD time bytes.
            command.WriteUShort((ushort)3);
            command.WriteUShort((ushort)0);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            rfMaxTemp = BitConverter.ToInt32(command.ReceivedData, 0);
            // Time fields are BCD, one byte each, stored from the least significant upward:
            // hundredths at +4, seconds +5, minutes +6, hours +7, day +9, month +10, year +11.
            // Byte +8 is not read.
            rfYear = ByteTools.BCDByteToInt(command.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(command.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(command.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(command.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(command.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(command.ReceivedData[5]);
            // The lowest BCD byte counts hundredths of a second, so milliseconds come in steps of
            // 10. Example: 0x45 becomes 45, which gives 450 ms. The range is 0 to 990.
            rfMilli = ByteTools.BCDByteToInt(command.ReceivedData[4]) * 10;
            // The DC record uses the same layout as the RF one, shifted by 12 bytes.
            dcMaxTemp = BitConverter.ToInt32(command.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(command.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(command.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(command.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(command.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(command.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(command.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(command.ReceivedData[16]) * 10;
            return ret;
        }

        /// <summary>
        /// Gets the individual system statistic.
        /// </summary>
        /// <param name="index">System statistics index.</param>
        /// <param name="lastIndex">Last system statistics index.</param>
        /// <param name="value">Value of system statistic.</param>
        /// <param name="description">Description of system statistic.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            var command = new AEBusCmdData(0xDC);
            command.WriteUShort((ushort)4);
            // Selector 4 takes a statistic index. The reply carries the last valid index at bytes
            // 2-3, the value at 4-7 and a text description from byte 8 on.
            command.WriteUShort((ushort)index);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            // -1 marks a reply too short to hold the 8-byte header, so it stays separate from the
            // transport's own status codes. The outputs are left unchanged in that case.
            if (command.ReceivedDataLength < 8)
                return -1;
            lastIndex = BitConverter.ToUInt16(command.ReceivedData, 2);
            value = BitConverter.ToUInt32(command.ReceivedData, 4);
            // The description takes every byte after the header, with no trimming. Any trailing
            // zero bytes stay in the string.
            description = Encoding.Default.GetString(command.ReceivedData, 8, command.ReceivedDataLength - 8);
            return ret;
        }

        /// <summary>
        /// Gets the count of supported system statistics.
        /// </summary>
        /// <param name="StatisticsCount">Count of supported system statistics.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            var command = new AEBusCmdData(0xDC);
            command.WriteUShort((ushort)4);
            // The count is read from the last-index field of the reply for index 1. It is the same
            // field GetIndividualSystemStatistic returns as lastIndex.
            command.WriteUShort((ushort)1);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            StatisticsCount = BitConverter.ToUInt16(command.ReceivedData, 2);
            return ret;
        }

        /// <summary>
        /// Gets the definition for the specified index system statistic.
        /// </summary>
        /// <param name="index">System statistics index.</param>
        /// <param name="description">Description of system statistic.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached per index for the life of this object, so a later device
            // change to a description is not seen. Only successful reads are cached.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }
            else
            {
                var command = new AEBusCmdData(0xDC);
                command.WriteUShort((ushort)4);
                command.WriteUShort(index);
                int ret = Comm.Execute(command, true);
                if (ret != 0)
                    return ret;
                description = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength);
                // The first 8 bytes are the same header that GetIndividualSystemStatistic skips. A
                // reply shorter than 8 bytes makes Substring throw before anything is cached.
                description = description.Substring(8);
                systemStatisticsDescriptions[index] = description;
                return ret;
            }
        }

        /// <summary>
        /// Gets the PIN number.
        /// </summary>
        /// <param name="pinNum">PIN number.</param>
        /// <returns>Transaction return status.</returns>
        public override int GetPINNumber(ref string pinNum)
        {
            // Section 0 is the normal PIN.
            return GetPINNumber(0, ref pinNum);
        }

        /// <summary>
        /// Gets the PIN number.
        /// </summary>
        /// <param name="section">PIN section. 0: PIN, 1: Generator Protect PIN.</param>
        /// <param name="pinNum">PIN number.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            var command = new AEBusCmdData(0xDD);
            command.WriteUShort(section);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                // On failure the output is 31 '0' characters, so the display keeps the same width
                // as a real PIN.
                pinNum = "".PadRight(31, '0');
                return ret;
            }
            // Embedded null bytes are removed, then the string is padded with spaces to 31
            // characters. A longer string is kept in full, not cut.
            pinNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return ret;
        }

        /// <summary>
        /// Gets the temporary PIN number.
        /// </summary>
        /// <param name="section">PIN section. 0: PIN, 1: Generator Protect PIN.</param>
        /// <param name="pinNum">PIN number.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetTemporaryPINNumber(ushort section, ref string pinNum)
        {
            var command = new AEBusCmdData(0xDD);
            // Temporary PINs use the same command with 0x100 added to the section. Example:
            // section 1 is sent as 0x101.
            command.WriteUShort((ushort)((ushort)0x100 + section));
            int ret = Comm.Execute(command, true);
            if (ret != 0)
            {
                pinNum = "".PadRight(31, '0');
                return ret;
            }
            pinNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return ret;
        }

        /// <summary>
        /// Gets the fault code list.
        /// </summary>
        /// <param name="faultList">Fault code list.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The caller must pass a non-null list. It is cleared before the request, so a failed
            // call leaves it empty instead of stale.
            faultList.Clear();
            var command = new AEBusCmdData(0xDF);
            // 0x01 requests the fault list. The warning list uses 0x02 with the same reply format.
            command.WriteByte(0x01);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            // The reply is a packed array of 16-bit codes. Stopping at length - 1 drops a trailing
            // odd byte. Example: 5 bytes give 2 codes.
            for (int i = 0; i < command.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(command.ReceivedData, i));
            return ret;
        }

        /// <summary>
        /// Gets the warning code list.
        /// </summary>
        /// <param name="warningList">Warning code list.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // Cleared before the request, so a failure leaves the list empty. The caller must pass
            // a non-null list.
            warningList.Clear();
            var command = new AEBusCmdData(0xDF);
            command.WriteByte(0x02);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            // A trailing odd byte is ignored. Example: 7 bytes give 3 codes.
            for (int i = 0; i < command.ReceivedDataLength - 1; i += 2)
                warningList.Add(BitConverter.ToUInt16(command.ReceivedData, i));
            return ret;
        }

        /// <summary>
        /// Gets the external load impedance.
        /// </summary>
        /// <param name="state">Pulse state index.</param>
        /// <param name="real">Real impedance value.</param>
        /// <param name="imaginary">Imaginary impedance value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetImpedance(int state, ref int real, ref int imaginary)
        {
            var command = new AEBusCmdData(0xE1);
            // The state is cast to ushort, so a negative value wraps. The reply holds two signed
            // 32-bit values: real at 0 and imaginary at 4.
            command.WriteUShort((ushort)state);
            command.WriteUShort((ushort)0);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            real = BitConverter.ToInt32(command.ReceivedData, 0);
            imaginary = BitConverter.ToInt32(command.ReceivedData, 4);
            return ret;
        }

        /// <summary>
        /// Gets the coldplate sink temperature.
        /// </summary>
        /// <param name="coldplateTemp">Coldplate sink temperature.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            var command = new AEBusCmdData(0xE4);
            // Command 0xE4 takes one item byte and returns a signed 16-bit temperature. Item 0 is
            // read here, and GetItemTemperature accepts any item number.
            command.WriteByte(0x00);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            coldplateTemp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the selected item temperature.
        /// </summary>
        /// <param name="itemNum">Item number.</param>
        /// <param name="temp">Temperature.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            command.WriteByte(itemNum);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the DC coldplate board thermistor temperature.
        /// </summary>
        /// <param name="temp">Temperature value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            // Items 0x01 to 0x04 are the first-inverter thermistors. The second-inverter ones are
            // the same item plus 0x10, so 0x01 pairs with 0x11.
            command.WriteByte(0x01);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the RF coldplate board thermistor temperature.
        /// </summary>
        /// <param name="temp">Temperature value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            command.WriteByte(0x02);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the ambient board thermistor temperature.
        /// </summary>
        /// <param name="temp">Temperature value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            command.WriteByte(0x03);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the heated board thermistor temperature.
        /// </summary>
        /// <param name="temp">Temperature value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            command.WriteByte(0x04);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the DC coldplate inv 2 thermistor temperature.
        /// </summary>
        /// <param name="temp">Temperature value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            // This is the second-inverter counterpart of item 0x01 (DC coldplate).
            command.WriteByte(0x11); // 17
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the RF coldplate inv 2 thermistor temperature.
        /// </summary>
        /// <param name="temp">Temperature value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            // This is the second-inverter counterpart of item 0x02 (RF coldplate).
            command.WriteByte(0x12); // 18
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the ambient inv 2 board thermistor temperature.
        /// </summary>
        /// <param name="temp">Temperature value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetAmbientInv2ThermistorTemperature(ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            // This is the second-inverter counterpart of item 0x03 (ambient).
            command.WriteByte(0x13); // 19
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the heated inv 2 board thermistor temperature.
        /// </summary>
        /// <param name="temp">Temperature value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetHeatedInv2ThermistorTemperature(ref short temp)
        {
            var command = new AEBusCmdData(0xE4);
            // This is the second-inverter counterpart of item 0x04 (heated).
            command.WriteByte(0x14); // 20
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            temp = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the gamma threshold high value.
        /// </summary>
        /// <param name="state">Pulse state index.</param>
        /// <param name="threshold">Threshold high value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            var command = new AEBusCmdData(0xF8);

            // Command 0xF8 is split by SubCommand. State-indexed settings send the state and a
            // zero word, and global settings send no data.
            command.SubCommand = 0x06;
            // The state is cast to ushort, so a negative value wraps.
            command.WriteUShort((ushort)state);
            command.WriteUShort(0);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            threshold = BitConverter.ToUInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the CEX lock mode.
        /// </summary>
        /// <param name="LockMode">CEX Lock mode.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            var command = new AEBusCmdData(0xF8);
            // No request data is sent. The reply's first two bytes are the mode.
            command.SubCommand = 0x10;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            LockMode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the scan step size.
        /// </summary>
        /// <param name="stepSize">Scan step size.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            var command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x11;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            // Only two bytes are read, so stepSize stays within 0 to 65535 despite its uint type.
            stepSize = BitConverter.ToUInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the CEX output mode.
        /// </summary>
        /// <param name="OutputMode">CEX Output mode.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            var command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x14;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            OutputMode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the tuning step time for the specified state number.
        /// </summary>
        /// <param name="state">Pulse state index.</param>
        /// <param name="time">Tuning step time value.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            var command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x16;
            // A per-state setting, sent as the state followed by a zero word.
            command.WriteUShort((ushort)state);
            command.WriteUShort(0);
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            time = BitConverter.ToUInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the IMD filter frequency.
        /// </summary>
        /// <param name="IMDFilterFrequency">IMD Filter frequency.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            var command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x2B;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            IMDFilterFrequency = BitConverter.ToUInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the CEX output phase offset.
        /// </summary>
        /// <param name="OutputPhaseOffset">CEX Output phase offset.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            var command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x2C;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            OutputPhaseOffset = BitConverter.ToUInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the user power correction coefficient.
        /// </summary>
        /// <param name="coeff">Power correction coefficient.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            var command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x2D;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            // Read as signed, so the coefficient can be negative.
            coeff = BitConverter.ToInt16(command.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the fixed frequency memory mode.
        /// </summary>
        /// <param name="mode">Fixed frequency memory mode.</param>
        /// <returns>Transaction return status.</returns>
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            var command = new AEBusCmdData(0xF8);
            // The first two bytes of the reply are read as unsigned.
            command.SubCommand = 0x33;
            int ret = Comm.Execute(command, true);
            if (ret != 0)
                return ret;
            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return ret;
        }

        #endregion

    }
}
