/*
 * Reads statistics, PIN text, fault and warning code lists, thermistor temperatures, and
 * frequency, gamma, CEX, IMD and auto-stability registers from the connected unit over the AE bus.
 * Most methods follow one pattern: build an AEBusCmdData for a command code, add selector
 * arguments such as a statistics type, page index, sub-command or state, and run it synchronously
 * through Comm.Execute. A nonzero error is returned at once; otherwise fixed offsets of
 * ReceivedData are decoded into the caller's ref parameters with BitConverter in host byte order.
 * Fault and warning statistics are fetched page by page until the bound in the reply is passed.
 * System statistic descriptions are cached per index in systemStatisticsDescriptions, so only the
 * first lookup of an index reaches the device. Results are the Comm.Execute code, ERR_NO_ERROR on
 * a cache hit, or -1 for a few locally rejected cases.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Timers;
using VFP.Tools;
using System.Threading;
using VFP.Forms.Configuration;
using VFP.Forms;
using VFP.Forms.EEPROM;
using VFP.Forms.Monitor;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Devices;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main;
using System.Configuration;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : VFP.Devices.AEDevice, 
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
        VFP.Forms.Configuration.General.IStateControlMethodOverride,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {

		#region Statistics

		// Collects the (code, count) pairs of the constant fault statistics by paging. Each pass
		// asks for page i and appends that page's records, and the loop runs while i is at most
		// the bound in the latest reply. For example, if every reply reports 2, pages 0, 1 and 2
		// are requested, three round trips in all. Because the loop is a do-while, at least one
		// request is always sent.
		public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
		{
            // The ref list is replaced rather than cleared, so the list object the caller passed
            // in is not modified. If a later page fails, the caller still receives the records
            // gathered from earlier pages along with the error.
            faultStats = new List<Tuple<ushort, uint>>();

			// Page index sent with each request. It is a ushort, matching the two-byte field
			// written below and the bound read from the reply.
			ushort i = 0;
            ushort numRecords = 0;
            ushort tempNumRecords = 0;
            int offset = 0;

            int err = 0;
            do
            {
                // A new command object is built for each page, so each request carries only this
                // page's type and index.
                AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ExecuteStatistics);

                // The request body is the statistics-type word followed by the page-index word.
                cmd.WriteUShort((ushort)Device_7434766_A00.StatisticsType.ConstantFaultStatistics);

                cmd.WriteUShort(i);

                err = Comm.Execute(cmd, true);

                // An error stops paging at once; records already added stay in the list.
                if (err != 0)
                {
					return err;
                }

                // Bytes 2–3 of each reply give the loop bound and are re-read on every page, so
                // the last reply decides when paging stops. Bytes 0–1 are not used here.
                numRecords = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                // Bytes 4–5 give how many records this page holds. A zero count adds nothing but
                // still lets paging continue up to the bound.
                tempNumRecords = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                // tempNumRecords comes from the device, so a page can add any number of records,
                // including none.
                for(int j = 0; j < tempNumRecords; j++)
                {
                    // Records follow a 6-byte header and are 6 bytes each, a ushort code then a
                    // uint count, so record j starts at (j+1)*6. Record 0 is at 6 and record 1 at
                    // 12, with its count at 14.
                    offset = (j + 1) * (sizeof(ushort) + sizeof(uint));

                    faultStats.Add(new Tuple<ushort, uint>(
                        BitConverter.ToUInt16(cmd.ReceivedData, offset),
                        BitConverter.ToUInt32(cmd.ReceivedData, offset + sizeof(ushort))));
                }
                
                // The ushort index advances after every successful page and is compared with the
                // freshly read bound in the while condition.
                ++i;
            } while (i <= numRecords);

            return err;
        }

        // Uses the same paging scheme as GetFaultStats but selects the constant warning
        // statistics. The reply layout is decoded identically: bound at bytes 2–3, page record
        // count at 4–5, and 6-byte records from offset 6.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // As with fault stats, a new list is assigned, so after an error partway through the
            // caller keeps the warnings read so far.
            warningStats = new List<Tuple<ushort, uint>>();

			ushort i = 0;
            ushort numRecords = 0;
            ushort tempNumRecords = 0;
            int offset = 0;

            int err = 0;
            do
            {
				AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ExecuteStatistics);

				cmd.WriteUShort((ushort)Device_7434766_A00.StatisticsType.ConstantWarningStatistics);

				cmd.WriteUShort(i);

                err = Comm.Execute(cmd, true);

                if (err != 0)
                {
					return err;
                }
                
                // The bound is read from each reply, so a smaller bound reported on a later page
                // ends the loop sooner.
                numRecords = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                tempNumRecords = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int j = 0; j < tempNumRecords; j++)
                {
                    // Same offset rule: record j occupies bytes 6(j+1) through 6(j+1)+5.
                    offset = (j + 1) * (sizeof(ushort) + sizeof(uint));

                    warningStats.Add(new Tuple<ushort, uint>(
                        BitConverter.ToUInt16(cmd.ReceivedData, offset),
                        BitConverter.ToUInt32(cmd.ReceivedData, offset + sizeof(ushort))));
                }

                ++i;
			} while (i <= numRecords);

            return err;
		}

		// Reads the maximum-temperature records for RF and DC in a single MaximumStats request.
		// The reply holds two 12-byte blocks, RF at bytes 0–11 and DC at 12–23. Each block is an
		// Int32 temperature followed by timestamp bytes decoded with ByteTools.BCDByteToInt. None
		// of the ref values are touched when Execute fails.
		public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour,
            ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour,
            ref int dcMinute, ref int dcSecond, ref int dcMilli)
		{
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ExecuteStatistics);

            cmd.WriteUShort((ushort)Device_7434766_A00.StatisticsType.MaximumStats);

            // Index 0 goes in the second word. This method makes one request and reads one reply,
            // with no paging.
            cmd.WriteUShort(0);

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            // Within each block, bytes 0–3 hold the temperature, 4 the sub-second field, 5
            // seconds, 6 minutes, 7 hours, 9 day, 10 month and 11 year. Byte 8 of the block is not
            // read.
            rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);

            // The year is taken from one byte only, so any century is left to the caller.
            rfYear = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);

            rfHour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);

            // The sub-second value is multiplied by 10 to give milliseconds. A decoded 45 becomes
            // 450, so the resolution is 10 ms.
            rfMilli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            // The DC block starts at offset 12 and its fields sit at the same relative positions
            // as the RF block, hence 16–19 for the time and 21–23 for the date.
            dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);

            dcYear = ByteTools.BCDByteToInt(cmd.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(cmd.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(cmd.ReceivedData[21]);

            dcHour = ByteTools.BCDByteToInt(cmd.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(cmd.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(cmd.ReceivedData[17]);

            dcMilli = ByteTools.BCDByteToInt(cmd.ReceivedData[16]) * 10;

            return err;
        }

        // Returns the text description of one system statistic, checking the
        // systemStatisticsDescriptions cache first so each index is fetched from the device at
        // most once while cached. On a miss it sends a SystemStats request for the index, keeps
        // the text after the 8-byte header and stores it. A failed request leaves both the cache
        // and description unchanged, so the next call retries.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                // A cache hit returns ERR_NO_ERROR without any bus traffic.
                return (int)AECommLibrary.ErrorCode.ERR_NO_ERROR;
            }
            else
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ExecuteStatistics);

                // This is the same SystemStats request that GetIndividualSystemStatistic and
                // GetSystemStatisticsCount send; only the parsing differs.
                cmd.WriteUShort((ushort)Device_7434766_A00.StatisticsType.SystemStats);

                // The byte index is widened into the two-byte index field, so only indexes 0–255
                // can be described through this method.
                cmd.WriteUShort(index);

                int err = Comm.Execute(cmd, true);

                if(err != 0)
                {
                    return err;
                }

                // The whole reply is decoded with the default encoding before the header is cut
                // off. The 8 items dropped below are characters, which line up with the 8 header
                // bytes only when each byte decodes to one character.
                description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
                description = description.Substring(sizeof(ushort) * 4); //First 8 bytes contain the current value and index but that is duplicated here
                // Caching happens only after a successful read. Later calls for this index return
                // this string without asking the device again.
                systemStatisticsDescriptions[index] = description;

                return err;
            }            
        }

        // Reads one system statistic in a single SystemStats request. Reply bytes 2–3 give
        // lastIndex, bytes 4–7 the 32-bit value, and everything from byte 8 the description.
        // Unlike GetSystemStatisticsDefinition, it neither uses nor fills the cache, so each call
        // goes to the device.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ExecuteStatistics);

            cmd.WriteUShort((ushort)Device_7434766_A00.StatisticsType.SystemStats);

            cmd.WriteUShort(index);

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            // The 8-byte header must be present before fixed offsets are read. A shorter reply
            // returns -1 and leaves lastIndex, value and description unchanged; a reply of exactly
            // 8 bytes gives an empty description.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }

            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // Decoding starts at byte 8 and spans ReceivedDataLength - 8 bytes, so a 20-byte reply
            // yields 12 bytes of description.
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return err;
        }

        // Gets the count by requesting system statistic index 1 and reading bytes 2–3, the same
        // field GetIndividualSystemStatistic returns as lastIndex. The rest of the reply is
        // ignored.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ExecuteStatistics);

            cmd.WriteUShort((ushort)Device_7434766_A00.StatisticsType.SystemStats);

            cmd.WriteUShort(1);

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return err;
        }
        #endregion

        #region EEPROM

        // Parameterless override that reads PIN section 1 through the section overload.
        public override int GetPINNumber(ref string pinNum)
        {
            return GetPINNumber((ushort)Device_7434766_A00.PINSection.PINSection1, ref pinNum);
        }

        // Reads a PIN string from one EEPROM section with CMD_ReadEEPROM. Unlike most readers here
        // it always assigns pinNum: on error it becomes 31 '0' characters; on success it is the
        // reply text with NUL characters removed, padded with spaces to at least 31 characters.
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            // The section number is the only argument, and each section is read in its own
            // request.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ReadEEPROM);

            cmd.WriteUShort(section);

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                pinNum = new string('0', 31);
                return err;
            }

            // PadRight never truncates, so a reply longer than 31 characters is kept whole. A
            // reply of ABC followed by NULs becomes ABC plus 28 spaces.
            pinNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return err;
        }
        #endregion


        #region Faults

        // Fills the caller's list with the active fault codes from one CMD_ReadFaultsWarnings
        // request. The list is cleared in place rather than replaced, so the caller must pass a
        // non-null list, and it stays empty if Execute fails.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ReadFaultsWarnings);

            // One selector byte picks the fault-code view; GetWarningCodeList differs only in this
            // byte.
            cmd.WriteByte((byte)ALL_AUDIENCES.FAULTS_CODES);
            
            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            // Codes are 2-byte values packed back to back, and the bound ReceivedDataLength - 1
            // ensures byte i+1 exists. A 5-byte reply yields codes from bytes 0–1 and 2–3 and
            // ignores byte 4; an empty reply adds nothing.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return err;
        }

        // Warning counterpart of GetFaultCodeList: the same request with the warning-codes
        // selector, the same in-place clear, and the same 2-byte decoding that skips an odd
        // trailing byte.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ReadFaultsWarnings);

            cmd.WriteByte((byte)ALL_AUDIENCES.WARNINGS_CODES);

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return err;
        }

        #endregion

        #region Thermistors

        // Each thermistor reader sends CMD_ReadTemperatures with a one-byte sub-command naming the
        // sensor and reads a signed 16-bit value from bytes 0–1, so negative readings keep their
        // sign. No scaling is applied here.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ReadTemperatures);
            cmd.WriteByte((byte)SUBCMD_TEMPERATURE.THERM_COLDPLATE);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Water-inlet reading with the same request shape. temp keeps its prior value when Execute
        // fails.
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ReadTemperatures);
            cmd.WriteByte((byte)SUBCMD_TEMPERATURE.THERM_WATERIN);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Water-outlet counterpart, differing only in the sub-command byte.
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ReadTemperatures);
            cmd.WriteByte((byte)SUBCMD_TEMPERATURE.THERM_WATEROUT);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return err;
        }

        // T chooses the RF control thermistor: 1 selects channel A and 2 selects channel B. Any
        // other value returns -1 before anything is sent and leaves temp unchanged; this -1 is a
        // local code, not one from Comm.Execute.
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ReadTemperatures);
            if (T == 1)
            {
                cmd.WriteByte((byte)SUBCMD_TEMPERATURE.THERM_RFCONTROL_A);
            }
            else if (T == 2)
            {
                cmd.WriteByte((byte)SUBCMD_TEMPERATURE.THERM_RFCONTROL_B);
            }
            else
            {
                return -1;
            }

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Ambient sensor, read with the same pattern as the coldplate.
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_ReadTemperatures);
            cmd.WriteByte((byte)SUBCMD_TEMPERATURE.THERM_AMBIENT);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return err;
        }
        #endregion

        #region Frequency

        // The frequency and tuning readers use CMD_RequestRegister, with the register chosen
        // through cmd.SubCommand instead of a written byte, and decode the value at offset 0. The
        // step bounds are 32-bit unsigned values from bytes 0–3.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_STEP_MIN;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        // Upper-bound counterpart. Minimum and maximum are read in separate round trips, so they
        // are not captured together.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_STEP_MAX;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        // Step-up and step-down gains are 16-bit unsigned values from bytes 0–1.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_STEP_UP_GAIN;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_STEP_DOWN_GAIN;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // This form sends no argument after the sub-command; the overload below adds a state word.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.GAMMA_WARNING_THRESHOLD_HIGH;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Reads the same register as above with a state word appended. Mapping: state 0 sends 2,
        // state 1 sends 1, and any other value, such as -1 or 2, sends 3. GetGammaThresholdLow and
        // GetTuningStepTime use the identical mapping, so changing it here alone would make them
        // disagree.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.GAMMA_WARNING_THRESHOLD_HIGH;
            // state = 0 is state 1 and state = 1 is state 0, which is opposite, so this function should conver that.
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Low threshold, with no state argument.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.GAMMA_WARNING_THRESHOLD_LOW;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // State-aware low threshold; the state words are 2, 1 and 3 for state 0, state 1 and
        // anything else.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.GAMMA_WARNING_THRESHOLD_LOW;
            // state = 0 is state 1 and state = 1 is state 0, which is opposite, so this function should conver that.
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Reads the tune adjust counter limit with no argument.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_TUNE_MAX_ADJUST_COUNTER;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Reads the same register as GetMaxTuningCount but appends a 16-bit value of 1. That
        // argument is the only difference in the request and is what separates this reading from
        // the one above.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_TUNE_MAX_ADJUST_COUNTER;

            cmd.WriteShort(1); //To Differentiate in UUTLib

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Ignition mode is returned as a raw 16-bit code; its meaning is left to the caller.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_IGNITION_MODE;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // CEX lock mode state, returned as a raw 16-bit value.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_CEX_LOCK_MODE_STATE;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Only bytes 0–1 are decoded, with ToUInt16, and widened into the uint parameter, so the
        // result never exceeds 65535.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_SCAN_STEP_SIZE;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // CEX output mode, a raw 16-bit value from bytes 0–1.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_CEX_OUTPUT_MODE;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Step time without a state word.
        public virtual int GetTuningStepTime(ref ushort time)
        {
			AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

			cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_TUNING_STEP_TIME;

			int err = Comm.Execute(cmd, true);

			if (err != 0)
			{
				return err;
			}

			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Per-state tuning step time, using the same mapping as the gamma threshold overloads: 0
        // sends 2, 1 sends 1, and anything else sends 3.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_TUNING_STEP_TIME;
            // state = 0 is state 1 and state = 1 is state 0, which is opposite, so this function should convert that.
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Gain delay, a 16-bit unsigned value; no argument follows the sub-command.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.FREQUENCY_TUNING_GAIN_DELAY;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

			delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return err;
		}

        // IMD filter frequency, read as a 16-bit unsigned value.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.IMD_FILTER_FREQUENCY;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // CEX output phase offset, read as a 16-bit unsigned value from bytes 0–1.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.CEX_OUTPUT_PHASE_OFFSET;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // The user power correction coefficient is read with ToInt16, so unlike the neighbouring
        // registers it can be negative; bytes FF FF decode to -1.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.USER_POWER_CAL;

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return err;
        }

        // The auto-stability readers share the AUTO_STABILITY_CONSTANTS sub-command and differ
        // only in the selector word written after it. The selector picks which constant comes back
        // as a 16-bit unsigned value.
        public virtual int GetAutoStabilityMode(ref ushort StabilityMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.AUTO_STABILITY_CONSTANTS;
            cmd.WriteUShort((ushort)RequestRegisterSubCommandAutoStability.AUTO_STABILITY_MODE);

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            StabilityMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Selector AUTO_STABILITY_START_DELAY; the reply is decoded the same way as for the mode.
        public virtual int GetAutoStabilityStartDelay(ref ushort StartDelay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.AUTO_STABILITY_CONSTANTS;
            cmd.WriteUShort((ushort)RequestRegisterSubCommandAutoStability.AUTO_STABILITY_START_DELAY);

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            StartDelay = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Selector AUTO_STABILITY_ENTER_THRESHOLD. On error, EnterThreshold keeps the caller's
        // value.
        public virtual int GetAutoStabilityEnterThreshold(ref ushort EnterThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCode.CMD_RequestRegister);

            cmd.SubCommand = (byte)RequestRegisterSubCommand.AUTO_STABILITY_CONSTANTS;
            cmd.WriteUShort((ushort)RequestRegisterSubCommandAutoStability.AUTO_STABILITY_ENTER_THRESHOLD);

            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            EnterThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

		#endregion

	}
}
