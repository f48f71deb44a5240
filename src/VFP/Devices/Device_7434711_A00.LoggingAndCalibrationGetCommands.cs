/*
 * Reads logging, calibration, configuration and status values from the device by sending query
 * commands over the shared Comm link. Every method builds a fresh AEBusCmdData with command byte
 * 0xCF, sets a SubCommand, writes its request words or bytes, and runs it with
 * Comm.Execute(command, true). A nonzero result is returned at once, before any reply bytes are
 * decoded. On success the bytes in ReceivedData are decoded with BitConverter, which uses the
 * host's byte order, and written to the ref parameters. The two full-log readers loop over pages
 * and split the joined bytes into DataLogEntry records, while the sweep log, config error log and
 * config file readers each fetch one page per call and hand the paging values back to the caller.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using VFP.Devices;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;

namespace VFP.Devices
{
    internal partial class Device_7434711_A00 : AEDevice
    {
        /// <summary>
        /// Subcommand 12 sends the source word as its only request data. The reply holds gain as a
        /// signed 16-bit value at bytes 0–1 and offset at bytes 2–3. The next four methods differ
        /// only in subcommand (13, 14, 15 and 17).
        /// </summary>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command;
            int result;

            command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 12;
            command.WriteUShort(source);
            result = Comm.Execute(command, true);
            if (result != 0) return result;
            // This line is reached only on success, so after a failure gain and offset keep the
            // caller's values.
            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return result;
        }


        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command;
            int result;

            command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 13;
            command.WriteUShort(source);
            result = Comm.Execute(command, true);
            if (result != 0) return result;
            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return result;
        }


        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command;
            int result;

            command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 14;
            command.WriteUShort(source);
            result = Comm.Execute(command, true);
            if (result != 0) return result;
            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return result;
        }


        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command;
            int result;

            command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 15;
            command.WriteUShort(source);
            result = Comm.Execute(command, true);
            if (result != 0) return result;
            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return result;
        }


        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command;
            int result;

            command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 17;
            command.WriteUShort(source);
            result = Comm.Execute(command, true);
            if (result != 0) return result;
            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return result;
        }
        /// <summary>
        /// Subcommand 21 takes two request bytes, a log selector and an item selector. This method
        /// and the following seven vary only those two bytes and how many reply bytes they decode.
        /// </summary>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 21;
            command.WriteByte(0);                   // 0 -> internal logging
            command.WriteByte(0);                   // 0 -> enable state
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            // BitConverter.ToBoolean reads one byte and yields true for any nonzero value, not
            // just 1.
            enabled = BitConverter.ToBoolean(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 21;
            command.WriteByte(1);                   // 1 -> communication logging
            command.WriteByte(0);                   // 0 -> enable state
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            enabled = BitConverter.ToBoolean(command.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// The mode comes back as a 32-bit unsigned word at bytes 0–3 and is passed through without
        /// being decoded.
        /// </summary>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 21;
            command.WriteByte(0);                   // 0 -> internal logging
            command.WriteByte(3);                   // 3 -> data logging memory mode
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 21;
            command.WriteByte(1);                   // 1 -> communication logging
            command.WriteByte(3);                   // 3 -> data logging memory mode
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 21;
            command.WriteByte(0);                   // 0 -> internal logging
            command.WriteByte(4);                   // 4 -> data logging memory buffer mode
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 21;
            command.WriteByte(1);                   // 1 -> communication logging
            command.WriteByte(4);                   // 4 -> data logging memory buffer mode
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 21;
            command.WriteByte(0);                   // 0 -> internal logging
            command.WriteByte(5);                   // 5 -> internal logging process status type mask
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            mask = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 21;
            command.WriteByte(0);                   // 0 -> internal logging
            command.WriteByte(1);                   // 1 -> capture mode
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// With mode word 0, subcommand 22 returns a 16-bit count at bytes 0–1, followed by one
        /// byte per configured event number.
        /// </summary>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 22;
            command.WriteUShort(0);                 // 0 -> get list of configured events
            command.WriteUShort(0);                 // Unused
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            // The list is cleared only after a successful reply, so on failure the caller's
            // earlier contents remain. The list must be non-null.
            eventList.Clear();
            ushort entries = BitConverter.ToUInt16(command.ReceivedData, 0);
            // The loop bounds are shifted past the two count bytes: with entries = 3, the bytes at
            // indexes 2, 3 and 4 are read.
            for (int i = 2; i < entries + 2; i++)
            {
                eventList.Add(command.ReceivedData[i]);
            }
            return result;
        }
        /// <summary>
        /// With mode word 1, subcommand 22 returns the configuration of one event as a fixed header
        /// followed by a variable list of address/data records.
        /// </summary>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, 
            ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, 
            ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 22;
            command.WriteUShort(1);                 // 1 -> Get a specific configuration
            command.WriteUShort(eventNumber);       // Device event number
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            // Byte 0 of the reply is not decoded. The enable flag is byte 1 and is true for any
            // nonzero value.
            enabled = BitConverter.ToBoolean(command.ReceivedData, 1);
            polarity = command.ReceivedData[2];
            timeBase = command.ReceivedData[3];
            preTriggerEvents = command.ReceivedData[4];
            postTriggerEvents = command.ReceivedData[5];
            rfLoggingMode = command.ReceivedData[6];
            // The record count is a single byte, so at most 255 records are parsed.
            byte entries = command.ReceivedData[7];
            commands.Clear();
            // Records are packed back to back from byte 8, each as an address byte, a length byte
            // and that many data bytes, and index advances past each one. Example: a record at 8
            // with length 3 takes its data from bytes 10–12, and the next record starts at 13.
            int index = 8;
            for (int i = 0; i < entries; i++)
            {
                byte address = command.ReceivedData[index++];
                byte dataLength = command.ReceivedData[index++];
                byte[] data = new byte[dataLength];
                // A zero length still adds a record, with an empty array, and index moves on by
                // only the two header bytes.
                if (dataLength > 0)
                {
                    Array.Copy(command.ReceivedData, index, data, 0, dataLength);
                    index += dataLength;
                }
                commands.Add(new Tuple<byte, byte[]>(address, data));
            }
            return result;
        }
        /// <summary>
        /// Subcommand 23 takes one selector word (1, 2 or 4 in the three getters here) and returns
        /// a 16-bit state.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 23;
            command.WriteUShort(1);                 // 1 -> C-68K host port enable
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            // Only an exact value of 1 counts as enabled; 0 or any other value sets false.
            enabled = (BitConverter.ToUInt16(command.ReceivedData, 0) == 1);
            return result;
        }
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 23;
            command.WriteUShort(2);                 // 2 -> C-68K flash port enable
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            enabled = (BitConverter.ToUInt16(command.ReceivedData, 0) == 1);
            return result;
        }
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 23;
            command.WriteUShort(4);                 // 4 -> Ethernet port enable
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            enabled = (BitConverter.ToUInt16(command.ReceivedData, 0) == 1);
            return result;
        }
        /// <summary>
        /// Reads every page of the internal log with subcommand 24 and log selector 0, then cuts
        /// the joined bytes into entries at each 0xFF byte.
        /// </summary>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            // The list is cleared up front, so a failed page read returns the error with an empty
            // list. Pages already read are lost with the local buffer.
            logEntries.Clear();
            List<byte> log = new List<byte>();
            // Page 0 is always requested. Each reply reports the last page number at bytes 2–3,
            // and the loop runs until that page has been read. Example: lastPage 2 gives requests
            // for pages 0, 1 and 2.
            do
            {
                AEBusCmdData command = new AEBusCmdData((byte)0xCF);
                command.SubCommand = 24;
                command.WriteUShort(0);            // 0 -> internal logging
                command.WriteUShort(page);         // Page number
                int result = Comm.Execute(command, true);
                if (result != 0) return result;
                lastPage = BitConverter.ToUInt16(command.ReceivedData, 2);
                // The first six reply bytes are a header; only bytes 6 up to ReceivedDataLength
                // are log data appended to the buffer.
                for (int i = 6; i < command.ReceivedDataLength; i++)
                {
                    log.Add(command.ReceivedData[i]);
                }
                page++;
            } while (page <= lastPage);

            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();
            // An empty log yields success with no entries.
            if (log.Count == 0) return 0;       // No log contents
            while (true)
            {
                // Searching from startIndex + 1 skips the 0xFF that opened the current entry, so
                // each entry runs from one 0xFF up to, but not including, the next. Example: bytes
                // FF 10 20 FF 30 give entries at (0, 3) and (3, 2). The first entry starts at
                // index 0 whatever that byte is.
                endIndex = log.IndexOf((byte)0xFF, startIndex + 1);
                try
                {
                    // IndexOf returns -1 when no 0xFF remains, and any match is at least 1, so
                    // this test separates a found boundary from the final entry.
                    if (endIndex > 0)
                    {
                        logEntries.Add(new DataLogEntry(log, startIndex, endIndex - startIndex));
                    }
                    else
                    {
                        logEntries.Add(new DataLogEntry(log, startIndex, log.Count - startIndex));
                        break;
                    }
                }
                catch
                {
                    // If DataLogEntry rejects a middle segment, that segment is skipped and
                    // parsing continues from the next 0xFF. A rejected final segment ends the
                    // loop.
                    if (endIndex <= 0) break;
                }
                startIndex = endIndex;
            }
            return 0;
        }
        /// <summary>
        /// Uses the same paging and 0xFF splitting as the internal log reader, with log selector 1.
        /// Here nothing catches a DataLogEntry exception, so one bad segment propagates out and the
        /// list holds only the entries added before it.
        /// </summary>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> log = new List<byte>();
            do
            {
                AEBusCmdData command = new AEBusCmdData((byte)0xCF);
                command.SubCommand = 24;
                command.WriteUShort(1);            // 1 -> communication logging
                command.WriteUShort(page);         // Page number
                int result = Comm.Execute(command, true);
                if (result != 0) return result;
                lastPage = BitConverter.ToUInt16(command.ReceivedData, 2);
                for (int i = 6; i < command.ReceivedDataLength; i++)
                {
                    log.Add(command.ReceivedData[i]);
                }
                page++;
            } while (page <= lastPage);

            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();
            if (log.Count == 0) return 0;       // No log contents
            while (true)
            {
                endIndex = log.IndexOf((byte)0xFF, startIndex + 1);
                if (endIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(log, startIndex, endIndex - startIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(log, startIndex, log.Count - startIndex));
                    break;
                }
                startIndex = endIndex;
            }
            return 0;
        }
        /// <summary>
        /// Subcommand 27 fetches one requested page of the sweep log; the caller drives paging
        /// through page and the returned lastPage.
        /// </summary>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 27;
            command.WriteUShort(page);              // Requested page of sweep log contents
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            // Bytes 0–1 are not decoded. Bytes 2–3 hold the last page, and bytes 4–5 hold the
            // number of data bytes that follow the 6-byte header.
            lastPage = BitConverter.ToUInt16(command.ReceivedData, 2);              // lastPage
            ushort length = BitConverter.ToUInt16(command.ReceivedData, 4);         // Data length (in bytes)
            // Turns the byte count into an end offset in ReceivedData, since entries start at
            // offset 6. Example: length 24 gives an end of 30 and three 8-byte entries at 6, 14
            // and 22.
            length += 6;
            int address = 6;
            entries.Clear();
            while (address < length)
            {
                // The 32-bit word is multiplied by DDSClockFrequency and divided by 2^32, with
                // half of 2^32 added first so the result rounds to nearest. Example: 0x40000000
                // with a clock of 100000000 yields 25000000.
                long frequency = (((long)BitConverter.ToUInt32(command.ReceivedData, address) * DDSClockFrequency) + 0x80000000) / 0x100000000;
                // The signed 16-bit value is read as a fraction of 2^15, so power lies in [-1, 1).
                // Example: 16384 gives 0.5, and -32768 gives -1.
                float power = (float)(BitConverter.ToInt16(command.ReceivedData, address + 4) / Math.Pow(2, 15));
                // Elapsed time is passed through as a raw 16-bit count.
                ushort elapsedTime = BitConverter.ToUInt16(command.ReceivedData, address + 6);
                entries.Add(new SweepLogEntry(frequency, power, elapsedTime));
                address += 8;
            }
            return result;
        }
        /// <summary>
        /// Subcommand 29 sends the source word plus two zero words and returns a 16-bit offset at
        /// bytes 0–1.
        /// </summary>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 29;
            command.WriteUShort(source);  // 0 = UD50
            command.WriteUShort(0);       // unused
            command.WriteUShort(0);       // unused
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            offset = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Subcommand 39 reads one 16-bit register; the selection and the register offset are sent
        /// as two words.
        /// </summary>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 39;
            command.WriteUShort(fpgaSelection);     // 0 -> BigSlug1, 1 -> BigSlug2
            command.WriteUShort(offset);            // Register FPGA offset
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            value = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Subcommand 48 returns the register as one raw 16-bit word, and its bits are not decoded
        /// here.
        /// </summary>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 48;
            command.WriteUShort(0);     // 0 -> Read the multiplexed non-volatile fault status register
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            status = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Subcommand 49 returns two 16-bit readings back to back, detector1 at bytes 0–1 and
        /// detector2 at bytes 2–3.
        /// </summary>
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 49;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            detector1 = BitConverter.ToUInt16(command.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(command.ReceivedData, 2);
            return result;
        }
        /// <summary>
        /// Subcommand 50 sends only the source word, unlike subcommands 29 and 51, which pad the
        /// request with two zero words.
        /// </summary>
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 50;
            command.WriteUShort(source);            // 0 = UD50
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            scaleFactor = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 51;
            command.WriteUShort(source);      // 0 = UD50, 1 = TD40
            command.WriteUShort(0);           // unused
            command.WriteUShort(0);           // unused
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            value = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// The int state is cast to ushort without a range check. Outside 0–65535, only its low 16
        /// bits are sent when arithmetic is unchecked, the C# default, so 65536 would go out as 0.
        /// </summary>
        public virtual int GetActualMeasurementDelayTime(int state, ref uint delay)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 52;
            command.WriteUShort((ushort)state);   // 0 = Main RF, 1 = Afterglow RF
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            delay = BitConverter.ToUInt32(command.ReceivedData, 0);  // Returned in nanoseconds.
            return result;
        }
        /// <summary>
        /// Subcommands 66, 67 and 68 each return a single raw 16-bit reading, with no scaling
        /// applied here.
        /// </summary>
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 66;
            command.WriteUShort((ushort)0);   // unused
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            voltage = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetDCCurrent(ref ushort current)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 67;
            command.WriteUShort((ushort)0);   // unused
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            current = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 68;
            command.WriteUShort((ushort)0);   // unused
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            power = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Subcommand 69 returns the whole log in one reply, decoded as consecutive 16-bit words.
        /// </summary>
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 69;
            command.WriteUShort((ushort)0);     // Unused
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            // The length is halved with integer division, so an odd trailing byte is dropped: 7
            // reply bytes give 3 words. A new array replaces the caller's only on success.
            data = new ushort[command.ReceivedDataLength / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(command.ReceivedData, i * 2);
            }
            return result;
        }
        /// <summary>
        /// Subcommand 225 reads one page of the error log starting at startEntry. The reply
        /// overwrites startEntry with bytes 0–1 and nextEntry with bytes 4–5; bytes 2–3 are not
        /// decoded.
        /// </summary>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 225;
            command.WriteUShort(startEntry);
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            startEntry = BitConverter.ToUInt16(command.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(command.ReceivedData, 4);
            entries.Clear();
            // Text after the 6-byte header is decoded with Encoding.Default, whose code page
            // depends on the platform and runtime.
            string entriesOnly = Encoding.Default.GetString(command.ReceivedData, 6, command.ReceivedDataLength - 6);
            int index = 0;
            // Each pass takes the text before the first ':' anywhere in the remainder, or, only if
            // there is none, the text before the first '.'. It trims that piece, adds it, and
            // drops it with its separator. Example: "A: B. C" yields "A" then "B", and the
            // trailing " C" with no separator is discarded. A colon wins even after a period: "X.
            // Y: Z" yields "X. Y" first.
            while (true)
            {
                index = entriesOnly.IndexOf(':');
                // A separator at index 0 does not count. A leading ':' falls through to the '.'
                // search, and a leading '.' with no ':' ends parsing.
                if (index > 0)
                {
                    entries.Add(entriesOnly.Substring(0, index).Trim());
                    entriesOnly = entriesOnly.Substring(index + 1);
                }
                else
                {
                    index = entriesOnly.IndexOf('.');
                    if (index > 0)
                    {
                        entries.Add(entriesOnly.Substring(0, index).Trim());
                        entriesOnly = entriesOnly.Substring(index+1);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Subcommand 228 reads one page of the configuration file from startByte; the reply
        /// overwrites startByte, pageLength and nextByte with its three header words.
        /// </summary>
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // A buffer shorter than 248 bytes is replaced by a new 248-byte array before the
            // request, so the caller's reference changes even if the command then fails.
            if (data.Length < 248) data = new byte[248];
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 228;
            command.WriteUShort(startByte);
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            // A reply shorter than the 6-byte header returns -1 before any field is read.
            if (command.ReceivedDataLength < 6) return -1;
            startByte = BitConverter.ToUInt16(command.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(command.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(command.ReceivedData, 4);
            // The payload bytes after the header are copied to the start of data; any bytes past
            // the payload keep their earlier contents.
            Array.Copy(command.ReceivedData, 6, data, 0, command.ReceivedDataLength - 6);
            return result;
        }
        /// <summary>
        /// Subcommand 229 sends a zero word and returns the length as a 32-bit unsigned value at
        /// bytes 0–3.
        /// </summary>
        public virtual int GetConfigFileLength(ref uint length)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 229;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            length = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Subcommand 230 sends a zero word and returns the status as one raw 16-bit word.
        /// </summary>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AEBusCmdData command = new AEBusCmdData((byte)0xCF);
            command.SubCommand = 230;
            command.WriteUShort(0);
            int result = Comm.Execute(command, true);
            if (result != 0) return result;
            status = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
    }
}
