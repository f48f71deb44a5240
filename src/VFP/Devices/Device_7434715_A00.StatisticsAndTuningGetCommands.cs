/*
 * Reads statistics, diagnostics and tuning settings from the generator over the AE bus. Each
 * method follows the same sequence: build an AEBusCmdData for one command number, add a selector
 * either as payload words or bytes or through SubCommand, run it with Comm.Execute, and return any
 * nonzero error code straight away. Output parameters are written only after a successful reply,
 * by reading fixed byte offsets with BitConverter. The fault and warning statistics readers page
 * through numbered blocks until the device reports the last one. Statistic descriptions are cached
 * in systemStatisticsDescriptions across calls. The first character of base.PIN decides which
 * thermistor selector numbers are sent.
 */
#region Namespace Imports

using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;
using VFP.Tools;

#endregion

namespace VFP.Devices
{
    internal partial class Device_7434715_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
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
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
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
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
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
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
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
        /// <summary>
        /// Gets the system statistics.
        /// </summary>
        /// <param name="stats">The stats.</param>
        /// <returns></returns>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Command 220 is shared by every statistics reader in this file; the first word picks
            // the data set (0 here) and the second word is an index or block number, unused for
            // this set and sent as 0.
            AEBusCmdData cmd = new AEBusCmdData(220);

