/*
 * Reads temperatures, statistics, fault and warning codes, tuning and frequency settings, and the
 * internal and fault logs of this device over the AEBus link. Each getter builds an AEBusCmdData
 * for command 220, 223, 228 or 248. It sets a sub command or writes selector words, runs the
 * request through Comm.Execute, and only on AEBus.Error.NO_ERROR decodes fixed offsets of
 * ReceivedData into its ref or out parameters. The return value is the Comm.Execute code, except
 * that GetIndividualSystemStatistic can return -1 for a short reply. The only state kept between
 * calls is the systemStatisticsDescriptions cache. ReadCustomerLogPages does the paged reads for
 * both log getters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using AECommLibrary;
using VFP.Forms.DataLogging;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Logging;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Statistics;
using VFP.Forms.AutoRun;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
    internal partial class Device_7434729_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,

        // Process Status
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,

        // Basic View
        IBasicViewDualPulsing,
        IBasicViewStandard,

        // Frequency
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        ITuningDelayEvent,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,

        // Pulsing
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingRamp,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,

        // Limits
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,

        // Setpoint Ramping
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,

        // Arc Management
        IArcConfigurationReflectedPowerThreshold,
        IArcStatus,
        IArcConfiguration,

        // Serial Port
        ISerialPort,

        // Network
        INetwork,

        // Recipe
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,

        // User Card
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,

        // CEX
        ICexControl,

        // RTC
        IRealTimeClock,

        // Reflected Power
        IReflectedPowerTimer,

        // Auto Stability
        IAutoStabilityExtended,
        IAutoStability,

        // Dual Pulsing Parameters
        IDualPulsingParamConsolidated,

        // Watchdog
        IWatchdog,

        // IMD
        IIMDControl,

        // PIN
        IPINReadOnly,
        IPINEdit,

        // Performance Monitor
        IPerformanceMonitorStatistics,

        // Fans
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,

        // LED Panel
        ILEDPanel,

        // DC Section
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,

        // CEX
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,

        // Control Loop
        ILoopOperationRFBiasDrive,
        IDACSlider,

        // SPI Bus ADC Data
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,

        // Measurement Calibration
        IMeasurementData,
        IMeasurementCorrectionFactors,

        // Masked Faults
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,

        // DMA
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,

        // Control Loop Gain
        IControlLoopGain,

        // Thermistors
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,

        // User Card
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        // EEPROM
        IEEPROMDigitalSignature,
        IEEPROM,

        // Logging
        ILogging,
        ISmithChart,

        // DataLog
        ICustomerInternalDataLogging,

        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,

        // Monitor
        IMonitor,

        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,

        // SweepLog
        ISweepLogWithPSync,
        ISweepLog,

        // TuningLog
        ITuningLog,

        // FastDAQ
        IFastDAQ,

        // Reset Statistics
        IResetStatistics,

        // AutoRun
        IAutoRun,

        // EasyButton
        IEasyButton
    {
        #region IMaximumColdplateTemperatureStats

        // Fetches two peak temperature records from one reply to command 220 with selector 3 and a
        // zero word. RF fields come from bytes 0 to 11 and DC fields from bytes 12 to 23. On a
        // failed Execute none of the sixteen ref values is changed.
        public virtual int GetMaximumColdplateTemperatureStats(
            ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
            ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            // The same command 220 is used by the statistics getters below; only the first word, 3
            // here and 4 there, tells the requests apart.
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);

            // The reply is not length-checked before decoding, so every decode below depends on
            // ReceivedData holding at least 24 bytes.
            int ret = Comm.Execute(cmd, true);
            if (ret == AEBus.Error.NO_ERROR)
            {
                // Bytes 0 to 3 hold the RF peak as a signed 32-bit value read with BitConverter.
                rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
                // The RF time stamp is read in reverse byte order: year at byte 11, month 10, day
                // 9, hour 7, minute 6, second 5, and the hundredths-scale field at byte 4. Byte 8
                // is not read.
                rfYear = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[11]);
                rfMonth = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[10]);
                rfDay = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[9]);
                rfHour = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[7]);
                rfMinute = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[6]);
                rfSecond = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[5]);
                // The byte converts to a count of tens of milliseconds, so a converted value of 45
                // becomes 450 ms.
                rfMilli = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[4]) * 10;

                // The DC record repeats the RF layout shifted by 12 bytes: peak at 12 to 15, time
                // fields at 16 to 23, with byte 20 unused, as byte 8 is in the RF record.
                dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);
                dcYear = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[23]);
                dcMonth = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[22]);
                dcDay = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[21]);
                dcHour = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[19]);
                dcMinute = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[18]);
                dcSecond = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[17]);
                // Scaled by 10 in the same way as rfMilli.
                dcMilli = VFP.Tools.ByteTools.BCDByteToInt((byte)cmd.ReceivedData[16]) * 10;
            }
            return ret;
        }

        #endregion

        #region IFenneRoStats
        #region IndividualSystemStatistic
        // Reads one entry of the system statistics table with command 220, selector 4 and the
        // entry index. The reply's first 8 bytes are a header: bytes 2 to 3 hold lastIndex and
        // bytes 4 to 7 the value. The rest of the reply is the text description.
        public virtual int GetIndividualSystemStatistic(UInt16 index, ref UInt16 lastIndex, ref UInt32 value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);

            int ret = Comm.Execute(cmd, true);
            if (ret == AEBus.Error.NO_ERROR)
            {
                // A reply shorter than the 8-byte header is turned into -1 even though Execute
                // succeeded, and none of the ref values is written in that case.
                if (cmd.ReceivedDataLength < 8)
                {
                    ret = -1;
                }
                else
                {
                    lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                    value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
                    // The description is everything after the header. For example, a 20-byte reply
                    // gives a 12-byte string, and an exactly 8-byte reply gives an empty string.
                    description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);
                }
            }
            return ret;
        }
        #endregion
        #region SystemStatisticsCount
        // Sends the same selector-4 request as GetIndividualSystemStatistic with index 1. It takes
        // bytes 2 to 3 of the reply, the field that method returns as lastIndex, as the statistics
        // count.
        public virtual int GetSystemStatisticsCount(ref UInt16 StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(1);

            int ret = Comm.Execute(cmd, true);
            if (ret == AEBus.Error.NO_ERROR)
            {
                // No length check here, so a reply shorter than 4 bytes would make BitConverter
                // throw instead of returning an error code.
                StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            }
            return ret;
        }
        #endregion
        #region SystemStatisticsDefinition
        // Returns a statistic's description, asking the device only the first time for each index.
        // Successful reads are stored in systemStatisticsDescriptions, which later calls reuse
        // without any bus traffic. Failed reads are not stored, so they are retried on the next
        // call.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cached hit returns NO_ERROR straight away, so a changed description on the device
            // is not seen until the cache is cleared.
            if (systemStatisticsDescriptions.ContainsKey(index))    // Description is in the dictionary
            {
                description = systemStatisticsDescriptions[index];
                return AEBus.Error.NO_ERROR;
            }

            // The request matches GetIndividualSystemStatistic, with the index widened from byte
            // to ushort.
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);

            int ret = Comm.Execute(cmd, true);
            if (ret == AEBus.Error.NO_ERROR)
            {
                description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
                // Dropping the first 8 characters removes the header (lastIndex and value) that
                // GetIndividualSystemStatistic skips by byte offset. This assumes the default
                // encoding maps each header byte to one character, and a reply under 8 bytes makes
                // Substring throw.
                description = description.Substring(8);
                systemStatisticsDescriptions[index] = description;
            }
            return ret;
        }
        #endregion
        #endregion

        #region IProcessStatus

        #region Faults and warnings

        // Fills faultList with the active fault codes from command 223 with selector 1. The list
        // is cleared first, so after an error it is empty rather than holding stale codes.
        public virtual int GetFaultCodeList(ref List<UInt16> faultList)
        {
            faultList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(223);
            cmd.WriteByte(1);

            int result = Comm.Execute(cmd, true);

            // The loop stops one byte short of the end to skip the terminator. For example, a
            // 5-byte reply gives i = 0 and 2, so two codes, with byte 4 as the terminator. A reply
            // of 0 or 1 byte leaves the list empty.
            if (result == AEBus.Error.NO_ERROR)
            {
                // Data is 2 byte fault codes with a terminating null.
                for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
                    faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return result;
        }

        // Same decoding as GetFaultCodeList, but selector 2 reads warning codes. The list is
        // cleared before the request, so it is empty on failure.
        public virtual int GetWarningCodeList(ref List<UInt16> warningList)
        {
            warningList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(223);
            cmd.WriteByte(2);

            int result = Comm.Execute(cmd, true);

            if (result == AEBus.Error.NO_ERROR)
            {
                // Data is 2 byte fault codes with a terminating null.
                for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
                    warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return result;
        }

        #endregion

        #endregion

        #region IGeneratorReadings

        // Command 228 takes one byte that selects which temperature to read, and every reply is
        // read as a signed 16-bit value from bytes 0 to 1. This getter sends selector 0.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(0);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }


        // Generic form of the fixed-selector temperature getters: itemNum goes out unchecked, so
        // GetItemTemperature(2) sends the same request as GetRFColdplateThermistorTemperature.
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(itemNum);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 1; temp is left unchanged if Execute fails.
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(1);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 2 of command 228, decoded like the other temperature readers.
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(2);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 3 of command 228.
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(3);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 4 of command 228.
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(4);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IGeneratorReadingsExtended

        // The second-set readers use selectors 17 to 20, in the same DC, RF, ambient, heated order
        // as selectors 1 to 4 above.
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(17);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 18, matching selector 2 in the first set.
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(18);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 19, matching selector 3 in the first set.
        public virtual int GetAmbientInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(19);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 20, matching selector 4 in the first set.
        public virtual int GetHeatedInv2ThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(228);
            cmd.WriteByte(20);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IFrequencyBasic

        // The command 248 readers put their parameter number in SubCommand instead of the data
        // bytes. Most of them send no payload; this one reads a 32-bit minimum step from sub
        // command 1.
        public virtual int GetFrequencyStepMinimum(ref UInt32 min)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 1;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                min = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Sub command 2; the maximum step is also read as 32 bits, unlike most other 248 readers,
        // which read 16 bits.
        public virtual int GetFrequencyStepMaximum(ref UInt32 max)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 2;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                max = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IFrequencyStepGain

        // Sub commands 3 and 4 return the up and down step gains as 16-bit values.
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 3;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Sub command 4, read the same way as the step-up gain.
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 4;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IGammaThreshold

        // This overload sends sub command 6 with no selector word. The overload below adds a
        // state-dependent selector to the same sub command.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 6;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Maps state to the selector word, for example state 0 to 2, state 1 to 1, and any other
        // value such as -1 or 5 to 3.
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 6;

            if (state == 0) //// frequency not tuned - must get low state
                cmd.WriteUShort(2);
            else if (state == 1) //// frequency tuned - must get high state
                cmd.WriteUShort(1);
            else // State between - not tuned or tuned
                cmd.WriteUShort(3); // request between state

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Sub command 7 without a selector, the low-threshold partner of the selector-free
        // GetGammaThresholdHigh.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 7;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Same state-to-selector mapping as the high-threshold overload, applied to sub command 7.
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 7;

            if (state == 0) //// frequency not tuned - must get low state
                cmd.WriteUShort(2);
            else if (state == 1) //// frequency tuned - must get high state
                cmd.WriteUShort(1);
            else // State between - not tuned or tuned
                cmd.WriteUShort(3); // request between state

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion IGammaThreshold

        #region IFrequencyTuningMode

        // Sub command 8 with no payload. GetMaxTuningCountPulsing sends the same sub command with
        // a 1 word to read the pulsing count.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 8;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IFrequencyTuningModeMultiLevelPulsing

        // The written value 1 is the only difference from GetMaxTuningCount, so removing it would
        // read the non-pulsing count.
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 8;
            cmd.WriteShort(1);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IIgnitionMode

        // Sub command 15, a 16-bit mode read from bytes 0 to 1.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 15;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region ICexLockMode
        // Sub command 16, a 16-bit lock mode read from bytes 0 to 1.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 16;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }
        #endregion

        #region IScanStepSize

        // Sub command 17; only two bytes are decoded and widened into the 32-bit stepSize.
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 17;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region ICexOutputMode

        // Sub command 20, a 16-bit output mode.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 20;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IGammaThresholdMode

        // Sub command 21, a 16-bit mode.
        public virtual int GetGammaThresholdMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 21;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region ITuningStepTime

        // Sub command 22 without a selector; the overload below adds one.
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 22;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Uses the same state-to-selector mapping as the gamma threshold overloads: 0 to 2, 1 to
        // 1, anything else to 3.
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 22;

            if (state == 0) //// frequency not tuned - must get low state
                cmd.WriteUShort(2);
            else if (state == 1) //// frequency tuned - must get high state
                cmd.WriteUShort(1);
            else // State between - not tuned or tuned
                cmd.WriteUShort(3); // request between state

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region ITuningGainDelay

        // Sub command 23, a 16-bit delay.
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 23;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IIMDControl

        // Sub command 43, a 16-bit filter frequency.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 43;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region ICexControl

        // Sub command 44, read as an unsigned 16-bit offset.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 44;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IPowerLimitsCorrectionCoeff

        // Sub command 45; unlike its neighbours, the coefficient is read as a signed 16-bit value,
        // so a reply of 0xFFFF gives -1.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 45;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IAutoStabilityExtended

        // The auto stability readers all use sub command 47 and choose the parameter with a
        // selector word. Mode is 1, start delay 2, enter threshold 3, exit threshold 4, ramp rate
        // 5, step size 6, the two tuning thresholds 7 and 8, and the oscillation monitor 9.
        public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(1);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                StabilityMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 2 of sub command 47.
        public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(2);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                StartDelay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 3 of sub command 47.
        public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(3);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                EnterThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 4 of sub command 47.
        public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(4);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                ExitThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 5 of sub command 47.
        public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(5);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                rampRate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 6 of sub command 47.
        public virtual int GetAutoStabilityStepSize(ref UInt16 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(6);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region IAutoStability
        // Selector 7 of sub command 47, which this group continues after the extended set ends at
        // 6.
        public virtual int GetAutoStabilityTuningThreshold1(ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(7);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 8 of sub command 47.
        public virtual int GetAutoStabilityTuningThreshold2(ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(8);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Selector 9 of sub command 47.
        public virtual int GetAutoStabilityOscillationMonitor(ref UInt16 monitor)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(9);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                monitor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }
        #endregion

        #region ModelBasedMultiLevelPulsing

        // Sub command 51, a 16-bit mode with no payload.
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 51;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        #endregion

        #region Readbacks of the configuration set with command 0x76 (read with 248, same sub command)

        /// <summary>
        /// Gets the model based tuning mode of the state (see SetModelBasedTuningMode).
        /// </summary>
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            // Every model based reader sends the MODEL_BASED_CONFIG sub command followed by two
            // bytes, the parameter index and the pulsing option. The reply is then read as a
            // 32-bit value from bytes 0 to 3.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            cmd.WriteByte((byte)AEBusModelBasedParameterIndex.TUNING_MODE);
            // As in the setters: state 0 reads the REGARDLESS set, any other state the BOTH set.
            cmd.WriteByte((byte)(state == 0 ? AEBusModelBasedParameterPulsingOption.REGARDLESS : AEBusModelBasedParameterPulsingOption.BOTH));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // Read unsigned; the detune angle and complex gamma readers below read the same 4
                // bytes as signed.
                mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the model based reference angle of the state.
        /// </summary>
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            cmd.WriteByte((byte)AEBusModelBasedParameterIndex.REFERENCE_ANGLE);
            // As in the setters: state 0 reads the REGARDLESS set, any other state the BOTH set.
            cmd.WriteByte((byte)(state == 0 ? AEBusModelBasedParameterPulsingOption.REGARDLESS : AEBusModelBasedParameterPulsingOption.BOTH));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // With state 0 the REGARDLESS option is sent, for example, while state 1 or 2 both
                // send BOTH, so two non-zero states cannot be told apart here.
                angle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the model based loop coefficient of the state.
        /// </summary>
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            cmd.WriteByte((byte)AEBusModelBasedParameterIndex.LOOP_COEFFICIENT);
            // As in the setters: state 0 reads the REGARDLESS set, any other state the BOTH set.
            cmd.WriteByte((byte)(state == 0 ? AEBusModelBasedParameterPulsingOption.REGARDLESS : AEBusModelBasedParameterPulsingOption.BOTH));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The coefficient is read from bytes 0 to 3 as an unsigned 32-bit value.
                coefficient = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the model based detune angle of the state (signed).
        /// </summary>
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            cmd.WriteByte((byte)AEBusModelBasedParameterIndex.DETUNE_ANGLE);
            // As in the setters: state 0 reads the REGARDLESS set, any other state the BOTH set.
            cmd.WriteByte((byte)(state == 0 ? AEBusModelBasedParameterPulsingOption.REGARDLESS : AEBusModelBasedParameterPulsingOption.BOTH));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // Signed read, so a reply of 0xFFFFFFFF gives -1 instead of 4294967295.
                angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the model based initial gamma threshold of the state.
        /// </summary>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            cmd.WriteByte((byte)AEBusModelBasedParameterIndex.INITIAL_GAMMA_THRESHOLD);
            // As in the setters: state 0 reads the REGARDLESS set, any other state the BOTH set.
            cmd.WriteByte((byte)(state == 0 ? AEBusModelBasedParameterPulsingOption.REGARDLESS : AEBusModelBasedParameterPulsingOption.BOTH));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The threshold is read from bytes 0 to 3 as an unsigned 32-bit value.
                threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the model based gamma reference point of the state.
        /// </summary>
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            cmd.WriteByte((byte)AEBusModelBasedParameterIndex.GAMMA_REFERENCE_POINT);
            // As in the setters: state 0 reads the REGARDLESS set, any other state the BOTH set.
            cmd.WriteByte((byte)(state == 0 ? AEBusModelBasedParameterPulsingOption.REGARDLESS : AEBusModelBasedParameterPulsingOption.BOTH));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The point is read from bytes 0 to 3 as an unsigned 32-bit value.
                point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the real part of the complex gamma reference of the state.
        /// </summary>
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            cmd.WriteByte((byte)AEBusModelBasedParameterIndex.COMPLEX_GAMMA_REFERENCE_REAL);
            // As in the setters: state 0 reads the REGARDLESS set, any other state the BOTH set.
            cmd.WriteByte((byte)(state == 0 ? AEBusModelBasedParameterPulsingOption.REGARDLESS : AEBusModelBasedParameterPulsingOption.BOTH));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The real part is read as signed 32 bits so that negative components keep their
                // sign.
                reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the imaginary part of the complex gamma reference of the state.
        /// </summary>
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.MODEL_BASED_CONFIG;
            cmd.WriteByte((byte)AEBusModelBasedParameterIndex.COMPLEX_GAMMA_REFERENCE_IMAGINARY);
            // As in the setters: state 0 reads the REGARDLESS set, any other state the BOTH set.
            cmd.WriteByte((byte)(state == 0 ? AEBusModelBasedParameterPulsingOption.REGARDLESS : AEBusModelBasedParameterPulsingOption.BOTH));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The imaginary part is read as signed 32 bits, matching the real part.
                reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the pulse measurement delays: minimum, maximum and inflection, in the order
        /// SetPulsingMeasurementDelays sends them.
        /// </summary>
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // The out parameters must be assigned before return, so they start at 0, and a failed
            // Execute hands the caller three zeros.
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.PULSE_MEASURE_DELAY;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The reply holds three consecutive 16-bit values at offsets 0, 2 and 4.
                minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            }

            return ret;
        }

        /// <summary>
        /// Gets the frequency step direction of the state.
        /// </summary>
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.FREQUENCY_STEP_DIRECTION;
            // Same selector as SetFrequencyStepDirection: 1 for state 1, 2 for state 0, else 0 (both).
            cmd.WriteUShort((ushort)(state == 1 ? 1 : (state == 0 ? 2 : 0)));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                dir = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the control loop gain.
        /// </summary>
        public virtual int GetControlLoopGain(ref ushort gain)
        {
            // No payload; the gain is read from bytes 0 to 1.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.CONTROL_LOOP_GAIN;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the gamma average mask mode.
        /// </summary>
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            // No payload; a 16-bit mode from bytes 0 to 1.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.GAMMA_AVERAGE_MASKING;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the sweep skip frequency range, minimum first.
        /// </summary>
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.SWEEP_SKIP_RANGE;
            cmd.WriteUShort(1);	//Skip Configuration

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // Two 32-bit values, minimum at bytes 0 to 3 and maximum at 4 to 7; both are left
                // unchanged on failure.
                minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
                maximum = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            }

            return ret;
        }

        /// <summary>
        /// Gets the statistics acquisition mode.
        /// </summary>
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            // No payload; a 16-bit mode from bytes 0 to 1.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.STATISTICS_ACQUISITION_MODE;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the user card number of external feedback inputs of the register selector.
        /// </summary>
        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            // The out parameter starts at 0, so callers see 0 when Execute fails.
            num = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.USER_CARD_NUMBER_EXT_FDBK_INPUT;
            // The register selector goes to the device as given, with no mapping or check.
            cmd.WriteUShort(externalReg);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                num = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the fixed frequency ramp time of the state.
        /// </summary>
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.FIXED_FREQ_RAMP_CONFIG;
            // Collapses state to 0 or 1, so every non-zero state reads the same ramp time.
            cmd.WriteShort((short)(state == 0 ? 0 : 1));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the requested tuning mask time of the state.
        /// </summary>
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.SWEEP_SETTINGS;
            // Selectors 0 and 2 read the requested mask time of state 0 and of the other state.
            cmd.WriteShort((short)(state == 0 ? 0 : 2));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The 16-bit mask time is taken from bytes 0 to 1 of the reply.
                maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the actual tuning mask time of the state.
        /// </summary>
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.SWEEP_SETTINGS;
            // Selectors 1 and 3 read the actual mask time of state 0 and of the other state.
            cmd.WriteShort((short)(state == 0 ? 1 : 3));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The actual mask time is read from bytes 0 to 1, like the requested one.
                maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the configurable ignition parameters of the state, in the order SetConfigurableIgnitionParameters sends them.
        /// </summary>
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.CONFIGURABLE_IGNITION_CFG;
            // Any non-zero state sends selector 1, as in GetFixedFrequencyRampTime.
            cmd.WriteShort((short)(state == 0 ? 0 : 1));

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // Reply layout: step direction at 0 to 1, detection threshold at 2 to 3, step size
                // at 4 to 7 and start frequency at 8 to 11, 12 bytes in all.
                stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
                startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            }

            return ret;
        }

        /// <summary>
        /// Gets the tuning delay mode.
        /// </summary>
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.TUNING_TIMEOUT;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the tuning delay event of the state.
        /// </summary>
        public virtual int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType, ref uint eventValue)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.TUNING_DELAY_EVENT;
            // Unlike the other state readers, state is sent as given rather than mapped to 0, 1 or
            // 2; a negative value would wrap in the ushort cast, so -1 goes out as 65535.
            cmd.WriteUShort((ushort)state);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // The reply packs two 16-bit fields at 0 and 2, then a 32-bit event value at 4.
                workingState = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                eventType = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                eventValue = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            }

            return ret;
        }

        /// <summary>
        /// Gets the pulsing ramp time.
        /// </summary>
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // Reads bytes 0 to 1 of the PULSING_MODE readback as the ramp time.
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.PULSING_MODE;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the RF bias DAC manual mode.
        /// </summary>
        public virtual int GetRFBiasDACManualMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // No payload; a 16-bit mode from bytes 0 to 1.
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.RFBIAS_DAC_MODE;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the RF bias DAC offset.
        /// </summary>
        public virtual int GetRFBiasDACOffset(ref ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // No payload; a 16-bit offset read unsigned.
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.RFBIAS_DAC_OFFSET;

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the internal data logging capture mode.
        /// </summary>
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.INTERNAL_DATA_LOGGING;
            // The internal data logging readers choose their field with an
            // AEBusInternalDataLogIndex word after the sub command. Here the index is cast to byte
            // before WriteUShort widens it again.
            cmd.WriteUShort((byte)AEBusInternalDataLogIndex.CAPTURE_MODE);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // Capture mode and time base are both read as 32 bits from bytes 0 to 3.
                mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        /// <summary>
        /// Gets the internal data logging time base.
        /// </summary>
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.INTERNAL_DATA_LOGGING;
            // Uses the TIME_BASE index with the same byte-then-ushort cast as the capture mode
            // reader.
            cmd.WriteUShort((byte)AEBusInternalDataLogIndex.TIME_BASE);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                timeBase = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return ret;
        }

        // Reads the same value as the customer variant, as SetInternalLoggingCaptureMode does.
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            return GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }

        /// <summary>
        /// Gets the internal data logging status bits: enabled, armed, triggered, data available.
        /// </summary>
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (ushort)AEBusCfgReadbackSubCmds.INTERNAL_DATA_LOGGING;
            // The STATUS index returns a bit field in byte 0, decoded below.
            cmd.WriteUShort((ushort)AEBusInternalDataLogIndex.STATUS);

            int ret = Comm.Execute(cmd, true);

            if (ret == AEBus.Error.NO_ERROR)
            {
                // Only the four low bits are used: for example 0x05 sets enabled and triggered,
                // and leaves armed and dataAvailable false.
                byte value = cmd.ReceivedData[0];
                enabled = (value & 0x01) == 0x01;
                armed = (value & 0x02) == 0x02;
                triggered = (value & 0x04) == 0x04;
                dataAvailable = (value & 0x08) == 0x08;
            }

            return ret;
        }

        /// <summary>
        /// Reads the pages of a customer log (sub command 121 data log, 122 fault log): bytes 2-3 of
        /// each reply hold the last page index, the data follows a 6-byte header.
        /// </summary>
        private int ReadCustomerLogPages(ushort subCommand, List<byte> data)
        {
            // The reply header includes the last page index, and it is read again on every page,
            // so the loop ends once page passes the most recent value.
            ushort page = 0;
            ushort lastPage = 0;
            // A do-while is needed because lastPage is unknown until page 0 has been read; page 0
            // is always requested.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(248);
                cmd.SubCommand = subCommand;
                // Each request is a zero word followed by the page number.
                cmd.WriteUShort(0);
                cmd.WriteUShort(page);

                int ret = Comm.Execute(cmd, true);
                // An error on any page returns at once, but bytes already added from earlier pages
                // stay in data; the callers drop them by returning the error.
                if (ret != AEBus.Error.NO_ERROR)
                {
                    return ret;
                }

                // Header bytes 0 to 1 and 4 to 5 are not used; only the last page index at 2 to 3
                // is.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    data.Add(cmd.ReceivedData[i]);
                }
                // For example, if page 0 reports lastPage 2, pages 0, 1 and 2 are fetched and the
                // loop stops with page at 3.
                page++;
            } while (page <= lastPage);

            return AEBus.Error.NO_ERROR;
        }

        /// <summary>
        /// Gets the customer internal data log, split into entries at each 0xFF marker.
        /// </summary>
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            // The caller's list is cleared first, so on a read error it is returned empty.
            logEntries.Clear();
            List<byte> data = new List<byte>();
            int ret = ReadCustomerLogPages(121, data);
            if (ret != AEBus.Error.NO_ERROR)
            {
                return ret;
            }

            int startIndex = 0;
            // An empty log adds no entries, since the loop body never runs when data holds
            // nothing.
            while (data.Count > 0)
            {
                // Searching from startIndex + 1 skips the marker the current entry starts on, so
                // each entry includes its leading 0xFF and ends just before the next. The result
                // is never 0, so the test below separates a found marker from -1.
                int endIndex = data.IndexOf(0xFF, startIndex + 1);
                if (endIndex > 0)
                {
                    // Example: data FF a b FF c gives an entry of three bytes at 0, then
                    // startIndex becomes 3, no later marker is found, and the remaining two bytes
                    // form the last entry.
                    logEntries.Add(new DataLogEntry(data, startIndex, endIndex - startIndex));
                }
                else
                {
                    // Bytes before the first 0xFF, if data does not start with one, become the
                    // first entry in the same way.
                    logEntries.Add(new DataLogEntry(data, startIndex, data.Count - startIndex));
                    break;
                }
                startIndex = endIndex;
            }

            return ret;
        }

        /// <summary>
        /// Gets the fault log: fixed 14-byte records; a trailing partial record is dropped.
        /// </summary>
        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            // The list is cleared before reading, so after a failed read it is empty.
            logEntries.Clear();
            List<byte> data = new List<byte>();
            int ret = ReadCustomerLogPages(122, data);
            if (ret != AEBus.Error.NO_ERROR)
            {
                return ret;
            }

            // The bound keeps each record whole. For example, 30 bytes give records at 0 and 14,
            // and the last 2 bytes are dropped.
            for (int startIndex = 0; startIndex <= data.Count - 14; startIndex += 14)
            {
                // A record that does not parse is skipped; the next one stays aligned.
                try
                {
                    logEntries.Add(new FaultLogEntry(data, startIndex));
                }
                catch
                {
                }
            }

            return ret;
        }

        #endregion
    }
}
