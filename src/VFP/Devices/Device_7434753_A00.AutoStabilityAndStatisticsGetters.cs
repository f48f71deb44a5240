/*
 * Reads device variables one at a time through the shared get-variable command. Each method builds
 * an AEBusCmdData for opcode 0xF8 and sets SubCommand from the VARIABLE enum. Where one variable
 * groups several values, it also writes a 16-bit selector as the request payload. The command then
 * goes to Comm.Execute. A nonzero result is returned at once: ref outputs keep the caller's value
 * and out outputs stay zero. A zero result leads to decoding ReceivedData with BitConverter at
 * fixed offsets. The methods share no state beyond Comm, so they can be called in any order, and
 * each read costs one exchange.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434753_A00 : AEDevice
    {
        /// <summary>
        /// Reads a 16-bit count for MaxTuningCountPulsing with selector 1. It is the only method
        /// here that writes its selector with WriteShort rather than WriteUShort. Because count is
        /// ref, an error return leaves the caller's value as passed in.
        /// </summary>
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.MaxTuningCountPulsing;

            // The selector goes into the request payload, so it has to be written before
            // Comm.Execute runs.
            Cmd.WriteShort((short)1);
            // Execute's integer result becomes this method's return value. Zero leads to decoding
            // the reply; anything else goes straight back to the caller without touching count.
            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            // BitConverter reads two bytes from index 0 in the host's byte order. On a
            // little-endian host, bytes 0x34, 0x12 give 0x1234 (4660). A reply shorter than two
            // bytes makes BitConverter throw instead of returning an error code.
            count = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Like most single-value getters here, this sends no selector payload. SubCommand alone
        /// names the variable, and the first two reply bytes are the result.
        /// </summary>
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.IgnitionMode;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            mode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Same no-selector pattern: two bytes from the reply's start become LockMode, which is
        /// left unchanged if Execute fails.
        /// </summary>
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.CexLockMode;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            LockMode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// The output is 32 bits wide, but only two reply bytes are read with ToUInt16 and then
        /// widened. For example, bytes 0x10, 0x27 give 10000, and no value above 65535 can come
        /// back from this getter.
        /// </summary>
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.ScanStepSize;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            stepSize = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Reads the two-byte output mode with no selector. An error code leaves OutputMode as the
        /// caller set it.
        /// </summary>
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.CexOutputMode;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            OutputMode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Reads the two-byte threshold mode with no selector, following the same error rule as the
        /// other ref getters.
        /// </summary>
        public virtual int GetGammaThresholdMode(ref UInt16 mode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.GammaThresholdMode;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            mode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// The tuning time and delay values are read as two bytes, so 65535 is the largest each can
        /// report. Compare the four-byte fast-ignition step time further down.
        /// </summary>
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.TuningStepTime;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            time = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.TuningGainDelay;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            delay = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Reads a two-byte filter frequency with no selector. The ref argument is overwritten only
        /// when Execute returns zero.
        /// </summary>
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.IMDFilterFrequency;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            IMDFilterFrequency = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Reads the two-byte phase offset unsigned, so the bytes 0xFF, 0xFF come back as 65535 and
        /// never as a negative offset.
        /// </summary>
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.CEXOutputPhaseOffset;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            OutputPhaseOffset = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// This is the only getter here that decodes a signed value. ToInt16 turns bytes 0xFF, 0xFF
        /// into -1 instead of 65535, so the coefficient can be negative.
        /// </summary>
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.PowerCorrectionCoefficient;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            coeff = System.BitConverter.ToInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Every auto-stability getter uses the AutoStabilitySettings SubCommand and differs only
        /// in the selector written next. The selectors are: 1 mode, 2 start delay, 3 enter
        /// threshold, 4 exit threshold, 5 ramp rate, 6 step size, 7 and 8 tuning thresholds, 9
        /// oscillation monitor. Changing a selector silently reads a different setting.
        /// </summary>
        public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            // Selector 1 picks the mode out of the AutoStabilitySettings group; the reply holds
            // just that one two-byte value.
            Cmd.WriteUShort((ushort)0x0001);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            StabilityMode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            Cmd.WriteUShort((ushort)0x0002);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            StartDelay = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            Cmd.WriteUShort((ushort)0x0003);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            EnterThreshold = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            Cmd.WriteUShort((ushort)0x0004);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            ExitThreshold = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Selector 5 reads the ramp rate; like its neighbours, it decodes two bytes from index 0.
        /// </summary>
        public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            Cmd.WriteUShort((ushort)0x0005);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            rampRate = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetAutoStabilityStepSize(ref UInt16 stepSize)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            Cmd.WriteUShort((ushort)0x0006);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            stepSize = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Selectors 7 and 8 are the two tuning thresholds. They are kept apart only by the value
        /// written here.
        /// </summary>
        public virtual int GetAutoStabilityTuningThreshold1(ref UInt16 threshold)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            Cmd.WriteUShort((ushort)0x0007);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            threshold = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetAutoStabilityTuningThreshold2(ref UInt16 threshold)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            Cmd.WriteUShort((ushort)0x0008);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            threshold = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetAutoStabilityOscillationMonitor(ref UInt16 monitor)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.AutoStabilitySettings;

            Cmd.WriteUShort((ushort)0x0009);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            monitor = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Sends selector 0 under its own SubCommand. The FixedToVariableTuningMode getter below
        /// sends 1 under a different SubCommand, and both decode a two-byte mode.
        /// </summary>
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.VariableToFixedTuningMode;

            Cmd.WriteUShort((ushort)0);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            mode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.FixedToVariableTuningMode;

            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            mode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Both outputs are out parameters, so they are set to zero first. The language requires
        /// them assigned on the error path too, and callers then see 0 rather than stale values.
        /// </summary>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.UserReadbackFilterConfiguration;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            // The reply is packed: byte 0 is UserReadbackDAC and bytes 1 to 4 are the 32-bit time
            // constant, read unaligned from index 1, so at least five bytes are needed. On a
            // little-endian host, 0x02, 0xE8, 0x03, 0x00, 0x00 give DAC 2 and constant 1000.
            UserReadbackDAC = Cmd.ReceivedData[0];
            UserFilterTimeConstant = System.BitConverter.ToUInt32(Cmd.ReceivedData, 1);

            return Error;
        }

        /// <summary>
        /// Returns the whole statistics reply for selector 1 as raw bytes, with no decoding. data
        /// must not be null, since its Length is read before any allocation.
        /// </summary>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsData;

            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;


            // Only an array shorter than the reply is replaced. A large-enough array is reused in
            // place, so repeated polling with one buffer does not allocate.
            if (data.Length < Cmd.ReceivedDataLength)
            {
                data = new Byte[Cmd.ReceivedDataLength];
            }

            // The copy length is ReceivedDataLength, and any part of a caller array longer than
            // the reply is cleared to zero. An array shorter than the reply is replaced by one of
            // exactly the reply length, so the caller's reference may change.
            Array.Copy(Cmd.ReceivedData, data, Cmd.ReceivedDataLength);
            // Example: a 64-byte array and a 40-byte reply copy 40 bytes and clear indexes 40 to
            // 63 (24 bytes). A 30-byte array is first replaced by a 40-byte one, so the clear
            // count is 0.
            Array.Clear(data, Cmd.ReceivedDataLength, data.Length - Cmd.ReceivedDataLength);

            return Error;
        }

        /// <summary>
        /// Unlike the surrounding getters, this method and GetFastIgnitionRampTime are not virtual,
        /// so a derived device class cannot override them.
        /// </summary>
        public int GetFastIgnitionSweepTime(ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.FastIgnitionSweepTime;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            CurrentSweepTime = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Reads the two-byte ramp time with no selector. On failure CurrentRampTime keeps its
        /// incoming value.
        /// </summary>
        public int GetFastIgnitionRampTime(ref UInt16 CurrentRampTime)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.FastIgnitionRampTime;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            CurrentRampTime = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Selector 0 under MeasuredPulsingParameters reads the PSyncIn measurement. Selector 1 in
        /// the next method reads the RF output, and both replies share one layout.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            cmd.SubCommand = (byte)VARIABLE.MeasuredPulsingParameters;

            cmd.WriteUShort((ushort)0);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // The layout is bytes 0 to 3 frequency as UInt32, then bytes 4 and 5 duty cycle as
            // UInt16, six bytes in all. On a little-endian host, 0x40, 0x0D, 0x03, 0x00, 0xF4,
            // 0x01 give frequency 200000 and duty cycle 500.
            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }

        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            cmd.SubCommand = (byte)VARIABLE.MeasuredPulsingParameters;

            cmd.WriteUShort((ushort)1);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // Decoded exactly as in the PSyncIn getter; only the selector written before Execute
            // differs.
            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }

        /// <summary>
        /// The ReflectedFaultParameters getters choose by selector: 1 and 3 both fill a fault
        /// timeout, 2 fault threshold, 4 warning timeout, 5 warning threshold, 6 warning count, 7
        /// fault count. Selectors 1, 2 and 5 decode two bytes; 3, 4, 6 and 7 decode four.
        /// </summary>
        public virtual int GetReflectedFaultTimeout(out UInt16 FaultTimeout)
        {
            FaultTimeout = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.ReflectedFaultParameters;

            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;

            FaultTimeout = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetReflectedFaultThreshold(out UInt16 FaultThreshold)
        {
            FaultThreshold = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.ReflectedFaultParameters;

            Cmd.WriteUShort((ushort)2);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;

            FaultThreshold = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// This overload shares its name with the one above and differs only in the out parameter's
        /// type. C# chooses by the declared type of the variable passed. A UInt16 sends selector 1
        /// and reads two bytes; a UInt32 sends selector 3 and reads four. A call with out var
        /// cannot be resolved between them.
        /// </summary>
        public virtual int GetReflectedFaultTimeout(out UInt32 FaultTimeout)
        {
            FaultTimeout = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.ReflectedFaultParameters;

            Cmd.WriteUShort((ushort)3);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;

            FaultTimeout = System.BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Selector 4 returns a four-byte warning timeout. It is read whole with ToUInt32, so the
        /// full 32-bit range reaches the caller.
        /// </summary>
        public virtual int GetReflectedWarningTimeout(out UInt32 WarningTimeout)
        {
            WarningTimeout = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.ReflectedFaultParameters;

            Cmd.WriteUShort((ushort)4);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;

            WarningTimeout = System.BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetReflectedWarningThreshold(out UInt16 WarningThreshold)
        {
            WarningThreshold = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.ReflectedFaultParameters;

            Cmd.WriteUShort((ushort)5);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;

            WarningThreshold = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// The warning and fault counts (selectors 6 and 7) are four-byte values. Each takes its
        /// own exchange, so reading both costs two calls.
        /// </summary>
        public virtual int GetReflectedWarningCount(out UInt32 WarningCount)
        {
            WarningCount = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.ReflectedFaultParameters;

            Cmd.WriteUShort((ushort)6);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;

            WarningCount = System.BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetReflectedFaultCount(out UInt32 FaultCount)
        {
            FaultCount = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.ReflectedFaultParameters;

            Cmd.WriteUShort((ushort)7);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;

            FaultCount = System.BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Reads the two-byte sweep mode with no selector, leaving mode unchanged on an error code.
        /// </summary>
        public virtual int GetSweepAutoFrequencyMode(ref UInt16 mode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.SweepAutoFrequencyMode;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            mode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// PulseMeasurementWarningThreshold holds two thresholds. Selector 1 is the frequency
        /// threshold read here, and selector 2 in the next method is the duty-cycle threshold.
        /// </summary>
        public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.PulseMeasurementWarningThreshold;

            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            threshold = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.PulseMeasurementWarningThreshold;

            Cmd.WriteUShort((ushort)2);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            threshold = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Reads seven status values from one reply with selector 1. Every output is zeroed first,
        /// so an error return gives a defined all-zero result.
        /// </summary>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(
            out UInt16 freqError, out UInt16 dutyError
            , out Byte freqWarning, out Byte dutyWarning
            , out Byte freqFault, out Byte dutyFault
            , out Byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.PulsingMeasurementErrorsAndWarnings;
            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            // The layout is nine bytes: two UInt16 errors at offsets 0 and 2, then single bytes at
            // 4 to 8 for frequency warning, duty warning, frequency fault, duty fault and
            // high-power fault. A reply shorter than nine bytes throws on these reads instead of
            // returning an error.
            freqError = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);
            dutyError = System.BitConverter.ToUInt16(Cmd.ReceivedData, 2);
            freqWarning = Cmd.ReceivedData[4];
            dutyWarning = Cmd.ReceivedData[5];
            freqFault = Cmd.ReceivedData[6];
            dutyFault = Cmd.ReceivedData[7];
            hiPowerFault = Cmd.ReceivedData[8];

            return Error;
        }

        /// <summary>
        /// Reads the two-byte low-scale value with no selector. lowScale is zeroed first because it
        /// is an out parameter.
        /// </summary>
        public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.UserCardLowScaleValue;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            lowScale = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// The StatisticsPulseMask getters choose by selector: 0 mode, 1 requested time, 2 actual
        /// time, 5 requested percent, 6 actual percent. Requested and actual values come from
        /// separate selectors, so comparing them takes two exchanges.
        /// </summary>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsPulseMask;

            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            time = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsPulseMask;

            Cmd.WriteUShort((ushort)2);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            time = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsPulseMask;

            Cmd.WriteUShort((ushort)0);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            mode = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetRequestedStatisticsPulseMaskPercent(ref UInt16 percent)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsPulseMask;

            Cmd.WriteUShort((ushort)5);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            percent = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetActualStatisticsPulseMaskPercent(ref UInt16 percent)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsPulseMask;

            Cmd.WriteUShort((ushort)6);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            percent = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Selector 1 under StatisticsSample returns the sample rate as two bytes from the reply's
        /// start.
        /// </summary>
        public virtual int GetStatisticsSampleRate(ref UInt16 rate)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsSample;

            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            rate = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Under StatisticsSampleCount, selector 1 gives the sample count here and selector 2 in
        /// the next method gives the pulsing sample count.
        /// </summary>
        public virtual int GetStatisticsSampleCount(ref UInt16 count)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsSampleCount;

            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            count = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.StatisticsSampleCount;

            Cmd.WriteUShort((ushort)2);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            count = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// FastIgnitionStartTuningSettings uses selector 1 for the start delay, 2 for the max
        /// tuning count and 3 for the step time. Each is read as a four-byte UInt32, unlike the
        /// two-byte tuning count and step time read by the earlier getters.
        /// </summary>
        public virtual int GetFastIgnitionStartDelay(ref UInt32 delay)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.FastIgnitionStartTuningSettings;

            Cmd.WriteUShort((ushort)1);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            delay = System.BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetFastIgnitionMaxTuningCount(ref UInt32 count)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.FastIgnitionStartTuningSettings;

            Cmd.WriteUShort((ushort)2);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            count = System.BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Error;
        }

        public virtual int GetFastIgnitionTuningStepTime(ref UInt32 time)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.FastIgnitionStartTuningSettings;

            Cmd.WriteUShort((ushort)3);

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            time = System.BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Error;
        }

        /// <summary>
        /// Sends no selector. The reply carries three consecutive UInt16 values at offsets 0, 2 and
        /// 4 (minimum, maximum, inflection), so it needs at least six bytes.
        /// </summary>
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.PulsingMeasurementDelays;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;

            minimum = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);
            maximum = System.BitConverter.ToUInt16(Cmd.ReceivedData, 2);
            inflection = System.BitConverter.ToUInt16(Cmd.ReceivedData, 4);

            return Error;
        }

        /// <summary>
        /// Reads a two-byte direction value with no selector. As with the other ref getters, dir
        /// keeps the caller's value when Execute returns nonzero.
        /// </summary>
        public virtual int GetFrequencyStepDirection(ref UInt16 dir)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8); // Get Variable Subcommand Opcode.

            Cmd.SubCommand = (byte)VARIABLE.FrequencyStepDirection;

            int Error = Comm.Execute(Cmd, true);

            if (Error != 0) return Error;
            dir = System.BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Error;
        }
    }
}
