/*
 * Reads logs, statistics, calibration values, clock, fault and snapshot data from the unit, each
 * through one or more request/response exchanges over Comm.Execute. Every method builds an
 * AEBusCmdData request, executes it, and if the result is nonzero returns that code at once
 * without reading the response. Only on 0 does it decode fixed byte offsets of ReceivedData into
 * the caller's ref or out arguments. The log and statistics readers request page after page until
 * the page index passes the last-page number the unit reports, collecting every page before
 * decoding. GetSnapshot also updates the shared RegulationMode member as a side effect, and
 * GetSystemStatisticsDefinition is a local lookup that sends nothing.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7432048_A00 :
        AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarningsNoClear,
        IBasicViewStandard,
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IFrequencyStep,
        IFrequencyStepGain,
        ITuningStep,
        IPulsingModeMinimal,
        IPulsingParametersMinusPulseArc,
        ISyncDelaySinglePulsingMinimal,
        IPulsingOutputMinimal,
        IPowerLimits,
        ISetPointRamping,
        IArcStatusMinusCumulative,
        INetworkBasic,
        IWatchdog,
        IPINReadOnly,
        IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        ILEDPanelMinusCalibration,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        ILoopOperationSendOnlyRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IMeasurementOnboardADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IRegisterEditor,
        IThermistorDCRFColdplateHeatedAmbient,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        ISerialPort,
        IRealTimeClock,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IEasyButton
    {
        #region IInternalLogging, ICommunicationLogging, ISweepLog

        // Reads the whole internal data log and splits it into entries. It first gathers the entry
        // bytes of every page into one buffer, then cuts that buffer at 0xFF bytes. Returns the
        // first nonzero Execute code, or 0. On failure logEntries has already been cleared, so the
        // caller sees an empty list.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Logging
            ushort currentPage = 0x00;
            // Starts at 0 so the do/while always fetches page 0. The real value comes from each
            // response.
            ushort lastPage = 0x00;

            logEntries.Clear();
            // Entry bytes from all pages are joined here before parsing, so an entry that crosses
            // a page boundary is reassembled whole.
            List<byte> rawDataLogEntries = new List<byte>();
            do
            {
                // The request is command 207, subcommand 24, followed by two ushorts. The first is
                // the log selector (0 here, 1 in the communication log reader) and the second is
                // the page to read.
                AEBusCmdData cmd = new AEBusCmdData((byte)207);

                cmd.SubCommand = 24;
                cmd.WriteUShort((ushort)0x00);
                cmd.WriteUShort(currentPage);

                // The second argument is passed as true for every exchange in this file.
                int returnValue = Comm.Execute(cmd, true);
                if (returnValue != 0)
                {
                    return returnValue;
                }

                // The last-page number is at response offset 2 and is reread on every page, so the
                // most recent response decides when the loop stops. With lastPage = 2, pages 0, 1
                // and 2 are fetched.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // The first 6 response bytes are a page header and are skipped. Everything after
                // them up to ReceivedDataLength is log data.
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    rawDataLogEntries.Add(cmd.ReceivedData[i]);
                }

                currentPage++;
            }
            while (currentPage <= lastPage);

            // Despite its name, itemLength holds the index of the next 0xFF, not a length.
            int startIndex = 0;
            int itemLength = 0;

            logEntries.Clear();
            while (rawDataLogEntries.Count > 0)
            {
                // The search begins one past startIndex so that the 0xFF opening the current entry
                // is not found again. Since startIndex is always a valid index, startIndex + 1 is
                // at most Count, and IndexOf then returns -1. Example: for bytes FF 10 20 FF 30,
                // the first search from 1 finds 3 and yields entry (0, 3); the next search from 4
                // finds nothing and yields the final entry (3, 2).
                itemLength = rawDataLogEntries.IndexOf(0xff, startIndex + 1);

                // Because the search starts at index 1 or later, a found index is always positive.
                // So this test is the same as "a 0xFF was found".
                if (itemLength > 0) // There is another item to be had! :)
                {
                    // Each entry starts at its own 0xFF and runs up to, but not including, the
                    // next 0xFF. If the buffer does not begin with 0xFF, the first entry still
                    // starts at index 0.
                    logEntries.Add(new DataLogEntry(rawDataLogEntries, startIndex, itemLength - startIndex));
                }
                else // There are no other items :(
                {
                    // When no further 0xFF exists, IndexOf returns -1 and the rest of the buffer
                    // becomes the last entry.
                    logEntries.Add(new DataLogEntry(rawDataLogEntries, startIndex, rawDataLogEntries.Count - startIndex));
                    break;
                }

                // The found 0xFF becomes the start of the next entry.
                startIndex = itemLength;
            }

            // An empty buffer skips the parse loop, so a log with no data bytes returns 0 with an
            // empty list.
            return 0;
        }

        // Reads the communication log with the same paging and 0xFF splitting as
        // GetInternalDataLogContents. It differs only in the selector word sent. The two readers
        // share no code, so a change to the page layout or the entry splitting must be made in
        // both.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            // Comm Log
            ushort currentPage = 0x00;
            ushort lastPage = 0x00;

            logEntries.Clear();
            List<byte> rawDataLogEntries = new List<byte>();
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)207);

                cmd.SubCommand = 24;
                // Selector 1 picks the communication log. The page number follows in the second
                // ushort.
                cmd.WriteUShort((ushort)0x01);
                cmd.WriteUShort(currentPage);

                int returnValue = Comm.Execute(cmd, true);
                if (returnValue != 0)
                {
                    return returnValue;
                }

                // Reread on each page, as in the internal log reader, so the unit's latest
                // last-page value ends the loop.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    rawDataLogEntries.Add(cmd.ReceivedData[i]);
                }

                currentPage++;
            }
            while (currentPage <= lastPage);

            int startIndex = 0;
            int itemLength = 0;

            logEntries.Clear();
            // Splitting is identical to the internal log: each entry runs from one 0xFF to the
            // next, and the tail after the last 0xFF becomes the final entry.
            while (rawDataLogEntries.Count > 0)
            {
                itemLength = rawDataLogEntries.IndexOf(0xff, startIndex + 1);

                if (itemLength > 0) // There is another item to be had! :)
                {
                    logEntries.Add(new DataLogEntry(rawDataLogEntries, startIndex, itemLength - startIndex));
                }
                else // There are no other items :(
                {
                    logEntries.Add(new DataLogEntry(rawDataLogEntries, startIndex, rawDataLogEntries.Count - startIndex));
                    break;
                }

                startIndex = itemLength;
            }

            return 0;
        }

        // Reads a 16-bit status word with command 207, subcommand 25, sending a single zero
        // ushort. RfDriveStatus is left unchanged when Execute fails.
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);

            cmd.SubCommand = 25;
            cmd.WriteUShort((ushort)0);

            int retValue = Comm.Execute(cmd, true);
            if (retValue != 0)
                return retValue;

            // BitConverter reads in the host's byte order, as do all the other BitConverter reads
            // in this file.
            RfDriveStatus = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retValue;
        }

        // Reads one page of the sweep log per call. The caller drives paging by passing page and
        // reading back lastPage, unlike the log readers above, which loop internally. entries is
        // cleared only after a successful exchange, so on failure it keeps its old contents.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);

            cmd.SubCommand = 27;
            cmd.WriteUShort(page);

            int retValue = Comm.Execute(cmd, true);
            if (retValue != 0)
                return retValue;

            // The last-page number sits at offset 2, the same header position used by the data log
            // pages.
            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            // Offset 4 gives the number of entry bytes that follow the 6-byte header.
            ushort pageBytes = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // Converts the byte count into an end offset in ReceivedData. For example, 16 entry
            // bytes give an end of 22, so entries are read at offsets 6 and 14.
            pageBytes += 6;

            int currentByte = 6;
            entries.Clear();
            // Each entry takes 8 bytes: a uint time count, a short voltage and a ushort fBias. A
            // remainder shorter than 8 bytes still starts one more iteration while currentByte is
            // below the end.
            while (currentByte < pageBytes)
            {
                // Scales the raw count by DDSClockFrequency and divides by 2^32. Adding 2^31 first
                // rounds to the nearest integer instead of truncating. Example: a raw value of
                // 2^30 with a DDSClockFrequency of 1000 gives exactly 250.
                long newEntryTime = ((long)BitConverter.ToUInt32(cmd.ReceivedData, currentByte) * DDSClockFrequency + 2147483648) / (long)4294967296;
                // The signed 16-bit value is divided by 2^15, giving a result from -1.0 up to just
                // under 1.0. For example, 16384 gives 0.5 and -32768 gives -1.0.
                float newEntryVoltage = (float)(BitConverter.ToInt16(cmd.ReceivedData, currentByte + 4) / (Math.Pow(2, 15)));
                // fBias is passed on unscaled.
                ushort newEntryfBias = BitConverter.ToUInt16(cmd.ReceivedData, currentByte + 6);

                entries.Add(new SweepLogEntry(newEntryTime, newEntryVoltage, newEntryfBias));
                // Steps to the next 8-byte entry.
                currentByte += 8;
            }

            return retValue;
        }

        #endregion

        #region IRegisterEditor

        // Reads one ushort offset for the given source with command 207, subcommand 29. The
        // request carries the source and then two zero words. offset is unchanged on failure.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);

            cmd.SubCommand = 29;
            cmd.WriteUShort(source);
            // The two trailing zero words are part of the request as sent. This method does not
            // vary them.
            cmd.WriteUShort(0x00);
            cmd.WriteUShort(0x00);

            int retValue = Comm.Execute(cmd, true);
            if (retValue != 0)
            {
                return retValue;
            }

            // The offset is the first two response bytes.
            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retValue;
        }

        // Reads a pair of ushorts for the given source with command 207, subcommand 30. The
        // minimum is at offset 0 and the maximum at offset 2. Both are left unchanged when Execute
        // fails.
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 30;
            cmd.WriteUShort(source);

            int retVal = 0;
            retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return retVal;
        }

        #endregion

        #region IThermistorDeltaTemperature

        // Reads a signed 16-bit correction for one source/thermistor pair with command 207,
        // subcommand 32. The request carries both numbers as ushorts, source first.
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 32;

            cmd.WriteUShort(Source);
            cmd.WriteUShort(Thermistor);

            int retVal = 0;
            retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // Read as Int16, so values at or above 0x8000 come back negative.
            ResistanceCorrection = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Reads a 32-bit signed value with command 207, subcommand 33, and scales it into a float.
        // The output is unchanged when Execute fails.
        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 33;

            cmd.WriteUShort(Source);

            int retVal = 0;
            retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // The Int32 is stored into the float first, then scaled in place by the next two
            // steps.
            ThermistorDeltaTemperature = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Dividing by 65536 and then multiplying by 2^8 nets out to the raw value divided by
            // 256. For example, a raw 6400 gives 25.0 and a raw -512 gives -2.0.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536;
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2, 8);

            return retVal;
        }

        #endregion

        #region IDCVoltageOffsetCalibration

        // Reads the DC voltage offset for a source with command 207, subcommand 34. The offset is
        // converted from the response bytes into a float.
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);

            cmd.SubCommand = 34;
            cmd.WriteUShort(Source);

            int retValue = Comm.Execute(cmd, true);

            if (retValue != 0)
            {
                return retValue;
            }

            // The whole response, from offset 0 through ReceivedDataLength, is handed to
            // ByteTools.ByteArrayToFixedPoint with the arguments 14 and 2. The double result is
            // narrowed to float.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2); 

            return retValue;
        }

        #endregion

        #region IDCCurrentOffsetCalibration

        // Reads the DC current offset with command 207, subcommand 35. The decoding is identical
        // to GetDCVoltageOffset, including the fixed-point arguments.
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);

            cmd.SubCommand = 35;
            cmd.WriteUShort(Source);

            int retValue = Comm.Execute(cmd, true);

            if (retValue != 0)
            {
                return retValue;
            }

            // Same conversion as the voltage offset. The two methods differ only in subcommand.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2);

            return retValue;
        }

        #endregion

        #region IMeasurementData: a/k correction factors

        // Reads two sets of four signed 16-bit factors for the given source and matrix. Unlike the
        // command-207 reads above, it uses the ColdfireMeasurement command with two byte
        // arguments. On failure every ref output keeps its previous value.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // The request body is just the source byte followed by the matrix byte, with no
            // subcommand.
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.ColdfireMeasurement);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);

            int retVal = 0;
            retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // The first 8 response bytes hold the four real factors, in the order K11, K12, K21,
            // K22.
            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);

            // Bytes 8 to 15 hold the four reac factors in the same K11, K12, K21, K22 order. At
            // least 16 response bytes are read in total.
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return retVal;
        }

        #endregion

        #region ISerialPort

        // Reads address, rate and interface bytes for one serial port with the ComParam command.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned on every path, so all three are zeroed first. A
            // failed Execute therefore returns with all three at 0.
            address = 0x00;
            rate = 0x00;
            serialInterface = 0x00;

            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.ComParam);
            cmd.WriteByte(serialPort);

            int retVal = 0;
            retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // The three values are the first three response bytes, in order, with no scaling.
            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return retVal;
        }

        #endregion

        #region IFaultsWarningsNoClear

        // Reads the masked fault codes with the MaskedFault command and a single 0 byte. The list
        // is cleared before the exchange, so the caller gets an empty list on failure.
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.MaskedFault);

            cmd.WriteByte(0);

            int retVal = 0;
            retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // Reads whole 2-byte codes only; a trailing odd byte is ignored. For example, 5
            // response bytes give codes at offsets 0 and 2, and 0 or 1 bytes give an empty list.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return retVal;
        }

        #endregion

        #region IRealTimeClock

        // Reads the real-time clock with the ReadRTC command, which sends no arguments. The seven
        // time fields are the first seven response bytes.
        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            // Time is created before the exchange because it is an out parameter. On failure the
            // caller receives a freshly constructed RTC with no fields set from the unit.
            Time = new VFP.Forms.Configuration.RTC.RTC();
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.ReadRTC);

            int retVal = 0;
            retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // Bytes 0 to 6 are seconds, minutes, hours, day of week, day, month and year. Each is
            // copied as received; unlike the coldplate statistics, no BCD conversion is applied
            // here.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return retVal;
        }

        #endregion

        #region IBasicViewStandard

        // Fills the dictionary with the current readings. Each key gets its own new byte array,
        // overwriting any earlier array for that key. Keys a branch does not set keep whatever the
        // caller left there; for example, ControlLoopStatus is written only in the first branch.
        // Also updates the RegulationMode member from the response.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two modes use different snapshot commands with different layouts. Offsets 0-23
            // are the same in both, but the regulation and control mode bytes sit at 28/29 in
            // ALTEVEL mode and at 24/25 otherwise, and only ALTEVEL mode has the control loop
            // status at 26.
            if (AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // In AE mode the snapshot is read with command 222, which sends no arguments.
                AEBusCmdData cmd = new AEBusCmdData((byte)222);
                int returnValue = Comm.Execute(cmd, true);

                if (returnValue != 0)
                {
                    return returnValue;
                }

                // The 2-byte values are copied raw, with no byte-order conversion. Decoding them
                // is left to the consumer.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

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

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte. For example, 0x20 gives 1 and
                // 0x1F gives 0. This relies on ProcessStatus having been copied just above.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Offsets 24 and 25 are not copied in this branch.
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // The array is two bytes long but only the first is filled, so the second byte is
                // always 0.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // Updates the class's RegulationMode from the snapshot, so every successful
                // snapshot refreshes it as a side effect.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full keeps a copy of the entire response for consumers that need fields not
                // split out above.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
            else
            {
                // Outside AE mode, command 219 is used instead, also with no arguments.
                AEBusCmdData cmd = new AEBusCmdData((byte)219);
                int returnValue = Comm.Execute(cmd, true);

                if (returnValue != 0)
                {
                    return returnValue;
                }

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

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

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Same two-byte array with one byte filled as in the AE branch. Only the source
                // offset differs.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                // Regulation mode is at offset 24 here and control mode at 25. No
                // ControlLoopStatus entry is written in this branch.
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);
                return 0;
            }
        }

        #endregion

        #region IAutoRun

        // Reads the statistics table with the AeModeStats command, selector 0 and page 0. Each
        // 4-byte group becomes one UInt32.
        public virtual int GetSystemStatistics(ref UInt32[] stats)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.AeModeStats);

            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int retValue = Comm.Execute(cmd, true);
            if (retValue != 0)
            {
                return retValue;
            }

            // stats is replaced with a new array sized by the response, discarding the caller's
            // array. Trailing bytes that do not fill 4 are dropped; for example, 10 bytes give 2
            // entries.
            stats = new UInt32[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }

            return retValue;
        }

        // Collects every fault statistic record across all pages with AeModeStats, selector 1.
        // Each record is a ushort code paired with a uint value. Returns the first nonzero Execute
        // code, or 0.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {

            // The caller's list is replaced, not cleared. If a later page fails, the caller's
            // reference already holds the records read so far.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort currentPage = 0;
            ushort lastPage = 0;
            ushort recordsInPage = 0;
            int currentIndex = 0;
            int retValue = 0;

            // Runs at least once, requesting page 0 first and continuing until currentPage passes
            // lastPage.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.AeModeStats);
                cmd.WriteUShort(1);
                cmd.WriteUShort(currentPage);

                retValue = Comm.Execute(cmd, true);

                if (retValue != 0)
                {
                    return retValue;
                }

                // Each page header gives the last page at offset 2 and the number of records in
                // this page at offset 4.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                recordsInPage = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                // Only recordsInPage records are read, regardless of how many bytes the response
                // holds.
                for (int i = 0; i < recordsInPage; i++)
                {
                    // Records are 6 bytes and begin right after the 6-byte header, so record i
                    // starts at (i + 1) * 6. For example, record 0 is at 6, with its ushort at 6
                    // and its uint at 8, and record 1 is at 12.
                    currentIndex = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, currentIndex), BitConverter.ToUInt32(cmd.ReceivedData, currentIndex + 2)));
                }

                currentPage++;
            }
            while (currentPage <= lastPage);

            // Reaching here means every page's Execute returned 0, so this is 0.
            return retValue;
        }

        // Same paging and 6-byte record layout as GetFaultStats, but with selector 2 for warnings.
        // Changes to the record format must be kept in step in both methods.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Replaces the caller's list, so partial results stay visible if a later page fails.
            warningStats = new List<Tuple<ushort, uint>>();
            ushort currentPage = 0;
            ushort lastPage = 0;
            ushort recordsInPage = 0;
            int currentIndex = 0;
            int retValue = 0;

            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.AeModeStats);
                cmd.WriteUShort(2);
                cmd.WriteUShort(currentPage);

                retValue = Comm.Execute(cmd, true);

                if (retValue != 0)
                {
                    return retValue;
                }

                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                recordsInPage = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < recordsInPage; i++)
                {
                    currentIndex = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, currentIndex), BitConverter.ToUInt32(cmd.ReceivedData, currentIndex + 2)));
                }

                currentPage++;
            }
            while (currentPage <= lastPage);
            
            return retValue;
        }

        // Reads the RF and DC maximum coldplate temperatures with their timestamps using
        // AeModeStats, selector 3, page 0. The response is two 12-byte blocks, RF at offsets 0 to
        // 11 and DC at 12 to 23. All sixteen outputs keep their old values if Execute fails.
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay,
                                                                ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
                                                                ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay,
                                                                ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            // Only page 0 is requested. Unlike the fault and warning statistics, this reader does
            // not page.
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.AeModeStats);
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);
            int retValue = Comm.Execute(cmd, true);
            if (retValue != 0)
            {
                return retValue;
            }
            // A signed 32-bit temperature opens each block, followed by time bytes decoded with
            // ByteTools.BCDByteToInt.
            rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Within each block the time bytes run from byte 4 (the millisecond field) up to byte
            // 11 (year). Byte 8 of the block, offset 8 here and 20 for DC, is not read.
            rfYear = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            rfMonth = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            rfDay = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            rfHour = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            rfMinute = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            rfSecond = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The decoded byte is multiplied by 10, so a decoded 37 yields 370.
            rfMilli = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            // The DC block repeats the RF layout shifted by 12, so each DC offset is the RF offset
            // plus 12.
            dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);
            dcYear = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[23]);
            dcMonth = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[22]);
            dcDay = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[21]);
            dcHour = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[19]);
            dcMinute = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[18]);
            dcSecond = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[17]);
            dcMilli = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[16]) * 10;

            return retValue;
        }

        // Maps a statistics index to its display text without contacting the unit. It returns 0
        // and sets description for indices 1 to 65 and 67 to 76. Any other index, including 0 and
        // 66, returns -1 and leaves description unchanged. Several indices share the same text.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            switch (index)
            {
                // Indices 1 to 40 name processor and FPU exception counters.
                case 1:
                {
                    description = "Unexpected Interrupt";
                    return 0;
                }
                case 2:
                {
                    description = "Access Error";
                    return 0;
                }
                case 3:
                {
                    description = "Address Error";
                    return 0;
                }
                case 4:
                {
                    description = "Illegal Instruction";
                    return 0;
                }
                case 5:
                {
                    description = "Divide By Zero";
                    return 0;
                }
                case 6:
                {
                    description = "Privilege Violation";
                    return 0;
                }
                case 7:
                {
                    description = "Trace";
                    return 0;
                }
                case 8:
                {
                    description = "Unimplemented Line - a Opcode";
                    return 0;
                }
                case 9:
                {
                    description = "Unimplemented Line - f Opcode";
                    return 0;
                }
                case 10:
                {
                    description = "Debug Interrupt";
                    return 0;
                }
                case 11:
                {
                    description = "Format Error";
                    return 0;
                }
                case 12:
                {
                    description = "Uninitialized Interrupt";
                    return 0;
                }
                case 13:
                {
                    description = "Spurious Interrupt";
                    return 0;
                }
                case 14:
                {
                    description = "Unsupported Instruction";
                    return 0;
                }
                case 15:
                {
                    description = "User Spurious Interrupt";
                    return 0;
                }
                case 16:
                {
                    description = "Unexpected Birq Interrupt 0";
                    return 0;
                }
                case 17:
                {
                    description = "Unexpected Birq Interrupt 1";
                    return 0;
                }
                case 18:
                {
                    description = "Unexpected Birq Interrupt 2";
                    return 0;
                }
                case 19:
                {
                    description = "Unexpected Birq Interrupt 3";
                    return 0;
                }
                case 20:
                {
                    description = "Unexpected Birq Interrupt 4";
                    return 0;
                }
                case 21:
                {
                    description = "Unexpected Birq Interrupt 5";
                    return 0;
                }
                case 22:
                {
                    description = "Unexpected Birq Interrupt 6";
                    return 0;
                }
                case 23:
                {
                    description = "Unexpected Birq Interrupt 7";
                    return 0;
                }
                case 24:
                {
                    description = "Unexpected Birq Interrupt 8";
                    return 0;
                }
                case 25:
                {
                    description = "Unexpected Birq Interrupt 9";
                    return 0;
                }
                case 26:
                {
                    description = "Unexpected Birq Interrupt A";
                    return 0;
                }
                case 27:
                {
                    description = "Unexpected Birq Interrupt B";
                    return 0;
                }
                case 28:
                {
                    description = "Unexpected Birq Interrupt C";
                    return 0;
                }
                case 29:
                {
                    description = "Unexpected Birq Interrupt D";
                    return 0;
                }
                case 30:
                {
                    description = "Unexpected Birq Interrupt E";
                    return 0;
                }
                case 31:
                {
                    description = "Unexpected Birq Interrupt F";
                    return 0;
                }
                case 32:
                {
                    description = "PC Breakpoint Debug Interrupt";
                    return 0;
                }
                case 33:
                {
                    description = "FPU Branch Unordered";
                    return 0;
                }
                case 34:
                {
                    description = "FPU Inexact Result";
                    return 0;
                }
                case 35:
                {
                    description = "FPU Divide By Zero";
                    return 0;
                }
                case 36:
                {
                    description = "FPU Underflow";
                    return 0;
                }
                case 37:
                {
                    description = "FPU Operand Error";
                    return 0;
                }
                case 38:
                {
                    description = "FPU Overflow";
                    return 0;
                }
                case 39:
                {
                    description = "FPU Input NAN";
                    return 0;
                }
                case 40:
                {
                    description = "FPU Input Denormalized";
                    return 0;
                }
                case 41:
                {
                    description = "Comm Slot CPU EEPROM Access Events";
                    return 0;
                }
                case 42:
                {
                    description = "Motherboard EEPROM Access Events";
                    return 0;
                }
                case 43:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 44:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 45:
                {
                    description = "Com Slot EEPROM Access Events";
                    return 0;
                }
                case 46:
                {
                    description = "User Card EEPROM Access Events";
                    return 0;
                }
                case 47:
                {
                    description = "Measurement Card EEPROM Access Events";
                    return 0;
                }
                case 48:
                {
                    description = "ColdFire CPU Module EEPROM Access Events";
                    return 0;
                }
                case 49:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 50:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 51:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 52:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 53:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 54:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 55:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 56:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 57:
                {
                    description = "Diagnostic EEPROM Access Events";
                    return 0;
                }
                case 58:
                {
                    description = "DC Control EEPROM Access Events";
                    return 0;
                }
                case 59:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 60:
                {
                    description = "Reserved for future EEPROM Access Events";
                    return 0;
                }
                case 61:
                {
                    description = "Data Log EEPROM Access Events";
                    return 0;
                }
                case 62:
                {
                    description = "Unit On Events and Output On Events";
                    return 0;
                }
                case 63:
                {
                    description = "Reserved for future use";
                    return 0;
                }
                case 64:
                {
                    description = "Unit On Time(Seconds), Output On Time(Seconds), Unit Idle Time, (Seconds)";
                    return 0;
                }
                case 65:
                {
                    description = "Reserved for future use";
                    return 0;
                }
                // The index after 65 handled here is 67, so 66 falls through to the default.
                case 67:
                {
                    description = "Total Delivered Energy Output(kW hours)";
                    return 0;
                }
                case 68:
                {
                    description = "Reserved for future use";
                    return 0;
                }
                case 69:
                {
                    description = "Unit Unlock Command Events";
                    return 0;
                }
                case 70:
                {
                    description = "Max Coldplate Temperature(degrees C)";
                    return 0;
                }
                case 71:
                {
                    description = "Overtemp Warning Time(Seconds)";
                    return 0;
                }
                case 72:
                {
                    description = "Total Dissipated Energy(kW hours)";
                    return 0;
                }
                case 73:
                {
                    description = "Low Line Warning Time(Seconds)";
                    return 0;
                }
                case 74:
                {
                    description = "High Line Warning Time(Seconds)";
                    return 0;
                }
                case 75:
                {
                    description = "High DC Bus Fault Time(Seconds)";
                    return 0;
                }
                case 76:
                {
                    description = "Output On By Setpoint Events";
                    return 0;
                }
                // Unknown indices are reported with -1 rather than an exception, and description
                // keeps the caller's value.
                default:
                {
                    return -1;
                }
            }
        }

        #endregion
    }
}
