/*
 * Reads status, statistics, fault and configuration data from the device over the bus. Most
 * methods follow one pattern: build an AEBusCmdData with a command byte and request bytes, run it
 * through Comm.Execute, return any nonzero result at once, and otherwise decode fixed offsets of
 * CMD.ReceivedData into ref or out parameters. Several methods share command 0xDC, where the first
 * request ushort picks the statistic group and the second a page or index.
 * GetSystemStatisticsDefinition keeps successful descriptions in systemStatisticsDescriptions, and
 * GetSnapshot updates the RegulationMode and State0RegulationMode members as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;
using VFP.Forms.Configuration.RTC;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7434760_A00
    {
        /// <summary>
        /// Sends command 0xCF with subcommand 0xF9 and a zero ushort, then reads the first two
        /// reply bytes as the mode. On a nonzero Execute result, mode keeps the value the caller
        /// passed in.
        /// </summary>
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData CMD = new AEBusCmdData((byte)0xCF);
            CMD.SubCommand = 0xF9;
            CMD.WriteUShort(0);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt16(CMD.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Sends command 0xD0 with the source and matrix bytes. It decodes the first 16 reply bytes
        /// as eight signed 16-bit values in the host byte order that BitConverter uses: the four
        /// real factors first, then the four reactive ones. The ref values are written only after a
        /// zero Execute result.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData CMD = new AEBusCmdData((byte)0xD0);
            CMD.WriteByte(source);
            CMD.WriteByte(matrix);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // Offsets step by 2 because each factor is an Int16, and each group is read in the
            // order K11, K12, K21, K22.
            realK11 = BitConverter.ToInt16(CMD.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(CMD.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(CMD.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(CMD.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(CMD.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(CMD.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(CMD.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(CMD.ReceivedData, 14);

            return retVal;
        }

        /// <summary>
        /// Sends command 0xD4 with the port number and takes address, rate and interface from reply
        /// bytes 0, 1 and 2. C# requires out values to be assigned before the early return, so they
        /// are zeroed first, and a caller sees 0 for all three when Execute fails.
        /// </summary>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData CMD = new AEBusCmdData((byte)0xD4);
            CMD.WriteByte(serialPort);

            int retVal = Comm.Execute(CMD, true);

            if (retVal != 0)
            {
                return retVal;
            }

            address = CMD.ReceivedData[0];
            rate = CMD.ReceivedData[1];
            serialInterface = CMD.ReceivedData[2];

            return retVal;
        }

        /// <summary>
        /// Sends command 0xD6 with a zero byte and fills faultList with 16-bit codes from the
        /// reply. The list is cleared before the command, so on failure the caller gets an empty
        /// list rather than stale codes.
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData CMD = new AEBusCmdData((byte)0xD6);
            CMD.WriteByte(0);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // The loop stops at length minus 1 so a trailing odd byte is never read as half a
            // code. A 5-byte reply gives codes from offsets 0 and 2 and ignores byte 4, and an
            // empty reply adds nothing.
            for (int i = 0; i < CMD.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(CMD.ReceivedData, i));
            }

            return retVal;
        }

        /// <summary>
        /// Sends command 0xD7 with no request bytes and copies reply bytes 0 to 6 into seconds,
        /// minutes, hours, day of week, day, month and year. Time is created before the command, so
        /// a failed call still hands back a new RTC with default fields.
        /// </summary>
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();

            AEBusCmdData CMD = new AEBusCmdData((byte)0xD7);
            int retVal = Comm.Execute(CMD, true);

            if (retVal != 0)
            {
                return retVal;
            }

            Time.Seconds = CMD.ReceivedData[0];
            Time.Minutes = CMD.ReceivedData[1];
            Time.Hours = CMD.ReceivedData[2];
            Time.DayOfWeek = CMD.ReceivedData[3];
            Time.Day = CMD.ReceivedData[4];
            Time.Month = CMD.ReceivedData[5];
            Time.Year = CMD.ReceivedData[6];

            return retVal;
        }

        /// <summary>
        /// Fills snapshotValues with raw byte slices of one snapshot reply, keyed by SnapshotVars,
        /// using one of two reply layouts chosen by AppStatus.VFP_MODE. Entries are written through
        /// the indexer, so existing keys are replaced, and keys a branch does not write keep any
        /// older value. On success it returns 0 and the Full entry holds the whole reply; on
        /// failure the dictionary is left untouched.
        /// </summary>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The AE layout comes from command 0xDE with no request bytes, and its fields
                // start at offset 0.
                AEBusCmdData CMD = new AEBusCmdData((byte)0xDE);

                int retVal = Comm.Execute(CMD, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                // Each field gets a fresh array sized to its width: 2 bytes for the powers,
                // setpoint and regulation mode, and 4 for the impedances and frequency. This
                // places the State0 block at offset 24.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(CMD.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(CMD.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(CMD.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(CMD.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(CMD.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the 2-byte regulation mode is kept in the RegulationMode
                // member.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(CMD.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(CMD.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(CMD.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(CMD.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(CMD.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // ProcessStatus takes bytes 46 to 49. Bytes 50, 51 and 54 are not copied into any
                // named entry in this layout; they appear only in Full.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(CMD.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                //Process status is 32 bits.            
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte, so 0x20 or 0x3F gives 1 and
                // 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(CMD.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);


                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(CMD.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full is sized from ReceivedDataLength, so it follows the actual reply length
                // rather than the fixed offsets above.
                snapshotValues[SnapshotVars.Full] = new byte[CMD.ReceivedDataLength];
                Array.Copy(CMD.ReceivedData, 0, snapshotValues[SnapshotVars.Full], 0, CMD.ReceivedDataLength);

                return 0;
            }
            else
            {
                // The other layout uses command 0xDB with request byte 7. Its named fields start
                // at offset 2, and bytes 0 and 1 appear only in Full.
                AEBusCmdData CMD = new AEBusCmdData((byte)0xDB);
                CMD.WriteByte(7);

                int retVal = Comm.Execute(CMD, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                // In this layout the setpoints are 4 bytes wide, which moves every later offset:
                // the State0 block starts at 26 and ProcessStatus at 50.
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(CMD.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(CMD.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(CMD.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(CMD.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(CMD.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(CMD.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                Array.Copy(CMD.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(CMD.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(CMD.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(CMD.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(CMD.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(CMD.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                //Process status is 32 bits.            
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // ControlMode sits at byte 54, directly after ProcessStatus. This branch writes no
                // ControlLoopStatus entry, so a reused dictionary can still hold one from an
                // earlier AE-mode call.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(CMD.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[CMD.ReceivedDataLength];
                Array.Copy(CMD.ReceivedData, 0, snapshotValues[SnapshotVars.Full], 0, CMD.ReceivedDataLength);

                return 0;
            }
        }

        /// <summary>
        /// Requests statistic group 0, page 0, on command 0xDC and decodes the reply as consecutive
        /// unsigned 32-bit values. stats is replaced with a new array only on success.
        /// </summary>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData CMD = new AEBusCmdData((byte)0xDC);
            CMD.WriteUShort(0);
            CMD.WriteUShort(0);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // Integer division drops a partial trailing value: a 10-byte reply gives two entries,
            // read from offsets 0 and 4.
            stats = new uint[CMD.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(CMD.ReceivedData, i * 4);
            }

            return retVal;
        }

        /// <summary>
        /// Collects fault statistics from group 1 of command 0xDC, one page per request, starting
        /// at page 0. Each reply carries the last page number in bytes 2 and 3 and this page's
        /// record count in bytes 4 and 5. The do-while always sends at least one request and stops
        /// after the page equal to lastPage. Because faultStats is replaced at the start through
        /// the ref, a mid-way failure returns the error and leaves the caller with the records
        /// gathered so far.
        /// </summary>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();
            ushort currentPage = 0;
            ushort lastPage = 0;
            ushort numStatsThisPage = 0;
            int count = 0;

            int retVal = 0;

            do
            {
                AEBusCmdData CMD = new AEBusCmdData((byte)0xDC);
                CMD.WriteUShort(1);
                CMD.WriteUShort(currentPage);

                retVal = Comm.Execute(CMD, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                // lastPage is reread on every page, so the device's most recent answer decides
                // when the loop ends.
                lastPage = BitConverter.ToUInt16(CMD.ReceivedData, 2);
                numStatsThisPage = BitConverter.ToUInt16(CMD.ReceivedData, 4);

                for (int i = 0; i < numStatsThisPage; i++)
                {
                    // Records are 6 bytes each after a 6-byte header, so record i starts at (i +
                    // 1) * 6. Record 0 has its ushort code at 6 and its uint value at 8; record 1
                    // has them at 12 and 14.
                    count = (i + 1) * 6; //Get past transaction and history data.
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(CMD.ReceivedData, count), BitConverter.ToUInt32(CMD.ReceivedData, (count + 2))));
                }

                currentPage++;
            } while (currentPage <= lastPage);

            return retVal;
        }

        /// <summary>
        /// Uses the same paging scheme and record layout as GetFaultStats, but for group 2. Records
        /// from earlier pages stay in warningStats if a later page fails.
        /// </summary>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort currentPage = 0;
            ushort lastPage = 0;
            ushort numStatsThisPage = 0;
            int count = 0;

            int retVal = 0;

            do
            {
                AEBusCmdData CMD = new AEBusCmdData((byte)0xDC);
                CMD.WriteUShort(2);
                CMD.WriteUShort(currentPage);

                retVal = Comm.Execute(CMD, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                lastPage = BitConverter.ToUInt16(CMD.ReceivedData, 2);
                numStatsThisPage = BitConverter.ToUInt16(CMD.ReceivedData, 4);

                for (int i = 0; i < numStatsThisPage; i++)
                {
                    count = (i + 1) * 6; //Get past transaction and history data.
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(CMD.ReceivedData, count), BitConverter.ToUInt32(CMD.ReceivedData, (count + 2))));
                }

                currentPage++;
            } while (currentPage <= lastPage);

            return retVal;
        }

        /// <summary>
        /// Reads group 3 of command 0xDC: a signed 32-bit value from bytes 0 to 3, then a timestamp
        /// built from one BCD byte per field. The ref values are written only after a zero Execute
        /// result.
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AEBusCmdData CMD = new AEBusCmdData((byte)0xDC);
            CMD.WriteUShort(3); //Statistic index 3 is maximum coldplate temperature.
            CMD.WriteUShort(0);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            MaxTemp = BitConverter.ToInt32(CMD.ReceivedData, 0);

            // Year, month and day come from bytes 11, 10 and 9, and hour down to the sub-second
            // field from bytes 7 to 4; byte 8 is not read.
            Year = ByteTools.BCDByteToInt(CMD.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(CMD.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(CMD.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(CMD.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(CMD.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(CMD.ReceivedData[5]);
            // The sub-second byte is scaled by 10, so a converted value of 45 becomes 450.
            Milli = ByteTools.BCDByteToInt(CMD.ReceivedData[4]) * 10;

            return retVal;
        }

        /// <summary>
        /// When systemStatisticsDescriptions already holds the index, returns that text and 0
        /// without any bus traffic. Otherwise it asks group 4 of command 0xDC for the index and
        /// stores the result. Only successful replies are cached, so a failed index is asked again
        /// on the next call. The byte parameter widens into the ushort request, so indexes above
        /// 255 cannot be requested here.
        /// </summary>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData CMD = new AEBusCmdData((byte)0xDC);
            CMD.WriteUShort(4);
            CMD.WriteUShort(index);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // The whole reply is decoded with the system default encoding, and Substring(8) then
            // drops the first eight decoded characters. When each byte decodes to one character,
            // this is the same 8-byte header that GetIndividualSystemStatistic skips.
            description = Encoding.Default.GetString(CMD.ReceivedData, 0, CMD.ReceivedDataLength);
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;

            return retVal;
        }

        /// <summary>
        /// Uses the same group 4 request as GetSystemStatisticsDefinition but bypasses the cache
        /// and decodes the header. Bytes 2 and 3 give the last index, bytes 4 to 7 the 32-bit
        /// value, and the description follows them. A reply shorter than the header returns -1 and
        /// leaves all ref values unchanged.
        /// </summary>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData CMD = new AEBusCmdData((byte)0xDC);
            CMD.WriteUShort(4);
            CMD.WriteUShort(index);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            if (CMD.ReceivedDataLength < 8) //There are 8 bytes that make up the header.
            {
                return -1;
            }
            lastIndex = BitConverter.ToUInt16(CMD.ReceivedData, 2);
            value = BitConverter.ToUInt32(CMD.ReceivedData, 4);
            // A reply of exactly 8 bytes yields an empty description, because the decoded length
            // is ReceivedDataLength - 8.
            description = Encoding.Default.GetString(CMD.ReceivedData, 8, CMD.ReceivedDataLength - 8);

            return retVal;
        }

        /// <summary>
        /// Asks group 4 for index 1 and reads only bytes 2 and 3, the same last-index field that
        /// GetIndividualSystemStatistic returns as lastIndex.
        /// </summary>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData CMD = new AEBusCmdData((byte)0xDC);
            CMD.WriteUShort(4);
            CMD.WriteUShort(1);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            StatisticsCount = BitConverter.ToUInt16(CMD.ReceivedData, 2);

            return retVal;
        }

        /// <summary>
        /// Sends command 0xDD with the section number and returns the reply as text. On failure,
        /// pinNum is set to 31 '0' characters, so callers still receive a fixed-width string.
        /// </summary>
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            AEBusCmdData CMD = new AEBusCmdData((byte)0xDD);
            CMD.WriteUShort(section);
            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                pinNum = new string('0', 31);
                return retVal;
            }

            // NUL characters are removed and the result is padded with spaces to at least 31
            // characters. PadRight never shortens, so a longer reply stays longer. For example,
            // "AB" followed by two NUL bytes becomes "AB" plus 29 spaces.
            pinNum = Encoding.Default.GetString(CMD.ReceivedData, 0, CMD.ReceivedDataLength).Replace("\0", "").PadRight(31); //In case the GE does oddball things, pad to 31 chars.
            return retVal;
        }

        /// <summary>
        /// Sends command 0xDF with selector byte 1 and reads the reply as 16-bit codes. The list is
        /// cleared first, and decoding stops before a trailing odd byte, as in
        /// GetMaskedFaultCodeList.
        /// </summary>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData CMD = new AEBusCmdData((byte)0xDF);
            CMD.WriteByte(1);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            for (int i = 0; i < CMD.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(CMD.ReceivedData, i));
            }

            return retVal;
        }

        /// <summary>
        /// Uses the same command 0xDF as GetFaultCodeList but with selector byte 2. The list is
        /// cleared first and decoded two bytes per code, so an empty or failed reply leaves it
        /// empty.
        /// </summary>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            AEBusCmdData CMD = new AEBusCmdData((byte)0xDF);
            CMD.WriteByte(2);

            int retVal = Comm.Execute(CMD, true);
            if (retVal != 0)
            {
                return retVal;
            }

            for (int i = 0; i < CMD.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(CMD.ReceivedData, i));
            }

            return retVal;
        }
    }
}
