/*
 * Reads device settings and measurements over the AE bus: auto-stability, tuning modes, single and
 * dual pulsing, FastDAQ capture, statistics, reflected-power limits and fast-ignition timing.
 * Every method builds a new AEBusCmdData with command byte 0xF8 and sets a SubCommand for the
 * feature group. Where a group holds several values, it also writes a selector word that picks one
 * of them. Comm.Execute then sends the request; any nonzero result is returned at once, so ref
 * outputs keep the caller's values and out outputs keep their zero defaults. On success, fixed
 * offsets of ReceivedData are decoded with BitConverter, which uses the host's byte order. The
 * methods share only Comm, and each call stands alone.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
namespace VFP.Devices
{
    internal partial class Device_7434684_A00 : AEDevice
    {
        /// <summary>
        /// Subcommand 0x2F serves the four auto-stability getters below, which differ only in the
        /// selector word (6 to 9). The value comes from the first two reply bytes. If Execute
        /// fails, stepSize is left as the caller passed it.
        /// </summary>
        public virtual int GetAutoStabilityStepSize(ref ushort stepSize)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x2F;
            // This selector is what separates the four 0x2F queries; sending the wrong number
            // silently returns a different parameter in the same 16-bit slot.
            AECmd.WriteUShort(6); //AS_STEP_SIZE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            // Only bytes 0 and 1 are read, so the reply must hold at least two bytes or
            // BitConverter throws.
            stepSize = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Same request as the step-size query, with selector 7 instead of 6.
        /// </summary>
        public virtual int GetAutoStabilityTuningThreshold1(ref ushort threshold)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x2F;
            AECmd.WriteUShort(7); //AS_TUNING_THRESHOLD_1
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            threshold = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Selector 8 on subcommand 0x2F; decoding is identical to the other auto-stability
        /// getters.
        /// </summary>
        public virtual int GetAutoStabilityTuningThreshold2(ref ushort threshold)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x2F;
            AECmd.WriteUShort(8); //AS_TUNING_THRESHOLD_2
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            threshold = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Selector 9 on subcommand 0x2F, read as one unsigned 16-bit value.
        /// </summary>
        public virtual int GetAutoStabilityOscillationMonitor(ref ushort monitor)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x2F;
            AECmd.WriteUShort(9); //AS_OSCILLATION_MONITOR
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            monitor = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Subcommand 0x33 is sent with no selector word, so the request carries only the command
        /// and subcommand bytes.
        /// </summary>
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x33;
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            mode = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Subcommand 0x34 is shared with GetFixedToVariableTuningMode: selector 0 here and 1
        /// there, each answered with one 16-bit mode.
        /// </summary>
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x34;
            AECmd.WriteUShort(0); //GET_TUNING_MODE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            mode = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Same as the variable-to-fixed query except for selector 1.
        /// </summary>
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x34;
            AECmd.WriteUShort(1); //GET_FIXED_TUNING_MODE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            mode = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Both outputs are zeroed first because C# requires out parameters to be set on every
        /// path, including the early error return. The reply packs a one-byte DAC field ahead of a
        /// 32-bit time constant.
        /// </summary>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x35;
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            UserReadbackDAC = (byte)(AECmd.ReceivedData[0]);
            // The time constant starts at offset 1 and is not aligned, so it covers bytes 1 to 4;
            // the reply needs at least five bytes.
            UserFilterTimeConstant = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, (0 + 1)));
            return err;
        }
        /// <summary>
        /// A single request with selector 1 returns the whole dual-pulsing setup in one reply of at
        /// least 56 bytes. Bytes 0 to 7 are the shared header. Bytes 8 to 31 hold state one and
        /// bytes 32 to 55 hold state zero, and both blocks use the same layout: sync delay +0,
        /// setpoint +4, regulation mode +8, auto-tuning +14, fixed frequency +16, tuning start +20.
        /// Bytes +10 to +13 of each block are not decoded. On error, all fifteen ref outputs are
        /// left unchanged.
        /// </summary>
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency, ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode, ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq, ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode, ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x36;
            AECmd.WriteUShort(1); //GET_PULSING_ENA
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            // Header: enabled flag at bytes 0 to 1, duty cycle at 2 to 3, pulsing frequency at 4
            // to 7.
            pulsingEnabled = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            pulsingDutyCycle = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 2));
            pulsingFrequency = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 4));
            stateOneSyncDelay = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 8));
            stateOneSetpoint = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 12));
            stateOneRegulationMode = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 16));
            // Offset 22 is block start 8 plus 14, so bytes 18 to 21 are stepped over. Keep this
            // gap if the layout is edited.
            stateOneAutoFreqTuning = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0 + 22));
            stateOneFixedFreq = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0 + 24));
            stateOneTuningStartFreq = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0 + 28));
            // State-zero fields are the state-one offsets plus 24; for example, auto-tuning at 22
            // becomes 46 and tuning start at 28 becomes 52.
            stateZeroSyncDelay = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0 + 32));
            stateZeroSetpoint = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0 + 36));
            stateZeroRegulationMode = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0 + 40));
            stateZeroAutoFreqTuning = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0 + 46));
            stateZeroFixedFreq = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0 + 48));
            stateZeroTuningStartFreq = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0 + 52));
            return err;
        }
        /// <summary>
        /// Subcommand 0x37 groups four FastDAQ settings chosen by selectors 1 to 4. Type, trigger
        /// source and trigger position come back as 16-bit values.
        /// </summary>
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x37;
            AECmd.WriteUShort(1); //FastDAQ_MEM_TYPE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            type = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x37;
            AECmd.WriteUShort(2); //FastDAQ_MEM_TYPE_TRIG_SOURCE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            source = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x37;
            AECmd.WriteUShort(3); //FastDAQ_MEM_TYPE_TRIG_POSITION
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            position = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Unlike the other three 0x37 values, the sample rate is read as four bytes, so the reply
        /// must be at least four bytes long.
        /// </summary>
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x37;
            AECmd.WriteUShort(4); //FastDAQ_MEM_TYPE_SMP_RATE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            rate = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// This call and GetFastDAQData pass false as the second argument to Execute; the other
        /// queries here use the one-argument form. The reply is a single status byte whose flags
        /// are unpacked into five booleans.
        /// </summary>
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x38;
            int err = Comm.Execute(AECmd, false);
            if (err != 0)
            {
                return err;
            }
            // Bit 0 is acquire, bit 1 armed, bit 2 triggered, bit 3 data available and bit 4
            // overflow; bits 5 to 7 are ignored. For example, status 0x0A sets armed and
            // dataAvailable and clears the other three.
            byte status = (byte)AECmd.ReceivedData[0];
            acquireData = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            dataOverflow = (status & 0x10) == 0x10;
            return err;
        }
        /// <summary>
        /// The request carries the channel and then the page number as two words. Reply layout:
        /// bytes 2 to 3 hold the last page number and bytes 4 to 5 the payload length. The payload
        /// starts at byte 8, and bytes 0 to 1 and 6 to 7 are not read. The returned lastPageNum
        /// gives callers a bound for the pages they request.
        /// </summary>
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x39;
            AECmd.WriteUShort(channel);
            AECmd.WriteUShort(pageNum);
            int err = Comm.Execute(AECmd, false);
            if (err != 0)
            {
                return err;
            }
            lastPageNum = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 2));
            ushort dataBytesCount = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 4));
            // data is always replaced by a new array of exactly the reported length, even when the
            // caller's array would fit; a length of 0 gives an empty array.
            data = new byte[dataBytesCount];
            // For example, a length of 512 copies ReceivedData[8] through ReceivedData[519]. If
            // the reported length is more than the reply holds past byte 8, Array.Copy throws an
            // ArgumentException.
            Array.Copy(AECmd.ReceivedData, 8, data, 0, dataBytesCount);
            return err;
        }
        /// <summary>
        /// Unlike most selectors in this class, subcommand 0x3A takes a one-byte selector through
        /// WriteByte. The reply holds two 16-bit ramp times: state 1 at bytes 0 to 1 and state 0 at
        /// bytes 2 to 3.
        /// </summary>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x3A;
            AECmd.WriteByte(1); //GET_POWER_PULSE_MODE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            state1Time = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            state0Time = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 2));
            return err;
        }
        /// <summary>
        /// Returns the raw statistics reply without decoding it. The caller's buffer is reused when
        /// it is large enough, which avoids a new allocation on each poll.
        /// </summary>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x3C;
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            // The array is only grown, never shrunk. For example, a 64-byte reply into a 32-byte
            // buffer replaces the caller's reference with a new 64-byte array, while a 100-byte
            // buffer is kept and only its first 64 bytes are overwritten.
            if (data.Length < AECmd.ReceivedDataLength)
            {
                data = new byte[AECmd.ReceivedDataLength];
            }
            // Copies only the reply's bytes, so a caller buffer larger than the reply keeps its
            // trailing contents; the buffer passed in must not be null.
            Array.Copy(AECmd.ReceivedData, data, AECmd.ReceivedDataLength);
            return err;
        }
        /// <summary>
        /// Subcommand 0x3E takes no selector and returns one 16-bit sweep time.
        /// </summary>
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x3E;
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            CurrentSweepTime = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Subcommand 0x3F takes no selector and returns one 16-bit ramp time.
        /// </summary>
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x3F;
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            CurrentRampTime = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Same request and reply shape as GetPowerEdgeRampTime, with a one-byte selector and two
        /// 16-bit times, but on subcommand 0x40.
        /// </summary>
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x40;
            AECmd.WriteByte(1); //GET_FREQUENCY_PULSE_MODE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            state1Time = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            state0Time = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 2));
            return err;
        }
        /// <summary>
        /// Subcommand 0x41 measures one signal chosen by the selector: 0 here and 1 for the RF
        /// output. The reply is a 32-bit frequency at bytes 0 to 3 followed by a 16-bit duty cycle
        /// at bytes 4 to 5.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x41;
            AECmd.WriteUShort(0);//P_SYNC_IN
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            frequency = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            dutyCycle = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 4));
            return err;
        }
        /// <summary>
        /// Identical decoding to the sync-in measurement; only selector 1 differs.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x41;
            AECmd.WriteUShort(1);//RF_OUTPUT
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            frequency = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            dutyCycle = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 4));
            return err;
        }
        /// <summary>
        /// Subcommand 0x42 covers six reflected-power values on selectors 2 to 7. Thresholds
        /// (selectors 2 and 5) are 16-bit, and timeouts and counts (selectors 3, 4, 6 and 7) are
        /// 32-bit. Reading with the wrong width would mix in neighbouring bytes or throw on a short
        /// reply.
        /// </summary>
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x42;
            AECmd.WriteUShort(0x2);
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            FaultThreshold = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Selector 3; the timeout is decoded from four bytes.
        /// </summary>
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x42;
            AECmd.WriteUShort(0x3);
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            FaultTimeout = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Selector 4, a 32-bit timeout like selector 3.
        /// </summary>
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x42;
            AECmd.WriteUShort(0x4);
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            WarningTimeout = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Selector 5 is a 16-bit threshold, the same width as the fault threshold on selector 2.
        /// </summary>
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x42;
            AECmd.WriteUShort(0x5);
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            WarningThreshold = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Selector 6 returns a 32-bit count.
        /// </summary>
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x42;
            AECmd.WriteUShort(0x6);
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            WarningCount = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Selector 7 returns a 32-bit count.
        /// </summary>
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x42;
            AECmd.WriteUShort(0x7);
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            FaultCount = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Subcommand 0x43 takes no selector and returns a 16-bit mode.
        /// </summary>
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x43;
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            mode = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Subcommand 0x45 uses selector 1 for this frequency threshold and selector 2 for the
        /// duty-cycle threshold below; both are 16-bit.
        /// </summary>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x45;
            AECmd.WriteUShort(1);//P_FREQ_WARNING_THRESHOLD
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            threshold = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Same request as the frequency threshold, with selector 2.
        /// </summary>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x45;
            AECmd.WriteUShort(2);//P_DUTY_WARNING_THRESHOLD
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            threshold = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// One request fills seven outputs from a reply of at least nine bytes. Every output is
        /// zeroed first so each has a value on the error path.
        /// </summary>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x46;
            AECmd.WriteUShort(1);//PULSING_MEAS_ERROR_WARNING_STATUS
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            // Two 16-bit error values occupy bytes 0 to 3. The five single-byte flags follow at
            // bytes 4 to 8 and are copied as raw bytes, not converted to booleans.
            freqError = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            dutyError = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 2));
            freqWarning = (byte)AECmd.ReceivedData[4];
            dutyWarning = (byte)AECmd.ReceivedData[5];
            freqFault = (byte)AECmd.ReceivedData[6];
            dutyFault = (byte)AECmd.ReceivedData[7];
            hiPowerFault = (byte)AECmd.ReceivedData[8];
            return err;
        }
        /// <summary>
        /// Subcommand 0x47 takes no selector and returns a 16-bit count.
        /// </summary>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x47;
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            count = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// SubCommand 72 is 0x48 in hex, the code between the 0x47 and 0x49 queries beside it. It
        /// takes no selector.
        /// </summary>
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 72;
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            lowScale = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Selector 0 on subcommand 0x49 reads the mask mode. The two methods below use selectors 1
        /// to 8 on the same subcommand for mask times.
        /// </summary>
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x49;
            AECmd.WriteUShort(0);
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            mode = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// The selector is chosen from state and mode. State 1 gives 1 (mode 0) or 5 (any other
        /// mode); any other state is treated as state 0 and gives 3 or 7. For example, state 0 with
        /// mode 2 sends 7. Any nonzero mode counts as dual-frequency.
        /// </summary>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x49;
            if (state == 1)
            {
                if (mode == 0) AECmd.WriteUShort(1);//REQ_MASK_TIME_STATE_1
                else AECmd.WriteUShort(5);//DUAL_FREQ_REQ_MASK_TIME_STATE_1
            }
            else
            {
                if (mode == 0) AECmd.WriteUShort(3);//REQ_MASK_TIME_STATE_0
                else AECmd.WriteUShort(7);//DUAL_FREQ_REQ_MASK_TIME_STATE_0
            }
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            time = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Uses the same branching as the requested mask time, with each selector one higher: 2, 6,
        /// 4 and 8. Each requested/actual pair differs only by that increment.
        /// </summary>
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x49;
            if (state == 1)
            {
                if (mode == 0) AECmd.WriteUShort(2);//ACTUAL_MASK_TIME_STATE_1
                else AECmd.WriteUShort(6);//DUAL_FREQ_ACTUAL_MASK_TIME_STATE_1
            }
            else
            {
                if (mode == 0) AECmd.WriteUShort(4);//ACTUAL_MASK_TIME_STATE_0
                else AECmd.WriteUShort(8);//DUAL_FREQ_ACTUAL_MASK_TIME_STATE_0
            }
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            time = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Subcommand 0x4A with selector 1 returns the statistics rate as one 16-bit value.
        /// </summary>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x4A;
            AECmd.WriteUShort(1);//GET_STATISTICS_RATE
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            rate = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }
        /// <summary>
        /// Subcommand 0x4B is shared with GetStatisticsPulsingSampleCount: selector 1 here and 2
        /// there, both read as 16-bit counts.
        /// </summary>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x4B;
            AECmd.WriteUShort(1);//STATISTICS_CNT
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            count = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }

        /// <summary>
        /// Selector 2 on 0x4B; decoding matches the plain sample count.
        /// </summary>
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x4B;
            AECmd.WriteUShort(2);//DUAL_FREQ_STATISTICS_CNT
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            count = (ushort)(BitConverter.ToUInt16(AECmd.ReceivedData, 0));
            return err;
        }

        /// <summary>
        /// Subcommand 0x4C serves two fast-ignition values, each returned as four bytes.
        /// </summary>
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x4C;
            // The byte cast does not change what is sent: 1 is widened back and written as a full
            // 16-bit word, just like the uncast selector 2 in the next method.
            AECmd.WriteUShort((byte)1);//FAST_SWEEP_START_DELAY_TIME
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            delay = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            return err;
        }

        /// <summary>
        /// Selector 2 on 0x4C; the count is read as a 32-bit value from bytes 0 to 3.
        /// </summary>
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData AECmd = new AEBusCmdData((byte)0xF8);
            AECmd.SubCommand = 0x4C;
            AECmd.WriteUShort(2);//FAST_MAX_TUNING_COUNT
            int err = Comm.Execute(AECmd);
            if (err != 0)
            {
                return err;
            }
            count = (uint)(BitConverter.ToUInt32(AECmd.ReceivedData, 0));
            return err;
        }
    }
}
