/*
 * Reads live snapshots, statistics, fault and warning code lists, impedance and temperatures from
 * the device over the command bus. Each method builds an AEBusCmdData request, sends it with
 * Comm.Execute, and returns that call's nonzero code at once if it fails; otherwise it decodes
 * fixed byte offsets of ReceivedData into its ref outputs. GetSnapshot picks one of two response
 * layouts by AppStatus.VFP_MODE and fills the rest of the snapshot through
 * GetDCVoltage/GetDCCurrent/GetDCPower or GetImpedance. The statistics methods share the
 * READ_SYSTEM_STATISTICS command and differ in the sub-code and the index or offset sent with it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor; 
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog; 
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Tools;
using VFP.Lib;


namespace VFP.Devices
{
    partial class Device_7434738_A00
    
    {


        /// <summary>
        /// Fills the caller's dictionary in place, keyed by SnapshotVars, with raw byte slices
        /// rather than scaled values. Keys are assigned, not added, so existing entries are
        /// overwritten. Any key a branch does not write keeps its earlier value; for example, the
        /// second branch never sets ControlLoopStatus. Returns the first Comm.Execute failure,
        /// otherwise 0.
        /// </summary>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {

            AEBusCmdData cmd;
            int result;
            ushort read;

            // The two modes use different request codes and different response layouts, so every
            // offset below belongs to its own branch and cannot be shared.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                
                // The request is command byte 222 followed by a single data byte 2.
                cmd = new AEBusCmdData((byte)222);
                cmd.WriteByte(2);

                result = Comm.Execute(cmd, true);
                if (result != 0)
                    return result;

                // Each field gets a fresh array sized to its width, 2 or 4 bytes, and is copied
                // from a fixed offset. Bytes 24–27 and 54 are not read here, and the payload jumps
                // from offset 56 to 120.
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
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the low byte of the 2-byte regulation mode is kept in the RegulationMode
                // member, for code that reads it outside the snapshot.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.OutputPhase] = new byte[2];
                Array.Copy(cmd.ReceivedData, 22, snapshotValues[SnapshotVars.OutputPhase], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.State0OutputPhase] = new byte[2];
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);
                // OutputOn is not sent as its own field; it is bit 5 of the first ProcessStatus
                // byte. For example, 0x25 >> 5 = 1 and 1 & 1 = 1 (on), while 0x1F >> 5 = 0 (off).
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)(((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01));
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is the single byte at 55, skipping byte 54 after the 2-byte
                // ControlLoopStatus at 52.
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                Array.Copy(cmd.ReceivedData, 120, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);
                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 124, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);
                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(cmd.ReceivedData, 128, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);
                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 132, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                // In this mode the DC readings come from three separate calls, not from the
                // snapshot payload. A failed call only skips its key, and the method still returns
                // 0.
                read = 0;
                result = GetDCVoltage(ref read);
                if (result == 0)
                {
                    // BitConverter.GetBytes on a ushort gives 2 bytes in host byte order, the same
                    // width as the DC fields the other branch copies from the payload.
                    snapshotValues[SnapshotVars.DCVoltage] = BitConverter.GetBytes(read);
                }

                // read is not reset here, so it still holds the voltage on entry. The dictionary
                // only takes it after a successful return.
                result = GetDCCurrent(ref read);
                if (result == 0)
                {
                    snapshotValues[SnapshotVars.DCCurrent] = BitConverter.GetBytes(read);
                }

                result = GetDCPower(ref read);
                if (result == 0)
                {
                    snapshotValues[SnapshotVars.DCPower] = BitConverter.GetBytes(read);
                }

                // Full keeps the whole received payload so that consumers can decode fields this
                // method does not split out.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
            else
            {
                // Here the request is command byte 219 with one data byte 0x10, and the reply
                // carries the DC readings but not the impedance.
                cmd = new AEBusCmdData((byte)219);
                cmd.WriteByte(0x10);

                int result9 = Comm.Execute(cmd, true);
                if (result9 != 0)
                    return result9;

                // All arrays are allocated before any copy so that every key named here exists
                // even though the copies follow in a separate block.
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                snapshotValues[SnapshotVars.DCPower] = new byte[2];
                snapshotValues[SnapshotVars.DCVoltage] = new byte[2];
                snapshotValues[SnapshotVars.DCCurrent] = new byte[2];
                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                snapshotValues[SnapshotVars.OutputPhase] = new byte[2];
                snapshotValues[SnapshotVars.State0OutputPhase] = new byte[2];

                // This layout places each value at a different offset than the first branch; for
                // example, Frequency is at 20 here and at 16 there.
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                // OutputOn is derived from bit 5 of ProcessStatus byte 0 exactly as in the first
                // branch, so it must come after the ProcessStatus copy on the line above.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)(((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01));
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                Array.Copy(cmd.ReceivedData, 58, snapshotValues[SnapshotVars.DCPower], 0, 2);
                Array.Copy(cmd.ReceivedData, 60, snapshotValues[SnapshotVars.DCVoltage], 0, 2);
                Array.Copy(cmd.ReceivedData, 62, snapshotValues[SnapshotVars.DCCurrent], 0, 2);
                Array.Copy(cmd.ReceivedData, 64, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);
                Array.Copy(cmd.ReceivedData, 68, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);
                Array.Copy(cmd.ReceivedData, 72, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);
                Array.Copy(cmd.ReceivedData, 76, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);
                Array.Copy(cmd.ReceivedData, 80, snapshotValues[SnapshotVars.OutputPhase], 0, 2);
                Array.Copy(cmd.ReceivedData, 82, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                // Impedance is fetched separately. State 1 fills the unprefixed keys, and state 0
                // fills the State0 keys only when the device reports dual pulsing. A failed read
                // leaves those keys as they were and does not change the 0 return.
                int real = 0;
                int imaginary = 0;
                result9 = GetImpedance(1, ref real, ref imaginary);
                if (result9 == 0)
                {
                    snapshotValues[SnapshotVars.RealImpedance] = BitConverter.GetBytes(real);
                    snapshotValues[SnapshotVars.ReactiveImpedance] = BitConverter.GetBytes(imaginary);
                }

                if (Features.DualPulsing)
                {
                    result9 = GetImpedance(0, ref real, ref imaginary);
                    if (result9 == 0)
                    {
                        snapshotValues[SnapshotVars.State0RealImpedance] = BitConverter.GetBytes(real);
                        snapshotValues[SnapshotVars.State0ReactiveImpedance] = BitConverter.GetBytes(imaginary);
                    }
                }
            
                return 0;
        
            }
        }

        /// <summary>
        /// Returns every statistic as a consecutive 4-byte unsigned value. The request carries
        /// sub-code GET_SYSTEM_STATISTICS and a zero argument.
        /// </summary>
        public virtual int GetSystemStatistics(ref uint[] stats) 
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_SYSTEM_STATISTICS);
            cmd.WriteUShort((ushort)SYSTEM_STATS_CODE.GET_SYSTEM_STATISTICS);
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;
            // Integer division drops any trailing partial word. A 10-byte reply gives 2 values,
            // and the last 2 bytes are ignored.
            stats = new uint[cmd.ReceivedDataLength/4];

            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }
            return result;

        }

        /// <summary>
        /// Collects (fault code, count) pairs across paged replies. The list is replaced at entry,
        /// so a failure partway through returns the error with only the pages read so far.
        /// </summary>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();
            ushort offset = 0;
            ushort count = 0;
            ushort total = 0;
            int index = 0;

            int result = 0;

            // Each page is requested by its offset. Bytes 2–3 of the reply give the total used as
            // the loop bound, and bytes 4–5 give the number of records in this page.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_SYSTEM_STATISTICS);
                cmd.WriteUShort((ushort)SYSTEM_STATS_CODE.GET_FAULT_STATS);
                cmd.WriteUShort(offset);

                result = Comm.Execute(cmd, true);
                if (result != 0)
                    return result;
                total = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                count = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < count; i++)
                {
                    // Records are 6 bytes each and start at byte 6, holding a 2-byte code and then
                    // a 4-byte value. With count 2, the records are read at offsets 6 and 12.
                    index = (i + 1) * 6;
                    
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, index), BitConverter.ToUInt32(cmd.ReceivedData, index + 2)));
                }
                // Offsets are requested from 0 up to and including the reported total. With total
                // = 2, three requests go out, for offsets 0, 1 and 2.
                offset++;
            } while (offset <= total);

            return result;
        }

        /// <summary>
        /// Follows the same paging and 6-byte record layout as GetFaultStats, with the
        /// GET_WARN_STATS sub-code.
        /// </summary>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort offset = 0;
            ushort count = 0;
            ushort total = 0;
            int index = 0;

            int result = 0;

            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_SYSTEM_STATISTICS);
                cmd.WriteUShort((ushort)SYSTEM_STATS_CODE.GET_WARN_STATS);
                cmd.WriteUShort(offset);

                result = Comm.Execute(cmd, true);
                if (result != 0)
                    return result;
                total = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                count = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < count; i++)
                {
                    index = (i + 1) * 6;

                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, index), BitConverter.ToUInt32(cmd.ReceivedData, index + 2)));
                }
                offset++;
            } while (offset <= total);

            return result;
        }

        /// <summary>
        /// Returns the recorded maximum coldplate temperature and the time it was stored, split
        /// into separate ref values.
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, 
            ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_SYSTEM_STATISTICS);
            cmd.WriteUShort((ushort)SYSTEM_STATS_CODE.GET_MAX_COLDPLATE_STAT);
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            // The temperature is a signed 32-bit value at bytes 0–3. The time fields follow from
            // byte 4 upward in reverse order, and byte 8 is not read.
            MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Each time byte goes through ByteTools.BCDByteToInt on its own. Year is returned as
            // that byte's value with no century added.
            Year = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The hundredths byte is scaled by 10 to give milliseconds. A converted value of 5
            // becomes 50.
            Milli = ByteTools.BCDByteToInt(cmd.ReceivedData[4])*10;

            return result;
        }

        /// <summary>
        /// Looks up a statistic's description text, caching it per index so that later calls for
        /// the same index send nothing to the device.
        /// </summary>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            

            // A cache hit returns 0 right away. A cached entry is never refreshed from the device.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_SYSTEM_STATISTICS);
            cmd.WriteUShort((ushort)SYSTEM_STATS_CODE.GET_SYSTEM_STATS_DEFN);
            cmd.WriteUShort(index);

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;
            description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // The first 8 decoded characters are dropped, which assumes the reply holds at least
            // that many before the text. GetIndividualSystemStatistic reads the same layout as 2
            // unused bytes, a 2-byte last index and a 4-byte value.
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;
            

            return result;
        }

        /// <summary>
        /// Uses the same definition sub-code but returns all parts of the reply: the last valid
        /// index, the value and the description. Nothing is cached.
        /// </summary>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {


            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_SYSTEM_STATISTICS);
            cmd.WriteUShort((ushort)SYSTEM_STATS_CODE.GET_SYSTEM_STATS_DEFN);
            cmd.WriteUShort(index);

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            // Replies shorter than the 8-byte header are rejected with -1 before any decoding. The
            // ref outputs are left unchanged in that case.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }

            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);
            
            return result;
        }

        /// <summary>
        /// Asks the definition sub-code for the statistics count by sending the
        /// GET_NUM_OF_STATISTICS code where an index would go. The count is read from bytes 2–3.
        /// </summary>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_SYSTEM_STATISTICS);
            cmd.WriteUShort((ushort)SYSTEM_STATS_CODE.GET_SYSTEM_STATS_DEFN);
            cmd.WriteUShort(STATISTICS_DEFN_CODE.GET_NUM_OF_STATISTICS);

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            
            return result;
        }

        /// <summary>
        /// Reads the list of fault codes. The caller's list must be non-null because it is cleared,
        /// not replaced, so on a failed request the caller gets back an empty list.
        /// </summary>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_ALARM_WARNING_CODE_LIST);
            cmd.WriteByte(ALARM_WARNING_CODE_LIST.READ_FAULT_CODE_LIST);

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            // Codes are 2 bytes each. Stopping at length − 1 ignores an odd trailing byte; for
            // example, 7 bytes give codes at 0, 2 and 4. An empty reply adds nothing.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i = i + 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return result;
        }
        /// <summary>
        /// Works the same way as GetFaultCodeList with the warning sub-code, including clearing the
        /// caller's non-null list before the request.
        /// </summary>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_ALARM_WARNING_CODE_LIST);
            cmd.WriteByte(ALARM_WARNING_CODE_LIST.READ_WARNING_CODE_LIST);

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            for (int i = 0; i < cmd.ReceivedDataLength - 1; i = i + 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return result;
        }

        /// <summary>
        /// Reads the most recent impedance for preset 0 or preset 1 as two signed 32-bit values. On
        /// failure the ref values keep what the caller passed in.
        /// </summary>
        public virtual int GetImpedance(int state, ref int real, ref int imaginary)
        {

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_RECENT_IMPEDANCE);

            if (state == 0)
            {
                cmd.WriteByte(IMPEDANCE_SENSING_CODE.READ_PRESET_0_IMPEDANCE);
            }
            else if (state == 1)
            {
                cmd.WriteByte(IMPEDANCE_SENSING_CODE.READ_PRESET_1_IMPEDANCE);
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            // The real part is at bytes 0–3 and the imaginary part at bytes 4–7.
            real = BitConverter.ToInt32(cmd.ReceivedData, 0);
            imaginary = BitConverter.ToInt32(cmd.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Reads the internal coldplate temperature as a signed 16-bit value from bytes 0–1. On
        /// failure the caller's value is left as it was.
        /// </summary>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_COLDPLATE_WATER_TEMP);
            cmd.WriteByte(COLDPLATE_WATER_TEMPERATURE.READ_INTERNAL_COLDPLATE_TEMP);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;
            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;


        }

        /// <summary>
        /// Uses the same temperature command as the coldplate read, with the water-in sub-code, and
        /// decodes a signed 16-bit value at byte 0.
        /// </summary>
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_COLDPLATE_WATER_TEMP);
            cmd.WriteByte(COLDPLATE_WATER_TEMPERATURE.READ_INTERNAL_WATER_IN);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;


        }

        /// <summary>
        /// Uses the same temperature command with the water-out sub-code, and decodes a signed
        /// 16-bit value at byte 0.
        /// </summary>
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND_CODE.READ_COLDPLATE_WATER_TEMP);
            cmd.WriteByte(COLDPLATE_WATER_TEMPERATURE.READ_INTERNAL_WATER_OUT);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;


        }

    }
}
