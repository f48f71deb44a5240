/*
 * Reads device state, logs and calibration values over the AE bus, one getter per query, for a
 * partial device class. Each method builds an AEBusCmdData (mostly command 0xCF with a sub-command
 * selecting the item, some with their own command byte), passes it to Comm.Execute, and on a zero
 * result decodes fields from ReceivedData with BitConverter in host byte order. A nonzero result
 * from Comm.Execute is returned at once, so ref outputs keep their earlier values unless a method
 * cleared or reset them before the call. The two log readers loop over pages until the
 * device-reported last page, join the payloads and split them at 0xFF bytes. The sweep log, config
 * error log and config file readers instead return one page per call along with read pointers, so
 * the caller drives the paging.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using System.Linq;
using System.Net.Sockets;
using System.Text;                                                                  // Register map from EM218-202406-04 Version 0.8
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.MaskedFaults;
using System.Windows.Forms;

namespace VFP.Devices
{
    /// <summary>
    /// Registerscans EM218-202406-04 Version 0.8
    /// DDS documentation  EM240-202102-01 Version 0.1
    /// </summary>
    internal partial class Device_7434771_A00 : AEDevice
    {
        /// <summary>
        /// Returns the fault codes the device reports as masked, using command 0xD6 with a single
        /// zero byte as payload.
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // The list is emptied before the request, so a failed call leaves the caller with an
            // empty list rather than stale codes.
            faultList.Clear();

            var command = new AEBusCmdData(0xD6);

            command.WriteByte(0);

            int retVal = Comm.Execute(command, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // Reads consecutive two-byte codes; the bound ReceivedDataLength - 1 keeps i + 1
            // inside the data, so an odd trailing byte is ignored. Example: a length of 5 gives i
            // = 0 and 2, i.e. two codes, and byte 4 is dropped.
            for (int i = 0; i < command.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(command.ReceivedData, i));
            }
            return retVal;
        }

        /// <summary>
        /// Reads the device real-time clock with command 0xD7. Time is assigned a fresh RTC before
        /// the request, so on failure the caller gets a default RTC, not an unassigned value.
        /// </summary>
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();

            var command = new AEBusCmdData(0xD7);

            int retVal = Comm.Execute(command, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // The seven reply bytes are copied as-is, one per field from seconds through year,
            // with no conversion or range checking.
            Time.Seconds = command.ReceivedData[0];
            Time.Minutes = command.ReceivedData[1];
            Time.Hours = command.ReceivedData[2];
            Time.DayOfWeek = command.ReceivedData[3];
            Time.Day = command.ReceivedData[4];
            Time.Month = command.ReceivedData[5];
            Time.Year = command.ReceivedData[6];

            return retVal;
        }

        /// <summary>
        /// Reads one internal logging event configuration: sub-command 0x16 with a constant 1 and
        /// the event number. In the reply, byte 0 is skipped, bytes 1 to 6 are fixed fields, byte 7
        /// is the command count, and variable-length command records follow from byte 8.
        /// </summary>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            // Command : 207, Sub-Command: 22 (0x16), Length: 4
            // ResponseCommand : 207, Response Length : 10 to 2064, Response Data : Read back select for internal logging configuration
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x16;
            command.WriteUShort((ushort)1);
            command.WriteUShort(eventNumber);
            int retVal = Comm.Execute(command, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // ToBoolean yields true for any nonzero byte, not only 1.
            enabled = BitConverter.ToBoolean(command.ReceivedData, 0x01);
            polarity = command.ReceivedData[0x02];
            timeBase = command.ReceivedData[0x03];
            preTriggerEvents = command.ReceivedData[0x04];
            postTriggerEvents = command.ReceivedData[0x05];
            rfLoggingMode = command.ReceivedData[0x06];

            byte numberOfCommands = command.ReceivedData[0x07];
            // The command list is cleared only after a successful exchange, so on failure the
            // caller's list is left untouched.
            commands.Clear();
            int index = 0x08;

            // Each record is a command byte, a data-length byte, then that many data bytes.
            // Example: bytes 10 02 AA BB 20 00 starting at offset 8 give (0x10, [AA, BB]) and
            // (0x20, []), leaving index at 14.
            for (int i = 0; i < numberOfCommands; i++)
            {
                byte commandValue = command.ReceivedData[index++];
                byte numberOfCommandData = command.ReceivedData[index++];
                byte[] data = new byte[numberOfCommandData];
                // A zero length still yields an empty array, never null, and index then advances
                // only by the two header bytes.
                if (numberOfCommandData > 0)
                {
                    Array.Copy(command.ReceivedData, index, data, 0x00, numberOfCommandData);
                    index += numberOfCommandData;
                }

                commands.Add(new Tuple<byte, byte[]>(commandValue, data));
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 0x17 queries one communication interface chosen by the written selector: 1
        /// here, 2 and 4 in the next two methods. The result is true only when the returned word is
        /// exactly 1; any other value reads as disabled.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            // Command : 207, Sub-Command : 23 (0x17), Length : 2
            // ResponseCommand : 207, Response Length: 2, Response Data : true/false (1: Enable / 0: Disable)
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x17;
            command.WriteUShort((ushort)1);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0) return retvalue;

            enabled = BitConverter.ToUInt16(command.ReceivedData, 0x00) == 1;
            return retvalue;
        }

        /// <summary>
        /// Same query as the host-port getter, with selector 2.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            // Command : 207, Sub-Command : 23 (0x17), Length : 2
            // ResponseCommand : 207, Response Length: 2, Response Data : true/false (1: Enable / 0: Disable)
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x17;
            command.WriteUShort((ushort)2);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0) return retvalue;

            enabled = BitConverter.ToUInt16(command.ReceivedData, 0x00) == 1;
            return retvalue;
        }

        /// <summary>
        /// Same query as the host-port getter, with selector 4.
        /// </summary>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            // Command : 207, Sub-Command : 23 (0x17), Length : 2
            // ResponseCommand : 207, Response Length: 2, Response Data : true/false (1: Enable / 0: Disable)
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x17;
            command.WriteUShort((ushort)4);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0) return retvalue;

            enabled = BitConverter.ToUInt16(command.ReceivedData, 0x00) == 1;
            return retvalue;
        }

        /// <summary>
        /// Reads the whole internal data log (sub-command 0x18, log selector 0) page by page, then
        /// splits the bytes into DataLogEntry objects.
        /// </summary>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort pages = 0;
            logEntries.Clear();
            var allEventData = new List<byte>();

            // The loop always requests page 0, then keeps going while page <= pages. pages is
            // re-read from bytes 2 and 3 of every reply and acts as the last page index. Example:
            // a reported value of 2 requests pages 0, 1 and 2.
            do
            {
                // Get the next page of data in the CPU Data Log buffer
                var command = new AEBusCmdData(0xCF);
                command.SubCommand = 0x18;
                command.WriteUShort((ushort)0);
                command.WriteUShort(page);

                int retvalue = Comm.Execute(command, true);

                // A failure on any page returns the error. Bytes gathered so far are discarded,
                // and logEntries stays empty because it was cleared at the start.
                if (retvalue != 0)
                {
                    return retvalue;
                }

                pages = BitConverter.ToUInt16(command.ReceivedData, 0x02);

                //The first 6 bytes of each packet is the log type and the page information, ignore them
                for (int i = 6; i < command.ReceivedDataLength; i++)
                {
                    allEventData.Add(command.ReceivedData[i]);
                }

                page++;
            }
            while (page <= pages);

            int lastIndex = 0;
            int nextIndex = 0;

            logEntries.Clear();

            // No payload bytes on any page means no entries, and this counts as success.
            if (allEventData.Count == 0)
            {
                // There are no entries, exit from here
                return 0;
            }

            //Logentries are delimited by 0xff
            while (true)
            {
                // Searching from lastIndex + 1 skips the 0xFF that starts the current entry, so
                // every entry after the first begins with its delimiter byte. Example: bytes FF 01
                // 02 FF 03 give entries (0, 3) = FF 01 02 and (3, 2) = FF 03.
                nextIndex = allEventData.IndexOf(0xff, lastIndex + 1);

                // IndexOf returns -1 when nothing is found, and a found index is always at least 1
                // because the search starts past 0. The else branch therefore takes everything
                // from lastIndex to the end as the final entry, even a single trailing 0xFF byte.
                if (nextIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(allEventData, lastIndex, nextIndex - lastIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(allEventData, lastIndex, allEventData.Count - lastIndex));
                    break;
                }

                lastIndex = nextIndex;
            }

            // Success is reported as a literal 0 once all pages were read.
            return 0;
        }

        /// <summary>
        /// Same paging and 0xFF splitting as GetInternalDataLogContents, but with log selector 1 in
        /// the request.
        /// </summary>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort pages = 0;
            logEntries.Clear();
            var allEventData = new List<byte>();

            do
            {
                // Get the next page of data in the Communications Data Log buffer
                var command = new AEBusCmdData(0xCF);
                command.SubCommand = 0x18;
                command.WriteUShort((ushort)1);
                command.WriteUShort(page);

                int retvalue = Comm.Execute(command, true);

                if (retvalue != 0)
                {
                    return retvalue;
                }

                // As in the internal log reader, the last page index is refreshed from every
                // reply, and a nonzero error aborts with an empty list.
                pages = BitConverter.ToUInt16(command.ReceivedData, 0x02);

                //The first 6 bytes of each packet is the log type and the page information, ignore them
                for (int i = 6; i < command.ReceivedDataLength; i++)
                {
                    allEventData.Add(command.ReceivedData[i]);
                }

                page++;
            }
            while (page <= pages);

            int lastIndex = 0;
            int nextIndex = 0;

            logEntries.Clear();

            if (allEventData.Count == 0)
            {
                // There are no entries, exit from here
                return 0;
            }

            //Logentries are delimited by 0xff
            while (true)
            {
                // The search starts one past the current entry start, so each later entry keeps
                // its leading 0xFF; see the worked example in the internal log reader.
                nextIndex = allEventData.IndexOf(0xff, lastIndex + 1);

                if (nextIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(allEventData, lastIndex, nextIndex - lastIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(allEventData, lastIndex, allEventData.Count - lastIndex));
                    break;
                }

                lastIndex = nextIndex;
            }

            return 0;
        }

        /// <summary>
        /// Reads a single sweep log page (sub-command 0x1B). The caller passes the page number and
        /// uses the returned lastPage to decide whether to ask for more.
        /// </summary>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            // Get the next page of data in the Sweep Log buffer
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x1B;
            command.WriteUShort(page);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }
            // lastPage is updated only on success, from reply bytes 2 and 3.
            lastPage = BitConverter.ToUInt16(command.ReceivedData, 0x02);

            // Bytes 4 and 5 give the payload byte count. Since entries start at offset 6, adding 6
            // turns that count into the end offset within ReceivedData.
            ushort dataLength = BitConverter.ToUInt16(command.ReceivedData, 0x04);
            dataLength += 0x06;
            int index = 0x06;

            entries.Clear();
            // Each entry is 8 bytes: a 32-bit phase word, a signed 16-bit gamma, and 16-bit flags.
            // The entry list is rebuilt on every call.
            while (index < dataLength)
            {
                // Converts the phase-accumulator word to a frequency in DDSClockFrequency units as
                // word * clock / 2^32, rounded to the nearest integer by adding 2^31 before the
                // integer division. Example: if DDSClockFrequency were 100000000, a word of 2^30
                // gives 25000000.
                long dPhaseAccumulator = (BitConverter.ToUInt32(command.ReceivedData, index) * DDSClockFrequency + 2147483648) / 4294967296;
                // Gamma is a signed fixed-point value scaled by 2^15, so it ranges from -1 up to
                // just under 1. Example: 16384 becomes 0.5.
                float gamma = (float)(BitConverter.ToInt16(command.ReceivedData, index + 4) / Math.Pow(2, 15));
                ushort flags = BitConverter.ToUInt16(command.ReceivedData, index + 6);

                entries.Add(new SweepLogEntry(dPhaseAccumulator, gamma, flags));

                index += 8;
            }
            return retvalue;
        }

        /// <summary>
        /// Reads the CEX phase offset for a source using sub-command 0x1D. The payload is the
        /// source followed by two zero words, six bytes in all, and the reply's first word is the
        /// offset.
        /// </summary>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            //Command : 207, Sub-Command : 29 (0x1D), Length : 6
            //ResponseCommand : 207, Response Length: 2, Response Data : CEX phase offset value
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x1D;
            command.WriteUShort(source);
            command.WriteUShort((ushort)0);
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            offset = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// Reads one DC section FPGA register: the request carries the FPGA selection and register
        /// offset, and the reply's first word is the value.
        /// </summary>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            // Command : 207, Sub-Command : 39 (0x27), Length : 4
            // ResponseCommand : 207, Response Length: 2, Response Data : DC section FPGA register
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x27;
            command.WriteUShort(fpgaSelection);
            command.WriteUShort(offset);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            value = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// Returns the non-volatile fault latch word as received, without decoding its bits.
        /// </summary>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            // Command : 207, Sub-Command : 48 (0x30), Length : 2
            // ResponseCommand : 207, Response Length: 2
            // Response Data : Non-volatile fault latch status
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x30;
            command.WriteUShort((ushort)0);

            int retvalue = Comm.Execute(command, true);
            if (retvalue != 0)
            {
                return retvalue;
            }
            status = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// Reads the CEX output amplitude scale factor for a source. Only the first two reply bytes
        /// are decoded.
        /// </summary>
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            // Command : 207, Sub-Command : 50 (0x32), Length : 2
            // ResponseCommand : 207, Response Length: 4, Response Data : CEX Output Amplitude Scale Factor
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x32;
            command.WriteUShort(source);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            scaleFactor = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// Same six-byte request layout as the phase offset getter (source plus two zero words),
        /// but with sub-command 0x33.
        /// </summary>
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            //Command : 207, Sub-Command : 51 (0x33), Length : 6
            //ResponseCommand : 207, Response Length: 2, Response Data : CEX output phase calibration value
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x33;
            command.WriteUShort(source);
            command.WriteUShort((ushort)0);
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            value = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// The DC voltage, current and power getters each return a raw 16-bit reading with no
        /// scaling applied.
        /// </summary>
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            //Command : 207, Sub-Command : 66 (0x42), Length : 2
            //ResponseCommand : 207, Response Length : 2, Response Data : DC voltage
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x42;
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            voltage = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            // Command : 207, Sub-Command : 67 (0x43), Length : 2
            // ResponseCommand : 207, Response Length : 2, Response Data : DC current
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x43;
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            current = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        public virtual int GetDCPower(ref ushort power)
        {
            // Command : 207, Sub-Command : 68 (0x44), Length : 2
            // ResponseCommand : 207, Response Length : 2, Response Data : DC Power
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x44;
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            power = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// Returns the DC section latched fault log as 16-bit words. The caller's array is replaced
        /// by a new one of ReceivedDataLength / 2 elements, so an odd trailing byte is dropped and
        /// an empty reply gives an empty array.
        /// </summary>
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            //Command : 207, Sub-Command : 69 (0x45), Length : 2
            //ResponseCommand : 207, Response Length : 2 to 2062, Response Data : DC section latched fault
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0x45;
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            data = new ushort[command.ReceivedDataLength / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(command.ReceivedData, i * 2);
            }
            return retvalue;
        }

        /// <summary>
        /// Reads one chunk of the configuration error log. startEntry is sent as the read pointer
        /// and, on success, overwritten with the device's start pointer from bytes 0 and 1;
        /// nextEntry comes from bytes 4 and 5, and bytes 2 and 3 are not decoded.
        /// </summary>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            // Command : 207, Sub-Command : 225 (0xE1), Length : 2
            // ResponseCommand : 207, Response Length: 6
            // Response Data : Read back select for configuration error log, Read pointers
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xE1;
            command.WriteUShort((ushort)startEntry);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            startEntry = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            nextEntry = BitConverter.ToUInt16(command.ReceivedData, 0x04);

            entries.Clear();
            // Text begins at byte 6 and is decoded with the platform default encoding.
            string data = Encoding.Default.GetString(command.ReceivedData, 0x06, command.ReceivedDataLength - 0x06);

            int startPos = 0;
            // Splits the text at ':' while one appears past position 0, otherwise at '.', and
            // trims each piece. Text after the last delimiter is dropped. Example: "A: B. C"
            // yields "A" and "B", and " C" is discarded.
            while (true)
            {
                // A delimiter at position 0 fails the > 0 test, so a leading ':' falls through to
                // the '.' search and, if no later '.' exists, ends the loop.
                if ((startPos = data.IndexOf(':')) > 0)
                {
                    entries.Add(data.Substring(0, startPos).Trim());
                    data = data.Substring(startPos + 1);
                }
                else if ((startPos = data.IndexOf('.')) > 0)
                {
                    entries.Add(data.Substring(0, startPos).Trim());
                    data = data.Substring(startPos + 1);
                }
                else
                {
                    break;
                }
            }

            return retvalue;
        }

        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // Guarantees a buffer of at least 248 bytes. A larger caller buffer is reused as is,
            // so bytes beyond the copied page keep their old contents.
            if (data.Length < 248)
            {
                data = new byte[248];
            }

            // Command : 207, Sub-Command: 228 (0xE4), Length : 2
            // ResponseCommand : 207, Response Length : 8 to 256, Response Data : Read back select for configuration file, Read pointers, Configuration file data
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xE4;
            command.WriteUShort((ushort)startByte);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            // A reply shorter than the six pointer bytes returns -1 before any pointer is changed.
            if (command.ReceivedDataLength < 6)
            {
                return -1;
            }

            // The three read pointers come back in order: start, page length, next byte. The
            // caller feeds nextByte into the next call as startByte.
            startByte = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            pageLength = BitConverter.ToUInt16(command.ReceivedData, 0x02);
            nextByte = BitConverter.ToUInt16(command.ReceivedData, 0x04);

            // The copy length is ReceivedDataLength - 6; pageLength is returned to the caller but
            // does not bound this copy.
            Array.Copy(command.ReceivedData, 0x06, data, 0, command.ReceivedDataLength - 0x06);
            return retvalue;
        }

        /// <summary>
        /// The configuration file length is a 32-bit value taken from reply bytes 0 to 3.
        /// </summary>
        public virtual int GetConfigFileLength(ref uint length)
        {
            // Command : 207, Sub-Command : 229 (0xE5), Length : 2
            // ResponseCommand : 207, Response Length: 6
            // Response Data : Length of configuration file
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xE5;
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            length = BitConverter.ToUInt32(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// Returns the configuration erase status word as received, without interpreting it.
        /// </summary>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            // Command : 207, Sub-Command : 230 (0xE6), Length : 2
            // ResponseCommand : 207, Response Length: 2
            // Response Data : Status of configuration file erase
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xE6;
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            status = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// The mode is returned as the raw word; the numeric meanings listed above are not mapped
        /// here.
        /// </summary>
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Command : 207, Sub-Command : 249 (0xF9), Length : 2
            // ResponseCommand : 207, Response Length: 2
            // Response Data : Calibration mode (1: Off / 3: Verify / 4: Measurement / 5: Forward / 6: Reverse / 7: Load / 8: ALL / 9: Reflected gate)
            var command = new AEBusCmdData(0xCF);
            command.SubCommand = 0xF9;
            command.WriteUShort((ushort)0);
            int retvalue = Comm.Execute(command, true);

            if (retvalue != 0)
            {
                return retvalue;
            }

            mode = BitConverter.ToUInt16(command.ReceivedData, 0x00);
            return retvalue;
        }

        /// <summary>
        /// Uses command 0xD0 with one source byte and one matrix byte. The 16-byte reply holds
        /// eight signed words: the first four fill the real K terms, the last four the reactive
        /// ones.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            /*
                Command : 208, Length: 2
                Source = 2 (Late Forward Measurement HV Offset)
                Matrix = 0 or 1
                ResponseCommand : 208, Response Length: 16
                Response Data : Measurement K11, Measurement K12, Measurement K21, Measurement K22, Measurement K11, Measurement K12, Measurement K21, Measurement K22
            */
            var command = new AEBusCmdData(0xD0);
            command.WriteByte(source);
            command.WriteByte(matrix);
            int retvalue = Comm.Execute(command, true);
            if (retvalue != 0) return retvalue;
            realK11 = BitConverter.ToInt16(command.ReceivedData, 0x00);
            realK12 = BitConverter.ToInt16(command.ReceivedData, 0x02);
            realK21 = BitConverter.ToInt16(command.ReceivedData, 0x04);
            realK22 = BitConverter.ToInt16(command.ReceivedData, 0x06);
            reacK11 = BitConverter.ToInt16(command.ReceivedData, 0x08);
            reacK12 = BitConverter.ToInt16(command.ReceivedData, 0x0A);
            reacK21 = BitConverter.ToInt16(command.ReceivedData, 0x0C);
            reacK22 = BitConverter.ToInt16(command.ReceivedData, 0x0E);
            return retvalue;
        }

        /// <summary>
        /// The out values are zeroed first so they are defined even if the exchange fails. Command
        /// 0xD4 with the port number returns address, rate and interface as three single bytes.
        /// </summary>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;
            var command = new AEBusCmdData(0xD4);
            command.WriteByte(serialPort);
            int retvalue = Comm.Execute(command, true);
            if (retvalue != 0) return retvalue;
            address = command.ReceivedData[0x00];
            rate = command.ReceivedData[0x01];
            serialInterface = command.ReceivedData[0x02];
            return retvalue;
        }
    }
}
