/*
 * Reads statistics, fault and warning lists, PIN strings, thermistor temperatures and
 * frequency-tuning and gamma-threshold parameters from the generator over the bus held in Comm.
 * Each method builds an AEBusCmdData with a command byte (0xDC statistics, 0xDD PIN, 0xDF
 * fault/warning lists, 0xE4 temperatures, 0xF8 tuning parameters), appends a sub-command or
 * parameters, runs Comm.Execute and decodes fixed offsets of ReceivedData with BitConverter. A
 * nonzero error from Comm.Execute is returned at once; ref outputs the method did not assign
 * beforehand keep the caller's values. The fault and warning statistics loop over pages until the
 * device's reported page count is reached. Statistic descriptions are cached per index in
 * systemStatisticsDescriptions, so repeated lookups skip the bus.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Tools;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.FastDAQ;
using VFP.Forms.TuningLog;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    /// <summary>
    /// Support for MWSG VIII GEN MK5 and the 7436016-A00 RF Generator
    /// </summary>
    internal partial class Device_7436016_A00 : AEDevice,
                                        IPowerOnOff,
                                        IControlMode,
                                        IRegulationModeMultiLevelPulsing, IRegulationMode,
                                        ISetpointDualLevelPulsing, ISetpoint,
                                        IPowerReadoutSingleDualPulsing,
                                        IFrequencyReadoutSingleDualPulsing,
                                        IExternalReadbackBias,
                                        IUnitInfo,
                                        IFenneRo,
                                        IProcessStatus,
                                        IGeneratorReadings,
                                        IFaultsWarnings,
                                        IBasicViewDualPulsing, IBasicViewStandard,
                                        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
                                        ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                        IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
                                        IIgnitionMode,
                                        IFrequencyStepMultiLevelPulsing, IFrequencyStep,
                                        IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode,
                                        IFrequencyTuningMaskTimeMultiLevelPulsing,
                                        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
                                        IFrequencyTuningMaxTimeMLP,
                                        IFastIgnitionTuningStepBounds,
                                        IFastIgnitionTuning,
                                        IFastIgnition,
                                        ITuningDelayEvent,
                                        IModelBasedMultiLevelPulsingSecondState,
                                        IModelBasedMultiLevelPulsing,
                                        IModelBasedMultiLevelPulsingAE,
                                        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
                                        IPulsingRamp,
                                        IPulseMeasurementDelays,
                                        ISweepParametersMultiLevelPulsing,
                                        IPulsingCapabilities,
                                        IPulseWarningFaultStatus,
                                        IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters,
                                        IPulseWarningErrorThreshold,
                                        IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
                                        IPowerLimitsCorrectionCoeff, IPowerLimits,
                                        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
                                        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
                                        ISerialPort,
                                        INetwork,
                                        IDeviceConfig,
                                        IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation,
                                        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
                                        ICexControl,
                                        IRealTimeClock,
                                        IReflectedPowerTimer,
                                        IAutoStabilityExtended, IAutoStability,
                                        IDualPulsingParamConsolidated,
                                        IWatchdog,
                                        IIMDControl,
                                        IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly,
                                        IPerformanceMonitorStatistics,
                                        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
                                        ILEDPanel,
                                        IACLine3Phase,
                                        IDCVoltageOffsetCalibration,
                                        IDCCurrentOffsetCalibration,
                                        IPhaseOffsetCalibration,
                                        IOutputAmplitudeScaleFactor,
                                        IOutputPhaseCalibrationValue,
                                        ILoopOperationRFBiasSecondary,
                                        ILoopOperationRFBiasDrive,
                                        IDACSlider,
                                        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
                                        IMeasurementData,
                                        IMeasurementCorrectionFactors,
                                        IMaskedFaultsNVSetState, IMaskedFaultsNV,
                                        IRegisterEditor32BitDLP,
                                        IZynqRegisterSection,
                                        IControlLoopGainZenteno,
                                        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner,
                                        IAirFlowCFM,
                                        IThermistorDeltaTemperature,
                                        IThermistorResistanceCorrection,
                                        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                        IEEPROMDigitalSignature, IEEPROM,
                                        VFP.Forms.Logging.ILogging,
                                        ISmithChart,
                                        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                        IMonitor,
                                        IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
                                        ISweepLogWithPSync, ISweepLog,
                                        ITuningLogDualPulsing, ITuningLog,
                                        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
                                        IResetStatistics,
                                        IAutoRun,
                                        IConfigFile, IEasyButtonConfigFile, IEasyButton
    {
        #region System Statistics

        #region Get Fault Statistics

        /// <summary>
        /// Get Fault Statistics 
        /// </summary>
        /// <param name="items"></param>
        /// <returns>error code</returns>

        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The list is replaced rather than cleared, so the caller may pass null. It is
            // assigned before any I/O, so an error part way through leaves the entries from the
            // pages already read.
            faultStats = new List<Tuple<ushort, uint>>();

            // Page number sent with each request; it starts at page 0 and advances by one per
            // reply.
            ushort SubCmd = 0;
            // Refreshed from every reply, so the loop bound follows the latest value the device
            // reports.
            ushort maxFaultCount = 0;
            ushort currentFaultCount = 0;
            int returnIndex = 0;
            int err = 0;

            // A do-while is used so page 0 is always requested before maxFaultCount is known. The
            // loop fetches pages 0 through maxFaultCount inclusive; a reported maximum of 2 means
            // three requests (0, 1, 2).
            do
            {
                // A new command object is built for each page so each request carries only its own
                // two parameters.
                AEBusCmdData data = new AEBusCmdData(0xDC);

                // The first word 1 selects fault statistics; GetWarningStats sends 2 and
                // GetMaximumColdplateTemperatureStats sends 3 here.
                data.WriteUShort(1);
                data.WriteUShort(SubCmd);

                // On failure the method returns straight away, and pages not yet read are simply
                // absent from faultStats.
                err = Comm.Execute(data, true);

                if (err != 0)
                    return err;

                // Reply layout: bytes 0-1 echo the page, bytes 2-3 hold the maximum page index,
                // and bytes 4-5 hold the number of entries in this page.
                maxFaultCount = BitConverter.ToUInt16(data.ReceivedData, 2);
                currentFaultCount = BitConverter.ToUInt16(data.ReceivedData, 4);

                // Each entry is 6 bytes: a 16-bit code followed by a 32-bit count. A page with 0
                // entries adds nothing but still lets the loop continue.
                for (int i = 0; i < currentFaultCount; i++)
                {
                    // The header is also 6 bytes, so entry i starts at (i + 1) * 6: entry 0 at
                    // offset 6 (code 6-7, count 8-11), entry 1 at offset 12.
                    returnIndex = (i + 1) * 6; //+1 because the first 2 bytes of data are the subcmd and 4 bytes for the max and current faults
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(data.ReceivedData, returnIndex), BitConverter.ToUInt32(data.ReceivedData, returnIndex + 2)));
                }

                // Advancing before the test means the last page requested is the one whose number
                // equals maxFaultCount.
                SubCmd++;

            } while (SubCmd <= maxFaultCount);

            // Reached only when every page succeeded, so err is 0 here.
            return err;
        }

        /// <summary>
        /// Get Warning Statistics 
        /// </summary>
        /// <param name="items"></param>
        /// <returns>error code</returns>
        
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Same paging scheme as GetFaultStats; only the first request word differs. The list
            // is recreated, so any earlier contents are discarded.
            warningStats = new List<Tuple<ushort, uint>>();

            ushort SubCmd = 0;
            ushort maxWarningCount = 0;
            ushort currentWarningCount = 0;
            int returnIndex = 0;
            int err = 0;

            // Requests pages 0 through maxWarningCount inclusive; the bound is re-read from every
            // reply.
            do
            {
                AEBusCmdData data = new AEBusCmdData(0xDC);

                // Category word 2 selects warning statistics on command 0xDC.
                data.WriteUShort(2);
                data.WriteUShort(SubCmd);

                err = Comm.Execute(data, true);

                if (err != 0)
                    return err;

                // Bytes 2-3 hold the maximum page index and bytes 4-5 the entry count for this
                // page, in the same header as the fault replies.
                maxWarningCount = BitConverter.ToUInt16(data.ReceivedData, 2);
                currentWarningCount = BitConverter.ToUInt16(data.ReceivedData, 4);

                for (int i = 0; i < currentWarningCount; i++)
                {
                    // Entries are 6 bytes (16-bit code, 32-bit count) after a 6-byte header, so
                    // entry 2 starts at offset 18.
                    returnIndex = (i + 1) * 6; //+1 because the first 2 bytes of data are the subcmd and 4 bytes for the max and current warnings
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(data.ReceivedData, returnIndex), BitConverter.ToUInt32(data.ReceivedData, returnIndex + 2)));
                }

                SubCmd++;

            } while (SubCmd <= maxWarningCount);

            // Only reached after the final page succeeds, so err is 0.
            return err;
        }

        /// <summary>
        /// Get Maximum Coldplate Temperature Statistics.
        /// </summary>
        /// <returns></returns>
        
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear,
                                                                             ref int rfMonth, ref int rfDay,
                                                                             ref int rfHour, ref int rfMinute,
                                                                             ref int rfSecond, ref int rfMilli,
                                                                             ref int dcMaxTemp, ref int dcYear,
                                                                             ref int dcMonth, ref int dcDay,
                                                                             ref int dcHour, ref int dcMinute,
                                                                             ref int dcSecond, ref int dcMilli)
        {            
            // A single request with no paging; the reply carries an RF block in bytes 0-11 and a
            // DC block in bytes 12-23.
            AEBusCmdData data = new AEBusCmdData(0xDC);

            // Category 3 on command 0xDC selects the coldplate maximum-temperature record; the
            // second word is fixed at 0.
            data.WriteUShort((ushort)3);
            data.WriteUShort((ushort)0);


            // On error every ref output keeps the caller's value.
            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // The RF maximum is a signed 32-bit value in bytes 0-3, read with the machine's byte
            // order through BitConverter.
            rfMaxTemp = BitConverter.ToInt32(data.ReceivedData, 0);

            // Date and time fields are single bytes decoded by ByteTools.BCDByteToInt, read from
            // the top of the block downward: year 11, month 10, day 9, hour 7, minute 6, second 5.
            // Byte 8 is not read.
            rfYear = ByteTools.BCDByteToInt(data.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(data.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(data.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(data.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(data.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(data.ReceivedData[5]);
            // Byte 4 holds hundredths of a second, so the decoded value is multiplied by 10 to
            // give milliseconds; a decoded 45 becomes 450.
            rfMilli = (ByteTools.BCDByteToInt(data.ReceivedData[4])) * 10;
            // The DC block mirrors the RF block at a 12-byte offset: its maximum temperature is in
            // bytes 12-15.
            dcMaxTemp = BitConverter.ToInt32(data.ReceivedData, 12);

            // DC date and time use the RF offsets plus 12 (year 23 down to second 17); byte 20 is
            // not read.
            dcYear = ByteTools.BCDByteToInt(data.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(data.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(data.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(data.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(data.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(data.ReceivedData[17]);
            // Byte 16 holds hundredths of a second, scaled by 10 like the RF value.
            dcMilli = (ByteTools.BCDByteToInt(data.ReceivedData[16])) * 10;

            return err;
        }

        /// <summary>
        /// Get Individual System Statistic 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lastIndex"></param>
        /// <param name="value"></param>
        /// <param name="description"></param>
        /// <returns>error code</returns>
        
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            // Shares the category-4 request with GetSystemStatisticsCount and
            // GetSystemStatisticsDefinition; the second word is the statistic index.
            AEBusCmdData data = new AEBusCmdData(0xDC);

            data.WriteUShort(4);
            data.WriteUShort(index);


            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // An 8-byte header is required before any field is read; a shorter reply returns -1,
            // leaving lastIndex, value and description unchanged.
            if (data.ReceivedDataLength < 8)
                return -1; //ALTEVEL response size did not match expected response data size.

            // Bytes 2-3 give the highest valid index, which a caller can use to bound a loop over
            // indices.
            lastIndex = BitConverter.ToUInt16(data.ReceivedData, 2);
            // The statistic's 32-bit value sits in bytes 4-7.
            value = BitConverter.ToUInt32(data.ReceivedData, 4);
            // Everything after the header is the text description; a reply of exactly 8 bytes
            // yields an empty string.
            description = Encoding.Default.GetString(data.ReceivedData, 8, data.ReceivedDataLength - 8);

            return err;
        }

        /// <summary>
        /// Get the number of System Statistics that are being stored
        /// </summary>
        /// <param name="StatisticsCount"></param>
        /// <returns>error code</returns>

        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            // Sends the same category-4 request as GetIndividualSystemStatistic, fixed at index 1,
            // and keeps only the header.
            AEBusCmdData data = new AEBusCmdData(0xDC);

            data.WriteUShort(4);
            // Index 1 is requested only to obtain the reply header; the statistic's own value and
            // text are ignored.
            data.WriteUShort(1);


            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // The count is the same bytes 2-3 field that GetIndividualSystemStatistic returns as
            // lastIndex.
            StatisticsCount = BitConverter.ToUInt16(data.ReceivedData, 2);

            return err;
        }

        /// <summary>
        /// Retrieves defined statistic info
        /// </summary>
        /// <param name="index">index of the statistic</param>
        /// <param name="description">Receives the brief description of the statistic, e.g. "Fault: F012"</param>
        /// <returns>error code</returns>

        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached per index in systemStatisticsDescriptions, so after the
            // first successful read a lookup makes no bus call. Failed reads are not cached and
            // are retried on the next call.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            // Same category-4 request as GetIndividualSystemStatistic, but the index here is a
            // byte, so only indices 0-255 can be looked up.
            AEBusCmdData data = new AEBusCmdData(0xDC);

            data.WriteUShort(4);
            data.WriteUShort(index);

            // On error description keeps its previous value and nothing is cached.
            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // The whole reply, header included, is decoded as text first, so the header bytes
            // become the first 8 characters.
            description = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength);
            // Dropping 8 characters assumes Encoding.Default maps each header byte to one
            // character, matching the 8-byte header that GetIndividualSystemStatistic skips by
            // byte offset.
            description = description.Substring(8); //Removes the first 8 bytes, which contains information about SubID, NumberOfltemsEtc, we was dont need

            // Writing through the indexer adds or overwrites the entry, so the same index can be
            // stored again without error.
            systemStatisticsDescriptions[index] = description;

            return err;
        }

        #endregion

        #endregion

        #region Get Miscellaneous System Generator Data
        
        /// <summary>
        /// Gets the PIN code number (section 0 = MCU)
        /// </summary>
        /// <param name="pinNum"></param>
        /// <returns>error code</returns>
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            // Command 0xDD with a 16-bit section number selects which PIN string is returned;
            // section 0 is the MCU per the summary above.
            AEBusCmdData data = new AEBusCmdData(0xDD);
            data.WriteUShort(section);

            int err = Comm.Execute(data, true);

            if (err != 0)
            {
                // On error the output is 31 '0' characters rather than empty, so callers
                // displaying it still get a fixed-width string.
                pinNum = string.Empty.PadRight(31, '0');
                return err;
            }
            
            // All NUL characters are removed, not only a trailing terminator, and the text is
            // padded with spaces to at least 31 characters: "1234" followed by NULs becomes "1234"
            // plus 27 spaces. PadRight does not shorten, so a longer reply stays longer.
            pinNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Replace("\0", string.Empty).PadRight(31);  //Tranlate character 0 string-end to length 31 char string with padding of spaces.

            return err;
        }

        // Parameterless override that reads section 0.
        public override int GetPINNumber(ref string pinNum)
        {
            return GetPINNumber(0, ref pinNum);
        }

        /// <summary>
        /// Gets the temporary PIN code number (section 0 = MCU)
        /// </summary>
        /// <param name="pinNum"></param>
        /// <returns>error code</returns>
        public virtual int GetTemporaryPINNumber(ushort section, ref string pinNum)
        {
            // Uses the same 0xDD command as GetPINNumber; only the encoded section word differs.
            AEBusCmdData data = new AEBusCmdData(0xDD);
            // Adding 256 sets the upper byte of the section word to 1 while the lower byte holds
            // the section, so section 0 sends 256 (0x0100) and section 2 sends 258 (0x0102).
            data.WriteUShort((ushort)(256 + section));

            int err = Comm.Execute(data, true);

            if (err != 0)
            {
                // The error output matches GetPINNumber: 31 '0' characters.
                pinNum = string.Empty.PadRight(31, '0');
                return err;
            }

            // Same cleanup as GetPINNumber: NULs removed, then space-padded to at least 31
            // characters.
            pinNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Replace("\0", string.Empty).PadRight(31);  //Tranlate character 0 string-end to length 31 char string with padding of spaces.

            return err;
        }

        #endregion

        #region Get Fault/Warning List

        /// <summary>
        /// Get a list of all generator faults
        /// </summary>
        /// <returns>error code</returns>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The caller's list is cleared in place and must already exist. Because this happens
            // before the request, an error leaves the list empty.
            faultList.Clear();

            // Command 0xDF with a single selector byte: 1 returns the active fault codes and 2 the
            // warning codes.
            AEBusCmdData data = new AEBusCmdData(0xDF);
            data.WriteByte(1);
            
            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // Walks the reply in 2-byte steps and stops before an incomplete pair. A 7-byte reply
            // gives codes at offsets 0, 2 and 4 and ignores byte 6; an empty reply gives an empty
            // list.
            for (int k = 0; k < (data.ReceivedDataLength - 1); k += 2)
            {
                // Each code is an unsigned 16-bit value decoded in the machine's byte order.
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData, k));
            }

            return err;
        }

        /// <summary>
        /// Get a list of all generator warnings
        /// </summary>
        /// <returns>error code</returns>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // Cleared before the request, as in GetFaultCodeList, so an error leaves the list
            // empty; the list must be non-null.
            warningList.Clear();

            AEBusCmdData data = new AEBusCmdData(0xDF);
            // Selector 2 returns warnings instead of faults on the same 0xDF command.
            data.WriteByte(2);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // Same pairing as GetFaultCodeList: a trailing odd byte is skipped.
            for (int k = 0; k < (data.ReceivedDataLength - 1); k += 2)
            {
                warningList.Add(BitConverter.ToUInt16(data.ReceivedData, k));
            }

            return err;
        }

        #endregion

        #region Get Temperature

        /// <summary>
        /// Get overall generator coldplate temperature
        /// </summary>
        /// <param name="coldplateTemp"></param>
        /// <returns>error code</returns>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            // Command 0xE4 takes a one-byte item number; item 0x00 is the overall coldplate
            // reading. The reply's first two bytes are a signed 16-bit temperature.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x00);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // Convert.ToInt16 on a value that is already a short returns it unchanged, so the
            // result is exactly the signed 16-bit value from bytes 0-1.
            coldplateTemp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get internal generator thermistor temperature 
        /// </summary>
        /// <param name="itemNum"></param>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            // Generic form of the fixed-item getters below: GetItemTemperature(0x02), for example,
            // sends the same request as GetRFColdplateThermistorTemperature.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(itemNum);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // On error temp is left unchanged; otherwise it is the signed value from bytes 0-1, so
            // readings below zero come through as negative.
            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get DC coldplate thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            // Item 0x01; the named getters use items 0x00-0x05 for the first set and 0x11-0x14 for
            // the INV2 set.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x01);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get RF coldplate thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            // Item 0x02, decoded exactly like the other 0xE4 getters.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x02);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get ambient thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            // Item 0x03.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x03);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get heated thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            // Item 0x04.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x04);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get combiner PCB thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetCombinerThermistorTemperature(ref short temp)
        {
            // Item 0x05.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x05);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get DC coldplate INV2 thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref short temp)
        {
            // Item 0x11; the INV2 items run 0x11-0x14 alongside 0x01-0x04.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x11);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get RF coldplate INV2 thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref short temp)
        {
            // Item 0x12, pairing with 0x02.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x12);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get ambient INV2 thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetAmbientInv2ThermistorTemperature(ref short temp)
        {
            // Item 0x13, pairing with 0x03.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x13);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        /// <summary>
        /// Get heated INV2 thermistor temperature
        /// </summary>
        /// <param name="temp"></param>
        /// <returns>error code</returns>
        public virtual int GetHeatedInv2ThermistorTemperature(ref short temp)
        {
            // Item 0x14, pairing with 0x04.
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x14);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            temp = Convert.ToInt16(BitConverter.ToInt16(data.ReceivedData, 0));

            return err;
        }

        #endregion

        #region Frequency Step

        /// <summary>
        /// Get minimum set point frequency for frequency digital stepping via UserCard
        /// </summary>
        /// <param name="min">minimum frequency in Hz</param>
        /// <returns>error code</returns>
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            // Command 0xF8 reads a tuning parameter chosen by SubCommand rather than by written
            // data; with no extra parameter the device returns its default set.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x01;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // Minimum and maximum are 32-bit values in bytes 0-3, unlike most 0xF8 replies, which
            // are 16-bit.
            min = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get maximum set point frequency for frequency digital stepping via UserCard
        /// </summary>
        /// <param name="max">maximum frequency in Hz</param>
        /// <returns>error code</returns>
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            // Sub-command 0x02 pairs with the minimum at 0x01.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x02;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            max = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get the step-up frequency gain
        /// </summary>
        /// <param name="gain"></param>
        /// <returns>error code</returns>
        public virtual int GetStepUpGain(ref ushort gain)
        {
            // Sub-commands 0x03 and 0x04 return the step-up and step-down gains as 16-bit values.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x03;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            gain = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get the step-down frequency gain
        /// </summary>
        /// <param name="gain"></param>
        /// <returns>error code</returns>
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x04;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            gain = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get the high gamma threshold parameter
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns>error code</returns>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            // Parameterless form with no state word; the overload below adds one.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x06;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }
        // Same sub-command 0x06 with a state word appended to choose which pulsing state is read.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x06;
            // The state number is remapped before sending: 0 sends 2, 1 sends 1, and any other
            // value, negative included, sends 3.
            if (state == 0)
                data.WriteUShort(2);
            else if (state == 1)
                data.WriteUShort(1);
            else
                data.WriteUShort(3);

            // On error threshold is left unchanged.
            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get the low gamma threshold parameter
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns>error code</returns>
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x07;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }
        // Mirrors the high-threshold overload with sub-command 0x07 and the same state mapping.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x07;
            // State 0 sends 2, state 1 sends 1, anything else sends 3.
            if (state == 0)
                data.WriteUShort(2);
            else if (state == 1)
                data.WriteUShort(1);
            else
                data.WriteUShort(3);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get the maximum number of adjustments allowed during a frequency autotuning cycle
        /// </summary>
        /// <param name="count"></param>
        /// <returns>error code</returns>
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            // Sub-command 0x08 with no parameter; GetMaxTuningCountPulsing sends the same
            // sub-command with a trailing 1.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x08;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            count = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        // Differs from GetMaxTuningCount only by the extra signed 16-bit word written below.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x08;
            // Written with WriteShort, while the state overloads use WriteUShort; for the value 1
            // the resulting bytes are the same.
            data.WriteShort(1); //Pulsing

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            count = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get ignition mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>error code</returns>
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            // Sub-command 0x0F returns the ignition mode as a raw 16-bit code, not interpreted
            // here.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x0F;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get ALTEVEL Lock mode for frequency tune, phase tune, and frequency scan
        /// </summary>
        /// <param name="LockMode"></param>
        /// <returns>error code</returns>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            // Sub-command 0x10 returns the lock mode as a raw 16-bit code.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x10;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            LockMode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get scan step size
        /// </summary>
        /// <param name="stepSize"></param>
        /// <returns>error code</returns>
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            // Sub-command 0x11 for the scan step size.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x11;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            // Only bytes 0-1 are read, so stepSize ranges 0-65535 even though the output is
            // declared uint.
            stepSize = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get CEX output mode
        /// </summary>
        /// <param name="OutputMode"></param>
        /// <returns>error code</returns>
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            // Sub-command 0x14 returns the CEX output mode as a raw 16-bit code.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x14;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            OutputMode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get gamma threshold mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>error code</returns>
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            // Sub-command 0x15 reads the gamma threshold mode; the state overloads above read the
            // thresholds themselves.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x15;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get tuning step time interval in ms
        /// </summary>
        /// <param name="time"></param>
        /// <returns>error code</returns>
        public virtual int GetTuningStepTime(ref ushort time)
        {
            // Sub-command 0x16; this form sends no state word.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x16;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }
        // Adds a state word using the same remapping as the gamma threshold overloads.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x16;
            // State 0 sends 2, state 1 sends 1, and every other value sends 3.
            if (state == 0)
                data.WriteUShort(2);
            else if (state == 1)
                data.WriteUShort(1);
            else
                data.WriteUShort(3);

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Get tuning gain delay in ms
        /// </summary>
        /// <param name="delay"></param>
        /// <returns>error code</returns>
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            // Sub-command 0x17 returns a 16-bit delay.
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x17;

            int err = Comm.Execute(data, true);

            if (err != 0)
                return err;

            delay = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }
        #endregion

        #region IMD methods

        // Sub-command 0x2B on the shared 0xF8 command; no parameter is sent.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2B;

            int err = Comm.Execute(data, true);

            if(err != 0)
                return err;

            // The filter frequency is a 16-bit value in bytes 0-1; on error the caller's value is
            // kept.
            IMDFilterFrequency = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }
        #endregion
    }
}
