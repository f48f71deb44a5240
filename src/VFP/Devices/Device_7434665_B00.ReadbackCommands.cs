/*
 * Reads settings and live measurements from the device over the bus, one partial-class method per
 * value. Every method follows the same path: build an AECommLibrary.AEBusCmdData for a numeric
 * command, append any selector bytes or shorts that choose a sub-value, run it through
 * Comm.Execute, and on a zero result decode Buscmd.ReceivedData with BitConverter at fixed
 * offsets. A non-zero result is returned at once, so out parameters keep their preset zero and ref
 * parameters keep the caller's value. A few getters also copy the decoded value into shared
 * properties such as MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode and
 * PulseArcMode.
 */
namespace VFP.Devices {
    using System;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;


    partial class Device_7434665_B00 {

        /// <summary>
        /// Reads three ramp values with one command 151 request; all three outputs are zeroed
        /// first, so a failed call leaves them at 0.
        /// </summary>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down) {
            mode = 0;
            up = 0;
            down = 0;

            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(151);
            // State 0 sends selector 4 and any other state sends selector 1; both requests return
            // the same reply layout.
            if(state == 0)
                Buscmd.WriteUShort(4);
            else
                Buscmd.WriteUShort(1);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;

            // The first two reply bytes are skipped; mode, up and down are consecutive 16-bit
            // values at offsets 2, 4 and 6, decoded in host byte order by BitConverter.
            mode = BitConverter.ToUInt16(Buscmd.ReceivedData, 2);
            up = BitConverter.ToUInt16(Buscmd.ReceivedData, 4);
            down = BitConverter.ToUInt16(Buscmd.ReceivedData, 6);

            return result;
        }

        /// <summary>
        /// Shares command 151 with GetRampParameters but sends selector 2; mode is preset to 0 for
        /// the failure path.
        /// </summary>
        public virtual int GetRampMemoryMode(out ushort mode) {
            mode = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(151);
            Buscmd.WriteUShort(2);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;

            // As in GetRampParameters, the value sits after a two-byte prefix, so it is read at
            // offset 2, not 0.
            mode = BitConverter.ToUInt16(Buscmd.ReceivedData, 2);

            return result;

        }

