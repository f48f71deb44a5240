/*
 * Queries a device over an AE bus link and decodes its replies into caller variables, mainly logs,
 * calibration values, DC readings and configuration data. Each method builds an AEBusCmdData with
 * a command byte (mostly 0xCF, where SubCommand picks the query) and writes its arguments. It then
 * sends the command with Comm.Execute expecting a reply and reads fields at fixed offsets of
 * ReceivedData with BitConverter, so multi-byte fields use host byte order. A nonzero result from
 * Execute is returned at once, before that method decodes anything. The data and communication
 * logs are read page by page inside one call. The sweep log and the configuration log and file
 * calls return one page and give the caller the value for its next request.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;

namespace VFP.Devices
{
    partial class Device_7434761_A00
    {

        /// <summary>
        /// Requests one event by writing a count of 1 and then the event number. Reply byte 0 is
        /// skipped, and bytes 1 to 7 are fixed fields. From byte 8 on comes a list of commands,
        /// each encoded as a command byte, a length byte and then that many data bytes.
        /// </summary>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, 
            ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, 
            ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x16;

            // Number of events
            cmd.WriteUShort(1);

            // Event number
            cmd.WriteUShort(eventNumber);
            
            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            // Returning here leaves every ref argument, including commands, exactly as the caller
            // passed it.
            if (error != 0)
                return error;

            // Parse returned data
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];
            byte numberCommands = cmd.ReceivedData[7];
            // commands must be non-null; it is cleared so the result holds only this event's
            // command list.
            commands.Clear();

            // Parse Commands
            int dataIndex = 8;
            // Example: numberCommands 2 with bytes 05 02 AA BB 07 00 from index 8 gives
            // (0x05,[AA,BB]) and then (0x07,[]), leaving dataIndex at 14.
            for (int i = 0; i < numberCommands; i ++)
            {
                byte command = cmd.ReceivedData[dataIndex];
                dataIndex++;

                byte length = cmd.ReceivedData[dataIndex];
                dataIndex++;

                // A zero length still yields an empty array rather than null, so every tuple's
                // data can be enumerated.
                byte[] data = new byte[(int)length];
                if (length > 0)
                {
                    Array.Copy(cmd.ReceivedData, dataIndex, data, 0, length);
                    dataIndex += length;
                }

                commands.Add(new Tuple<byte, byte[]>(command, data));
            }

            return error;
        }

        /// <summary>
        /// The three port getters differ only in the argument they send (1, 2 or 4). Only a first
        /// reply word of exactly 0x0001 means enabled; 0, 2 or 0xFFFF all read as false.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);
            cmd.SubCommand = (byte)0x17;
            cmd.WriteUShort(1);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x0001;

            return error;
        }

        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);
            cmd.SubCommand = (byte)0x17;
            cmd.WriteUShort(2);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x0001;

            return error;
        }

        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x17;
            cmd.WriteUShort(4);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x0001;

            return error;
        }

        /// <summary>
        /// Argument 0 selects this log; GetCommunicationLogContents sends 1 and otherwise works the
        /// same. All pages are joined into one byte list, which is then split into entries.
        /// </summary>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort finalPage = 0;
            // Cleared before any request, so if a page fails the caller gets an empty list along
            // with the error code.
            logEntries.Clear();
            List<byte> bytes = new List<byte>();
            // do-while always fetches page 0 and keeps going while page <= finalPage, which is
            // re-read from offset 2 of every reply. A reported final page of 2 gives requests for
            // pages 0, 1 and 2.
            do
            {
                // Define command parameters
                AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
                cmd.SubCommand = (byte)0x18;
                cmd.WriteUShort(0);
                cmd.WriteUShort(page);//page

                // Transmit command and retrieve data.
                int error = Comm.Execute(cmd, true);
                if (error != 0)
                    return error;

                finalPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                // Bytes 0 to 5 of each reply are header; only bytes 6 through ReceivedDataLength-1
                // are log payload.
                for(int i=6; i<cmd.ReceivedDataLength; i++)
                {
                    bytes.Add(cmd.ReceivedData[i]);
                }

                page++;
            } while(page <= finalPage);

            int iStart = 0;
            int iEnd = 0;

            logEntries.Clear();
            // An empty payload returns success with no entries and skips the splitting loop.
            if (bytes.Count == 0)
                return 0;

            // Each entry runs from iStart up to the next 0xFF found after it. Searching from
            // iStart+1 keeps the 0xFF at iStart inside the current entry and guarantees progress.
            // Example: FF 01 02 FF 03 gives entries (0,3) and (3,2).
            while (true)
            {
                iEnd = bytes.IndexOf(0xFF, iStart + 1);
                // IndexOf returns -1 when no 0xFF remains; a hit can never be 0 because the search
                // starts at 1 or later.
                if(iEnd > 0)
                    logEntries.Add(new DataLogEntry(bytes, iStart, iEnd - iStart));
                else
                {
                    // The tail after the last 0xFF, or the whole list if no later 0xFF exists,
                    // becomes the final entry.
                    logEntries.Add(new DataLogEntry(bytes, iStart, bytes.Count - iStart));
                    break;
                }
                iStart = iEnd;
            }

            return 0;
        }

        /// <summary>
        /// Same paging and 0xFF splitting as GetInternalDataLogContents, but sends 1 as the first
        /// argument to pick this log.
        /// </summary>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort finalPage = 0;
            logEntries.Clear();
            List<byte> bytes = new List<byte>();
            do
            {
                // Define command parameters
                AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
                cmd.SubCommand = (byte)0x18;
                cmd.WriteUShort(1);
                cmd.WriteUShort(page);//page

                // Transmit command and retrieve data.
                int error = Comm.Execute(cmd, true);
                if (error != 0)
                    return error;

                finalPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                for(int i=6; i<cmd.ReceivedDataLength; i++)
                {
                    bytes.Add(cmd.ReceivedData[i]);
                }

                page++;
            } while(page <= finalPage);

            int iStart = 0;
            int iEnd = 0;

            logEntries.Clear();
            if (bytes.Count == 0)
                return 0;

            while (true)
            {
                iEnd = bytes.IndexOf(0xFF, iStart + 1);
                if(iEnd > 0)
                    logEntries.Add(new DataLogEntry(bytes, iStart, iEnd - iStart));
                else
                {
                    logEntries.Add(new DataLogEntry(bytes, iStart, bytes.Count - iStart));
                    break;
                }
                iStart = iEnd;
            }

            return 0;
        }

        /// <summary>
        /// Reads a single page; lastPage gives the caller the highest page number to request. The
        /// payload length is at offset 4, and 8-byte records start at offset 6.
        /// </summary>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x1b;
            cmd.WriteUShort(page);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            ushort dataLength = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // Adding the 6-byte header turns the payload length into an end index within
            // ReceivedData.
            dataLength += 6;
            int index = 6;
            entries.Clear();
            // Each record holds a 32-bit unsigned word, a signed 16-bit value and an unsigned
            // 16-bit value, in that order.
            while(index < dataLength)
            {
                // Scales the word by DDSClockFrequency / 2^32, rounding to nearest by adding 2^31
                // before the integer division. Example with a clock of 100: word 0x60000000 gives
                // 150·2^30/2^32 = 37.5, which rounds to 38.
                long scaledFrequency = (((long)BitConverter.ToUInt32(cmd.ReceivedData, index) * DDSClockFrequency + 0x80000000L) / 0x0100000000L);
                // Reads a Q15 fixed-point value: dividing by 2^15 maps -32768..32767 to -1 up to
                // just under 1. For example, 0x4000 (16384) becomes 0.5.
                float realImpedance = (float)(BitConverter.ToInt16(cmd.ReceivedData, index + 4) / Math.Pow(2, 15));
                ushort uniqueData = BitConverter.ToUInt16(cmd.ReceivedData, index + 6);

                entries.Add(new SweepLogEntry(scaledFrequency, realImpedance, uniqueData));

                index += 8;
            }

            return error;
        }

        /// <summary>
        /// Sends the source followed by two zero words; the result is the first reply word.
        /// </summary>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x1d;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Both the selection and the register offset travel in the request; the reply's first word
        /// is the raw register contents.
        /// </summary>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x27;
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Like the DC voltage, current and power getters that follow, this sends a single zero
        /// word and returns the first reply word unscaled.
        /// </summary>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x30;
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x32;
            cmd.WriteUShort(source);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x33;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetDCVoltage(ref ushort voltage)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x42;
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x43;
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            current = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetDCPower(ref ushort power)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x44;
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            power = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// The argument is ignored by the caller's side: data is always replaced with a new array
        /// sized from the reply.
        /// </summary>
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x45;
            cmd.WriteUShort(0);//dummy

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // Integer division drops an odd trailing byte; a 7-byte reply yields 3 values read
            // from offsets 0, 2 and 4.
            data = new ushort[cmd.ReceivedDataLength / 2];
            for (int i = 0; i<data.Length; i++)
                data[i] = BitConverter.ToUInt16(cmd.ReceivedData, i*2);

            return error;
        }

        /// <summary>
        /// angle is set to 0 first so the out parameter is assigned even when Execute fails.
        /// </summary>
        public virtual int GetPhaseAngleAtFETs(int state, out float angle)
        {
            angle = 0;
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0x4C;
            // The value is inverted: state 0 sends 1, and any other state sends 0.
            cmd.WriteUShort((ushort)(state == 0 ? 0x0001 : 0x0000));

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // The reply's first four bytes are a single-precision float.
            angle = BitConverter.ToSingle(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Requests entries starting at startEntry. Both startEntry and nextEntry are then
        /// overwritten from reply offsets 0 and 4, while offsets 2 and 3 are not read. The caller
        /// passes nextEntry back in as startEntry to continue.
        /// </summary>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0xE1;
            cmd.WriteUShort(startEntry);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            entries.Clear();
            // The text after the 6-byte header is decoded with the platform's default encoding.
            string log = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);
            int lastIndex = 0;
            // Splits on ':' while a colon exists past position 0, then falls back to '.', trimming
            // each piece. "A1: B2. C3." gives "A1", "B2", "C3". A '.' at position 0, or no
            // delimiter at all, ends parsing and drops the rest.
            while(true)
            {
                lastIndex = log.IndexOf(':');
                if (lastIndex > 0)
                {
                    entries.Add(log.Substring(0, lastIndex).Trim());
                    log = log.Substring(lastIndex + 1);
                }
                else
                {
                    lastIndex = log.IndexOf('.');
                    if (lastIndex <= 0)
                        break;
                    entries.Add(log.Substring(0, lastIndex).Trim());
                    log = log.Substring(lastIndex + 1);
                }
            }

            return error;
        }

        /// <summary>
        /// Guarantees a buffer of at least 248 bytes: shorter arrays are replaced, and longer ones
        /// are reused with their old contents beyond the copied range.
        /// </summary>
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            if (data.Length < 248)
                data = new byte[248];

            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0xE4;
            cmd.WriteUShort(startByte);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // A reply too short for the 6-byte header returns -1 before any ref argument is
            // changed.
            if (cmd.ReceivedDataLength < 6)
                return -1;

            startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // The payload after the header is copied to the start of data, so pageLength and
            // nextByte describe it for the caller's next request.
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);

            return error;
        }

        /// <summary>
        /// The length is a 4-byte unsigned value at reply offset 0.
        /// </summary>
        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0xE5;
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            length = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Sends a zero word and returns the first reply word as the status.
        /// </summary>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0xE6;
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Sends a zero word and returns the first reply word as the mode.
        /// </summary>
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Define command parameters
            AEBusCmdData cmd = new AEBusCmdData((byte)0xcf);
            cmd.SubCommand = (byte)0xf9;
            cmd.WriteUShort(0);

            // Transmit command and retrieve data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Uses command 0xD0 with no subcommand, and source and matrix are sent as single bytes.
        /// The reply holds eight signed 16-bit values: the four real coefficients at offsets 0 to
        /// 6, then the four reac coefficients at 8 to 14.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix,
            ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22,
            ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xd0);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);

            // Transmit command and store data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return error;
        }

        /// <summary>
        /// All three outputs are zeroed first so they are defined on error; each is then taken from
        /// one reply byte.
        /// </summary>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate,
            out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xD4);
            cmd.WriteByte(serialPort);

            // Transmit command and store data.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return error;
        }

        /// <summary>
        /// faultList is cleared before the request, so a failed call returns an empty list.
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)0xD6);
            cmd.WriteByte(0x00);

            // Transmit command
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // The bound ReceivedDataLength - 1 reads only whole pairs; a 5-byte reply yields codes
            // from offsets 0 and 2, and its last byte is ignored.
            for (int index = 0; index < cmd.ReceivedDataLength - 1; index += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, index));
            }

            return error;
        }

        /// <summary>
        /// Command 0xD7 carries no argument. A new RTC is created first, so Time is never null,
        /// even when Execute fails.
        /// </summary>
        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            Time = new VFP.Forms.Configuration.RTC.RTC();

            AEBusCmdData cmd = new AEBusCmdData((byte)0xD7);

            // Transmit command
            int error = Comm.Execute(cmd, true);
            if (error != 0)
                return error;

            // Seven reply bytes fill seconds, minutes, hours, day of week, day, month and year, in
            // that order, copied without conversion.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return error;
        }
    }
}
