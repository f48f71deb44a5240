/*
 * Reads configuration, tuning, fan, limit and pulsing values from the device over the AE bus, one
 * public getter per value. Every getter follows the same sequence: build an AEBusCmdData for a
 * command code, optionally write a selector that picks a sub-value, run it through Comm.Execute,
 * return any nonzero result at once, and only on zero decode ReceivedData with BitConverter into
 * the caller's parameters. Several getters share one command code and differ only in their
 * selector, and some overloads map a state number onto a selector. A few getters also copy the
 * decoded value into class members, so a successful call refreshes that shared state as well as
 * the caller's variable.
 */
using AECommLibrary;
using System;

namespace VFP.Devices
{
    /// <summary>
    /// Methods on this device for obtaining AE Bus data
    /// </summary>
    internal partial class Device_7434762_A00 : AEDevice
    {
        /// <summary>
        /// Sends selector 0x10 on the hidden device description command and returns the reply as
        /// text. A nonzero result from Comm.Execute is passed straight back and partNum keeps
        /// whatever the caller put in it, so callers must test the return value before using the
        /// string.
        /// </summary>
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.HiddenBusDeviceDescription);
            d.WriteByte(0x10);
            // Zero means success throughout this file; any other value is returned unchanged and
            // no reply bytes are read.
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            // Only the first ReceivedDataLength bytes are decoded, so buffer contents past the
            // reply are ignored, and Trim strips leading and trailing whitespace. Encoding.Default
            // is platform dependent, so bytes outside ASCII may decode differently between
            // runtimes.
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Same request as GetConfigFile2PartNumber but with selector 0x11, decoded and trimmed the
        /// same way.
        /// </summary>
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.HiddenBusDeviceDescription);
            d.WriteByte(0x11);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Selector 0x12 on the same command; the decoded text is handed back through the parameter
        /// named partNum.
        /// </summary>
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.HiddenBusDeviceDescription);
            d.WriteByte(0x12);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            partNum = System.Text.Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Reads the first two reply bytes as an unsigned 16-bit value in the host's byte order, as
        /// every BitConverter call here does.
        /// </summary>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.CEX);
            d.WriteByte(0x00);       // CEX Output mode
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            PhaseOffset = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Selector 0x00 returns only the 32-bit timeout at offset 0; GetTuningTimeoutValues uses
        /// 0x01 on the same command to get the full record.
        /// </summary>
        public virtual int GetTuningTimeout(ref uint time)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuningTimeout);
            d.WriteByte(0x00);       // Tuning Timeout Time Only
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            time = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// The 0x01 reply is read as a 10-byte record: the uint time at offset 0, then three
        /// ushorts at offsets 4, 6 and 8 for mode, state 1 gamma and state 0 gamma. All four ref
        /// parameters are left untouched on failure.
        /// </summary>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuningTimeout);
            d.WriteByte(0x01);       // Tuning Timeout Parameters
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            time = BitConverter.ToUInt32(d.ReceivedData, 0);
            mode = BitConverter.ToUInt16(d.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(d.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(d.ReceivedData, 8);
            return result;
        }

        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // An out parameter must be assigned before any return, so it is zeroed first; on a
            // failed command the caller sees 0 rather than a stale value.
            timer = 0;
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.Watchdog);
            d.WriteByte(0x00);       // Watchdog timer value
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            timer = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // No selector is written, so the request carries only the command code.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.AEBusTimeout);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            time = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // Minimum, maximum and start frequency each have their own command code, take no
            // payload and return a 32-bit value at offset 0.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuneFrequencyMin);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuneFrequencyMax);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuneStartFrequency);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // State: 0 - state 0, 1 - State 1
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            // State 0 sends selector 0x02 and state 1 sends 0x01. Any other state writes nothing,
            // which makes the request identical to the parameterless GetTuningStartFrequency.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuneStartFrequency);
            if (state == 0)
            {
                d.WriteByte(0x02);
            }
            else if (state == 1)
            {
                d.WriteByte(0x01);
            }
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FrequencyMode);
            // This is the same request GetFrequencyMode(int, ref ushort) sends for any state other
            // than 0 or 1.
            d.WriteByte(0x00);       // State 0 and 1 mode.
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            // State 0 maps to 0x02, state 1 to 0x01, and every other value to 0x00, so for example
            // state 5 returns the same mode as the parameterless overload.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FrequencyMode);
            if (state == 0)
            {
                d.WriteByte(0x02);
            }
            else if (state == 1)
            {
                d.WriteByte(0x01);
            }
            else
            {
                d.WriteByte(0x00);
            }
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FrequencyRamping);
            // With no selector the reply is read as three ushorts at offsets 0, 2 and 4 for mode,
            // ramp up and ramp down.
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            up = BitConverter.ToUInt16(d.ReceivedData, 2);
            down = BitConverter.ToUInt16(d.ReceivedData, 4);
            return result;
        }

        // State: 0 - state 0, 1 - State 1
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            // The selector here is a 16-bit value: state 0 sends 0x04 and every other state, not
            // only 1, sends 0x01.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FrequencyRamping);
            if (state == 0)
            {
                d.WriteUShort(0x04);
            }
            else
            {
                d.WriteUShort(0x01);
            }
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            // With a selector the three fields are read two bytes later than in the parameterless
            // overload, at offsets 2, 4 and 6.
            mode = BitConverter.ToUInt16(d.ReceivedData, 2);
            up = BitConverter.ToUInt16(d.ReceivedData, 4);
            down = BitConverter.ToUInt16(d.ReceivedData, 6);
            return result;
        }

        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FrequencyRamping);
            // Selector 2 on the ramping command; as with the other ushort selectors, the result is
            // read from offset 2, not 0.
            d.WriteUShort(2); // Ramping Memory Mode
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 2);
            return result;
        }

        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FrequencyRamping);
            // Selector 5 on the same ramping command, again decoded from offset 2.
            d.WriteUShort(5); // Ramping Configuration Mode
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 2);
            return result;
        }

        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // No selector, so the 32-bit threshold at offset 0 is whatever the device returns for
            // an empty request.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.RetuningThreshold);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            threshold = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        //State - 0: state 0, 1: state 1 
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.RetuningThreshold);
            // State 0 sends 0x02, state 1 sends 0x01, and any other value sends 0x03.
            if (state == 0)
            {
                d.WriteByte(0x02);
            }
            else if (state == 1)
            {
                d.WriteByte(0x01);
            }
            else
            {
                d.WriteByte(0x03);
            }
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            threshold = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetTuneTime(ref uint time)
        {
            // Parameterless form sends only the command code and reads a uint at offset 0.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuneTime);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            time = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;

        }

        //State - 0: state 0, 1: state 1 
        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuneTime);
            // Unlike the other state overloads, the state is cast straight to a byte instead of
            // being mapped, so state 0 sends 0x00 and state 1 sends 0x01. The cast keeps only the
            // low byte, so for example 256 also sends 0x00.
            d.WriteByte((byte)state);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            time = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;

        }

        public virtual int GetTuneDelay(ref uint delay)
        {
            // Sends no selector and decodes the 32-bit delay from offset 0.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuneDelay);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            delay = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;

        }

        // State - 0: state 0, 1: state 1 
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.TuneDelay);
            // State 0 sends 0x02 and state 1 sends 0x01; any other state sends no selector and
            // matches the parameterless GetTuneDelay.
            if (state == 0)
            {
                d.WriteByte(0x02);
            }
            else if (state == 1)
            {
                d.WriteByte(0x01);
            }
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            delay = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;

        }

        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // Without a selector the fixed-frequency command returns a uint at offset 0.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FixedFrequency);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        //State - 0: state 0, 1: state 1 
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FixedFrequency);
            // State 0 sends 0x06, state 1 sends 0x04, and any other value sends 0x00.
            // GetMaxFrequency and GetMinFrequency reuse this command code with 0x02 and 0x03.
            if (state == 0)
            {
                d.WriteByte(0x06);
            }
            else if (state == 1)
            {
                d.WriteByte(0x04);
            }
            else
            {
                d.WriteByte(0x00);
            }
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FixedFrequency);
            // Selector 0x02 on the fixed-frequency command; the reply is read as a uint at offset
            // 0.
            d.WriteByte(0x02);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.FixedFrequency);
            // Selector 0x03 on the same command, decoded the same way as GetMaxFrequency.
            d.WriteByte(0x03);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before the command runs, so on failure the caller gets four
            // zero bytes rather than null; on success the first four reply bytes are copied in.
            processStatus = new byte[4];
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.ProcessStatus);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            Array.Copy(d.ReceivedData, processStatus, 0x04);
            return result;
        }

        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            // Four ushorts at offsets 0, 2, 4 and 6 give fans 1 to 4; only the selector differs
            // from GetFanSpeedsRPM, which sends 0x02.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.Fan);
            d.WriteByte(0x00);       // Indicates read fan speeds in tacho counts
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            fan1 = BitConverter.ToUInt16(d.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(d.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(d.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(d.ReceivedData, 6);
            return result;
        }

        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            // Same command and record layout as GetFanSpeedsTachCounts, with selector 0x02.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.Fan);
            d.WriteByte(0x02);       // Indicates read fan speeds in RPM
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            fan1 = BitConverter.ToUInt16(d.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(d.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(d.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(d.ReceivedData, 6);
            return result;
        }

        public virtual int GetExternalFeedback(ref ushort value)
        {
            // No selector; the value is the first two reply bytes.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.ReadExternalFeedback);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            value = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            // Besides returning the limit, a successful call stores it in MaxPower, so anything
            // reading MaxPower sees the last value fetched here. On failure MaxPower is not
            // changed.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.ReadUserForwardPowerLimit);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            limit = BitConverter.ToUInt16(d.ReceivedData, 0);
            MaxPower = limit;
            return result;
        }

        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            // Also updates ReflectedPowerLimit on success, in the same way GetUserPowerLimit
            // updates MaxPower.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.ReadUserReflectedPowerLimit);
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            limit = BitConverter.ToUInt16(d.ReceivedData, 0);
            ReflectedPowerLimit = limit;
            return result;
        }

        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            // Selector 0x00 reads the user limit; GetMaxExternalFeedbackValue sends 0x01 on the
            // same command code.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.ReadUserExternalFeedbackLimit);
            d.WriteByte(0x00);           //  User's external feedback limit
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            limit = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.ReadUserExternalFeedbackLimit);
            d.WriteByte(0x01);           // Maximum External Feedback value
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            value = BitConverter.ToUInt16(d.ReceivedData, 0);
            // Only this getter, not GetUserExternalFeedbackLimit, caches its value, here in
            // MaxExternalLimit.
            MaxExternalLimit = value;
            return result;
        }

        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            // The pulsing command takes a 16-bit selector written with WriteShort, unlike the
            // single-byte selectors used elsewhere. All pulsing getters read their value from
            // offset 0.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.PulsingParameters);
            d.WriteShort(0x0001);        // Pulse Mode (Disable/Master/Slave)
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            // The mode is also cached in PulseMasterSlaveMode, but only when the command succeeds.
            PulseMasterSlaveMode = mode;
            return result;
        }
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            // Selector 0x0002 returns the sync output setting as a ushort from offset 0; onOff is
            // zeroed first so a failed call reports 0.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.PulsingParameters);
            d.WriteShort(0x0002);        // Pulse Output (Off/ON/Off_SetpointFollower)
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            onOff = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            // The delay is decoded as a 32-bit value, while most other pulsing selectors return a
            // 16-bit value.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.PulsingParameters);
            d.WriteShort(0x0004);        // Pulse Delay (Time from rising edge to measure_delay (sync in to start output)
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            delay = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            // Selector 0x0005; mode stays 0 if the command fails.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.PulsingParameters);
            d.WriteShort(0x0005);        // Pulse Memory Mode
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            // Selector 0x0006; mode is zeroed first and only overwritten on success.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.PulsingParameters);
            d.WriteShort(0x0006);        // Pulse Explicit Enable Mode (Always enabled/state1/... / State1_Level2)
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.PulsingParameters);
            d.WriteShort(0x0007);        // Pulse Enable 
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            // BitConverter.ToBoolean inspects only the byte at offset 0 and yields true for any
            // nonzero value.
            enabled = BitConverter.ToBoolean(d.ReceivedData, 0);
            return result;
        }
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            // Selector 0x0008; besides the out value, a successful read is also cached in
            // PulseArcMode.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.PulsingParameters);
            d.WriteShort(0x0008);        // Pulse Arc Management Mode
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            // This cache is written only after success, so a failed call leaves PulseArcMode as it
            // was.
            PulseArcMode = mode;
            return result;
        }
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            // Selector 0x0009 returns a 32-bit time at offset 0, and time keeps the caller's value
            // if the command fails.
            AEBusCmdData d = new AEBusCmdData((Byte)VFP.Devices.AEBusCmdCodes.PulsingParameters);
            d.WriteShort(0x0009);        // Maximum slave on time
            int result = Comm.Execute(d, true);
            if (result != 0) return result;
            time = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }
    }
}
