using System;
using System.Linq;
using System.Collections.Generic;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.DCFaultLog;
using AECommLibrary;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;

namespace VFP.Devices
{
    /// <summary>
    /// VFP Part# 7434763-A00, D7434761-2203
    /// </summary>
    internal partial class Device_7434763_A00 : AEDevice
    {

        #region Additional Frequency Tuning and Parameter Commands

        /// <summary>
        /// Gets the gain and offset of the user reflected power readback
        /// </summary>
        /// <param name="source">Source power readback to read</param>
        /// <param name="gain">User card input gain.</param>
        /// <param name="offset">User card input offset.</param>
        /// <returns></returns>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            // Sends the Config command with the source selector as a ushort. The reply holds gain
            // in bytes 0-1 and offset in bytes 2-3, both signed.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureUserReadback.GetUserCardReflectedPowerGainOffset;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd);

            // On any nonzero result the ref arguments keep the values the caller passed in, so
            // callers must check the return code before using them.
            if (result != 0) return result;

            // BitConverter follows host byte order, which is little-endian on the Windows
            // platforms this runs on, so the low byte comes first.
            gain   = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData,2);

            return result;
        }

        /// <summary>
        /// Gets the gain and offset of the user delivered power readback
        /// </summary>
        /// <param name="source">Source power readback to read</param>
        /// <param name="gain">User card input gain.</param>
        /// <param name="offset">User card input offset.</param>
        /// <returns></returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            // Same layout as the reflected power query: signed gain in bytes 0-1 and signed offset
            // in bytes 2-3.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureUserReadback.GetUserCardDeliveredPowerGainOffset;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;
            
            gain    = BitConverter.ToInt16(cmd.ReceivedData,0);
            offset  = BitConverter.ToInt16(cmd.ReceivedData,2);

            return result;           
        }

        /// <summary>
        /// Gets the User Card DC bias 
        /// input gain and offset
        /// </summary>
        /// <param name="source">Source DC Bias input to read</param>
        /// <param name="gain">User card input gain</param>
        /// <param name="offset">User card input offset</param>
        /// <returns></returns>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref ushort gain, ref short offset)
        {
            // Unlike the power readbacks, the DC bias gain is read as unsigned while the offset
            // stays signed. Changing either type changes how values of 0x8000 and above are shown.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureUserReadback.GetUserCardDCBiasInputGainOffset;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            gain   = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
          
            return result;       
        }

        #endregion

        #region DataLogging Interface Commands

        /// <summary>
        /// Gets flag indicating whether internal logging is enabled.
        /// </summary>
        /// <param name="enabled">Flag indicating whether internal logging is enabled.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            // The first byte picks the logger (0 internal, 1 communication) and the second picks
            // the item. Item 0 is the enabled flag, 3 the memory mode, 4 the buffer mode and 5 the
            // process status mask.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalCommunicationLog;
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            int result = Comm.Execute(cmd);
            if (result != 0) return result;
            // ToBoolean treats any nonzero byte 0 as enabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets flag indicating whether communication logging is enabled.
        /// </summary>
        /// <param name="enabled">Flag indicating whether communication logging is enabled.</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalCommunicationLog;
            // Logger byte 1 selects the communication logger; item 0 is its enabled flag.
            cmd.WriteByte(1);
            cmd.WriteByte(0);
            int result = Comm.Execute(cmd);
            if (result != 0) return result;
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets memory mode of internal data logger.
        /// </summary>
        /// <param name="mode">Memory mode of internal data logger.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalCommunicationLog;
            // Logger 0 with item 3 returns the memory mode as a 32-bit value.
            cmd.WriteByte(0);
            cmd.WriteByte(3);
            int result = Comm.Execute(cmd);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets memory mode of Communication logger.
        /// </summary>
        /// <param name="mode">Memory mode of CommunicatION logger.</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalCommunicationLog;
            // Logger 1 with item 3 returns the communication logger memory mode.
            cmd.WriteByte(1);
            cmd.WriteByte(3);
            int result = Comm.Execute(cmd);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets buffer mode of internal data logger.
        /// </summary>
        /// <param name="mode">Buffer mode of internal data logger.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalCommunicationLog;
            // Item 4 returns the buffer mode as a 32-bit value.
            cmd.WriteByte(0);
            cmd.WriteByte(4);
            int result = Comm.Execute(cmd);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets Buffer mode of communication logger.
        /// </summary>
        /// <param name="mode">Buffer mode of communication logger.</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalCommunicationLog;
            // Logger 1 with item 4 returns the communication logger buffer mode.
            cmd.WriteByte(1);
            cmd.WriteByte(4);
            int result = Comm.Execute(cmd);
            if (result != 0) return result;
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets internal data logging process status trigger mask.
        /// </summary>
        /// <param name="mask">Process status trigger mask.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalCommunicationLog;
            // Item 5 returns the process status trigger mask. It is only queried for the internal
            // logger here.
            cmd.WriteByte(0);
            cmd.WriteByte(5);
            int result = Comm.Execute(cmd);
            if (result != 0) return result;
            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the list of supported Internal Data Log Events
        /// </summary>
        /// <returns>Zero on success, error code otherwise.</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalLoggingEvents;
            // The first ushort 0 asks for the list of supported events; the second ushort is not
            // used by this request.
            cmd.WriteUShort((0));
            cmd.WriteUShort((0));

            int result = Comm.Execute(cmd);
            if (result != 0) return result;

            // The caller's list is cleared only after a successful reply, so on failure it keeps
            // its old contents.
            eventList.Clear();
            // The reply starts with a ushort event count followed by one byte per event. For
            // example, count 3 means event numbers in bytes 2, 3 and 4.
            ushort numEvents = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            for (int i = 2; i < numEvents + 2; i++)
            {
                eventList.Add( cmd.ReceivedData[i]);
            }

            return result;
        }

        /// <summary>
        /// Gets the internal data log Event configuration
        /// </summary>
        /// <param name="eventNumber">Event Number.</param>
        /// <param name="enabled">Boolean indicating whether event processing is enabled.</param>
        /// <param name="polarity">Polarity Configuration.</param>
        /// <param name="timeBase">Time base</param>
        /// <param name="preTriggerEvents">Pre-trigger events</param>
        /// <param name="postTriggerEvents">Post-trigger events</param>
        /// <param name="rfLoggingMode">Bit field defining mode of RF Logging.</param>
        /// <param name="commands">List of tuples defining commands</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingEventConfiguration(
            ushort eventNumber,
            ref bool enabled,
            ref byte polarity,
            ref byte timeBase,
            ref byte preTriggerEvents,
            ref byte postTriggerEvents,
            ref byte rfLoggingMode,
            ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.InternalLoggingEvents;
            // The first ushort 1 asks for one event's configuration, and the second names the
            // event.
            cmd.WriteUShort((1));
            cmd.WriteUShort(eventNumber);

            int result = Comm.Execute(cmd);
            if (result != 0) return result;

            // Byte 0 of the reply is skipped. Fields run one byte each from offset 1 (enabled) to
            // 6 (RF logging mode), and byte 7 gives the command count.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];
            byte numCommands = cmd.ReceivedData[7];

            commands.Clear();
            // Commands follow from offset 8 as variable-length records: id byte, length byte, then
            // that many parameter bytes. For example, 05 02 AA BB gives command 5 with two
            // parameters, and pos moves from 8 to 12.
            int pos = 8;
            for (int i = 0; i < numCommands; i++)
            {
                byte commandNum = cmd.ReceivedData[pos++];

                byte commandLength = cmd.ReceivedData[pos++];
                // A zero length still adds an entry, with an empty parameter array rather than
                // null.
                byte[] commandParameters = new byte[commandLength];

                if (commandLength > 0)
                {
                    Array.Copy(cmd.ReceivedData, pos, commandParameters, 0, commandLength);
                    pos += commandLength;
                }
                commands.Add(new Tuple<byte, byte[]>(commandNum, commandParameters));
            }
            return result;
        }

        /// <summary>
        /// Selector 1 on the CommunicationInterface subcommand queries the host port.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.CommunicationInterface;
            cmd.WriteUShort(1);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            // The port counts as enabled only when the reply word is exactly 1. Any other value
            // reads as disabled.
            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0)==1;
            return result;
        }

        /// <summary>
        /// Selector 2 queries the flash port; it follows the same exactly-1 rule.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.CommunicationInterface;
            cmd.WriteUShort(2);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
            return result;
        }

        /// <summary>
        /// Selector 4 queries the Ethernet port; it follows the same exactly-1 rule.
        /// </summary>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.CommunicationInterface;
            cmd.WriteUShort(4);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
            return result;
        }

        #endregion

        #region Internal Data Log Get Interface commands

        /// <summary>
        /// Gets the Internal Data Log contents.
        /// </summary>
        /// <param name="logEntries">The log entries.</param>
        /// <returns>0 on success, error code otherwise.</returns>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Pages are fetched one at a time and joined into one byte stream before parsing, so
            // entries that cross a page boundary are rebuilt whole.
            ushort page = 0;
            ushort numPages = 0;
            logEntries.Clear();
            List<byte> logData = new List<byte>();

            //Retrieve data from device
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
                cmd.SubCommand = (byte)ConfigureCommand.InternalLoggingData;
                // The first ushort selects the log (0 internal), and the second selects the page.
                cmd.WriteUShort(0);   //Internal Log is 0
                cmd.WriteUShort(page);

                // A failure on any page returns at once and discards the pages already read.
                // logEntries stays empty because it was cleared above.
                int result = Comm.Execute(cmd);

                if (result != 0)
                    return result;

                //Get number of pages
                numPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                //Copy log data into list
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                    logData.Add(cmd.ReceivedData[i]);

            } while (++page <= numPages);

            //Annotate log data
            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();

            //If we got nothing back, don't parse anything
            if (0 == logData.Count)
                return 0;

            //Break up the log data 0xFF is the EOL marker
            while (true)
            {
                // The search starts one past startIndex so the 0xFF that opens the current entry
                // is not found again. Each entry after the first therefore begins with its 0xFF
                // marker.
                endIndex = logData.IndexOf(0xFF, startIndex + 1);

                // IndexOf returns -1 when no marker remains. Because the search starts at index 1
                // or later, a found index is always greater than 0.
                if (endIndex > 0)
                    logEntries.Add(new DataLogEntry(logData, startIndex, endIndex - startIndex));
                else
                {
                    // Whatever follows the last marker becomes the final entry, even if it is
                    // shorter than a full entry.
                    logEntries.Add(new DataLogEntry(logData, startIndex, logData.Count - startIndex));
                    break;
                }

                startIndex = endIndex;
            }

            return 0;
        }

        /// <summary>
        /// Gets the Communication Log contents.
        /// </summary>
        /// <param name="logEntries">The log entries.</param>
        /// <returns>0 on success, error code otherwise.</returns>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            // Same paging and 0xFF splitting as the internal data log, but for log 1.
            ushort page = 0;
            ushort numPages = 0;
            logEntries.Clear();
            List<byte> logData = new List<byte>();

            //Retrieve data from device
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
                cmd.SubCommand = (byte)ConfigureCommand.InternalLoggingData;
                // Every page request must carry log selector 1, or pages from the internal log
                // would be mixed in.
                cmd.WriteUShort(1);   //Communication Log is 1
                cmd.WriteUShort(page);

                int result = Comm.Execute(cmd);

                if (result != 0)
                    return result;

                //Get number of pages
                numPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                //Copy log data into list
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                    logData.Add(cmd.ReceivedData[i]);

            } while (++page <= numPages);

            //Annotate log data
            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();

            //If we got nothing back, don't parse anything
            if (0 == logData.Count)
                return 0;

            //Break up the log data 0xFF is the EOL marker
            while (true)
            {
                // The search starts past the current marker so each entry keeps its leading 0xFF.
                // For example, the bytes FF 01 02 FF 03 split into [FF 01 02] and [FF 03].
                endIndex = logData.IndexOf(0xFF, startIndex + 1);

                if (endIndex > 0)
                    logEntries.Add(new DataLogEntry(logData, startIndex, endIndex - startIndex));
                else
                {
                    logEntries.Add(new DataLogEntry(logData, startIndex, logData.Count - startIndex));
                    break;
                }

                startIndex = endIndex;
            }

            return 0;
        }

        #endregion
        #region Log Configuration Get commands

        /// <summary>
        /// Gets the Sweep Log contents.
        /// </summary>
        /// <param name="page">The page of entries to retrieve</param>
        /// <param name="lastPage">The last page that contains log entries.</param>
        /// <param name="entries">List containing entries for this page.</param>
        /// <returns></returns>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            // Reads one page per call. The caller moves through pages using lastPage from the
            // reply.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigureCommand.SweepLog;
            cmd.WriteUShort(page);

            int result = Comm.Execute(cmd);
            if (result != 0) return result;

            // The reply header is six bytes: bytes 0-1 are not read, 2-3 hold the last page, and
            // 4-5 hold the payload length.
            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            ushort numBytes = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // The payload length gets the six-byte header added so it can be compared directly
            // with the buffer index that starts at 6.
            numBytes += 6;

            int i = 6;
            entries.Clear();

            //Fill data structure with responses in buffer
            while (i < numBytes)
            {
                // The 32-bit value is a DDS tuning word. Frequency is word × DDSClockFrequency /
                // 2^32, and adding 2^31 before the divide rounds to nearest. For example, word
                // 0x40000000 gives a quarter of the clock.
                long frequency = (((long)(BitConverter.ToUInt32(cmd.ReceivedData, i)) * DDSClockFrequency) + 0x80000000L) / 4294967296L;
                // Forward power is signed Q15 fixed point: 16384 gives 0.5 and -32768 gives -1.0.
                float forwardPower = (float)(BitConverter.ToInt16(cmd.ReceivedData, i + 4) / Math.Pow(2, 15));
                ushort elapsedTime = BitConverter.ToUInt16(cmd.ReceivedData, i + 6);

                entries.Add(new SweepLogEntry(frequency, forwardPower, elapsedTime));

                // Each entry is eight bytes: a 4-byte tuning word, 2-byte power and 2-byte elapsed
                // time.
                i += 8;
            }
            return result;
        }
        #endregion
        #region Additional Get commands

        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)CEXControlCommand.PhaseOffsetErrorCalibration;
            // The two trailing zero words pad the request. Only the source selects which value
            // comes back.
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd);
            if (result != 0) return result;

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }        

        /// <summary>
        /// Gets the DC Section FPGA register.
        /// </summary>
        /// <param name="fpgaSelection">Selects the FPGA and whether to apply optional filter to readback.</param>
        /// <param name="offset">Address of register to read</param>
        /// <param name="value">Value of register</param>
        /// <returns></returns>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)FPGAAccessCommand.DCSectionFPGA;
            // Both the FPGA selection and the register address go out as ushorts, and the reply
            // holds one 16-bit register value.
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

     
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            // Word 0 selects the non-volatile fault status, and the first reply word is returned
            // as is.
            cmd.SubCommand = (byte)MaskedFaultsCommand.NonVolatileFaultNVLog;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)FanAccessCommand.SmokeDetector;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            // The reply holds two consecutive 16-bit readings, detector 1 first.
            detector1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return result;
        }

        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)CEXControlCommand.OutputAmplitudeScaleFactorScalingFactor;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)CEXControlCommand.OutputPhaseCalibration;
            // Source first, then two zero padding words, the same request shape as the phase
            // offset query.
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd);
            if (result != 0) return result;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetBuckLEMCurrent(ushort lem, ref ushort current)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)DCSectionAccessCommand.BuckLEMCurrent;
            // The lem argument selects which current sensor is read.
            cmd.WriteUShort(lem);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetDCVoltage(ref ushort voltage)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)DCSectionAccessCommand.DCVoltage;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)DCSectionAccessCommand.DCCurrent;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)DCSectionAccessCommand.DCPower;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            power = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)DCSectionAccessCommand.DCLatchedFaultLog;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            // The word count is the reply length divided by two, so an odd trailing byte is
            // ignored and an empty reply gives a zero-length array.
            data = new ushort[cmd.ReceivedDataLength/2];
            for (int i=0;i<data.Length;i++)
            {
                data[i] = BitConverter.ToUInt16(cmd.ReceivedData, i*2);
            }
            return result;
        }

        #endregion

        #region FastDAQ Debug Commands


        /// <summary>
        /// Gets the debug mode.
        /// </summary>
        /// <param name="mode">Current Debug Mode.</param>
        /// <returns>0 on success, error code otherwise.</returns>
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)DebugModeCommand.FastDAQReadDebugValues;
            // Channel 0 on the same subcommand returns the debug mode. Nonzero channels return
            // channel variables, as in the next method.
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the debug channel variable.
        /// </summary>
        /// <param name="channel">Desired channel</param>
        /// <param name="variable">Variable associated with that channel</param>
        /// <returns>0 on success, error code otherwise.</returns>
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)DebugModeCommand.FastDAQReadDebugValues;
            cmd.WriteUShort(channel);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            variable = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Process and Config Error Log

        /// <summary>
        /// Gets the Configuration Error Log
        /// </summary>
        /// <param name="entries">String array containing configuration error log contents</param>
        /// <param name="startEntry">The first Log Entry to read</param>
        /// <param name="nextEntry">The next Log Entry that will be written</param>
        /// <returns>0 on success, error code otherwise</returns>
        public virtual int GetConfigErrorLog(ref List<String> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)AdvFault.ErrorLogging;
            // The caller passes the entry to start from and gets back the start the device
            // actually used, so repeated calls can walk the log.
            cmd.WriteUShort(startEntry);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Bytes 2-3 of the header are not read. The next-entry index is in bytes 4-5 and the
            // text starts at byte 6.
            nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            entries.Clear();
            // Encoding.Default is the system ANSI code page, so non-ASCII bytes decode differently
            // from machine to machine.
            var filterData = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);
            int found = 0;
            while (true)
            {
                // Entries are split on ':' first and only then on '.'. A delimiter at index 0 is
                // not taken as a split point, and text after the last delimiter is dropped.
                found = filterData.IndexOf(':');
                if (found > 0)
                {
                    entries.Add(filterData.Substring(0, found).Trim());
                    filterData = filterData.Substring(found + 1);
                    continue;
                }
                found = filterData.IndexOf('.');
                if (found > 0)
                {
                    entries.Add(filterData.Substring(0, found).Trim());
                    filterData = filterData.Substring(found + 1);
                    continue;
                }
                break;
            }

            return result;
        }

        #endregion

        #region Config Data Get commands

        /// <summary>
        /// Gets the configuration file data.
        /// </summary>
        /// <param name="data">Buffer receiving the page data.</param>
        /// <param name="startByte">The start byte.</param>
        /// <param name="pageLength">Length of the page.</param>
        /// <param name="nextByte">The next byte.</param>
        /// <returns>0 if successful</returns>
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // Callers may pass a smaller or reused buffer. It is replaced with a 248-byte one so
            // one page fits; a larger buffer is kept and only its first bytes are overwritten.
            if (data.Length < 248)
                data = new byte[248];

            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigFileAccess.ConfigFileData;
            cmd.WriteUShort(startByte);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            // Replies shorter than the six-byte header return -1 so the header fields are never
            // read past the data.
            if (cmd.ReceivedDataLength < 6)
                return -1;


            startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // Page bytes follow the header, and all received bytes after it are copied, not
            // pageLength bytes.
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength-6);

            return result;
        }

        /// <summary>
        /// Gets the length of the configuration file.
        /// </summary>
        /// <param name="length">The configuration file length in bytes.</param>
        /// <returns><c>0 if successful</c></returns>
        public virtual int GetConfigFileLength(ref uint length)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigFileAccess.ConfigFileLength;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            // The file length is a 32-bit value, unlike the 16-bit byte offsets used for paging.
            length = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the configuration erase status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns>0 if successful</returns>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandIDs.Config);
            cmd.SubCommand = (byte)ConfigFileAccess.EraseStatus;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);

            if (result != 0) return result;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion
    }
}
