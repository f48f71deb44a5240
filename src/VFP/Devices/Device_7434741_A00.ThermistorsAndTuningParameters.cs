/*
 * Reads status, statistics and tuning settings from the device over the AE bus. Most methods
 * follow the same pattern: build an AEBusCmdData for one command byte, add a selector or argument,
 * call Comm.Execute(cmdData, true), return any non-zero result at once, and otherwise decode
 * ReceivedData with BitConverter in host byte order. Command 220 serves statistics through
 * sub-selectors 2, 3 and 4. Command 221 returns PIN text, 223 returns fault or warning code lists,
 * 228 returns one thermistor reading chosen by an item byte, and 248 returns frequency-tuning
 * parameters chosen through SubCommand. GetWarningStats is the only method that loops over several
 * requests. GetSystemStatisticsDefinition is the only one that shares state across calls, through
 * the systemStatisticsDescriptions cache.
 */
using System;
using System.IO.Compression;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.Media;
using System.Xml.XPath;
using System.Diagnostics.Eventing.Reader;

using AECommLibrary;

using VFP.Forms.Main;
using VFP.Tools;

using System.Threading;


namespace VFP.Devices
{
    internal partial class Device_7434741_A00 : AEDevice,
                                        VFP.Forms.Main.Input.IPowerOnOff,
                                        VFP.Forms.Main.Input.IControlMode,
                                        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                                        VFP.Forms.Main.Input.IRegulationMode,
                                        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
                                        VFP.Forms.Main.Input.ISetpoint,
                                        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                                        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                                        VFP.Forms.Main.Readout.IExternalReadbackBias,
                                        VFP.Forms.Main.Info.IUnitInfo,
                                        VFP.Forms.Main.Info.IFenneRo,
                                        VFP.Forms.Main.Info.IProcessStatus,
                                        VFP.Forms.Main.Info.IGeneratorReadings,
                                        VFP.Forms.Main.Info.IFaultsWarnings,
                                        VFP.Forms.Main.IBasicViewDualPulsing,
                                        VFP.Forms.Main.IBasicViewStandard,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
                                        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                        VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IIgnitionMode,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStep,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
                                        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
                                        VFP.Forms.Configuration.Frequency.IFrequencySkip,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
                                        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                                        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
                                        VFP.Forms.Configuration.Frequency.IFastIgnition,
                                        VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                                        VFP.Forms.Configuration.Pulsing.IPulsingMode,
                                        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
                                        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
                                        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
                                        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                                        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
                                        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
                                        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                                        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
                                        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                                        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                                        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
                                        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                                        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                                        VFP.Forms.Configuration.Limits.IPowerLimits,
                                        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                                        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
                                        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
                                        VFP.Forms.Configuration.ArcManagement.IArcStatus,
                                        VFP.Forms.Configuration.SerialPort.ISerialPort,
                                        VFP.Forms.Configuration.Network.INetwork,
                                        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
                                        VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
                                        VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty,
                                        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
                                        VFP.Forms.Configuration.IEditRecipeDualPulsing,
                                        VFP.Forms.Configuration.IEditRecipe,
                                        VFP.Forms.Configuration.Recipe.IRecipeOperation,
                                        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
                                        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
                                        VFP.Forms.Configuration.CEX.ICexControl,
                                        VFP.Forms.Configuration.RTC.IRealTimeClock,
                                        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
                                        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
                                        VFP.Forms.Configuration.AutoStability.IAutoStability,
                                        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                                        VFP.Forms.Configuration.Watchdog.IWatchdog,
                                        VFP.Forms.Configuration.IMD.IIMDControl,
                                        VFP.Forms.Configuration.PIN.IPINReadOnly,
                                        VFP.Forms.Technical.PIN.IPINEdit,
                                        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
                                        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,
                                        VFP.Forms.Technical.PIN.IExtendedPINEdit,
                                        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
                                        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                                        VFP.Forms.Technical.Fan.IFanOperation4,
                                        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
                                        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
                                        VFP.Forms.Technical.LEDPanel.ILEDPanel,
                                        VFP.Forms.Technical.DCSection.IACLine3Phase,
                                        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
                                        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
                                        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
                                        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                                        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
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
                                        VFP.Forms.Technical.DMA.IDCSectionFPGA,
                                        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno,
                                        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
                                        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
                                        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
                                        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
                                        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
                                        VFP.Forms.Technical.UserCard.IUserCardBase,
                                        VFP.Forms.Technical.UserCard.IOutputLatchData,
                                        VFP.Forms.Technical.UserCard.IInputLatchData,
                                        VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
                                        VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
                                        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
                                        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
                                        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
                                        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
                                        VFP.Forms.EEPROM.IEEPROM,
                                        VFP.Forms.Logging.ILogging,
                                        VFP.Forms.SmithChart.ISmithChart,
                                        VFP.Forms.Statistics.IStatisticsDisplay,
                                        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                        VFP.Forms.Monitor.IMonitor,
                                        VFP.Forms.DataLogging.IDataLogging,
                                        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
                                        VFP.Forms.DataLogging.IInternalLogging,
                                        VFP.Forms.DataLogging.ILoggingEvent,
                                        VFP.Forms.DataLogging.ICommunicationLogging,
                                        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
                                        VFP.Forms.SweepLog.ISweepLogWithPSync,
                                        VFP.Forms.SweepLog.ISweepLog,
                                        VFP.Forms.TuningLog.ITuningLog,
                                        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
                                        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
                                        VFP.Forms.FastDAQ.IFastDAQ,
                                        VFP.Forms.ResetStatistics.IResetStatistics,
                                        VFP.Forms.AutoRun.IAutoRun,
                                        VFP.Forms.ConfigFileEditor.IConfigFile,
                                        VFP.Forms.EasyButton.IEasyButtonConfigFile,
                                        VFP.Forms.EasyButton.IEasyButton
    {
        #region IWarningStats Members
        // Collects all warning statistics page by page. Each request sends selector 2 and a page
        // index, starting at 0. The reply's bytes 2-3 give the last page index and bytes 4-5 give
        // the number of entries in this page. The loop runs until the page index passes the last
        // one, so a reported last index of 1 means two requests, for pages 0 and 1. Each entry
        // becomes a (ushort code, uint value) tuple.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // The caller's list is replaced, not appended to. If a later page fails, the method
            // returns that error and the caller keeps the entries gathered from the earlier pages.
            warningStats = new List<Tuple<ushort, uint>>();
            ushort statIndex = 0;
            ushort lastStatIndex = 0;
            ushort statCount = 0;
            int indx = 0;
            int Result = 0;
            do
            {
                // A new command object is built on every pass, so each page's reply is decoded
                // from its own buffer.
                AEBusCmdData cmdData = new AEBusCmdData((byte)220);
                cmdData.WriteUShort((ushort)2);
                cmdData.WriteUShort(statIndex);
                Result = Comm.Execute(cmdData, true);
                if (Result != 0)
                {
                    return Result;
                }
                // The last page index is read again from every reply, so the most recent reply
                // decides when the loop ends.
                lastStatIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                statCount = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                // With a count of 0 the page adds nothing, and the loop still moves on to the next
                // page index.
                for (int i = 0; i < statCount; i++)
                {
                    // Entries are 6 bytes long and begin after a 6-byte header, so entry i starts
                    // at (i+1)*6. For entry 0 the code is at bytes 6-7 and the value at 8-11. For
                    // entry 2 the entry starts at byte 18.
                    indx = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, indx),
                                                            BitConverter.ToUInt32(cmdData.ReceivedData, indx + 2)));
                }
                statIndex++;
            } while (statIndex <= lastStatIndex);

            // Any non-zero result has already been returned inside the loop, so Result is 0 here.
            return Result;
        }
        #endregion
        #region IMaximumColdplateTemperatureStats Members
        // Reads two 12-byte records from one reply to selector 3: the RF record at offset 0 and
        // the DC record at offset 12. Within each record, bytes 0-3 hold a signed 32-bit maximum
        // temperature, and bytes 4-7 and 9-11 hold the time fields, each passed through
        // ByteTools.BCDByteToInt. The byte at offset 8 of each record (absolute 8 and 20) is not
        // read. On failure every ref output keeps its incoming value.
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay,
                                                            ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
                                                            ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay,
                                                            ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)220);
            cmdData.WriteUShort((ushort)3);
            // The request sends 0 as its second word. The reply's layout is fixed, so no index is
            // taken from the caller.
            cmdData.WriteUShort((ushort)0);
            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                return Result;
            }
            // The temperature is read as signed, so a negative maximum is reported as negative.
            rfMaxTemp = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            // The date fields run from the highest offset down: year at 11, month at 10, day at 9.
            // The time fields follow: hour at 7, minute at 6, second at 5. The year is only what
            // one converted byte gives, with no century added.
            rfYear = ByteTools.BCDByteToInt(cmdData.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(cmdData.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(cmdData.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(cmdData.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(cmdData.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(cmdData.ReceivedData[5]);
            // The sub-second byte is multiplied by 10 after conversion, so it counts tens of
            // milliseconds. A converted value of 37 yields 370.
            rfMilli = ByteTools.BCDByteToInt(cmdData.ReceivedData[4]) * 10;
            // The DC record uses the same layout shifted by 12, so its temperature is at 12-15 and
            // its time bytes are at 16-19 and 21-23.
            dcMaxTemp = BitConverter.ToInt32(cmdData.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(cmdData.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(cmdData.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(cmdData.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(cmdData.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(cmdData.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(cmdData.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(cmdData.ReceivedData[16]) * 10;
            return Result;
        }
        #endregion
        #region IIndividualSystemStatistic Members
        // Fetches one statistic by index with selector 4. The reply's bytes 2-3 hold the last
        // valid index, which callers can use to know when to stop. Bytes 4-7 hold the 32-bit
        // value, and the rest is the description text. Null characters in the text are kept,
        // unlike in the PIN readers.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)220);
            cmdData.WriteUShort((ushort)4);
            cmdData.WriteUShort(index);
            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                return Result;
            }
            // A reply shorter than the 8-byte header returns -1 and leaves all outputs unchanged.
            // A reply of exactly 8 bytes gives an empty description.
            if (cmdData.ReceivedDataLength < 8)
                return -1;
            lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
            // The text is decoded with Encoding.Default, so the characters produced depend on the
            // platform's default encoding.
            description = Encoding.Default.GetString(cmdData.ReceivedData, 8, cmdData.ReceivedDataLength - 8);
            return Result;
        }
        #endregion
        #region ISystemStatisticsCount Members
        // Sends the same selector-4 request as GetIndividualSystemStatistic for index 1 and keeps
        // only bytes 2-3, the last-index field of that layout. The reply's length is not checked
        // before reading.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)220);
            cmdData.WriteUShort((ushort)4);
            cmdData.WriteUShort((ushort)1);
            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                return Result;
            }
            StatisticsCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return Result;
        }
        #endregion
        #region ISystemStatisticsDefinition Members
        // Returns a statistic's description. It answers from the systemStatisticsDescriptions
        // cache when the index is already there, returning 0 with no bus traffic. Otherwise it
        // sends a selector-4 request, widening the byte index to a ushort. Only successful reads
        // are stored, so a failed index is requested again on the next call. Because the index is
        // a byte, only indexes 0-255 can be cached or requested here.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }
            AEBusCmdData cmdData = new AEBusCmdData((byte)220);
            cmdData.WriteUShort((ushort)4);
            cmdData.WriteUShort(index);
            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                return Result;
            }
            // The whole reply, header included, is decoded to text. Substring(8) then drops the
            // first eight characters. These line up with the 8 header bytes when the default
            // encoding maps each byte to one character. If the decoded text is shorter than 8
            // characters, Substring throws ArgumentOutOfRangeException.
            description = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            description = description.Substring(8);
            // The cached text is never refreshed by this method, so later calls for the same index
            // return it even if the device's text changes.
            systemStatisticsDescriptions[index] = description;
            return Result;
        }
        #endregion
        #region IPINNumber Members
        // Reads the PIN text for a section with command 221, sending the section number as its
        // only argument. On failure pinNum becomes 31 '0' characters, so callers get a
        // 31-character string either way. On success null characters are removed and the text is
        // padded with spaces to 31. A reply of "ABC" plus two nulls gives "ABC" followed by 28
        // spaces. PadRight never shortens, so longer text is returned whole.
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)221);
            cmdData.WriteUShort(section);
            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                pinNum = new string('0', 31);
                return Result;
            }
            pinNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return Result;
        }

        // Implements the base-class call by reading section 0.
        public override int GetPINNumber(ref string pinNum)
        {
            return GetPINNumber((ushort)0, ref pinNum);
        }
        #endregion
        #region ITemporaryPINNumber Members
        // Same request and decoding as GetPINNumber, but the argument is 256 plus the section,
        // which sets the high byte to 1. Section 2 is sent as 258. The ushort cast wraps for
        // sections above 65279, so 65280 is sent as 0, which is the plain PIN request for section
        // 0.
        public virtual int GetTemporaryPINNumber(ushort section, ref string pinNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)221);
            cmdData.WriteUShort((ushort)(256 + section));
            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                pinNum = new string('0', 31);
                return Result;
            }
            pinNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return Result;
        }
        #endregion
        #region IFaultCodeList Members
        // Clears the caller's list before sending, so the list must not be null, and it is left
        // empty if the request fails. Command 223 with selector 1 returns active fault codes as
        // back-to-back 16-bit values.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData cmdData = new AEBusCmdData((byte)223);
            cmdData.WriteByte((byte)1);
            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                return Result;
            }
            // The bound ReceivedDataLength - 1 makes sure both bytes of a code exist. A 5-byte
            // reply yields codes at offsets 0 and 2, and the odd trailing byte is dropped. An
            // empty reply leaves the list empty.
            for (int indx = 0; indx < cmdData.ReceivedDataLength - 1; indx += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, indx));
            }
            return Result;
        }
        #endregion
        #region IWarningCodeList Members
        // Works like GetFaultCodeList, but sends selector 2 to the same command 223. The list is
        // cleared first and odd trailing bytes are ignored in the same way.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();
            AEBusCmdData cmdData = new AEBusCmdData((byte)223);
            cmdData.WriteByte((byte)2);
            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                return Result;
            }
            for (int indx = 0; indx < cmdData.ReceivedDataLength - 1; indx += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, indx));
            }
            return Result;
        }
        #endregion


        // Sends the same request as GetItemTemperature(0), using item 0 of command 228, and
        // returns the first two reply bytes as a signed value.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte((byte)0);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            coldplateTemp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        #region IThermistorTemperature Members
        // Returns the reading for any item number under command 228 as a signed 16-bit value from
        // reply bytes 0-1. The named thermistor methods below send this same request with a fixed
        // item: 1 to 5 for DC coldplate, RF coldplate, ambient, heated and combiner. The
        // second-inverter set uses 16 plus the first-inverter number: 17 DC, 18 RF, 19 ambient, 20
        // heated. There is no second-inverter combiner item.
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(itemNum);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion
        #region IThermistorTemperatureDCRFColdplateHeatedAmbientCombiner Members
        // Item 1, the DC coldplate reading. On failure temp keeps its incoming value.
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(1);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Item 2, the RF coldplate reading.
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(2);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Item 3, the ambient reading.
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(3);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Item 4, the heated-thermistor reading.
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(4);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Item 5, the combiner reading. It has no second-inverter counterpart.
        public virtual int GetCombinerThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(5);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Item 17 (16 + 1): the second inverter's DC coldplate, paired with item 1.
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(17);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Item 18 (16 + 2): the second inverter's RF coldplate, paired with item 2.
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(18);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Item 19 (16 + 3): the second inverter's ambient reading, paired with item 3.
        public virtual int GetAmbientInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(19);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Item 20 (16 + 4): the second inverter's heated thermistor, paired with item 4.
        public virtual int GetHeatedInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)228);
            cmdData.WriteByte(20);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
                return Result;

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        #endregion

        #region IFrequencyStepMinimum Members
        // Command 248 methods pick their parameter through the SubCommand property rather than a
        // written payload byte. SubCommand 1 returns the minimum frequency step as an unsigned
        // 32-bit value from bytes 0-3.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)1;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion
        #region IFrequencyStepMaximum Members
        // SubCommand 2 returns the maximum step, read the same way as the minimum, so the two can
        // be compared directly.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)2;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            max = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion
        #region IStepUpGain Members
        // SubCommand 3 returns the step-up gain as an unsigned 16-bit value.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)3;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion
        #region IStepDownGain Members
        // SubCommand 4 returns the step-down gain, read like the step-up gain.
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)4;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion
        #region IGammaThresholdHigh Members
        // Sends SubCommand 6 with no argument and returns the threshold as an unsigned 16-bit
        // value.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)6;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Adds a pulse-state argument to the SubCommand 6 request. State 0 is sent as 2, state 1
        // as 1, and any other value as 3, so state 5 or -1 both send 3. GetGammaThresholdLow and
        // GetTuningStepTime use the same mapping.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)6;
            if (state == 0)
                cmdData.WriteUShort((ushort)2);
            else if (state == 1)
                cmdData.WriteUShort((ushort)1);
            else
                cmdData.WriteUShort((ushort)3);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                return Result;
            }
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion



        #region IGammaThresholdLow Members
        // SubCommand 7, the low threshold. It is read like the high threshold with no state
        // argument.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)7;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // SubCommand 7 with the same state mapping as the high threshold: 0→2, 1→1, otherwise 3.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)7;
            if (state == 0)
                cmdData.WriteUShort((ushort)2);
            else if (state == 1)
                cmdData.WriteUShort((ushort)1);
            else
                cmdData.WriteUShort((ushort)3);

            int Result = Comm.Execute(cmdData, true);
            if (Result != 0)
            {
                return Result;
            }
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region IMaxTuningCount Members
        // SubCommand 8 with no argument, returning an unsigned 16-bit count.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)8;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // Sends SubCommand 8 with a signed 1 as its argument, the same value the state overloads
        // send for state 1. The reply is decoded the same way as in GetMaxTuningCount.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)8;
            cmdData.WriteShort(1); // don't differentiate between ON OFF
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region IIgnitionMode Members
        // SubCommand 15 returns the ignition mode as a raw 16-bit code, without checking it
        // against any known set of modes.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)15;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion
        #region ICexLockMode Members
        // SubCommand 16 returns the lock mode as a raw 16-bit value.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)16;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region IScanStepSize Members
        // SubCommand 17. Only two reply bytes are read into the 32-bit output, so its upper 16
        // bits are always zero and values above 65535 cannot be reported.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)17;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region ICexOutputMode Members
        // SubCommand 20 returns the output mode as a raw 16-bit value.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)20;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region IGammaThresholdMode Members
        // SubCommand 21 returns the threshold mode. It sends no state argument.
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)21;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region ITuningStepTime members
        // SubCommand 22 with no argument returns the step time as an unsigned 16-bit value.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)22;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }

        // SubCommand 22 with the state mapping shared with the threshold overloads: 0→2, 1→1,
        // anything else→3.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)22;
            if (state == 0)
                cmdData.WriteUShort((ushort)2);
            else if (state == 1)
                cmdData.WriteUShort((ushort)1);
            else
                cmdData.WriteUShort((ushort)3);

            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region ITuningGainDelay Members
        // SubCommand 23 returns the gain delay as an unsigned 16-bit value.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)23;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion
        #region IIMDFilterFrequency Members
        // SubCommand 43 returns the filter frequency as an unsigned 16-bit value.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)43;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            IMDFilterFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region ICexOutputPhaseOffset Members
        // SubCommand 44 returns the phase offset as an unsigned 16-bit value, so no negative
        // offset can be reported.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)44;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            OutputPhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion

        #region IUserPowerCorrectionCoefficient Members
        // SubCommand 45. Unlike the other 248 readers, this one decodes bytes 0-1 as signed, so
        // negative coefficients come through as negative values.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = (ushort)45;
            int Result = Comm.Execute(cmdData, true);

            if (Result != 0)
            {
                return Result;
            }
            coeff = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return Result;
        }
        #endregion
    } // Device_7434741_A00
} // VFP.Devices
