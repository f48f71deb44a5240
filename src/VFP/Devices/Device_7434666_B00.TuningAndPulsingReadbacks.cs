/*
 * Reads tuning, CEX, pulsing, fast-ignition, FastDAQ and statistics values from the generator over
 * the bus. Each method builds an AEBusCmdData with command 0xF8 and its own subcommand, and some
 * append a selector argument. It runs the command through Comm.Execute and decodes the reply with
 * BitConverter at fixed byte offsets. Every method returns Execute's result and stops at the first
 * nonzero result without decoding anything. On that early return, ref outputs keep the caller's
 * values and out outputs stay zero. The methods share no state apart from Comm, so they can be
 * called in any order.
 */
using System;
using AECommLibrary;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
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
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.AutoRun;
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
using VFP.Forms.TuningLog;
using VFP.Forms.Technical;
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
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    internal partial class Device_7434666_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint,
        ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing,
        IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnition, IFastIgnitionTuning, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated, ISmithChart, ILogging,
        IMonitor, IStatisticsDisplay, IStatisticsPulsingSampleTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC,
        IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor,
        IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
        IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog,
        ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {

        // Sends subcommand 0x08 with no argument and reads the first two reply bytes as the count.
        // When Execute fails, count is left at whatever the caller passed in.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x08;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Uses the same subcommand as GetMaxTuningCount but appends a 16-bit argument of 1,
        // written with WriteShort rather than WriteUShort. That argument is the only difference
        // between the two requests.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x08;
            cmd.WriteShort(1);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Reads the two-byte ignition mode value from subcommand 0x0F, with no argument.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x0F;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Subcommand 0x10 returns the lock mode as a two-byte value at reply offset 0.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x10;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Only two reply bytes are decoded into the uint output, so stepSize never exceeds 65535
        // and its upper 16 bits are always zero. For example, reply bytes 0x10 0x27 give 10000 on
        // a little-endian host.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x11;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Subcommand 0x14 returns the output mode as two bytes at the start of the reply.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x14;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // This overload sends subcommand 0x16 with no state selector. The overload below sends the
        // same subcommand with one.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x16;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }
        
        // Maps the caller's state to the selector the device expects. State 0 sends 2, state 1
        // sends 1, and any other value, including negatives, sends 3. For example, state 5 is sent
        // as 3, and the reply's first two bytes become time.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x16;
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
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Subcommand 0x17 returns the delay as two bytes at reply offset 0.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x17;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Subcommand 0x2C returns the phase offset as an unsigned two-byte value.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x2C;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Subcommand 0x34 returns the mode as a two-byte value at the start of the reply.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x34;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Sends subcommand 0x36 with selector 1 and decodes a reply of at least 56 bytes. Bytes
        // 0–7 hold the enable flag, the duty cycle and a four-byte frequency. Two 24-byte blocks
        // with the same layout follow: state one at offset 8 and state zero at offset 32. Within
        // each block, the sync delay is at +0, the setpoint at +4, the regulation mode at +8,
        // auto-tuning at +14, the fixed frequency at +16 and the tuning start frequency at +20.
        // Bytes +10 to +13 of each block are never read.
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency, ref uint stateOneSyncDelay,
            ref uint stateOneSetpoint, ref ushort stateOneRegulationMode, ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq, ref uint stateZeroSyncDelay,
            ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode, ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x36;
            cmd.WriteUShort(0x01);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }

            // All ref outputs are assigned only after a successful Execute, so a failure leaves
            // every one of them untouched.
            pulsingEnabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            stateOneSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 28);
            stateZeroSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 52);

            return resp;
        }

        // Subcommand 0x37 carries a selector that picks which FastDAQ setting comes back. Here 1
        // is memory type, 2 is trigger source, 3 is trigger position and 4 is sample rate.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x37;
            cmd.WriteUShort(0x01);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            type = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x37;
            cmd.WriteUShort(0x02);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x37;
            cmd.WriteUShort(0x03);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            position = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Selector 4 is the only 0x37 reading decoded as four bytes, so the sample rate can exceed
        // 65535.
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x37;
            cmd.WriteUShort(0x04);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return resp;
        }

        // Unlike most methods here, this passes false as Execute's second argument. It decodes a
        // single status byte.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered,
            ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x38;
            int resp = Comm.Execute(cmd, false);
            if (resp != 0) { return resp; }
            // Bits 0 to 4 map, in order, to acquireData, armed, triggered, dataAvailable and
            // dataOverflow, and higher bits are ignored. For example, a status of 0x0A sets armed
            // and dataAvailable true and the other three false.
            byte status = cmd.ReceivedData[0];
            acquireData = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            dataOverflow = (status & 0x10) == 0x10;

            return resp;
        }
        
        // Requests one page of captured data by writing the channel and then the page number, in
        // that order, after subcommand 0x39. This also passes false to Execute.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x39;
            cmd.WriteUShort(channel);
            cmd.WriteUShort(pageNum);
            int resp = Comm.Execute(cmd, false);
            if (resp != 0) { return resp; }
            // The reply header is read at fixed offsets: the last page number at bytes 2–3 and the
            // payload length at bytes 4–5. The payload starts at byte 8, and bytes 0–1 and 6–7 are
            // not read.
            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            ushort dataLength = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // data is always replaced with a fresh array of exactly dataLength bytes, so a zero
            // length yields an empty array. The caller's previous buffer is discarded.
            data = new byte[dataLength];
            Array.Copy(cmd.ReceivedData, 8, data, 0, dataLength);
            return resp;
        }

        // Both outputs are zeroed first because C# requires out parameters to be assigned even on
        // the early failure return. The selector is written as a single byte via WriteByte, unlike
        // the two-byte selectors elsewhere in this class.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3A;
            cmd.WriteByte(0x01);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            // The state 1 time is at reply offset 0 and the state 0 time at offset 2, so state 1
            // comes first.
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return resp;
        }

        // data must be non-null on entry, since its Length is read. The buffer is reallocated only
        // when it is shorter than the reply. A longer buffer is reused, and any bytes beyond the
        // reply length keep their earlier contents.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3C;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            if (data.Length < cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }
            // Copies ReceivedDataLength bytes, not data.Length, so only the reply is read.
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            return resp;
        }

        // Subcommand 0x3E returns the current sweep time as two bytes at offset 0.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3E;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Subcommand 0x3F returns the current ramp time as two bytes at offset 0.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3F;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Follows the same pattern as GetPowerEdgeRampTime on subcommand 0x40: the outputs are
        // zeroed first, the selector is one byte of 1, and the reply holds state 1 then state 0 as
        // two-byte values.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x40;
            cmd.WriteByte(0x01);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return resp;
        }

        // Subcommand 0x41 with selector 0 measures the incoming pulse sync signal, and selector 1
        // measures the RF output. Both decode a four-byte frequency at offset 0 and a two-byte
        // duty cycle at offset 4.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x41;
            cmd.WriteUShort(0x00);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return resp;
        }

        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x41;
            cmd.WriteUShort(0x01);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return resp;
        }

        // Subcommand 0x44 returns the statistics time window as two bytes.
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x44;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Subcommand 0x47 returns the sample count as two bytes at offset 0.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x47;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return resp;
        }

        // Subcommand 0x4C takes a selector: 1 is start delay, 2 is max tuning count and 3 is
        // tuning step time. Each reply is decoded as a four-byte value at offset 0.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C;
            cmd.WriteUShort(0x1);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return resp;
        }

        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C;
            cmd.WriteUShort(0x2);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            count = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return resp;
        }

        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C;
            cmd.WriteUShort(0x3);
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return resp;
        }

        // Outputs are zeroed before the request so they are defined on failure. A successful reply
        // supplies minimum, maximum and inflection as consecutive two-byte values at offsets 0, 2
        // and 4.
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4D;
            int resp = Comm.Execute(cmd, true);
            if (resp != 0) { return resp; }
            minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return resp;
        }
    }
}
