/*
 * Reads configuration and readback values from the device, one query per method. Each method
 * builds an AEBusCmdData tagged with a DeviceParameterID byte and sometimes appends a selector
 * that picks a sub-value or state. It then sends the request through the shared Comm object and
 * decodes fixed offsets of ReceivedData with BitConverter. Every method returns the integer from
 * Comm.Execute and writes its outputs only when that result is zero, so a failure leaves ref
 * arguments as the caller passed them and out arguments at the defaults set first. Several
 * overloads take a state argument that is translated into a different selector for the same
 * parameter ID. A few getters also copy the decoded value into class members, so calling them
 * refreshes that cached state as a side effect.
 */
using System;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.DataLogging;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434726_A00
    {
        #region IFrequencyTuningMaskTime

        /// <summary>
        /// Queries the Inited parameter with selector byte 1 and unpacks a 10-byte reply. A uint at
        /// offsets 0-3 goes into time, then three ushorts at 4-5, 6-7 and 8-9 go into mode,
        /// state1Gamma and state0Gamma. All four are ref, so after a failed call they keep the
        /// caller's values.
        /// </summary>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref
            ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.Inited);
            cmdData.WriteByte(1);
            int result = Comm.Execute(cmdData, true);
            // A nonzero code from Execute is passed straight back and ReceivedData is never read;
            // only zero counts as success here.
            if (result != 0)
                return result;
            // BitConverter decodes in the machine's byte order, so on a little-endian host the
            // reply bytes 10 27 00 00 (hex) give time = 10000. A reply shorter than 10 bytes makes
            // one of these reads throw instead of returning an error code.
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 8);
            return result;
        }

        #endregion IFrequencyTuningMaskTime

        #region IWatchdog Members

        /// <summary>
        /// Reads the watchdog timer with selector byte 0. timer is zeroed first so it is defined
        /// even when the call fails; on success it holds the first two reply bytes.
        /// </summary>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.WatchdogTimer);
            cmdData.WriteByte(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            timer = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion IWatchdog Members

        #region ISerialPort Members & Settings

        /// <summary>
        /// Sends the BusTimeout query with no payload and decodes the first two reply bytes as the
        /// timeout. time stays 0 if Execute reports an error.
        /// </summary>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.BusTimeout);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion ISerialPort Members & Settings

        #region IFrequency

        /// <summary>
        /// Reads MinimumFrequency with an empty payload, and the 4-byte value at offset 0 becomes
        /// frequency. Because frequency is ref, it is left unchanged when Execute returns nonzero.
        /// </summary>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.MinimumFrequency);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Same exchange as the minimum getter but with the MaximumFrequency ID. The reply layout
        /// is the same single uint at offset 0.
        /// </summary>
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.MaximumFrequency);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// This form sends StartFrequency without any selector. The state overload below sends the
        /// same bytes for any state other than 0 or 1.
        /// </summary>
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.StartFrequency);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Maps state to a selector byte: 0 sends 2 and 1 sends 1. Any other value, for example 5,
        /// appends nothing, so the device sees exactly the parameterless request.
        /// </summary>
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.StartFrequency);
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sends FrequencyMode with selector 0, the same request the state overload builds for any
        /// state other than 0 or 1.
        /// </summary>
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FrequencyMode);
            cmdData.WriteByte(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// State 0 selects 2, state 1 selects 1 and every other state selects 0, so
        /// GetFrequencyMode(7, ref m) reads the same value as GetFrequencyMode(ref m). In every
        /// case the mode is taken from the first two reply bytes.
        /// </summary>
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FrequencyMode);
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// With no selector, the ramping reply is read as three consecutive ushorts starting at
        /// offset 0: mode at 0-1, up at 2-3 and down at 4-5. All three are zeroed first, so a
        /// failed call returns zeros.
        /// </summary>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FrequencyEdgeRampingSettings);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return result;
        }

        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FrequencyEdgeRampingSettings);

            // The selector is written as a ushort rather than a byte: 4 for state 0 and 1 for
            // every other state, including negative values.
            if (state == 0)
                cmdData.WriteUShort(4); //Off State
            else
                cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // With a selector, the three values sit one ushort later than in the parameterless
            // overload, at offsets 2, 4 and 6. The first two reply bytes are skipped, so the reply
            // must be at least 8 bytes long.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            up = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            down = BitConverter.ToUInt16(cmdData.ReceivedData, 6);

            return result;
        }

        /// <summary>
        /// Uses the ramping parameter with ushort selector 2. Like the state overload above, it
        /// takes the value from offsets 2-3 rather than 0-1.
        /// </summary>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FrequencyEdgeRampingSettings);
            cmdData.WriteUShort(2);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Ramping selector 5, again decoded from reply offsets 2-3; mode stays 0 if the call
        /// fails.
        /// </summary>
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FrequencyEdgeRampingSettings);
            cmdData.WriteUShort(5);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Threshold read with an empty payload; the value is the 4-byte uint at offset 0.
        /// </summary>
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.RetuningThreshold);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// State 0 sends 2, state 1 sends 1 and every other state sends 3. Unlike the
        /// start-frequency overload, a selector is always present, so no state falls back to the
        /// parameterless request.
        /// </summary>
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.RetuningThreshold);
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(3);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// InitialTuneTime read without a selector; the reply's first four bytes are the time.
        /// </summary>
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.InitialTuneTime);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.InitialTuneTime);
            // State is cast straight to the selector byte with no mapping, so 0 sends 0 and 1
            // sends 1, unlike the nearby overloads that turn 0 into 2. In an unchecked context a
            // state of 257 keeps only its low byte and sends 1.
            cmdData.WriteByte((byte)state);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// InitialTuneDelay has only this state form. State 0 sends 2, state 1 sends 1, and any
        /// other state sends no selector at all.
        /// </summary>
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.InitialTuneDelay);
            if (state == 0)
                cmdData.WriteByte(2); //Off State
            else if (state == 1)
                cmdData.WriteByte(1);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion IFrequency

        #region IReadout

        /// <summary>
        /// FixedFrequency with no selector. The next three getters use the same ID and differ only
        /// in the selector byte they append.
        /// </summary>
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FixedFrequency);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Selector mapping for FixedFrequency: state 0 sends 6, state 1 sends 4, and anything else
        /// sends 0. Together with selectors 2 and 3 below, the selector byte is the only thing that
        /// distinguishes these four reads.
        /// </summary>
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FixedFrequency);
            if (state == 0)
                cmdData.WriteByte(6);
            else if (state == 1)
                cmdData.WriteByte(4);
            else
                cmdData.WriteByte(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads through the FixedFrequency ID with selector 2, not through the MaximumFrequency ID
        /// used by GetMaximumTuningFrequency. The result is the first four reply bytes.
        /// </summary>
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FixedFrequency);
            cmdData.WriteByte(2);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// FixedFrequency with selector 3; same uint layout at offset 0 as its siblings.
        /// </summary>
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FixedFrequency);
            cmdData.WriteByte(3);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// processStatus is allocated before the call, so the caller always gets a 4-byte array,
        /// all zeros if Execute fails. On success exactly the first four reply bytes are copied:
        /// extra bytes are ignored, and a shorter reply makes Array.Copy throw.
        /// </summary>
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.ProcessStatus);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            Array.Copy(cmdData.ReceivedData, processStatus, 4);
            return result;
        }

        /// <summary>
        /// FanSpeed with selector 0 returns four ushorts back to back. fan1 to fan4 take offsets 0,
        /// 2, 4 and 6, so the reply must be at least 8 bytes.
        /// </summary>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FanSpeed);
            cmdData.WriteByte(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 6);
            return result;
        }

        /// <summary>
        /// Same layout and parameter ID as the tach-count read; only selector 2 in place of 0
        /// distinguishes this reading.
        /// </summary>
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.FanSpeed);
            cmdData.WriteByte(2);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 6);
            return result;
        }

        /// <summary>
        /// No selector is sent; the feedback value is the first two reply bytes.
        /// </summary>
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.ExternalFeedback);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion IReadout

        #region IOperatingLimits

        /// <summary>
        /// Besides returning the limit through the ref argument, stores it in MaxPower. A failed
        /// call updates neither, so MaxPower keeps its previous value.
        /// </summary>
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.UserPowerLimit);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxPower = limit;
            return result;
        }

        /// <summary>
        /// Same pattern for the reflected limit, which is mirrored into ReflectedPowerLimit only
        /// after a successful read.
        /// </summary>
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.UserReflectedLimit);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            ReflectedPowerLimit = limit;
            return result;
        }

        /// <summary>
        /// UserExtFeedbackLimit with selector 0 returns the limit. Unlike the selector-1 read
        /// below, it leaves the class state untouched.
        /// </summary>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.UserExtFeedbackLimit);
            cmdData.WriteByte(0);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Selector 1 on the same ID returns a different value. This value is also cached in
        /// MaxExternalLimit when the call succeeds.
        /// </summary>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.UserExtFeedbackLimit);
            cmdData.WriteByte(1);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxExternalLimit = value;
            return result;
        }

        #endregion IOperatingLimits

        #region IPulsing

        /// <summary>
        /// Every pulsing getter below shares the PulsingMode ID and differs only in the 16-bit
        /// sub-selector written first. Here 1 reads the mode, which on success is also stored in
        /// PulseMasterSlaveMode.
        /// </summary>
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(1);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            PulseMasterSlaveMode = mode;
            return result;
        }

        /// <summary>
        /// Sub-selector 2; the reply's first two bytes are the on/off value, and onOff is 0 on
        /// failure.
        /// </summary>
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(2);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            onOff = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 4 decodes a 4-byte value, unlike most pulsing reads, which take a ushort.
        /// delay is ref and keeps the caller's value on failure.
        /// </summary>
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(4);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 5, ushort at offset 0.
        /// </summary>
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(5);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 6, ushort at offset 0.
        /// </summary>
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(6);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 7. BitConverter.ToBoolean looks only at byte 0 and treats any nonzero value
        /// as true, so both 0x01 and 0xFF give enabled = true.
        /// </summary>
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(7);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 8. On success the mode is also stored in PulseArcMode, so this call
        /// refreshes that member.
        /// </summary>
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(8);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            PulseArcMode = mode;
            return result;
        }

        /// <summary>
        /// Sub-selector 9 reads a 4-byte time. The state overload below sends the same sub-selector
        /// for every state except 0.
        /// </summary>
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(9);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// State 0 switches to sub-selector 19. Any other state uses 9, which is identical to the
        /// parameterless request.
        /// </summary>
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            if (state == 0)
                cmdData.WriteShort(19);
            else
                cmdData.WriteShort(9);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 10, decoded as a ushort from the first two reply bytes.
        /// </summary>
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(10);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 11 returns the duty cycle as a uint, whereas the duty-cycle limits further
        /// down decode ushorts.
        /// </summary>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(11);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            cycle = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// State 0 sends sub-selector 13 and any other state sends 12. The result is a uint at
        /// offset 0 either way.
        /// </summary>
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            if (state == 0)
            {
                cmdData.WriteShort(13);
            }
            else
            {
                cmdData.WriteUShort(12);
            }
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 14, decoded as a uint; frequency is 0 if the call fails.
        /// </summary>
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(14);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 15, the same uint layout as selector 14.
        /// </summary>
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(15);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 16, decoded as a two-byte value; dutyCycle is 0 on failure.
        /// </summary>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(16);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 17, the same ushort layout as selector 16.
        /// </summary>
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(17);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 18. timeout is ref, so it keeps the caller's value when Execute fails.
        /// </summary>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteShort(18);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            timeout = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selectors 23 to 26 each decode a ushort at offset 0 and zero their out value first;
        /// this one sends 23.
        /// </summary>
        public virtual int GetPSyncInFrequencyMultiplier(out ushort multiplier)
        {
            multiplier = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteUShort(23);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            multiplier = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 24, two-byte result at offset 0.
        /// </summary>
        public virtual int GetPSyncInGlobalOnTime(out ushort onTime)
        {
            onTime = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteUShort(24);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            onTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 25, two-byte result at offset 0.
        /// </summary>
        public virtual int GetPSyncInGlobalOnTimeMultiplier(out ushort multiplier)
        {
            multiplier = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteUShort(25);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            multiplier = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-selector 26, two-byte result at offset 0.
        /// </summary>
        public virtual int GetPSyncInOffStateDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PulsingMode);
            cmdData.WriteUShort(26);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion IPulsing

        /// <summary>
        /// Sits outside the regions but follows the same pattern: PowerDissipation is sent with no
        /// payload, and the value is the first two reply bytes.
        /// </summary>
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceParameterID.PowerDissipation);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;
            dissipation = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }
    }
}
