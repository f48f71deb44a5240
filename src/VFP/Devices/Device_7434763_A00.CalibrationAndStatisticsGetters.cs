/*
 * Reads calibration, serial-port, fault, clock, snapshot, statistics and PIN data from the device.
 * Each getter builds an AEBusCmdData with a command byte and optional parameters, sends it through
 * Comm.Execute, and unpacks cmd.ReceivedData into its out or ref arguments. Most methods return
 * Execute's status, and a nonzero status returns before any received data is read. Multi-byte
 * fields are decoded with BitConverter, so they follow the host's byte order. All statistics
 * getters share command 220, where the first ushort written selects the category. GetSnapshot also
 * updates the RegulationMode and State0RegulationMode fields, and GetSystemStatisticsDefinition
 * caches its results in systemStatisticsDescriptions.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Forms.Configuration.RTC;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7434763_A00 : AEDevice
    {
        /// <summary>
        /// Sends command 207 with subcommand 249 and a zero ushort parameter, then takes mode from
        /// the first two response bytes. On a nonzero status, mode keeps whatever value the caller
        /// passed in.
        /// </summary>
        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 249;
            cmd.WriteUShort(0);
            int status = this.Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Sends command 208 with the source and matrix bytes. The reply is eight consecutive
        /// signed 16-bit values at offsets 0, 2, … 14: four real factors and then four reactive
        /// factors, each group in K11, K12, K21, K22 order. On failure every ref argument is left
        /// unchanged.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix,
            ref short realK11, ref short realK12, ref short realK21, ref short realK22,
            ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)208);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);

            int status = this.Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);
            return status;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out byte address,
            out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned before any return, so a caller that gets a failure
            // status sees all three values as 0.
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)212);
            cmd.WriteByte(serialPort);
            int status = this.Comm.Execute(cmd, true);
            if (status != 0) //return code did not indicate success
            {
                return status;
            }
            // Reply layout is one byte each: address at 0, rate at 1, interface at 2.
            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];
            return status;
        }

        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            // The list is emptied before the request, so a failed call leaves it empty, not stale.
            // The caller must pass a non-null list because it is cleared and filled in place.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)214);
            cmd.WriteByte(0x00); //Get masked faults
            int status = this.Comm.Execute(cmd, true);
            if (status != 0) //return code did not indicate success
            {
                return status;
            }
            // Reads 16-bit codes two bytes at a time. The bound length − 1 guarantees both bytes
            // exist, so an odd trailing byte is dropped: with 5 bytes, i takes 0 and 2, giving two
            // codes, and byte 4 is ignored.
            for (int i = 0; i < (cmd.ReceivedDataLength - 1); i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return status;
        }

        public virtual int GetTime(out RTC Time)
        {
            // Time is created before the request so the out parameter is assigned on every path.
            // After a failure it is a fresh, unfilled RTC.
            Time = new RTC();
            AEBusCmdData cmd = new AEBusCmdData((byte)215);
            int status = this.Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            // Seven single-byte fields in order: seconds, minutes, hours, day of week, day, month,
            // year.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];
            
            return status;
        }

        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two modes use different commands and reply layouts: 222 with no argument in AE
            // mode, otherwise 219 with argument 7. Entries are stored through the indexer, so
            // existing keys are overwritten and missing keys are added.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)222);
                int status = this.Comm.Execute(cmd, true);
                if (status != 0)
                {
                    return status;
                }

                // AE layout: powers and setpoint are 2 bytes each at 0–7, and impedances and
                // frequency are 4 bytes each at 8–19.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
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
                // Only the low byte of the two-byte regulation mode is kept in the RegulationMode
                // field.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                // State-0 offsets are written as n+16, so this block starts at byte 24 (8+16) and
                // runs through the state-0 regulation mode at 44–45.
                Array.Copy(cmd.ReceivedData, 8+16, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 10+16, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 12+16, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 14+16, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16+16, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20+16, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 24+16, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28+16, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // ProcessStatus occupies bytes 46–49 (30+16).
                Array.Copy(cmd.ReceivedData, 30+16, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte. For example, 0x25 (0010 0101)
                // shifted right 5 gives 1, and masking with 0x01 keeps 1, so output is on.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // ControlLoopStatus is read from bytes 52–53, and ControlMode is the single byte
                // at 55 (39+16).
                Array.Copy(cmd.ReceivedData, 36+16, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 39+16, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full keeps a copy of the whole response, so callers can decode bytes that are
                // not broken out into named entries.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);
                // status is already 0 here, and the literal 0 returns the same value.
                return 0;
            }
            else
            {
                // In this layout every field starts at offset 2, and Setpoint is 4 bytes instead
                // of 2, so the later offsets differ from the AE branch. This branch writes no
                // ControlLoopStatus entry.
                AEBusCmdData cmd = new AEBusCmdData((byte)219);
                cmd.WriteByte(7);
                int status = this.Comm.Execute(cmd, true);
                if (status != 0)
                {
                    return status;
                }
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                // The state-0 setpoint is also 4 bytes here, at 32–35.
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);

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
                // Same bit-5 rule as the AE branch, applied to the ProcessStatus copied from bytes
                // 50–53.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is the single byte at 54.
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);
                return 0;
            }
        }

        public virtual int GetSystemStatistics(ref UInt32[] stats)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            //Request index of 0 means we are interested in generator system statistics
            cmd.WriteUShort(0);
            //Request all statistics. Use startIndex of 0 to get all of the statistics.
            cmd.WriteUShort(0);
            int status = this.Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            // Integer division drops any trailing partial value: a 22-byte reply yields 5 values,
            // and the last 2 bytes are ignored. stats is replaced only on success.
            stats = new UInt32[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, (i * 4));
            }
            return status;
        }

        public virtual int GetFaultStats(ref List<Tuple<UInt16, UInt32>> faultStats)
        {
            // The caller's reference is replaced at the start. If a later page fails, the caller
            // still receives the pages collected so far along with the error status.
            faultStats = new List<Tuple<UInt16, UInt32>>();
            UInt16 pageNum = 0;
            UInt16 numPages = 0;
            UInt16 numStats = 0;
            int index = 0;
            int status = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)220);
                //Request index of 1 means we are interested in fault statistics
                cmd.WriteUShort(1);
                cmd.WriteUShort(pageNum);
                status = this.Comm.Execute(cmd, true);
                if (status != 0)
                {
                    return status;
                }
                // Each page's reply carries the total page count at offset 2 and the number of
                // records on this page at offset 4. numPages is re-read on every page.
                numPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                numStats = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < numStats; i++)
                {
                    // Records are 6 bytes each, beginning at offset 6: a 16-bit code followed by a
                    // 32-bit count. For i = 0 the code is at 6–7 and the count at 8–11; for i = 1
                    // they start at 12.
                    index = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, index),
                        BitConverter.ToUInt32(cmd.ReceivedData, index + 2)));
                }
                pageNum += 1;
            } while (pageNum <= numPages);
            return status;
        }

        public virtual int GetWarningStats(ref List<Tuple<UInt16, UInt32>> warningStats)
        {
            // Same paging and 6-byte record layout as GetFaultStats, but with category 2. A
            // failure partway through likewise leaves the partially filled new list with the
            // caller.
            warningStats = new List<Tuple<UInt16, UInt32>>();
            UInt16 pageNum = 0;
            UInt16 numPages = 0;
            UInt16 numStats = 0;
            int index = 0;
            int status = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)220);
                //Request index of 2 means we are interested in warning statistics
                cmd.WriteUShort(2);
                cmd.WriteUShort(pageNum);
                status = this.Comm.Execute(cmd, true);
                if (status != 0)
                {
                    return status;
                }
                // Page count at offset 2 and records-per-page at offset 4, read fresh from every
                // page.
                numPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                numStats = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < numStats; i++)
                {
                    index = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, index),
                        BitConverter.ToUInt32(cmd.ReceivedData, index + 2)));
                }
                pageNum += 1;
            } while (pageNum <= numPages);
            return status;
        }

        public virtual int GetMaximumColdplateTemperatureStats(ref Int32 MaxTemp, ref Int32 Year, ref Int32 Month, ref Int32 Day, ref Int32 Hour, ref Int32 Minute, ref Int32 Second, ref Int32 Milli)
        {
            //Request index of 3 means we are interested in maximum cold plate temperature statistics
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            // Category 3 with a zero second parameter. The reply holds a 32-bit signed temperature
            // and a timestamp.
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);
            int status = this.Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            // Temperature comes from bytes 0–3. The timestamp bytes are each decoded with
            // ByteTools.BCDByteToInt: second at 5, minute at 6, hour at 7, day at 9, month at 10,
            // year at 11. Byte 8 is not read.
            MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            Year = ByteTools.BCDByteToInt(cmd.ReceivedData[0x0B]);
            Month = ByteTools.BCDByteToInt(cmd.ReceivedData[0x0A]);
            Day = ByteTools.BCDByteToInt(cmd.ReceivedData[0x09]);
            Hour = ByteTools.BCDByteToInt(cmd.ReceivedData[0x07]);
            Minute = ByteTools.BCDByteToInt(cmd.ReceivedData[0x06]);
            Second = ByteTools.BCDByteToInt(cmd.ReceivedData[0x05]);
            // The byte at offset 4 counts tens of milliseconds, so a decoded 45 becomes 450.
            Milli = ByteTools.BCDByteToInt(cmd.ReceivedData[0x04]) * 10;
            //Ignore any fraction of a millisecond in the 4th nibble of the 2 byte field

            return status;
        }

        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions already fetched are served from systemStatisticsDescriptions without
            // any bus traffic. Only successful lookups are stored, so a failed index is requested
            // again on the next call.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            // The byte index is widened to a ushort parameter.
            cmd.WriteUShort(4); // 4 for Generator System Statistics Definition
            cmd.WriteUShort(index); // index
            int status = this.Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // The whole reply is decoded as text, and the first 8 characters are dropped. Those
            // correspond to the 8-byte header that GetIndividualSystemStatistic parses as last
            // index and value.
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;
            return status;
        }

        /// <summary>
        /// Get statistic for one system statistic value. To be used in conjunction with GetSystemStatisticsCount, this 
        /// permits the operator to read some selected statistics and display them one at a time if the processing of the
        /// default bundle is not viable.
        /// 
        /// This is called with an index and returns:
        /// the lastIndex, 
        /// The value fromt he system statistic,
        /// and finally the description, which is the name of the system statistic.
        /// </summary>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref UInt32 value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);

            cmd.WriteUShort(4); // 4 for Generator System Statistics Definition
            cmd.WriteUShort(index); // index

            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            // A reply shorter than the 8-byte header returns -1, a status of this method's own,
            // distinct from anything Execute returned.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }
            // Header layout: last index at bytes 2–3 and the 32-bit value at 4–7. The description
            // is the remaining bytes, decoded as text. Unlike GetSystemStatisticsDefinition,
            // nothing here is cached.
            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);
            return status;
        }

        /// <summary>
        /// Get the statistics count of the available system statistics.
        /// </summary>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);

            cmd.WriteUShort(4); // 4 for Generator System Statistics Definition
            // This is the same category-4 request GetIndividualSystemStatistic sends, with index
            // 1.
            cmd.WriteUShort(1); // 1 for the index
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            // The count is the ushort at offset 2, the same field GetIndividualSystemStatistic
            // returns as lastIndex.
            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return status;
        }

        public virtual int GetPINNumber(UInt16 section, ref string pinNum)
        {
            // Command 221 takes the section as a ushort. Temporary PINs use the same command with
            // a different section value.
            AEBusCmdData cmd = new AEBusCmdData((byte)221);
            cmd.WriteUShort(section);
            int status = this.Comm.Execute(cmd, true);
            if (status != 0)
            {
                // On failure the caller still gets a 31-character string, made of '0' characters.
                pinNum = new string('0', 31);
                return (status);
            }
            // Embedded null characters are removed, and the result is padded with spaces to at
            // least 31 characters; longer text is kept whole. For example, "ABC" followed by two
            // nulls becomes "ABC" plus 28 spaces.
            pinNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return (status);
        }

        public override int GetPINNumber(ref string pinNum)
        {
            // The plain PIN request is section 0 of the sectioned overload.
            return (GetPINNumber((UInt16)0, ref pinNum));
        }



        public virtual int GetTemporaryPINNumber(UInt16 section, ref string pinNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)221);
            // Temporary PIN sections are addressed by adding 0x0100 to the section number, so
            // section 2 is sent as 0x0102 (258).
            cmd.WriteUShort((UInt16)(0x0100 + section));
            int status = this.Comm.Execute(cmd, true);
            if (status != 0)
            {
                // Uses the same failure fallback and the same null-stripping and 31-character
                // padding as GetPINNumber.
                pinNum = new string('0', 31);
                return (status);
            }
            pinNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return (status);
        }
    }
}
