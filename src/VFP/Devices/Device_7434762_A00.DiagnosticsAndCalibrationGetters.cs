/*
 * Reads diagnostic, calibration and configuration values from the device, one request-reply
 * exchange per method. Each method builds an AEBusCmdData, mostly for command 0xcf with a
 * subcommand and 0xd0, 0xd4 or 0xd6 for the last three, writes its arguments and sends it through
 * the shared Comm.Execute. On a non-success code the method returns that code at once without
 * reading the reply. On success it reads fields from fixed offsets of ReceivedData. The log
 * readers page through replies and split the collected bytes into records, and the sweep log
 * converts raw ticks using the class's DDSClockFrequency.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using AECommLibrary;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7434762_A00
    {
        /// <summary>
        /// Subcommand 0x17 with selector 0x0002 queries a port flag; the Ethernet getter sends the
        /// same subcommand with 0x0004. enabled becomes true only when the first reply word is
        /// exactly 1, so any other value, such as 2 or 0xFFFF, reads as false. On failure enabled
        /// keeps the value it came in with.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x17;
            data.WriteUShort(0x0002);
            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }
            enabled = (BitConverter.ToUInt16(data.ReceivedData, 0) == 0x0001);
            return returnVal;
        }


        /// <summary>
        /// Same request as the flash-port getter but with selector 0x0004, and the reply is judged
        /// the same way: only 1 means enabled.
        /// </summary>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x17;
            data.WriteUShort(0x0004);
            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }
            enabled = (BitConverter.ToUInt16(data.ReceivedData, 0) == 0x0001);
            return returnVal;
        }


        /// <summary>
        /// Reads the whole log by paging subcommand 0x18 with log selector 0, then splits the
        /// concatenated bytes into DataLogEntry records. The list is cleared first, so a failure on
        /// any page returns the error with an empty list and drops the pages already read.
        /// </summary>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            UInt16 entry = 0x0000;

            UInt16 remaining = 0x0000;

            logEntries.Clear();

            List<byte> rawData = new List<byte>();
            // Each reply carries at offset 2 the last page index to fetch, and the loop runs until
            // entry passes it. Example: remaining = 2 fetches pages 0, 1 and 2, and remaining = 0
            // fetches only page 0.
            do
            {
                AEBusCmdData data = new AEBusCmdData((byte)0xcf);
                data.SubCommand = 0x18;
                data.WriteUShort(0x0000);
                data.WriteUShort(entry);
                int returnVal = Comm.Execute(data, true);
                if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
                {
                    return returnVal;
                }

                remaining = BitConverter.ToUInt16(data.ReceivedData, 2);

                // Bytes 0 to 5 of each reply are header; only the bytes after them are kept as log
                // data.
                for (int i = 6; i < data.ReceivedDataLength; i++)
                {
                    rawData.Add(data.ReceivedData[i]);
                }
                entry++;
            } while (entry <= remaining);

            int currentStart = 0;
            int currentEnd = 0;
            logEntries.Clear();
            // If no page carried data, the result is an empty list and success.
            if (rawData.Count == 0)
            {
                return (int)AEComm.ReturnCodes.SUCCESS;
            }
            // Records begin at 0xff marker bytes. Each search starts one past the current start,
            // so the marker at currentStart is not found again, and each record runs up to the
            // next marker. Example: bytes FF 01 02 FF 03 give records (start 0, length 3) and
            // (start 3, length 2). The first record always starts at index 0, whatever its first
            // byte is.
            while (true)
            {
                currentEnd = rawData.IndexOf(0xff, currentStart + 1);
                // A found index is at least currentStart + 1 and so is always positive. -1 means
                // no further marker, and the rest of the bytes form the final record.
                if (currentEnd > 0)
                {
                    logEntries.Add(new DataLogEntry(rawData, currentStart, currentEnd - currentStart));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(rawData, currentStart, rawData.Count - currentStart));
                    break;
                }
                currentStart = currentEnd;
            }
            return (int)AEComm.ReturnCodes.SUCCESS;
        }


        /// <summary>
        /// Same paging and 0xff-delimited splitting as GetInternalDataLogContents, but it requests
        /// log selector 1. On a failed page it likewise returns with an empty list.
        /// </summary>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            UInt16 entry = 0x0000;
            UInt16 remaining = 0x0000;

            logEntries.Clear();
            List<byte> rawData = new List<byte>();
            do
            {
                AEBusCmdData data = new AEBusCmdData((byte)0xcf);
                data.SubCommand = 0x18;
                data.WriteUShort(0x0001);
                data.WriteUShort(entry);
                int returnVal = Comm.Execute(data, true);
                if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
                {
                    return returnVal;
                }

                remaining = BitConverter.ToUInt16(data.ReceivedData, 2);

                for (int i = 6; i < data.ReceivedDataLength; i++)
                {
                    rawData.Add(data.ReceivedData[i]);
                }
                entry++;
            } while (entry <= remaining);

            int currentStart = 0;
            int currentEnd = 0;
            logEntries.Clear();
            if (rawData.Count == 0)
            {
                return (int)AEComm.ReturnCodes.SUCCESS;
            }
            while (true)
            {
                currentEnd = rawData.IndexOf(0xff, currentStart + 1);
                if (currentEnd > 0)
                {
                    logEntries.Add(new DataLogEntry(rawData, currentStart, currentEnd - currentStart));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(rawData, currentStart, rawData.Count - currentStart));
                    break;
                }
                currentStart = currentEnd;
            }
            return (int)AEComm.ReturnCodes.SUCCESS;
        }


        /// <summary>
        /// Subcommand 0x19 with argument 0; the first reply word is returned raw, without any
        /// scaling.
        /// </summary>
        public virtual int GetRFDriveStatus(ref UInt16 RfDriveStatus)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x19;
            data.WriteUShort(0x0000);
            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }
            RfDriveStatus = (BitConverter.ToUInt16(data.ReceivedData, 0));
            return returnVal;
        }


        /// <summary>
        /// Fetches one page of the sweep log; lastPage is read from offset 2 of the reply. entries
        /// is cleared only after a successful exchange, so on failure it keeps its old contents.
        /// </summary>
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x1B;
            data.WriteUShort(page);
            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            lastPage = BitConverter.ToUInt16(data.ReceivedData, 0x02);
            // The word at offset 4 is a byte count of entry data rather than an entry count.
            // Adding the 6 header bytes makes it an end index into ReceivedData. Example: a count
            // of 16 gives an end of 22, so entries are read at offsets 6 and 14.
            UInt16 numItems = BitConverter.ToUInt16(data.ReceivedData, 0x04);

            // Entries are 8 bytes long and carry the frequency at the start.
            numItems += 6;

            int i = 6;
            entries.Clear();
            for (; i < numItems; i += 8)
            {
                // 32 bit version of frequency, sent in clock ticks.
                long freq = (long)BitConverter.ToUInt32(data.ReceivedData, i) * DDSClockFrequency + (1L << 31);
                // Adding 2^31 to the product before dividing by 2^32 rounds to the nearest whole
                // value instead of truncating. The long product keeps ticks times the clock from
                // overflowing 32 bits. Example: 2^31 ticks gives DDSClockFrequency / 2.
                freq /= (1L << 32);

                // The signed word is read as a fraction with 15 fractional bits, giving a setpoint
                // in [-1, 1). For example, 16384 becomes 0.5 and -32768 becomes -1.0.
                float setpoint = BitConverter.ToInt16(data.ReceivedData, i + 4) / (float)Math.Pow(2.0, 15.0);

                // The last two bytes of each 8-byte entry are passed on as flags without decoding.
                UInt16 flags = BitConverter.ToUInt16(data.ReceivedData, i + 6);
                entries.Add(new SweepLogEntry(freq, setpoint, flags));
            }

            return (int)AEComm.ReturnCodes.SUCCESS;
        }


        /// <summary>
        /// Subcommand 0x1D takes the source followed by two zero words. Only the first reply word
        /// is read back as the offset.
        /// </summary>
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x1D;
            data.WriteUShort(source);
            data.WriteUShort(0x0000);
            data.WriteUShort(0x0000);
            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            offset = (BitConverter.ToUInt16(data.ReceivedData, 0));

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0x1E with source sent unchanged; the two results are the reply words at
        /// offsets 0 and 2.
        /// </summary>
        public virtual int GetRFBiasDACCalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x1E;
            data.WriteUShort(source);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            MinFrequency = (BitConverter.ToUInt16(data.ReceivedData, 0));
            MaxFrequency = (BitConverter.ToUInt16(data.ReceivedData, 2));

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Uses the same subcommand 0x1E as GetRFBiasDACCalValues but maps source to another
        /// selector. 0 sends 2, and any other value, not only 1, sends 3. The call is therefore the
        /// same as GetRFBiasDACCalValues with source 2 or 3.
        /// </summary>
        public virtual int GetRFBiasDAC2CalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x1E;
            switch (source)
            {
                case 0:
                    data.WriteUShort(0x0002);
                    break;
                default:
                    data.WriteUShort(0x0003);
                    break;
            }
            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            MinFrequency = (BitConverter.ToUInt16(data.ReceivedData, 0));
            MaxFrequency = (BitConverter.ToUInt16(data.ReceivedData, 2));

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0x20 with source and thermistor words. The correction is read as a signed
        /// 16-bit value, so negative corrections keep their sign.
        /// </summary>
        public virtual int GetThermistorResistanceCorrection(UInt16 Source, UInt16 Thermistor, ref Int16 ResistanceCorrection)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x20;
            data.WriteUShort(Source);
            data.WriteUShort(Thermistor);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            ResistanceCorrection = BitConverter.ToInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        public virtual int GetThermistorDeltaTemperature(UInt16 Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x21;
            // Get the delta temperature.
            data.WriteUShort(Source);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            ThermistorDeltaTemperature = BitConverter.ToInt32(data.ReceivedData, 0);

            // The signed 32-bit reply is divided by 2^16 and then multiplied by 2^8, a net
            // division by 256. Example: a raw value of 2560 gives 10.0 and -256 gives -1.0. The
            // value passes through float first, so raw magnitudes above 2^24 can lose their lowest
            // bits.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / (float)(1 << 16);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2.0, (double)(14 - 6));

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        public virtual int GetDCVoltageOffset(UInt16 Source, ref float OffsetValue)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x22;
            // Get the calibration offset for the selected source.
            data.WriteUShort(Source);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            // The whole reply, not a fixed two bytes, is handed to ByteTools.ByteArrayToFixedPoint
            // with the arguments 14 and 2. That helper decides how the bytes become the value.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(
                                    data.ReceivedData,
                                    0,
                                    data.ReceivedDataLength,
                                    14,
                                    2);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Same request shape and fixed-point decoding as GetDCVoltageOffset, but with subcommand
        /// 0x23.
        /// </summary>
        public virtual int GetDCCurrentOffset(UInt16 Source, ref float OffsetValue)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x23;
            // Get the calibration offset for the selected source.
            data.WriteUShort(Source);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(
                                    data.ReceivedData,
                                    0,
                                    data.ReceivedDataLength,
                                    14,
                                    2);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0x30 with argument 0; the status word is returned raw, with no bit decoding
        /// here.
        /// </summary>
        public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x30;
            // Get all fault status
            data.WriteUShort(0x0000);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            status = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0x32 with the source; the scale factor is the raw first reply word.
        /// </summary>
        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x32;
            // Get the output amplitude scale factor for the specified source.
            data.WriteUShort(source);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            scaleFactor = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Same request shape as GetCEXPhaseOffsetCalibration, the source followed by two zero
        /// words, but with subcommand 0x33.
        /// </summary>
        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x33;
            data.WriteUShort(source);
            data.WriteUShort(0x0000);
            data.WriteUShort(0x0000);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// state is narrowed to 16 bits by a cast, which in the default unchecked context wraps
        /// values outside 0 to 65535; for example, 65537 is sent as 1. The reply is a 32-bit delay.
        /// </summary>
        public virtual int GetActualMeasurementDelayTime(int state, ref UInt32 delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x34;
            data.WriteUShort((UInt16)state);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            delay = BitConverter.ToUInt32(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0x42; the voltage is the raw first reply word, unscaled.
        /// </summary>
        public virtual int GetDCVoltage(ref UInt16 voltage)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x42;
            data.WriteUShort(0x0000);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            voltage = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0x43; the current is the raw first reply word, unscaled.
        /// </summary>
        public virtual int GetDCCurrent(ref UInt16 current)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x43;
            data.WriteUShort(0x0000);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            current = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0x44; the power is the raw first reply word, unscaled.
        /// </summary>
        public virtual int GetDCPower(ref UInt16 power)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x44;
            data.WriteUShort(0x0000);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            power = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0x4e with argument 0. GetFastDAQDebugChannelVariable sends the same
        /// subcommand with a channel number, so channel 0 there issues exactly this request.
        /// </summary>
        public virtual int GetFastDAQDebugMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x4e;

            data.WriteUShort(0x0000);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Same subcommand 0x4e as GetFastDAQDebugMode, with the channel as the argument.
        /// </summary>
        public virtual int GetFastDAQDebugChannelVariable(UInt16 channel, ref UInt16 variable)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0x4e;

            data.WriteUShort(channel);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            variable = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Reads one page of configuration error text with subcommand 0xe1. startEntry is
        /// overwritten with the value at offset 0, nextEntry is taken from offset 4, and the word
        /// at offset 2 is skipped. entries is cleared only after a successful exchange.
        /// </summary>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref UInt16 startEntry, ref UInt16 nextEntry)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0xe1;
            data.WriteUShort(startEntry);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            startEntry = BitConverter.ToUInt16(data.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(data.ReceivedData, 4);

            entries.Clear();
            // Text after the 6-byte header is decoded with Encoding.Default, whose code page
            // depends on the runtime and system.
            string rawData = Encoding.Default.GetString(data.ReceivedData, 6, data.ReceivedDataLength - 6);
            int delimPos = 0;
            // Entries are cut at each ':' and, once no colon remains, at each '.', with whitespace
            // trimmed. A delimiter at position 0, or no delimiter at all, ends parsing, so
            // trailing text without one is dropped. Example: "A: B. " yields "A" and "B", while
            // "A. B: C." yields "A. B" and then "C".
            while (true)
            {
                delimPos = rawData.IndexOf(':');
                if (delimPos > 0)
                {
                    entries.Add(rawData.Substring(0, delimPos).Trim());
                    rawData = rawData.Substring(delimPos + 1);
                }
                else
                {
                    delimPos = rawData.IndexOf('.');
                    if (delimPos <= 0)
                    {
                        break;
                    }
                    entries.Add(rawData.Substring(0, delimPos).Trim());
                    rawData = rawData.Substring(delimPos + 1);
                }
            }

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Reads one page of the configuration file with subcommand 0xe4. If data is shorter than
        /// 248 bytes, it is replaced with a new 248-byte array, so the caller must keep the
        /// returned reference. Page bytes start at index 0, and any bytes past the page are left as
        /// they were.
        /// </summary>
        public virtual int GetConfigFileData(ref byte[] data, ref UInt16 startByte, ref UInt16 pageLength, ref UInt16 nextByte)
        {
            if (data.Length < 248)
            {
                data = new byte[248];
            }
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xcf);
            cmdData.SubCommand = 0xe4;
            cmdData.WriteUShort(startByte);

            int returnVal = Comm.Execute(cmdData, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            // A reply under 6 bytes cannot hold the three header words, so -1 is returned instead
            // of an AEComm code.
            if (cmdData.ReceivedDataLength < 6)
            {
                return -1;
            }

            startByte = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            // Everything after the 6-byte header is copied; the length comes from
            // ReceivedDataLength, not from the pageLength field.
            Array.Copy(cmdData.ReceivedData, 6, data, 0, cmdData.ReceivedDataLength - 6);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0xe5; the file length comes back as a 32-bit word.
        /// </summary>
        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0xe5;
            data.WriteUShort(0x0000);
            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            length = BitConverter.ToUInt32(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0xe6 with argument 0; the erase status is the raw first reply word.
        /// </summary>
        public virtual int GetConfigEraseStatus(ref UInt16 status)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0xe6;
            data.WriteUShort(0x0000);
            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            status = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Subcommand 0xf9 with argument 0; the mode word is returned raw.
        /// </summary>
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xcf);
            data.SubCommand = 0xf9;

            data.WriteUShort(0x0000);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Uses command 0xd0 with no subcommand and two single-byte arguments.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix,
            ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22,
            ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0xd0);
            data.WriteByte(source);
            data.WriteByte(matrix);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            // The reply is eight signed 16-bit values at consecutive 2-byte offsets 0 to 14. The
            // four real values come first, then the four reac values, each set in K11, K12, K21,
            // K22 order.
            realK11 = BitConverter.ToInt16(data.ReceivedData, 0 * sizeof(UInt16));
            realK12 = BitConverter.ToInt16(data.ReceivedData, 1 * sizeof(UInt16));
            realK21 = BitConverter.ToInt16(data.ReceivedData, 2 * sizeof(UInt16));
            realK22 = BitConverter.ToInt16(data.ReceivedData, 3 * sizeof(UInt16));
            reacK11 = BitConverter.ToInt16(data.ReceivedData, 4 * sizeof(UInt16));
            reacK12 = BitConverter.ToInt16(data.ReceivedData, 5 * sizeof(UInt16));
            reacK21 = BitConverter.ToInt16(data.ReceivedData, 6 * sizeof(UInt16));
            reacK22 = BitConverter.ToInt16(data.ReceivedData, 7 * sizeof(UInt16));

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Command 0xd4 with the port number as a single byte; the first three reply bytes are
        /// returned in order as address, rate and interface.
        /// </summary>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned on every path, including the error return, so they
            // are zeroed before the exchange; a failure leaves them 0.
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData data = new AEBusCmdData((byte)0xd4);
            data.WriteByte(serialPort);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            address = data.ReceivedData[0];
            rate = data.ReceivedData[1];
            serialInterface = data.ReceivedData[2];

            return (int)AEComm.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Command 0xd6 with a zero byte. The list is cleared before sending, so a failure leaves
        /// it empty.
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData data = new AEBusCmdData((byte)0xd6);
            data.WriteByte(0x00);

            int returnVal = Comm.Execute(data, true);
            if (returnVal != (int)AEComm.ReturnCodes.SUCCESS)
            {
                return returnVal;
            }

            // Reads consecutive 16-bit codes. The bound ReceivedDataLength - 1 keeps two bytes
            // available for each read, so an odd trailing byte is ignored. Example: a 5-byte reply
            // yields codes from offsets 0 and 2.
            for (int i = 0; i < data.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData, i));
            }
            return (int)AEComm.ReturnCodes.SUCCESS;
        }
    }
}
