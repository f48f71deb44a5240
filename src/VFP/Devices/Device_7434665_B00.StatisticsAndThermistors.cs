/*
 * Reads snapshot readings, running statistics, fault and warning data, thermistor temperatures and
 * frequency-step and gamma-threshold settings from the generator over its command bus, as one part
 * of a device class that implements many capability interfaces. Each method builds an AEBusCmdData
 * around a command byte, adds selector bytes or a sub-command, runs it through Comm.Execute and
 * returns the bus status unchanged unless it is SuccessProcCmded. On success it decodes fixed
 * offsets of ReceivedData with BitConverter into ref parameters. Locally rejected input returns -1
 * without any bus traffic. GetSnapshot also updates RegulationMode and State0RegulationMode, and
 * GetSystemStatisticsDefinition keeps descriptions in systemStatisticsDescriptions so repeat
 * lookups skip the bus.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VFP;
using VFP.Forms;
using VFP.Lib;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Tools;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
    internal partial class Device_7434665_B00
        : AEDevice,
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
        IBuckADC25,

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
        #region System Statistics / Fault or Warning Stats

        // Fills the caller's dictionary with slices of a single snapshot response, giving each
        // SnapshotVars key its own new array so callers can hold on to values between calls. The
        // dictionary must already exist because entries are written by indexer. Existing keys are
        // overwritten, but a key that a branch never writes keeps whatever the caller put there
        // before.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two branches send different commands and read different layouts, so offsets must
            // not be copied from one branch to the other when the frame changes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Command 0xDE takes no payload, and its response data starts at offset 0.
                AEBusCmdData busCmd = new AEBusCmdData((byte)0xDE);
                int status = Comm.Execute(busCmd, true);
                if (status != (int)StatusCodes.SuccessProcCmded)
                    return status;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // In this layout Setpoint is 2 bytes wide, so RealImpedance begins at offset 8. In
                // the other branch Setpoint is 4 bytes and everything after it shifts.
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the low byte of the 2-byte regulation mode is kept in the device property,
                // so other code reading RegulationMode sees the mode from the latest snapshot.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // The State0 block starts at offset 24, not at 22 where RegulationMode ends, so
                // bytes 22-23 are skipped.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // State0RegulationMode is updated from the low byte, in the same way as
                // RegulationMode above.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte. For example, 0x20 or 0x3F
                // gives 1 and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1); //Ouput Relay Status

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // ControlLoopStatus starts at 52 even though ProcessStatus ends at 49, so bytes
                // 50-51 are skipped. This field exists only in this branch.
                Array.Copy(busCmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is the single byte at 55, and byte 54 is not read.
                Array.Copy(busCmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full keeps a copy of the whole payload, sized to ReceivedDataLength rather than
                // the buffer length, so callers can decode fields not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, snapshotValues[SnapshotVars.Full], busCmd.ReceivedDataLength);

                return (int)StatusCodes.SuccessProcCmded;
            }
            else
            {
                // Command 0xDB is sent with the selector byte 0x07, and every field in this
                // response sits two bytes later than the same field in the 0xDE layout up to
                // Setpoint.
                AEBusCmdData busCmd = new AEBusCmdData((byte)0xDB);
                busCmd.WriteByte(0x07);
                int status = Comm.Execute(busCmd, true);
                if (status != (int)StatusCodes.SuccessProcCmded)
                    return status;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // Setpoint is 4 bytes wide here, so the impedance, frequency and mode fields that
                // follow move 4 bytes beyond their 0xDE offsets minus the 2-byte lead.
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Stores the low byte as the device's current regulation mode, just as the other
                // branch does.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(busCmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(busCmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived from bit 5 of the first ProcessStatus byte, as in the other
                // branch.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);//Ouput Relay Status

                // ControlMode is taken from offset 54, right after ProcessStatus. This branch
                // writes no ControlLoopStatus entry.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(busCmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, snapshotValues[SnapshotVars.Full], busCmd.ReceivedDataLength);

                return (int)StatusCodes.SuccessProcCmded;
            }
        }

        // Sends command 0xDC with sub-selector 0 and index 0, then turns the response into
        // consecutive 32-bit values. The ref array is replaced with a new one only on success.
        public virtual int GetSystemStatistics(ref UInt32[] stats)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xDC);
            busCmd.WriteUShort(0);
            busCmd.WriteUShort(0);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            // Integer division drops a trailing partial word. For example, 10 received bytes give
            // 2 values, and bytes 8-9 are ignored.
            stats = new UInt32[busCmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; ++i)
                stats[i] = BitConverter.ToUInt32(busCmd.ReceivedData, i * 4);

            return status;
        }

        // Collects fault statistics by paging through sub-selector 1 of command 0xDC. Each page
        // reports its last page index and how many records it carries. The list is created before
        // the first request, so after a mid-way bus failure the caller's list holds the pages
        // already read and the failing status is returned.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();

            // nextIndex is the page being requested. lastIndex is refreshed from every response,
            // so the device decides how many pages are fetched.
            UInt16 nextIndex = 0;
            UInt16 lastIndex = 0;
            UInt16 numberStats = 0;
            int dataPairStart = 0;

            int status = 0;
            do
            {
                // A new command object is built for each page so that payload bytes from the
                // previous request do not carry over.
                AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                busCmd.WriteUShort(1);
                busCmd.WriteUShort(nextIndex);
                status = Comm.Execute(busCmd, true);
                if (status != (int)StatusCodes.SuccessProcCmded)
                    return status;

                // Bytes 2-3 carry the last page index and bytes 4-5 the record count for this
                // page. Bytes 0-1 are not read.
                lastIndex = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                numberStats = BitConverter.ToUInt16(busCmd.ReceivedData, 4);
                for (int j = 0; j < numberStats; ++j)
                {
                    // Records are 6 bytes each and start at offset 6: a 16-bit value followed by a
                    // 32-bit value. For example, record j=0 reads bytes 6-7 and 8-11, and j=1
                    // reads bytes 12-13 and 14-17.
                    dataPairStart = (j + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(busCmd.ReceivedData, dataPairStart), BitConverter.ToUInt32(busCmd.ReceivedData, dataPairStart + 2)));
                }
                
                // The do-while always sends at least page 0. If a response reports lastIndex 2,
                // pages 0, 1 and 2 are requested and then the loop stops.
                nextIndex += 1;
            } while (nextIndex <= lastIndex);

            return status;
        }

        // Uses the same paging and 6-byte record layout as GetFaultStats but with sub-selector 2,
        // so layout changes must be kept in step across both methods.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();

            UInt16 nextIndex = 0;
            UInt16 lastIndex = 0;
            UInt16 numberStats = 0;
            int dataPairStart = 0;

            int status = 0;
            do
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                busCmd.WriteUShort(2);
                busCmd.WriteUShort(nextIndex);
                status = Comm.Execute(busCmd, true);
                if (status != (int)StatusCodes.SuccessProcCmded)
                    return status;

                lastIndex = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                numberStats = BitConverter.ToUInt16(busCmd.ReceivedData, 4);
                for (int j = 0; j < numberStats; ++j)
                {
                    dataPairStart = (j + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(busCmd.ReceivedData, dataPairStart), BitConverter.ToUInt32(busCmd.ReceivedData, dataPairStart + 2)));
                }

                nextIndex += 1;
            } while (nextIndex <= lastIndex);

            return status;
        }

        // Reads the highest recorded coldplate temperature and the time it was stored with
        // sub-selector 3. The time parts are packed BCD bytes in reverse order after the 4-byte
        // temperature.
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xDC);
            busCmd.WriteUShort(3);
            busCmd.WriteUShort(0);

            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            // Bytes 0-3 are read as a signed 32-bit temperature, so values below zero are
            // preserved.
            MaxTemp = BitConverter.ToInt32(busCmd.ReceivedData, 0);
            // Year comes from one BCD byte and therefore has only two digits. For example, 0x07
            // becomes 7. Byte 8 sits between Hour and Day and is skipped.
            Year = ByteTools.BCDByteToInt(busCmd.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(busCmd.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(busCmd.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(busCmd.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(busCmd.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(busCmd.ReceivedData[5]);
            // The BCD byte holds hundredths of a second, so it is scaled to milliseconds. For
            // example, 0x45 becomes 45 and then 450.
            Milli = ByteTools.BCDByteToInt(busCmd.ReceivedData[4]) * 10;

            return status;
        }

        // Returns a statistic's description from the cache when it can. Otherwise it fetches the
        // description with sub-selector 4 and caches it. A failed read leaves description
        // untouched and caches nothing.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cached index returns success with no bus traffic, so a description changed on the
            // device is not seen again once it has been stored.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return (int)StatusCodes.SuccessProcCmded; ;
            }

            AEBusCmdData busCmd = new AEBusCmdData(0xDC);
            busCmd.WriteUShort(4);
            busCmd.WriteUShort(index);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            // The whole payload is decoded as text with the system default encoding, including the
            // numeric header bytes.
            description = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength);
            // Dropping eight characters removes the header that GetIndividualSystemStatistic skips
            // as bytes 0-7, as long as each header byte decodes to one character.
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;

            return status;
        }

        // Sends the same sub-selector 4 request as GetSystemStatisticsDefinition but decodes the
        // header as well as the text. The description is not cached here.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xDC);
            busCmd.WriteUShort(4);
            busCmd.WriteUShort(index);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            // A payload shorter than the 8-byte header returns -1 and leaves all ref parameters
            // unchanged.
            if (busCmd.ReceivedDataLength < 8)
                return -1;

            // Bytes 2-3 give the last valid index, bytes 4-7 the statistic's value and bytes 8
            // onward its text.
            lastIndex = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(busCmd.ReceivedData, 4);
            description = Encoding.Default.GetString(busCmd.ReceivedData, 8, busCmd.ReceivedDataLength - 8);

            return status;
        }

        // Asks for statistic index 1 with sub-selector 4 and keeps only bytes 2-3, which is the
        // same field GetIndividualSystemStatistic returns as lastIndex.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xDC);
            busCmd.WriteUShort(4);
            busCmd.WriteUShort(1);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            StatisticsCount = BitConverter.ToUInt16(busCmd.ReceivedData, 2);

            return status;
        }

        // Reads the active fault codes with command 0xDF and selector 1. The caller's list is
        // reused, so it must be non-null and is emptied even when the bus call fails.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData busCmd = new AEBusCmdData(0xDF);
            busCmd.WriteByte(1);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            // Codes are read as 16-bit pairs. The bound of length minus 1 stops before a lone
            // trailing byte. For example, 5 bytes give codes from offsets 0 and 2, and byte 4 is
            // ignored.
            for (int i = 0; i < busCmd.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(busCmd.ReceivedData, i));

            return status;
        }

        // Mirrors GetFaultCodeList with selector 2, clearing the caller's list before the request
        // in the same way.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            AEBusCmdData busCmd = new AEBusCmdData(0xDF);
            busCmd.WriteByte(2);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            for (int i = 0; i < busCmd.ReceivedDataLength - 1; i += 2)
                warningList.Add(BitConverter.ToUInt16(busCmd.ReceivedData, i));

            return status;
        }

        #endregion

        #region Thermistors

        // Command 0xE4 takes one thermistor selector byte and returns a signed 16-bit temperature
        // in bytes 0-1. Selector 0 is the coldplate.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xE4);
            busCmd.WriteByte(0);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            coldplateTemp = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Selector 1 is the water-in thermistor. The decoding is the same as for the coldplate.
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xE4);
            busCmd.WriteByte(1);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Selector 2 is the water-out thermistor.
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xE4);
            busCmd.WriteByte(2);
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Maps the caller's 1-based boost thermistor number T onto a device selector that depends
        // on the first PIN character. Any T outside the accepted range returns -1 before anything
        // is sent, with temp unchanged.
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xE4);

            //4K boost start at index 7 and 150 at index 7.
            if (this.PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // For example, T=1 sends selector 7 and T=6 sends 12, which keeps this range
                    // clear of the half-bridge range (13-15) and the buck range (16-21).
                    byte thermistor = (byte)(T + 6);
                    busCmd.WriteByte(thermistor);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // For other PIN prefixes only two boost thermistors exist, at selectors 7 and 8.
                if (T == (byte)1)
                    busCmd.WriteByte(7);
                else if (T == (byte)2)
                    busCmd.WriteByte(8);
                else
                    return -1;
            }

            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Same mapping scheme for the half-bridge thermistors. With a 'B' PIN prefix, T of 1-3 is
        // accepted; otherwise only T=1 is accepted.
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xE4);

            if (this.PIN[0] == 'B')
            {
                if (T >= 1 && T <= 3)
                {
                    // For example, T=1 sends 13 and T=3 sends 15, directly after the boost range
                    // that ends at 12.
                    byte thermistor = (byte)(T + 12);
                    busCmd.WriteByte(thermistor);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // For other PIN prefixes the single half-bridge thermistor is selector 9, placed
                // between boost (7-8) and buck (10-11).
                if (T == (byte)1)
                    busCmd.WriteByte(9);
                else
                    return -1;

            }

            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Maps the 1-based buck thermistor number onto its selector in the same way as the boost
        // method, returning -1 without bus traffic when T is out of range.
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xE4);

            // 4K Buck Thermistor Index starts at 16, 150 buck at index 10.
            if (this.PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // For example, T=1 sends 16 and T=6 sends 21.
                    byte thermistor = (byte)(T + 15);
                    busCmd.WriteByte(thermistor);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (T == (byte)1)
                    busCmd.WriteByte(10);
                else if (T == (byte)2)
                    busCmd.WriteByte(11);
                else
                    return -1;
            }

            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            temp = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            return status;
        }

        #endregion

        #region Edit Recipe - Fast Ignition and Frequency Step

        // Command 0xF8 picks the setting through SubCommand rather than payload bytes. Sub-command
        // 0x01 returns the frequency-step minimum as an unsigned 32-bit value.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x01;
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            min = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }

        // Sub-command 0x02 gives the 32-bit frequency-step maximum, decoded in the same way as the
        // minimum.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x02;
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            max = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return status;
        }

        // Sub-commands 0x03 and 0x04 return the step-up and step-down gains as 16-bit values.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x03;
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            gain = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x04;
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            gain = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // This overload sends no payload, so the device decides which threshold is returned.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x06;   // 0x06 is Gamma Coil Threshold (High).
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            threshold = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Adds a 16-bit state selector to the request. State 0 sends 2, state 1 sends 1, and any
        // other state, negative values included, sends 3.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x06;   // 0x06 is Gamma Coil Threshold (High).

            if (state == 0)
                busCmd.WriteUShort(2);
            else if (state == 1)
                busCmd.WriteUShort(1);
            else
                busCmd.WriteUShort(3);

            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            threshold = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Low-threshold counterpart to GetGammaThresholdHigh. It sends no payload and reads a
        // 16-bit result.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x07;   // 0x07 is Gamma Coil Threshold (Low).
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            threshold = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Uses the same state-to-selector mapping as the high-threshold overload (0 to 2, 1 to 1,
        // anything else to 3), so a change to the mapping must be made in both methods.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x07;   // 0x07 is Gamma Coil Threshold (Low).

            if (state == 0)
                busCmd.WriteUShort(2);
            else if (state == 1)
                busCmd.WriteUShort(1);
            else
                busCmd.WriteUShort(3);

            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            threshold = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return status;
        }

        // Sub-command 0x08 returns the maximum tuning count as a 16-bit value from bytes 0-1.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xF8);
            busCmd.SubCommand = 0x08;
            int status = Comm.Execute(busCmd, true);
            if (status != (int)StatusCodes.SuccessProcCmded)
                return status;

            count = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            return status;
        }
        #endregion
    }
}
