/*
 * Implements the device's read-only queries over the AE bus. Each method builds an AEBusCmdData:
 * most use command 0xCF with a SubCommand number that selects the query, and the rest use 0xD0,
 * 0xD4, 0xD6 or 0xD7 directly. Each sends it through Comm.Execute and returns the non-success
 * status at once. Only on success are the reply bytes decoded into the ref or out parameters, with
 * BitConverter reading multi-byte fields in the host's byte order. The internal and communication
 * log readers loop over pages until the device-reported last page, then split the collected bytes
 * at 0xFF markers. The sweep-log and config-file readers fetch one page per call and hand the next
 * page or byte position back, so the caller drives the paging.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;

using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;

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
using VFP.Forms.Statistics;

using VFP.Forms.ResetStatistics;

using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

using VFP.Forms.ConfigFileEditor;
using VFP.Forms.AutoRun;

using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;

namespace VFP.Devices
{
    internal partial class Device_7434718_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IConfigFile,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {


        #region Base Device Functions thru Comm Lib
        #region Logging Functions
        // Sends subcommand 22 with a read flag of 1 and the event number. The reply holds the
        // enabled flag at byte 1, five settings in bytes 2–6 and a record count in byte 7; byte 0
        // is not read. From byte 8 the records follow, each laid out as [address][length][length
        // bytes]. The commands list must be non-null, and it is cleared only after a successful
        // exchange. On failure it keeps its old contents.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity,
            ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents,
            ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 22;
            txData.WriteUShort(1);  // read request
            txData.WriteUShort(eventNumber);  // event number
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            // ToBoolean yields true for any nonzero byte, not only for 1.
            enabled = BitConverter.ToBoolean(txData.ReceivedData, 1);
            polarity = txData.ReceivedData[2];
            timeBase = txData.ReceivedData[3];
            preTriggerEvents = txData.ReceivedData[4];
            postTriggerEvents = txData.ReceivedData[5];
            rfLoggingMode = txData.ReceivedData[6];
            byte numCommands = txData.ReceivedData[7];

            commands.Clear();
            // Walk the variable-length records. For example, with count 2, record one at 8 as
            // address, 2 and two data bytes moves index from 8 to 12. Record two at 12 as address
            // and 0 moves index to 14 and yields an empty array.
            int index = 8;

            for (int i = 0; i < numCommands; i++)
            {
                byte address = txData.ReceivedData[index++];
                byte numBytes = txData.ReceivedData[index++];
                byte[] data = new byte[numBytes];
                // A zero-length record still consumed its two header bytes and is added with an
                // empty data array.
                if (numBytes > 0)
                {
                    Array.Copy(txData.ReceivedData, index, data, 0, numBytes);
                    index += numBytes;
                }
                commands.Add(new Tuple<byte, byte[]>(address, data));
            }
            return ret;
        }

        // Subcommand 23 queries one interface's enable state, chosen by the selector word (1
        // here). Only a returned first word of exactly 1 counts as enabled, so 0, 2 or any other
        // value gives false.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 23;
            txData.WriteUShort(1);  // Coldfire - host port
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            enabled = BitConverter.ToUInt16(txData.ReceivedData, 0) == 1;
            return ret;
        }

        // Same subcommand-23 query as the host port, with selector 2, using the same exact-1 test.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 23;
            txData.WriteUShort(2);  // Coldfire - flash port
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            enabled = BitConverter.ToUInt16(txData.ReceivedData, 0) == 1;
            return ret;
        }

        // Same subcommand-23 query with selector 4, using the same exact-1 test.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 23;
            txData.WriteUShort(4);  // Coldfire - Ethernet
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            enabled = BitConverter.ToUInt16(txData.ReceivedData, 0) == 1;
            return ret;
        }
        #endregion Logging Functions

        // Collects the whole internal log with subcommand 24, selector 0, one page per exchange,
        // starting at page 0. Every reply's word at offset 2 gives the last page index, and bytes
        // from offset 6 onward are appended as payload. A mid-way failure returns that status with
        // logEntries left empty.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort nextEntry = 0;
            ushort lastEntry = 0;
            logEntries.Clear();
            List<byte> logData = new List<byte>();
            // do one page read normally to get the last entry
            do
            {

                AEBusCmdData txData = new AEBusCmdData(0xCF);

                txData.SubCommand = 24;

                txData.WriteUShort(0);  // Internal log data

                txData.WriteUShort(nextEntry);
                int ret = Comm.Execute(txData, true);
                if (ret != (int)CommLibConst.BusCmdStatus.Success)
                    return ret;

                // Re-read on every page, so the most recent reply decides when the loop stops.
                // With lastEntry 3, pages 0, 1, 2 and 3 are requested.
                lastEntry = BitConverter.ToUInt16(txData.ReceivedData, 2);

                // Bytes 0–5 are the page header; only bytes from offset 6 onward are log content.
                for (int i = 6; i < txData.ReceivedDataLength; i++)
                    logData.Add(txData.ReceivedData[i]);
                nextEntry += 1;
            } while (nextEntry <= lastEntry);

            // now parse the data
            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();
            // No payload at all gives an empty list and a literal 0 return.
            if (logData.Count == 0)
                return 0;
            // Splits the byte stream at each 0xFF. The search starts one past startIndex so the
            // marker that opens the current entry is not found again. Each entry therefore runs
            // from its own marker up to the next one. For example, FF a b FF c gives entries
            // (start 0, length 3) and (start 3, length 2).
            while (true)
            {
                endIndex = logData.IndexOf(0xFF, startIndex + 1);
                // IndexOf returns -1 when no further marker exists. The search never starts at 0,
                // so a hit is always positive.
                if (endIndex > 0)
                    logEntries.Add(new DataLogEntry(logData, startIndex, (endIndex - startIndex)));
                else
                {
                    // The final entry takes everything from its start to the end of the buffer.
                    logEntries.Add(new DataLogEntry(logData, startIndex, (logData.Count - startIndex)));
                    break;
                }
                startIndex = endIndex;
            }
            return 0;
        }

        // Same paging and 0xFF splitting as the internal log reader, but selector 1 requests the
        // communications log.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort nextEntry = 0;
            ushort lastEntry = 0;
            logEntries.Clear();
            List<byte> logData = new List<byte>();
            // do one page read normally to get the last entry
            do
            {

                AEBusCmdData txData = new AEBusCmdData(0xCF);

                txData.SubCommand = 24;

                txData.WriteUShort(1);  // Communications log data

                txData.WriteUShort(nextEntry);
                int ret = Comm.Execute(txData, true);
                if (ret != (int)CommLibConst.BusCmdStatus.Success)
                    return ret;

                // Re-read on every page, so the latest reply sets the loop bound.
                lastEntry = BitConverter.ToUInt16(txData.ReceivedData, 2);

                for (int i = 6; i < txData.ReceivedDataLength; i++)
                    logData.Add(txData.ReceivedData[i]);
                nextEntry += 1;
            } while (nextEntry <= lastEntry);

            // now parse the data
            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();
            if (logData.Count == 0)
                return 0;
            while (true)
            {
                // The search starts at startIndex + 1 so each entry keeps its leading 0xFF and
                // ends just before the next one.
                endIndex = logData.IndexOf(0xFF, startIndex + 1);
                if (endIndex > 0)
                    logEntries.Add(new DataLogEntry(logData, startIndex, (endIndex - startIndex)));
                else
                {
                    logEntries.Add(new DataLogEntry(logData, startIndex, (logData.Count - startIndex)));
                    break;
                }
                startIndex = endIndex;
            }
            return 0;
        }

        #region SweepLog
        // Reads a single sweep-log page with subcommand 27. lastPage is handed back so the caller
        // can request pages up to it. Word 2 of the reply is the last page, word 4 is the number
        // of entry bytes, and entries start at offset 6.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 27;

            txData.WriteUShort(page);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            lastPage = BitConverter.ToUInt16(txData.ReceivedData, 2);
            ushort chrCount = BitConverter.ToUInt16(txData.ReceivedData, 4);
            // Turns the byte count into an end offset within ReceivedData, because the entries
            // begin after the 6-byte header. For example, 16 bytes of entries give an end of 22,
            // which holds two 8-byte records.
            chrCount += 6;
            int index = 6;
            entries.Clear();
            while (index < chrCount)
            {
                // Scales the 32-bit tuning word by the DDS clock over 2^32. Adding 2^31 before the
                // division rounds to the nearest value instead of truncating. For example, with
                // word 2^30 and a clock of 100,000,000 the result is 25,000,000.
                long frequency = (((UInt32)BitConverter.ToUInt32(txData.ReceivedData, index) * this.DDSClockFrequency) + 0x80000000) / 0x100000000;
                // The amplitude is a signed Q15 value, so dividing by 2^15 maps 16384 to 0.5 and
                // -32768 to -1.0.
                float amplitude = (float)(BitConverter.ToInt16(txData.ReceivedData, index + 4) / Math.Pow(2.0, 15.0));
                ushort flags = BitConverter.ToUInt16(txData.ReceivedData, index + 6);
                entries.Add(new SweepLogEntry(frequency, amplitude, flags));
                // each one takes 8 bytes
                index += 8;
            }
            return ret;
        }
        #endregion SweepLog

        #region CEX
        // Subcommand 29 sends the source followed by two zero words and reads the offset from the
        // first reply word.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 29;

            txData.WriteUShort(source);
            txData.WriteUShort(0);
            txData.WriteUShort(0);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            offset = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }
        #endregion CEX

        #region DMA
        // Subcommand 39 reads one 16-bit register, addressed by the FPGA selection word and the
        // register offset word.
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 39;

            txData.WriteUShort(fpgaSelection);
            txData.WriteUShort(offset);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            value = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }
        #endregion DMA

        #region Masked Faults
        // Requests only page 0 of subcommand 48, so only that page's first status word is
        // returned.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 48;

            txData.WriteUShort(0);  // page
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            status = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }
        #endregion Masked Faults

        #region CEX - continued
        // Subcommand 50 takes only the source word, unlike the phase queries, which add two zero
        // words.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 50;

            txData.WriteUShort(source);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            scaleFactor = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }

        // Subcommand 51 uses the same request layout as the phase offset query (source, 0, 0) and
        // reads the first reply word.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 51;

            txData.WriteUShort(source);
            txData.WriteUShort(0);
            txData.WriteUShort(0);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            value = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }
        #endregion CEX - continued

        #region DC Section FPGA
        // Subcommand 66 with a zero word. The raw 16-bit reading is returned without any scaling
        // applied here.
        public virtual int GetDCVoltage(ref ushort voltage)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 66;

            txData.WriteUShort(0);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            voltage = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }

        // Subcommand 67 with a zero word. The raw 16-bit reading is returned unscaled.
        public virtual int GetDCCurrent(ref ushort current)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 67;

            txData.WriteUShort(0);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            current = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }

        // Subcommand 68 with a zero word. The raw 16-bit reading is returned unscaled.
        public virtual int GetDCPower(ref ushort power)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 68;

            txData.WriteUShort(0);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            power = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }
        #endregion DC Section FPGA

        #region DC Fault Log
        // Subcommand 69. The caller's array is replaced only on success.
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 69;

            txData.WriteUShort(0);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            // Integer division sizes the array, so an odd trailing byte is ignored. A 7-byte reply
            // gives three words.
            data = new ushort[txData.ReceivedDataLength / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = BitConverter.ToUInt16(txData.ReceivedData, (i * 2));
            return ret;
        }
        #endregion DC Fault Log

        #region Load/Save Config File to/from Flash
        // Subcommand 0xE1 reads the configuration error log from startEntry. The reply words at
        // offsets 0 and 4 overwrite startEntry and nextEntry, and the word at offset 2 is not
        // read. The text from offset 6 is decoded with Encoding.Default, whose code page depends
        // on the platform.
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 0xE1;
            txData.WriteUShort(startEntry);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            startEntry = BitConverter.ToUInt16(txData.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(txData.ReceivedData, 4);
            entries.Clear();

            string line = Encoding.Default.GetString(txData.ReceivedData, 6, txData.ReceivedDataLength - 6);
            int index = 0;
            // Repeatedly cuts off the text before the first ':'. When there is none, it cuts
            // before the first '.', and it stops when neither is found past position 0. For
            // example, "E1: bad value. " yields "E1", then "bad value", and then stops on " ".
            // Text after the last separator is dropped. A separator at position 0 is not a split
            // point: ":abc." yields ":abc".
            while (true)
            {
                index = line.IndexOf(':');
                if (index > 0)
                {
                    entries.Add(line.Substring(0, index).Trim());
                    line = line.Substring(index + 1);
                }
                else
                {
                    index = line.IndexOf('.');
                    if (index <= 0)
                        break;
                    else
                    {
                        entries.Add(line.Substring(0, index).Trim());
                        line = line.Substring(index + 1);
                    }
                }
            };
            return ret;
        }

        // Reads one page of the stored configuration file with subcommand 0xE4, starting at
        // startByte. nextByte is handed back so the caller can request the following page.
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // A buffer of 248 bytes or more is reused as is, and it is not cleared, so bytes past
            // this page's payload keep older content.
            if (data.Length < 248)
                data = new byte[248];
            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 0xE4;
            txData.WriteUShort(startByte);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;
            // A reply too short for the 6-byte header returns -1 and leaves every output
            // untouched.
            if (txData.ReceivedDataLength < 6)
                return -1;
            startByte = (ushort)BitConverter.ToUInt16(txData.ReceivedData, 0);
            pageLength = (ushort)BitConverter.ToUInt16(txData.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(txData.ReceivedData, 4);
            // The copy length comes from the reply length, not from pageLength. The payload always
            // lands at data[0].
            Array.Copy(txData.ReceivedData, 6, data, 0, txData.ReceivedDataLength - 6);
            return ret;
        }

        // Subcommand 0xE5 returns the configuration file length as a 32-bit value.
        public virtual int GetConfigFileLength(ref uint length)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 0xE5;
            txData.WriteUShort(0);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            length = BitConverter.ToUInt32(txData.ReceivedData, 0);
            return ret;
        }

        // Subcommand 0xE6 returns the configuration erase status as the first reply word.
        public virtual int GetConfigEraseStatus(ref ushort status)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 0xE6;
            txData.WriteUShort(0);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            status = BitConverter.ToUInt16(txData.ReceivedData, 0);
            return ret;
        }
        #endregion Load/Save Config File to/from Flash

        #region Misc
        // Subcommand 0xF9 with a zero word returns the calibration mode as the first reply word.
        public virtual int GetCalibrationMode(ref ushort mode)
        {

            AEBusCmdData txData = new AEBusCmdData(0xCF);

            txData.SubCommand = 0xF9;
            txData.WriteUShort(0);

            int ret = Comm.Execute(txData, true);

            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            mode = BitConverter.ToUInt16(txData.ReceivedData, 0);

            return ret;
        }
        #endregion Misc


        // Uses command 0xD0 with no subcommand, sending the source and matrix bytes. The reply
        // holds eight signed 16-bit coefficients at even offsets 0 to 14. The first four are the
        // real matrix and the last four the reactive one.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22,
                    ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {

            AEBusCmdData txData = new AEBusCmdData(0xD0);

            txData.WriteByte(source);
            txData.WriteByte(matrix);

            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            realK11 = BitConverter.ToInt16(txData.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(txData.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(txData.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(txData.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(txData.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(txData.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(txData.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(txData.ReceivedData, 14);

            return ret;
        }

        // Command 0xD4 with the port byte. The out values are zeroed first, so a failed exchange
        // hands back zeros. The reply's first three bytes give address, rate and interface.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData txData = new AEBusCmdData(0xD4);

            txData.WriteByte(serialPort);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;

            address = txData.ReceivedData[0];
            rate = txData.ReceivedData[1];
            serialInterface = txData.ReceivedData[2];

            return ret;
        }

        // Command 0xD6 with sub-byte 0. The list is cleared before the call, so a failure leaves
        // it empty.
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData txData = new AEBusCmdData(0xD6);

            txData.WriteByte(0);  // subcmd 0 : get list of all faults with identifyMaskedFault bit set      

            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
                return ret;
            // The bound length - 1 reads only complete byte pairs. A 5-byte reply gives codes from
            // offsets 0 and 2, and its last byte is ignored.
            for (int i = 0; i < txData.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(txData.ReceivedData, i));

            return ret;
        }

        // Command 0xD7 is sent with no payload. Time is created before the exchange, so a failure
        // returns a default RTC rather than null.
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();

            AEBusCmdData txData = new AEBusCmdData(0xD7);
            int ret = Comm.Execute(txData, true);
            if (ret != (int)CommLibConst.BusCmdStatus.Success)
            {
                return ret;
            }
            // Seven reply bytes are copied as-is, in order from seconds to year, with no
            // conversion of their encoding. Year fits in one byte.
            Time.Seconds = (byte)txData.ReceivedData[0];
            Time.Minutes = (byte)txData.ReceivedData[1];
            Time.Hours = (byte)txData.ReceivedData[2];
            Time.DayOfWeek = (byte)txData.ReceivedData[3];
            Time.Day = (byte)txData.ReceivedData[4];
            Time.Month = (byte)txData.ReceivedData[5];
            Time.Year = (byte)txData.ReceivedData[6];

            return ret;
        }

        #endregion Base Device Functions thru Comm Lib


    }
}
