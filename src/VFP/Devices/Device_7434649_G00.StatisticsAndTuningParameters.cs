/*
 * Reads run-time statistics, fault and warning records, thermistor temperatures and
 * frequency-tuning settings from the device. Each method builds one AEBusCmdData request, sends it
 * through Comm.Execute and decodes the reply bytes into its ref or out arguments. Methods return
 * the Comm.Execute result, with 0 meaning success; GetIndividualSystemStatistic also returns -1
 * for a short reply. On failure a method returns at once, so its outputs keep their prior values
 * unless it reset them first. Fault and warning statistics are fetched page by page up to the last
 * page the device reports, and statistic labels are cached per index in
 * systemStatisticsDescriptions so repeated lookups skip the bus.
 */
using AECommLibrary;
using System;
using System.Text;
using VFP.Tools;
using System.Collections.Generic;

namespace VFP.Devices
{
    partial class Device_7434649_G00 : AEDevice,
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
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        Forms.Configuration.Pulsing.ISlaveMaxOnTime,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRamping,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.CEX.ICexControl,
        Forms.AutoRun.IAutoRun,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSection12CHADCControl,
        Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IMeasurementOnboardADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.Fan.IFanSpeed,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.RTC.IRealTimeClock,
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
        Forms.TuningLog.ITuningLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.EasyButton.IEasyButton

