/*
 * Reads run-time data from the device over the command bus: a snapshot of power, impedance,
 * frequency and status fields, the system, fault and warning counter tables, fault and warning
 * code lists, thermistor temperatures and frequency-step settings. Each query builds an
 * AEBusCmdData command, writes its argument bytes or sets a sub-command, and runs it through
 * Comm.Execute. A nonzero result is returned at once, before that reply is read. On success, fixed
 * byte offsets of ReceivedData are copied or converted with BitConverter into the ref outputs, and
 * the method returns 0. The fault and warning tables are read page by page until the last page
 * index in the reply is reached, and statistic descriptions already fetched are served from
 * systemStatisticsDescriptions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System;
using VFP.Tools;
using AECommLibrary;
using VFP.Lib;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.SetpointRamping;

namespace VFP.Devices
{
    partial class Device_7434718_A00
    {
        #region Snapshot Query
        /// <summary>
        /// Return a byte array containing all run-time metrics
        /// </summary>
        /// <returns>Byte array containing latest run-time metrics</returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // ALTEVEL mode and the other mode use different commands, and their replies lay out
            // the same fields at different offsets. Keep each branch's offsets matched to its own
            // command.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The ALTEVEL reply starts at byte 0. Bytes 22-23, 50-51 and 54 are skipped, so
                // the offsets are not contiguous.
                AEBusCmdData ABCD = new AEBusCmdData(0xde);
                int rV = Comm.Execute(ABCD);
                // A failed command returns before any dictionary entry is touched, so a dictionary
                // reused across calls keeps the arrays from its last successful read.
                if (rV != 0) return rV;

                // Each key is set through the indexer, which adds it or replaces the earlier array
                // with a new one, so a caller still holding an old array keeps the old bytes.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // ControlLoopStatus exists only in the ALTEVEL reply. The other branch never sets
                // this key.
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];

                // Each copy length equals the array size allocated above for that key; Array.Copy
                // throws if a destination is made smaller than its copy length.
                Array.Copy(ABCD.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                Array.Copy(ABCD.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                Array.Copy(ABCD.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                Array.Copy(ABCD.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                Array.Copy(ABCD.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // The State0 block repeats the layout of bytes 0-21 shifted by 24, for example
                // Setpoint 6 to State0Setpoint 30 and RegulationMode 20 to State0RegulationMode
                // 44.
                Array.Copy(ABCD.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                Array.Copy(ABCD.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                Array.Copy(ABCD.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                Array.Copy(ABCD.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                Array.Copy(ABCD.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);

                Array.Copy(ABCD.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                // OutputOn is bit 5 of the first ProcessStatus byte, for example 0x24 >> 5 = 1,
                // masked to 1, while 0x1F >> 5 = 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // ControlLoopStatus takes bytes 52-53 and ControlMode the single byte 55.
                Array.Copy(ABCD.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                Array.Copy(ABCD.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Only the first byte of each two-byte regulation mode is kept in these members,
                // so bytes {3, 0} give 3; they change only when the command succeeded.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Full holds the whole reply, ReceivedDataLength bytes, so callers can reach
                // fields not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[ABCD.ReceivedDataLength];
                Array.Copy(ABCD.ReceivedData, snapshotValues[SnapshotVars.Full], ABCD.ReceivedDataLength);
                return 0;
            }
            else
            {
                // This command needs the argument byte 7. Its reply carries two leading bytes
                // before the fields, so every offset here is the ALTEVEL offset shifted.
                AEBusCmdData ABCD = new AEBusCmdData(0xdb);
                ABCD.WriteByte(7);
                int rV = Comm.Execute(ABCD);
                // As in the other branch, a failure leaves every dictionary entry as it was.
                if (rV != 0) return rV;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];

                // Bytes 0-1, 10-11 and 34-35 are not read, so the shift from the other branch's
                // offsets is 2 for the first four fields and 4 from RealImpedance through
                // ProcessStatus.
                Array.Copy(ABCD.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                Array.Copy(ABCD.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                Array.Copy(ABCD.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                Array.Copy(ABCD.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                Array.Copy(ABCD.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // The State0 block again repeats the first block shifted by 24, for example
                // ForwardPower 2 to 26 and RegulationMode 24 to 48.
                Array.Copy(ABCD.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                Array.Copy(ABCD.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                Array.Copy(ABCD.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                Array.Copy(ABCD.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                Array.Copy(ABCD.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                Array.Copy(ABCD.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);

                // ProcessStatus is bytes 50-53 here, and OutputOn is read from bit 5 of its first
                // byte exactly as in the other branch.
                Array.Copy(ABCD.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // ControlMode is byte 54, the byte directly after ProcessStatus in this reply.
                Array.Copy(ABCD.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.Full] = new byte[ABCD.ReceivedDataLength];
                Array.Copy(ABCD.ReceivedData, snapshotValues[SnapshotVars.Full], ABCD.ReceivedDataLength);
                return 0;
            }
        }
        #endregion

        #region System Statistics
        /// <summary>
        /// Requests the SYSTEM_COUNTERS table at index 0 in a single call and splits the reply into
        /// consecutive 32-bit counters read in the machine's byte order.
        /// </summary>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData ABCD = new AEBusCmdData(220);
            ABCD.WriteUShort((ushort)SystemCounterTables.SYSTEM_COUNTERS);
            ABCD.WriteUShort(0);
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;
            // Integer division drops any partial counter, so an 18-byte reply gives 4 values and
            // an empty reply gives an empty array; on failure stats is left as it was.
            stats = new uint[ABCD.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++) {
                stats[i] = BitConverter.ToUInt32(ABCD.ReceivedData, i*4);
            }
            return rV;
        }

        /// <summary>
        /// Reads the FAULT_COUNTERS table one page per command, starting at page 0, and collects
        /// (code, count) pairs from every page into a new list.
        /// </summary>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort lastIndex = 0;
            ushort numberReceived = 0;
            int start = 0;
            int rV = 0;
            do {
                AEBusCmdData ABCD = new AEBusCmdData(220);
                ABCD.WriteUShort((ushort)SystemCounterTables.FAULT_COUNTERS);
                ABCD.WriteUShort(index);
                rV = Comm.Execute(ABCD);
                // A failure on a later page returns with the pages already read still in
                // faultStats, since the list was assigned to the ref argument before the loop.
                if (rV != 0) return rV;
                // Reply bytes 2-3 hold the last page index and bytes 4-5 the number of records on
                // this page; the last index is taken again from every reply.
                lastIndex = BitConverter.ToUInt16(ABCD.ReceivedData, 2);
                numberReceived = BitConverter.ToUInt16(ABCD.ReceivedData, 4);
                for (int k = 0; k < numberReceived; k++) {
                    // Records are 6 bytes each from byte 6: k = 0 reads the code at 6-7 and the
                    // count at 8-11, k = 1 reads 12-13 and 14-17.
                    start = (k + 1) * 6;
                    faultStats.Add(new Tuple<ushort,uint>(BitConverter.ToUInt16(ABCD.ReceivedData, start),BitConverter.ToUInt32(ABCD.ReceivedData,start+2)));
                }
                index++;

            } while (index <= lastIndex);

            return rV;
        }

        /// <summary>
        /// Same paging and record layout as GetFaultStats, but over the WARNING_COUNTERS table; a
        /// failed page returns with the earlier pages kept in warningStats.
        /// </summary>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort lastIndex = 0;
            ushort numberReceived = 0;
            int start = 0;
            int rV = 0;
            do {
                AEBusCmdData ABCD = new AEBusCmdData(220);
                ABCD.WriteUShort((ushort)SystemCounterTables.WARNING_COUNTERS);
                ABCD.WriteUShort(index);
                rV = Comm.Execute(ABCD);
                if (rV != 0) return rV;
                lastIndex = BitConverter.ToUInt16(ABCD.ReceivedData, 2);
                numberReceived = BitConverter.ToUInt16(ABCD.ReceivedData, 4);
                for (int k = 0; k < numberReceived; k++) {
                    start = (k + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(ABCD.ReceivedData, start), BitConverter.ToUInt32(ABCD.ReceivedData, start + 2)));
                }
                index++;

            } while (index <= lastIndex);

            return rV;
        }

        /// <summary>
        /// Reads the LOG_MAX_COLDPLATE_TEMP entry: the maximum temperature and the time it was
        /// logged.
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AEBusCmdData ABCD = new AEBusCmdData(220);//220 = GetStatistics
            ABCD.WriteUShort((ushort)SystemCounterTables.LOG_MAX_COLDPLATE_TEMP);
            ABCD.WriteUShort(0);
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            // The temperature is a signed 32-bit value in bytes 0-3; the time fields follow in
            // bytes 4-11 and byte 8 is not read.
            MaxTemp = BitConverter.ToInt32(ABCD.ReceivedData, 0);
            // Date bytes run day 9, month 10, year 11, and time bytes hour 7, minute 6, second 5,
            // each passed through ByteTools.BCDByteToInt.
            Year = ByteTools.BCDByteToInt(ABCD.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(ABCD.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(ABCD.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(ABCD.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(ABCD.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(ABCD.ReceivedData[5]);
            // Byte 4 is multiplied by ten after conversion, so a converted value of 45 gives Milli
            // 450.
            Milli = ByteTools.BCDByteToInt(ABCD.ReceivedData[4]) * 10;
            return rV;
        }

        /// <summary>
        /// Returns the text for one system statistic, fetching it once from the device and then
        /// answering from systemStatisticsDescriptions.
        /// </summary>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cached index returns 0 with no bus traffic; the byte parameter limits lookups to
            // indices 0-255.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData ABCD = new AEBusCmdData(220);//220 = GetStatistics
            ABCD.WriteUShort((ushort)SystemCounterTables.SYSTEM_COUNTERS_DESCRIPTION);
            ABCD.WriteUShort(index);
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            description = Encoding.Default.GetString(ABCD.ReceivedData, 0, ABCD.ReceivedDataLength);
            // Dropping the first eight characters skips the span that GetIndividualSystemStatistic
            // reads as the last index and value before its text.
            description = description.Substring(8);

            // Only a successful read is cached, so a failed index is asked for again on the next
            // call.
            systemStatisticsDescriptions[index] = description;
            return rV;
        }

        /// <summary>
        /// Fetches one entry of the system counter description table, returning its value, its text
        /// and the table's last index in one command.
        /// </summary>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData ABCD = new AEBusCmdData(220);//220 = GetStatistics
            ABCD.WriteUShort((ushort)SystemCounterTables.SYSTEM_COUNTERS_DESCRIPTION);
            ABCD.WriteUShort(index);
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            // Replies under 8 bytes return -1 with no outputs changed, since the header fields
            // need bytes 0-7.
            if (ABCD.ReceivedDataLength < (8))
            {
                return -1;
            }

            // Bytes 2-3 are the last index, the same field GetSystemStatisticsCount reports, and
            // bytes 4-7 the counter value.
            lastIndex = BitConverter.ToUInt16(ABCD.ReceivedData, 2);
            value = BitConverter.ToUInt32(ABCD.ReceivedData, 4);
            // The text is everything after the 8-byte header, so a 20-byte reply gives 12 bytes of
            // text and an 8-byte reply an empty string.
            description = Encoding.Default.GetString(ABCD.ReceivedData, 8, ABCD.ReceivedDataLength - 8);
            return rV;
        }

        /// <summary>
        /// Asks for description entry 1 and reports its last-index field, bytes 2-3, as the
        /// statistics count.
        /// </summary>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData ABCD = new AEBusCmdData(220);//220 = GetStatistics
            ABCD.WriteUShort((ushort)SystemCounterTables.SYSTEM_COUNTERS_DESCRIPTION);
            ABCD.WriteUShort(1);
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            StatisticsCount = BitConverter.ToUInt16(ABCD.ReceivedData, 2);
            return rV;
        }
        #endregion

        #region Fault and Warning Codes
        /// <summary>
        /// Fills faultList with the active fault codes, two bytes per code; the list must not be
        /// null because it is cleared first.
        /// </summary>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // Clearing happens before the command, so a failed call leaves the list empty rather
            // than holding old codes.
            faultList.Clear();
            AEBusCmdData ABCD = new AEBusCmdData(223);//223 = Fault/Warning code host communication
            ABCD.WriteByte(1);//Get fault code list
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            // The bound length - 1 reads only whole pairs: a 5-byte reply gives codes at bytes 0
            // and 2 and byte 4 is unread, and an empty reply adds none.
            for (int i = 0; i < ABCD.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(ABCD.ReceivedData, i));
            }
            return rV;
        }

        /// <summary>
        /// Same as GetFaultCodeList but with sub-selector 2, so it also empties warningList before
        /// the command.
        /// </summary>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();
            AEBusCmdData ABCD = new AEBusCmdData(223);//223 = Fault/Warning code host communication
            ABCD.WriteByte(2);//Get Warning code list
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            for (int i = 0; i < ABCD.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(ABCD.ReceivedData, i));
            }
            return rV;
        }
        #endregion

        #region Temperature
        /// <summary>
        /// Temperatures come back as a signed 16-bit value in bytes 0-1 of the reply, read in the
        /// machine's byte order.
        /// </summary>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData ABCD = new AEBusCmdData(228);//228 = Get Temperature
            ABCD.WriteByte(0);//Coldplate
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            coldplateTemp = BitConverter.ToInt16(ABCD.ReceivedData, 0);
            return rV;
        }

        /// <summary>
        /// Same command with selector 1, decoded the same way as the coldplate reading.
        /// </summary>
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData ABCD = new AEBusCmdData(228);//228 = Get Temperature
            ABCD.WriteByte(1);//Water In
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            temp = BitConverter.ToInt16(ABCD.ReceivedData, 0);
            return rV;
        }

        /// <summary>
        /// Same command with selector 2.
        /// </summary>
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData ABCD = new AEBusCmdData(228);//228 = Get Temperature
            ABCD.WriteByte(2);//Water out
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            temp = BitConverter.ToInt16(ABCD.ReceivedData, 0);
            return rV;
        }

        /// <summary>
        /// Picks the selector byte for boost thermistor T; which numbering applies depends on
        /// whether PIN starts with 'B', and an invalid T returns -1 with no command sent.
        /// </summary>
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData ABCD = new AEBusCmdData(228);//228 = Get Temperature
            int rV = 0;
            if (this.PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // With a 'B' PIN the six boost thermistors map onto selectors 7-12, for
                    // example T = 1 gives 7 and T = 6 gives 12.
                    byte i = (byte)(T + 6);
                    ABCD.WriteByte(i);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Otherwise only two boost thermistors exist, on selectors 7 and 8.
                if (T == 1)
                {
                    ABCD.WriteByte(7);//Boost1 (full bridge Q1 & Q4)
                }
                else if (T == 2)
                {
                    ABCD.WriteByte(8);//Boost2 (full bridge Q3 & Q6)
                }
                else
                {
                    return -1;
                }
            }
            rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;
            temp = BitConverter.ToInt16(ABCD.ReceivedData, 0);
            return rV;
        }

        /// <summary>
        /// Selector numbering for half-bridge boost thermistors follows the same PIN split; invalid
        /// T returns -1 before any command.
        /// </summary>
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData ABCD = new AEBusCmdData(228);//228 = Get Temperature
            int rV = 0;
            if (this.PIN[0] == 'B')
            {
                //B is special case for half-bridge boost Thermistors, which start after all regular boost thermistors
                if ((T >= 1) && (T <= 3))
                {
                    // T = 1 to 3 gives selectors 13 to 15, directly after the boost block 7-12.
                    byte i = (byte)(T + 12);
                    ABCD.WriteByte(i);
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
                    // Without a 'B' PIN there is one such thermistor, on selector 9, the number
                    // after the two boost selectors.
                    ABCD.WriteByte(9);//Boost3 (full bridge Q2 & Q5)
                }
                else
                {
                    return -1;
                }
            }
            rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;
            temp = BitConverter.ToInt16(ABCD.ReceivedData, 0);
            return rV;
        }

        /// <summary>
        /// Buck thermistor selectors follow the same PIN split, returning -1 for an invalid T
        /// before any command.
        /// </summary>
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData ABCD = new AEBusCmdData(228);//228 = Get Temperature
            int rV = 0;
            if (this.PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // T = 1 to 6 gives selectors 16 to 21, after the half-bridge block ending at
                    // 15.
                    byte i = (byte)(T + 15);
                    ABCD.WriteByte(i);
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
                    ABCD.WriteByte(10);//Buck1 (half bridge Q2)
                }
                else if (T == 2)
                {
                    ABCD.WriteByte(11);//Buck2 (half bridge Q1)
                }
                else
                {
                    return -1;
                }
            }
            rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;
            temp = BitConverter.ToInt16(ABCD.ReceivedData, 0);
            return rV;
        }

        /// <summary>
        /// RF control thermistor selectors follow the same PIN split, returning -1 for an invalid T
        /// before any command.
        /// </summary>
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData ABCD = new AEBusCmdData(228);//228 = Get Temperature
            int rV = 0;
            if (this.PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // T = 1 to 6 gives selectors 22 to 27, after the buck block ending at 21.
                    byte i = (byte)(T + 21);
                    ABCD.WriteByte(i);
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
                    ABCD.WriteByte(12);//RFControl1 (Q1 & Q2)
                }
                else if (T == 2)
                {
                    ABCD.WriteByte(13);//RFControl2 (Q3 & Q4)
                }
                else
                {
                    return -1;
                }
            }
            rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;
            temp = BitConverter.ToInt16(ABCD.ReceivedData, 0);
            return rV;
        }
        #endregion

        /// <summary>
        /// Uses the SubCommand property instead of a written argument byte; the minimum comes back
        /// as an unsigned 32-bit value in bytes 0-3.
        /// </summary>
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData ABCD = new AEBusCmdData(248);//248 = Tune to Frequency
            ABCD.SubCommand = 1;
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            min = BitConverter.ToUInt32(ABCD.ReceivedData, 0);
            return rV;
        }
        /// <summary>
        /// Sub-command 2 returns the maximum in the same 32-bit layout.
        /// </summary>
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData ABCD = new AEBusCmdData(248);//248 = Tune to Frequency
            ABCD.SubCommand = 2;
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            max = BitConverter.ToUInt32(ABCD.ReceivedData, 0);
            return rV;
        }
        /// <summary>
        /// Sub-command 3 returns the gain as an unsigned 16-bit value in bytes 0-1.
        /// </summary>
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData ABCD = new AEBusCmdData(248);//248 = Tune to Frequency
            ABCD.SubCommand = 3;
            int rV = Comm.Execute(ABCD);
            if (rV != 0) return rV;

            gain = BitConverter.ToUInt16(ABCD.ReceivedData, 0);
            return rV;
        }

    }
}
