/*
 * Reads device states over the bus: each method builds an AEBusCmdData from a command and often a
 * subcommand, writes its parameters, and runs it through Comm.Execute. A nonzero result is
 * returned at once, before any reply byte is read. On success, values are taken from ReceivedData
 * at fixed offsets with BitConverter. The two log readers request page after page until they pass
 * the last page the device reports, then cut the joined payload into entries at 0xFF bytes. The
 * sweep log and config file readers fetch one page per call and hand back page indices, so the
 * caller drives paging.
 */
#region

using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;

#endregion

namespace VFP.Devices
{

    internal partial class Device_7434725_A00
    {
        #region Members

        #region Polled states

        /// <summary>
        /// Pages through the log with subcommand 0x18, appending each reply's payload to one byte
        /// list, then splits that list into DataLogEntry objects; returns the first nonzero
        /// Comm.Execute code, with logEntries left empty, or 0.
        /// </summary>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort offset = 0;
            ushort nextOffset = 0;
            logEntries.Clear();

            var bytes = new List<byte>();

            do
            {
                var data = new AEBusCmdData((byte)Command.E_LOGS);

                data.SubCommand = 0x18;
                // The first word is 0 here and 1 in GetCommunicationLogContents, the only request
                // difference between the two readers.
                data.WriteUShort(0);
                data.WriteUShort(offset);

                // An error part way through discards the pages already gathered, since bytes is
                // local.
                var err = Comm.Execute(data, true);

                if (err != 0)
                    return err;

                // Reply bytes 2-3 give the last page index, re-read on every page; with a value of
                // 2, pages 0, 1 and 2 are fetched and the loop ends when offset reaches 3.
                nextOffset = BitConverter.ToUInt16(data.ReceivedData, 2);

                // Bytes 0-5 are the reply header; only the payload after them is kept.
                for (var i = 6; i < data.ReceivedDataLength; i++)
                    bytes.Add(data.ReceivedData[i]);

                offset += 1;

            } while (offset <= nextOffset);


            int startIndex = 0;
            int separatorIndex = 0;

            logEntries.Clear();

            // No payload yields an empty list and success.
            if (bytes.Count == 0)
                return 0;

            while (true)
            {
                // Searching from startIndex + 1 skips the 0xFF that opens the current entry, so
                // every entry after the first starts with its separator byte; for A B FF C FF D
                // the entries span (0,2), (2,2) and (4,2). IndexOf returns -1 when none is left.
                separatorIndex = bytes.IndexOf(0xFF, startIndex + 1);
                try
                {
                    if (separatorIndex > 0)
                        logEntries.Add(new DataLogEntry(bytes, startIndex, separatorIndex - startIndex));
                    else
                    {
                        logEntries.Add(new DataLogEntry(bytes, startIndex, bytes.Count - startIndex));
                        break;
                    }
                }
                catch
                {
                    // An entry whose constructor throws is dropped; if it was the final segment,
                    // parsing stops, otherwise it moves on to the next separator.
                    if (separatorIndex <= 0)
                        break;
                } //Ignoring mangled entries

                startIndex = separatorIndex;
            }

            return 0;
        }

        /// <summary>
        /// Same paging and 0xFF splitting as GetInternalDataLogContents, with log selector 1 in the
        /// request.
        /// </summary>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort offset = 0;
            ushort nextOffset = 0;
            logEntries.Clear();

            var bytes = new List<byte>();

            do
            {
                var data = new AEBusCmdData((byte)Command.E_LOGS);

                data.SubCommand = 0x18;
                data.WriteUShort(1);
                data.WriteUShort(offset);

                var err = Comm.Execute(data, true);

                if (err != 0)
                    return err;

                nextOffset = BitConverter.ToUInt16(data.ReceivedData, 2);

                for (var i = 6; i < data.ReceivedDataLength; i++)
                    bytes.Add(data.ReceivedData[i]);

                offset += 1;

            } while (offset <= nextOffset);


            int startIndex = 0;
            int separatorIndex = 0;

            logEntries.Clear();

            if (bytes.Count == 0)
                return 0;

            while (true)
            {
                // Unlike the internal log reader there is no try/catch here, so an exception from
                // the DataLogEntry constructor reaches the caller.
                separatorIndex = bytes.IndexOf(0xFF, startIndex + 1);

                if (separatorIndex > 0)
                    logEntries.Add(new DataLogEntry(bytes, startIndex, separatorIndex - startIndex));
                else
                {
                    logEntries.Add(new DataLogEntry(bytes, startIndex, bytes.Count - startIndex));
                    break;
                }

                startIndex = separatorIndex;
            }

