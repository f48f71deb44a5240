/*
 * Reads configuration and status values from the generator over the shared Comm channel, one query
 * per method. Each method builds a command-248 AEBusCmdData, sets a subcommand and appends any
 * state or selector arguments. It then runs the command with Comm.Execute and, when the result is
 * zero, decodes fixed offsets of ReceivedData with BitConverter in the host's byte order. A
 * nonzero result goes straight back to the caller with nothing decoded. Related values share one
 * subcommand and differ only by a trailing selector word, such as the configured and actual forms
 * of a ramp or mask time. Two methods deal with multi-page replies: one returns a single page of
 * fast acquisition data per call, and the other loops over every segment of the internal data log
 * and splits it into entries.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    partial class Device_7436040_A00 : AEDevice,
        IMLPMainControlGroup,
        IMLPStateCount,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMLP,
        ISetpointMLP,
        IPowerReadoutMLP,
        IFrequencyReadoutMLP,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IMLPDevice,
        IFrequencyBasicMLP,
        ITuningParametersMLP,
        ITuningStartModeMLP,
        IFrequencySkipMLP,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IModelBasedMLPDirection,
        IModelBasedMLP,
        IModelBasedMultiLevelPulsingAE,
        IPulsingParametersMLP,
        IPulseMeasurementDelaysMLP,
        IMeasuredPulseStateDurationControl,
        IPowerEdgeParametersMLP,
        IFrequencyEdgeRampingMLP,
        IRAIEParameters,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        IPowerLimitsMinusExternal,
        ISetPointRampingMultiLevelPulsing,
        IArcStatus,
        ISerialPort,
        INetwork,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ITemporaryPINEdit,
        IPINEdit,
        IExtendedTemporaryPINEdit,
        IExtendedPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditor32BitMLP,
        IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IEEPROMDigitalSignature,
        IEEPROM,
        IMLPLogging,
        ILogging,
        ISmithChartMLP,
        IStatisticsDisplay,
        IMonitorMLP,
        IMonitor,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        IFastDAQThresholdStateTriggersDebug,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IFastDAQThresholdStateTriggers,
        IResetStatistics,
        IConfigFile
    {
        // Subcommand 53 takes no arguments. The reply packs one byte at offset 0 and a 32-bit
        // value directly after it at offset 1, so the UInt32 is read from an odd offset rather
        // than a four-byte boundary.
        public virtual int GetUserReadbackFilterConfig(out Byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
        {
            // Both outputs are zeroed first because out parameters must be assigned on every path,
            // including the early error return below.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 53;

            int err = Comm.Execute(command, true);

            if (err != 0) return err;

            UserReadbackDAC = command.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(command.ReceivedData, 1);

            return err;
        }

        // Subcommand 55 is shared by the fast acquisition settings getters, and the trailing word
        // selects the item: 1 memory type, 2 trigger source, 3 trigger position, 4 sample rate.
        // Because type is a ref parameter, it keeps the caller's value when Execute fails.
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;
            cmd.WriteUShort(1);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            type = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;
            cmd.WriteUShort(2);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // This sends the same selector 2 as GetFastDAQTriggerSource, so the request is identical.
        // It also reads the second 16-bit word at offset 2 as the threshold, which the plain
        // getter ignores.
        public virtual int GetFastDAQThresholdTriggerSource(ref UInt16 source, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;
            cmd.WriteUShort(2);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return num;
        }

        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;
            cmd.WriteUShort(3);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            position = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Selector 4 is the only item under subcommand 55 that is decoded as 32 bits.
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;
            cmd.WriteUShort(4);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        // Subcommand 56 takes no arguments. Unlike the other queries here, it runs Execute with
        // false as its second argument. All five flags come from the low five bits of one status
        // byte.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable,
            ref bool dataOverflow)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 56;
            int num = Comm.Execute(cmd, false);
            if (num != 0)
            {
                return num;
            }
            byte b = cmd.ReceivedData[0];
            // Each flag tests one bit: bit 0 acquire, 1 armed, 2 triggered, 3 data available, 4
            // overflow. For example, a status byte of 0x0B sets acquireData, armed and
            // dataAvailable and clears triggered and dataOverflow. Bits 5 to 7 are ignored.
            acquireData = ((uint)b & 1u) == 1u;
            armed = ((uint)b & 2u) == 2u;
            triggered = ((uint)b & 4u) == 4u;
            dataAvailable = ((uint)b & 8u) == 8u;
            dataOverflow = ((uint)b & 0x10u) == 16u;
            return num;
        }

        // Fetches one page of captured samples for one channel. The device reports the last page
        // number in every reply, so a caller can step pageNum from 0 up to lastPageNum. The
        // arguments go out as channel, then page.
        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 57;
            cmd.WriteUShort(channel);
            cmd.WriteUShort(pageNum);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            // Reply layout: bytes 2-3 hold the last page number, bytes 4-5 the payload length, and
            // the payload starts at byte 8. Bytes 0-1 and 6-7 are not read.
            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            ushort num2 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // On success, data is replaced by a new array sized exactly to the reported length, so
            // any buffer the caller passed in is dropped. A length of zero gives an empty array.
            data = new byte[num2];
            Array.Copy(cmd.ReceivedData, 8, data, 0, num2);
            return num;
        }

        // Subcommand 58 carries the state, a zero word and a selector. Selector 0 returns the
        // configured ramp time, 1 the actual ramp time, and 2 the streaming overshoot and settling
        // time.
        public virtual int GetPowerEdgeRampTime(int state, out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 58;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Identical to GetPowerEdgeRampTime except for selector 1 in the last word.
        public virtual int GetActualPowerEdgeRampTime(int state, out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 58;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Selector 2 returns two 32-bit floats: overshoot at offset 0 and settling time at offset
        // 4.
        public virtual int GetPowerEdgeStreamingParameters(int state, out float overshoot, out float settlingTime)
        {
            overshoot = 0;
            settlingTime = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 58;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(2);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            overshoot = BitConverter.ToSingle(cmd.ReceivedData, 0);
            settlingTime = BitConverter.ToSingle(cmd.ReceivedData, 4);
            return num;
        }

        // Copies the whole statistics reply (subcommand 60, selector 2) into data. The return
        // value does not carry the reply length. data must be non-null, since its Length is read
        // before anything else.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 60;
            cmd.WriteUShort(2);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            // The buffer only grows. With a 64-byte buffer and a 100-byte reply, data becomes a
            // new 100-byte array. With a 200-byte buffer it is reused: the first 100 bytes are
            // overwritten and the rest keep their earlier contents.
            if (data.Length < cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            return num;
        }

        // Same layout as the power edge getters but on subcommand 64: the state, a zero word, then
        // selector 0 for the configured time (1 in the actual-time getter below).
        public virtual int GetFrequencyEdgeRampTime(int state, out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 64;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetActualFrequencyEdgeRampTime(int state, out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 64;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Subcommand 66 groups the reflected power settings and counters behind selectors 2 to 7.
        // Thresholds come back as 16-bit values, while timeouts and counts are 32-bit.
        public virtual int GetReflectedFaultThreshold(out UInt16 FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(2);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            FaultThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetReflectedFaultTimeout(out UInt32 FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(3);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            FaultTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetReflectedWarningTimeout(out UInt32 WarningTimeout)
        {
            WarningTimeout = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(4);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            WarningTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetReflectedWarningThreshold(out UInt16 WarningThreshold)
        {
            WarningThreshold = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(5);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            WarningThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Both counters are unsigned 32-bit values at offset 0: selector 6 for warnings here, 7
        // for faults below.
        public virtual int GetReflectedWarningCount(out UInt32 WarningCount)
        {
            WarningCount = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(6);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            WarningCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetReflectedFaultCount(out UInt32 FaultCount)
        {
            FaultCount = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(7);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            FaultCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        // Subcommand 72 takes no arguments and returns the low scale as a 16-bit value at offset
        // 0.
        public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;

            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 72;

            int err = Comm.Execute(command, true);

            if (err != 0)
                return err;

            lowScale = BitConverter.ToUInt16(command.ReceivedData, 0);

            return err;
        }

        // Subcommand 73 selector 0 returns the pulse mask mode. Selectors 1 to 8 return the mask
        // times that the next two methods pick by state and mode.
        public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 73;
            cmd.WriteUShort(0);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Maps state and mode onto an odd selector. State 1 gives 1 for mode 0, otherwise 5; any
        // other state gives 3 for mode 0, otherwise 7. Only the values 1 and 0 are tested, so
        // state 2 with mode 3 is sent as selector 7.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 73;
            if (state == 1)
            {
                if (mode == 0)
                {
                    cmd.WriteUShort(1);
                }
                else
                {
                    cmd.WriteUShort(5);
                }
            }
            else if (mode == 0)
            {
                cmd.WriteUShort(3);
            }
            else
            {
                cmd.WriteUShort(7);
            }
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Uses the even selector one above the requested-time selector for the same inputs (2, 6,
        // 4, 8). For example, state 1 with mode 0 asks for selector 2, where
        // GetRequestedStatisticsPulseMaskTime sends 1.
        public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 73;
            if (state == 1)
            {
                if (mode == 0)
                {
                    cmd.WriteUShort(2);
                }
                else
                {
                    cmd.WriteUShort(6);
                }
            }
            else if (mode == 0)
            {
                cmd.WriteUShort(4);
            }
            else
            {
                cmd.WriteUShort(8);
            }
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Subcommand 74, selector 1; the rate is a 16-bit value.
        public virtual int GetStatisticsSampleRate(ref UInt16 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 74;
            cmd.WriteUShort(1);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Subcommand 75 holds both sample counts: selector 1 here and selector 2 for the pulsing
        // count below.
        public virtual int GetStatisticsSampleCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 75;
            cmd.WriteUShort(1);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 75;
            cmd.WriteUShort(2);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Subcommand 77 with the state and a zero word returns three 16-bit delays: minimum at
        // offset 0, maximum at 2 and inflection at 4.
        public virtual int GetPulsingMeasurementDelays(int state, out UInt16 minimum, out UInt16 maximum, out UInt16 inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 77;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return num;
        }

        // Subcommand 83 with the state and a zero word returns the skip range as two 32-bit
        // values: minimum at offset 0, maximum at offset 4.
        public virtual int GetSweepSkipFrequencyRange(int state, ref UInt32 minimum, ref UInt32 maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 83;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            return num;
        }

        // Subcommand 86 takes no arguments and returns a 16-bit mode.
        public virtual int GetStatisticsAcquisitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 86;
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // externalReg is sent as the only argument of subcommand 88, and the count comes back as a
        // 32-bit value.
        public virtual int GetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, out UInt32 num)
        {
            num = 0;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 88;
            command.WriteUShort(externalReg);

            int err = Comm.Execute(command, true);

            if (err != 0)
                return err;

            num = BitConverter.ToUInt32(command.ReceivedData, 0);

            return err;
        }

        // Unlike the other subcommand 89 getters, this one writes two single bytes instead of the
        // state word: a zero byte, then 2 when state is 0 and 0 for any other state. So states 0
        // and 1 send different requests, while states 1 and 5 send the same one.
        public virtual int GetModelBasedTuningMode(int state, ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteByte(0);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        // The remaining subcommand 89 getters send the state, a zero word and a selector. The
        // selectors are: 1 reference angle, 2 loop coefficient, 3 detune angle, 10 to 12 gamma
        // reference point and its real and imaginary parts, 20 and 21 direction threshold and
        // frequency.
        public virtual int GetModelBasedReferenceAngle(int state, ref UInt32 angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            angle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetModelBasedLoopCoefficient(int state, ref UInt32 coefficient)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(2);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            coefficient = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetModelBasedDetuneAngle(int state, ref Int32 angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(3);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            // The detune angle is decoded as a signed Int32, so negative values are kept; the
            // reference angle and loop coefficient getters above decode unsigned.
            angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetGammaReferencePoint(int state, ref UInt32 point)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(10);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetGammaReferenceReal(int state, ref Int32 reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(11);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            // The real and imaginary parts of the gamma reference are signed, like the detune
            // angle.
            reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetGammaReferenceImaginary(int state, ref Int32 reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(12);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetModelBasedDirectionThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(20);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetModelBasedDirectionFrequency(int state, ref UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 89;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(21);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        // Subcommand 93 with the state and a zero word; the ramp time comes back as a 16-bit
        // value.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 93;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Subcommand 94 is shared with GetActualTuningMaskTime: the state, a zero word, then
        // selector 0 here and 1 there.
        public virtual int GetRequestedTuningMaskTime(int state, ref UInt16 maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 94;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetActualTuningMaskTime(int state, ref UInt16 maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 94;
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return num;
        }

        // Delegates to GetInternalDataLoggingCaptureModeCustomer, so both method names send the
        // same request and give the same result.
        public virtual int GetInternalLoggingCaptureMode(ref UInt32 mode)
        {
            return GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }

        // Subcommand 0x78 (120) serves the internal data logging settings: selector 0 capture
        // mode, 1 time base, 10 status byte.
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 0x78;
            cmd.WriteUShort(0);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref UInt32 timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 0x78;
            cmd.WriteUShort(1);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            timeBase = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return num;
        }

        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 0x78;
            cmd.WriteUShort(10);
            int num = Comm.Execute(cmd, true);
            if (num != 0)
            {
                return num;
            }
            // Uses the same bit layout as the fast acquisition status for bits 0 to 3, with no
            // overflow bit. A status of 0x05 makes enabled and triggered true and armed and
            // dataAvailable false.
            byte b = cmd.ReceivedData[0];
            enabled = ((uint)b & 1u) == 1u;
            armed = ((uint)b & 2u) == 2u;
            triggered = ((uint)b & 4u) == 4u;
            dataAvailable = ((uint)b & 8u) == 8u;
            return num;
        }

        // Reads the entire internal data log. It requests subcommand 121 segments from 0 upward,
        // joins their payloads, then cuts the byte stream into entries at each 0xFF byte.
        // logEntries must be non-null. It is emptied before any request, so after a communication
        // error it comes back empty alongside the error code.
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            ushort segmentNum = 0;
            ushort lastSegmentNum = 0;

            logEntries.Clear();

            List<byte> logCharacterList = new List<byte>();

            do
            {
                AEBusCmdData command = new AEBusCmdData(248);

                command.SubCommand = 121;
                // Each request carries a zero word, then the number of the segment to fetch.
                command.WriteUShort(0);
                command.WriteUShort(segmentNum);

                int err = Comm.Execute(command, true);

                if (err != 0)
                    return err;

                // The last segment number is re-read from every reply, so the loop bound follows
                // the latest reply. The do-while always fetches segment 0, even for a one-segment
                // log.
                lastSegmentNum = BitConverter.ToUInt16(command.ReceivedData, 2);

                // The payload starts at byte 6; bytes 0-1 and 4-5 of each segment reply are
                // skipped.
                for (int i = 6; i < command.ReceivedDataLength; i++)
                {
                    logCharacterList.Add(command.ReceivedData[i]);
                }

                // With lastSegmentNum 2, segments 0, 1 and 2 are fetched, and the loop stops once
                // segmentNum reaches 3.
                segmentNum++;
            } while (segmentNum <= lastSegmentNum);

            int startPosition = 0;
            int endPosition = 0;

            logEntries.Clear();

            // An empty log gives an empty list and success, not one zero-length entry.
            if (logCharacterList.Count == 0)
                return 0;

            while (true)
            {
                // The search starts one past the current start, so the 0xFF that opens an entry
                // stays inside it instead of closing it at length zero. Because the search begins
                // at index 1 or later, a found index is always positive, and -1 means there is no
                // further delimiter.
                endPosition = logCharacterList.IndexOf(0xff, startPosition + 1);

                if (endPosition > 0)
                    logEntries.Add(new DataLogEntry(logCharacterList, startPosition, endPosition - startPosition));
                else
                {
                    // The last entry runs to the end of the stream. For example, bytes FF 41 42 FF
                    // 43 give entries (0,3) = FF 41 42 and (3,2) = FF 43.
                    logEntries.Add(new DataLogEntry(logCharacterList, startPosition, logCharacterList.Count - startPosition));
                    break;
                }

                // The next entry begins at the delimiter just found.
                startPosition = endPosition;
            }

            // Success is returned as 0 directly; every failing path has already returned its own
            // error code.
            return 0;
        }
    }
}
