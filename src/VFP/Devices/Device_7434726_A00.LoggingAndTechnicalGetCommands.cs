/*
 * Reads logs, sweep data, calibration values, FPGA registers, configuration-file pages, fault
 * lists, serial settings and the clock from the device. Each method builds an AEBusCmdData, writes
 * its parameters, runs it through Comm.Execute and passes any nonzero return code straight back;
 * otherwise it decodes ReceivedData at fixed offsets with BitConverter, which reads in host byte
 * order. Most queries use command 0xCF with a SubCommand, and a few use their own command byte.
 * The internal and communication logs fetch every page in one call. The sweep log, config error
 * log and config file return one page and leave paging to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;
using System.IO.Ports;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.DMA;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.DCFaultLog;

namespace VFP.Devices
{
    /// <summary>
    /// Class used to describe and interact with AEDevice 7434726_A00
    /// </summary>
    partial class Device_7434726_A00 : AEDevice, // common to all units:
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
        Forms.Configuration.SerialPort.ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPSyncInMultiplier,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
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
        ISweepParametersGammaAvgMask,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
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
        IBoostIPEMThermistor,
        IHalfBridgeMasterSlave,
        IAuxControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        // no unique Device class properties or internal functions:
        IEEPROMDigitalSignature,
        IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton,
        IConfigFile
    {
        // Clock rate in Hz that GetSweepLogContents uses to turn a 32-bit tuning word into a
        // frequency; it is virtual, so a derived device can supply its own rate.
        public virtual int DDSClockFrequency
        {
            get { return 243000000; }
        }
        // Fetches every page of the internal log, joins the payloads into one byte list, then
        // splits it into entries. The page loop stops once page passes the last-page index from
        // the latest reply. A failure on any page returns that code with logEntries already
        // cleared, so partial data is never handed out. The caller must pass a non-null list.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> data = new List<byte>();

            do
            {
                AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
                myCommand.SubCommand = 0x18;
                myCommand.WriteUShort(0); // 0 for internal log
                myCommand.WriteUShort(page);

                int returnCode = Comm.Execute(myCommand, true);

                if (returnCode != 0)
                {
                    return returnCode;
                }

                // Bytes 2–3 of each reply hold the index of the last page, so the loop bound can
                // change from one page to the next.
                lastPage = BitConverter.ToUInt16(myCommand.ReceivedData, 2);

                // Bytes 0–5 are the reply header; only bytes from offset 6 on are log data.
                for (int idx = 6; idx < myCommand.ReceivedDataLength; idx++)
                {
                    data.Add(myCommand.ReceivedData[idx]);
                }
                page++;
            } while (page <= lastPage);

            // parse it
            int currIdx;
            int lastIdx;
            currIdx = 0; 
            lastIdx = 0;
            logEntries.Clear();

            // With no payload bytes at all, the list stays empty and the call still reports
            // success.
            if (data.Count == 0)
            {
                // nothing to do
                return 0;
            }

            
            while (true)
            {
                // The search starts one past currIdx, so the 0xFF that begins the current entry is
                // not found again, and the first entry starts at 0 whatever its first byte is. For
                // [A,B,FF,C,FF,D] this gives entries (0,2), (2,2) and (4,2), each later entry
                // keeping its leading 0xFF.
                lastIdx = data.IndexOf(0xFF, currIdx + 1);
                // The search starts at 1 or more, so IndexOf returns either a positive index or -1
                // and never 0; this test only separates found from not found.
                if (lastIdx > 0)
                {
                    // found another entry
                    logEntries.Add(new DataLogEntry(data, currIdx, lastIdx - currIdx)); // add the new entry
                    
                }
                else
                {
                    // Everything from the last 0xFF to the end is one entry, so non-empty data
                    // always gives at least one entry.
                    logEntries.Add(new DataLogEntry(data, currIdx, data.Count - currIdx)); // add the last entry
                    break;
                }
                currIdx = lastIdx;
            }
            return 0; // RETURN_OK from logging.h
        }

        // Works the same way as GetInternalDataLogContents. The only difference is that it sends
        // selector 1, so it reads the communication log: it collects every page from offset 6,
        // then splits on 0xFF so that each later entry begins with its 0xFF byte.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> data = new List<byte>();

            do
            {
                AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
                myCommand.SubCommand = 0x18;
                myCommand.WriteUShort(1); // 1 for communication log
                myCommand.WriteUShort(page);

                int returnCode = Comm.Execute(myCommand, true);

                if (returnCode != 0)
                {
                    return returnCode;
                }

                lastPage = BitConverter.ToUInt16(myCommand.ReceivedData, 2);

                for (int idx = 6; idx < myCommand.ReceivedDataLength; idx++)
                {
                    data.Add(myCommand.ReceivedData[idx]);
                }
                page++;
            } while (page <= lastPage);

            // parse it
            int currIdx;
            int lastIdx;
            currIdx = 0;
            lastIdx = 0;
            logEntries.Clear();

            if (data.Count == 0)
            {
                // nothing to do
                return 0;
            }


            while (true)
            {
                // As in the internal log parser, this never returns 0, because the search begins
                // at currIdx + 1.
                lastIdx = data.IndexOf(0xFF, currIdx + 1);
                if (lastIdx > 0)
                {
                    // found another entry
                    logEntries.Add(new DataLogEntry(data, currIdx, lastIdx - currIdx)); // add the new entry

                }
                else
                {
                    logEntries.Add(new DataLogEntry(data, currIdx, data.Count - currIdx)); // add the last entry
                    break;
                }
                currIdx = lastIdx;
            }
            return 0; // RETURN_OK from logging.h
        }

        // Reads one page of the sweep log. The caller passes page numbers and uses the returned
        // lastPage to know when to stop. On success, entries is rebuilt from the 8-byte records in
        // that page. On failure, both entries and lastPage are left as they were.
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<SweepLogEntry> entries)
        {
            float normalizedFrequency;
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0x1B;
            myCommand.WriteUShort(page);

            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            // Bytes 2–3 of the reply give the last page index for the caller's paging loop.
            lastPage = (UInt16)(BitConverter.ToUInt16(myCommand.ReceivedData, 2));

            // Bytes 4–5 give the payload length in bytes. Adding the 6-byte header turns it into
            // the end offset within ReceivedData, so 16 payload bytes give records at offsets 6
            // and 14.
            UInt16 dataLength = BitConverter.ToUInt16(myCommand.ReceivedData, 4);
            dataLength += 6;

            
            int currIdx; 
            currIdx = 6;
            entries.Clear();

            
            for (; currIdx < dataLength; currIdx+=8)
            {
                // The 32-bit tuning word is a fraction of 2^32 of the DDS clock. Adding 2^31
                // before dividing rounds to the nearest Hz: the word 2^31 gives (2^31·243000000 +
                // 2^31) / 2^32 = 121500000.5, which truncates to 121500000. The long cast keeps
                // the product from overflowing.
                long frequency = ((long)BitConverter.ToUInt32(myCommand.ReceivedData, currIdx) * DDSClockFrequency + 2147483648L) / 4294967296L;
                // The signed 16-bit value is scaled by 2^15, so results lie in [-1, 1); 16384
                // becomes 0.5 and -32768 becomes -1.0.
                normalizedFrequency = (float)(BitConverter.ToInt16(myCommand.ReceivedData, currIdx + 4) / Math.Pow(2, 15));
                // The phase word is passed on raw, with no scaling.
                UInt16 normalizedPhase = BitConverter.ToUInt16(myCommand.ReceivedData, currIdx + 6);

                entries.Add(new SweepLogEntry(frequency, normalizedFrequency, normalizedPhase));                        
            }
            return returnCode;
        }

        // Sends the source and two zero words, and reads the offset from the first two bytes of
        // the reply. On failure, offset is left unchanged.
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0x1D;
            myCommand.WriteUShort(source);
            myCommand.WriteUShort(0); // ignored by device
            myCommand.WriteUShort(0); // ignored by device

            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            offset = BitConverter.ToUInt16(myCommand.ReceivedData, 0);

            return returnCode;
        }

        // Reads one 16-bit register at the given offset from the chosen FPGA. The value is written
        // only when the command succeeds.
        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset,
            ref UInt16 value)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0x27;
            myCommand.WriteUShort(fpgaSelection); // 0=main, 1=IPEM
            myCommand.WriteUShort(offset);

            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }
            value = BitConverter.ToUInt16(myCommand.ReceivedData, 0);

            return returnCode;
        }

        // Sends one zero word and takes the 16-bit non-volatile fault status from reply bytes 0–1.
        public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0x30;
            myCommand.WriteUShort(0);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }
            status = BitConverter.ToUInt16(myCommand.ReceivedData, 0);
            return returnCode;
        }

        // Sends only the source word. The 16-bit scale factor comes back in bytes 0–1 and is not
        // changed here.
        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0x32; // cexOutputAmplitudeScaleFactor
            myCommand.WriteUShort(source); // Selects either SPI or I2C port to read from

            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            scaleFactor = BitConverter.ToUInt16(myCommand.ReceivedData, 0);

            return returnCode;
        }

        // Sends the same three-word request layout as GetCEXPhaseOffsetCalibration, under its own
        // subcommand, and returns the raw 16-bit value.
        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source,
            ref UInt16 value)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0x33;
            myCommand.WriteUShort(source);
            myCommand.WriteUShort(0); // unused UShort
            myCommand.WriteUShort(0); // unused UShort

            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            value = BitConverter.ToUInt16(myCommand.ReceivedData, 0);

            return returnCode;
        }

        // The state is cast to 16 bits before sending, so only its low 16 bits reach the device;
        // 65537 would go out as 1. The reply is a 32-bit delay read from bytes 0–3.
        public virtual int GetActualMeasurementDelayTime(int state, ref UInt32 delay)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0x34;
            myCommand.WriteUShort((UInt16)state);

            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            delay = BitConverter.ToUInt32(myCommand.ReceivedData, 0);

            return returnCode;
        }

        // Replaces the caller's array with one word per two reply bytes. An odd trailing byte is
        // dropped, so 7 bytes give 3 words. On failure, the caller's array is untouched.
        public virtual int GetDCLatchedFaultLog(ref UInt16[] data)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0x45;
            myCommand.WriteUShort(0);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            data = new ushort[myCommand.ReceivedDataLength / 2];

            // parse the received data buffer
            for (int idx = 0; idx < data.Length; idx++)
            {
                data[idx] = BitConverter.ToUInt16(myCommand.ReceivedData, idx * 2);
            }

            return returnCode;
        }

        // Reads a block of configuration error messages starting at startEntry. It updates
        // startEntry and nextEntry from the reply so the caller can ask for the next block. Bytes
        // 2–3 of the reply are not used.
        public virtual int GetConfigErrorLog(ref List<string> entries,
            ref UInt16 startEntry, ref UInt16 nextEntry)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0xE1;
            myCommand.WriteUShort(startEntry);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }
            startEntry = BitConverter.ToUInt16(myCommand.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(myCommand.ReceivedData, 4);
            entries.Clear();

            // parse the messages from the received data
            String listOfStrings;
            int endIdx;

            // The text after the 6-byte header is decoded with Encoding.Default, so the characters
            // produced depend on the platform's default encoding.
            listOfStrings = Encoding.Default.GetString(myCommand.ReceivedData, 6, myCommand.ReceivedDataLength-6);

            while (true)
            {
                // A ':' anywhere in the remaining text is split on before any '.' is tried. For
                // "Err1: Err2. x" this gives "Err1" and then "Err2", and the trailing " x" has no
                // terminator, so it is dropped.
                endIdx = listOfStrings.IndexOf(':');
                // A delimiter at index 0 does not count as a separator, so remaining text that
                // starts with ':' or '.' stops or changes how the rest is split.
                if (endIdx > 0)
                {
                    // found another entry
                    entries.Add(listOfStrings.Substring(0, endIdx).Trim()); // add the new entry
                    listOfStrings = listOfStrings.Substring(endIdx + 1);
                }
                else
                {
                    endIdx = listOfStrings.IndexOf('.');
                    if (endIdx > 0)
                    {
                        // found another entry
                        entries.Add(listOfStrings.Substring(0, endIdx).Trim()); // add the new entry
                        listOfStrings = listOfStrings.Substring(endIdx + 1);
                    }
                    else
                    {
                        // Text left over with no ':' or '.' after its first character is
                        // discarded.
                        break;
                    }
                }
            }
            return returnCode;
        }

        // Reads one page of the configuration file starting at startByte. It returns startByte,
        // pageLength and nextByte from the reply so the caller can continue with nextByte.
        public virtual int GetConfigFileData(ref Byte[] data, ref UInt16 startByte, ref UInt16 pageLength, ref UInt16 nextByte)
        {
            // Makes sure the buffer holds at least 248 bytes. A larger buffer is kept as is, and
            // bytes past the copied payload keep their earlier contents.
            if (data.Length < 248)
            {
                data = new byte[248];
            }
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0xE4;
            myCommand.WriteUShort(startByte);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            startByte = BitConverter.ToUInt16(myCommand.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(myCommand.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(myCommand.ReceivedData, 4);
            // Copies ReceivedDataLength − 6 bytes, the payload after the three header words, into
            // the start of data.
            Array.Copy(myCommand.ReceivedData, 6, data, 0, myCommand.ReceivedDataLength - 6);

            return returnCode;
        }

        // Sends one zero word and takes the total configuration file length as a 32-bit value from
        // reply bytes 0–3.
        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0xE5;
            myCommand.WriteUShort(0);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            length = BitConverter.ToUInt32(myCommand.ReceivedData, 0);

            return returnCode;
        }

        // Sends one zero word and returns the raw 16-bit erase status; this code does not
        // interpret it.
        public virtual int GetConfigEraseStatus(ref UInt16 status)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0xE6;
            myCommand.WriteUShort(0);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            status = BitConverter.ToUInt16(myCommand.ReceivedData, 0);

            return returnCode;
        }

        // Same one-word request pattern as the other status reads, using subcommand 0xF9.
        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xCF);
            myCommand.SubCommand = 0xF9;
            myCommand.WriteUShort(0);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            mode = BitConverter.ToUInt16(myCommand.ReceivedData, 0);
            return returnCode;
        }

        // Command 0xD0 takes the source and matrix as single bytes, with no subcommand. The reply
        // holds eight signed 16-bit factors in order: the four real K terms, then the four
        // reactive ones, at offsets 0 to 14.
        public virtual int GetMeasurementCorrectionFactors(Byte source, Byte matrix,
            ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22,
            ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xD0);
            myCommand.WriteByte(source);
            myCommand.WriteByte(matrix);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            realK11 = BitConverter.ToInt16(myCommand.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(myCommand.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(myCommand.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(myCommand.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(myCommand.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(myCommand.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(myCommand.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(myCommand.ReceivedData, 14);
            return returnCode;
        }

        public virtual int GetSerialPortParameters(Byte serialPort, out Byte address,
            out Byte rate, out Byte serialInterface)
        {
            // The out parameters are zeroed first, so a caller that ignores the return code sees
            // zeros after a failure.
            address = 0;
            rate = 0;
            serialInterface = 0;
            // Command 0xD4 sends the port number as one byte. The reply gives the address, rate
            // and interface as single bytes 0, 1 and 2.
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xD4);
            myCommand.WriteByte(serialPort);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            address = myCommand.ReceivedData[0];
            rate = myCommand.ReceivedData[1];
            serialInterface = myCommand.ReceivedData[2];
            return returnCode;
        }

        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the request, so it is empty when the command fails.
            faultList.Clear();
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xD6);
            myCommand.WriteByte(0x00);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            // Stopping at length − 1 keeps the last 16-bit read in range. A 5-byte reply gives
            // codes at offsets 0 and 2, and its odd trailing byte is ignored.
            for (int i = 0; i < (myCommand.ReceivedDataLength - 1); i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(myCommand.ReceivedData, i));
            }
            
            return returnCode;
        }

        public virtual int GetTime(out RTC Time)
        {
            // A fresh RTC is created before the request, so a failed read still returns a non-null
            // default object.
            Time = new RTC();
            // Command 0xD7 is sent with no parameters.
            AEBusCmdData myCommand = new AEBusCmdData((byte)0xD7);
            int returnCode = Comm.Execute(myCommand, true);
            if (returnCode != 0)
            {
                return returnCode;
            }
  
            // The seven reply bytes are copied field by field with no conversion, so each RTC
            // field holds the device's raw byte.
            Time.Seconds = myCommand.ReceivedData[0];
            Time.Minutes = myCommand.ReceivedData[1];
            Time.Hours = myCommand.ReceivedData[2];
            Time.DayOfWeek = myCommand.ReceivedData[3];
            Time.Day = myCommand.ReceivedData[4];
            Time.Month = myCommand.ReceivedData[5];
            Time.Year = myCommand.ReceivedData[6];
            
            return returnCode;
        }
    }
}
