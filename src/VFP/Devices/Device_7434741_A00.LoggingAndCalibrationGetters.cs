/*
 * Reads calibration values, logging settings, log contents and status words from the device using
 * one request/response pattern. Each method builds a fresh AEBusCmdData for command 207, sets a
 * sub-command, writes its parameter words or bytes and runs it through Comm.Execute. Only a result
 * of 0 leads to decoding fixed offsets of ReceivedData into the ref arguments, and the result code
 * is returned either way, so a failed call leaves scalar refs as the caller passed them. The
 * methods share no state beyond Comm and, for the sweep log, DDSClockFrequency, and need no call
 * order. The two log-content readers loop over pages and split the joined bytes at 0xFF markers,
 * while the sweep log is read one page per call.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7434741_A00 : AEDevice
    {
        /// <summary>
        /// Sends sub-command 9 with a single zero word as payload. On a 0 result it reads three
        /// unsigned 16-bit values from reply offsets 0, 2 and 4 in the host's byte order, which is
        /// little-endian on common .NET platforms, so reply bytes E6 00 give phase1 = 230.
        /// </summary>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);
            
            // Prepare the data to be sent
            commandData.SubCommand = 9;
            commandData.WriteUShort(0);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                phase1 = BitConverter.ToUInt16(commandData.ReceivedData, 0);
                phase2 = BitConverter.ToUInt16(commandData.ReceivedData, 2);
                phase3 = BitConverter.ToUInt16(commandData.ReceivedData, 4);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 12 with the source word; the reply holds an unsigned gain at offset 0 and a
        /// signed offset at offset 2. The getters for sub-commands 13 to 15 read the gain as signed
        /// instead, so gain bytes FF FF read as 65535 here but as -1 there.
        /// </summary>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref ushort gain, ref short offset)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 12;
            commandData.WriteUShort(source);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                gain = BitConverter.ToUInt16(commandData.ReceivedData, 0);
                // Reading as Int16 makes a reply word 0xFFFE come back as -2 rather than 65534.
                offset = BitConverter.ToInt16(commandData.ReceivedData, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Same request shape as the setpoint getter, but with sub-command 13 and a signed gain
        /// read from offset 0.
        /// </summary>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 13;
            commandData.WriteUShort(source);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                gain = BitConverter.ToInt16(commandData.ReceivedData, 0);
                offset = BitConverter.ToInt16(commandData.ReceivedData, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 14, with the same layout as the forward-power getter: a signed gain at
        /// offset 0 and a signed offset at offset 2.
        /// </summary>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 14;
            commandData.WriteUShort(source);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                gain = BitConverter.ToInt16(commandData.ReceivedData, 0);
                offset = BitConverter.ToInt16(commandData.ReceivedData, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 15, reading the same two signed words as the forward and reflected power
        /// getters.
        /// </summary>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 15;
            commandData.WriteUShort(source);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                gain = BitConverter.ToInt16(commandData.ReceivedData, 0);
                offset = BitConverter.ToInt16(commandData.ReceivedData, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 17; like the setpoint getter, the gain is read unsigned and the offset
        /// signed.
        /// </summary>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref ushort gain, ref short offset)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 17;
            commandData.WriteUShort(source);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                gain = BitConverter.ToUInt16(commandData.ReceivedData, 0);
                offset = BitConverter.ToInt16(commandData.ReceivedData, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 21 takes two payload bytes. The first picks the log: 0 in the Internal
        /// getters and 1 in the Communication ones. The second picks the item: 0 for the enabled
        /// flag, 3 for memory mode, 4 for buffer mode and 5 for the process status mask. These
        /// getters return early on a nonzero result, so the ref is written only on success.
        /// </summary>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 21;
            commandData.WriteByte(0);
            commandData.WriteByte(0);

            int retVal = Comm.Execute(commandData, true);
            if (retVal != 0)
                return retVal;

            // BitConverter.ToBoolean is true for any nonzero byte, so both 0x01 and 0x80 at offset
            // 0 read as enabled.
            enabled = BitConverter.ToBoolean(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Same request as the internal enabled getter, but with log selector byte 1.
        /// </summary>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 21;
            commandData.WriteByte(1);
            commandData.WriteByte(0);

            int retVal = Comm.Execute(commandData, true);
            if (retVal != 0)
                return retVal;
            
            enabled = BitConverter.ToBoolean(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Item byte 3 returns a 32-bit value at offset 0; reply bytes 02 00 00 00 give mode 2.
        /// </summary>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 21;
            commandData.WriteByte(0);
            commandData.WriteByte(3);

            int retVal = Comm.Execute(commandData, true);
            if (retVal != 0)
                return retVal;
            
            mode = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Log selector 1 with item 3; the four-byte reply is read as UInt32.
        /// </summary>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 21;
            commandData.WriteByte(1);
            commandData.WriteByte(3);

            int retVal = Comm.Execute(commandData, true);
            if (retVal != 0)
                return retVal;
            
            mode = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Log selector 0 with item 4; the reply is a 32-bit value at offset 0.
        /// </summary>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 21;
            commandData.WriteByte(0);
            commandData.WriteByte(4);

            int retVal = Comm.Execute(commandData, true);
            if (retVal != 0)
                return retVal;
            
            mode = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Log selector 1 with item 4, decoded the same way as the internal buffer mode.
        /// </summary>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 21;
            commandData.WriteByte(1);
            commandData.WriteByte(4);

            int retVal = Comm.Execute(commandData, true);
            if (retVal != 0)
                return retVal;
            
            mode = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Log selector 0 with item 5; the mask is the 32-bit value at offset 0.
        /// </summary>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 21;
            commandData.WriteByte(0);
            commandData.WriteByte(5);

            int retVal = Comm.Execute(commandData, true);
            if (retVal != 0)
                return retVal;
            
            mask = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Sub-command 22 with a zero mode word lists the events, and the second word is padding.
        /// On success the caller's list is cleared and refilled; on failure it keeps its old
        /// contents.
        /// </summary>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 22;
            commandData.WriteUShort(0);
            commandData.WriteUShort(0);      // EventNumber is unused for this command

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                eventList.Clear();
                // The reply starts with a 16-bit count followed by one byte per event. For a count
                // of 3 the loop copies reply bytes 2, 3 and 4, and a count of 0 leaves the list
                // empty.
                ushort numberOfEvents = BitConverter.ToUInt16(commandData.ReceivedData, 0);
                for (int i = 2; i < numberOfEvents + 2; i++)
                {
                    eventList.Add(commandData.ReceivedData[i]);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 22 with mode word 1 and an event number returns that event's settings. Reply
        /// byte 0 is not read. Bytes 1 to 6 hold the six scalar settings in parameter order, and
        /// byte 7 gives how many command records follow from offset 8.
        /// </summary>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 22;
            commandData.WriteUShort(1);
            commandData.WriteUShort(eventNumber);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                // ToBoolean treats any nonzero byte as true.
                enabled = BitConverter.ToBoolean(commandData.ReceivedData, 1);
                polarity = commandData.ReceivedData[2];
                timeBase = commandData.ReceivedData[3];
                preTriggerEvents = commandData.ReceivedData[4];
                postTriggerEvents = commandData.ReceivedData[5];
                rfLoggingMode = commandData.ReceivedData[6];
                byte numCommands = commandData.ReceivedData[7];

                // Each record is a command byte, a count byte and that many sub-command bytes, so
                // index must advance by 2 plus the count. For example, bytes 05 02 0A 0B 07 00
                // from offset 8 give (5, [0A, 0B]) and then (7, []).
                commands.Clear();
                int index = 8;
                for (int i = 0; i < numCommands; i++)
                {
                    byte cmdNumber = commandData.ReceivedData[index];
                    index++;
                    byte subCmdCount = commandData.ReceivedData[index];
                    index++;
                    byte[] subCmdList = new byte[subCmdCount];
                    // A zero count still yields an empty array rather than null, and index then
                    // moves only past the two header bytes.
                    if (subCmdCount > 0)
                    {
                        System.Array.Copy(commandData.ReceivedData, index, subCmdList, 0, subCmdCount);
                        index += subCmdCount;
                    }
                    commands.Add(new Tuple<byte, byte[]>(cmdNumber, subCmdList));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 23 takes a port selector word: 1, 2 and 4 across the three port getters. It
        /// reports enabled only when the reply word equals exactly 1, so replies of 0 and of 2 both
        /// read as false.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 23;
            commandData.WriteUShort(1);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                enabled = (BitConverter.ToUInt16(commandData.ReceivedData, 0) == 1);
            }

            return retVal;
        }

        /// <summary>
        /// Selector word 2, with the same exact-equals-1 test.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 23;
            commandData.WriteUShort(2);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                enabled = (BitConverter.ToUInt16(commandData.ReceivedData, 0) == 1);
            }

            return retVal;
        }

        /// <summary>
        /// Selector word 4, with the same exact-equals-1 test.
        /// </summary>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 23;
            commandData.WriteUShort(4);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                enabled = (BitConverter.ToUInt16(commandData.ReceivedData, 0) == 1);
            }

            return retVal;
        }

        /// <summary>
        /// Fetches the internal data log page by page with sub-command 24 and log selector 0, then
        /// splits the joined bytes into DataLogEntry objects. The caller's list is cleared first,
        /// so a failed page returns that page's error with an empty list; otherwise the method
        /// returns SUCCESS.
        /// </summary>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort cmdSubCount = 0;
            ushort lastCmdSubCount = 0;
            logEntries.Clear();

            List<byte> completeLog = new List<byte>();
            do
            {
                AEBusCmdData commandData = new AEBusCmdData((byte)207);

                // Prepare the data to be sent 
                commandData.SubCommand = 24;
                commandData.WriteUShort(0);
                commandData.WriteUShort(cmdSubCount);

                int retVal = Comm.Execute(commandData, true);
                if (retVal == 0)
                {
                    // Bytes 2 and 3 of every reply give the last page number, and the loop
                    // condition re-reads it on each pass, so a value of 2 requests pages 0, 1 and
                    // 2. Reply bytes 0 to 5 are header; everything from offset 6 up to
                    // ReceivedDataLength is log data, appended in page order.
                    lastCmdSubCount = BitConverter.ToUInt16(commandData.ReceivedData, 2);
                    for (int i = 6; i < commandData.ReceivedDataLength; i++)
                    {
                        completeLog.Add(commandData.ReceivedData[i]);
                    }
                }
                else
                {
                    return retVal;
                }

                cmdSubCount++;
            } while (cmdSubCount <= lastCmdSubCount);

            // Entries are split at 0xFF bytes. Each entry runs from prevIndex up to, but not
            // including, the next 0xFF after it, so every entry after the first starts with its
            // 0xFF. For joined bytes FF 01 02 FF 03, DataLogEntry gets start 0 and count 3, then
            // start 3 and count 2. An empty log gives no entries.
            int prevIndex = 0;
            int index = 0;
            logEntries.Clear();
            while (completeLog.Count > 0)
            {
                // Starting at prevIndex + 1 keeps the marker at prevIndex from matching itself, so
                // the result is either a later position or -1 when no 0xFF remains, and 0 cannot
                // occur.
                index = completeLog.IndexOf(0xFF, prevIndex + 1);
                if (index > 0)
                {
                    logEntries.Add(new DataLogEntry(completeLog, prevIndex, index - prevIndex));
                }
                else
                {
                    // The last entry takes whatever bytes remain.
                    logEntries.Add(new DataLogEntry(completeLog, prevIndex, completeLog.Count - prevIndex));
                    break;
                }
                prevIndex = index;
            }

            return (int)HardwareCommInterface.CommInterfaceResult.SUCCESS;
        }

        /// <summary>
        /// Same paging and 0xFF splitting as the internal data log reader, but with log selector
        /// word 1; a failed page returns its error and leaves the list empty.
        /// </summary>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort cmdSubCount = 0;
            ushort lastCmdSubCount = 0;
            logEntries.Clear();

            List<byte> completeLog = new List<byte>();
            do
            {
                AEBusCmdData commandData = new AEBusCmdData((byte)207);

                // Prepare the data to be sent 
                commandData.SubCommand = 24;
                commandData.WriteUShort(1);
                commandData.WriteUShort(cmdSubCount);

                int retVal = Comm.Execute(commandData, true);
                if (retVal == 0)
                {
                    // The last page number from bytes 2 and 3 is refreshed on each reply and
                    // bounds the loop.
                    lastCmdSubCount = BitConverter.ToUInt16(commandData.ReceivedData, 2);
                    for (int i = 6; i < commandData.ReceivedDataLength; i++)
                    {
                        completeLog.Add(commandData.ReceivedData[i]);
                    }
                }
                else
                {
                    return retVal;
                }

                cmdSubCount++;
            } while (cmdSubCount <= lastCmdSubCount);

            int prevIndex = 0;
            int index = 0;
            logEntries.Clear();
            while (completeLog.Count > 0)
            {
                index = completeLog.IndexOf(0xFF, prevIndex + 1);
                if (index > 0)
                {
                    logEntries.Add(new DataLogEntry(completeLog, prevIndex, index - prevIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(completeLog, prevIndex, completeLog.Count - prevIndex));
                    break;
                }
                prevIndex = index;
            }

            return (int)HardwareCommInterface.CommInterfaceResult.SUCCESS;
        }

        /// <summary>
        /// Sub-command 25 with a zero word; the status is the unsigned word at reply offset 0.
        /// </summary>
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus) 
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 25;
            commandData.WriteUShort(0);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                RfDriveStatus = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            }

            return retVal;
        }

        /// <summary>
        /// Reads a single sweep-log page per call with sub-command 27, and lastPage from reply
        /// bytes 2 and 3 tells the caller which page to stop at. On success entries is cleared and
        /// holds only this page; on failure both refs keep their values.
        /// </summary>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 27;
            commandData.WriteUShort(page);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data 
            if (retVal == 0)
            {
                lastPage = BitConverter.ToUInt16(commandData.ReceivedData, 2);
                // Bytes 4 and 5 give the byte length of the entry data after the 6-byte header, so
                // adding 6 turns it into an end offset. With a length of 16 the loop reads 8-byte
                // entries at offsets 6 and 14 and stops at 22.
                ushort count = BitConverter.ToUInt16(commandData.ReceivedData, 4);
                count = (ushort)(count + 6);
                int index = 6;

                entries.Clear();
                for(; index < count; index = index + 8)
                {
                    // Each entry is a 32-bit frequency word, a signed 16-bit power and a 16-bit
                    // time. The word is scaled as word × DDSClockFrequency / 2^32, with 2^31 added
                    // first so the integer division rounds to nearest: a word of 3×2^30 with a
                    // clock of 10 gives (30×2^30 + 2^31) / 2^32 = 8 rather than 7.
                    long freq = (BitConverter.ToUInt32(commandData.ReceivedData,index) * DDSClockFrequency + (1L<<31))/(1L<<32);
                    // Power is the signed word divided by 2^15, so it lies in [-1, 1): a raw 16384
                    // gives 0.5 and -32768 gives -1.0.
                    float pwr = (float)(BitConverter.ToInt16(commandData.ReceivedData, index + 4) / (Math.Pow(2, 15)));
                    ushort time = BitConverter.ToUInt16(commandData.ReceivedData, index + 6);
                    entries.Add(new SweepLogEntry(freq,pwr,time));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 29 sends the source word followed by two zero words; the offset is the
        /// unsigned word at reply offset 0.
        /// </summary>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 29;
            commandData.WriteUShort(source);
            commandData.WriteUShort(0);
            commandData.WriteUShort(0);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                offset = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 30 with the source word; the reply holds MinFrequency at offset 0 and
        /// MaxFrequency at offset 2, both unsigned.
        /// </summary>
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 30;
            commandData.WriteUShort(source);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                MinFrequency = BitConverter.ToUInt16(commandData.ReceivedData, 0);
                MaxFrequency = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Uses the same sub-command 30 as the previous getter but maps the source: 0 sends 2 and
        /// any other value sends 3. Calling the previous getter with source 2 or 3 therefore issues
        /// the same request.
        /// </summary>
        public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 30;
            if(source == 0)
            {
                commandData.WriteUShort(2);
            }
            else
            {
                commandData.WriteUShort(3);
            }

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                MinFrequency = BitConverter.ToUInt16(commandData.ReceivedData, 0);
                MaxFrequency = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 32 takes both a source word and a thermistor word; the correction is the
        /// signed word at reply offset 0.
        /// </summary>
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 32;
            commandData.WriteUShort(Source);
            commandData.WriteUShort(Thermistor);
            
            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data 
            if (retVal == 0)
            {
                ResistanceCorrection = BitConverter.ToInt16(commandData.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 33;
            commandData.WriteUShort(Source);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data 
            if (retVal == 0)
            {
                // The reply is a signed 32-bit value converted to float. Dividing by 65536 and
                // then multiplying by 2^8 amounts to dividing by 256, so a raw 1280 gives 5.0 and
                // -512 gives -2.0.
                ThermistorDeltaTemperature = BitConverter.ToInt32(commandData.ReceivedData, 0);
                ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536.0f;
                ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2,8);
            }

            return retVal;
        }

        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 34;
            commandData.WriteUShort(Source);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data 
            if (retVal == 0)
            {
                // The whole received payload, from offset 0 over ReceivedDataLength bytes, is
                // passed to ByteTools.ByteArrayToFixedPoint with the arguments 14 and 2, and the
                // result is cast to float.
                OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(commandData.ReceivedData, 0, commandData.ReceivedDataLength, 14, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Same decoding as the DC voltage offset getter, using sub-command 35.
        /// </summary>
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 35;
            commandData.WriteUShort(Source);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data 
            if (retVal == 0)
            {
                OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(commandData.ReceivedData, 0, commandData.ReceivedDataLength, 14, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 39 sends an FPGA selector word and a register offset word; the register
        /// value is the unsigned word at reply offset 0.
        /// </summary>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 39;
            commandData.WriteUShort(fpgaSelection);
            commandData.WriteUShort(offset);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data 
            if (retVal == 0)
            {
                value = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            }

            return retVal;
        }
        
        /// <summary>
        /// Sub-command 48 with a zero word; the status is the unsigned word at reply offset 0.
        /// </summary>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 48;
            commandData.WriteUShort(0);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data 
            if (retVal == 0)
            {
                status = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 49 with a zero word; the reply holds two unsigned words at offsets 0 and 2,
        /// one per detector.
        /// </summary>
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent
            commandData.SubCommand = 49;
            commandData.WriteUShort(0);

            int retVal = Comm.Execute(commandData, true);

            // Parse the response values from the Received Data 
            if (retVal == 0)
            {
                detector1 = BitConverter.ToUInt16(commandData.ReceivedData, 0);
                detector2 = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 50 with the source word; the scale factor is read unsigned from offset 0.
        /// </summary>
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 50;
            commandData.WriteUShort(source);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                scaleFactor = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            }

            return retVal;
        }

        /// <summary>
        /// Sub-command 51 sends the source and then two zero words, the same payload shape as the
        /// phase offset getter at sub-command 29.
        /// </summary>
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)207);

            // Prepare the data to be sent 
            commandData.SubCommand = 51;
            commandData.WriteUShort(source);
            commandData.WriteUShort(0);
            commandData.WriteUShort(0);

            int retVal = Comm.Execute(commandData, true);
            // Parse the response values from the Received Data portion
            if (retVal == 0)
            {
                value = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            }

            return retVal;
        }
    }
}
