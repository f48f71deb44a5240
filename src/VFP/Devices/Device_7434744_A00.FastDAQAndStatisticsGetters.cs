/*
 * Reads fast-acquisition, statistics, pulsing-measurement, fast-ignition and model-based tuning
 * values from the device, one value or group per method. Every getter builds a bus command with
 * command byte 248 and its own sub-command number, often followed by a selector word or bytes that
 * pick one parameter out of a shared sub-command. It then runs the command through Comm.Execute
 * and, only when the returned status is zero, decodes fixed offsets of ReceivedData with
 * BitConverter in the host's byte order. A non-zero status is returned at once without decoding.
 * The methods keep no state of their own beyond the shared Comm link, so they can be called in any
 * order.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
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
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IOutputVoltageCurrentDualPulsingControl,
        IPhaseReadoutSingleDualPulsing, IPowerReadoutDev2, IFrequencyReadoutDev2, IOutputVoltageCurrentDev2, IPhaseReadoutSingleDev2,
        IMediumFrequencyInput, ISerialPort, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus,
        ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing,
        ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IMatchControlMode, IMatchFactoryRestoreControl,
        IMatchPinDiode, IMatchProcessStatus, IMatchTuningParameters, IIgnitionPresetPinDiode, IDeviceConfig, ISyncTech, ISmithChart,
        ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit, ITemporaryPINEdit,
        IExtendedTemporaryPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementDataADC, IMeasurementCorrectionFactorsDynamicPIN, IInstantaneousCoefficients, IUserCardBase, IInputLatchData,
        IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM,
        ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile,
        IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {


        // Sub-command 55 is shared by four getters; the selector word (1 memory type, 2 trigger
        // source, 3 trigger position, 4 sample rate) picks which setting the reply holds. On a
        // non-zero result the ref argument keeps whatever the caller passed in.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 55;
            command.WriteUShort(1);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            // The reply's first two bytes are the value; any further bytes are ignored.
            type = BitConverter.ToUInt16(command.ReceivedData, 0);
        return iResult;
        }

        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 55;
            command.WriteUShort(2);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            source = BitConverter.ToUInt16(command.ReceivedData, 0);
        return iResult;
        }

        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 55;
            command.WriteUShort(3);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            position = BitConverter.ToUInt16(command.ReceivedData, 0);
        return iResult;
        }

        // Same sub-command as the other acquisition settings, but selector 4 returns a 32-bit
        // value, so four reply bytes are read instead of two.
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 55;
            command.WriteUShort(4);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            rate = BitConverter.ToUInt32(command.ReceivedData, 0);
        return iResult;
        }

        // Unlike the other getters, this one sends no payload and passes false to Comm.Execute. It
        // decodes a single status byte into five flags.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed,
                                            ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 56;

            int iResult = Comm.Execute(command, false);
            if (iResult != 0) return iResult;

            // Bits 0 to 4 map to the five flags in parameter order; bits 5 to 7 are ignored. For
            // example, a status byte of 0x0B (binary 01011) gives acquireData, armed and
            // dataAvailable true, with triggered and dataOverflow false.
            byte tempStatus = command.ReceivedData[0];
            acquireData = ((tempStatus & 1) == 1);
            armed = ((tempStatus & 2) == 2);
            triggered = ((tempStatus & 4) == 4);
            dataAvailable = ((tempStatus & 8) == 8);
            dataOverflow = ((tempStatus & 16) == 16);

            return iResult;
        }

        // Fetches one page of captured samples for a channel. Callers can page through a capture
        // by raising pageNum until it reaches the lastPageNum the device reports.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 57;

            // build the command frame
            command.WriteUShort(channel);
            command.WriteUShort(pageNum);

            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            // Reply layout: bytes 2-3 hold the last page number, bytes 4-5 the payload length, and
            // the samples start at byte 8. Bytes 0-1 and 6-7 are not read.
            lastPageNum = BitConverter.ToUInt16(command.ReceivedData, 2);
            ushort length = BitConverter.ToUInt16(command.ReceivedData, 4);
            // A fresh array sized to the reported length always replaces the caller's array. A
            // length of 0 yields an empty array, and Array.Copy throws if the reply holds fewer
            // than 8 + length bytes.
            data = new byte[length];
            Array.Copy(command.ReceivedData, 8, data, 0, length);

            return iResult;
        }

        // Both outputs are zeroed first, so a failed call hands back 0/0 rather than leaving them
        // unassigned, as out parameters require. The single selector byte 1 comes before the
        // reply, which holds the state-1 time at bytes 0-1 and the state-0 time at bytes 2-3.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 58;
            command.WriteByte(1);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            state1Time = BitConverter.ToUInt16(command.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(command.ReceivedData, 2);

            return iResult;
        }

        // The caller's array must not be null, because its Length is read before any resize.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 60;
            command.WriteUShort(2);
            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            // The buffer is only grown, never shrunk. A caller array longer than the reply keeps
            // its size, and the copy below fills only its first ReceivedDataLength bytes.
            if (data.Length < command.ReceivedDataLength) data = new byte[command.ReceivedDataLength];
            Array.Copy(command.ReceivedData, data, command.ReceivedDataLength);

            return iResult;
        }

        // Sends no selector; the first two reply bytes are the current sweep time.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 62;
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            CurrentSweepTime = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Same shape as the sweep-time getter, using sub-command 63 instead of 62.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 63;
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            CurrentRampTime = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Mirrors GetPowerEdgeRampTime with sub-command 64: it zeroes the outputs first, sends
        // selector byte 1, and reads the state-1 then state-0 times from offsets 0 and 2.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 64;
            command.WriteByte(1);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            state1Time = BitConverter.ToUInt16(command.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(command.ReceivedData, 2);

            return iResult;
        }

        // Sub-command 65 with selector word 0. Selectors 0 to 2 all reply with a 32-bit frequency
        // at bytes 0-3 and a 16-bit duty cycle at bytes 4-5; the out values stay 0 when the call
        // fails.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 65;
            command.WriteUShort(0);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            frequency = BitConverter.ToUInt32(command.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 4);

            return iResult;
        }

        // Selector 1 of sub-command 65 uses the same six-byte reply layout as selector 0.
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 65;
            command.WriteUShort(1);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            frequency = BitConverter.ToUInt32(command.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 4);

            return iResult;
        }

        // Selector 2 of sub-command 65, decoded exactly like selectors 0 and 1.
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 65;
            command.WriteUShort(2);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            frequency = BitConverter.ToUInt32(command.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 4);

            return iResult;
        }

        // Selector 3 of sub-command 65 has a different reply: two 16-bit delays, with the state-1
        // delay at bytes 0-1 and the state-0 delay at bytes 2-3.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 65;
            command.WriteUShort(3);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            state1Delay = BitConverter.ToUInt16(command.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(command.ReceivedData, 2);

            return iResult;
        }

        // No selector is sent; the window is the first reply word.
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 68;

            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            window = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Sub-command 69 is shared with the duty-cycle threshold getter; selector 1 picks the
        // frequency threshold. The output is zeroed first so a failed call returns 0.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 69;
            command.WriteUShort(1);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            threshold = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Selector 2 of sub-command 69; otherwise identical to the frequency-threshold getter.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 69;
            command.WriteUShort(2);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            threshold = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // All seven outputs are zeroed before the call, so any failure reports no errors, warnings
        // or faults.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning,
                                                                  out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 70;
            command.WriteUShort(1);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            // Reply layout is nine bytes: two 16-bit error values at offsets 0 and 2, followed by
            // single-byte warning and fault flags at offsets 4 through 8 in parameter order.
            freqError = BitConverter.ToUInt16(command.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(command.ReceivedData, 2);
            freqWarning = command.ReceivedData[4];
            dutyWarning = command.ReceivedData[5];
            freqFault = command.ReceivedData[6];
            dutyFault = command.ReceivedData[7];
            hiPowerFault = command.ReceivedData[8];

            return iResult;
        }

        // Sends no selector and reads one 16-bit count from the start of the reply.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 71;

            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            count = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // The output is zeroed first; on success it is replaced by the first reply word.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 72;
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            lowScale = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Sub-command 73 serves this getter and both mask-time getters below. Selector 0 returns
        // the mask mode, and selectors 1 to 8 return the mask times.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 73;

            command.WriteUShort(0);

            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Maps (state, mode) to a selector of sub-command 73: state 1 gives 1 or 5, any other
        // state gives 3 or 7, with the larger value whenever mode is non-zero. For example, state
        // 0 and mode 2 send selector 7. These requested-time selectors are the odd ones; the
        // actual-time getter uses the even selector one above each.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 73;

            if (state == 1)
            {
                if (mode == 0)
                    command.WriteUShort(1);
                else
                    command.WriteUShort(5);
            }
            else
            {
                if (mode == 0)
                    command.WriteUShort(3);
                else
                    command.WriteUShort(7);
            }

            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Uses the same branching as GetRequestedStatisticsPulseMaskTime but sends the even
        // selectors: state 1 gives 2 (mode 0) or 6, any other state gives 4 (mode 0) or 8. So
        // state 1 with mode 3 sends 6.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 73;

            if (state == 1)
            {
                if (mode == 0)
                    command.WriteUShort(2);
                else
                    command.WriteUShort(6);
            }
            else
            {
                if (mode == 0)
                    command.WriteUShort(4);
                else
                    command.WriteUShort(8);
            }

            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Sub-command 74 with selector word 1; the rate is the first reply word.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 74;
            command.WriteUShort(1);
            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            rate = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Sub-command 75 is shared with the pulsing sample count; selector 1 picks this count.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 75;
            command.WriteUShort(1);
            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            count = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Selector 2 of sub-command 75; the reply is decoded the same way as selector 1.
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 75;
            command.WriteUShort(2);

            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            count = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // Sub-command 76 groups five fast-ignition settings, chosen by selector words 1 to 5
        // (start delay, max tuning count, step time, step minimum, step maximum). Each reply is a
        // 32-bit value at offset 0.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 76;
            command.WriteUShort(1);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            delay = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Selector 2 of sub-command 76.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 76;
            command.WriteUShort(2);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            count = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Selector 3 of sub-command 76.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 76;
            command.WriteUShort(3);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            time = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Selector 4 of sub-command 76; together with selector 5 it gives the step bounds.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 76;
            command.WriteUShort(4);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            minimum = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Selector 5 of sub-command 76.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 76;
            command.WriteUShort(5);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            maximum = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Sends no selector. All three outputs are zeroed first; the reply holds three consecutive
        // 16-bit values at offsets 0, 2 and 4 in parameter order.
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 77;
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            minimum = BitConverter.ToUInt16(command.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(command.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(command.ReceivedData, 4);

            return iResult;
        }

        // Maps state 1 to selector 1 and state 0 to selector 2. Any other state value sends
        // selector 0, so out-of-range states still produce a valid request rather than an error.
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 78;

            if (state == 1)
                command.WriteUShort(1);
            else if (state == 0)
                command.WriteUShort(2);
            else
                command.WriteUShort(0);

            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            dir = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // The reply holds two 32-bit values, the lower bound at bytes 0-3 and the upper bound at
        // bytes 4-7.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 83;
            command.WriteUShort(1);

            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            minimum = BitConverter.ToUInt32(command.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(command.ReceivedData, 4);

            return iResult;
        }

        // Sends no selector; the mode is the first reply word.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 86;

            // execute the command
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return iResult;
        }

        // The caller's register number goes out as the payload word unchanged. The count comes
        // back as a 32-bit value and is 0 when the call fails.
        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            num = 0;
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 88;
            command.WriteUShort(externalReg);
            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            num = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Sub-command 89 takes two bytes. The first picks the parameter (0 tuning mode, 1
        // reference angle, 2 loop coefficient, 3 detune angle). The second is 2 when state is 0
        // and 0 for any other state, so state 1 and state 5 send the same request.
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 89;
            command.WriteByte(0);

            if (state == 0)
                command.WriteByte(2);
            else
                command.WriteByte(0);

            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            mode = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Same two-byte request as the tuning-mode getter, with parameter byte 1.
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 89;
            command.WriteByte(1);

            if (state == 0)
                command.WriteByte(2);
            else
                command.WriteByte(0);

            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            angle = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Parameter byte 2 of sub-command 89, with the same state mapping as its siblings.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 89;
            command.WriteByte(2);

            if (state == 0)
                command.WriteByte(2);
            else
                command.WriteByte(0);

            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            coefficient = BitConverter.ToUInt32(command.ReceivedData, 0);

            return iResult;
        }

        // Parameter byte 3 of sub-command 89. This is the only getter in the group that decodes
        // the reply as a signed 32-bit value, so negative angles come back with their sign intact.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData command = new AEBusCmdData((byte)248);
            command.SubCommand = 89;
            command.WriteByte(3);

            if (state == 0)
                command.WriteByte(2);
            else
                command.WriteByte(0);

            int iResult = Comm.Execute(command, true);
            if (iResult != 0) return iResult;

            angle = BitConverter.ToInt32(command.ReceivedData, 0);

            return iResult;
        }
    }
}
