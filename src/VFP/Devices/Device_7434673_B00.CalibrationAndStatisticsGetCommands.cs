/*
 * Reads calibration values, logs, statistics, fault and warning lists, temperatures and a process
 * snapshot from the connected generator over the AE bus. Each method builds one AEBusCmdData
 * request from a host command, sometimes a subcommand, and a few byte or ushort parameters. It
 * runs the request through Comm.Execute and returns that status at once when it is not OKAY;
 * otherwise it decodes fixed offsets of ReceivedData into its ref or out parameters. The log
 * readers and the fault and warning statistics readers repeat the request page by page, from page
 * 0 through the last page number each reply reports at offset 2. Beyond the arguments, the only
 * state written is the statistics description cache and, in the AE snapshot path, the
 * RegulationMode property.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Tools;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Logging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Monitor;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.SmithChart;

namespace VFP.Devices
{
    partial class Device_7434673_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo,
        IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe, IEditRecipe, IWatchdog,
        IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed4SingleCommand, IColdplateWaterThermistor, IThermistorResistanceCorrection,
        IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM,
        ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
    {
        // Data Logging
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Page counter sent with each request. The loop keeps fetching while it is at most the
            // last page the device reports, so a reply naming last page 2 leads to requests for
            // pages 0, 1 and 2.
            ushort currentPage = 0;
            ushort maxPage;
            int result;

            logEntries.Clear();

            // Payload bytes from every page are joined here before any entry is split out, so an
            // entry can cross a page boundary and still be rebuilt whole.
            List<byte> bytes = new List<byte>();

            do
            {
                AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
                data.SubCommand = (byte)VFPCommands.GETDATALOG;
                // The first request word selects the internal data log (0). The communication log
                // reader sends 1 here and otherwise pages and parses the same way.
                data.WriteUShort(0);
                data.WriteUShort(currentPage);

                // A failed page ends the whole read and returns the bus status. logEntries stays
                // empty because it was cleared above.
                result = Comm.Execute(data, true);
                if (result != (int)ResponseStatus.OKAY)
                    return result;

                // Reply bytes 2 and 3 hold the last page index. The first six reply bytes are
                // header and are skipped when the payload is copied.
                maxPage = BitConverter.ToUInt16(data.ReceivedData, 2);

                for (int index = 6; index < data.ReceivedDataLength; ++index)
                {
                    bytes.Add(data.ReceivedData[index]);
                }

                ++currentPage;
            }
            while (currentPage <= maxPage);

            int currentIndex = 0;
            int lastIndex;

            logEntries.Clear();

            // Entries are split on 0xFF. The search starts one past currentIndex so the 0xFF that
            // opens the current entry is not found again, and each entry runs up to but not
            // including the next 0xFF. For bytes FF 01 02 FF 03, the first entry is FF 01 02
            // (start 0, length 3), then FF 03 (start 3, length 2).
            while (bytes.Count > 0)
            {
                lastIndex = bytes.IndexOf((byte)0xFF, currentIndex + 1);
                if (lastIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(bytes, currentIndex, lastIndex - currentIndex));
                }
                else
                {
                    // With no further 0xFF, the rest of the buffer forms the last entry and the
                    // loop stops. An empty payload never enters the loop and gives an empty list.
                    logEntries.Add(new DataLogEntry(bytes, currentIndex, bytes.Count - currentIndex));
                    break;
                }
                currentIndex = lastIndex;
            }

            // A complete read returns 0 rather than the stored bus status.
            return 0;
        }

        // Communication Logging
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort currentPage = 0;
            ushort maxPage;
            int result;

            logEntries.Clear();

            List<byte> bytes = new List<byte>();

            do
            {
                AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
                data.SubCommand = (byte)VFPCommands.GETDATALOG;
                // Selector 1 requests the communication log; the paging and 0xFF splitting match
                // the internal data log reader.
                data.WriteUShort(1);
                data.WriteUShort(currentPage);

                result = Comm.Execute(data, true);
                if (result != (int)ResponseStatus.OKAY)
                    return result;

                maxPage = BitConverter.ToUInt16(data.ReceivedData, 2);

                for (int index = 6; index < data.ReceivedDataLength; ++index)
                {
                    bytes.Add(data.ReceivedData[index]);
                }

                ++currentPage;
            }
            while (currentPage <= maxPage);

            int currentIndex = 0;
            int lastIndex;

            logEntries.Clear();

            while (bytes.Count > 0)
            {
                lastIndex = bytes.IndexOf((byte)0xFF, currentIndex + 1);
                if (lastIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(bytes, currentIndex, lastIndex - currentIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(bytes, currentIndex, bytes.Count - currentIndex));
                    break;
                }
                currentIndex = lastIndex;
            }

            return 0;
        }
        /// <summary>
        /// Sends a single zero parameter and returns the first reply word as the raw 16-bit drive
        /// status.
        /// </summary>
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
            data.SubCommand = (byte)VFPCommands.GETRFDRIVESTATUS;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            RfDriveStatus = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // Sweep Log
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            // Reads one page per call. Unlike the data log readers, the caller drives paging with
            // the lastPage value taken from reply offset 2.
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
            data.SubCommand = (byte)(VFPCommands.GETSWEEPLOG);
            data.WriteUShort(page);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            lastPage = BitConverter.ToUInt16(data.ReceivedData, 2);
            ushort numEntries = BitConverter.ToUInt16(data.ReceivedData, 4);
            // The word at offset 4 is used as the byte length of the entry area that follows the
            // six header bytes, so adding 6 gives the end offset. A length of 16 ends at 22 and
            // yields two 8-byte entries, at offsets 6 and 14.
            numEntries = (ushort)(numEntries + 6);

            int entryOffset = 6;
            entries.Clear();
            for (; entryOffset < numEntries; entryOffset += 8)
            {
                // The first four bytes of an entry are a 32-bit word scaled by DDSClockFrequency
                // over 2^32. Adding 2^31 before the shift rounds to the nearest whole unit instead
                // of truncating. With a clock of 100000000, a word of 0x40000000 gives 25000000.
                long frequency = (long)((((ulong)(BitConverter.ToUInt32(data.ReceivedData, entryOffset))) * (ulong)DDSClockFrequency + (1L << 31)) >> 32); // Added rounding
                // Gamma is read as a signed Q15 value. Dividing by 32768 maps 16384 to 0.5 and
                // keeps every result between -1 and just under 1.
                float gamma = (float)(BitConverter.ToInt16(data.ReceivedData, entryOffset + 4) / Math.Pow(2, 15));
                // The last two bytes of each entry pass through as flags, uninterpreted.
                ushort flags = BitConverter.ToUInt16(data.ReceivedData, entryOffset + 6);
                entries.Add(new SweepLogEntry(frequency, gamma, flags));
            }
            return result;
        }

        // CEX Phase Calibration
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            // The source word is followed by two zero words, and only the first reply word is
            // returned as the offset.
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
            data.SubCommand = (byte)(VFPCommands.GETCEXPHASEOFFSETCALIBRATION);
            data.WriteUShort(source);
            data.WriteUShort(0);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            offset = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // Cold plate thermistor Man In Middle
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            // Source and thermistor select the reading. The correction comes back as a signed
            // 16-bit value, so negative corrections keep their sign.
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
            data.SubCommand = (byte)(VFPCommands.GETTHERMISTORRESISTANCECORRECTION);
            data.WriteUShort((ushort)Source);
            data.WriteUShort((ushort)Thermistor);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            ResistanceCorrection = BitConverter.ToInt16(data.ReceivedData, 0);

            return result;
        }

        // DC Section Man In Middle
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            // Reads one 16-bit register at offset within the FPGA chosen by fpgaSelection and
            // returns it raw.
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
            data.SubCommand = (byte)VFPCommands.GETDCSECTIONFPGAREGISTER;
            data.WriteUShort(fpgaSelection);
            data.WriteUShort(offset);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // CEX Control Man In Middle
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            // Unlike the two phase getters, this request carries only the source word, with no
            // trailing zero words.
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
            data.SubCommand = (byte)(VFPCommands.GETCEXOUTPUTAMPLITUDESCALEFACTOR);
            data.WriteUShort(source);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            scaleFactor = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // CEX Control Man In Middle
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            // Same request shape as GetCEXPhaseOffsetCalibration: the source, then two zero words,
            // with the value read from reply offset 0.
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
            data.SubCommand = (byte)(VFPCommands.GETCEXOUTPUTPHASECALIBRATIONVALUE);
            data.WriteUShort(source);
            data.WriteUShort(0);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // Calibration Mode
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Sends one zero parameter and takes the mode from the first reply word.
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.VFPCommand);
            data.SubCommand = (byte)(VFPCommands.GETCALIBRATIONMODE);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Uses FDSMCommand with no subcommand; the two request bytes pick source and matrix. The
        /// 16-byte reply holds two 2x2 matrices of signed words, real first and then reactive, each
        /// in K11, K12, K21, K22 order.
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(
                byte source, byte matrix,
                ref short realK11, ref short realK12, ref short realK21, ref short realK22,
                ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.FDSMCommand);
            data.WriteByte(source);
            data.WriteByte(matrix);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            realK11 = BitConverter.ToInt16(data.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(data.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(data.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(data.ReceivedData, 6);

            reacK11 = BitConverter.ToInt16(data.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(data.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(data.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(data.ReceivedData, 14);

            return result;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // C# requires out parameters to be set on every path, so they are zeroed first, and a
            // failed call hands them back as 0.
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SERIALPORTPARAMETERS);
            data.WriteByte(serialPort);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            // Reply bytes 0, 1 and 2 map to address, rate and interface, in that order.
            address = data.ReceivedData[0];
            rate = data.ReceivedData[1];
            serialInterface = data.ReceivedData[2];

            return result;
        }

        /// <summary>
        /// The list is cleared before the request, so a failed call leaves it empty. Codes are read
        /// as consecutive 16-bit words, and the i &lt; length - 1 bound ignores any odd trailing
        /// byte: a 5-byte reply gives two codes.
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.GETMASKEDFAULTS);
            data.WriteByte(0);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            for (int i = 0; i < (data.ReceivedDataLength - 1); i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData, i));
            }

            return result;
        }

        /// <summary>
        /// Time is created before the request, so on failure the caller gets a default RTC. Each
        /// field is the raw reply byte at its RTCIndex position, with no BCD decoding, unlike the
        /// cold-plate statistics below.
        /// </summary>
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.REALTIMECLOCK);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            Time.Seconds = data.ReceivedData[(int)RTCIndex.IDX_SECONDS];
            Time.Minutes = data.ReceivedData[(int)RTCIndex.IDX_MINUTES];
            Time.Hours = data.ReceivedData[(int)RTCIndex.IDX_HOURS];
            Time.DayOfWeek = data.ReceivedData[(int)RTCIndex.IDX_DAY];
            Time.Day = data.ReceivedData[(int)RTCIndex.IDX_DATE];
            Time.Month = data.ReceivedData[(int)RTCIndex.IDX_MONTH];
            Time.Year = data.ReceivedData[(int)RTCIndex.IDX_YEAR];

            return result;
        }

        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two snapshot commands share offsets 0 to 23. After that the layouts differ. The
            // ALTEVEL reply has control loop status at 26 and regulation and control mode at 28
            // and 29. The other reply has the modes at 24 and 25 and no control loop status.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // working with a kDifferent AE device - using the legacy command
                AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.PROCESSSNAPSHOT);

                int result = Comm.Execute(data, true);
                if (result != (int)ResponseStatus.OKAY)
                    return result;

                // Values are stored through the dictionary indexer, so existing keys are replaced
                // and any key this branch does not set keeps what the caller had.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(data.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(data.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(data.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(data.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(data.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(data.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(data.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(data.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is one bit of the first process-status byte. The byte is shifted right
                // by the kADV_IDX_RF_OUTPUT_ON_OFF index and masked with 1, so the result is 0 or
                // 1.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> (byte)IdxStatus.kADV_IDX_RF_OUTPUT_ON_OFF) & 1);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(data.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // RegulationMode gets a two-byte array, but only its first byte is copied from the
                // reply, so the second byte stays 0. The copied byte also updates the
                // RegulationMode property, which the other branch leaves alone.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(data.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(data.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Add in the byte[] that contains the entire received data packet.
                snapshotValues[SnapshotVars.Full] = new byte[data.ReceivedDataLength];
                // Full keeps all ReceivedDataLength bytes of the reply, so callers can reach
                // fields beyond those split out above.
                Array.Copy(data.ReceivedData, snapshotValues[SnapshotVars.Full], data.ReceivedDataLength);

                return result;
            }
            else
            {
                // working with ae_standalone
                AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.PROCESSSNAPSHOT2 /*0xDB*/);

                int result = Comm.Execute(data, true);
                if (result != (int)ResponseStatus.OKAY)
                    return result;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(data.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(data.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(data.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(data.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(data.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(data.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(data.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(data.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Same one-bit extraction as the AE branch, taken from the same process-status
                // offset 20.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> (byte)IdxStatus.kADV_IDX_RF_OUTPUT_ON_OFF) & 1);

                // This reply carries no control loop status, so that key is not written here, and
                // the RegulationMode property is not updated.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(data.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(data.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Add in the byte[] that contains the entire received data packet.
                snapshotValues[SnapshotVars.Full] = new byte[data.ReceivedDataLength];
                Array.Copy(data.ReceivedData, snapshotValues[SnapshotVars.Full], data.ReceivedDataLength);

                return result;
            }
        }

        /// <summary>
        /// The caller's array is replaced with one element per whole 4-byte group of the reply. A
        /// 10-byte reply gives two values, and its last two bytes are dropped.
        /// </summary>
        public virtual int GetSystemStats(ref UInt32[] stats)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SYSTEMSTATS);
            data.WriteUShort(0);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            stats = new UInt32[data.ReceivedDataLength / 4];

            for (int i = 0; i < stats.Length; ++i)
            {
                stats[i] = BitConverter.ToUInt32(data.ReceivedData, (i * 4));
            }
            return result;
        }

        /// <summary>
        /// SYSTEMSTATS category 1 returns fault statistics one page at a time. The caller's
        /// reference gets a new list at once, so if a later page fails, the caller keeps the
        /// entries gathered so far.
        /// </summary>
        public virtual int GetFaultStats(ref List<Tuple<UInt16, UInt32>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();

            UInt16 page = 0;
            UInt16 maxPage = 0;
            UInt16 entries = 0;
            int startByte;
            int result = 0;
            do
            {
                AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SYSTEMSTATS);
                data.WriteUShort(1);
                data.WriteUShort(page);

                result = Comm.Execute(data, true);
                if (result != (int)ResponseStatus.OKAY)
                    return result;

                maxPage = BitConverter.ToUInt16(data.ReceivedData, 2);
                // The word at offset 4 is used as a count of 6-byte records, which start right
                // after the 6-byte header: record 0 at offset 6 and record 1 at offset 12. Each
                // record is a 16-bit code followed by a 32-bit value.
                entries = BitConverter.ToUInt16(data.ReceivedData, 4);

                for (int i = 0; i < entries; ++i)
                {
                    startByte = (i + 1) * 6;// first two bytes will be the pages, second two bytes will count the number bytes, 6 bytes per entry.
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(data.ReceivedData, (int)startByte), BitConverter.ToUInt32(data.ReceivedData, (int)startByte + 2)));
                }
                ++page;
            }
            while (page <= maxPage);
            return result;
        }

        /// <summary>
        /// Same paging and record layout as GetFaultStats, with category 2 selecting warning
        /// statistics.
        /// </summary>
        public virtual int GetWarningStats(ref List<Tuple<UInt16, UInt32>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();

            UInt16 page = 0;
            UInt16 maxPage = 0;
            UInt16 entries = 0;
            int startByte;
            int result = 0;
            do
            {
                AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SYSTEMSTATS);
                data.WriteUShort(2);
                data.WriteUShort(page);

                result = Comm.Execute(data, true);
                if (result != (int)ResponseStatus.OKAY)
                    return result;

                maxPage = BitConverter.ToUInt16(data.ReceivedData, 2);
                entries = BitConverter.ToUInt16(data.ReceivedData, 4);

                for (int i = 0; i < entries; ++i)
                {
                    startByte = (i + 1) * 6;// first two bytes will be the pages, second two bytes will count the number bytes, 6 bytes per entry.
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(data.ReceivedData, (int)startByte), BitConverter.ToUInt32(data.ReceivedData, (int)startByte + 2)));
                }
                ++page;
            }
            while (page <= maxPage);
            return result;
        }

        /// <summary>
        /// Category 3 returns two 12-byte records, RF then DC. Each holds a signed 32-bit maximum
        /// temperature followed by timestamp bytes, read from offset 11 down to 4 for RF and from
        /// 23 down to 16 for DC. Byte 8 of the RF record and byte 20 of the DC record are not read.
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
                                   ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SYSTEMSTATS);
            data.WriteUShort(3);
            data.WriteUShort(0);

            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            // Max RF temperature
            rfMaxTemp = BitConverter.ToInt32(data.ReceivedData, 0);
            rfYear = ByteTools.BCDByteToInt(data.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(data.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(data.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(data.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(data.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(data.ReceivedData[5]);
            // The sub-second byte is decoded by BCDByteToInt and then multiplied by 10, so a
            // decoded 25 becomes 250.
            rfMilli = ByteTools.BCDByteToInt(data.ReceivedData[4]) * 10;
            // Max DC temperature
            dcMaxTemp = BitConverter.ToInt32(data.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(data.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(data.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(data.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(data.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(data.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(data.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(data.ReceivedData[16]) * 10;

            return result;
        }
        
        /// <summary>
        /// Descriptions are cached by index in systemStatisticsDescriptions. A hit returns OKAY
        /// with no bus traffic, and nothing in this method removes entries, so a description is
        /// fetched from the device at most once per index.
        /// </summary>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return (int)ResponseStatus.OKAY;
            }

            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SYSTEMSTATS);
            data.WriteUShort(4);
            data.WriteUShort(index);

            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            // The whole reply is decoded with the system default encoding, then its first 8
            // characters are dropped. Those are the header bytes that GetIndividualSystemStatistic
            // reads as the last index at 2 and the value at 4.
            description = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength);
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;

            return result;
        }

        /// <summary>
        /// Sends the same category 4 request as the definition lookup but is never cached, and it
        /// also returns the live value. A reply shorter than its 8-byte header returns -1 instead
        /// of a bus status.
        /// </summary>
        public virtual int GetIndividualSystemStatistic(UInt16 index, ref UInt16 lastIndex, ref UInt32 value, ref string description)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SYSTEMSTATS);
            data.WriteUShort(4);
            data.WriteUShort(index);

            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;
            if (data.ReceivedDataLength < 8)
                return -1;

            lastIndex = BitConverter.ToUInt16(data.ReceivedData, 2);
            value = BitConverter.ToUInt32(data.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(data.ReceivedData, 8, data.ReceivedDataLength - 8);

            return result;
        }

        /// <summary>
        /// Asks for statistic 1 and takes the word at offset 2 as the count.
        /// GetIndividualSystemStatistic returns that same field as lastIndex.
        /// </summary>
        public virtual int GetSystemStatisticsCount(ref UInt16 StatisticsCount)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SYSTEMSTATS);
            data.WriteUShort(4);
            data.WriteUShort(1);

            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            StatisticsCount = BitConverter.ToUInt16(data.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// StickyBits selector 1 returns fault codes and selector 2 returns warning codes. Both
        /// readers clear the list first and parse 16-bit words, ignoring any odd trailing byte.
        /// </summary>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.StickyBits);
            data.WriteByte(1);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            for (int i = 0; i < (data.ReceivedDataLength - 1); i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData, i));
            }

            return result;
        }

        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.StickyBits);
            data.WriteByte(2);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            for (int i = 0; i < (data.ReceivedDataLength - 1); i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(data.ReceivedData, i));
            }

            return result;
        }

        /// <summary>
        /// READTHERMISTOR item 0 is read as the cold plate. The water-in and water-out readers use
        /// items 1 and 2, and GetItemTemperature passes any item number through. Each takes the
        /// first reply word as a signed value, with no unit conversion here.
        /// </summary>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.READTHERMISTOR);
            data.WriteByte(0);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            coldplateTemp = BitConverter.ToInt16(data.ReceivedData, 0);
            return result;
        }

        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.READTHERMISTOR);
            data.WriteByte(itemNum);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return result;
        }

        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.READTHERMISTOR);
            data.WriteByte(1);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return result;
        }

        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.READTHERMISTOR);
            data.WriteByte(2);
            int result = Comm.Execute(data, true);
            if (result != (int)ResponseStatus.OKAY)
                return result;

            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// The sweep step queries send only the subcommand, with no parameters. The minimum and
        /// maximum come back as 32-bit words and the step-up gain as a 16-bit word, all at offset
        /// 0.
        /// </summary>
        public virtual int GetFrequencyStepMinimum(ref UInt32 min)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SWEEPCMDS);
            data.SubCommand = (byte)SWEEPCMD.MANINMIDDLE_GETSTEPMIN;

            int result = Comm.Execute(data, true);

            if (result != (int)ResponseStatus.OKAY)
                return result;

            //get data
            min = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        public virtual int GetFrequencyStepMaximum(ref UInt32 max)
        {

            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SWEEPCMDS);
            data.SubCommand = (byte)SWEEPCMD.MANINMIDDLE_GETSTEPMAX;

            int result = Comm.Execute(data, true);

            if (result != (int)ResponseStatus.OKAY)
                return result;

            //get data
            max = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEHostCommands.SWEEPCMDS);
            data.SubCommand = (byte)SWEEPCMD.MANINMIDDLE_GETSTEPUPGAIN;

            int result = Comm.Execute(data, true);

            if (result != (int)ResponseStatus.OKAY)
                return result;

            //get data
            gain = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }
    }
}
