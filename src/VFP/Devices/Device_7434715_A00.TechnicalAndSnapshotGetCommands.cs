/*
 * Reads measurement, calibration, configuration-file, fault, serial-port, clock and snapshot data
 * from the device, one bus command per method. Each method builds an AEBusCmdData, mostly for
 * Read_MemoryMap with a subcommand, and writes its request arguments. It runs the command through
 * Comm.Execute and returns any nonzero result at once; only on 0 does it decode ReceivedData into
 * its ref or out parameters. The methods do not depend on each other, except that the two paged
 * readers take a start position and hand back the next one. GetSnapshot alone picks its command by
 * AppStatus.VFP_MODE, splits the reply into per-variable byte arrays, and updates the
 * RegulationMode and State0RegulationMode properties.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using VFP;
using VFP.Devices;
using VFP.Forms;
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
using VFP.Forms.Configuration.UserCard;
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
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434715_A00
    {
        /// <summary>
        /// Sends the FPGA selector and then the register offset as two ushort words after the
        /// subcommand, and reads one 16-bit value from the start of the reply. As in the other
        /// readers here, a nonzero Execute result is returned at once and value keeps whatever the
        /// caller passed in. A result of 0 means value was replaced.
        /// </summary>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.DCSectionFPGA;
            busCmd.WriteUShort(fpgaSelection);
            busCmd.WriteUShort(offset);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// The request carries only a zero placeholder word, so which status word comes back
        /// depends on the subcommand alone.
        /// </summary>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.MaskedFaultsNonVolatileMem;
            // reserved word
            busCmd.WriteUShort(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            status = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// The source selector is the only request word. The first two reply bytes become the scale
        /// factor as a raw unsigned number, with no conversion to a real amplitude here.
        /// </summary>
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.CEXOutputAmplitudeScaleFactor;
            // source argument
            busCmd.WriteUShort(source);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            scaleFactor = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Unlike the scale-factor read, this request is three words long: the source followed by
        /// two zero words, six argument bytes in all.
        /// </summary>
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.CEXOutputPhaseCalibrationValue;
            // source
            busCmd.WriteUShort(source);
            // reserved
            busCmd.WriteUShort(0);
            // Both reserved words are written; dropping one would shrink the request to four
            // argument bytes.
            busCmd.WriteUShort(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// The state arrives as an int, but the cast wraps it to its low 16 bits before sending, so
        /// 65537 goes out as 1 and -1 as 65535. The reply is read as a four-byte unsigned delay,
        /// unlike the two-byte values of the neighbouring readers.
        /// </summary>
        public virtual int GetActualMeasurementDelayTime(int state, ref uint delay)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.ActualMeasurementDelayTime;
            busCmd.WriteUShort((ushort)state);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            delay = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// The LEM selector is the only argument, and the first two reply bytes become the current.
        /// </summary>
        public virtual int GetBuckLEMCurrent(ushort lem, ref ushort current)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.BuckLEMCurrent;
            busCmd.WriteUShort(lem);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            current = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// GetDCVoltage, GetDCCurrent and GetDCPower share one shape. Each sends a zero argument
        /// word and reads one unsigned 16-bit value at reply offset 0. Each leaves its ref output
        /// untouched when Execute fails.
        /// </summary>
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.DCVoltage;
            busCmd.WriteUShort(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            voltage = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.DCCurrent;
            busCmd.WriteUShort(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            current = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.DCPower;
            busCmd.WriteUShort(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            power = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Turns the whole reply into 16-bit words. The caller's array is replaced by a new one
        /// sized from ReceivedDataLength rather than filled in place.
        /// </summary>
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.DCLatchedFaultLog;
            busCmd.WriteUShort(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            // Integer division drops an odd trailing byte, so a 9-byte reply gives 4 words. An
            // empty reply gives an empty array rather than null.
            data = new ushort[busCmd.ReceivedDataLength / sizeof(ushort)];
            for (int i = 0; i < data.Length; i++)
            {
                // Word i is read from bytes 2i and 2i+1, so entry 3 comes from offset 6.
                data[i] = BitConverter.ToUInt16(busCmd.ReceivedData, i * sizeof(ushort));
            }

            return ret;
        }

        /// <summary>
        /// Reads one page of the configuration error log starting at startEntry. It then overwrites
        /// startEntry and nextEntry with the positions reported in the reply and fills entries with
        /// the text items found. The list must be non-null. It is cleared only after a successful
        /// exchange, so on failure it keeps its old contents.
        /// </summary>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.ConfigErrorLog;

            busCmd.WriteUShort(startEntry);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            // Reply layout: bytes 0-1 hold the start entry, bytes 2-3 are skipped, bytes 4-5 hold
            // the next entry, and text begins at byte 6.
            startEntry = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(busCmd.ReceivedData, 4);  // 2 byte reserved section

            entries.Clear();
            // Only the bytes after the six-byte header are decoded as text, using
            // Encoding.Default.
            String buffer = Encoding.Default.GetString(busCmd.ReceivedData, 6, busCmd.ReceivedDataLength - 6);
            int index = 0;
            //ignore 2 byte reserved section and last entry because it maybe padded.
            while (true)
            {
                // A colon is searched for first and wins even when a period comes earlier, so
                // "A.B:C." yields "A.B" and then "C".
                index = buffer.IndexOf(':');
                // The test is greater than zero, so a separator at position 0 does not count as
                // found. For example, ":X." skips the leading colon, falls through to the period
                // search and yields the entry ":X".
                if (index > 0)
                {
                    entries.Add(buffer.Substring(0, (index)).Trim());
                    // Each item is cut at its separator, and parsing continues after it;
                    // separators are dropped and items trimmed. For example, " E1: E2." gives "E1"
                    // and then "E2".
                    buffer = buffer.Substring(index + 1);

                }
                else
                {
                    index = buffer.IndexOf('.');
                    if (index > 0)
                    {
                        entries.Add(buffer.Substring(0, (index)).Trim());
                        buffer = buffer.Substring(index + 1);
                    }
                    else
                    {
                        // Trailing text with neither separator at a positive index is discarded
                        // along with the buffer.
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads one page of the configuration file starting at startByte. The caller's array must
        /// be non-null. If it is shorter than 0xF8 bytes it is replaced by a new 0xF8-byte array;
        /// otherwise it is reused, and bytes past the copied payload keep their old values.
        /// </summary>
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            if (data.Length < 0xF8)
            {
                data = new byte[0xF8];
            }
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.ConfigFileData;

            busCmd.WriteUShort(startByte);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            // A reply too short to hold the three header words returns -1 without changing
            // startByte, pageLength or nextByte, though the array may already have been replaced
            // above.
            if (busCmd.ReceivedDataLength < 6)
            {
                return -1;
            }

            // parse out the fields passed back
            startByte = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(busCmd.ReceivedData, sizeof(ushort));
            nextByte = BitConverter.ToUInt16(busCmd.ReceivedData, 2 * sizeof(ushort));
            // The payload after the six header bytes is copied to the start of data, so a 70-byte
            // reply puts 64 bytes into data[0..63]. The copy length comes from ReceivedDataLength,
            // not from pageLength.
            Array.Copy(busCmd.ReceivedData, 6, data, 0, busCmd.ReceivedDataLength - 6);


            return ret;
        }

        /// <summary>
        /// The length is a four-byte unsigned value; this and GetActualMeasurementDelayTime are the
        /// two readers here that use ToUInt32.
        /// </summary>
        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.ConfigFileLength;

            busCmd.WriteUShort(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            length = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Returns the raw erase status word; its values are not interpreted here.
        /// </summary>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.ConfigEraseStatus;

            busCmd.WriteUShort(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            status = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.Read_MemoryMap);
            busCmd.SubCommand = Read_MemoryMap.CalibrationMode;
            busCmd.WriteUShort(0);  // not used but need to send something

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Uses its own main command instead of a memory-map subcommand and sends two single bytes,
        /// source then matrix. The reply is read as eight signed 16-bit factors at offsets 0 to 14.
        /// The four real factors K11, K12, K21 and K22 come first, then the four reactive ones in
        /// the same order.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22,
                                                                                        ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.MeasurementCorrectionFactors);

            busCmd.WriteByte(source);
            busCmd.WriteByte(matrix); // specific factors only: 0=ab, 1=cd, 2=ef, 3=gh


            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            // The signed conversion matters: raw 0xFFFF reads as -1 here, where the unsigned
            // readers above would give 65535.
            realK11 = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(busCmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(busCmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(busCmd.ReceivedData, 6);

            reacK11 = BitConverter.ToInt16(busCmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(busCmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(busCmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(busCmd.ReceivedData, 14);

            return ret;
        }

        /// <summary>
        /// Reads the settings of one serial port from a three-byte reply, in the order address,
        /// rate, interface.
        /// </summary>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.SerialPortParameters);
            busCmd.WriteByte(serialPort);

            // Out parameters must be set on every path, so all three are zeroed before the
            // exchange. A failed Execute returns with them still at 0.
            address = rate = serialInterface = 0;

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            address = busCmd.ReceivedData[0];
            rate = busCmd.ReceivedData[1];
            serialInterface = busCmd.ReceivedData[2];
            return ret;

        }

        #region public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        /// <summary>
        /// The list must be non-null. It is cleared before the exchange, so a failed read leaves it
        /// empty rather than holding old codes.
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.MaskedFaultsConfigErrorCodeList);
            busCmd.WriteByte(0);  // not used but need to send something

            int ret = Comm.Execute(busCmd, true);
            if (ret != 0) return ret;

            // The loop stops at ReceivedDataLength - 1 so each step has two bytes to read. A
            // 6-byte reply gives codes at offsets 0, 2 and 4. A 5-byte reply gives two codes and
            // ignores the last byte, and an empty reply gives none.
            for (int i = 0; i < (busCmd.ReceivedDataLength - 1); i += sizeof(ushort))
            {
                faultList.Add(BitConverter.ToUInt16(busCmd.ReceivedData, i));
            }

            return ret;
        }
        #endregion //public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)

        /// <summary>
        /// Sends the clock command with no argument bytes and reads a seven-byte reply in the order
        /// seconds, minutes, hours, day of week, day, month, year. Time is created before the
        /// exchange so the out parameter is assigned on every path. On failure it comes back as a
        /// fresh RTC with default fields.
        /// </summary>
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();
            byte day, month, dayOfWeek, hours, minutes, seconds, year;

            AEBusCmdData busCmd = new AEBusCmdData(MainCommand.RealTimeClockState);

            int ret;
            if ((ret = Comm.Execute(busCmd, true)) != 0) return ret;

            seconds = busCmd.ReceivedData[0];
            minutes = busCmd.ReceivedData[1];
            hours = busCmd.ReceivedData[2];
            dayOfWeek = busCmd.ReceivedData[3];
            day = busCmd.ReceivedData[4];
            month = busCmd.ReceivedData[5];
            year = busCmd.ReceivedData[6];

            // The bytes are copied as received, with no conversion or range check; the locals are
            // already bytes, so the casts change nothing.
            Time.Seconds = (byte)seconds;
            Time.Minutes = (byte)minutes;
            Time.Hours = (byte)hours;
            Time.DayOfWeek = (byte)dayOfWeek;
            Time.Day = (byte)day;
            Time.Month = (byte)month;
            Time.Year = (byte)year;

            return ret;
        }

        #region public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        /// <summary>
        /// Fills the caller's dictionary with one byte array per snapshot variable, cut from the
        /// reply at fixed offsets. The reply layout differs between the two modes, so offsets from
        /// one branch must not be used in the other. The dictionary must be non-null and is written
        /// by key, so existing keys are overwritten and others are kept. A failed exchange returns
        /// its code before any entry is written; success returns 0.
        /// </summary>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                #region AE Mode
                // In AE mode the plain snapshot command is sent with no argument, and its reply
                // starts with forward power at offset 0.
                AEBusCmdData busCmdData = new AEBusCmdData(MainCommand.LoadBinarySnapshot);

                // execute it
                int executeResult = Comm.Execute(busCmdData, true);

                if (executeResult != 0)
                    return executeResult;

                // get forward power
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                // get reflected power
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                // get delivered power
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // get setpoint
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                // In this layout the setpoint fields are two bytes wide; the other layout below
                // uses four.
                Array.Copy(busCmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // get real impedance
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                // get reactive impedance
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                // get frequency
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // get regulation mode
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the two-byte regulation mode goes into the property.
                // Bytes 22 and 23 are skipped before the State0 fields start at 24.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];	// for status bar display

                // get state0 forward power
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                // get state0 reflected power
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                // get state0 delivered power
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                // get state0 setpoint
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                // get state0 real impedance
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                // get state0 reactive impedance
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                // get state0 frequency
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                // get State0 regulation mode
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];	// for status bar display

                // get process status
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // fake XLE specific output on
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived rather than read: it is bit 5 of the first process-status
                // byte. So 0x20 or 0x3F give 1, and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // get control loop status (Not available from XPulse)
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // Bytes 50 and 51 are skipped, control loop status comes from 52-53, and the
                // control mode is the single byte at 55, skipping 54.
                Array.Copy(busCmdData.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // get the control mode
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(busCmdData.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // The whole reply is also stored under SnapshotVars.Full, sized to
                // ReceivedDataLength, so fields not split out above stay available.
                snapshotValues[SnapshotVars.Full] = new byte[busCmdData.ReceivedDataLength];
                Array.Copy(busCmdData.ReceivedData, snapshotValues[SnapshotVars.Full], busCmdData.ReceivedDataLength);
                #endregion
            }
            else
            {
                #region XPulse Mode
                // The other mode uses the peek form of the snapshot command, which takes one
                // argument byte, 7, written before Execute.
                AEBusCmdData busCmdData = new AEBusCmdData(MainCommand.LoadBinarySnapshotPeek);

                // command argument for XLE
                busCmdData.WriteByte(7);

                // execute it
                int executeResult = Comm.Execute(busCmdData, true);

                if (executeResult != 0)
                    return executeResult;

                // get forward power
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                // This reply has two leading bytes ahead of forward power, so every field sits at
                // a different offset than in the AE branch.
                Array.Copy(busCmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                // get reflected power
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                // get delivered power
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // get setpoint
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                // Setpoint is four bytes wide here, which shifts every later field; State0Setpoint
                // below is four bytes as well.
                Array.Copy(busCmdData.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);

                // get real impedance
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                // get reactive impedance
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                // get frequency
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // get regulation mode
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];	// for status bar display

                // get state0 forward power
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                // get state0 reflected power
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                // get state0 delivered power
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                // get state0 setpoint
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);

                // get state0 real impedance
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                // get state0 reactive impedance
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                // get state0 frequency
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(busCmdData.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                // get state0 regulation mode
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(busCmdData.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];	// for status bar display

                // get process status
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // Process status follows State0 regulation mode directly, at 50-53, and the
                // control mode comes next at 54 with no gap.
                Array.Copy(busCmdData.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // fake XLE specific output on
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Uses the same bit-5 derivation as the AE branch, applied to this layout's
                // process status.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // get controll mode
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // This branch writes no ControlLoopStatus entry, so that key keeps whatever the
                // dictionary held before, or stays absent.
                Array.Copy(busCmdData.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[busCmdData.ReceivedDataLength];
                Array.Copy(busCmdData.ReceivedData, snapshotValues[SnapshotVars.Full], busCmdData.ReceivedDataLength);
                #endregion
            }

            return 0;
        }
        #endregion //public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
    }
}