            return 0;
        }

        /// <summary>
        /// Fetches a single sweep log page with subcommand 0x1b; lastPage is set from reply bytes
        /// 2-3, so the caller can keep asking for pages up to it.
        /// </summary>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            var data = new AEBusCmdData((byte)Command.E_LOGS);

            data.SubCommand = 0x1b;
            data.WriteUShort(page);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            lastPage = BitConverter.ToUInt16(data.ReceivedData, 2);

            // Bytes 4-5 hold the payload length; adding 6 turns it into the end index in
            // ReceivedData.
            var numBytes = BitConverter.ToUInt16(data.ReceivedData, 4);

            numBytes += 6;

            var ctr = 6;
            entries.Clear();


            // Each record is 8 bytes: a 32-bit time count, a signed 16-bit phase and a 16-bit
            // flyBack word.
            for (; ctr < numBytes; ctr += 8)
            {
                // The count times DDSClockFrequency is divided by 2^32 with rounding: adding 2^31
                // first makes a product of 3×2^31 give 2 rather than 1.
                var timeNanoSec = (long)BitConverter.ToUInt32(data.ReceivedData, ctr) * DDSClockFrequency;
                timeNanoSec += (long)Math.Pow(2, 31);
                timeNanoSec /= (long)Math.Pow(2, 32);

                // The signed value is read as a fraction of 2^15, so 16384 gives 0.5 and -32768
                // gives -1.0.
                var phaseDifference = (float)(BitConverter.ToInt16(data.ReceivedData, ctr + 4) / Math.Pow(2, 15));
                ushort flyBack = BitConverter.ToUInt16(data.ReceivedData, ctr + 6);

                entries.Add(new SweepLogEntry(timeNanoSec, phaseDifference, flyBack));
            }

            return err;
        }

        /// <summary>
        /// Sends the source followed by two zero words and reads the first reply word.
        /// </summary>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            var data = new AEBusCmdData((byte)Command.E_CEX_CONTROL);

            data.SubCommand = 0x1d;
            data.WriteUShort(source);
            data.WriteUShort(0);
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            offset = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Reads one 16-bit register; fpgaSelection and offset go out in that order.
        /// </summary>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            var data = new AEBusCmdData((byte)Command.E_DC_SECTION_REGISTERS);

            data.SubCommand = 0x27;
            data.WriteUShort(fpgaSelection);
            data.WriteUShort(offset);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Returns the first reply word as the status; the request carries a single zero word.
        /// </summary>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            var data = new AEBusCmdData((byte)Command.E_NONVOLATILE_FAULT_STATUS);

            data.SubCommand = 0x30;
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            status = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// The two detector readings are the first and second reply words.
        /// </summary>
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            var data = new AEBusCmdData((byte)Command.E_SMOKE_DETECTORS);

            data.SubCommand = 0x31;
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            detector1 = BitConverter.ToUInt16(data.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(data.ReceivedData, 2);

            return err;
        }

        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            var data = new AEBusCmdData((byte)Command.E_CEX_CONTROL);

            data.SubCommand = 0x32;
            data.WriteUShort(source);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            scaleFactor = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Same request layout as GetCEXPhaseOffsetCalibration, with subcommand 0x33 instead of
        /// 0x1d.
        /// </summary>
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            var data = new AEBusCmdData((byte)Command.E_CEX_CONTROL);

            data.SubCommand = 0x33;
            data.WriteUShort(source);
            data.WriteUShort(0);
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// state is cast to ushort, so only its low 16 bits are sent; the reply is read as a 32-bit
        /// value.
        /// </summary>
        public virtual int GetActualMeasurementDelayTime(int state, ref uint delay)
        {
            var data = new AEBusCmdData((byte)Command.E_ACTUAL_MEASURE_DELAY_TIME);

            data.SubCommand = 0x34;
            data.WriteUShort((ushort)state);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            delay = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// GetDCVoltage, GetDCCurrent and GetDCPower differ only in subcommand 0x42, 0x43 or 0x44,
        /// each returning the first reply word.
        /// </summary>
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            var data = new AEBusCmdData((byte)Command.E_DC_SECTION);

            data.SubCommand = 0x42;
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            voltage = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            var data = new AEBusCmdData((byte)Command.E_DC_SECTION);

            data.SubCommand = 0x43;
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            current = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }


        public virtual int GetDCPower(ref ushort power)
        {
            var data = new AEBusCmdData((byte)Command.E_DC_SECTION);

            data.SubCommand = 0x44;
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            power = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            var AEData = new AEBusCmdData((byte)Command.E_DC_SECTION);

            AEData.SubCommand = 0x45;
            AEData.WriteUShort(0);

            var err = Comm.Execute(AEData, true);

            if (err != 0)
                return err;

            // The array holds ReceivedDataLength / 2 words, so an odd trailing byte is dropped: 7
            // bytes give 3 words.
            data = new ushort[AEData.ReceivedDataLength / 2];

            for (var i = 0; i < data.Length; i++)
                data[i] = BitConverter.ToUInt16(AEData.ReceivedData, i * 2);

            return err;
        }

        /// <summary>
        /// Reads one page of the config error log from startEntry; both ref indices are overwritten
        /// from the reply, with bytes 0-1 as the start and bytes 4-5 as the next entry, while bytes
        /// 2-3 are not read.
        /// </summary>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            var data = new AEBusCmdData((byte)Command.E_CONFIG_FILE);

            data.SubCommand = 0xE1;
            data.WriteUShort(startEntry);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            startEntry = BitConverter.ToUInt16(data.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(data.ReceivedData, 4);

            entries.Clear();

            // The text after the 6-byte header is decoded with the platform default encoding.
            var str = System.Text.Encoding.Default.GetString(data.ReceivedData, 6, data.ReceivedDataLength - 6);

            int separator = 0;

            // Colon-ended fields are taken first; once no colon remains, period-ended fields
            // follow. Text after the last separator is dropped, so "A:B.C." gives A, B, C and
            // "x:y" gives only x. A separator at index 0 does not count, and a leading colon
            // followed by a period yields a field that still holds the colon.
            while (true)
            {
                separator = str.IndexOf(':');

                if (separator > 0)
                {
                    entries.Add(str.Substring(0, separator).Trim());
                    str = str.Substring(separator + 1);

                    continue;
                }

                separator = str.IndexOf('.');

                if (separator <= 0)
                    break;

                entries.Add(str.Substring(0, separator).Trim());
                str = str.Substring(separator + 1);
            }

            return err;
        }

        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength,
            ref ushort nextByte)
        {
            // The buffer is only grown to 248 bytes, never shrunk, and a caller's larger array is
            // reused.
            if (data.Length < 248)
                data = new byte[248];

            var AEData = new AEBusCmdData((byte)Command.E_CONFIG_FILE);

            AEData.SubCommand = 0xE4;
            AEData.WriteUShort(startByte);

            var err = Comm.Execute(AEData, true);

            if (err != 0)
                return err;

            // A reply too short for its 6-byte header returns -1 and leaves the ref indices
            // unchanged.
            if (AEData.ReceivedDataLength < 6)
                return -1;

            // The header holds the echoed start byte, the page length and the next start byte; the
            // payload after it is copied to the front of data.
            startByte = BitConverter.ToUInt16(AEData.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(AEData.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(AEData.ReceivedData, 4);

            Array.Copy(AEData.ReceivedData, 6, data, 0, AEData.ReceivedDataLength - 6);

            return err;
        }

        /// <summary>
        /// The config file length is a 32-bit value in reply bytes 0-3.
        /// </summary>
        public virtual int GetConfigFileLength(ref uint length)
        {
            var data = new AEBusCmdData((byte)Command.E_CONFIG_FILE);

            data.SubCommand = 0xE5;
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            length = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }


        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            var data = new AEBusCmdData((byte)Command.E_CONFIG_FILE);

            data.SubCommand = 0xE6;
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            status = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        public virtual int GetCalibrationMode(ref ushort mode)
        {
            var data = new AEBusCmdData((byte)Command.E_CALIBRATION_MODE);

            data.SubCommand = 0xF9;
            data.WriteUShort(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// No subcommand is set; source and matrix go out as single bytes, and the reply holds
        /// eight signed words, the four real factors and then the four reactive ones in K11, K12,
        /// K21, K22 order.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12,
            ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21,
            ref short reacK22)
        {
            var data = new AEBusCmdData((byte)Command.E_MEASURE_CORRECTION_FACTORS);

            data.WriteByte(source);
            data.WriteByte(matrix);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            realK11 = BitConverter.ToInt16(data.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(data.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(data.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(data.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(data.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(data.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(data.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(data.ReceivedData, 14);

            return err;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate,
            out byte serialInterface)
        {
            // The outputs are zeroed first because out parameters must be set on the error path as
            // well.
            address = 0;
            rate = 0;
            serialInterface = 0;

            var data = new AEBusCmdData((byte)Command.E_SERIAL_PORT);

            data.WriteByte(serialPort);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // The first three reply bytes are taken raw as address, rate and interface.
            address = data.ReceivedData[0];
            rate = data.ReceivedData[1];
            serialInterface = data.ReceivedData[2];

            return err;
        }

        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // Cleared before the request, so an error leaves the list empty.
            faultList.Clear();

            var data = new AEBusCmdData((byte)Command.E_MASKED_FAULTS);

            data.WriteByte(0);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // Stopping at ReceivedDataLength - 1 reads only whole words: a 5-byte reply gives 2
            // codes.
            for (var i = 0; i < data.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData, i));

            return err;
        }

        /// <summary>
        /// Time is created before the request, so on error the caller receives a new, unfilled RTC.
        /// </summary>
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();
            var data = new AEBusCmdData((byte)Command.E_RTC);

            var err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // Seven reply bytes are copied unconverted, seconds first and year last.
            Time.Seconds = data.ReceivedData[0];
            Time.Minutes = data.ReceivedData[1];
            Time.Hours = data.ReceivedData[2];
            Time.DayOfWeek = data.ReceivedData[3];
            Time.Day = data.ReceivedData[4];
            Time.Month = data.ReceivedData[5];
            Time.Year = data.ReceivedData[6];

            return err;
        }

        #endregion

        #endregion
    }

}