            cmd.WriteUShort((ushort)0);
            cmd.WriteUShort((ushort)0);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                // On failure the caller's array is left as it was; a fresh array is only created
                // after a good reply.
                return errorCode;
            }

            // The reply is treated as a packed run of 32-bit counters, so its length is divided by
            // 4 with integer division; a 22-byte reply yields 5 values and the last 2 bytes are
            // ignored, and an empty reply yields an empty array.
            stats = new uint[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                // Entry i comes from bytes i*4 to i*4+3, so entry 2 uses bytes 8 through 11.
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }

            return errorCode;
        }

        /// <summary>
        /// Gets the faulty statistics.
        /// </summary>
        /// <param name="faultStats">The fault stats.</param>
        /// <returns></returns>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The caller's list is replaced before any bus traffic, so a failure on the first
            // block leaves an empty list and a failure on a later block leaves the entries
            // gathered from earlier blocks.
            faultStats = new List<Tuple<ushort, uint>>();

            // Block numbers start at 0 and are sent as the second word of each request; BlockLast
            // is overwritten by every reply, so its initial 0 only matters for declaring it.
            ushort BlockOffset = 0;
            ushort BlockLast = 0;
            ushort BlockPopulated;
            int FSOffsetCalcDefault = 0;
            int errorCode = 0;

            // One request is sent per block; the loop runs at least once and keeps going while the
            // next block number does not exceed the last block index reported in the most recent
            // reply, so a device reporting BlockLast = 2 receives requests for blocks 0, 1 and 2.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(220);

                // Data set 1 of command 220 holds the fault statistics; GetWarningStats uses the
                // same layout with data set 2.
                cmd.WriteUShort((ushort)1);
                cmd.WriteUShort(BlockOffset);
                errorCode = Comm.Execute(cmd, true);
                if (errorCode != 0)
                {
                    // Returning here exits mid-pagination, and the entries already added to
                    // faultStats stay in the list.
                    return errorCode;
                }

                // Reply header: bytes 2-3 give the last block index and bytes 4-5 give how many
                // entries this block actually holds; bytes 0-1 are not read.
                BlockLast = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                BlockPopulated = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                // Only the populated count is read, so a partly filled final block does not
                // contribute empty slots to the list.
                for (int i = 0; i < BlockPopulated; i++)
                {
                    // Entries are 6 bytes each and begin right after the 6-byte header, so entry i
                    // starts at (i+1)*6; entry 0 uses bytes 6-7 for the 16-bit code and bytes 8-11
                    // for its 32-bit count, and entry 1 starts at byte 12.
                    FSOffsetCalcDefault = (i + 1) * 6;
                    faultStats.Add(
                        new Tuple<ushort, uint>(
                            BitConverter.ToUInt16(cmd.ReceivedData, FSOffsetCalcDefault),
                            BitConverter.ToUInt32(cmd.ReceivedData, FSOffsetCalcDefault + 2)
                        )
                    );
                }

                // Advancing before the loop test means the block just read is compared as already
                // done; with BlockLast = 0 the loop ends after a single request.
                BlockOffset++;
            } while (BlockOffset <= BlockLast);

            return errorCode;
        }

        /// <summary>
        /// Gets the warning stats.
        /// </summary>
        /// <param name="warningStats">The warning stats.</param>
        /// <returns></returns>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Replaced up front, so partial results survive a failure on a later block exactly as
            // in GetFaultStats.
            warningStats = new List<Tuple<ushort, uint>>();

            ushort BlockOffset = 0;
            ushort BlockLast = 0;
            ushort BlockPopulated;
            int FSOffsetCalcDefault = 0;
            int errorCode = 0;

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(220);
                // Data set 2 selects warning statistics; every other part of the exchange matches
                // the fault reader.
                cmd.WriteUShort((ushort)2);
                cmd.WriteUShort(BlockOffset);
                errorCode = Comm.Execute(cmd, true);
                if (errorCode != 0)
                {
                    return errorCode;
                }

                // Same header as the fault blocks: last block index at bytes 2-3, populated entry
                // count at bytes 4-5.
                BlockLast = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                BlockPopulated = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < BlockPopulated; i++)
                {
                    // Each 6-byte entry holds a 16-bit warning code followed by a 32-bit count,
                    // starting at byte 6 for the first entry.
                    FSOffsetCalcDefault = (i + 1) * 6;
                    warningStats.Add(
                        new Tuple<ushort, uint>(
                            BitConverter.ToUInt16(cmd.ReceivedData, FSOffsetCalcDefault),
                            BitConverter.ToUInt32(cmd.ReceivedData, FSOffsetCalcDefault + 2)
                        )
                    );
                }

                // The loop stops once the next block number exceeds the last index reported by the
                // device.
                BlockOffset++;
            } while (BlockOffset <= BlockLast);

            return errorCode;
        }

        /// <summary>
        /// Gets the maximum coldplate temperature stats.
        /// </summary>
        /// <param name="MaxTemp">The max temp.</param>
        /// <param name="Year">The year.</param>
        /// <param name="Month">The month.</param>
        /// <param name="Day">The day.</param>
        /// <param name="Hour">The hour.</param>
        /// <param name="Minute">The minute.</param>
        /// <param name="Second">The second.</param>
        /// <param name="Milli">The milli.</param>
        /// <returns></returns>
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp,
                                                                  ref int Year,
                                                                  ref int Month,
                                                                  ref int Day,
                                                                  ref int Hour,
                                                                  ref int Minute,
                                                                  ref int Second,
                                                                  ref int Milli)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);

            // Data set 3 returns the highest recorded coldplate temperature together with the
            // moment it was recorded; the index word is not used and is sent as 0.
            cmd.WriteUShort((ushort)3);
            cmd.WriteUShort((ushort)0);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // The temperature is a signed 32-bit value in bytes 0-3; the timestamp follows as one
            // BCD-coded byte per field.
            MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // The timestamp bytes run from the smallest unit upward: 4 hundredths, 5 seconds, 6
            // minutes, 7 hours, 9 day, 10 month, 11 year; byte 8 is not read.
            Year = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // Byte 4 counts hundredths of a second, so it is multiplied by 10 to give
            // milliseconds; a decoded 45 becomes 450.
            Milli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            return errorCode;
        }

        /// <summary>
        /// Gets the system statistics definition.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="description">The description.</param>
        /// <returns></returns>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached by index, so only the first request for each index reaches
            // the device; later calls return 0 without any bus traffic.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData(220);

            // Data set 4 returns one statistic entry per index, the same exchange
            // GetIndividualSystemStatistic performs; here only the text part is kept.
            cmd.WriteUShort((ushort)4);
            cmd.WriteUShort(index);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                // A failed read adds nothing to the cache, so the next call for this index tries
                // the device again.
                return errorCode;
            }

            // The whole reply, header included, is decoded with the platform default encoding
            // before the header is removed.
            description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // The first 8 bytes of a data set 4 reply are the header that
            // GetIndividualSystemStatistic parses as last index and value; dropping 8 characters
            // removes them when the default encoding maps one byte to one character.
            description = description.Substring(8);

            // Caching happens only after a successful decode, and the indexer overwrites rather
            // than adds, so storing the same index twice does not throw.
            systemStatisticsDescriptions[index] = description;

            return errorCode;
        }

        /// <summary>
        /// Gets the individual system statistic.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="lastIndex">Last index.</param>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <returns></returns>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);

            // Same data set 4 request as GetSystemStatisticsDefinition, but this method does not
            // consult or fill the description cache.
            cmd.WriteUShort((ushort)4);
            cmd.WriteUShort((ushort)index);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // A reply shorter than the 8-byte header cannot hold the last index and value, so -1
            // is returned and the outputs are left untouched.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }

            // Bytes 2-3 carry the highest valid statistic index and bytes 4-7 the current 32-bit
            // value; bytes 0-1 are not read.
            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // Everything after the header is the description text; an 8-byte reply gives an empty
            // string.
            description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return errorCode;
        }

        /// <summary>
        /// Gets the system statistics count.
        /// </summary>
        /// <param name="StatisticsCount">The statistics count.</param>
        /// <returns></returns>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);

            cmd.WriteUShort((ushort)4);
            // Index 1 is requested only to obtain the header; the count is the same last index
            // field that GetIndividualSystemStatistic returns.
            cmd.WriteUShort((ushort)1);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // The value in bytes 2-3 is the last statistic index reported by the device, passed on
            // unchanged as the count.
            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return errorCode;
        }

        /// <summary>
        /// Gets the PIN number for the unit.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="pinNum">The pin num.</param>
        /// <returns></returns>
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            // Command 221 takes a single word choosing which section's PIN text to return.
            AEBusCmdData cmd = new AEBusCmdData(221);
            cmd.WriteUShort(section);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                // On failure callers still get a 31-character string, made of '0' characters, so
                // display code can rely on its length.
                pinNum = new String('0', 31);
                return errorCode;
            }

            // Null padding from the device is removed and the text is padded with spaces to at
            // least 31 characters; "ABC" followed by nulls becomes "ABC" and 28 spaces, while
            // longer text is kept whole.
            pinNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return errorCode;
        }

        /// <summary>
        /// Gets the fault code list.
        /// </summary>
        /// <param name="faultList">The fault list.</param>
        /// <returns></returns>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared in place rather than replaced, so the caller must pass an
            // existing list, and it stays empty if the request fails.
            faultList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(223); //AEP_CodeName
            cmd.WriteByte((byte)1); //Subcommand 1 is Fault

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // The reply is read as packed 16-bit codes; the bound length - 1 stops before an odd
            // trailing byte, so a 7-byte reply yields codes at bytes 0, 2 and 4, and a 0- or
            // 1-byte reply yields none.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return errorCode;
        }

        /// <summary>
        /// Gets the warning code list.
        /// </summary>
        /// <param name="warningList">The warning list.</param>
        /// <returns></returns>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // Cleared in place, so the caller's list must already exist, and a failed request
            // leaves it empty.
            warningList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(223); //AEP_CodeName
            cmd.WriteByte((byte)2); //Subcommand 2 is Warning

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // Same 16-bit packing as the fault list; a 5-byte reply gives two codes and its last
            // byte is ignored.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return errorCode;
        }

        /// <summary>
        /// Gets the coldplate temperature.
        /// </summary>
        /// <param name="coldplateTemp">The coldplate temp.</param>
        /// <returns></returns>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            // Command 228 reads one thermistor chosen by a single selector byte; 0 is the
            // coldplate sensor.
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte((byte)0);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // Every thermistor reading is a signed 16-bit value in the first two reply bytes, so
            // below-zero readings keep their sign.
            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the water in thermistor temperature.
        /// </summary>
        /// <param name="temp">The temp.</param>
        /// <returns></returns>
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            // Selector 1 reads the water inlet thermistor; the reply format matches the coldplate
            // reading.
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte((byte)1);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the water out thermistor temperature.
        /// </summary>
        /// <param name="temp">The temp.</param>
        /// <returns></returns>
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            // Selector 2 reads the water outlet thermistor.
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte((byte)2);

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the boost thermistor temperature.
        /// </summary>
        /// <param name="T">The t.</param>
        /// <param name="temp">The temp.</param>
        /// <returns></returns>
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            // T is a 1-based sensor number; its valid range and selector mapping depend on the
            // unit's PIN, so base.PIN must hold at least one character.
            AEBusCmdData cmd = new AEBusCmdData(228);

            // Units whose PIN starts with 'B' expose six boost sensors; all other units expose
            // two.
            if (base.PIN[0] == 'B')
            {
                if (T < 1 || T > 6)
                {
                    // An out-of-range sensor number returns -1 before any bus traffic, and temp is
                    // not changed.
                    return -1;
                }
                else
                {
                    // With six sensors, T 1..6 maps to selectors 7..12, so T = 4 sends 10.
                    byte sub = T;
                    sub += 6;
                    cmd.WriteByte(sub);
                }
            }
            else
            {
                // Other units map T = 1 to selector 7 and T = 2 to selector 8, matching the first
                // two selectors of the six-sensor layout.
                if (T == 1)
                    cmd.WriteByte((byte)7);
                else if (T == 2)
                    cmd.WriteByte((byte)8);
                else
                    return -1;
            }

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // The selector is the only thing that differs between the thermistor readers; decoding
            // is identical.
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the boost half bridge thermistor temperature.
        /// </summary>
        /// <param name="T">The t.</param>
        /// <param name="temp">The temp.</param>
        /// <returns></returns>
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            // The half bridge sensors follow the boost block in the selector numbering.
            AEBusCmdData cmd = new AEBusCmdData(228);

            // 'B' units have three half bridge sensors; other units have one.
            if (base.PIN[0] == 'B')
            {
                if (T < 1 || T > 3)
                {
                    return -1;
                }
                else
                {
                    // T 1..3 maps to selectors 13..15, directly after the six boost selectors
                    // 7..12; T = 2 sends 14.
                    byte sub = T;
                    sub += 12;
                    cmd.WriteByte(sub);
                }
            }
            else
            {
                // Units with the shorter layout use selector 9, right after their two boost
                // selectors 7 and 8.
                if (T == 1)
                    cmd.WriteByte((byte)9);
                else
                    return -1;
            }

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the buck thermistor temperature.
        /// </summary>
        /// <param name="T">The t.</param>
        /// <param name="temp">The temp.</param>
        /// <returns></returns>
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            // Buck sensors come next in the numbering for both PIN layouts.
            AEBusCmdData cmd = new AEBusCmdData(228);

            if (base.PIN[0] == 'B')
            {
                if (T < 1 || T > 6)
                {
                    return -1;
                }
                else
                {
                    // T 1..6 maps to selectors 16..21 on 'B' units, following the half bridge
                    // block; T = 1 sends 16.
                    byte sub = T;
                    sub += 15;
                    cmd.WriteByte(sub);
                }
            }
            else
            {
                // On other units the two buck sensors use selectors 10 and 11.
                if (T == 1)
                    cmd.WriteByte((byte)10);
                else if (T == 2)
                    cmd.WriteByte((byte)11);
                else
                    return -1;
            }

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the RF control thermistor temperature.
        /// </summary>
        /// <param name="T">The t.</param>
        /// <param name="temp">The temp.</param>
        /// <returns></returns>
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            // RF control sensors take the last selectors in both layouts.
            AEBusCmdData cmd = new AEBusCmdData(228);

            if (base.PIN[0] == 'B')
            {
                if (T < 1 || T > 6)
                {
                    return -1;
                }
                else
                {
                    // T 1..6 maps to 22..27 on 'B' units, so T = 6 sends 27.
                    byte sub = T;
                    sub += 21;
                    cmd.WriteByte(sub);
                }
            }
            else
            {
                // On other units T = 1 and T = 2 map to 12 and 13, ending the short layout's
                // contiguous range 7..13.
                if (T == 1)
                    cmd.WriteByte((byte)12);
                else if (T == 2)
                    cmd.WriteByte((byte)13);
                else
                    return -1;
            }

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the frequency step minimum.
        /// </summary>
        /// <param name="min">The min.</param>
        /// <returns></returns>
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            // Command 248 reads one stored parameter per SubCommand value and, unless an argument
            // word is written, sends no payload.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            // SubCommand 1 returns the lower frequency step bound.
            cmd.SubCommand = 1;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // Both frequency step bounds are unsigned 32-bit values in reply bytes 0-3; most other
            // settings in this command are 16-bit.
            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the frequency step maximum.
        /// </summary>
        /// <param name="max">The max.</param>
        /// <returns></returns>
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            // SubCommand 2 returns the upper frequency step bound, in the same 32-bit format as
            // the minimum.
            cmd.SubCommand = 2;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the step up gain.
        /// </summary>
        /// <param name="gain">The gain.</param>
        /// <returns></returns>
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            // SubCommands 3 and 4 return the step up and step down gains as unsigned 16-bit
            // values.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 3;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // Only the first two reply bytes are read.
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the step down gain.
        /// </summary>
        /// <param name="gain">The gain.</param>
        /// <returns></returns>
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 4;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // Decoded the same way as the step up gain.
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the gamma threshold high.
        /// </summary>
        /// <param name="threshold">The threshold.</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            // SubCommand 6 with no argument reads the high gamma threshold for the default case;
            // the overload below adds a state word.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 6;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the gamma threshold high.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="threshold">The threshold.</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            // This overload sends the same SubCommand with a word selecting the pulsing state.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 6;

            // State numbers are remapped before sending: state 0 sends 2, state 1 sends 1, and any
            // other state, such as 5 or -1, sends 3.
            if (state == 0)
            {
                cmd.WriteUShort((ushort)2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort((ushort)1);
            }
            else
            {
                cmd.WriteUShort((ushort)3);
            }

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // The reply format does not depend on the state word: a 16-bit threshold at the start
            // of the reply.
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the gamma threshold low.
        /// </summary>
        /// <param name="threshold">The threshold.</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            // SubCommand 7 reads the low gamma threshold; without an argument no state word is
            // sent.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 7;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the gamma threshold low.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="threshold">The threshold.</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            // Mirrors the high-threshold overload, including the state remapping, for SubCommand
            // 7.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 7;

            // State 0 sends 2, state 1 sends 1, and every other value falls through to 3.
            if (state == 0)
            {
                cmd.WriteUShort((ushort)2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort((ushort)1);
            }
            else
            {
                cmd.WriteUShort((ushort)3);
            }

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the max tuning count.
        /// </summary>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            // SubCommand 8 without an argument returns the maximum tuning count for the
            // non-pulsing case.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 8;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the max tuning count pulsing.
        /// </summary>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            // Uses the same SubCommand as GetMaxTuningCount; only the argument word differs.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 8;
            // The extra signed word 1 is what selects the pulsing count instead of the default
            // one.
            cmd.WriteShort(1);
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the ignition mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            // SubCommand 15 returns the ignition mode as a raw 16-bit value that callers
            // interpret.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 15;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the cex lock mode.
        /// </summary>
        /// <param name="LockMode">The lock mode.</param>
        /// <returns></returns>
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            // SubCommand 16 returns the CEX lock mode as a raw 16-bit value.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 16;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the scan step size.
        /// </summary>
        /// <param name="stepSize">Size of the step.</param>
        /// <returns></returns>
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            // SubCommand 17 returns the scan step size.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 17;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // Only the first two reply bytes are read and widened into the 32-bit output, so the
            // result can never exceed 65535.
            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the cex output mode.
        /// </summary>
        /// <param name="OutputMode">The output mode.</param>
        /// <returns></returns>
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            // SubCommand 20 returns the CEX output mode.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 20;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the tuning step time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            // SubCommand 22 without an argument returns the tuning step time; the overload below
            // selects a pulsing state.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 22;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the tuning step time.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            // Same SubCommand as the parameterless version, with a state word appended.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 22;

            // The state mapping matches the gamma threshold overloads: 0 sends 2, 1 sends 1,
            // anything else sends 3.
            if (state == 0)
            {
                cmd.WriteUShort((ushort)2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort((ushort)1);
            }
            else
            {
                cmd.WriteUShort((ushort)3);
            }

            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // A 16-bit time from the first two reply bytes, whatever state was requested.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the tuning gain delay.
        /// </summary>
        /// <param name="delay">The delay.</param>
        /// <returns></returns>
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            // SubCommand 23 returns the tuning gain delay.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 23;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the IMD filter frequency.
        /// </summary>
        /// <param name="IMDFilterFrequency">The IMD filter frequency.</param>
        /// <returns></returns>
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            // SubCommand 43 returns the IMD filter frequency setting.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 43;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the CEX output phase offset.
        /// </summary>
        /// <param name="OutputPhaseOffset">The output phase offset.</param>
        /// <returns></returns>
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            // SubCommand 44 returns the CEX output phase offset as an unsigned 16-bit value.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 44;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the user power correction coefficient.
        /// </summary>
        /// <param name="coeff">The coeff.</param>
        /// <returns></returns>
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            // SubCommand 45 returns the user power correction coefficient.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 45;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            // The coefficient is decoded as signed, unlike the neighbouring settings, so a reply
            // of 0xFFFF yields -1.
            coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the user limit memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetUserLimitMemoryMode(ref UInt16 mode)
        {
            // SubCommand 49 returns the user limit memory mode.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 49;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the fixed frequency memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            // SubCommand 51 returns the fixed frequency memory mode.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 51;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the variable to fixed tuning mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            // SubCommand 52 without an argument returns the variable-to-fixed tuning mode; the
            // next method reads the reverse direction through the same SubCommand.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 52;
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }

        /// <summary>
        /// Gets the fixed to variable tuning mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            // Shares SubCommand 52 with GetVariableToFixedTuningMode; only the argument word
            // changes which mode is returned.
            AEBusCmdData cmd = new AEBusCmdData(248); //AEP_IgnScanParams

            cmd.SubCommand = 52;
            // Writing the word 1 is what selects the fixed-to-variable direction, so removing it
            // would return the variable-to-fixed value instead.
            cmd.WriteUShort(1);
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode != 0)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return errorCode;
        }
    }
}
