using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VFP.Devices
{
    partial class Device_7434672_A00
    {
        /// <summary>
        /// Gets the current clock setting of the internal RTC
        /// </summary>
        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            // Time is assigned before the bus call so the out parameter is always set. On failure
            // the caller gets a default RTC.
            Time = new VFP.Forms.Configuration.RTC.RTC();

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_RTC);

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // The reply runs from seconds up to year, one byte per field and in this fixed order.
            // Bytes are copied as received, with no BCD conversion.
            Time.Seconds    = cmdData.ReceivedData[0];
            Time.Minutes    = cmdData.ReceivedData[1];
            Time.Hours      = cmdData.ReceivedData[2];
            Time.DayOfWeek  = cmdData.ReceivedData[3];
            Time.Day        = cmdData.ReceivedData[4];
            Time.Month      = cmdData.ReceivedData[5];
            Time.Year       = cmdData.ReceivedData[6];

            return rc;
        }

        /// <summary>
        /// Gets the Snapshot of current values
        /// </summary>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            AECommLibrary.AEBusCmdData cmdData;
            int rc;

            // The two branches read different reply layouts. In AE mode the snapshot has no header
            // and Setpoint is 2 bytes. The generic command's reply starts with a 2-byte header and
            // carries 4-byte setpoints, so every later offset moves.
            if (VFP.Lib.AppStatus.VFP_MODE==VFP.Lib.VFPMode.AE)
            {
                cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_SNAPSHOT);

                rc = Comm.Execute(cmdData, true);

                if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                    return rc;

                // Each entry is replaced with a freshly allocated array. The caller's dictionary
                // keeps its other keys and must not be null.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the low byte of the 2-byte regulation mode is cached in RegulationMode.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Output state is bit 5 of the first ProcessStatus byte. For example 0x20 or 0x3F
                // gives 1, and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // ControlLoopStatus is filled only in AE mode. In generic mode any earlier value
                // under this key stays in the dictionary.
                Array.Copy(cmdData.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is a single byte at offset 55. Bytes 50-51 and 54 are not copied
                // into any named field here.
                Array.Copy(cmdData.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full keeps the whole raw reply alongside the split fields, so its length follows
                // ReceivedDataLength rather than any fixed size.
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);
            }

            else
            {
                cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GENERIC);
                cmdData.WriteByte((byte)GenericCommands.CMD_GEN_GET_SNAPSHOT);

                rc = Comm.Execute(cmdData, true);

                if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                    return rc;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                // Offsets start at 2 because the generic reply begins with a 2-byte header ahead
                // of the snapshot data.
                Array.Copy(cmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // In generic mode Setpoint is 4 bytes, against 2 bytes in AE mode. Readers of this
                // entry have to allow for either size.
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Same bit-5 extraction as in AE mode, taken from the ProcessStatus that starts
                // here at offset 50.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);
            }

            // Success returns the literal 0, while failures pass the bus result code straight
            // through.
            return 0;
        }

        /// <summary>
        /// Get all system statistics from the Adaptive Frequency Tuning Interface
        /// </summary>
        /// <param name="stats">Byte array of the current statistics. Each statistic is 4 bytes (uint)</param>
        /// <returns>Result of the command</returns>
        public virtual int GetSystemStatistics(ref UInt32[] stats)
        {   
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_STATISTICS);
            cmdData.WriteUShort(0);//get statistics sub command is 0
            cmdData.WriteUShort(0);//starting index is always 0

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // Integer division drops a trailing partial value. For example a 10-byte reply gives 2
            // statistics. stats is replaced only when the command succeeds.
            stats = new uint[cmdData.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                // BitConverter uses the host byte order, which on Windows x86/x64 matches the
                // little-endian reply.
                stats[i] = BitConverter.ToUInt32(cmdData.ReceivedData, i * 4);
            }

            return rc;      
        }

        /// <summary>
        /// Get a list of all faults that have occurred during the operation of the AE unit. Limited to the last 25 unique fault after last power up.
        /// </summary>
        /// <param name="faultStats">List of Tuples ushort for the fault code and uint for the number of occurrences</param>
        /// <returns>Result of the command</returns>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // A new list replaces the caller's, so results never accumulate across calls.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort lastIndex = 0;
            ushort numFaultsInResponse = 0;
            int offset = 0;
            int rc;

            do
            {
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_STATISTICS);
                cmdData.WriteUShort(1);//get fault statistics sub command is 1
                cmdData.WriteUShort(index);//starting index of fault/warning code list

                rc = Comm.Execute(cmdData, true);

                // The list was already reassigned, so on a mid-loop failure the caller's list
                // holds only the pages read before the error.
                if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                    return rc;

                // Each page starts with a header. Bytes 2-3 hold the last page index and bytes 4-5
                // hold the number of entries in this page.
                lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                numFaultsInResponse = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

                for (int i = 0; i < numFaultsInResponse; i++)
                {
                    // Entries follow the 6-byte header, and each entry is 6 bytes: a ushort code
                    // and then a uint count. For example i=0 reads the code at 6-7 and the count
                    // at 8-11, and i=1 starts at 12.
                    offset = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, offset), BitConverter.ToUInt32(cmdData.ReceivedData, offset + 2)));
                }

                // One page is requested per index. The do-while always sends at least one request,
                // and stops once index passes the lastIndex reported by the most recent reply.
                index++;
            } while (index <= lastIndex);

            return rc;
        }

        /// <summary>
        /// Get a list of all warnings that have occurred during the operation of the AE unit. Limited to the last 25 unique warnings after last power up.
        /// </summary>
        /// <param name="warningStats">List of Tuples ushort for the warning code and uint for the number of occurrences</param>
        /// <returns>Result of the command</returns>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort lastIndex = 0;
            ushort numWarningsInResponse = 0;
            int offset = 0;
            int rc;

            do
            {
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_STATISTICS);
                cmdData.WriteUShort(2);//get warning statistics sub command is 2
                cmdData.WriteUShort(index);//starting index of fault/warning code list

                rc = Comm.Execute(cmdData, true);

                if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                    return rc;

                // Same paging header as the fault statistics: bytes 2-3 hold the last index and
                // bytes 4-5 hold the entry count.
                lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                numWarningsInResponse = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

                for (int i = 0; i < numWarningsInResponse; i++)
                {
                    // Each 6-byte entry is a ushort warning code followed by a uint occurrence
                    // count, with entries starting after the 6-byte header.
                    offset = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, offset), BitConverter.ToUInt32(cmdData.ReceivedData, offset + 2)));
                }

                // Pages are fetched until index exceeds lastIndex, and at least one request is
                // always made.
                index++;
            } while (index <= lastIndex);

            return rc;
        }

        /// <summary>
        /// Get the maximum cold plate temperature and the date when it occurred.
        /// </summary>
        /// <param name="MaxTemp">maximum cold plate temperature</param>
        /// <param name="Year">Year maximum cold plate temperature occurred</param>
        /// <param name="Month">Month maximum cold plate temperature occurred</param>
        /// <param name="Day">Day maximum cold plate temperature occurred</param>
        /// <param name="Hour">Hour maximum cold plate temperature occurred</param>
        /// <param name="Minute">Minute maximum cold plate temperature occurred</param>
        /// <param name="Second">Second maximum cold plate temperature occurred</param>
        /// <param name="Milli">Milli-seconds maximum cold plate temperature occurred</param>
        /// <returns>Result of the command</returns>
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_STATISTICS);
            cmdData.WriteUShort(3);//get maximum cold plate temperature sub command is 3
            cmdData.WriteUShort(0);//a single maximum cold plate temperature is always at starting index 0

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            //array uses little endian
            MaxTemp = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            // The timestamp bytes are BCD, so 0x23 becomes 23. Bytes 4-7 and 9-11 are read here,
            // and byte 8 is skipped.
            Year = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[11]);
            Month = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[10]);
            Day = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[9]);
            Hour = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[7]);
            Minute = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[6]);
            Second = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[5]);
            // The reply holds hundredths of a second, so BCD 0x45 becomes 45 and then 450 ms.
            Milli = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[4]) * 10;     //convert from centi-seconds

            return rc;
        }

        /// <summary>
        /// Returns the description of the statistics value from the specified index.
        /// </summary>
        /// <param name="index">The index of the statistics value whose description is requested</param>
        /// <param name="description">Is set to the descrption</param>
        /// <returns>Result of the command</returns>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached per index, so repeated lookups cause no bus traffic after
            // the first success.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return (int)AECommLibrary.AEResults.AE_RESULT_OK;
            }

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_STATISTICS);

            cmdData.WriteUShort(4); //the statistics description command is index 4 of the get statistics sub commands

            cmdData.WriteUShort(index);

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // Encoding.Default is the system ANSI code page, so non-ASCII text depends on the
            // machine's locale.
            description = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);

            // The first 8 bytes are the header (last index and value). A reply shorter than 8
            // characters makes Substring throw ArgumentOutOfRangeException.
            description = description.Substring(8); //the description text begins at index 8

            // The value is cached only after a successful read, so failures are retried on the
            // next call.
            systemStatisticsDescriptions[index] = description;
            
            return rc;
        }

        /// <summary>
        /// Get an individual statistic from an individual index.
        /// </summary>
        /// <param name="index">Index of the statistic to return. For indices greater than 4 statistics can be overwritten.</param>
        /// <param name="value">Statistics value of the requested index</param>
        /// <param name="description">Description of the statistics value of requested index</param>
        /// <param name="lastIndex">the last index of specified statistic</param>
        /// <returns>Result of the command</returns>
        public virtual int GetIndividualSystemStatistic(UInt16 index,ref UInt16 lastIndex, ref UInt32 value, ref string description)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_STATISTICS);

            cmdData.WriteUShort(4); //the statistics description command is index 4 of the get statistics sub commands

            cmdData.WriteUShort(index);

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // At least 8 bytes are needed to hold the last index at 2-3 and the value at 4-7. -1
            // sets this case apart from bus result codes.
            if (cmdData.ReceivedDataLength < 8)
                return -1;      //invalid response length

            lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmdData.ReceivedData, 4);

            // The description is everything after the 8-byte header. It is empty when the reply is
            // exactly 8 bytes.
            description = Encoding.Default.GetString(cmdData.ReceivedData, 8, cmdData.ReceivedDataLength - 8);

            return rc;
        }

        /// <summary>
        /// Get the current number of available statistic values
        /// </summary>
        /// <param name="StatisticsCount">Reference to the value of the number of available statistics</param>
        /// <returns>Result of the command</returns>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_STATISTICS);

            cmdData.WriteUShort(4); //the statistics description command is index 4 of the get statistics sub commands

            // The description sub command for index 1 is used here only for its header, whose
            // bytes 2-3 give the last index and are taken as the count.
            cmdData.WriteUShort(1);  //request index 1

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // The description and value in this reply are ignored.
            StatisticsCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return rc;
        }

        /// <summary>
        /// Get the PIN number of the specified section.
        /// </summary>
        /// <param name="section">The section of the PIN to request (0 is the full PIN)</param>
        /// <param name="pinNum">The PIN number of the associated section.</param>
        public virtual int GetPINNumber(UInt16 section, ref string pinNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_PART_NUMBER);

            cmdData.WriteUShort(section);

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
            {
                // On failure the PIN becomes 31 '0' characters, so callers indexing into it still
                // find a full-length string.
                pinNum = new string('0', 31);
                return rc;
            }

            //remove the null terminator
            pinNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Replace("\0","");

            // Shorter PINs are space-padded to 31 characters. PadRight does not truncate, so a
            // longer reply stays longer.
            pinNum = pinNum.PadRight(31);

            return rc;
        }

        /// <summary>
        /// Get a list of all faults
        /// </summary>
        /// <param name="faultList">A list of all faults</param>
        public virtual int GetFaultCodeList(ref List<UInt16> faultList)
        {
            // The list must already exist. It is cleared before the request, so a failed call
            // leaves it empty.
            faultList.Clear();

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_ERROR_WARN_LIST);

            cmdData.WriteByte(1);//the faults command is a parameter of 1

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // Codes are read in 2-byte pairs, and the length - 1 bound skips a trailing odd byte.
            // For example a 5-byte reply gives 2 codes.
            for (int i = 0; i < (cmdData.ReceivedDataLength - 1); i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, i));
            }

            return rc;
        }

        /// <summary>
        /// Get a list of all warnings
        /// </summary>
        /// <param name="warningList">A list of all warnings</param>
        public virtual int GetWarningCodeList(ref List<UInt16> warningList)
        {
            // The list must be non-null, and it is emptied even when the request fails.
            warningList.Clear();

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_ERROR_WARN_LIST);

            cmdData.WriteByte(2);//the warnings command is a parameter of 2

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // Pairs of bytes become ushort codes, and an odd final byte is ignored.
            for (int i = 0; i < (cmdData.ReceivedDataLength - 1); i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, i));
            }

            return rc;
        }

        /// <summary>
        /// Get the current temperature of the cold plate.
        /// </summary>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_THERMISTOR_TEMPERATURE);

            cmdData.WriteByte(0);//cold plate thermistor command is a parameter of 0

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // The temperature is a signed 16-bit value, so readings below zero survive. On failure
            // coldplateTemp keeps the caller's value.
            coldplateTemp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get the temperature of the water inlet
        /// </summary>
        /// <param name="temp">the (short) temperature</param>
        /// <returns>The result of executing the command</returns>
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_THERMISTOR_TEMPERATURE);

            cmdData.WriteByte(1);//water inlet thermistor command is a parameter of 1

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get the temperature of the water outlet
        /// </summary>
        /// <param name="temp">the (short) temperature</param>
        /// <returns>The result of executing the command</returns>
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_THERMISTOR_TEMPERATURE);

            cmdData.WriteByte(2);//water outlet thermistor command is a parameter of 2

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get the temperature of the specified half bridge master
        /// </summary>
        /// <param name="master">which bridge to read: 1-master1 or 2-master2</param>
        /// <param name="temp">the short temperature</param>
        /// <returns>The result of executing the command</returns>
        public virtual int GetHalfBridgeMasterThermistorTemperature(byte master, ref short temp)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_THERMISTOR_TEMPERATURE);

            // Master 1 and master 2 use parameters 8 and 10. Any other value returns -1 without
            // sending anything.
            if (master == 1)
            {
                cmdData.WriteByte(8);  //master 1 thermistor command is a parameter of 8
            }
            else if (master == 2)
            {
                cmdData.WriteByte(10);  //master 2 thermistor command is a parameter of 10
            }
            else
            {
                return -1;  //invalid half bridge number
            }

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get the temperature of the specified half bridge slave
        /// </summary>
        /// <param name="slave">which bridge to read: 1-slave1 or 2-slave2</param>
        /// <param name="temp">the short temperature</param>
        /// <returns>The result of executing the command</returns>
        public virtual int GetHalfBridgeSlaveThermistorTemperature(byte slave, ref short temp)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_THERMISTOR_TEMPERATURE);

            // Slave 1 and slave 2 use parameters 7 and 9, interleaved with the master parameters 8
            // and 10.
            if (slave == 1)
            {
                cmdData.WriteByte(7);  //slave 1 thermistor command is a parameter of 7
            }
            else if (slave == 2)
            {
                cmdData.WriteByte(9);  //slave 2 thermistor command is a parameter of 9
            }
            else
            {
                return -1;  //invalid half bridge number
            }

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Returns the requested boost module thermistor temperature
        /// </summary>
        /// <param name="T">The thermistor to read, 5-10</param>
        /// <param name="temp">the returned temperature as a 16-bit short</param>
        /// <returns>the exit status of the function</returns>
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_THERMISTOR_TEMPERATURE);
            int rc;

            if ((T >= 5) && (T <= 10))
            {
                // Boost thermistors 5-10 map to parameters 11-16, so T=5 sends 11 and T=10 sends
                // 16.
                byte index = (byte)(T + 6);
                cmdData.WriteByte(index);
            }
            else
            {
                // The range check comes before Execute, so a bad T sends nothing and leaves temp
                // unchanged.
                return -1;  //invalid param. T must be between 5 and 10
            }

            //done building thermister command, it's safe to call command only now

            rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get the temperature of the auxillary thermistor
        /// </summary>
        /// <param name="temp">the (short) temperature</param>
        /// <returns>The result of executing the command</returns>
        public virtual int GetAuxThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_THERMISTOR_TEMPERATURE);

            cmdData.WriteByte(17);//aux thermistor command is a parameter of 17

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get the temperature of the RF control thermistors.
        /// </summary>
        /// <param name="T">Specifies which thermistor to read</param>
        /// <param name="temp">the temperature of the requested RF control thermistor</param>
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_GET_THERMISTOR_TEMPERATURE);
            int rc;

            // The parameter mapping depends on the first PIN character, so PIN must be populated
            // and non-empty before this call.
            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // On these units T 1-6 maps to parameters 22-27, so T=1 sends 22.
                    byte index = (byte)(T + 21);
                    cmdData.WriteByte(index);
                }
                else
                {
                    return -1;  //invalid param. T must be between 1 and 6
                }
            }  
            else
            {
                // Other units have only two control thermistors, at fixed parameters 12 and 13.
                if (T == 1)
                    cmdData.WriteByte(12);  //control thermistor 1 command is a parameter of 12
                else if (T == 2)
                    cmdData.WriteByte(13);  //control thermistor 2 command is a parameter of 13
                else
                    return -1;  //invalid param. T must be 1 or 2
            }

            rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets the minimum frequency step size
        /// </summary>
        /// <param name="min">minimum frequency size in Hz</param>
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)Commands.CMD_FREQ_STEP_MIN_MAX);
            // The selector goes in SubCommand instead of the payload, so nothing is written to
            // cmdData.
            cmdData.SubCommand = 1;

            int rc = Comm.Execute(cmdData, true);

            if (rc != (int)AECommLibrary.AEResults.AE_RESULT_OK)
                return rc;

            // The value is a 4-byte unsigned step in Hz read from offset 0. On failure min keeps
            // the caller's value.
            min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return rc;
        }
    }
}