    {
        #region IFenneRo

        // Fetches the whole block of system statistics in one request and returns them as 32-bit
        // unsigned counters; on a failed request the caller's array is left as passed.
        public virtual int GetSystemStats(ref uint[] stats)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.RUN_TIME_STATISTICS);
            // Payload is the statistics operation as a 16-bit word followed by a 16-bit argument,
            // sent as 0 here because the full block needs no page or index.
            cmd.WriteUShort((ushort)AESystemStats.GetStats);
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // Array length is the reply length divided by 4, so trailing bytes short of a whole
            // counter are dropped: a 10-byte reply gives 2 values from bytes 0-3 and 4-7, and an
            // empty reply gives an empty array.
            stats = new uint[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                // Counter i occupies bytes i*4 to i*4+3, decoded by BitConverter in the host's
                // byte order.
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }
            return result;
        }

        // Collects every fault statistic as (code, count) pairs by requesting page 0, 1, 2 and so
        // on until the page index passes the last page number reported in the replies.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The list is replaced before the first request, so on a failure partway through the
            // caller gets the pages read so far along with the error code.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort index = 0, lastIndex = 0, totalCount = 0;
            int offset = 0, result = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.RUN_TIME_STATISTICS);
                cmd.WriteUShort((ushort)AESystemStats.GetFaultStats);
                // The page index goes in the second payload word and starts at 0.
                cmd.WriteUShort(index);

                result = Comm.Execute(cmd, true);
                if (result != 0) { return result; }

                // Reply header: bytes 2-3 hold the last page index and bytes 4-5 the number of
                // entries in this page; bytes 0-1 are not read.
                lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                totalCount = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < totalCount; i++)
                {
                    // Entries are 6 bytes each starting at byte 6, right after the header, a
                    // 16-bit code followed by a 32-bit count. With totalCount 2, entry 0 reads its
                    // code at 6 and count at 8, entry 1 its code at 12 and count at 14.
                    offset = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)));
                }
                // lastIndex is re-read from every reply, so the loop stops after the page whose
                // index equals it; a first reply with lastIndex 0 ends the loop after that single
                // request.
                index++;
            }
            while (index <= lastIndex);
            return result;
        }

        // Same paging and 6-byte entry layout as GetFaultStats, but sends GetWarningStats, so the
        // pairs are warning codes with their counts.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Replaced up front, so a failure on a later page returns the earlier pages with the
            // error code.
            warningStats = new List<Tuple<ushort, uint>>();
            ushort index = 0, lastIndex = 0, totalCount = 0;
            int offset = 0, result = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.RUN_TIME_STATISTICS);
                cmd.WriteUShort((ushort)AESystemStats.GetWarningStats);
                cmd.WriteUShort(index);

                result = Comm.Execute(cmd, true);
                if (result != 0) { return result; }

                // Header fields as in GetFaultStats: last page index at bytes 2-3, entry count at
                // bytes 4-5.
                lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                totalCount = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < totalCount; i++)
                {
                    // Entry i starts at (i + 1) * 6; for i = 1 that is byte 12, with its count at
                    // 14.
                    offset = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)));
                }
                // Loop condition compares against the lastIndex from the latest reply.
                index++;
            }
            while (index <= lastIndex);
            return result;
        }

        // Reads the highest recorded RF and DC coldplate temperatures and when each occurred, all
        // from one reply split into two 12-byte records.
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay,
            ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear,
            ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.RUN_TIME_STATISTICS);
            cmd.WriteUShort((ushort)AESystemStats.GetMaxColdplateTemp);
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            // RF record, bytes 0-11: a signed 32-bit temperature at 0-3, then BCD time fields with
            // hundredths at byte 4, seconds at 5, minutes at 6, hours at 7, day at 9, month at 10
            // and year at 11; byte 8 is not read.
            rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // The year comes from a single BCD byte and is returned as decoded, with no century
            // added here.
            rfYear = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The BCD byte counts hundredths of a second, so multiplying by 10 gives milliseconds:
            // a byte of 0x25 decodes to 25 and becomes 250.
            rfMilli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            // DC record uses the same layout shifted by 12: temperature at 12-15, hundredths at
            // 16, seconds 17, minutes 18, hours 19, day 21, month 22 and year 23, with byte 20
            // skipped.
            dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(cmd.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(cmd.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(cmd.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(cmd.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(cmd.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(cmd.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(cmd.ReceivedData[16]) * 10;

            return result;
        }

        // Returns the text label for a system statistic and queries the device only the first time
        // an index is asked for.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cache hit returns 0 with no bus traffic, so a label that changes on the device is
            // not re-read by this method.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.RUN_TIME_STATISTICS);
            cmd.WriteUShort((ushort)AESystemStats.GetDefinition);
            cmd.WriteUShort(index);

            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            // Encoding.Default depends on the runtime and host settings, so label bytes outside
            // ASCII decode according to that encoding.
            description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // Drops the first 8 characters, which hold the 8-byte header that
            // GetIndividualSystemStatistic reads as last index and value, and keeps only the
            // label; a decoded string shorter than 8 characters makes Substring throw
            // ArgumentOutOfRangeException.
            description = description.Substring(8);
            // Stored only after a successful query, so a failed read is retried on the next call
            // for that index.
            systemStatisticsDescriptions[index] = description;
            return result;
        }

        // Sends the same GetDefinition request as GetSystemStatisticsDefinition but decodes the
        // whole reply and bypasses the label cache: bytes 2-3 give the last valid index, bytes 4-7
        // the statistic's value, and the rest its label.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.RUN_TIME_STATISTICS);
            cmd.WriteUShort((ushort)AESystemStats.GetDefinition);
            cmd.WriteUShort(index);

            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            // Guards the fixed 8-byte header so the BitConverter reads stay in range; a shorter
            // reply returns -1 and leaves all outputs untouched.
            if (cmd.ReceivedDataLength < 8) { return -1; }

            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // The label is whatever follows the header, so a reply of exactly 8 bytes yields an
            // empty description.
            description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return result;
        }

        // Asks for definition 1 only to read the last-index field at bytes 2-3, which is returned
        // as the count; the value and label in that reply are ignored.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.RUN_TIME_STATISTICS);
            cmd.WriteUShort((ushort)AESystemStats.GetDefinition);
            cmd.WriteUShort(1);

            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        #endregion

        // Reads the full fault code list in one request. The caller must pass an existing list,
        // because it is cleared and filled in place rather than replaced, and a null list makes
        // Clear throw.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // Cleared before the request, so on failure the caller gets an empty list rather than
            // stale codes.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.ALARMS_WARNINGS);
            cmd.WriteByte((byte)AlarmsWarnings.GetFaultListFull);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            // Stepping by 2 while i < length - 1 keeps every read a whole 16-bit pair: a 5-byte
            // reply gives codes from bytes 0-1 and 2-3 and drops the odd last byte, and an empty
            // reply leaves the list empty.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return result;
        }

        // Same as GetFaultCodeList but sends GetWarningListFull, filling the caller's existing
        // list in place with 16-bit warning codes; it is emptied even when the request fails.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.ALARMS_WARNINGS);
            cmd.WriteByte((byte)AlarmsWarnings.GetWarningListFull);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return result;
        }

        #region IGeneratorReadings

        // Thermistor reads share one pattern: a one-byte selector in the
        // ALARM_FOLDBACK_THERMISTOR_TEMPERATURE classification, with the answer taken from bytes
        // 0-1 of the reply.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData cmd = new AEBusCmdData(
                (byte)Classifications.ALARM_FOLDBACK_THERMISTOR_TEMPERATURE);
            cmd.WriteByte((byte)AEColdplateTemperature.Get);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            // Decoded as signed Int16, so readings below zero come back as negative values.
            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sends itemNum unchanged as the selector byte, so any selector in this classification can
        // be read through it, including the fixed ones used by the neighbouring methods.
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(
                (byte)Classifications.ALARM_FOLDBACK_THERMISTOR_TEMPERATURE);
            cmd.WriteByte(itemNum);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            // Assumes the selected item replies with a 16-bit value at the start; a reply under 2
            // bytes makes BitConverter throw.
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(
                (byte)Classifications.ALARM_FOLDBACK_THERMISTOR_TEMPERATURE);
            cmd.WriteByte((byte)AEColdplateTemperature.GetDCColdplateTemperature);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(
                (byte)Classifications.ALARM_FOLDBACK_THERMISTOR_TEMPERATURE);
            cmd.WriteByte((byte)AEColdplateTemperature.GetRFColdplateTemperature);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(
                (byte)Classifications.ALARM_FOLDBACK_THERMISTOR_TEMPERATURE);
            cmd.WriteByte((byte)AEColdplateTemperature.GetAmbientThermistorTemperature);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(
                (byte)Classifications.ALARM_FOLDBACK_THERMISTOR_TEMPERATURE);
            cmd.WriteByte((byte)AEColdplateTemperature.GetHeatedThermistorTemperature);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        #endregion IGeneratorReadings

        #region IFrequency

        // Frequency and tuning getters share one pattern: the query is chosen by SubCommand with
        // no payload, and the answer is decoded from the start of ReceivedData.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetMinimum;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // The minimum is a 32-bit unsigned value from bytes 0-3, as is the maximum below.
            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetMaximum;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetStepUpGain;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // Step gains are 16-bit unsigned values from bytes 0-1.
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetStepDownGain;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetGammaThresholdHigh;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // Both gamma thresholds are read as 16-bit unsigned values from bytes 0-1.
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetGammaThresholdLow;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetTuningLoopMaxCount;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetIgnitionMode;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetCEXLockMode;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Only bytes 0-1 are read and widened into the uint output, so the step size returned here
        // spans 0 to 65535.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetScanStepSize;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetCEXOutputMode;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetGammaMode;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetTuningStepTime;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            // Sends the GetGainRepetitionTime subcommand and returns its 16-bit value as the
            // delay.
            cmd.SubCommand = (byte)FrequencyStepMode.GetGainRepetitionTime;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetIMDFilterFrequency;
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetCexOutputPhaseOffset;
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Unlike its neighbours this coefficient is decoded as signed Int16, so a negative
        // correction is reported as a negative value.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetUserPowerCorrectionCoefficient;
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }

        // All four auto-stability getters use the same SubCommand; the ushort written into the
        // payload selects which setting the device returns, here the mode.
        public virtual int GetAutoStabilityMode(ref ushort StabilityMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetAutoStability;
            cmd.WriteUShort((ushort)AFAutoStability.Mode);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            StabilityMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetAutoStabilityStartDelay(ref ushort StartDelay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetAutoStability;
            // The selector word picks the start delay out of the auto-stability settings.
            cmd.WriteUShort((ushort)AFAutoStability.StartDelay);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            StartDelay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetAutoStabilityEnterThreshold(ref ushort EnterThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetAutoStability;
            // The selector word picks the enter threshold.
            cmd.WriteUShort((ushort)AFAutoStability.EnterThreshold);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            EnterThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetAutoStabilityExitThreshold(ref ushort ExitThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetAutoStability;
            // The selector word picks the exit threshold.
            cmd.WriteUShort((ushort)AFAutoStability.ExitThreshold);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            ExitThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Uses out rather than ref, so both outputs are zeroed first to satisfy definite
        // assignment; on failure the caller receives 0 and 0.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Classifications.Low_Level_Adjustment);
            cmd.SubCommand = (byte)FrequencyStepMode.GetUserReadbackFilterConfig;

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // Byte 0 of the reply is the readback DAC selection.
            UserReadbackDAC = cmd.ReceivedData[0];
            // The time constant is read from bytes 1-4, straight after the one-byte DAC field with
            // no padding, so the reply must be at least 5 bytes long.
            UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);
            return result;
        }
        #endregion
    }
}
