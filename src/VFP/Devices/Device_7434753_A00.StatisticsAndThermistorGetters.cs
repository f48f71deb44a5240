/*
 * Reads measurement, configuration, statistics and temperature values from the device over the
 * command bus. Each method builds an AEBusCmdData with a command code and selector bytes, runs it
 * through Comm.Execute, and returns a nonzero result at once; on success it decodes ReceivedData
 * at fixed byte offsets into its ref or out parameters and returns 0. Command 220 serves several
 * methods, told apart by the first ushort written (0 to 4), and commands 228 and 248 likewise pick
 * their value by a selector. Two methods also keep state on the instance: GetSnapshot updates
 * RegulationMode, and GetSystemStatisticsDefinition caches descriptions in
 * systemStatisticsDescriptions.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Tools;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434753_A00
    {
        /// <summary>
        /// Sends command 208 with the source and matrix selectors and reads a 16-byte reply as
        /// eight Int16 values: the four real factors (K11, K12, K21, K22) at offsets 0 to 6, then
        /// the four reactive factors in the same order at offsets 8 to 14. If the command fails,
        /// every ref argument keeps the caller's value.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)208);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            // BitConverter decodes in the host's byte order, so on a little-endian host bytes 0x10
            // 0x00 give realK11 = 16.
            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return rc;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned before any return, so they are zeroed first; a
            // failed command therefore reports 0 for all three.
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)212);
            cmd.WriteByte(serialPort);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            // The reply carries one byte each for address, rate and interface, in that order, and
            // they are returned without conversion.
            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return rc;
        }
        
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the command runs, so a failed command leaves the caller
            // with an empty list rather than stale codes.
            faultList.Clear();
            
            AEBusCmdData cmd = new AEBusCmdData((byte)214);
            cmd.WriteByte(0);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            // Codes are read in two-byte steps, and the bound of length minus one drops a trailing
            // odd byte: a 5-byte reply gives codes from bytes 0–1 and 2–3, and byte 4 is ignored.
            // An empty reply gives an empty list.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return rc;
        }
        
        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            // On failure the caller receives this default value.
            Time = default(VFP.Forms.Configuration.RTC.RTC);

            AEBusCmdData cmd = new AEBusCmdData((byte)215);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            // The seven reply bytes are taken as seconds, minutes, hours, day of week, day, month
            // and year, copied without the BCD conversion that GetMaximumColdplateTemperatureStats
            // applies to its timestamps.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return rc;
        }
        
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // Each field is stored as a fresh byte array in the caller's dictionary, replacing any
            // earlier entry for that key. Both modes share the layout of the first 24 bytes and
            // differ only after it.
            int rc;

            // AE mode uses cmd 222, otherwise cmd 219
            if (VFP.Lib.AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Get ALL reading updates we need in ONE command!:
                AEBusCmdData cmd = new AEBusCmdData(222);
                rc = Comm.Execute(cmd, true);
                if (rc != 0) { return rc; }

                // Offsets 0–7 hold four two-byte power and setpoint values, and 8–23 hold four
                // four-byte values, each copied as raw bytes for the caller to decode.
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

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // OutputOn is bit 5 of the first ProcessStatus byte: a first byte of 0x24 shifts
                // right by 5 to 1, and masking with 1 gives 1, so output is reported on.
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> (byte)5) & 1);

                // Bytes 24–25 of this reply are not split out and stay reachable only through the
                // Full copy; ControlLoopStatus begins at 26 in this layout only.
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // The array has two bytes but only the first is filled from offset 28; that byte
                // is also stored in RegulationMode so other code on the instance sees the latest
                // value.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full keeps the whole payload, including any bytes past the fields extracted
                // above.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
            
            else
            {           // cmd 219

                // Get ALL reading updates we need in ONE command!:
                AEBusCmdData cmd = new AEBusCmdData(219);
                rc = Comm.Execute(cmd, true);
                if (rc != 0) { return rc; }

                // The non-AE reply uses the same offsets as the AE reply up to byte 23.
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

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> (byte)5) & 1);

                // Here RegulationMode is at offset 24 and ControlMode at 25, four bytes earlier
                // than in the AE layout, and no ControlLoopStatus entry is written.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);
                     
                return 0;
            }
        }
        
        public virtual int GetSystemStatistics(ref uint[] stats)
        {   
            // Selector 0 of command 220 requests the general statistics block.
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0); // Length 0 is OK here to get all stats.
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            // The array is replaced, not filled, and holds one UInt32 per whole four bytes: a
            // 42-byte reply gives 10 values, and the last 2 bytes are ignored.
            stats = new uint[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, (i * 4));
            }

            return rc;
        }
        
        /// <summary>
        /// Collects (code, count) pairs from command 220 selector 1, one page per request. The list
        /// is replaced at the start, so if a later page fails the caller keeps the pairs from the
        /// pages already read.
        /// </summary>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort maxIndexes = 0;
            ushort valuesInMessage = 0;
            int dataIndex = 0;
            int rc = 0;

            // Paginate this data as needed.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)220);
                cmd.WriteUShort(1);
                cmd.WriteUShort(index);
                rc = Comm.Execute(cmd, true);
                if (rc != 0) { return rc; }

                // Each page header gives the last page index at bytes 2–3 and the number of
                // records on this page at bytes 4–5.
                maxIndexes = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                valuesInMessage = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (ushort i = 0; i < valuesInMessage; i++)
                {
                    // Records are 6 bytes long and start at offset 6: a UInt16 code and then a
                    // UInt32 count. With three records they sit at offsets 6, 12 and 18, and the
                    // last count fills bytes 20–23.
                    dataIndex = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, dataIndex), BitConverter.ToUInt32(cmd.ReceivedData, dataIndex + 2)));
                }

                ++index;
            } while (index <= maxIndexes);

            return rc;
        }
        
        /// <summary>
        /// Works like GetFaultStats with selector 2 and the same paging and 6-byte record layout,
        /// producing warning (code, count) pairs.
        /// </summary>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort maxIndexes = 0;
            ushort valuesInMessage = 0;
            int dataIndex = 0;
            int rc = 0;

            // Paginate this data as needed.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)220);
                cmd.WriteUShort(2);
                cmd.WriteUShort(index);
                rc = Comm.Execute(cmd, true);
                if (rc != 0) { return rc; }

                maxIndexes = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                valuesInMessage = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (ushort i = 0; i < valuesInMessage; i++)
                {
                    dataIndex = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, dataIndex), BitConverter.ToUInt32(cmd.ReceivedData, dataIndex + 2)));
                }

                ++index;
            } while (index <= maxIndexes);

            return rc;
        }
        
        /// <summary>
        /// Selector 3 returns two 12-byte blocks of the same shape, RF at bytes 0–11 and DC at
        /// bytes 12–23. Each holds an Int32 maximum temperature followed by timestamp bytes in
        /// reverse order, from the hundredths value up to the year.
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }

            rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Byte 8 of the RF block (and byte 20 of the DC block) sits between hour and day and
            // is not read.
            rfYear = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            rfMonth = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            rfDay = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            rfHour = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            rfMinute = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            rfSecond = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The converted hundredths value is scaled to milliseconds, so a converted 45 becomes
            // 450.
            rfMilli = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);
            dcYear = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[23]);
            dcMonth = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[22]);
            dcDay = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[21]);
            dcHour = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[19]);
            dcMinute = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[18]);
            dcSecond = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[17]);
            dcMilli = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[16]) * 10;
            
            return rc;
        }
        
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cached description returns without any bus traffic; only successful reads are
            // cached, so a failed index is requested again on the next call.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }

            // The whole payload is decoded as text with the system default encoding, and the first
            // 8 characters are then removed; GetIndividualSystemStatistic parses the first 8 bytes
            // of this same request's reply as binary fields. A reply shorter than 8 characters
            // makes Substring throw.
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            description = description.Substring(8); // Trim off this unnecessary 8-character Value : prefix.
            systemStatisticsDescriptions[index] = description;

            return rc;
        }

        /// <summary>
        /// Sends the same selector 4 request as GetSystemStatisticsDefinition but parses the reply
        /// as binary fields plus text and does not use the description cache.
        /// </summary>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }

            // Replies under 8 bytes cannot hold the two binary fields, so -1 is returned and no
            // ref argument is changed; an exactly 8-byte reply yields an empty description.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }

            // Bytes 2–3 give the last valid statistic index, 4–7 the value, and the remainder the
            // description text.
            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return rc;
        }

        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            // Requests statistic index 1 with selector 4 and reads only bytes 2–3, the same field
            // that GetIndividualSystemStatistic returns as lastIndex.
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(1);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }

            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return rc;
        }
        
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // Clearing first means a failed command leaves an empty list; the parsing below
            // matches GetMaskedFaultCodeList, including dropping a trailing odd byte.
            faultList.Clear();
            
            AEBusCmdData cmd = new AEBusCmdData((byte)223);
            // Selector 1 of command 223 returns fault codes, and selector 2 in GetWarningCodeList
            // returns warning codes.
            cmd.WriteByte(1);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            
            return rc;
        }
        
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // Same flow as GetFaultCodeList, with selector 2 and the same two-byte code parsing.
            warningList.Clear();
            
            AEBusCmdData cmd = new AEBusCmdData((byte)223);
            cmd.WriteByte(2);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            
            return rc;
        }
        
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            // Command 228 takes one selector byte and replies with a single Int16 in bytes 0–1,
            // returned without scaling; selector 0 is used here.
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(0);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        /// <summary>
        /// General form of the command 228 reads: the caller supplies the selector that the named
        /// getters below hard-code (1 to 4 and 17 to 20).
        /// </summary>
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(itemNum);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Selector 1 of command 228; the reading is returned as the raw Int16.
            cmd.WriteByte(1);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Selector 2 of command 228, decoded the same way.
            cmd.WriteByte(2);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Selector 3 of command 228.
            cmd.WriteByte(3);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Selector 4 of command 228.
            cmd.WriteByte(4);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Selector 17 of command 228, in the upper group of selectors read by the Inv2
            // getters.
            cmd.WriteByte(17);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Selector 18 of command 228.
            cmd.WriteByte(18);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetAmbientInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Selector 19 of command 228.
            cmd.WriteByte(19);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetHeatedInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Selector 20 of command 228.
            cmd.WriteByte(20);
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            // Command 248 picks its value through SubCommand instead of a payload byte; selector 1
            // returns a UInt32 from bytes 0–3, returned as received.
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x01;
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            // Selector 2 of command 248, read as a UInt32 like the minimum.
            cmd.SubCommand = 0x02;
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            // Selector 3 of command 248; the gain is a UInt16 from bytes 0–1.
            cmd.SubCommand = 0x03;
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            // Selector 4 of command 248, read as a UInt16.
            cmd.SubCommand = 0x04;
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            // Selector 6 of command 248; selector 5 is not used by any of these getters.
            cmd.SubCommand = 0x06;
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            // Selector 7 of command 248, read as a UInt16 like the high threshold.
            cmd.SubCommand = 0x07;
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }
        
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            // Selector 8 of command 248; the count is a UInt16 from bytes 0–1.
            cmd.SubCommand = 0x08;
            int rc = Comm.Execute(cmd, true);
            if (rc != 0) { return rc; }
            
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }
    }
}
