/*
 * Reads tuning, CEX, pulsing, statistics, fast-ignition and fast DAQ settings and status from the
 * generator, one query per method. Each method builds an AEBusCmdData in the Group_GetStatus
 * command group and sets a sub-command. Some methods then write a small selector into the request
 * payload. The request is sent with Comm.Execute, and on SUCCESS fixed byte offsets of
 * ReceivedData are decoded with BitConverter into the caller's ref or out parameters. The result
 * code is returned unchanged. No state is kept between calls, so the methods can be called in any
 * order.
 */
using AECommLibrary;
using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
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
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434688_A00 : AEDevice,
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
        // Sends the tuning-count query with a one-word payload of 1 and returns the first 16-bit
        // word of the reply. On any non-SUCCESS code, count keeps whatever value the caller passed
        // in.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetMaxTuningCountPulsing;

            // WriteShort writes a signed 16-bit selector. Most other methods here use WriteUShort,
            // but for the value 1 both produce the same two bytes.
            transCmd.WriteShort((short)1);

            // The second argument is true here and in every other method in this file except
            // GetFastDAQStatus and GetFastDAQData, which pass false.
            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // BitConverter reads in the host's byte order. On a little-endian host, reply
                // bytes 0x05 0x00 give count = 5.
                count = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }
            return res;
        }

        // Sends no payload and returns the first 16-bit word of the reply as the ignition mode. A
        // failed call leaves mode unchanged.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetIgnitionMode;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                mode = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }
            return res;
        }

        // Sends no payload and decodes reply bytes 0–1 as the CEX lock mode. It works the same way
        // as GetCexOutputMode, which uses a different sub-command.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetCexLockMode;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                LockMode = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }
            return res;
        }

        // Sends no payload. On success it fills stepSize from the first two reply bytes, decoded
        // as a 16-bit value and widened to the UInt32 parameter.
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetScanStepSize;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                stepSize = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Sends no payload and returns reply bytes 0–1 as the CEX output mode. OutputMode is
        // written only when Execute reports SUCCESS.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetCEXOutputMode;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                OutputMode = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // This overload sends the step-time sub-command with an empty payload. The overload below
        // adds a selector for the pulsing state.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetTuningStepTime;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                time = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Maps the caller's pulsing state to a selector word, sends it with the step-time
        // sub-command, and decodes the first reply word into time.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetTuningStepTime;
            // The order of checks matters: Pulsing is tested before Hi, and any other value falls
            // through to the lower-layer selector.
            if (state == (int)PulsingState.Pulsing)
            {
                transCmd.WriteUShort((ushort)AETuningModes.DualLevel);
            }
            else if (state == (int)PulsingState.Hi)
            {
                transCmd.WriteUShort(1); // Upper Layer
            }
            else
            {
                // Every state that is neither Pulsing nor Hi, including unexpected integers, sends
                // selector 3. For example, a state of 42 still queries the lower layer.
                transCmd.WriteUShort(3); // Lower Layer
            }

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                time = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Sends no payload and reads one 16-bit word as the tuning gain delay. On failure, delay
        // keeps the caller's value.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetTuningGainDelay;

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                delay = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Reuses the output phase calibration sub-command. On success, reply bytes 0–1 become
        // OutputPhaseOffset as an unsigned 16-bit value.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetOutputCalPhaseValue;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                OutputPhaseOffset = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }
            return res;
        }

        // Reads the power correction coefficient as a signed value, so negative coefficients
        // survive decoding. Other single-word reads in this file decode unsigned.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetPowerCorrectionCoeff;

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // ToInt16 keeps the sign. On a little-endian host, reply bytes 0xFF 0xFF give
                // coeff = -1, where ToUInt16 would give 65535.
                coeff = BitConverter.ToInt16(transCmd.ReceivedData, 0);
            }
            return res;
        }

        // Sends no payload and decodes the first reply word as the fixed-frequency memory mode.
        // mode is only assigned on SUCCESS.
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetFixedFreqMemoryMode;

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                mode = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }
            return res;
        }

        // Sends no payload and returns the variable-to-fixed tuning mode as the first 16-bit word
        // of the reply.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetVarToFixTuningMode;

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                mode = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }
            return res;
        }

        // Decodes a 5-byte reply: a one-byte DAC selector followed by a 32-bit filter time
        // constant.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
        {
            // Out parameters must be assigned on every path, so both are zeroed first. A failed
            // call therefore reports 0 and 0 alongside the error code.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetUserReadbackFilterConfig;

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                UserReadbackDAC = transCmd.ReceivedData[0];
                // The time constant starts at offset 1, directly after the DAC byte, so it
                // occupies reply bytes 1–4 with no alignment padding.
                UserFilterTimeConstant = BitConverter.ToUInt32(transCmd.ReceivedData, 1);

            }
            return res;
        }

        // Requests the full dual-pulsing control block and unpacks it into fifteen ref parameters.
        // All of them keep their incoming values if the call fails.
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, 
                                                  ref ushort pulsingDutyCycle, 
                                                  ref UInt32 pulsingFrequency,
                                                  ref UInt32 stateOneSyncDelay,
                                                  ref UInt32 stateOneSetpoint,
                                                  ref ushort stateOneRegulationMode,
                                                  ref ushort stateOneAutoFreqTuning,
                                                  ref UInt32 stateOneFixedFreq,
                                                  ref UInt32 stateOneTuningStartFreq,
                                                  ref UInt32 stateZeroSyncDelay,
                                                  ref UInt32 stateZeroSetpoint,
                                                  ref ushort stateZeroRegulationMode,
                                                  ref ushort stateZeroAutoFreqTuning,
                                                  ref UInt32 stateZeroFixedFreq,
                                                  ref UInt32 stateZeroTuningStartFreq)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetDualPulsingControls;

          // Include entire data structure in USB/Ethernet transaction report
            transCmd.WriteUShort((ushort)1);

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // Reply layout: enable (0–1), duty cycle (2–3), pulse frequency (4–7). Then come
                // two 24-byte per-state blocks, state one at 8 and state zero at 32.
                pulsingEnabled = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
                pulsingDutyCycle = BitConverter.ToUInt16(transCmd.ReceivedData, 2);
                pulsingFrequency = BitConverter.ToUInt32(transCmd.ReceivedData, 4);
                stateOneSyncDelay = BitConverter.ToUInt32(transCmd.ReceivedData, 8);
                stateOneSetpoint = BitConverter.ToUInt32(transCmd.ReceivedData, 12);
                stateOneRegulationMode = BitConverter.ToUInt16(transCmd.ReceivedData, 16);
                // Within each state block the offsets are sync delay +0, setpoint +4, regulation
                // mode +8, auto-tuning +14, fixed frequency +16 and start frequency +20. Bytes +10
                // to +13 are not read, which is why this jumps from 16 to 22.
                stateOneAutoFreqTuning = BitConverter.ToUInt16(transCmd.ReceivedData, 22);
                stateOneFixedFreq = BitConverter.ToUInt32(transCmd.ReceivedData, 24);
                stateOneTuningStartFreq = BitConverter.ToUInt32(transCmd.ReceivedData, 28);
                // State zero begins 24 bytes after state one, so each of its fields is the
                // matching state-one offset plus 24. For example, setpoint is 12 + 24 = 36.
                stateZeroSyncDelay = BitConverter.ToUInt32(transCmd.ReceivedData, 32);
                stateZeroSetpoint = BitConverter.ToUInt32(transCmd.ReceivedData, 36);
                stateZeroRegulationMode = BitConverter.ToUInt16(transCmd.ReceivedData, 40);
                stateZeroAutoFreqTuning = BitConverter.ToUInt16(transCmd.ReceivedData, 46);
                stateZeroFixedFreq = BitConverter.ToUInt32(transCmd.ReceivedData, 48);
                stateZeroTuningStartFreq = BitConverter.ToUInt32(transCmd.ReceivedData, 52);
            }
            return res;
        }

        // The four fast DAQ setting getters share one sub-command and differ only in the selector
        // word: 1 memory type, 2 trigger source, 3 trigger position, 4 sample rate.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastDAQStatusSetting;
            // Selector 1 chooses the memory type from the shared fast DAQ setting query.
            transCmd.WriteUShort(1);

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                type = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Sends selector 2 on the shared fast DAQ setting query and returns the first reply word
        // as the trigger source.
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastDAQStatusSetting;
            transCmd.WriteUShort(2);

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                source = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Sends selector 3 on the shared fast DAQ setting query. The reply's first 16-bit word
        // becomes the trigger position.
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastDAQStatusSetting;
            transCmd.WriteUShort(3);

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                position = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Selector 4 is the only fast DAQ setting decoded as 32 bits, so a rate above 65535 can be
        // returned.
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastDAQStatusSetting;
            transCmd.WriteUShort(4);

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // Reads reply bytes 0–3. The other three fast DAQ setting getters read only bytes
                // 0–1.
                rate = BitConverter.ToUInt32(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Reads one status byte and splits it into five flags. The flags are updated only on
        // SUCCESS; otherwise the caller's bools are left as passed.
        public virtual int GetFastDAQStatus(ref bool acquireData,
                                            ref bool armed,
                                            ref bool triggered,
                                            ref bool dataAvailable,
                                            ref bool dataOverflow)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastDAQStatus;

            // This and GetFastDAQData are the only calls in this file that pass false as the
            // second Execute argument.
            int res = Comm.Execute(transCmd, false);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // Only byte 0 of the reply is used; any further bytes are ignored.
                var result = transCmd.ReceivedData[0];
                // Each flag is true only when all bits of its mask are set. For example, a status
                // byte holding just the Armed mask gives armed = true and the other four false.
                acquireData = ((result & (byte)FastDAQStatusBits.AcquireData) == (byte)FastDAQStatusBits.AcquireData);
                armed = ((result & (byte)FastDAQStatusBits.Armed) == (byte)FastDAQStatusBits.Armed);
                triggered = ((result & (byte)FastDAQStatusBits.Triggered) == (byte)FastDAQStatusBits.Triggered);
                dataAvailable = ((result & (byte)FastDAQStatusBits.DataAvailable) == (byte)FastDAQStatusBits.DataAvailable);
                dataOverflow = ((result & (byte)FastDAQStatusBits.DataOverflow) == (byte)FastDAQStatusBits.DataOverflow);
            }

            return res;
        }

        // Fetches one page of captured fast DAQ samples for a channel. The payload holds the
        // channel word first and then the page number.
        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref Byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastDAQData;

            // The device reads the payload in write order, so swapping these two writes would
            // request a different channel and page.
            transCmd.WriteUShort(channel);
            transCmd.WriteUShort(pageNum);

            // On failure, neither data nor lastPageNum is touched.
            int res = Comm.Execute(transCmd, false);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // The last page number is returned with every page so the caller can compare it
                // with pageNum. Reply bytes 0–1 are not read.
                lastPageNum = BitConverter.ToUInt16(transCmd.ReceivedData, 2);
                ushort count = BitConverter.ToUInt16(transCmd.ReceivedData, 4);

                // A new array sized exactly to the reply's byte count replaces the caller's array
                // on each successful call. A count of 0 yields an empty array.
                data = new byte[count];
                // Payload bytes begin at offset 8, after the header words at 2 and 4 and the
                // unread bytes 6–7. With count = 512, data[0..511] comes from
                // ReceivedData[8..519].
                Array.Copy(transCmd.ReceivedData, 8, data, 0, count);
            }

            return res;
        }

        // Queries ramp times with mode byte 1 and splits the 4-byte reply into the state-one time
        // (bytes 0–1) and the state-zero time (bytes 2–3).
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            // Zeroing first means a failed call returns 0 for both times rather than leaving the
            // out parameters unassigned.
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetRampTime;

            // rampMode = 1 (Power Edge)
            transCmd.WriteByte(1);

            int res = Comm.Execute(transCmd, true);
            if(res == VFP.HAL.ResultCode.SUCCESS)
            {
                // State one is stored before state zero in the reply, the same order
                // GetFrequencyEdgeRampTime uses.
                state1Time = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
                state0Time = BitConverter.ToUInt16(transCmd.ReceivedData, 2);
            }

            return res;
        }

        // Copies the raw statistics reply into data, growing the caller's buffer when it is too
        // small. data must not be null, because its Length is read before any allocation.
        public virtual int GetStatisticsData(ref Byte[] data)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetStatisticsData;

            int res = Comm.Execute(transCmd, true);

            if(res == VFP.HAL.ResultCode.SUCCESS)
            {
                // The buffer is only ever enlarged. When a larger array is passed in, bytes past
                // ReceivedDataLength keep their earlier contents.
                if(data.Length < transCmd.ReceivedDataLength)
                {
                    data = new Byte[transCmd.ReceivedDataLength];
                }
                // Copies ReceivedDataLength bytes, not data.Length, so only the reply is read.
                Array.Copy(transCmd.ReceivedData, data, transCmd.ReceivedDataLength);
            }

            return res;
        }

        // Sends no payload and returns the first reply word as the current fast-ignition sweep
        // time. On failure, CurrentSweepTime is unchanged.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastIgnitionSweepTime;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                CurrentSweepTime = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Sends no payload and reads reply bytes 0–1 as the current fast-ignition ramp time.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastIgnitionRampTime;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                CurrentRampTime = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Uses its own frequency-edge sub-command but sends the same single mode byte of 1 as the
        // power-edge query, and decodes the same two-word layout.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetFrequencyEdgeRampTime;

            // The payload is a single byte, written with WriteByte rather than WriteUShort, so it
            // is one byte long.
            transCmd.WriteByte(1);

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                state1Time = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
                state0Time = BitConverter.ToUInt16(transCmd.ReceivedData, 2);
            }

            return res;
        }

        // Selector 0 measures the incoming sync signal and selector 1, in the next method,
        // measures the RF output. Both return frequency and duty cycle.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetMeasuredPulsingParameters;
            transCmd.WriteUShort(0); // PSync In

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // The reply carries frequency as 32 bits in bytes 0–3, followed by a 16-bit duty
                // cycle in bytes 4–5.
                frequency = BitConverter.ToUInt32(transCmd.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(transCmd.ReceivedData, 4);
            }

            return res;
        }

        // Identical to the PSync In variant apart from selector 1. On failure, both out values are
        // 0.
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetMeasuredPulsingParameters;
            transCmd.WriteUShort(1); // RF Out

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                frequency = BitConverter.ToUInt32(transCmd.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(transCmd.ReceivedData, 4);
            }

            return res;
        }

        // Sends no payload and returns the statistics time window from the first two reply bytes.
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetStatisticsTimeWindow;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                window = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Shares its sub-command with the duty-cycle threshold getter. Selector 1 returns the
        // frequency threshold; a failed call reports 0.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetPulsingWarnErrThreshold;
            transCmd.WriteUShort(1); // 1 Freq

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                threshold = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Selector 2 on the shared warning/error threshold query returns the duty-cycle threshold
        // as a 16-bit value.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetPulsingWarnErrThreshold;
            transCmd.WriteUShort(2); // 2 Duty

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                threshold = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Unpacks a 9-byte reply of measured pulsing errors, warnings and faults into seven out
        // parameters. All seven are 0 when the call fails.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError,
                                                                  out ushort dutyError,
                                                                  out byte   freqWarning,
                                                                  out byte   dutyWarning,
                                                                  out byte   freqFault,
                                                                  out byte   dutyFault,
                                                                  out byte   hiPowerFault)
        {
            // Every out parameter is cleared before the call so each one is assigned even when
            // Execute fails.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetMeasuredPulsingWarnErrData;
            transCmd.WriteUShort(1);

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // The two error values are 16-bit words at offsets 0 and 2. From offset 4 onward
                // every field is a single byte.
                freqError    = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
                dutyError    = BitConverter.ToUInt16(transCmd.ReceivedData, 2);
                // Bytes 4–8 hold, in order, the frequency warning, duty warning, frequency fault,
                // duty fault and high-power fault.
                freqWarning  = transCmd.ReceivedData[4];
                dutyWarning  = transCmd.ReceivedData[5];
                freqFault    = transCmd.ReceivedData[6];
                dutyFault    = transCmd.ReceivedData[7];
                hiPowerFault = transCmd.ReceivedData[8];
            }

            return res;
        }

        // Sends no payload and returns the pulse frequency/duty statistics sample count as the
        // first reply word.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)

        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetStatsPulseFreqDutySampleCount;

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                count = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Sends no payload and decodes the user card low-scale value from reply bytes 0–1.
        // lowScale is 0 on failure.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetUserCardLowScale;

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                lowScale = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Requested and actual mask times share one sub-command. The selector encodes both the
        // state and requested versus actual: requested uses 1 for Hi and 3 otherwise.
        public virtual int GetRequestedStatisticsPulseMaskTime(int state, ref ushort time)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
           
            transCmd.SubCommand = (byte)GetStatCmdIds.GetStatisticsMaskTime;

            // Only Hi is tested, so Pulsing and any other state all query selector 3.
            if (state == (int)PulsingState.Hi)
            {
                transCmd.WriteUShort(1);
            }
            else
            {
                transCmd.WriteUShort(3);
            }

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                time = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Actual mask times use selector 2 for Hi and 4 otherwise. Each is one more than the
        // matching requested selector: 1→2 and 3→4.
        public virtual int GetActualStatisticsPulseMaskTime(int state, ref ushort time)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);

            transCmd.SubCommand = (byte)GetStatCmdIds.GetStatisticsMaskTime;
            // As in the requested variant, every non-Hi state, including Pulsing, falls to the
            // else branch.
            if (state == (int)PulsingState.Hi)
            {
                transCmd.WriteUShort(2);
            }
            else
            {
                transCmd.WriteUShort(4);
            }

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                time = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Sends selector 1 on the statistics sample-parameter query and decodes the first reply
        // word as the sample rate.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetStatisticsSampleParams;
            transCmd.WriteUShort(1);

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                rate = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Uses a separate sample-count sub-command, again with selector 1, and returns one 16-bit
        // count.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetStatisticsSampleCount; 
            transCmd.WriteUShort(1);

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                count = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // The three fast-ignition parameter getters share one sub-command. Selector 1 is the start
        // delay, 2 the maximum tuning count and 3 the tuning step time, and each is decoded as 32
        // bits.
        public virtual int GetFastIgnitionStartDelay(ref UInt32 delay)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastIgnitionParams;
            transCmd.WriteUShort(1);

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                delay = BitConverter.ToUInt32(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Selector 2 returns the fast-ignition maximum tuning count from reply bytes 0–3.
        public virtual int GetFastIgnitionMaxTuningCount(ref UInt32 count)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastIgnitionParams;
            transCmd.WriteUShort(2);

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                count = BitConverter.ToUInt32(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Selector 3 returns the fast-ignition tuning step time as a 32-bit value.
        public virtual int GetFastIgnitionTuningStepTime(ref UInt32 time)
        {
            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetFastIgnitionParams;
            transCmd.WriteUShort(3);

            int res = Comm.Execute(transCmd, true);
            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                time = BitConverter.ToUInt32(transCmd.ReceivedData, 0);
            }

            return res;
        }

        // Reads three 16-bit pulsing measurement delays from a 6-byte reply. All three are zeroed
        // first, so a failed call reports 0, 0, 0.
        public virtual int GetPulsingMeasurementDelays(out ushort minimum,
                                                       out ushort maximum,
                                                       out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData transCmd = new AEBusCmdData((byte)CmdIds.Group_GetStatus);
            transCmd.SubCommand = (byte)GetStatCmdIds.GetPulsingMeasurementDelays;

            int res = Comm.Execute(transCmd, true);

            if (res == VFP.HAL.ResultCode.SUCCESS)
            {
                // Offsets follow field order with no gaps: minimum at 0, maximum at 2 and
                // inflection at 4.
                minimum        = BitConverter.ToUInt16(transCmd.ReceivedData, 0);
                maximum        = BitConverter.ToUInt16(transCmd.ReceivedData, 2);
                inflection     = BitConverter.ToUInt16(transCmd.ReceivedData, 4);
            }

            return res;
        }

    }
}
