/*
 * Wraps individual device commands as virtual methods on the device class. Each method builds an
 * AEBusCmdData for a numeric command code, optionally sets a subcommand, and appends a payload of
 * bytes, shorts or ints in a fixed order. It then sends the command through Comm.Execute with the
 * same second argument every time. Setters return the execution result directly; getters return it
 * too, and only when it is zero do they read fixed offsets of ReceivedData into their ref or out
 * parameters. Many methods share one command code and use a leading selector value to tell the
 * device which item or state is meant, so payload order is what keeps them apart.
 * SetMaximumCurrentOutputLimit is the only method that touches class state, caching
 * MaxCurrentLimit after a successful write.
 */
namespace VFP.Devices
{
    using System;
    using System.Text;
    using AECommLibrary;

    internal partial class Device_7434752_A00 : AEDevice
    {
        /// <summary>
        /// Sends command 0x76, subcommand 0x59, with selector byte 0x11, then a state byte, then
        /// Timeout; the next two methods differ only in selector (0x12 and 0x13). A state of 0 is
        /// sent as 0x02 and any other value, negatives included, as 0x00, so state 1 and state 5
        /// produce the same payload.
        /// </summary>
        public virtual int SetModelBasedPhaseAngleFaultTimeout(int state, uint Timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x59;
            cmd.WriteByte(0x11);

            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x00);

            cmd.WriteUInt(Timeout);

            // The Comm.Execute result is passed back unchanged; zero marks success, which is the
            // only case in which the getters below read reply data.
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Same layout as the timeout setter above, but with selector 0x12; the threshold goes to
        /// the device as given.
        /// </summary>
        public virtual int SetModelBasedPhaseAngleWarningThreshold(int state, uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x59;
            cmd.WriteByte(0x12);

            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x00);

            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 0x13 completes the three-item 0x59 group; its state mapping (0 to 0x02,
        /// anything else to 0x00) is identical to the other two.
        /// </summary>
        public virtual int SetModelBasedPhaseAngleWarningTimeout(int state, uint Timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x59;
            cmd.WriteByte(0x13);

            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x00);

            cmd.WriteUInt(Timeout);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Uses a different state encoding from the 0x59 group: state 0 becomes the short 0 and any
        /// other state the short 1, written before the ushort time.
        /// </summary>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x5D;

            if (state == 0)
                cmd.WriteShort(0x00);
            else
                cmd.WriteShort(0x01);

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Subcommand 0x5E uses the same state-short-then-value layout as
        /// SetFixedFrequencyRampTime; for example, state 2 with maskTime 100 sends short 1 followed
        /// by 100.
        /// </summary>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x5E;

            if (state == 0)
                cmd.WriteShort(0x00);
            else
                cmd.WriteShort(0x01);

            cmd.WriteUShort(maskTime);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Packs the state short and then four values in a fixed order: stepDirection,
        /// detectionThreshold, stepSize, startFrequency. Swapping the two ushort or the two uint
        /// arguments would still compile but change what the device receives.
        /// </summary>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x6F;
            if (state == 0)
                cmd.WriteShort(0x00);
            else
                cmd.WriteShort(0x01);

            cmd.WriteUShort(stepDirection);
            cmd.WriteUShort(detectionThreshold);
            cmd.WriteUInt(stepSize);
            cmd.WriteUInt(startFrequency);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Subcommand 0x70 carries only the mode value, with no state or selector before it.
        /// </summary>
        public virtual int SetTuningDelayMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x70;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Subcommand 0x72 is shared with the duty-cycle setter. The leading ushort 0x01 selects
        /// frequency here with a uint value; 0x02 in the next method selects duty cycle with a
        /// ushort value.
        /// </summary>
        public virtual int SetPulsingModulationFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x72;
            cmd.WriteUShort(0x01);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulsingModulationDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x72;
            cmd.WriteUShort(0x02);
            cmd.WriteUShort(dutyCycle);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Subcommand 0x75 puts selector 0x01 ahead of the time value.
        /// </summary>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x75;

            cmd.WriteUShort(0x01);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Subcommand 0x7E takes the time alone; it is unrelated to the top-level command 0x7E used
        /// by ResetStatistics, which is set through the constructor rather than SubCommand.
        /// </summary>
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x7E;

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends frequency (uint first) and duty together under subcommand 0x7F, so both values
        /// reach the device in one Execute instead of two separate 0x72 calls.
        /// </summary>
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x7F;

            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Subcommand 0x84 with only the limit in the payload; SetUserIgnitionOvercurrentDuration
        /// uses the same subcommand but puts a 0x01 selector first.
        /// </summary>
        public virtual int SetMaximumCurrentOutputLimit(uint limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x84;
            cmd.WriteUInt(limit);

            int error = Comm.Execute(cmd, true);

            // MaxCurrentLimit is updated only after a zero result, so a failed write leaves the
            // cached value as it was.
            if (error == 0)
            {
                MaxCurrentLimit = limit;
            }

            return error;
        }

        public virtual int SetUserIgnitionOvercurrentDuration(uint duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x84;
            cmd.WriteUShort(0x01);
            cmd.WriteUInt(duration);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Subcommand 0x12E groups three settings chosen by the leading ushort: 1 for this method,
        /// 2 for the address setter and 3 for the termination setter.
        /// </summary>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x12E;

            cmd.WriteUShort(0x01);
            // Convert.ToUInt16 turns true into 1 and false into 0, so the flag is sent as a 16-bit
            // value.
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            return Comm.Execute(cmd, true);
        }

        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x12E;

            cmd.WriteUShort(0x02);
            cmd.WriteUShort(address);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x12E;

            cmd.WriteUShort(0x03);
            cmd.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Command 0x77 is sent with no subcommand and no payload.
        /// </summary>
        public virtual int ClearFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x77);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Command 0x7E takes the index as its only payload, sent as given.
        /// </summary>
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x7E);

