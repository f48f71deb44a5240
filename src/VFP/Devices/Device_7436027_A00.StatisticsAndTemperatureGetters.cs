/*
 * Reads pulse-state snapshots, lifetime statistics, fault and warning histories, PIN strings,
 * active fault and warning code lists, impedance, thermistor temperatures and several command-248
 * settings from the device. Each getter builds an AEBusCmdData with a command number (and for 248
 * a SubCommand), writes its request words, runs it through Comm.Execute and, only on a zero
 * result, decodes fields from ReceivedData at fixed byte offsets with BitConverter. The statistics
 * getters all share command 220, with the first request word choosing the kind of data: 0
 * counters, 1 faults, 2 warnings, 3 maximum temperatures, 4 single statistic. State kept across
 * calls is PulseStateCount, set by GetStateSnapshot, and the systemStatisticsDescriptions cache
 * that GetSystemStatisticsDefinition fills. Most getters return the Comm.Execute result as their
 * own and skip their outputs when it is non-zero.
 */
using System;
using System.Collections.Generic;
using System.Text;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.DataLogging;

using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;

using VFP.Lib;
using VFP.Tools;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7436027_A00 : AEDevice,
        IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP,
        IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
        IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing,
        IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP,
        IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, 
        ISetPointRampingMultiLevelPulsing, 
        IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig,
        IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly,
        ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IMLPLogging,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IEEPROM, IEEPROMDigitalSignature, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging,  ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
        IMeasurementData, ISweepLogWithPSync, ISweepLog, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM,
        IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
    {
        // Copies raw byte slices of one pulse state's reply into snapshotValues, keyed by
        // SnapshotVars, without decoding them, so consumers must convert the bytes themselves. It
        // returns nothing: on a failed Comm.Execute it exits before writing any key or
        // PulseStateCount, so the caller finds the dictionary as it was. Each key gets a fresh
        // array rather than being written in place, so arrays handed out by an earlier call are
        // not changed.
        protected virtual void GetStateSnapshot(int state, ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // ALTEVEL mode uses command 222 and HQ mode uses command 219; both take the same
            // three-word request and share most of the reply layout.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The request is three 16-bit words and only the middle one carries the state; the
                // cast to ushort makes state values outside 0..65535 wrap.
                AEBusCmdData cmdData = new AEBusCmdData(222);
                cmdData.WriteUShort(0);// Not used
                cmdData.WriteUShort((ushort)state);
                cmdData.WriteUShort(0);// Not used
                // A non-zero result aborts before anything is written, leaving both the dictionary
                // and PulseStateCount untouched.
                if (Comm.Execute(cmdData, true) != 0)
                {
                    return;
                }

                // PulseStateCount is updated as a side effect of every successful snapshot, from
                // the 16-bit word at bytes 2..3; bytes 0..1 of the reply are not read.
                PulseStateCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                // Four 4-byte fields sit back to back: ForwardPower at 4..7, ReflectedPower 8..11,
                // DeliveredPower 12..15 and Setpoint 16..19. The keys are filled in a different
                // order from their reply offsets.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.ForwardPower], 0, 4);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.ReflectedPower], 0, 4);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.DeliveredPower], 0, 4);

                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Setpoint], 0, 4);

                // RegulationMode and ControlMode are single bytes at 36 and 37, directly after the
                // 4-byte ProcessStatus at 32..35.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 36, snapshotValues[SnapshotVars.RegulationMode], 0, 1);

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 32, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived, not copied: bit 5 of the first ProcessStatus byte. For 0x24
                // (binary 0010 0100), shifting right by 5 gives 1 and the mask keeps 1, so
                // OutputOn is 1; for 0x1F it is 0. ProcessStatus must be filled first for this
                // line to read the current reply.
                snapshotValues[SnapshotVars.OutputOn][0] = Convert.ToByte((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Duration is bytes 40..43; bytes 38..39 and 44..49 are not read.
                snapshotValues[SnapshotVars.Duration] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 40, snapshotValues[SnapshotVars.Duration], 0, 4);

                // Frequency at 28..31 and the impedance pair below at 20..23 (real) and 24..27
                // (reactive) fill the gap between Setpoint and ProcessStatus.
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // ControlLoopStatus (bytes 50..51) is filled only in ALTEVEL mode; the HQ branch
                // leaves this key as it was.
                Array.Copy(cmdData.ReceivedData, 50, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 37, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full is a copy of the whole reply sized by ReceivedDataLength, so any buffer
                // bytes past the received length are left out.
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);
            }
            else // VFP_MODE == VFPMode.HQ
            {
                // Same three-word request as the AE branch, with command 219; a failure again
                // leaves everything untouched.
                AEBusCmdData cmdData = new AEBusCmdData(219);
                cmdData.WriteUShort(0);// Not used
                cmdData.WriteUShort((ushort)state);
                cmdData.WriteUShort(0);// Not used
                if (Comm.Execute(cmdData, true) != 0)
                {
                    return;
                }

                // The HQ reply uses the same offsets as the ALTEVEL reply for every field this
                // branch reads.
                PulseStateCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                // Forward, reflected and delivered power plus Setpoint come from bytes 4..19 as in
                // the AE branch.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.ForwardPower], 0, 4);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.ReflectedPower], 0, 4);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.DeliveredPower], 0, 4);

                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Setpoint], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 36, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // ControlMode is set next to RegulationMode here; the order of independent keys
                // does not matter, but OutputOn below must still follow ProcessStatus.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 37, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 32, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                // OutputOn uses the same bit-5 rule as the AE branch.
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = Convert.ToByte((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.Duration] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 40, snapshotValues[SnapshotVars.Duration], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                // Full again keeps the whole received reply for consumers that need fields not
                // split out above.
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);

                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);
            }
        }

        // Requests command 220 with selector 0 and a zero second word, then reads the entire reply
        // as consecutive 32-bit unsigned counters. stats is replaced by a new array only on
        // success; on failure the caller's array stays as it was.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData cmdData = new AEBusCmdData(220);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Integer division drops bytes that do not make a full counter: an 18-byte reply gives
            // 4 entries and ignores the last 2 bytes, and an empty reply gives an empty array.
            stats = new uint[cmdData.ReceivedDataLength / 4];
            for (int counter = 0; counter < stats.Length; counter++)
            {
                stats[counter] = BitConverter.ToUInt32(cmdData.ReceivedData, counter * 4);
            }

            return result;
        }

        // Pages through selector 1 replies and appends each 6-byte record as a (ushort, uint)
        // pair. faultStats is replaced by a new empty list up front, so if a later page fails the
        // caller keeps the pairs from pages already read along with the error code.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();
            ushort currentFaultIndex = 0;
            ushort totalFaults = 0;
            ushort maxFaults = 0;
            int index = 0;
            int result = 0;
            // The do-while sends page 0 before totalFaults is known, then asks for pages 0 through
            // totalFaults inclusive: totalFaults 2 gives three requests (0, 1, 2), and totalFaults
            // 0 gives one.
            do
            {
                // A new AEBusCmdData is built for every page so each request carries only the
                // selector and the current page index.
                AEBusCmdData cmdData = new AEBusCmdData(220);
                cmdData.WriteUShort(1);    // Fault Stats
                cmdData.WriteUShort(currentFaultIndex);
                result = Comm.Execute(cmdData, true);
                if (result != 0)
                {
                    return result;
                }

                // totalFaults (bytes 2..3) is re-read on every page and the loop bound uses the
                // latest value; maxFaults (bytes 4..5) is how many records this particular reply
                // holds.
                totalFaults = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                maxFaults = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                for (int counter = 0; counter < maxFaults; counter++)
                {
                    // Records follow a 6-byte header and are 6 bytes each: record 0 at 6..11 and
                    // record 1 at 12..17, each a ushort at index and a uint at index + 2. With
                    // maxFaults 3 the last record ends at byte 23.
                    index = (counter + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, index), BitConverter.ToUInt32(cmdData.ReceivedData, index + 2)));
                }
                currentFaultIndex++;
            }
            while (currentFaultIndex <= totalFaults);

            return result;
        }

        // Same paging as GetFaultStats but with selector 2; warningStats is replaced with a new
        // list first, so a mid-way failure leaves the pairs gathered so far.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort currentWarningIndex = 0;
            ushort totalWarnings = 0;
            ushort maxWarnigns = 0;
            int index = 0;

            int result = 0;
            // Pages 0 through totalWarnings inclusive are requested, with at least one request
            // even when the count is 0.
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(220);
                cmdData.WriteUShort(2);    // Warning Stats
                cmdData.WriteUShort(currentWarningIndex);
                result = Comm.Execute(cmdData, true);
                if (result != 0)
                {
                    return result;
                }

                // Header layout matches the fault reply: total at bytes 2..3, record count for
                // this page at 4..5.
                totalWarnings = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                maxWarnigns = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                for (int counter = 0; counter < maxWarnigns; counter++)
                {
                    // Records start at byte 6 and step by 6: a ushort then a uint at index + 2.
                    index = (counter + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, index), BitConverter.ToUInt32(cmdData.ReceivedData, index + 2)));
                }
                currentWarningIndex++;
            }
            while (currentWarningIndex <= totalWarnings);
            return result;
        }

        // Selector 3 returns two 12-byte blocks, RF at bytes 0..11 and DC at 12..23. Each block is
        // a signed 32-bit temperature followed by timestamp bytes decoded one at a time with
        // ByteTools.BCDByteToInt, read from the highest offset (year) down. Outputs are written
        // only after a successful Comm.Execute.
        public virtual int GetMaximumColdplateTemperatureStats(
            ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
            ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData cmdData = new AEBusCmdData(220);
            cmdData.WriteUShort(3);    // Max Temp Stats
            cmdData.WriteUShort(0);    // Unused
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            rfMaxTemp = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            // Year, month and day are bytes 11, 10 and 9; byte 8 is skipped, and hour, minute and
            // second are bytes 7, 6 and 5. The year is decoded from this one byte alone.
            rfYear = ByteTools.BCDByteToInt(cmdData.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(cmdData.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(cmdData.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(cmdData.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(cmdData.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(cmdData.ReceivedData[5]);
            // Byte 4 is scaled by 10 into milliseconds: if BCDByteToInt returns 42, rfMilli is
            // 420, so the result is always a multiple of 10.
            rfMilli = ByteTools.BCDByteToInt(cmdData.ReceivedData[4]) * 10;

            // The DC block uses the RF offsets plus 12: temperature at 12..15, year 23 down to
            // second 17, byte 16 for milliseconds, and byte 20 skipped like byte 8.
            dcMaxTemp = BitConverter.ToInt32(cmdData.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(cmdData.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(cmdData.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(cmdData.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(cmdData.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(cmdData.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(cmdData.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(cmdData.ReceivedData[16]) * 10;

            return result;
        }

        // Selector 4 with a statistic index returns one statistic: lastIndex at bytes 2..3, the
        // 32-bit value at 4..7 and a text description from byte 8 to the end.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmdData = new AEBusCmdData(220);
            cmdData.WriteUShort(4);    // Individual Statistic
            cmdData.WriteUShort(index);    // Statistic Index
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // Replies shorter than the 8-byte header return -1 without touching any output.
            if (cmdData.ReceivedDataLength < 8)
            {
                return -1;
            }

            lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
            // Every byte past the header is decoded with Encoding.Default, which depends on the
            // runtime's default encoding. An 8-byte reply gives an empty string, and NUL bytes are
            // kept in the text.
            description = Encoding.Default.GetString(cmdData.ReceivedData, 8, cmdData.ReceivedDataLength - 8);

            return result;
        }

        // Reuses the individual-statistic query with index 1 and keeps only lastIndex from bytes
        // 2..3, so the count is whatever the device reports there, not a tally of entries.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmdData = new AEBusCmdData(220);
            cmdData.WriteUShort(4);    // Individual Statistic
            cmdData.WriteUShort(1);    // Statistic Index
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            StatisticsCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Looks in the systemStatisticsDescriptions cache by index and only queries the device on
        // a miss. Only successful replies are stored, so a failed query is tried again on the next
        // call. Cached entries are never refreshed here.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData cmdData = new AEBusCmdData(220);
            cmdData.WriteUShort(4);    // Individual Statistic
            cmdData.WriteUShort(index);    // Statistic Index
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // The whole reply is decoded and Substring(8) removes the first 8 characters, the text
            // counterpart of the 8-byte header that GetIndividualSystemStatistic skips at byte
            // level.
            description = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;

            return result;
        }

        // The parameterless form reads PIN section 0.
        public override int GetPINNumber(ref string pinNum)
        {
            return GetPINNumber(0, ref pinNum);
        }

        // IPINReadOnly
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            // Command 221 takes one word, the section number, and the reply is handled as text.
            AEBusCmdData cmdData = new AEBusCmdData(221);
            cmdData.WriteUShort(section);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                // On failure pinNum becomes 31 '0' characters, so display code gets a filled
                // string; the returned code still reports the failure.
                pinNum = new String('0', 31);
                return result;
            }
            // NULs are removed wherever they occur, not only at the end, and the text is then
            // padded with spaces to 31. For example, "AB\0\0" becomes "AB" plus 29 spaces. A
            // longer string is not cut.
            pinNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return result;
        }
        // IExtendedPINReadOnly
        public virtual int GetTemporaryPINNumber(ushort section, ref string pinNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData(221);
            // Temporary PINs use the same command with 256 added to the section, so section 2 is
            // sent as 258. The sum is cast to ushort, so sections above 65279 wrap.
            cmdData.WriteUShort((ushort)(256 + section));
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                pinNum = new String('0', 31);
                return result;
            }
            pinNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return result;
        }

        // faultList must already exist because it is cleared first; after a failure it is left
        // empty. Command 223 takes a single selector byte, 1 here and 2 in GetWarningCodeList.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData cmdData = new AEBusCmdData(223);
            cmdData.WriteByte(1);    // Get Fault Codes
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Reads consecutive 16-bit codes. The bound ReceivedDataLength - 1 stops before an odd
            // trailing byte: a 5-byte reply gives codes at 0 and 2 and ignores byte 4, and an
            // empty or 1-byte reply gives no codes.
            for (int index = 0; index < cmdData.ReceivedDataLength - 1; index += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, index));
            }

            return result;
        }

        // Mirrors GetFaultCodeList with selector 2: the list is cleared first and left empty on
        // failure.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();
            AEBusCmdData cmdData = new AEBusCmdData(223);
            cmdData.WriteByte(2);    // Get Warning Codes
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // The same pairwise read applies; an odd trailing byte is ignored.
            for (int index = 0; index < cmdData.ReceivedDataLength - 1; index += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, index));
            }

            return result;
        }


        // Command 225 sends the state (cast to ushort) and a zero word. The reply holds two signed
        // 32-bit values, real at bytes 0..3 and imaginary at 4..7, returned unscaled.
        public virtual int GetImpedance(int state, ref int real, ref int imaginary)
        {
            AEBusCmdData cmdData = new AEBusCmdData(225);
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            real = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            imaginary = BitConverter.ToInt32(cmdData.ReceivedData, 4);

            return result;
        }

        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            // Each thermistor getter sends command 228 with one selector byte and decodes reply
            // bytes 0..1 as a signed 16-bit value with no scaling. Selector 0 here sends the same
            // request as GetItemTemperature(0).
            AEBusCmdData cmdData = new AEBusCmdData(228);
            cmdData.WriteByte(0);    // Send me the Coldplate temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            coldplateTemp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetItemTemperature(byte itemNum, ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            // itemNum is sent unchanged with no range check. The fixed getters below are shortcuts
            // for selectors 1, 2, 3, 4, 17, 18, 19 and 20.
            cmdData.WriteByte(itemNum);    // Item number as documented in Thermistor Status
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }
        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            // Selector 1 for the DC coldplate reading; its second-inverter counterpart is selector
            // 17.
            cmdData.WriteByte(1);    // Send me the DC coldplate thermistor temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }
        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            // Selector 2; its second-inverter counterpart is 18.
            cmdData.WriteByte(2);    // Send me the RF coldplate thermistor temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }
        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            // Selector 3; its second-inverter counterpart is 19.
            cmdData.WriteByte(3);    // Send me the Ambient thermistor temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }
        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            // Selector 4; its second-inverter counterpart is 20.
            cmdData.WriteByte(4);    // Send me the Heated thermistor temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }
        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            // Second-inverter selectors are the first-set selectors plus 16: DC coldplate 1
            // becomes 17, RF 2 becomes 18, ambient 3 becomes 19 and heated 4 becomes 20.
            cmdData.WriteByte(17);    // Send me the DC Inverter 2 Coldplate thermistor temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }
        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            cmdData.WriteByte(18);    // Send me the RF Inverter 2 Coldplate thermistor temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }
        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetAmbientInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            cmdData.WriteByte(19);    // Send me the Inverter 2 Ambient thermistor temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }
        // IThermistorDCRFColdplateHeatedAmbientDualInverter
        public virtual int GetHeatedInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData(228);
            cmdData.WriteByte(20);    // Send me the Inverter 2 Heated thermistor temperature
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }

        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            // Command 248 reads are chosen through the SubCommand property rather than a data
            // word. This one also sends the state (cast to ushort) and a zero word, then reads an
            // unsigned 16-bit value from bytes 0..1.
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 6;    // Cmd/subcmd for Gamma Threshold
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            // No request words are written; the SubCommand alone selects the value, and the result
            // is bytes 0..1 as unsigned 16-bit.
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 16;
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 17;
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Only bytes 0..1 are read, so stepSize stays within 0..65535 even though it is a
            // uint.
            stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 20;
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 22;    // Cmd/subcmd for Tuning Step Time
            // Like GetGammaThresholdHigh, this value is per state: state then a zero word.
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 43;
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Bytes 0..1 are read as unsigned 16-bit, as for the other single-value 248 getters.
            IMDFilterFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 44;
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Bytes 0..1 are read as unsigned 16-bit; any sign or scale is left to the caller.
            OutputPhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 45;
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Read as signed 16-bit, so the coefficient can be negative.
            coeff = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return result;
        }

        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 51;
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Bytes 0..1 are read as unsigned 16-bit.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // IUserReadbackFilterConfig
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Both out parameters are zeroed first because C# requires them on every path, so
            // after a failure the caller sees 0 and 0.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;
            AEBusCmdData cmdData = new AEBusCmdData(248);
            cmdData.SubCommand = 53;
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            UserReadbackDAC = cmdData.ReceivedData[0];
            // The time constant is bytes 1..4, directly after the 1-byte DAC value with no
            // padding, so the reply must hold at least 5 bytes.
            UserFilterTimeConstant = BitConverter.ToUInt32(cmdData.ReceivedData, 1);

            return result;
        }
    }
}
