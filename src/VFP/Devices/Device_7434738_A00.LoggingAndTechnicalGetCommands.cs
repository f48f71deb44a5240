/*
 * Reads logs, configuration data and technical readings from the device through a set of query
 * commands. Each method builds an AEBusCmdData (command 0xCF with a subcommand, or 0xD0, 0xD4,
 * 0xD6 or 0xD7), sends it through Comm.Execute and returns any nonzero status at once, usually
 * leaving its outputs unchanged. On success it decodes fixed offsets of ReceivedData with
 * BitConverter. The internal and communication log readers fetch every page themselves, then split
 * the joined bytes at 0xFF markers. The sweep log, config error log and config file readers fetch
 * one page per call, and the caller steps through pages with the returned lastPage, nextEntry or
 * nextByte values.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434738_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
        VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        #region Device public interfaces

        /// <summary>
        /// Get the internal data log contents
        /// </summary>
        /// <param name="logEntries">List of log entries that make up the lot</param>
        /// <returns></returns>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Counts pages from 0. lastPage is overwritten by every reply, so the loop follows the
            // last page the device reports, not a fixed count.
            UInt16 page = 0;
            UInt16 lastPage = 0;

            // Cleared before any I/O, so a failed read returns with an empty list rather than
            // stale entries.
            logEntries.Clear();

            // Gathers the log bytes from all pages. Parsing waits until every page has arrived, so
            // a failure on a later page discards the earlier pages as well.
            List<byte> data = new List<byte>();
            do
            {
                // Subcommand 24 takes a selector word and a page word. Selector 0 reads this log;
                // the communication log reader sends 1.
                AEBusCmdData cmd = new AEBusCmdData(0xCF);
                cmd.SubCommand = 24;
                cmd.WriteUShort(0);
                cmd.WriteUShort(page);
                // Any nonzero status ends the whole read and is passed back unchanged to the
                // caller.
                int status = Comm.Execute(cmd, true);

                if (status != 0)
                {
                    return status;
                }

                // Bytes 2–3 of each reply hold the index of the last page. The page data starts at
                // offset 6. For example, a reply with lastPage 2 gives requests for pages 0, 1 and
                // 2, three round trips in all.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // Keeps only the bytes after the 6-byte header. A reply of 6 bytes or fewer adds
                // nothing.
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    data.Add(cmd.ReceivedData[i]);
                }

                page++;
            } while (page <= lastPage);

            //parse into log entries
            int start = 0;   //first character that which starts the log entry
            int end = 0;   //end marker of log entry
            logEntries.Clear();

            // If no page carried any log bytes, the method reports success with an empty list.
            if (data.Count == 0)
            {
                return 0;
            }

            // Splits the buffer at 0xFF markers. Each later entry starts at its own marker,
            // because start is set to the marker's index. The search begins at start + 1 so the
            // same marker is not found again. Example: bytes A B FF C FF D give entries (0,2) = A
            // B, (2,2) = FF C and (4,2) = FF D.
            while (true)
            {
                //locate next end marker (0xFF)
                end = data.IndexOf(0xFF, start + 1);
                // The search starts at start + 1 ≥ 1, so a found marker is always above 0 and -1
                // is the only not-found result.
                if (end > 0)
                {
                    logEntries.Add(new DataLogEntry(data, start, end - start));
                }
                else
                {
                    // The final entry runs to the end of the buffer, whether or not a marker
                    // closes it. If the data ends in 0xFF, the last entry is that single marker
                    // byte.
                    logEntries.Add(new DataLogEntry(data, start, data.Count - start));
                    break;
                }

                start = end;
            }

            return 0;
        }

        // Same paging and 0xFF splitting as the internal log reader. The only difference is
        // selector word 1 in the subcommand 24 request.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            UInt16 page = 0;
            UInt16 lastPage = 0;

            logEntries.Clear();

            List<byte> data = new List<byte>();
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xCF);
                cmd.SubCommand = 24;
                // Selector 1 picks this log on subcommand 24. The second word is the page.
                cmd.WriteUShort(1);
                cmd.WriteUShort(page);
                int status = Comm.Execute(cmd, true);

                if (status != 0)
                {
                    return status;
                }

                // Same reply layout as the internal log: the last page index is at offset 2 and
                // the payload starts at offset 6.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    data.Add(cmd.ReceivedData[i]);
                }

                page++;
            } while (page <= lastPage);

            //parse into log entries
            int start = 0;   //first character that which starts the log entry
            int end = 0;   //end marker of log entry
            logEntries.Clear();

            if (data.Count == 0)
            {
                return 0;
            }

            while (true)
            {
                //locate next end marker (0xFF)
                end = data.IndexOf(0xFF, start + 1);
                // As in the internal log parser, a marker found after start + 1 ends the current
                // entry. Not found (-1) ends parsing after taking the remainder.
                if (end > 0)
                {
                    logEntries.Add(new DataLogEntry(data, start, end - start));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(data, start, data.Count - start));
                    break;
                }

                start = end;
            }

            return 0;
        }

        /// <summary>
        /// Get a page of entries from the sweep log
        /// </summary>
        /// <param name="page">Page to get (0 based)</param>
        /// <param name="entries">List of sweep log entries in that page</param>
        /// <returns>Operation status (0 = success)</returns>
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<SweepLogEntry> entries)
        {
            // Reads a single page per call with subcommand 27. The caller compares page with the
            // returned lastPage to decide whether to request more.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 27;
            cmd.WriteUShort(page);

            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // Written only after a successful reply, so the caller's lastPage keeps its old value
            // when the command fails.
            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            //# of valid DataLength
            UInt16 dataLen = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            //set dataLen to last data with 6 byte header offset
            dataLen += 6;

            //skip the first 6 bytes of the payload (contains min datalength, last page information)
            //each entry is a total of 8 bytes, combine time & frequency
            int index = 6;

            // Cleared only after a successful reply. On failure the list keeps whatever the caller
            // passed in.
            entries.Clear();

            // Each record is 8 bytes: a 4-byte unsigned word, a signed 16-bit magnitude and a
            // 16-bit angle. With a reported length of 24, the bound is 30 and records start at 6,
            // 14 and 22, three entries.
            for (; index < dataLen; index += 8)
            {
                UInt32 time = BitConverter.ToUInt32(cmd.ReceivedData, index);

                // Converts the 32-bit word to a frequency as word × DDSClockFrequency / 2^32. The
                // multiply is done in 64 bits so it cannot overflow, and adding 2^31 before the
                // truncating divide rounds to the nearest value. Example: word 2^30 with a
                // 100,000,000 clock gives 25,000,000.
                long frequencyValue = (((long)time * DDSClockFrequency) + 0x80000000) / 0x100000000;

                // Reads the signed value as a Q15 fraction, dividing by 2^15. 16384 gives 0.5, and
                // -32768 gives -1.0.
                float reflectionCoeffLen = (float)(BitConverter.ToInt16(cmd.ReceivedData, index + 4) / Math.Pow(2, 15));
                // The angle is passed on raw; no scaling is applied here.
                UInt16 reflectionCoeffAngle = BitConverter.ToUInt16(cmd.ReceivedData, index + 6);

                entries.Add(new SweepLogEntry(frequencyValue, reflectionCoeffLen, reflectionCoeffAngle));
            }

            // At this point status is always 0.
            return status;
        }

        /// <summary>
        /// Get CEX Phase Offset Calibration
        /// </summary>
        /// <param name="source">Calibration value to read</param>
        /// <param name="offset">read back of the register</param>
        /// <returns></returns>
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            // Subcommand 29 sends the source word followed by two zero words. The result is the
            // first word of the reply.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 29;            //0x1D
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            // Assigned only on success. On failure the caller's offset keeps its prior value.
            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Sends the FPGA selection and a register offset with subcommand 39, then returns the
        // 16-bit word at reply offset 0. value is left untouched on failure.
        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 39;            //0x27
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // The ref parameter is named status, so the transport result is held in execStatus. Both
        // are 16-bit or int codes that must not be confused.
        public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            // Subcommand 48 with one zero word. The fault status word is at reply offset 0.
            cmd.SubCommand = 48;          //0x30
            cmd.WriteUShort(0);
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }
            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return execStatus;
        }

        /// <summary>
        /// Get CEX output amplitude scale factor
        /// </summary>
        /// <param name="source">which scale factor to get</param>
        /// <param name="scaleFactor">the scale factor</param>
        /// <returns></returns>
        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            // Subcommand 50 sends only the source word, unlike the phase calibration reads, which
            // add two zero words.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 50;         //0x32
            cmd.WriteUShort(source);
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }
            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return execStatus;
        }

        /// <summary>
        /// Get CEX Output Phase Calibration Value
        /// </summary>
        /// <param name="source">Calibration value to read</param>
        /// <param name="value">read back of the register</param>
        /// <returns></returns>
        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            // Subcommand 51 uses the same request shape as subcommand 29: the source word, then
            // two zero words.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 51;         //0x33
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Returns the raw 16-bit reading from subcommand 66 with no scaling. The current (67) and
        // power (68) readers follow the same pattern.
        public virtual int GetDCVoltage(ref UInt16 voltage)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 66;         //0x42
            cmd.WriteUShort(0);
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }
            voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return execStatus;
        }

        // Subcommand 67. The raw word is at offset 0, and current is unchanged on failure.
        public virtual int GetDCCurrent(ref UInt16 current)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 67;           //0x43
            cmd.WriteUShort(0);
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }
            current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return execStatus;
        }

        // Subcommand 68. The raw word is at offset 0, and power is unchanged on failure.
        public virtual int GetDCPower(ref UInt16 power)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 68;           //0x44
            cmd.WriteUShort(0);
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }
            power = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return execStatus;
        }

        public virtual int GetDCLatchedFaultLog(ref UInt16[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 69;           //0x45
            cmd.WriteUShort(0);
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }

            // Replaces the caller's array with one sized from the reply: 10 bytes give 5 words. An
            // odd trailing byte is dropped by the integer division. On failure the caller keeps
            // its original array.
            data = new UInt16[cmd.ReceivedDataLength / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(cmd.ReceivedData, i * 2);
            }

            return execStatus;
        }

        /// <summary>
        /// Get the config error log
        /// </summary>
        /// <param name="entries">list of entries parsed from the command response </param>
        /// <param name="startEntry">entry to retrieve, return actual entry number retrieved</param>
        /// <param name="nextEntry">number you should request next</param>
        /// <returns></returns>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref UInt16 startEntry, ref UInt16 nextEntry)
        {
            // Reads one page of the error log with subcommand 225, starting at the requested entry
            // number.
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 225
            };
            cmd.WriteUShort(startEntry);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The reply reports the entry number it actually started from at offset 0, and the
            // next entry to request at offset 4. Bytes 2–3 are not read here.
            startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // Cleared only after a successful command. A failed call leaves the previous entries
            // in place.
            entries.Clear();

            // The text after the 6-byte header is decoded with the system default encoding.
            string entire = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);
            int indx = 0;

            // Splits at ':' first. Only when no ':' sits beyond position 0 does it try '.'. Each
            // piece is trimmed, and text with no terminator is dropped. Example: "A: B. C" yields
            // "A", then "B"; the leftover " C" has neither marker, so the loop ends.
            while (true)
            {
                //Attempt to locate a ':' end of string marker
                indx = entire.IndexOf(':');
                // Requires indx > 0, so a ':' in the very first position does not split. The code
                // then falls through to the '.' search.
                if (indx > 0)
                {
                    entries.Add(entire.Substring(0, indx).Trim());
                    entire = entire.Substring(indx + 1);
                }
                else
                {
                    //if no ':' then attempt to locate '.' end of string marker
                    indx = entire.IndexOf('.');
                    // If '.' is also missing or sits at position 0, parsing stops and the
                    // remaining text is ignored.
                    if (indx > 0)
                    {
                        entries.Add(entire.Substring(0, indx).Trim());
                        entire = entire.Substring(indx + 1);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Get config file bytes from the device
        /// </summary>
        /// <param name="data">Buffer to hold data that is returned</param>
        /// <param name="startByte">Byte within config file to retrieve, return actual start byte read</param>
        /// <param name="pageLength">Length of data packet returned</param>
        /// <param name="nextByte">Byte number next to start with</param>
        /// <returns></returns>
        public virtual int GetConfigFileData(ref byte[] data, ref UInt16 startByte, ref UInt16 pageLength, ref UInt16 nextByte)
        {
            // Guarantees a buffer of at least 248 bytes, allocating a new one only when it is
            // smaller. A larger buffer is reused without clearing, so bytes past this page keep
            // their earlier contents.
            if (data.Length < 248)
            {
                data = new byte[248];
            }

            // Subcommand 228 takes the starting byte offset within the config file.
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 228
            };
            cmd.WriteUShort(startByte);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            //payload is first 6 bytes of header, then config file bytes will be from +7 to datalength
            if (cmd.ReceivedDataLength < 6)
            {
                // A reply too short to hold the three header words returns -1, and none of the ref
                // outputs are changed.
                return -1;  //corrupt
            }

            // Header layout: the actual start byte at offset 0, the page length at offset 2 and
            // the next byte to request at offset 4.
            startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // The copy length comes from the received length minus the header, not from
            // pageLength.
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);

            return status;
        }

        /// <summary>
        /// Get the length of the data loaded in the config file
        /// </summary>
        /// <param name="length">the length of the data</param>
        /// <returns></returns>
        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            // Subcommand 229 with one zero word. The length is a 32-bit value at reply offset 0.
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 229
            };
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            length = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Request status of flash erase of the config file
        /// </summary>
        /// <param name="status">0=busy, 1=success, 2=fail</param>
        /// <returns></returns>
        public virtual int GetConfigEraseStatus(ref UInt16 status)
        {
            // Subcommand 230 with one zero word. The device's erase state is returned at offset 0,
            // and the transport result goes in execStatus.
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 230
            };
            cmd.WriteUShort(0);
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return execStatus;
        }

        /// <summary>
        /// Read Calibration Mode State
        /// </summary>
        /// <param name="mode">returns 0=user, 1=test</param>
        /// <returns></returns>
        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            // Subcommand 249 with one zero word. The mode word is at reply offset 0 and is
            // unchanged on failure.
            AEBusCmdData cmd = new AEBusCmdData(0xCF)
            {
                SubCommand = 249
            };
            cmd.WriteUShort(0);
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return execStatus;
        }

        /// <summary>
        /// Return measurement correction factors, 4 for each matrix for each measurement
        /// </summary>
        /// <param name="source"> which measurement to get (0=forward, 1=reflected, 2=delivered)</param>
        /// <param name="matrix"> which correction factor matrix to get (0,1,2,3)</param>
        /// <param name="realK11"></param>
        /// <param name="realK12"></param>
        /// <param name="realK21"></param>
        /// <param name="realK22"></param>
        /// <param name="reacK11"></param>
        /// <param name="reacK12"></param>
        /// <param name="reacK21"></param>
        /// <param name="reacK22"></param>
        /// <returns></returns>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22,
                                                            ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // Command 0xD0 takes two single-byte arguments instead of the 0xCF subcommand form.
            AEBusCmdData cmd = new AEBusCmdData(0xD0);
            cmd.WriteByte(source);                             //0 = forward, 1 = reflected, 2 = delivered
            cmd.WriteByte(matrix);                             //0, 1, 2, 3
            int execStatus = Comm.Execute(cmd, true);
            if (execStatus != 0)
            {
                return execStatus;
            }
            // The reply holds eight signed 16-bit values in order: the four real factors K11, K12,
            // K21, K22, then the four reactive ones, at offsets 0 through 14. On failure all eight
            // refs keep their prior values.
            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);
            return execStatus;
        }

        /// <summary>
        /// Get Monitor Serial Port Configuration
        /// </summary>
        /// <param name="serialPort">bit mapped. Bit0 serial1, Bit1 serial2, bit3 max 5</param>
        /// <param name="address"></param>
        /// <param name="rate"></param>
        /// <param name="serialInterface">bit mapped: 0x0008 UART/RS-232, 0x0010 RS-485/RS-422 duplex</param>
        /// <returns></returns>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be set before any return, so a failed command hands back zeros.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Command 0xD4 takes the port selector byte. The reply's first three bytes are the
            // address, rate and interface values in that order.
            AEBusCmdData cmd = new AEBusCmdData(0xD4);
            cmd.WriteByte(serialPort);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return status;
        }

        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            // Cleared before the command, so a failure returns an empty list.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData(0xD6);
            cmd.WriteByte(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }
            // Steps through 16-bit codes. The bound ReceivedDataLength - 1 skips an odd trailing
            // byte: 7 bytes give codes at 0, 2 and 4.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return status;
        }

        public virtual int GetTime(out RTC Time)
        {
            // Assigned before the command so the out parameter is always set. On failure the
            // caller gets a default RTC.
            Time = new RTC();

            // Command 0xD7 is sent with no payload.
            AEBusCmdData cmd = new AEBusCmdData(0xD7);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The seven reply bytes are copied as-is into seconds, minutes, hours, day of week,
            // day, month and year, with no conversion or range checks.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];
            return status;
        }

        #endregion
    }
}