            cmd.WriteUShort(index);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Command 0x82 returns text chosen by the selector byte. This getter and the ones after it
        /// differ only in that byte (0x03 to 0x09, then 0x0D to 0x12) and in their parameter name.
        /// </summary>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref String firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x03);

            int error = Comm.Execute(cmd, true);

            // On failure firmwareNum keeps whatever the caller passed in, because this ref
            // parameter is assigned only on success.
            if (error != 0)
            {
                return error;
            }

            // Decodes only the first ReceivedDataLength bytes with Encoding.Default, whose code
            // page depends on the platform and runtime, then trims surrounding whitespace so a
            // space-padded reply yields the bare text.
            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetCommCardAppFirmwareNumber(ref String firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x04);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref String firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x05);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetCommCardFPGAFirmwareNumber(ref String firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x06);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetDCControlMainFPGAPartNumber(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x07);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetDCControlBoostFPGAPartNumber(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x08);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetDCControlBuckFPGAPartNumber(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x09);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetFrontPanelApplicationPartNumber(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x0D);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetFrontPanelBootloaderPartNumber(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x0E);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetConfigFile1PartNumber(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x0F);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetConfigFile2PartNumber(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x10);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetComCardConfig1PartNum(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x11);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetComCardConfig2FirmwareNum(ref String partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x12);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        /// <summary>
        /// This is top-level command 0x84, separate from subcommand 0x84 used by the current-limit
        /// setter. Selector 0 returns a 16-bit value read from the first two reply bytes in the
        /// host's byte order, as BitConverter does.
        /// </summary>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x84);
            cmd.WriteByte(0x00);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            PhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Command 0x8A with selector 0 returns a four-byte time at the start of the reply;
        /// selector 1 in the next method returns a longer record.
        /// </summary>
        public virtual int GetTuningTimeout(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x8A);
            cmd.WriteByte(0x00);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x8A);
            cmd.WriteByte(0x01);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            // The reply for selector 1 is laid out as bytes 0–3 time, 4–5 mode, 6–7 state1Gamma
            // and 8–9 state0Gamma, so ten bytes are read in total.
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);

            return error;
        }

        /// <summary>
        /// timer is cleared before the command is sent because an out parameter must be assigned on
        /// every return path; callers therefore see 0 when the command fails.
        /// </summary>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;

            AEBusCmdData cmd = new AEBusCmdData(0x8B);
            cmd.WriteByte(0x00);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
                return error;

            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Command 0x8C has an empty payload; like GetWatchdogTimer, it reports 0 through time on
        /// failure.
        /// </summary>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(0x8C);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
                return error;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Commands 0x90, 0x91 and 0x92 each send no payload and read a four-byte frequency from
        /// offset 0; the ref argument is untouched on failure.
        /// </summary>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x90);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x91);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x92);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// State 0 sends byte 0x02 and state 1 sends 0x01. Any other value sends no byte at all,
        /// which makes the request identical to the parameterless overload.
        /// </summary>
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x92);
            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Command 0x94 with selector 0x00 reads a 16-bit mode from the start of the reply.
        /// </summary>
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x94);
            cmd.WriteByte(0x00);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Maps state 0 to 0x02, 1 to 0x01 and anything else to 0x00, the byte the parameterless
        /// overload always sends, so state -1 or 7 behaves like GetFrequencyMode(ref mode).
        /// </summary>
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x94);

            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x00);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Command 0x97 with no payload returns mode, up and down as consecutive 16-bit values at
        /// offsets 0, 2 and 4.
        /// </summary>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData cmd = new AEBusCmdData(0x97);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
                return error;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }

        /// <summary>
        /// Sends a 16-bit selector (0x04 for state 0, 0x01 otherwise). Fields are then read from
        /// offsets 2, 4 and 6 rather than 0, 2 and 4, skipping the first two reply bytes.
        /// </summary>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData cmd = new AEBusCmdData(0x97);

            if (state == 0)
            {
                cmd.WriteUShort(0x04);
            }
            else
            {
                cmd.WriteUShort(0x01);
            }

            int error = Comm.Execute(cmd, true);

            if (error != 0)
                return error;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return error;
        }

        /// <summary>
        /// Selector 0x02 on command 0x97; the 16-bit mode comes from offset 2, following the same
        /// reply shape as the state overload of GetRampParameters.
        /// </summary>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0x97);
            cmd.WriteUShort(0x02);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
                return error;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return error;
        }

        /// <summary>
        /// Selector 0x05 on command 0x97, read from offset 2 the same way as GetRampMemoryMode.
        /// </summary>
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0x97);
            cmd.WriteUShort(0x05);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
                return error;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return error;
        }

        /// <summary>
        /// Command 0x9E with no payload returns a four-byte threshold at offset 0.
        /// </summary>
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x9E);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Maps state 0 to 0x02, 1 to 0x01 and any other value to 0x03. Unlike
        /// GetTuningStartFrequency, the fallback still sends a byte, so no state value reproduces
        /// the parameterless request.
        /// </summary>
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x9E);
            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x03);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Command 0x9F with no payload reads a four-byte time from offset 0.
        /// </summary>
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x9F);
            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x9F);
            // State is sent as a raw byte rather than mapped, so state 0 sends 0x00, unlike the
            // other state overloads where 0 becomes 0x02. In the default unchecked context a value
            // such as 258 keeps only its low eight bits and goes out as 0x02.
            cmd.WriteByte((byte)state);

            int error = Comm.Execute(cmd, true);

            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }
    }
}
