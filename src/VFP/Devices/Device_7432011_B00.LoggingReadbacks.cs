/*
 * Reads configuration, log, calibration and statistics values from the generator over the bus, one
 * request per method. Each method builds an AEBusCmdData for a command byte, usually 207 with a
 * SubCommand, and writes the request parameters. It runs the request through Comm.Execute with
 * true as the second argument, and a nonzero status is returned at once. On success, fixed offsets
 * of ReceivedData are decoded with BitConverter, in the host's byte order, into the ref or out
 * arguments, and the status is returned. The internal, communication, fault and warning readers
 * loop over pages from zero up to the last page the device reports. GetSnapshot also updates the
 * RegulationMode member as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.Main;
using VFP.Forms.Logging;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SweepLog;
using VFP.Tools;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    /// <summary>
    /// Identifies an RF generator model 7432011, firmware B.00. This class contains all the commands available for this model along with all the 
    /// needed functionality to show the following forms:
    /// 
    /// Base class interface:
    /// IPowerOnOff
    /// IControlMode
    /// IRegulationMode
    /// ISetpoint
    /// IPowerReadoutSingleDualPulsing
    /// IFrequencyReadoutSingleDualPulsing
    /// IExternalReadbackBias
    /// IUnitInfo
    /// IFenneRo
    /// IProcessStatus
    /// IGeneratorReadings
    /// IFaultsWarningsNoClear
    /// IBasicViewStandard
    /// 
    /// Configuration group
    /// IFrequencyBasic
    /// ITuningParameters
    /// IGammaThreshold
    /// IIgnitionMode
    /// IFrequencyStep
    /// IFrequencyStepGain
    /// IPulsingMode
    /// IPulsingParameters
    /// ISyncDelaySinglePulsing
    /// IPowerLimits
    /// ISetPointRamping
    /// IArcConfigurationMinusGamma
    /// IArcStatusMinusCumulative
    /// INetworkBasic
    /// IWatchdog
    /// IPINReadOnly
    /// IAutoRun
    /// 
    /// Technical group
    /// IPINEdit
    /// IPerformanceMonitorStatistics
    /// ILEDPanelMinusCalibration
    /// IDCVoltageOffsetCalibration
    /// IDCCurrentOffsetCalibration
    /// IPhaseOffsetCalibration
    /// ILoopOperationSendOnlyRFBiasDrive
    /// IDACSlider
    /// IMotherboardOnboardADC
    /// IUserCardADC
    /// IDCSectionADC2
    /// IDCSectionADC1
    /// IMeasurementOnboardADC
    /// IMeasurementData
    /// IMeasurementCorrectionFactors
    /// IRegisterEditor
    /// IThermistorDCRFColdplateHeatedAmbient
    /// IThermistorDeltaTemperature
    /// IThermistorResistanceCorrection
    /// IOutputLatchData
    /// IInputLatchData
    /// IUserCardSetpointInput
    /// IUserCardDCBiasInput
    /// IForwardPowerDAC
    /// IReflectedPowerDAC
    /// IDeliveredPowerDAC
    /// 
    /// Other Forms
    /// ISerialPort
    /// ICexSimple
    /// IRealTimeClock
    /// IEEPROMDigitalSignature
    /// IEEPROM
    /// ILogging
    /// ISmithChart
    /// IMonitor
    /// IDataLogging
    /// IInternalLogging
    /// ILoggingEvent
    /// ICommunicationLogging
    /// ISweepLog
    /// ITuningLog
    /// IEasyButton
    /// 
    /// </summary>
    internal partial class Device_7432011_B00 : AEDevice,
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
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        IPowerLimits,
        ISetPointRamping,
        IArcConfigurationMinusGamma,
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
        IPhaseOffsetCalibration,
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
        ICexSimple,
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
        #region Custom

        #region Buffers
        // Sends command 207, subcommand 17, with the source word. It reads gain from reply bytes
        // 0–1 and offset from bytes 2–3, both as signed 16-bit values. On a failed request, gain
        // and offset keep whatever the caller passed in.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 17;
            cmdData.WriteUShort(source);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return status;
        }
        #endregion

        #region Logging
        // Subcommand 21 takes two request bytes. The first selects the log: 0 is used by the
        // internal-logging readers and 1 by the communication-logging readers. The second selects
        // the setting: 0 for the Enabled readers, 3 for MemoryMode, 4 for MemoryBufferMode and 5
        // for ProcessStatusMask.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            // BitConverter.ToBoolean reads only byte 0 and returns true for any nonzero value, so
            // a reply byte of 2 also reads as enabled.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);
            return status;
        }
        // This is the same request as GetInternalLoggingEnabled, except the first byte is 1, which
        // selects the communication-logging setting.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(0);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);
            return status;
        }
        // Reads reply bytes 0–3 as an unsigned 32-bit mode. The reply must hold at least four
        // bytes, or ToUInt32 throws ArgumentException.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(3);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }
        // This is the internal-logging memory-mode request with the first byte changed to 1.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(3);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }
        // Setting byte 4 selects the buffer mode; the four-byte decode is the same as for the
        // memory mode.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(4);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }
        // Communication-log counterpart of GetInternalLoggingMemoryBufferMode, with first byte 1
        // and second byte 4.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(4);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }
        // Setting byte 5 returns a 32-bit mask. There is no communication-log counterpart in this
        // file.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(5);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }
        // Subcommand 22 with both request words set to 0 returns a 16-bit count in bytes 0–1,
        // followed by that many one-byte event numbers. For example, reply bytes 03 00 05 07 09
        // fill the list with 5, 7 and 9.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 22;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            // The list is cleared only after a successful request, so on failure the caller's
            // previous contents remain.
            eventList.Clear();
            ushort entries = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            // The index runs from 2 through entries + 1, skipping the two-byte count header. A
            // count of 0 leaves the list empty.
            for (int i = 2; i < entries + 2; i++)
                eventList.Add(cmdData.ReceivedData[i]);
            return status;
        }
        // Subcommand 22 with first word 1 asks for the configuration of one event, selected by the
        // second word. Reply byte 0 is not read. Bytes 1–6 map one to one onto enabled through
        // rfLoggingMode, byte 7 is the record count, and the variable-length records start at byte
        // 8.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 22;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(eventNumber);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 1);
            polarity = cmdData.ReceivedData[2];
            timeBase = cmdData.ReceivedData[3];
            preTriggerEvents = cmdData.ReceivedData[4];
            postTriggerEvents = cmdData.ReceivedData[5];
            rfLoggingMode = cmdData.ReceivedData[6];
            byte numberOfCommands = cmdData.ReceivedData[7];
            // The commands list is cleared only on success, after the scalar outputs are written,
            // so on failure every output keeps its earlier value.
            commands.Clear();
            int pos = 8;
            // Each record is a command byte, then a length byte held in cmdSubCmd, then that many
            // data bytes. For example, 10 02 AA BB yields (0x10, [AA, BB]) and advances pos by 4.
            for (int i = 0; i < numberOfCommands; i++)
            {
                byte cmd = cmdData.ReceivedData[pos];
                pos++;
                byte cmdSubCmd = cmdData.ReceivedData[pos];
                pos++;
                // A length byte of 0 yields an empty array, and pos moves by only the two header
                // bytes. Records are read back to back, so each record's length decides where the
                // next one starts.
                byte[] cmdData1 = new byte[cmdSubCmd];
                if (cmdSubCmd > 0)
                {
                    Array.Copy(cmdData.ReceivedData, pos, cmdData1, 0, cmdSubCmd);
                    pos += cmdSubCmd;
                }
                commands.Add(new Tuple<byte, byte[]>(cmd, cmdData1));
            }
            return status;
        }
        // Subcommand 23 takes a single word selecting the port: this file uses 1 here, 2 for the
        // flash port and 4 for Ethernet.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 23;
            cmdData.WriteUShort(1);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            // Enabled only when the reply word is exactly 1; 0, 2 or any other value reads as
            // false.
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;
            return status;
        }
        // Same request and decoding as the host-port reader, with selector word 2.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 23;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;
            return status;
        }
        // Same request and decoding as the other port readers, with selector word 4.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 23;
            cmdData.WriteUShort(4);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;
            return status;
        }
        // Subcommand 24 with first word 0 reads the internal data log page by page, starting at
        // page 0. Each reply's bytes 6 onward are appended to one byte list, so an entry can span
        // a page boundary. The list is then cut into DataLogEntry objects.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort startPage = 0;
            ushort totalPages = 0;
            logEntries.Clear();
            List<byte> data = new List<byte>();
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)207);
                cmdData.SubCommand = 24;
                cmdData.WriteUShort(0);
                cmdData.WriteUShort(startPage);
                int status = Comm.Execute(cmdData, true);
                if (status != 0)
                    return status;
                // totalPages is re-read from every reply, so the value in the latest page decides
                // when the loop stops. Bytes 0–1 and 4–5 of each page header are not used.
                totalPages = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                    data.Add(cmdData.ReceivedData[i]);

                startPage++;
            }
            while (startPage <= totalPages);
            int entryStart = 0;
            int entryEnd = 0;
            logEntries.Clear();
            // Entries are delimited by byte 255. Each entry starts at a 255 byte, or at byte 0 for
            // the first entry, and runs up to but not including the next 255. For example, FF 01
            // 02 FF 03 yields an entry at offset 0 with length 3 and one at offset 3 with length
            // 2.
            while (data.Count > 0)
            {
                // The search starts at entryStart + 1 so the marker that opens the current entry
                // is not found again. This also means the result is never 0, which is why the
                // check below uses entryEnd > 0.
                entryEnd = data.IndexOf((byte)255, entryStart + 1);
                // IndexOf returns -1 when no marker is left, so the tail from entryStart to the
                // end becomes the final entry.
                if (entryEnd > 0)
                    logEntries.Add(new DataLogEntry(data, entryStart, entryEnd - entryStart));
                else
                {
                    logEntries.Add(new DataLogEntry(data, entryStart, data.Count - entryStart));
                    break;
                }
                // The next entry begins at the marker just found, so each marker byte is kept as
                // the first byte of its entry.
                entryStart = entryEnd;
            }
            // Returns 0 once the log is fully read. A failed page returns Comm's status earlier,
            // leaving logEntries cleared and empty.
            return 0;
        }
        // Same paging and 255-marker splitting as GetInternalDataLogContents, but with first word
        // 1, so the communication log is read into the entry list.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort startPage = 0;
            ushort totalPages = 0;
            logEntries.Clear();
            List<byte> data = new List<byte>();
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)207);
                cmdData.SubCommand = 24;
                cmdData.WriteUShort(1);
                cmdData.WriteUShort(startPage);
                // A failed page aborts the whole read. Bytes gathered from earlier pages are
                // discarded, and logEntries stays empty.
                int status = Comm.Execute(cmdData, true);
                if (status != 0)
                    return status;
                totalPages = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                    data.Add(cmdData.ReceivedData[i]);

                startPage++;
            }
            while (startPage <= totalPages);
            int entryStart = 0;
            int entryEnd = 0;
            logEntries.Clear();
            // An empty payload skips this loop, so an empty log gives an empty list and a return
            // of 0.
            while (data.Count > 0)
            {
                entryEnd = data.IndexOf((byte)255, entryStart + 1);
                if (entryEnd > 0)
                    logEntries.Add(new DataLogEntry(data, entryStart, entryEnd - entryStart));
                else
                {
                    logEntries.Add(new DataLogEntry(data, entryStart, data.Count - entryStart));
                    break;
                }
                entryStart = entryEnd;
            }
            return 0;
        }
        #endregion

        // Subcommand 25 with a zero word; the status is reply bytes 0–1 as an unsigned 16-bit
        // value.
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 25;
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            RfDriveStatus = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Reads one page of the sweep log per call; the caller drives paging with the lastPage
        // value returned. Reply bytes 2–3 hold the last page and bytes 4–5 the payload length.
        // Eight-byte entries follow from byte 6.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 27;
            cmdData.WriteUShort(page);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            // The payload length is read before anything else, and entries is cleared only after a
            // successful request.
            ushort packageTotalLen = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // Adding 6 turns the payload length into an end offset within ReceivedData. A length
            // of 16 gives an end of 22 and two entries, at offsets 6 and 14. The sum is a ushort,
            // so a length above 65529 wraps around.
            packageTotalLen += 6;
            int position = 6;
            entries.Clear();
            while (position < packageTotalLen)
            {
                // Scales the unsigned 32-bit word by DDSClockFrequency and divides by 2^32, adding
                // 2^31 first so the result rounds to nearest. For example, a word of 0x40000000
                // with a clock of 100,000,000 gives 25,000,000.5, which becomes 25,000,000. The
                // long cast keeps the product from overflowing 32 bits.
                long freq = ((long)BitConverter.ToUInt32(cmdData.ReceivedData, position) * DDSClockFrequency + 0x80000000) / 0x100000000;
                // The signed 16-bit value is divided by 2^15, giving a range of -1 up to just
                // under 1; for example, 16384 becomes 0.5.
                float imp = (float)(BitConverter.ToInt16(cmdData.ReceivedData, position + 4) / Math.Pow(2, 15));
                // The power value is passed on as the raw unsigned 16-bit value, without scaling.
                ushort power = BitConverter.ToUInt16(cmdData.ReceivedData, position + 6);
                entries.Add(new SweepLogEntry(freq, imp, power));
                // The loop stops only when position reaches or passes the end offset. A payload
                // length that is not a multiple of 8 therefore makes the last entry read past the
                // end of the payload.
                position += 8;
            }
            return status;
        }

        // Subcommand 29 sends the source followed by two zero words, and reads the offset from
        // reply bytes 0–1 as unsigned.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 29;
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;

        }

        // Subcommand 30 with the source word; the reply holds two unsigned 16-bit values,
        // MinFrequency at bytes 0–1 and MaxFrequency at bytes 2–3.
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 30;
            cmdData.WriteUShort(source);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            MinFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return status;
        }

        // Subcommand 32 takes both the source and a thermistor selector word. The correction is
        // reply bytes 0–1 as a signed 16-bit value.
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 32;
            cmdData.WriteUShort(Source);
            cmdData.WriteUShort(Thermistor);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            ResistanceCorrection = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Subcommand 33 returns a signed 32-bit value. Dividing by 65536 and then multiplying by
        // 2^8 is a net division by 256, so a raw value of 512 gives 2.0 and a raw value of -256
        // gives -1.0.
        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 33;
            cmdData.WriteUShort(Source);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            // The int is converted to float on assignment, so raw values beyond 2^24 in magnitude
            // lose their lowest bits before the scaling.
            ThermistorDeltaTemperature = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536.0f;
            ThermistorDeltaTemperature = (float)(ThermistorDeltaTemperature * Math.Pow(2, 8));
            return status;
        }

        // Subcommand 34 with the source word. The whole reply, of length ReceivedDataLength, is
        // decoded by ByteTools.ByteArrayToFixedPoint with arguments 14 and 2.
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 34;
            cmdData.WriteUShort(Source);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength, 14, 2);
            return status;
        }

        // The same decoding as GetDCVoltageOffset, using subcommand 35 instead of 34.
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 35;
            cmdData.WriteUShort(Source);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength, 14, 2);
            return status;
        }

        // Command 208 with no subcommand takes two request bytes, source and matrix. The reply
        // holds eight signed 16-bit values at offsets 0 through 14, in the order realK11, K12,
        // K21, K22, then reacK11 through reacK22, so it must be at least 16 bytes long.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)208);
            cmdData.WriteByte(source);
            cmdData.WriteByte(matrix);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;

            realK11 = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmdData.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmdData.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmdData.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmdData.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmdData.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmdData.ReceivedData, 14);
            return status;
        }

        // Command 212 with the port byte. The out parameters are zeroed first because C# requires
        // out parameters to be assigned on every return path, including the early failure return.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)212);
            cmdData.WriteByte(serialPort);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            // The reply is three single bytes, copied raw in the order address, rate,
            // serialInterface.
            address = cmdData.ReceivedData[0];
            rate = cmdData.ReceivedData[1];
            serialInterface = cmdData.ReceivedData[2];
            return status;
        }

        // Command 214 with request byte 0. The list is cleared before the request, so on failure
        // the caller gets an empty list instead of its old contents.
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData cmdData = new AEBusCmdData((byte)214);
            cmdData.WriteByte(0);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            // Reads consecutive unsigned 16-bit codes. The bound length − 1 drops an odd trailing
            // byte, so a 5-byte reply gives two codes, from offsets 0 and 2.
            for (int i = 0; i < cmdData.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, i));
            }
            return status;
        }

        // Command 215 sends no request data. A fresh RTC is assigned before the request, so Time
        // is never null, even when the request fails.
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();
            AEBusCmdData cmdData = new AEBusCmdData((byte)215);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            // Seven raw bytes are copied in the order seconds, minutes, hours, day of week, day,
            // month and year, with no conversion.
            Time.Seconds = cmdData.ReceivedData[0];
            Time.Minutes = cmdData.ReceivedData[1];
            Time.Hours = cmdData.ReceivedData[2];
            Time.DayOfWeek = cmdData.ReceivedData[3];
            Time.Day = cmdData.ReceivedData[4];
            Time.Month = cmdData.ReceivedData[5];
            Time.Year = cmdData.ReceivedData[6];
            return status;
        }

        // Chooses command 222 when AppStatus.VFP_MODE is VFPMode.AE, and command 219 otherwise.
        // Each key is assigned by indexer, so existing dictionary entries are replaced and missing
        // ones are added.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two snapshot commands share their layout through byte 23 and diverge after that.
            // The ALTEVEL reply has control-loop status at 26 and the mode bytes at 28 and 29. The
            // other reply has no control-loop status, and its mode bytes sit at 24 and 25.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)222);
                int status = Comm.Execute(cmdData, true);
                if (status != 0)
                    return status;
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
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first process-status byte; for example, 0x20 gives 1
                // and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                // Two bytes are allocated but only one is copied, so the second byte of the
                // ALTEVEL regulation-mode entry is always zero.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // Every successful snapshot also stores the regulation-mode byte in the device's
                // RegulationMode member.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // Full is sized to ReceivedDataLength, so only the bytes actually received are
                // kept as the raw snapshot.
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);
                return status;
            }
            else
            {
                // This branch has no ControlLoopStatus entry, so any value stored under that key
                // by an earlier 222 snapshot stays in the dictionary.
                AEBusCmdData cmdData = new AEBusCmdData((byte)219);
                int status = Comm.Execute(cmdData, true);
                if (status != 0)
                    return status;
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
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived from bit 5 of the first process-status byte, the same as in
                // the 222 branch.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);
                // This branch stores a one-byte regulation-mode entry, unlike the two-byte entry
                // from the 222 branch.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);
                return status;
            }
        }

        // Command 220 with both words 0 returns a flat list of unsigned 32-bit values, one per
        // four bytes. Trailing bytes that do not fill a full value are ignored; for example, 10
        // bytes gives 2 values. stats is replaced only on success.
        public virtual int GetSystemStats(ref uint[] stats)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)220);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;
            stats = new uint[cmdData.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
                stats[i] = BitConverter.ToUInt32(cmdData.ReceivedData, i * 4);
            return status;
        }
        // Command 220 with first word 1 reads fault statistics page by page. Each page reports the
        // last page at bytes 2–3 and the entry count at bytes 4–5. Six-byte records follow, each a
        // 16-bit value and then a 32-bit value.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // A new list is assigned before paging. If a later page fails, the caller is left
            // holding the entries from the pages already read.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort currentPage = 0;
            ushort lastPage = 0;
            ushort entries = 0;
            int p = 0;
            int status = 0;
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)220);
                cmdData.WriteUShort(1);
                cmdData.WriteUShort(currentPage);
                status = Comm.Execute(cmdData, true);
                if (status != 0)
                    return status;
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                entries = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                for (int i = 0; i < entries; i++)
                {
                    // Records start at byte 6 because p is (i + 1) × 6, giving offsets 6, 12 and
                    // 18 for the first three entries.
                    p = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, p), BitConverter.ToUInt32(cmdData.ReceivedData, p + 2)));
                }
                currentPage++;
            } while (currentPage <= lastPage);
            return status;
        }
        // Identical paging and six-byte record layout to GetFaultStats, with first word 2
        // selecting the warning statistics.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort currentPage = 0;
            ushort lastPage = 0;
            ushort entries = 0;
            int p = 0;
            int status = 0;
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)220);
                cmdData.WriteUShort(2);
                cmdData.WriteUShort(currentPage);
                status = Comm.Execute(cmdData, true);
                if (status != 0)
                    return status;
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                entries = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                for (int i = 0; i < entries; i++)
                {
                    // Same offset rule as the fault reader: entry i starts at byte (i + 1) × 6,
                    // with the 32-bit value two bytes after its 16-bit value.
                    p = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, p), BitConverter.ToUInt32(cmdData.ReceivedData, p + 2)));
                }
                currentPage++;
            } while (currentPage <= lastPage);
            return status;
        }

        #endregion
    }
}
