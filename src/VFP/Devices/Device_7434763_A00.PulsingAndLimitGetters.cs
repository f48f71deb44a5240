using System;
using System.Linq;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434763_A00
    {
        /**
         * @brief Get configured ramp rate parameters for the specified memory set configuration mode
         * @param mode specifies memory set configuration mode to read, which corresponds to mode of operation (Adaptive, User etc), see RampMode
         * @param up The up ramp rate for the specified memory set configuration mode
         * @param down The down ramp rate for the specified memory set configuration mode
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0x97 description
         **/
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // The out values are cleared first so that callers see 0 for mode, up and down when
            // the command fails. C# also requires every out parameter to be assigned before any
            // return.
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_SET_MEMORY);

            // Passing true to Execute is done for every query in this file, and data is read from
            // ReceivedData only after Execute returns APP_ERR_OK.
            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // With no selector written, the reply is read as three consecutive 16-bit values at
            // offsets 0, 2 and 4. BitConverter uses the host byte order, which is little-endian on
            // the Windows targets of .NET Framework. For example, the bytes 0x10 0x27 decode to
            // 10000.
            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);
            up = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_2);
            down = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_4);

            return result;

        }

        /**
         * @brief Get configured ramp rate parameters for the specified memory set configuration mode
         * @param state state specifies mode of operation (Adaptive, User etc), see RampMode
         * @param mode specifies memory set configuration mode to read, which corresponds to mode of operation (Adaptive, User etc), see RampMode
         * @param up The up ramp rate for the specified memory set configuration mode
         * @param down The down ramp rate for the specified memory set configuration mode
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0x97 description
         **/
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_SET_MEMORY);

            // Zero selects the User memory and any other value, including negative ones, selects
            // Adaptive. The selector is written as a 16-bit word before Execute, because the
            // payload must be in the bus object when the command is sent.
            if (state == 0)
            {
                bus.WriteUShort((ushort)AESystemMemory.User);

            }
            else
            {
                bus.WriteUShort((ushort)AESystemMemory.Adaptive);
            }

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // When a memory selector is written, the fields start at offset 2, not 0 as in the
            // overload without arguments. The first 16-bit word of this reply is skipped, and
            // mode, up and down come from offsets 2, 4 and 6. Reading from offset 0 here would
            // shift every field by one word.
            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_2);
            up = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_4);
            down = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_6);

            return result;

        }

        /**
         * @brief Get current mode (memory 0 or 1) of operation that the system is configured for
         * @param mode Ramp memory mode
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0x97 description
         **/
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_SET_MEMORY);
            bus.WriteUShort((ushort)AESystemMemory.QueryMode);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The QueryMode reply carries the mode in its second word (offset 2), the same layout
            // as the selector overload of GetRampParameters.
            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_2);

            return result;
        }

        /**
         * @brief Get current configuration mode (adaptive basic or adaptive memory)
         * @param mode Configuration mode
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0x97 description
         **/
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_SET_MEMORY);
            bus.WriteUShort((ushort)AESystemMemory.GET_RAMPING_CONFIG_MODE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // Same layout as the memory-mode query. The value is at offset 2, and the first word
            // of the reply is not used.
            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_2);

            return result;
        }

        /**
         * @brief Get operational re-tuning power threshold
         * @param threshold Retuning threshold in Watts
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0x9E description
         **/
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // This overload sends no state byte, so the device picks which threshold to report.
            // The threshold is a 32-bit value at offset 0.
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_RETUNING_THRESHOLD);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // threshold is a ref parameter, so on a failed call it keeps the caller's value
            // instead of being reset to 0. Callers must check the return code before using it.
            threshold = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get operational re-tuning power threshold for specified state
         * @param state state of operation(0:PULSE_HIGH /1:PULSE_LOW /2:Unspecified)
         * @param threshold Retuning threshold in Watts
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0x9E description
         **/
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_RETUNING_THRESHOLD);

            // State 0 sends PULSE_LOW, state 1 sends PULSE_HIGH, and every other value, including
            // negative ones, sends UNSPECIFIED. The byte must be written before Execute so it
            // becomes part of the request.
            if (state == 0)
            {
                bus.WriteByte((byte)PulsingState.PULSE_LOW);
            }
            else if (state == 1)
            {
                bus.WriteByte((byte)PulsingState.PULSE_HIGH);
            }
            else
            {
                bus.WriteByte((byte)PulsingState.UNSPECIFIED);
            }

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            threshold = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get operational tuning time
         * @param time Tuning time in ms
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0x9F description
         **/
        public virtual int GetTuneTime(ref uint time)
        {
            // With no state byte, the device chooses which tuning time to report. The time comes
            // back as a 32-bit value in milliseconds at offset 0.
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_TUNE_TIME);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            time = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get operational tuning time
         * @param state pulsing state(0:PULSE_HIGH /1:PULSE_LOW /2:Unspecified)
         * @param time Tuning time in ms
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0x9F description
         **/
        public virtual int GetTuneTime(int state, ref uint time)
        {

            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_TUNE_TIME);
            // The state is cast straight to a byte with no mapping, so the raw number is sent as
            // is. Values above 255 wrap; for example, 258 is sent as 2.
            bus.WriteByte((byte)state);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            time = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get operational tuning re-start delay after power increases above threshold (for pulsing applications) 
         * @param state pulsing state(0:PULSE_HIGH /1:PULSE_LOW)
         * @param delay Re-start after power exceedance delay in ms
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA0 description
         **/
        public virtual int GetTuneDelay(int state, ref uint delay)
        {

            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_TUNE_DELAY);

            // Only states 0 and 1 add a selector byte. Any other state sends the command with an
            // empty payload, the same request the device receives when no state is given.
            if (state == 0)
            {
                bus.WriteByte((byte)PulsingState.PULSE_LOW);
            }
            else if (state == 1)
            {
                bus.WriteByte((byte)PulsingState.PULSE_HIGH);
            }

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // delay is only assigned on success. On failure the caller's previous value is left
            // unchanged.
            delay = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get fixed frequency used in variable to fixed frequency tuning
         * @param frequency fixed frequency value in Hertz
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA1 description
         **/
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // Without a selector, the frequency the device reports by default is returned as a
            // 32-bit value in hertz.
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_FIXED_FREQUENCY);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get fixed frequency used in variable to fixed frequency tuning for specified state
         * @param state state of operation to read fixed frequency from(0:PULSE_HIGH /1:PULSE_LOW /2:NORMAL)
         * @param frequency fixed frequency value in Hertz
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA1 description
         **/
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_FIXED_FREQUENCY);

            // State 0 maps to PULSE_LOW, state 1 to PULSE_HIGH, and any other value to NORMAL. The
            // fixed frequency and both sweep limits share GET_FIXED_FREQUENCY, so only this
            // selector byte decides which frequency comes back.
            if (state == 0)
            {
                bus.WriteByte((byte)FixedFrequency.PULSE_LOW);
            }
            else if (state == 1)
            {
                bus.WriteByte((byte)FixedFrequency.PULSE_HIGH);
            }
            else
            {
                bus.WriteByte((byte)FixedFrequency.NORMAL);
            }

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get maximum frequency used in frequency sweep ignition mode
         * @param frequency Frequency value in Hertz
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA1 description
         **/
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_FIXED_FREQUENCY);
            // UPPER_SWEEP turns the fixed-frequency command into the upper sweep limit query. The
            // reply is still a 32-bit value at offset 0.
            bus.WriteByte((byte)FixedFrequency.UPPER_SWEEP);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get minimum frequency used in frequency sweep ignition mode
         * @param frequency Frequency value in Hertz
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA1 description
         **/
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_FIXED_FREQUENCY);
            // LOWER_SWEEP selects the lower sweep limit through the same command as
            // GetMaxFrequency.
            bus.WriteByte((byte)FixedFrequency.LOWER_SWEEP);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get generator process status     
         * @param processStatus Generator process status data in array of bytes (UInt32)
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA2 description
         **/
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The 4-byte buffer is allocated before the call, so on failure the caller receives
            // four zero bytes rather than null.
            processStatus = new byte[4];

            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PROCESS_STATUS);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // Exactly PARAM.SIZE4 bytes are copied from the start of the reply, and any further
            // bytes are ignored. Array.Copy throws ArgumentException if the reply buffer holds
            // fewer bytes than that.
            Array.Copy(bus.ReceivedData, processStatus, (int)PARAM.SIZE4);

            return result;
        }

        /**
         * @brief Get 4 fan speeds in tach counts
         * @param fan1 Speed of fan 1 in tach counts
         * @param fan2 Speed of fan 2 in tach counts
         * @param fan3 Speed of fan 3 in tach counts
         * @param fan4 Speed of fan 4 in tach counts
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA3 description
         **/
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_FAN_SPEED);
            // QUERY_FSTACH and QUERY_FRPM share the fan speed command. Both replies have the same
            // layout of four 16-bit values at offsets 0, 2, 4 and 6, and the selector alone
            // decides whether they are tach counts or RPM.
            bus.WriteByte((byte)FanSpeed.QUERY_FSTACH);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            fan1 = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);
            fan2 = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_2);
            fan3 = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_4);
            fan4 = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_6);

            return result;
        }

        /**
         * @brief Get 4 fan speeds in RPM
         * @param fan1 Speed of fan 1 in RPM
         * @param fan2 Speed of fan 2 in RPM
         * @param fan3 Speed of fan 3 in RPM
         * @param fan4 Speed of fan 4 in RPM
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA3 description
         **/
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_FAN_SPEED);
            bus.WriteByte((byte)FanSpeed.QUERY_FRPM);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            fan1 = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);
            fan2 = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_2);
            fan3 = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_4);
            fan4 = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_6);

            return result;
        }

        /// <summary>
        /// Get internal setpoint for specified state (value - normalized units)
        /// </summary>
        /// <param name="state">state that returns interal setpoint, 0 = PULSE_LOW and 1 = PULSE_HIGH</param>
        /// <param name="setpoint">Setpoint in percent value chosen based on scaling mode selection</param>
        public virtual int GetInternalSetpoint(int state, ref uint setpoint)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_FORWARD_POWER);

            // The internal setpoint is read through the forward power command, with selector byte
            // 5 for state 0 and 4 for state 1.
            if(state == 0) /* set pulsing low state to get internal setpoint */
            {
                bus.WriteByte(5);
            }
            else if(state == 1) /* set pulsing high state to get internal setpoint */
            {
                bus.WriteByte(4);
            }
            else
            {
                // Any state other than 0 or 1 returns -1 without sending anything on the bus.
                // setpoint is left unchanged in that case.
                return -1; /* not supported */
            }
     
            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The setpoint comes back as a 32-bit value at offset 0. Its meaning follows the
            // scaling mode selected on the device.
            setpoint = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get external feedback value for GEN III units, same as forward DAC value
         * @param value External feedback value as 16bit value
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA8 description
         **/
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_EXTERNAL_FEEDBACK);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The external feedback is a 16-bit value at offset 0 with no selector, so this
            // command always returns the current reading.
            value = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get output power limit setting
         * @param limit Power limit in Watts
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xA9 description
         **/
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_USER_LIMITS);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            limit = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);
            // The limit is cached in MaxPower only after a successful read, so a failed read
            // leaves the cached maximum as it was.
            MaxPower = limit; //sets read value as max power value

            return result;

        }

        /**
         * @brief Get reflected power limit setting
         * @param limit Reflected power limit in Watts
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAA description
         **/
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_USER_REFLECTED_LIMITS);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            limit = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);
            // The reflected limit is cached in ReflectedPowerLimit, again only when the read
            // succeeded.
            ReflectedPowerLimit = limit; //sets read value as reflected power limit value

            return result;

        }

        /**
         * @brief Get external feedback limit
         * @param limit External feedback limit in DAC counts. CW units are forward power DAC counts
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAB description
         **/
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_USER_EXTERNAL_FEEDBACK_SETTINGS);
            // EXTERNAL_LIMIT and EXTERNAL_MAX_COUNTS share one command. The selector byte decides
            // whether the reply holds the configured limit or the maximum count, each as a 16-bit
            // value at offset 0.
            bus.WriteByte((byte)ExternalFeedbackConfig.EXTERNAL_LIMIT);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The limit is returned to the caller only and is not cached, unlike the maximum count
            // in GetMaxExternalFeedbackValue.
            limit = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get maximum external feedback value (DAC counts)
         * @param value Maximum external feedback in DAC counts e.g 55188
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAB description
         **/
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_USER_EXTERNAL_FEEDBACK_SETTINGS);
            bus.WriteByte((byte)ExternalFeedbackConfig.EXTERNAL_MAX_COUNTS);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            value = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);
            // The maximum count is cached in MaxExternalLimit, only on success.
            MaxExternalLimit = value; //set external feedback value to as maximum

            return result;
        }

        /**
         * @brief Get pulsing status mode
         * @param mode mode status, see PulseMasterSlaveMode 
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            // Every pulsing query sends its sub-command as a 16-bit word. A single byte here would
            // give a different request payload.
            bus.WriteUShort((ushort)PulsingParameters.GET_MASTER_SLAVE_MODE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);
            // The mode is cached in PulseMasterSlaveMode after a successful read. On failure, mode
            // is 0 and the cache is unchanged.
            PulseMasterSlaveMode = mode; //sets read value as pulsing master slave mode

            return result;

        }

        /**
         * @brief Get pulsing sync output configuration
         * @param onOff configuration of sync output, see PulseSyncOutput for 0x00 OFF or 0x01 ON
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_SYNC_OUTPUT);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The sync output setting is read as a 16-bit word even though it only holds on or
            // off. Any nonzero word should not be assumed to be exactly 1.
            onOff = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get sync input delay
         * @param delay configured sync input delay
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_SYNC_INPUT_DELAY);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The sync input delay is a 32-bit value, so it must be read with ToUInt32. ToUInt16
            // would drop the upper half.
            delay = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;

        }

        /**
         * @brief Get current mode (memory 0 or 1) of operation that the system is configured for
         * @param mode specifies current set configuration mode for pulsing parameters
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.QUERY_MODE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The pulse memory mode is read from offset 0, unlike the ramp memory mode, which sits
            // at offset 2 of its reply.
            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief get the explicit pulse enable mode
         * @param mode live command pulse mode status, see enum LiveCommandMode for status
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_EXPLICIT_ENABLE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The explicit enable mode is a 16-bit value at offset 0. It is not cached on the
            // device object.
            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief get the pulse enable status
         * @param enabled pulsing status (TRUE/FALSE)
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.QUERY_PULSE_ENABLED);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // BitConverter.ToBoolean reads one byte at offset 0, and any nonzero value gives true.
            enabled = BitConverter.ToBoolean(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get pulsing arc management mode      
         * @param mode Pulsing arc management mode enum 0x00 = None, 0x01 = Interrupt, 0x02 = Arc Accounting, 0x03 = Arc Recovery 
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.QUERY_ARC_MODE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);
            // The arc management mode is cached in PulseArcMode, only on success.
            PulseArcMode = mode; //set pulse arc mode

            return result;
        }

        /**
         * @brief Get slave maximum on time (cutoff timer)      
         * @param time time in ms
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.QUERY_SLAVE_MAXONTIME);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            time = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
        * @brief Get slave max on time based on id mode or pulsing mode
        * @param state depends on id_mode
        * @param time glave max on time value
        * @return Communication result, APP_ERR_OK: OK, else error code
        */
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            // State 0 sends sub-command 19 and every other state sends QUERY_SLAVE_MAXONTIME. The
            // reply is a 32-bit time at offset 0 in both cases.
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);

            /* get slave_max_ontime from pulsing parameters */
            if (state == 0)
            {
                bus.WriteShort(19);
            }
            else
            {
                bus.WriteUShort((ushort)PulsingParameters.QUERY_SLAVE_MAXONTIME);
            }

            /* status */
            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            time = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get pulsing sync output mode      
         * @param mode Sync output mode enum 0x00 = Pulse High, 0x01 = Pulse Low 
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_SYNC_OUTPUT_TYPE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The sync output type is a 16-bit value at offset 0. It is separate from the on/off
            // setting read by GetPulseSyncOutput.
            mode = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get slave duty cycle      
         * @param cycle pulse duty cycle
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.QUERY_SLAVE_DUTYCYCLE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The slave duty cycle is a 32-bit value at offset 0. cycle is unchanged on failure.
            cycle = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get sync delay
         * @param state pulsing state - 0:PULSE_HIGH, 1:PULSE_LOW
         * @param delay pulsing delay configured in master or slave mode
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);

            // State 0 queries the pulse-high sync delay and any other value queries the pulse-low
            // delay. The reply is a 32-bit value at offset 0.
            if (state == 0)
            {
                bus.WriteUShort((ushort)PulsingParameters.GET_SYNC_DELAY_PULSE_HIGH);
            }
            else
            {
                bus.WriteUShort((ushort)PulsingParameters.GET_SYNC_DELAY_PULSE_LOW);
            }

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get minimum pulsing frequency   
         * @param frequency pulsing frequency value
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_MINIMUM_FREQUENCY);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // frequency was already set to 0 at the start, so a failed read reports 0 here rather
            // than the caller's previous value.
            frequency = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get maximum pulsing frequency   
         * @param frequency maximum pulsing frequency value
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_MAXIMUM_FREQUENCY);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The maximum pulsing frequency uses the same 32-bit layout as the minimum. Comparing
            // the two is only meaningful when both calls returned APP_ERR_OK, because on failure
            // the out value is 0.
            frequency = BitConverter.ToUInt32(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get minimum duty cycle    
         * @param dutyCycle minimum of duty cycle value
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_MINIMUM_DUTY_CYCLE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // Duty cycle limits are 16-bit values, unlike the 32-bit slave duty cycle read by
            // GetPulseSlaveDutyCycle.
            dutyCycle = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get maximum duty cycle    
         * @param dutyCycle maximum of duty cycle value
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_MAXIMUM_DUTY_CYCLE);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            dutyCycle = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get sync input fault timeout
         * @param timeout sync input fault timeout value
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAC description
         **/
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_PULSING_PARAMETERS);
            bus.WriteUShort((ushort)PulsingParameters.GET_SYNC_INPUT_FAULT_TIMEOUT);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The fault timeout is a 16-bit value at offset 0. timeout is a ref parameter and
            // keeps its old value on failure.
            timeout = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief Get power dissipation
         * @param dissipation Power dissipation (in Watts) as a UInt16
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAD description
         **/
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            // Power dissipation comes back as one 16-bit value at offset 0. There is no selector
            // byte, so the device always reports the same quantity for this command.
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.GET_POWER_DISSIPATION);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            dissipation = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
        * @brief get output of the state of the DAC
        * @param device - refer to enum class DACDevice for the list of DAC devices
        * @param channel - refer to enum class DACChannel for the list of DAC channels
        * @param value - raw output of the DAC state (0-64000 have a rough correlation to the power output of the unit)
        * @return Communication result, APP_ERR_OK: OK, else error code
        * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xAE description
        **/
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            // The device byte must be written before the channel byte, because the request payload
            // is read in the order it was written.
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.QUERY_DAC);

            /* write device and channel */
            bus.WriteByte(device);
            bus.WriteByte(channel);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // The DAC state is a raw 16-bit count at offset 0. It is not converted to watts here.
            value = BitConverter.ToUInt16(bus.ReceivedData, (int)PARAM.IDX_0);

            return result;
        }

        /**
         * @brief get the user card input latch response items for deserialization of the data
         * @param data the read-out data from the gapi device
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xB4 description
         **/
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.STAT);
            // The STAT command is multiplexed, and TYPE_INPUT_LATCH_DATA selects the input latch
            // reply.
            bus.WriteByte((byte)STATCommand.TYPE_INPUT_LATCH_DATA);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // Only the first byte of the reply is used as the latch data. Any further bytes are
            // ignored.
            data = bus.ReceivedData[0];//get latch data
            return result;
        }

        /**
         * @brief get the spi motherboard onboard ADC data
         * @param data byte of data
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xB5 description
         **/
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.SPI_ACQUISITION);
            // Each SPI board is chosen by the selector byte alone. All boards share
            // SPI_ACQUISITION, and the reply length depends on the board.
            bus.WriteByte((byte)SPIBoard.MOTHERBOARD_ADC);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }
            // Size the buffer from ReceivedDataLength rather than the length of ReceivedData, so
            // only the bytes of this reply are copied out. A zero-length reply gives an empty
            // array rather than null. The caller's array is only replaced after a successful call;
            // on failure the ref argument still refers to whatever it held before.
            data = new byte[bus.ReceivedDataLength];
            Array.Copy(bus.ReceivedData, data, data.Length);
            return result;
        }

        /**
         * @brief get the spi main board ADC data
         * @param data byte of data
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xB5 description
         **/
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.SPI_ACQUISITION);
            bus.WriteByte((byte)SPIBoard.MAIN_BOOST);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }
            // A new array sized to the received length replaces the caller's array, so callers
            // must not keep references to the old one expecting it to be filled.
            data = new byte[bus.ReceivedDataLength];
            Array.Copy(bus.ReceivedData, data, data.Length);
            return result;
        }

        /**
         * @brief get the spi buck ADC data
         * @param data byte of data
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xB5 description
         **/
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.SPI_ACQUISITION);
            // The buck board is selected with the raw selector byte 3. The reply is copied at its
            // full received length, like the other SPI acquisitions.
            bus.WriteByte(3);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }
            data = new byte[bus.ReceivedDataLength];
            Array.Copy(bus.ReceivedData, data, data.Length);
            return result;
        }

        /**
         * @brief get the rf control ADC data
         * @param data byte of data
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xB5 description
         **/
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.SPI_ACQUISITION);
            bus.WriteByte((byte)SPIBoard.RF_CONTROL_ADC);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }
            // The reply length depends on the board. Callers must size their parsing by
            // data.Length, not by a fixed count.
            data = new byte[bus.ReceivedDataLength];
            Array.Copy(bus.ReceivedData, data, data.Length);
            return result;
        }

        /**
         * @brief get the uncorrected voltage measurement data for main board and forward board
         * @param reflectedQ the quadrature measurement of the reflected signal
         * @param reflectedI the in-phase measurement of the reflected signal
         * @param forwardQ the quadrature measurement of the forward signal
         * @param forwardI the in-phase measurement of the forward signal
         * @return Communication result, APP_ERR_OK: OK, else error code
         * @see 09_INTERNAL_INTERFACE_REGISTER_MAP.cs - 0xB6 description
         **/
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // The uncorrected voltage reply is four signed 32-bit values, which need at least 16
            // bytes. BitConverter throws if the buffer is shorter than offset plus 4 for any
            // field.
            AEBusCmdData bus = new AEBusCmdData((byte)AE_COMMAND.QUERY_MEASUREMENT_BOARD);
            bus.WriteByte((byte)BoardMeasurement.UNCORRECTED_V);

            int result = Comm.Execute(bus, true);
            if (result != (int)Constants.APP_ERR.APP_ERR_OK)
            {
                return result;
            }

            // Field order in the reply is reflected Q, reflected I, forward Q and forward I, at
            // offsets 0, 4, 8 and 12. Swapping the reads would swap the quadrature and in-phase
            // parts.
            reflectedQ = BitConverter.ToInt32(bus.ReceivedData, (int)PARAM.IDX_0);
            reflectedI = BitConverter.ToInt32(bus.ReceivedData, (int)PARAM.IDX_4);
            forwardQ = BitConverter.ToInt32(bus.ReceivedData, (int)PARAM.IDX_8);
            // The values are signed, so negative readings are preserved. Reading them as UInt32
            // would turn -1 into 4294967295.
            forwardI = BitConverter.ToInt32(bus.ReceivedData, (int)PARAM.IDX_12);

            return result;
        }

    }
}
