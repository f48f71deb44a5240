/*
 * Reads device state over a command bus. Each getter builds an AEBusCmdData for command 0xCF with
 * a subcommand number, or for one of the bare commands 0xD0, 0xD4, 0xD6 and 0xD7, and appends
 * request words or bytes. It runs the request through Comm.Execute and, only when the result is
 * zero, decodes ReceivedData with BitConverter at fixed offsets into the ref or out arguments. A
 * nonzero result is returned unchanged, and most outputs then keep the values the caller passed
 * in. The two log readers request pages in a loop until the device reports its last page, then
 * split the joined bytes into entries. The sweep log and config file readers fetch one page per
 * call, so the caller supplies the page or byte position and drives the paging.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Main.Input;

namespace VFP.Devices
{
    internal partial class Device_7434757_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, 
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint,
        ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, 
        IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus,
        ICexControl, IIMDControl,
        IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, 
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, 
        ITuningParametersDualLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasic,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, 
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ, IPINEdit, ILoopOperation, IMotherboardOnboardADC,
        IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IDACSlider, IUserCardBase, IInputLatchData, IOutputLatchData,
        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IBoostThermistor, IBuckThermistor, IRFControlThermistor, IColdplateWaterThermistor, IRegisterEditor, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand,
        IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IDCFaultLog, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IMeasurementCorrectionFactors, IEEPROM, IEEPROMDigitalSignature,
        ITuningLog, ITuningLogDualPulsing, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IMeasuredPulsingParameters, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IPulseWarningErrorThreshold,
        IPulsingMode, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseWarningFaultStatus, IFrequencyBasicMultiLevelPulsing,
        IFrequencyTuningMode,
        IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        //Internal Data Log
        #region IInternalLogging

        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            // Subcommand 22 takes a mode word (1 = Get) and the event number. In the reply, byte 0
            // is not read, byte 1 is the enabled flag (any nonzero byte reads as true), bytes 2 to
            // 6 hold the settings, byte 7 holds the command count, and records of [command,
            // length, data] follow from byte 8. For example, a count of 2 with bytes 10 02 AA BB
            // 11 00 from offset 8 gives (0x10, [AA, BB]) and (0x11, empty).
            AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 22;
            outputData.WriteUShort(1); //Get
            outputData.WriteUShort(eventNumber);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            enabled = BitConverter.ToBoolean(outputData.ReceivedData, 1);
            polarity = outputData.ReceivedData[2];
            timeBase = outputData.ReceivedData[3];
            preTriggerEvents = outputData.ReceivedData[4];
            postTriggerEvents = outputData.ReceivedData[5];
            rfLoggingMode = outputData.ReceivedData[6];
            byte numCommands = outputData.ReceivedData[7];
            // The list is cleared only after a successful exchange, so a failed call leaves the
            // caller's commands untouched. The list must already exist.
            commands.Clear();
            int index = 8;
            for (int i = 0; i < numCommands; i++)
            {
                byte command = outputData.ReceivedData[index]; index++;
                byte commandLength = outputData.ReceivedData[index]; index++;
                // A zero-length command still gets an empty array rather than null, and index
                // advances only past the bytes that were copied.
                byte[] commandData = new Byte[commandLength];
                if (commandLength > 0)
                {
                    Array.Copy(outputData.ReceivedData, index, commandData, 0, commandLength);
                    index += commandLength;
                }
                commands.Add(new Tuple<byte, byte[]>(command, commandData));
            }

            return result;
        }

        #endregion IInternalLogging
        //EthernetConfig
        #region INetwork

        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            // Subcommand 23 selects an interface by the word 1, 2 or 4. The port counts as enabled
            // only when the first reply word is exactly 1, so any other value, 2 included, reads
            // as false.
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 23;
            outputData.WriteUShort(1); //ColdfireHostPort

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            enabled = BitConverter.ToUInt16(outputData.ReceivedData, 0) == 1;
            return result;
        }

        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            // Same request and decoding as the host port getter, with selector 2.
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 23;
            outputData.WriteUShort(2); //ColdfireFlashPort

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            enabled = BitConverter.ToUInt16(outputData.ReceivedData, 0) == 1;
            return result;
        }

        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            // Same request and decoding, with selector 4.
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 23;
            outputData.WriteUShort(4); //EthernetPort

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            enabled = BitConverter.ToUInt16(outputData.ReceivedData, 0) == 1;
            return result;
        }

        #endregion INetwork
        //DataLogging
        #region IDataLogging

        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Each reply carries the last page index as a word at offset 2, and its payload starts
            // at offset 6. Bytes 0 to 1 and 4 to 5 are not read. lastPage is read again from every
            // reply, so the newest reply decides when the loop ends. A lastPage of 2 means pages
            // 0, 1 and 2 are requested, which takes three exchanges.
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> data = new List<byte>();
            do
            {
                AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
                outputData.SubCommand = 24;
                outputData.WriteUShort(0); //DiagLog
                outputData.WriteUShort(page);

                int result = Comm.Execute(outputData);
                // A failure on any page returns at once. logEntries has already been cleared, and
                // the bytes gathered so far are dropped.
                if (result != 0)
                    return result;

                lastPage = BitConverter.ToUInt16(outputData.ReceivedData, 2);
                for (int i = 6; i < outputData.ReceivedDataLength; i++)
                {
                    data.Add(outputData.ReceivedData[i]);
                }

                page++;
            } while (page <= lastPage);

            // Entries are separated by 0xFF bytes. Each entry starts at index 0 or at a 0xFF and
            // runs up to, but not including, the next 0xFF. The search starts at startIndex + 1 so
            // the separator that opens the current entry is not found again. For example, the
            // bytes FF 01 02 FF 03 give entries (start 0, length 3) and (start 3, length 2).
            int startIndex = 0;
            int separatorIndex = 0;
            logEntries.Clear();
            // An empty log returns success with an empty list rather than one zero-length entry.
            if (data.Count == 0)
                return 0;
            do
            {
                separatorIndex = data.IndexOf(0xff, startIndex + 1);
                // IndexOf returns -1 when no separator remains. Because the search begins at 1 or
                // later, it cannot return 0, so a value above zero always marks a real separator.
                if (separatorIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(data, startIndex, separatorIndex - startIndex));
                }
                else
                {
                    // The last entry runs to the end of the data, whether or not it ends with a
                    // separator.
                    logEntries.Add(new DataLogEntry(data, startIndex, data.Count-startIndex));
                    break;
                }
                startIndex = separatorIndex;
            } while (true);

            return 0;
        }

        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            // Same paging and 0xFF splitting as the internal data log, with log selector 1 in
            // place of 0.
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> data = new List<byte>();
            do
            {
                AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
                outputData.SubCommand = 24;
                outputData.WriteUShort(1); //CommLog
                outputData.WriteUShort(page);

                int result = Comm.Execute(outputData);
                if (result != 0)
                    return result;

                lastPage = BitConverter.ToUInt16(outputData.ReceivedData, 2);
                for (int i = 6; i < outputData.ReceivedDataLength; i++)
                {
                    data.Add(outputData.ReceivedData[i]);
                }

                page++;
            } while (page <= lastPage);

            int startIndex = 0;
            int separatorIndex = 0;
            logEntries.Clear();
            if (data.Count == 0)
                return 0;
            do
            {
                separatorIndex = data.IndexOf(0xff, startIndex + 1);
                if (separatorIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(data, startIndex, separatorIndex - startIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(data, startIndex, data.Count - startIndex));
                    break;
                }
                startIndex = separatorIndex;
            } while (true);

            return 0;
        }

        #endregion DataLogging
        //SweepLog
        #region ISweepLog

        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            // Subcommand 27 fetches one page only. In the reply, offset 2 holds the last page
            // index and offset 4 holds the number of entry bytes. Adding 6 turns that count into
            // the end index within the buffer. For a count of 16, the end is 22, so records are
            // read at offsets 6 and 14.
            AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 27;
            outputData.WriteUShort(page);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            lastPage = BitConverter.ToUInt16(outputData.ReceivedData, 2);
            ushort totalBytes = BitConverter.ToUInt16(outputData.ReceivedData, 4);
            totalBytes += 6;

            // Each record is 8 bytes: a 32-bit frequency word, a signed 16-bit reflection value
            // and a 16-bit time.
            int i = 6;
            entries.Clear();
            while (i < totalBytes)
            {
                // The frequency is word × DDSClockFrequency / 2^32. Adding 2^31 before the integer
                // division rounds to the nearest whole value instead of truncating. For example,
                // the word 0x40000000 (2^30) with a clock of 100,000,000 gives 25,000,000 plus 0.5
                // from the rounding term, which truncates to 25,000,000.
                long frequency = (BitConverter.ToUInt32(outputData.ReceivedData, i) * DDSClockFrequency + 2147483648L )/ 4294967296;
                // The signed word is scaled by 2^15 into a fraction from -1 up to just under 1.
                // For example, 16384 gives 0.5 and -32768 gives -1.0.
                float reflection = (float)((BitConverter.ToInt16(outputData.ReceivedData, i + 4)) / (Math.Pow(2, 15)));
                ushort time = BitConverter.ToUInt16(outputData.ReceivedData, i + 6);
                entries.Add(new SweepLogEntry(frequency, reflection, time));
                i += 8;
            }

            return result;
        }

        #endregion ISweepLog
        //CEX
        #region ICexControl, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue

        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            // Subcommand 29 takes three words: the source, an extend word of 0 and a data word the
            // device ignores for this read. The offset comes back as the first reply word.
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 29;
            outputData.WriteUShort(source);
            outputData.WriteUShort(0); //Extend
            outputData.WriteUShort(0); //Data ignored

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            offset = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }
        #endregion ICexControl, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue
        //DCSection FPGA
        #region IDCSectionFPGA

        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            // Subcommand 39 takes the FPGA selector and the register offset, and returns the
            // register contents as the first reply word.
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 39;
            outputData.WriteUShort(fpgaSelection);
            outputData.WriteUShort(offset);
            
            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            value = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }
        #endregion IDCSectionFPGA
        //Masked Faults
        #region IMaskedFaults

        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
           // Subcommand 48 with a zero argument word returns the status as a single 16-bit word.
           AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 48;
            outputData.WriteUShort(0x0000);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            status = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }
        #endregion IMaskedFaults

        #region IInpOutpPhasePeak

        // Unlike subcommands 29 and 51, subcommand 50 sends only the source word, with no extend
        // or data words.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 50;
            outputData.WriteUShort(source);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            scaleFactor = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }

        // The request has the same three-word shape as the phase offset read, with source, extend
        // 0 and an ignored data word, under subcommand 51.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 51;
            outputData.WriteUShort(source);
            outputData.WriteUShort(0); //Extend
            outputData.WriteUShort(0); //Data ignored

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            value = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }
        #endregion IInpOutpPhasePeak
        //DCSection

        #region IDCVoltageCurrent, IDCFaultLog

        public virtual int GetDCVoltage(ref ushort voltage)
        {
            // Subcommands 66, 67 and 68 each take a zero argument word. The value is returned as
            // the raw 16-bit reply word, with no scaling applied here.
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 66;
            outputData.WriteUShort(0x0000);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            voltage = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 67;
            outputData.WriteUShort(0x0000);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            current = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }

        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData outputData = new AEBusCmdData(0xCF);
            outputData.SubCommand = 68;
            outputData.WriteUShort(0x0000);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            power = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }

        // The caller's array is replaced by a new one sized to the reply, at two bytes per word.
        // An odd trailing byte is dropped, so a 9-byte reply gives 4 words.
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 69;
            outputData.WriteUShort(0x0000);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            data = new ushort[outputData.ReceivedDataLength / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(outputData.ReceivedData, i * 2);
            }

            return result;
        }

        #endregion IDCVoltageCurrent
        //EEPROM

        #region IEEPROM

        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            // Subcommand 225 pages through the error log starting at startEntry. The reply returns
            // the actual start entry at offset 0 and the next entry at offset 4, while offsets 2
            // to 3 are not read. The text from offset 6 is decoded with the platform default
            // encoding.
            AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 225;
            outputData.WriteUShort(startEntry);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            startEntry = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(outputData.ReceivedData, 4);
            entries.Clear();
            
            string errors = Encoding.Default.GetString(outputData.ReceivedData,6, outputData.ReceivedDataLength - 6);
            int validationErrorIndex = 0;
            // Splitting always prefers ':' while one remains, and only then uses '.'. Trailing
            // text with neither character is dropped. For example, "A. B: C." gives "A. B" first,
            // then "C", and then stops. A delimiter at position 0 is not taken as a split point,
            // because only a position above zero counts.
            do
            {
                validationErrorIndex = errors.IndexOf(':');
                if (validationErrorIndex > 0)
                {
                    entries.Add(errors.Substring(0, validationErrorIndex).Trim());
                    errors = errors.Substring(validationErrorIndex+1);
                }
                else
                {
                    validationErrorIndex = errors.IndexOf('.');
                    if (validationErrorIndex > 0)
                    {
                        entries.Add(errors.Substring(0, validationErrorIndex).Trim());
                        errors = errors.Substring(validationErrorIndex + 1);
                    }
                    else
                    {
                        break;
                    }
                }
            } while (true);

            return result;
        }

        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // The buffer is grown to 248 bytes when smaller. A larger buffer the caller passes is
            // kept as is. data must not be null.
            if (data.Length < 248)
                data = new byte[248];

            AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 228;
            // Subcommand 228 reads one page of the config file starting at startByte. The caller
            // loops by passing nextByte back in as startByte.
            outputData.WriteUShort(startByte);
            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;
            // A reply shorter than the 6-byte header of start, page length and next byte returns
            // -1 instead of reading past the data.
            if (outputData.ReceivedDataLength < 6)
                return -1;
            startByte = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(outputData.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(outputData.ReceivedData, 4);
            // Only the payload after the header is copied to the front of data. Bytes past it keep
            // whatever the buffer held before, so the caller uses pageLength to know how much is
            // valid.
            Array.Copy(outputData.ReceivedData, 6, data, 0, outputData.ReceivedDataLength - 6);
            return result;
        }

        public virtual int GetConfigFileLength(ref uint length)
        {
            AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 229;
            outputData.WriteUShort(0x0000);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            // The length is a 32-bit value, unlike the 16-bit words the other config getters
            // return.
            length = BitConverter.ToUInt32(outputData.ReceivedData, 0);
            return result;
        }

        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            // Subcommands 230 and 249 follow the same zero-argument, single-word pattern as the DC
            // readings.
            AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 230;
            outputData.WriteUShort(0x0000);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            status = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }

        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData outputData = new AEBusCmdData((byte)0xCF);
            outputData.SubCommand = 249;
            outputData.WriteUShort(0x0000);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            mode = BitConverter.ToUInt16(outputData.ReceivedData, 0);
            return result;
        }

        #endregion IEEPROM
        //IMeasurementCorrectionFactors
        #region IMeasurementCorrectionFactors

        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22,
                                                                                     ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // Command 0xD0 takes a source byte and a matrix byte and has no subcommand. The
            // 16-byte reply holds two signed 2×2 matrices in K11, K12, K21, K22 order: the real
            // part at offsets 0 to 6, then the reactive part at offsets 8 to 14.
            AEBusCmdData outputData = new AEBusCmdData((byte) 0xD0);
            outputData.WriteByte(source);
            outputData.WriteByte(matrix);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            realK11 = BitConverter.ToInt16(outputData.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(outputData.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(outputData.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(outputData.ReceivedData, 6);

            reacK11 = BitConverter.ToInt16(outputData.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(outputData.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(outputData.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(outputData.ReceivedData, 14);

            return result;
        }
        #endregion IMeasurementCorrectionFactors

        #region ISerialPort

        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // The out parameters must be assigned on every path, so they are zeroed before the
            // exchange. A failed call therefore returns zeros.
            address = 0;
            rate = 0;
            serialInterface = 0;
            // Command 0xD4 takes the port number byte. The reply holds the address, rate and
            // interface as its first three bytes.
            AEBusCmdData outputData = new AEBusCmdData((byte)0xD4);
            outputData.WriteByte(serialPort);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            address = outputData.ReceivedData[0];
            rate = outputData.ReceivedData[1];
            serialInterface = outputData.ReceivedData[2];
            return result;
        }

        #endregion ISerialPort

        #region IFaultsWarnings

        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the exchange, so a failed call returns with an empty list
            // rather than the caller's old contents.
            faultList.Clear();

            AEBusCmdData outputData = new AEBusCmdData((byte)0xD6);
            outputData.WriteByte(0x00); //return the current fault mask array

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            // The bound of length - 1 makes sure both bytes of each code exist. A 5-byte reply
            // yields codes at offsets 0 and 2, and the odd last byte is ignored.
            for (int i = 0; i < outputData.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(outputData.ReceivedData, i));
            }

            return result;
        }

        #endregion IFaultsWarnings

        #region IRealTimeClock

        public virtual int GetTime(out RTC Time)
        {
            // Time is created before the exchange, so a failed call still returns a default RTC
            // instance.
            Time = new RTC();

            // Command 0xD7 is sent with no argument bytes.
            AEBusCmdData outputData = new AEBusCmdData((byte)0xD7);

            int result = Comm.Execute(outputData);
            if (result != 0)
                return result;

            // The seven reply bytes are copied in order: seconds, minutes, hours, day of week,
            // day, month and year. Each is taken as received, with the year as a single byte and
            // no conversion applied here.
            Time.Seconds = outputData.ReceivedData[0];
            Time.Minutes = outputData.ReceivedData[1];
            Time.Hours = outputData.ReceivedData[2];
            Time.DayOfWeek = outputData.ReceivedData[3];
            Time.Day = outputData.ReceivedData[4];
            Time.Month = outputData.ReceivedData[5];
            Time.Year = outputData.ReceivedData[6];

            return result;
        }

        #endregion IRealTimeClock
    }
}
