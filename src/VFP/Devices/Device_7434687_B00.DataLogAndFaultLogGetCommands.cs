/*
 * Reads a device's internal data log and fault log over a bus command channel, along with the data
 * logging time base and status flags. Each method builds an AEBusCmdData with command 0xF8 and a
 * subcommand, runs it through Comm.Execute, returns any nonzero result as it is, and otherwise
 * decodes ReceivedData. The two log readers request numbered blocks until they pass the last block
 * index the device reports, and collect each block's bytes after a 6-byte header into one buffer.
 * They then cut that buffer into entries: data log entries at 255 marker bytes, and fault log
 * entries in fixed 14-byte steps. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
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
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    //***********************************************
    // DualPulsing Device
    //***********************************************

    // Internal
    partial class Device_7434687_B00 : AEDevice,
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
                                       IPowerLimitsCorrectionCoeff,
                                       IPowerLimits,
                                       ISetPointRampingMultiLevelPulsing,
                                       IRampingMemoryMode,
                                       IRealTimeClock,
                                       IRecipe,
                                       IEditRecipeDualPulsing,
                                       IEditRecipe,
                                       IPINReadOnly,
                                       IArcConfiguration,
                                       IArcStatus,
                                       ICexControl,
                                       IUserReadbackFilterConfig,
                                       IUserCardLowScale,
                                       IPulsingMode,
                                       IPulsingParameters,
                                       ISyncDelayDualPulsing,
                                       ISlaveDualPulsing,
                                       IPulsingOutput,
                                       IPulseMeasurementDelays,
                                       IPulsingCapabilities,
                                       IMeasuredPulsingParameters,
                                       IPulseWarningErrorThreshold,
                                       IPulseWarningFaultStatus,
                                       IPowerEdgeRampingDualPulsing,
                                       IFrequencyEdgeRampingDualPulsing,
                                       IFastIgnition,
                                       IFastIgnitionTuning,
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
                                       IDualPulsingParamConsolidated,
                                       ISmithChart,
                                       ICustomerInternalDataLogging,
                                       ILogging,
                                       IMonitor,
                                       IStatisticsDisplay,
                                       IStatisticsParametersDualPulsingTimeWindow,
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
                                       IMaskedFaultsNV,
                                       IPerformanceMonitorStatistics,
                                       IFanOperation4,
                                       IFanSpeed4SingleCommand,
                                       IFanAirFlow,
                                       ILEDPanel,
                                       IACLine3Phase,
                                       IDCVoltageCurrent,
                                       IBuckLEM,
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
                                       IAutoRunDualPulsing,
                                       IAutoRun,
                                       IEasyButton
    {
        #region internal data logging

        // Sends subcommand 0x78 with the word argument 1 and reads the first four reply bytes as a
        // UInt32, in the host byte order that BitConverter uses. If Execute returns nonzero,
        // timeBase is left untouched and that code is returned.
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref UInt32 timeBase)
        {
            AECommLibrary.AEBusCmdData Cmd = new AECommLibrary.AEBusCmdData(0xF8);
            Cmd.SubCommand = 0x78;
            Cmd.WriteUShort(1);
            int nRetVal = Comm.Execute(Cmd, true);
            if (nRetVal != 0)
                return nRetVal;
            timeBase = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
            return nRetVal;

        }
        // Uses the same subcommand 0x78 as the time base query but with argument 10, and decodes
        // one status byte. If the command fails, none of the ref flags is changed.
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AECommLibrary.AEBusCmdData Cmd = new AECommLibrary.AEBusCmdData(0xF8);
            Cmd.SubCommand = 0x78;
            Cmd.WriteUShort(10);
            int nRetVal = Comm.Execute(Cmd, true);
            if (nRetVal != 0)
                return nRetVal;
            // Only the low four bits are read and any higher bits are ignored; for example, a
            // status of 0x05 gives enabled and triggered true, and armed and dataAvailable false.
            byte status = Cmd.ReceivedData[0];
            enabled = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;

            return nRetVal;
        }
        // The list is cleared before any request and filled only after every block has arrived, so
        // a failed block read returns the error with an empty list rather than a partial one.
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            UInt16 blockIndex = 0;
            UInt16 lastBlockIndex = 0;
            logEntries.Clear();

            List<byte> internalDataLogRaw = new List<byte>();

            // Because this is a do-while, block 0 is always requested, even before the device has
            // reported how many blocks exist.
            do // blocks
            {
                // A new command object is built for each block, since each request carries its own
                // block index.
                AECommLibrary.AEBusCmdData Cmd = new AECommLibrary.AEBusCmdData(0xF8);
                Cmd.SubCommand = 0x79;
                Cmd.WriteUShort(0);
                // The first word argument is 0 and the second selects the block.
                Cmd.WriteUShort(blockIndex);
                int nRetVal = Comm.Execute(Cmd, true);
                if (nRetVal != 0)
                    return nRetVal;

                // Bytes 2 and 3 of every reply hold the last block index, and the value is read
                // again on each pass; for example, if it reads 2, blocks 0, 1 and 2 are fetched
                // and the loop ends when blockIndex reaches 3.
                lastBlockIndex = BitConverter.ToUInt16(Cmd.ReceivedData, 2);

                // The first six reply bytes are header, so only bytes from offset 6 onward are log
                // data; a reply of six bytes or fewer adds nothing.
                for (int i = 6; i < Cmd.ReceivedDataLength; i++) // the whole block of byte
                    internalDataLogRaw.Add(Cmd.ReceivedData[i]);

                blockIndex++;

            } while (blockIndex <= lastBlockIndex);

            int first = 0;
            int last = 0;
            logEntries.Clear();

            // An empty buffer produces no entries. The search for the next 255 starts one byte
            // past first, so the marker that ends one entry becomes the first byte of the next.
            // For example, the bytes [255, a, b, 255, c] give [255, a, b] and then [255, c].
            while (internalDataLogRaw.Count > 0)
            {
                last = internalDataLogRaw.IndexOf(255, first + 1);
                // The search starts at first + 1, which is never below 1, so a found marker is
                // always at index 1 or higher, and -1 means no further marker exists.
                if (last > 0)
                {
                    logEntries.Add(new DataLogEntry(internalDataLogRaw, first, last - first));
                }
                else
                {
                    // The tail after the last 255 becomes the final entry.
                    logEntries.Add(new DataLogEntry(internalDataLogRaw, first, internalDataLogRaw.Count - first));
                    break;
                }
                first = last;
            }
            // Zero is returned on success; the entry count is the only sign of how much was read.
            return 0;
        }

        // Pages through the fault log with subcommand 0x7A, using the same block protocol and
        // 6-byte header as the data log reader, then cuts the buffer into fixed 14-byte records.
        // The list is empty if any block read fails.
        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            UInt16 blockIndex = 0;
            UInt16 lastBlockIndex = 0;
            logEntries.Clear();

            List<byte> faultLogRaw = new List<byte>();

            do // blocks
            {
                AECommLibrary.AEBusCmdData Cmd = new AECommLibrary.AEBusCmdData(0xF8);
                Cmd.SubCommand = 0x7A;
                Cmd.WriteUShort(0);
                Cmd.WriteUShort(blockIndex);
                int nRetVal = Comm.Execute(Cmd, true);
                if (nRetVal != 0)
                    return nRetVal;

                // As in the data log reader, the last block index is taken again from bytes 2 and
                // 3 of every reply.
                lastBlockIndex = BitConverter.ToUInt16(Cmd.ReceivedData, 2);

                for (int i = 6; i < Cmd.ReceivedDataLength; i++) // the whole block of byte
                    faultLogRaw.Add(Cmd.ReceivedData[i]);

                blockIndex++;

            } while (blockIndex <= lastBlockIndex);

            int first = 0;
            logEntries.Clear();
            while (true)
            {
                // Stops once fewer than 14 bytes remain. For example, with 30 bytes, records start
                // at 0 and 14, and at 28 the test 28 > 16 ends the loop, so the last 2 bytes are
                // dropped. With fewer than 14 bytes, Count - 14 is negative and no record is read.
                if (first > (faultLogRaw.Count-14))
                    break;
                // If the FaultLogEntry constructor throws, that record is left out of the list,
                // and the offset still moves on by 14, so the records after it stay aligned.
                try
                {
                    FaultLogEntry fle = new FaultLogEntry(faultLogRaw, first);
                    logEntries.Add(fle);
                }
                catch
                {
                }

                first += 14;
            }
            // Zero is returned even when records were skipped, so callers cannot tell skipped
            // records apart from a shorter log.
            return 0;
        }
        #endregion
    }
}