        /// <summary>
        /// Sends command 158 with no selector and reads a 32-bit value from offset 0; on failure
        /// the caller's threshold is left unchanged because it is passed by ref.
        /// </summary>
        public virtual int GetRetuningThreshold(ref UInt32 threshold) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(158);
            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetRetuningThreshold(int state, ref UInt32 threshold) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(158);
            // State maps to a selector byte: 0 sends 2, 1 sends 1, and every other value, negative
            // ones included, sends 3.
            if (state == 0)
                Buscmd.WriteByte(2);
            else if (state == 1)
                Buscmd.WriteByte(1);
            else
                Buscmd.WriteByte(3);
            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Command 159 with no data; the reply's first four bytes become the time.
        /// </summary>
        public virtual int GetTuneTime(ref UInt32 time) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(159);
            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetTuneTime(int state, ref uint time) {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(159);
            // The state is cast straight to a byte with no mapping, so only its low 8 bits are
            // sent in an unchecked context; for example 257 goes out as 1.
            busCmd.WriteByte((byte)state);
            int result = Comm.Execute(busCmd, true);

            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetTuneDelay(int state, ref UInt32 delay) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(160);
            // State 0 sends selector 2 and state 1 sends selector 1; for any other state no byte
            // is written, so command 160 goes out with an empty request.
            if (state == 0)
                Buscmd.WriteByte(2);
            else if (state == 1)
                Buscmd.WriteByte(1);
            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            delay = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Command 161 with no selector; the frequency overloads below reuse this command with a
        /// selector byte that picks which frequency comes back.
        /// </summary>
        public virtual int GetFixedFrequency(ref uint frequency) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(161);
            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }
        public virtual int GetFixedFrequency(int state, ref uint frequency) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(161);
            // Selector mapping for command 161: state 0 sends 6, state 1 sends 4, anything else
            // sends 0; GetMaxFrequency and GetMinFrequency use selectors 2 and 3 of the same
            // command.
            if (state == 0)
                Buscmd.WriteByte(6);
            else if (state == 1)
                Buscmd.WriteByte(4);
            else
                Buscmd.WriteByte(0);

            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Command 161 with selector 2; the reply is decoded as a 32-bit value at offset 0 like the
        /// other 161 readers.
        /// </summary>
        public virtual int GetMaxFrequency(ref uint frequency) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(161);
            Buscmd.WriteByte(2);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Command 161 with selector 3, read the same way as GetMaxFrequency.
        /// </summary>
        public virtual int GetMinFrequency(ref uint frequency) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(161);
            Buscmd.WriteByte(3);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }



        public virtual int GetProcessStatus(out byte[] processStatus) {
            // The four-byte array is allocated before the request, so on failure the caller still
            // gets a non-null array of four zero bytes.
            processStatus = new byte[4];
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(162);
            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            // Only the first four reply bytes are copied; any extra bytes in ReceivedData are
            // ignored.
            Array.Copy(Buscmd.ReceivedData, processStatus, 4);

            return result;
        }

        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4) {

            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(163);
            // Selector 0 asks command 163 for tachometer counts; GetFanSpeedsRPM sends selector 2
            // for the same four-fan layout.
            Buscmd.WriteByte(0);
            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            // Fans 1 to 4 are packed as consecutive 16-bit values at offsets 0, 2, 4 and 6.
            fan1 = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(Buscmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(Buscmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(Buscmd.ReceivedData, 6);

            return result;
        }

        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4) {

            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(163);
            // Selector 2 returns the speeds in RPM using the same offsets as the tach-count reply.
            Buscmd.WriteByte(2);
            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            fan1 = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(Buscmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(Buscmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(Buscmd.ReceivedData, 6);

            return result;
        }

        /// <summary>
        /// Command 168 with no data; one 16-bit value at offset 0.
        /// </summary>
        public virtual int GetExternalFeedback(ref ushort value) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(168);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            value = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Command 169 returns a 16-bit limit that is both handed back and stored in MaxPower.
        /// </summary>
        public virtual int GetUserPowerLimit(ref ushort limit) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(169);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            limit = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);
            // Caching here means MaxPower reflects the device only after a successful read; a
            // failed call leaves it as it was.
            MaxPower = limit;

            return result;
        }

        /// <summary>
        /// Command 170; the decoded limit is also stored in ReflectedPowerLimit, again only on
        /// success.
        /// </summary>
        public virtual int GetUserReflectedLimit(ref ushort limit) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(170);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            limit = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);
            ReflectedPowerLimit = limit;

            return result;
        }

        public virtual int GetUserExternalFeedbackLimit(ref ushort limit) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(171);
            // Selector 0 of command 171 returns the user limit; selector 1, used by
            // GetMaxExternalFeedbackValue, returns the maximum value.
            Buscmd.WriteByte(0);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            limit = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }
        /// <summary>
        /// Command 171 with selector 1; unlike GetUserExternalFeedbackLimit, this reader also
        /// updates MaxExternalLimit.
        /// </summary>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(171);
            Buscmd.WriteByte(1);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            value = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);
            MaxExternalLimit = value;

            return result;
        }

        public virtual int GetPulseMasterSlaveMode(out ushort mode) {
            mode = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            // Command 172 carries a 16-bit sub-command that selects the pulse setting; 1 returns
            // the master/slave mode, which is also cached in PulseMasterSlaveMode.
            Buscmd.WriteShort(1);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);
            PulseMasterSlaveMode = mode;

            return result;
        }

        /// <summary>
        /// Sub-command 2 of command 172; onOff is preset to 0 so a failed read reports 0.
        /// </summary>
        public virtual int GetPulseSyncOutput(out ushort onOff) {
            onOff = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(2);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            onOff = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 4; the delay is a 32-bit value at offset 0, so the reply must carry at least
        /// four bytes.
        /// </summary>
        public virtual int GetPulseSyncInputDelay(ref uint delay) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(4);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            delay = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 5; a 16-bit mode at offset 0.
        /// </summary>
        public virtual int GetPulseMemoryMode(out ushort mode) {
            mode = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(5);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 6; a 16-bit mode at offset 0, zero on failure.
        /// </summary>
        public virtual int GetPulseExplicitEnableMode(out ushort mode) {
            mode = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(6);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetPulseEnabled(out bool enabled) {
            enabled = false;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(7);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            // Sub-command 7; BitConverter.ToBoolean treats any non-zero first byte as true, so
            // 0x01 and 0xFF both give true.
            enabled = BitConverter.ToBoolean(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 8; the mode is also cached in PulseArcMode after a successful read.
        /// </summary>
        public virtual int GetPulseArcManagementMode(out ushort mode) {
            mode = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(8);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);
            PulseArcMode = mode;

            return result;
        }

        /// <summary>
        /// Sub-command 9; the same request the two-argument overload sends for any non-zero state.
        /// </summary>
        public virtual int GetSlaveMaxOnTime(ref uint time) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(9);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }
        public virtual int GetSlaveMaxOnTime(int state, ref uint time) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            // State 0 sends sub-command 19; every other state sends 9, matching the one-argument
            // overload.
            if (state == 0)
                Buscmd.WriteShort(19);
            else
                Buscmd.WriteShort(9);

            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 10; a 16-bit mode at offset 0.
        /// </summary>
        public virtual int GetPulseSyncOutputMode(out ushort mode) {
            mode = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(10);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 11; the duty cycle is read as a 32-bit value, unlike the 16-bit minimum and
        /// maximum duty cycles from sub-commands 16 and 17.
        /// </summary>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(11);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            cycle = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetPulseSyncDelay(int state, ref uint delay) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            
            // State 0 sends sub-command 13 and any other state sends 12; both replies are decoded
            // as a 32-bit delay at offset 0.
            if (state == 0)
                Buscmd.WriteShort(13);
            else
                Buscmd.WriteUShort(12);

            int result = Comm.Execute(Buscmd, true);
            if (result != 0)
                return result;
            delay = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 14; frequency is preset to 0 so a failed read yields 0.
        /// </summary>
        public virtual int GetMinimumPulsingFrequency(out uint frequency) {
            frequency = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(14);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 15, the upper counterpart of sub-command 14 with the same 32-bit reply.
        /// </summary>
        public virtual int GetMaximumPulsingFrequency(out uint frequency) {
            frequency = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(15);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 16; a 16-bit value at offset 0.
        /// </summary>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle) {
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(16);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            dutyCycle = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 17, paired with sub-command 16 and decoded the same way.
        /// </summary>
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle) {
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(17);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            dutyCycle = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sub-command 18; the timeout is a 16-bit value and stays at the caller's value on
        /// failure.
        /// </summary>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(172);
            Buscmd.WriteShort(18);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            timeout = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Command 173 with no data; one 16-bit value at offset 0.
        /// </summary>
        public virtual int GetPowerDissipation(ref ushort dissipation) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(173);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            dissipation = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetDACState(byte device, byte channel, ref ushort value) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(174);
            // The device byte and then the channel byte form the request for command 174; the
            // order matters because the request is positional.
            Buscmd.WriteByte(device);
            Buscmd.WriteByte(channel);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            value = BitConverter.ToUInt16(Buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Command 183's counterpart for inputs: command 180 with selector 0 returns one byte taken
        /// raw from ReceivedData[0].
        /// </summary>
        public virtual int GetUserCardInputLatchData(ref byte data) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(180);
            Buscmd.WriteByte(0);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            data = Buscmd.ReceivedData[0];

            return result;
        }

        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(181);
            Buscmd.WriteByte(0);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            // The array is sized from ReceivedDataLength, so its length follows whatever the
            // device returned; on failure the caller's array reference is not replaced.
            data = new byte[Buscmd.ReceivedDataLength];
            Array.Copy(Buscmd.ReceivedData, data, data.Length);

            return result;
        }

        /// <summary>
        /// Command 181 with selector 1; copied whole, like the other SPI readers.
        /// </summary>
        public virtual int GetSPIMainBoostADCData(ref byte[] data) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(181);
            Buscmd.WriteByte(1);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            data = new byte[Buscmd.ReceivedDataLength];
            Array.Copy(Buscmd.ReceivedData, data, data.Length);

            return result;
        }

        /// <summary>
        /// Command 181 with selector 3; the whole reply is copied into a new array.
        /// </summary>
        public virtual int GetSPIBuckADCData(ref byte[] data) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(181);
            Buscmd.WriteByte(3);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            data = new byte[Buscmd.ReceivedDataLength];
            Array.Copy(Buscmd.ReceivedData, data, data.Length);

            return result;
        }

        /// <summary>
        /// Command 181 with selector 5; same full-length copy as selectors 0, 1 and 3.
        /// </summary>
        public virtual int GetSPIBuckADC25Data(ref byte[] data) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(181);
            Buscmd.WriteByte(5);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            data = new byte[Buscmd.ReceivedDataLength];
            Array.Copy(Buscmd.ReceivedData, data, data.Length);

            return result;
        }

        /// <summary>
        /// Command 182 with selector 0; the three readers of this command share one 16-byte reply
        /// layout.
        /// </summary>
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(182);
            Buscmd.WriteByte(0);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            // Four signed 32-bit values in the order reflected Q, reflected I, forward Q, forward
            // I, at offsets 0, 4, 8 and 12.
            reflectedQ = BitConverter.ToInt32(Buscmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(Buscmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(Buscmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(Buscmd.ReceivedData, 12);

            return result;

        }

        /// <summary>
        /// Selector 1 of command 182; decoded with the same offsets and order as selector 0.
        /// </summary>
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(182);
            Buscmd.WriteByte(1);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            reflectedQ = BitConverter.ToInt32(Buscmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(Buscmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(Buscmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(Buscmd.ReceivedData, 12);

            return result;

        }

        /// <summary>
        /// Selector 2 of command 182; same four-value layout as the two voltage readers.
        /// </summary>
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) {
            AECommLibrary.AEBusCmdData Buscmd = new AECommLibrary.AEBusCmdData(182);
            Buscmd.WriteByte(2);
            int result = Comm.Execute(Buscmd, true);

            if (result != 0)
                return result;
            reflectedQ = BitConverter.ToInt32(Buscmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(Buscmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(Buscmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(Buscmd.ReceivedData, 12);

            return result;

        }

        /// <summary>
        /// Command 183 with selector 0; a single raw byte from ReceivedData[0].
        /// </summary>
        public virtual int GetUserCardOutputLatchData(ref byte data) {
            AECommLibrary.AEBusCmdData buscmd = new AECommLibrary.AEBusCmdData(183);
            buscmd.WriteByte(0);
            int result = Comm.Execute(buscmd, true);

            if (result != 0)
                return result;
            data = buscmd.ReceivedData[0];

            return result;
        }

        /// <summary>
        /// Command 183 with selector 1; same single-byte reply as the user card output latch.
        /// </summary>
        public virtual int GetLEDPanelOutputLatchState(ref byte data) {
            AECommLibrary.AEBusCmdData buscmd = new AECommLibrary.AEBusCmdData(183);
            buscmd.WriteByte(1);
            int result = Comm.Execute(buscmd, true);

            if (result != 0)
                return result;
            data = buscmd.ReceivedData[0];

            return result;
        }

        public virtual int GetRecipeNumSteps(byte recipe, ref int steps) {
            AECommLibrary.AEBusCmdData buscmd = new AECommLibrary.AEBusCmdData(188);
            // Command 188 takes four positional bytes: recipe number, a level byte (0 here for
            // recipe-wide values), a step index (0 when unused), and a field selector; field 0 at
            // level 0 returns the step count.
            buscmd.WriteByte(recipe);
            buscmd.WriteByte(0);
            buscmd.WriteByte(0);
            buscmd.WriteByte(0);
            int result = Comm.Execute(buscmd, true);
            if (result != 0)
                return result;
            steps = BitConverter.ToInt32(buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Level 0, field 1 of command 188 returns the iteration count as a 32-bit value.
        /// </summary>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations) {
            AECommLibrary.AEBusCmdData buscmd = new AECommLibrary.AEBusCmdData(188);
            buscmd.WriteByte(recipe);
            buscmd.WriteByte(0);
            buscmd.WriteByte(0);
            buscmd.WriteByte(1);
            int result = Comm.Execute(buscmd, true);

            if (result != 0)
                return result;
            iterations = BitConverter.ToInt32(buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Level 1 addresses one step: the third byte is the step index, and field 0 returns its
        /// type.
        /// </summary>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType) {
            AECommLibrary.AEBusCmdData buscmd = new AECommLibrary.AEBusCmdData(188);
            buscmd.WriteByte(recipe);
            buscmd.WriteByte(1);
            buscmd.WriteByte(step);
            buscmd.WriteByte(0);
            int result = Comm.Execute(buscmd, true);

            if (result != 0)
                return result;
            stepType = BitConverter.ToInt32(buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Level 1, field 1 returns the step duration as a signed 32-bit value.
        /// </summary>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration) {
            AECommLibrary.AEBusCmdData buscmd = new AECommLibrary.AEBusCmdData(188);
            buscmd.WriteByte(recipe);
            buscmd.WriteByte(1);
            buscmd.WriteByte(step);
            buscmd.WriteByte(1);
            int result = Comm.Execute(buscmd, true);

            if (result != 0)
                return result;
            duration = BitConverter.ToInt32(buscmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Level 1, field 2 returns the step setpoint; the four-argument overload sends the same
        /// bytes for any non-zero state.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint) {
            AECommLibrary.AEBusCmdData buscmd = new AECommLibrary.AEBusCmdData(188);
            buscmd.WriteByte(recipe);
            buscmd.WriteByte(1);
            buscmd.WriteByte(step);
            buscmd.WriteByte(2);
            int result = Comm.Execute(buscmd, true);

            if (result != 0)
                return result;
            setpoint = BitConverter.ToInt32(buscmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint) {
            AECommLibrary.AEBusCmdData buscmd = new AECommLibrary.AEBusCmdData(188);
            buscmd.WriteByte(recipe);
            // State 0 sends 2 instead of 1 as the level byte; step index and field 2 are
            // unchanged, so only that second byte differs between states.
            if (state == 0)
                buscmd.WriteByte(2);
            else
                buscmd.WriteByte(1);
            buscmd.WriteByte(step);
            buscmd.WriteByte(2);
            int result = Comm.Execute(buscmd, true);

            if (result != 0)
                return result;
            setpoint = BitConverter.ToInt32(buscmd.ReceivedData, 0);

            return result;
        }
    }
}
