/*
 * Reads values from the device over the bus and decodes them into the caller's variables. Each
 * method builds an AEBusCmdData for one command byte, writes any request parameters, and runs
 * Comm.Execute. A non-success status goes back to the caller unchanged; otherwise fixed offsets of
 * ReceivedData are decoded into ref outputs with BitConverter, which uses the machine's byte
 * order. The Statistics command is shared by several methods and selected by its first ushort: 0
 * system values, 1 fault pages, 2 warning pages, 3 coldplate maxima and 4 per-statistic records.
 * The snapshot also updates the RegulationMode and State0RegulationMode members, and descriptions
 * are cached in systemStatisticsDescriptions across calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using VFP.Tools;
using AECommLibrary;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434725_A00 : AEDevice
    {
        #region IBasicViewStandard
        /// <summary>
        /// Fills the caller's dictionary, which must be non-null, with raw byte slices of one
        /// instantaneous-values reply keyed by SnapshotVars, replacing existing entries through the
        /// indexer. On a failed exchange it returns before writing any entry, so values from an
        /// earlier snapshot stay in the dictionary.
        /// </summary>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            int result = 0;

            // Any mode other than AE falls through to the FMA path below, which sends a different
            // command with a request byte and reads shifted offsets.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The ALTEVEL request carries only the command byte and no parameters.
                AEBusCmdData busCmd = new AEBusCmdData((byte)Command.ReadInstantaneousValues);

                result = Comm.Execute(busCmd, true);
                // The status from Execute is passed through as is; no field is parsed from a
                // failed reply.
                if (result != AEResultStatus.Success)
                    return result;

                // Instantaneous Values
                // Forward Power
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                // In the standard (ALTEVEL mode) reply, the power words take offsets 0 to 7, the
                // impedance and frequency words take offsets 8 to 19, and the regulation mode is
                // at 20. The State 0 block follows at 24.
                Array.Copy(busCmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                // Reverse Power
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                // Delivered Power
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // Setpoint
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // Real Impedance
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                // Impedance and frequency are four-byte slices copied raw; no conversion or
                // byte-order handling happens here, so consumers decode them.
                Array.Copy(busCmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                // Reactive Impedance
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                // Frequency
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Regulate Mode
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the two-byte mode field is kept in RegulationMode, so
                // every successful snapshot updates that device state; the second byte exists only
                // in the dictionary copy.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // State 0 Values
                // Forward Power
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                // The State 0 block repeats the main block's shape, 2+2+2+2+4+4+4+2 bytes, so each
                // field sits 24 bytes above its main counterpart.
                Array.Copy(busCmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                // Reverse Power
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                // Delivered Power
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                // Setpoint
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                // Real Impedance
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                // Reactive Impedance
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                // Frequency
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                // Regulate Mode
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // Same rule as RegulationMode: the first byte of the State 0 mode field becomes
                // State0RegulationMode.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process Status
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // Process status spans bytes 46 to 49; bytes 50 and 51 are not copied anywhere
                // except the Full entry.
                Array.Copy(busCmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first process status byte, as a 0 or 1 byte. For
                // example, 0x20 and 0x25 give 1, while 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)(snapshotValues[SnapshotVars.ProcessStatus][0] >> 5 & 0x01);

                // Control loop status
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // The control loop status at 52 and 53 is read only in this layout. The FMA path
                // never sets this key, so an entry from an earlier ALTEVEL snapshot would remain.
                Array.Copy(busCmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // Control Mode
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
				// Control mode is the single byte at 55; byte 54 is skipped.
				Array.Copy(busCmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Save full response
                snapshotValues[SnapshotVars.Full] = new byte[busCmd.ReceivedDataLength];
                // Full holds the whole reply, ReceivedDataLength bytes, so fields not split out
                // above can still be read by consumers.
                Array.Copy(busCmd.ReceivedData, snapshotValues[SnapshotVars.Full], busCmd.ReceivedDataLength);

                return AEResultStatus.Success;
            }

            // FMA
            AEBusCmdData busCmdFMA = new AEBusCmdData((byte)Command.ReadInstantaneousValuesFMA);

            // Request FMA instantaneous values
            busCmdFMA.WriteByte(0x07);

            // The FMA reply has a layout shifted from the ALTEVEL one. Forward power starts at
            // offset 2 instead of 0, and there is no control loop status field.
            result = Comm.Execute(busCmdFMA, true);
            // As in the ALTEVEL path, a failed exchange returns its status before any dictionary
            // entry is written.
            if (result != AEResultStatus.Success)
                return result;

            // Up to the setpoint, each FMA field sits two bytes above its ALTEVEL offset. For
            // example, forward power is at 2 instead of 0.
            snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

            // Reverse Power
            snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

            // Delivered Power
            snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

            // Setpoint
            snapshotValues[SnapshotVars.Setpoint] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

            // Real Impedance
            snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
            // Bytes 10 and 11 are skipped, so from real impedance through regulation mode the
            // offsets are four above the ALTEVEL ones, for example 12 instead of 8.
            Array.Copy(busCmdFMA.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

            // Reactive Impedance
            snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
            Array.Copy(busCmdFMA.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

            // Frequency
            snapshotValues[SnapshotVars.Frequency] = new byte[4];
            Array.Copy(busCmdFMA.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

            // Regulate Mode
            snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
            // Updates RegulationMode from the first byte of the mode field, as in the ALTEVEL
            // path.
            RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

            // State 0 Values
            // Forward Power
            snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
            // The State 0 block begins at 26, two bytes after the regulation mode field ends. Like
            // the first block, it leaves a two-byte gap, 34 to 35, before its impedance values.
            Array.Copy(busCmdFMA.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

            // Reverse Power
            snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

            // Delivered Power
            snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

            // Setpoint
            snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

            // Real Impedance
            snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
            Array.Copy(busCmdFMA.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

            // Reactive Impedance
            snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
            Array.Copy(busCmdFMA.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

            // Frequency
            snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
            Array.Copy(busCmdFMA.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

            // Regulate Mode
            snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
            Array.Copy(busCmdFMA.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
            // Updates State0RegulationMode from the first byte of the field at 48.
            State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

            // Process Status
            snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
            // Process status is read from 50 to 53, and OutputOn is again taken from bit 5 of its
            // first byte.
            Array.Copy(busCmdFMA.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
            snapshotValues[SnapshotVars.OutputOn] = new byte[1];
            snapshotValues[SnapshotVars.OutputOn][0] = (byte)(snapshotValues[SnapshotVars.ProcessStatus][0] >> 5 & 0x01);

            // Control Mode
            snapshotValues[SnapshotVars.ControlMode] = new byte[1];
            // Control mode follows the process status directly at 54, one byte lower than in the
            // ALTEVEL reply.
            Array.Copy(busCmdFMA.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

            // Save full response
            snapshotValues[SnapshotVars.Full] = new byte[busCmdFMA.ReceivedDataLength];
            Array.Copy(busCmdFMA.ReceivedData, snapshotValues[SnapshotVars.Full], busCmdFMA.ReceivedDataLength);

            return AEResultStatus.Success;
        }
        #endregion

        #region IStatisticsDisplay
        /// <summary>
        /// Sends Statistics request type 0 with an index of 0, and reads the whole reply as
        /// consecutive little or big endian uint32 values according to the machine's byte order.
        /// The caller's array is replaced only on success.
        /// </summary>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.Statistics);

            //request for system statistics
            busCmd.WriteUShort(0);

            //requested index -- ignored
            busCmd.WriteUShort(0);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            //parse back the stats array from the packet data
            stats = new uint[busCmd.ReceivedDataLength / 4];
            // The length is ReceivedDataLength divided by four, so trailing bytes are dropped. For
            // example, 18 bytes give four values, read from offsets 0, 4, 8 and 12.
            for (int i = 0; i < stats.Length; i++)
                stats[i] = BitConverter.ToUInt32(busCmd.ReceivedData, i * 4);
            return result;
        }

        /// <summary>
        /// Collects fault statistics page by page with Statistics request type 1, one exchange per
        /// page index, into a new list of (code, count) tuples. The caller's list reference is
        /// replaced at the start, even if the first exchange fails.
        /// </summary>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();
            // The page index to request next, starting at 0 and raised after each reply is parsed.
            ushort runningIndex = 0;
            ushort statCount = 0;
            ushort currentStat = 0;
            int dataPosition = 0;
            int result = AEResultStatus.Success;

            // Copy data from packet to faultStats
            do
            {
                // A fresh command object is built for every page, so the request bytes never
                // accumulate across iterations.
                AEBusCmdData busCmd = new AEBusCmdData((byte)Command.Statistics);

                //request for fault statistics
                busCmd.WriteUShort(1);

                //request for data starting from index
                busCmd.WriteUShort(runningIndex);
                result = Comm.Execute(busCmd, true);
                // A failure on a later page returns the error with the entries from earlier pages
                // already in the list the caller sees.
                if (result != AEResultStatus.Success)
                    return result;

                // Offset 2 holds the highest page index, which ends the loop, and offset 4 holds
                // the number of entries in this page.
                currentStat = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                statCount = BitConverter.ToUInt16(busCmd.ReceivedData, 4);

                for (ushort i = 0; i < statCount; i++)
                {
                    // Entries are six bytes each and start at offset 6: a ushort code followed by
                    // a uint32 count. For example, i = 0 reads the code at 6 to 7 and the count at
                    // 8 to 11, and i = 1 starts at 12.
                    dataPosition = (i + 1) * 6;
                    faultStats.Add(
                        new Tuple<ushort, uint>(
                            BitConverter.ToUInt16(busCmd.ReceivedData, dataPosition),
                            BitConverter.ToUInt32(busCmd.ReceivedData, dataPosition + 2)
                    ));
                }

                // Pages are requested from 0 up to and including currentStat. A reply with
                // currentStat 2 leads to three exchanges for pages 0, 1 and 2, while 0 leads to
                // one.
                ++runningIndex;
            } while (runningIndex <= currentStat);

            return result;
        }

        /// <summary>
        /// Same paging and six-byte entry layout as GetFaultStats, but with request type 2 for
        /// warnings. The caller's list is likewise replaced at the start, and earlier pages are
        /// kept when a later page fails.
        /// </summary>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort runningIndex = 0;
            ushort statCount = 0;
            ushort currentStat = 0;
            int dataPosition = 0;
            int result = AEResultStatus.Success;

            do
            {
                AEBusCmdData busCmd = new AEBusCmdData((byte)Command.Statistics);

                //request for warning statistics
                busCmd.WriteUShort(2);

                //request for data starting from index
                busCmd.WriteUShort(runningIndex);

                result = Comm.Execute(busCmd, true);
                if (result != AEResultStatus.Success)
                    return result;

                currentStat = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                statCount = BitConverter.ToUInt16(busCmd.ReceivedData, 4);

                for (ushort i = 0; i < statCount; i++)
                {
                    dataPosition = (i + 1) * 6;
                    warningStats.Add(
                        new Tuple<ushort, uint>(
                            BitConverter.ToUInt16(busCmd.ReceivedData, dataPosition),
                            BitConverter.ToUInt32(busCmd.ReceivedData, dataPosition + 2)
                    ));
                }

                ++runningIndex;
            } while (runningIndex <= currentStat);

            return result;
        }

        /// <summary>
        /// Sends Statistics request type 3 and decodes two 12-byte records: the RF record at 0 to
        /// 11 and the DC record at 12 to 23. Each record holds an int32 temperature followed by
        /// time bytes. The outputs are set only after a successful exchange.
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.Statistics);

            //request for max coldplate teperature
            busCmd.WriteUShort(3);

            //requested index -- ignored
            busCmd.WriteUShort(0);

            var result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;


            //parse back the data from the packet data
            rfMaxTemp = BitConverter.ToInt32(busCmd.ReceivedData, 0);
            // RF time fields run in reverse byte order: byte 4 holds hundredths, 5 seconds, 6
            // minutes, 7 hours, 9 day, 10 month and 11 year. Byte 8 is not read.
            rfYear = ByteTools.BCDByteToInt(busCmd.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(busCmd.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(busCmd.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(busCmd.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(busCmd.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(busCmd.ReceivedData[5]);
            // The converted hundredths value is scaled by ten to give milliseconds, so a byte
            // converting to 47 yields 470.
            rfMilli = ByteTools.BCDByteToInt(busCmd.ReceivedData[4]) * 10;

            // The DC record has the RF shape shifted by 12: temperature at 12, time bytes at 16 to
            // 23, and byte 20 left unread.
            dcMaxTemp = BitConverter.ToInt32(busCmd.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(busCmd.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(busCmd.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(busCmd.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(busCmd.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(busCmd.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(busCmd.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(busCmd.ReceivedData[16]) * 10;
            return result;
        }

        /// <summary>
        /// Returns the text for a statistic index from systemStatisticsDescriptions when present;
        /// otherwise it asks the device with request type 4 and stores the result. A failed
        /// exchange leaves both the cache and the description unchanged.
        /// </summary>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            //check local cache storage
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                // A cached entry answers without any bus traffic, and entries remain for later
                // calls.
                description = systemStatisticsDescriptions[index];
                return AEResultStatus.Success;
            }

            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.Statistics);

            //request for statistics description
            busCmd.WriteUShort(4);

            //send index parameter
            busCmd.WriteUShort(index);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            //convert received data to string and truncate leading data
            description = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength);
            // Removes the first eight characters, matching the eight-byte header that
            // GetIndividualSystemStatistic parses before the text. A decoded string shorter than
            // eight characters makes Substring throw.
            description = description.Substring(8);

            //store in local cache
            systemStatisticsDescriptions[index] = description;

            return result;
        }

        /// <summary>
        /// Uses the same request type 4 as GetSystemStatisticsDefinition, but keeps the header
        /// fields and does not use or fill the description cache.
        /// </summary>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.Statistics);

            //request for statistics description
            busCmd.WriteUShort(4);

            //send index parameter
            busCmd.WriteUShort(index);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            // A reply shorter than the eight-byte header returns -1 and leaves all outputs
            // unchanged.
            if (busCmd.ReceivedDataLength < 8)
                return -1;

            // The header holds the last index at offset 2 and a uint32 value at offset 4; bytes 0
            // and 1 are not read.
            lastIndex = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(busCmd.ReceivedData, 4);


            // The description is everything after the header, so a reply of exactly eight bytes
            // gives an empty string.
            description = Encoding.Default.GetString(busCmd.ReceivedData, 8, busCmd.ReceivedDataLength - 8);

            return result;
        }

        /// <summary>
        /// Asks for the request type 4 record at index 1 and takes its last index field at offset 2
        /// as the statistics count. This is the same field GetIndividualSystemStatistic returns as
        /// lastIndex.
        /// </summary>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.Statistics);

            //request for statistics description
            busCmd.WriteUShort(4);

            //requested index
            busCmd.WriteUShort((ushort)1);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            StatisticsCount = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
            return result;
        }
        #endregion

        #region IFaultsWarnings

        #region IPINEdit
        /// <summary>
        /// Requests one PIN section. On success, NUL characters are removed from the reply text,
        /// which is then right-padded with spaces to 31 characters; a longer text is not shortened.
        /// </summary>
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            // Instantiate PIN command
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.PinCommand);

            //requested PIN section
            busCmd.WriteUShort(section);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
            {
                // On failure the caller still gets a 31-character string, made of '0' characters.
                pinNum = new string('0', 31);
                return result;
            }

            //parse back the PIN from the packet data
            pinNum = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return result;
        }
        #endregion IPINEdit

        #region IViewFaultsWarnings
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The caller's list must be non-null, and it is cleared first, so a failed exchange
            // leaves it empty rather than holding older codes.
            faultList.Clear();

            // Instantiate Fault command
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.ListFaultsWarnings);

            //request for faults
            busCmd.WriteByte(1);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            // Reads ushort codes two bytes apart; the bound of length minus one ignores an odd
            // trailing byte. For example, a five-byte reply gives codes from offsets 0 and 2.
            for (int i = 0; i < busCmd.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(busCmd.ReceivedData, i));

            return result;
        }
        #endregion IViewFaultsWarnings

        #region IViewWarningsOnly
        /// <summary>
        /// Same as GetFaultCodeList, with request byte 2 for warnings instead of 1.
        /// </summary>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            // Instantiate Fault command
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.ListFaultsWarnings);

            //request for warnings
            busCmd.WriteByte(2);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            for (int i = 0; i < busCmd.ReceivedDataLength - 1; i += 2)
                warningList.Add(BitConverter.ToUInt16(busCmd.ReceivedData, i));

            return result;
        }
        #endregion IViewWarningsOnly

        #endregion IFaultsWarnings


        #region IThermistor
        /// <summary>
        /// Each temperature reader sends ReadTemperatures with one TemperatureTypeIDs byte and
        /// reads a signed 16-bit value from offset 0 with no scaling. The output is set only on
        /// success.
        /// </summary>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.ReadTemperatures);

            // Write request type
            busCmd.WriteByte((byte)TemperatureTypeIDs.Coldplate);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            coldplateTemp = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Same exchange as the coldplate read, with the WaterIn type byte.
        /// </summary>
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.ReadTemperatures);

            // Write request type
            busCmd.WriteByte((byte)TemperatureTypeIDs.WaterIn);

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Same exchange as the coldplate read, with the WaterOut type byte.
        /// </summary>
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.ReadTemperatures);

            // Write request type
            busCmd.WriteByte((byte)TemperatureTypeIDs.WaterOut);


            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// T selects BoostT1 for 1 or BoostT2 for 2. Any other value returns -1 without any bus
        /// exchange, leaving temp unchanged.
        /// </summary>
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.ReadTemperatures);

            // Write request type
            if (T == 1)
            {
                busCmd.WriteByte((byte)TemperatureTypeIDs.BoostT1);
            }
            else if (T == 2)
            {
                busCmd.WriteByte((byte)TemperatureTypeIDs.BoostT2);
            }
            else
                return -1;

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Only T equal to 1 is accepted and maps to BoostHalfBridgeT1. Every other value returns
        /// -1 before anything is sent.
        /// </summary>
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)Command.ReadTemperatures);

            // Write request type
            if (T == 1)
            {
                busCmd.WriteByte((byte)TemperatureTypeIDs.BoostHalfBridgeT1);
            }
            else
                return -1;

            int result = Comm.Execute(busCmd, true);
            if (result != AEResultStatus.Success)
                return result;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            return result;
        }
        #endregion IThermistor
    }
}
