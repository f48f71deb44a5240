/*
 * Reads identity, configuration and status values from the device by building one AEBusCmdData
 * packet per call and running it through Comm.Execute. Each method picks a command code and may
 * append a selector byte or 16-bit word that chooses which sub-value the device returns. The
 * getters read ReceivedData only when the status is zero, decoding it at fixed offsets with
 * BitConverter in the host's byte order, or as text. A non-zero status is returned as is; ref
 * outputs keep the caller's value and out outputs stay at their preset zero or false. A few
 * getters also copy what they read into the MaxPower, ReflectedPowerLimit, MaxExternalLimit,
 * PulseMasterSlaveMode and PulseArcMode properties.
 */
using System;
using System.Text;
using AECommLibrary;
namespace VFP.Devices
{
    internal partial class Device_7436016_A00
    {
        /// <summary>
        /// Raw command byte used by GetMaximumTuningFrequency instead of a Command enum member;
        /// changing it changes which command that getter sends.
        /// </summary>
        private const byte MaximumTuningFrequencyCommand = 145;

        #region Multi-Byte Commands

        /// <summary>
        /// Sends the clear-faults command with no payload and returns Comm.Execute's status
        /// directly; the reply is not read.
        /// </summary>
        public virtual int ClearFaults()
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.CTE_ClearFaults);

            return Comm.Execute(txPackage, true);
        }

        /// <summary>
        /// Appends index as a 16-bit value so the device knows which statistics to reset; the
        /// status is returned unchanged and the reply is not read.
        /// </summary>
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.CTE_ResetAccumulatedStats);

            txPackage.WriteUShort(index);

            return Comm.Execute(txPackage, true);
        }

        /// <summary>
        /// Sends the firmware-version command with the backplane FPGA selector. The next five
        /// getters send the same command and differ only in the selector byte. On failure
        /// firmwareNum keeps whatever the caller passed in.
        /// </summary>
        public virtual int GetBackplaneFPGAFirmwareNum(ref string firmwareNum)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.CTE_GetFirmwareVersion);

            txPackage.WriteByte((byte)FirmwareVersionEnum.Backplane_FPGA);

            int retval = Comm.Execute(txPackage, true);

            // A non-zero status returns before ReceivedData is touched; every getter below uses
            // this same guard.
            if (retval != 0)
            {
                return retval;
            }

            // Decoding stops at ReceivedDataLength rather than at the array's length, so bytes
            // past the reported reply length are ignored. The bytes are decoded with the
            // platform's default code page, and Trim strips surrounding whitespace such as
            // trailing padding spaces.
            firmwareNum = Encoding.Default.GetString(txPackage.ReceivedData, 0, txPackage.ReceivedDataLength).Trim();

            return retval;
        }

        /// <summary>
        /// Same flow as GetBackplaneFPGAFirmwareNum, with the bootloader selector.
        /// </summary>
        public virtual int GetBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.CTE_GetFirmwareVersion);

            txPackage.WriteByte((byte)FirmwareVersionEnum.Backplane_Boot_LOADER);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            firmwareNum = Encoding.Default.GetString(txPackage.ReceivedData, 0, txPackage.ReceivedDataLength).Trim();

            return retval;
        }

        /// <summary>
        /// Same flow as GetBackplaneFPGAFirmwareNum, with the EtherCAT application firmware
        /// selector.
        /// </summary>
        public virtual int GetEtherCATAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.CTE_GetFirmwareVersion);

            txPackage.WriteByte((byte)FirmwareVersionEnum.EtherCAT_Applications_FW);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            firmwareNum = Encoding.Default.GetString(txPackage.ReceivedData, 0, txPackage.ReceivedDataLength).Trim();

            return retval;
        }

        /// <summary>
        /// Same flow as GetBackplaneFPGAFirmwareNum, with the configuration file 1 part-number
        /// selector; the result goes to partNum.
        /// </summary>
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.CTE_GetFirmwareVersion);

            txPackage.WriteByte((byte)FirmwareVersionEnum.Configuration_File_1_xmlPart_Number);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            partNum = Encoding.Default.GetString(txPackage.ReceivedData, 0, txPackage.ReceivedDataLength).Trim();

            return retval;
        }

        /// <summary>
        /// Same flow as GetBackplaneFPGAFirmwareNum, with the EtherCAT XML part-number selector.
        /// </summary>
        public virtual int GetEthercatConfigPartNum(ref string partNum)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.CTE_GetFirmwareVersion);

            txPackage.WriteByte((byte)FirmwareVersionEnum.EtherCAT_XML_PartNumber);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            partNum = Encoding.Default.GetString(txPackage.ReceivedData, 0, txPackage.ReceivedDataLength).Trim();

            return retval;
        }

        /// <summary>
        /// Same flow as GetBackplaneFPGAFirmwareNum, with the EtherCAT ESI part-number selector.
        /// </summary>
        public virtual int GetEtherCATESIFilePartNum(ref string partNum)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.CTE_GetFirmwareVersion);

            txPackage.WriteByte((byte)FirmwareVersionEnum.EtherCAT_ESI_Part_Number);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            partNum = Encoding.Default.GetString(txPackage.ReceivedData, 0, txPackage.ReceivedDataLength).Trim();

            return retval;
        }

        /// <summary>
        /// Sends selector 0 on the gain/phase search command and reads a 16-bit value from the
        /// first two reply bytes.
        /// </summary>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_GAIN_PHASE_SEARCH);

            txPackage.WriteByte(0);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            PhaseOffset = BitConverter.ToUInt16(txPackage.ReceivedData, 0); 

            return retval;
        }

        /// <summary>
        /// Sends the matching-timeout command with no selector and reads a 32-bit value at offset
        /// 0. GetTuningTimeoutValues sends selector 1 on the same command to get a longer record.
        /// </summary>
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_TIMEOUT_VALUE);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            timeout = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        /// <summary>
        /// Selector 1 makes the reply a packed record: a 32-bit time at offset 0, then 16-bit mode,
        /// state1Gamma and state0Gamma at offsets 4, 6 and 8. The reply must hold at least 10 bytes
        /// or BitConverter throws. All four outputs are written only after a successful status.
        /// </summary>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_TIMEOUT_VALUE);

            txPackage.WriteByte(1);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            time = BitConverter.ToUInt32(txPackage.ReceivedData, 0);
            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(txPackage.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(txPackage.ReceivedData, 8);

            return retval;
        }

        /// <summary>
        /// timer is zeroed first because an out parameter must be assigned on every path, so a
        /// failed call reports 0. The request carries selector 0, and the first two reply bytes are
        /// read.
        /// </summary>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_WATCHDOG);

            txPackage.WriteByte(0);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            timer = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        /// <summary>
        /// Same pattern as GetWatchdogTimer but with no selector; time stays 0 whenever the status
        /// is non-zero.
        /// </summary>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_HIF_TIMEOUT);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            time = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        #endregion

        #region Frequency Commands

        public virtual int GetMinimumTuningFrequency(int state, ref uint frequency)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_GEN_FREQ);
            // State 1 maps to selector 1, state 0 to selector 2 and any other state to 0; for
            // example, state 5 sends 0.
            txPackage.WriteByte(state == 1 ? (byte)1 : (state == 0 ? (byte)2 : (byte)0));
            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            frequency = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        /// <summary>
        /// Sends the raw MaximumTuningFrequencyCommand byte and maps state to a selector the same
        /// way as GetMinimumTuningFrequency (1→1, 0→2, else 0).
        /// </summary>
        public virtual int GetMaximumTuningFrequency(int state, ref uint frequency)
        {
            AEBusCmdData txPackage = new AEBusCmdData(MaximumTuningFrequencyCommand);

            txPackage.WriteByte(state == 1 ? (byte)1 : (state == 0 ? (byte)2 : (byte)0));

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            frequency = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        /// <summary>
        /// Sends the bare command with no selector and reads a 32-bit frequency at offset 0.
        /// </summary>
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_STEP_SIZE_GROUND);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            frequency = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_STEP_SIZE_GROUND);

            // There is no else branch, so a state other than 0 or 1 (for example 3) sends no
            // payload, the same packet as the parameterless overload.
            if (state == 0)
            {
                txPackage.WriteByte(2);
            }
            else if (state == 1)
            {
                txPackage.WriteByte(1);
            }

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            frequency = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetFrequencyMode(ref ushort mode)
        {
            // Always sends selector 0, the byte the state overload also sends for any state other
            // than 0 or 1. GetFrequencyMode(7, ref m) and GetFrequencyMode(ref m) therefore send
            // identical packets.
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_RECIPE_MODE);  // GetFrequencyMode

            txPackage.WriteByte(0);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_RECIPE_MODE);

            // State 0 sends 2, state 1 sends 1, and anything else sends 0.
            if (state == 0)
            {
                txPackage.WriteByte(2);
            }
            else if (state == 1)
            {
                txPackage.WriteByte(1);
            }
            else
            {
                txPackage.WriteByte(0);
            }

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        /// <summary>
        /// The outputs are zeroed first so a failed call reports zeros. With no payload, the reply
        /// is read as three consecutive 16-bit values: mode at 0, up at 2 and down at 4, so at
        /// least 6 bytes are needed.
        /// </summary>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_STATE);  // GetRampParameters

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 0);
            up = BitConverter.ToUInt16(txPackage.ReceivedData, 2);
            down = BitConverter.ToUInt16(txPackage.ReceivedData, 4);

            return retval;
        }

        /// <summary>
        /// Sends a 16-bit selector: 4 for state 0 and 1 for any other state (state 2 sends 1). The
        /// three values are read from offsets 2, 4 and 6, skipping the reply's first two bytes, so
        /// the reply must hold at least 8 bytes.
        /// </summary>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_STATE);  // GetRampParameters

            if (state == 0)
            {
                txPackage.WriteUShort(4);
            }
            else
            {
                txPackage.WriteUShort(1);
            }

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 2);
            up = BitConverter.ToUInt16(txPackage.ReceivedData, 4);
            down = BitConverter.ToUInt16(txPackage.ReceivedData, 6);

            return retval;
        }

        /// <summary>
        /// Sends 16-bit selector 2 on the same state command and reads only the value at offset 2.
        /// As in the state overload of GetRampParameters, the first two reply bytes are skipped.
        /// </summary>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_STATE);

            txPackage.WriteUShort(2);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 2);

            return retval;
        }

        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // No selector is sent; the threshold is the 32-bit value at offset 0.
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_RESET_THRESHOLD_GROUND);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            threshold = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_RESET_THRESHOLD_GROUND);

            // State 0 sends 2, state 1 sends 1 and any other state sends 3 (for example, −1 sends
            // 3). Every state therefore produces a selector byte here, unlike GetTuneDelay.
            if (state == 0)
            {
                txPackage.WriteByte(2);
            }
            else if (state == 1)
            {
                txPackage.WriteByte(1);
            }
            else
            {
                txPackage.WriteByte(3);
            }

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            threshold = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }


        public virtual int GetTuneTime(ref uint time)        // Tuning Timeout
        {
            // Bare matching-timeout-period command with no selector; reads a 32-bit value at
            // offset 0.
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_TIMEOUT_PERIOD_GROUND);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            time = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetTuneTime(int state, ref uint time)        // Tuning Timeout
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_TIMEOUT_PERIOD_GROUND);

            // state is cast straight to a byte with no mapping, unlike the other state overloads,
            // so 0 sends 0 and 1 sends 1. In the default unchecked context, values outside 0–255
            // wrap: 256 sends 0 and −1 sends 255.
            txPackage.WriteByte((byte)state);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            time = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }


        public virtual int GetTuneDelay(ref uint delay)
        {
            // No selector is sent; the delay is the 32-bit value at offset 0.
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_TIMEOUT_DELAY_GROUND);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            delay = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_MATCHING_TIMEOUT_DELAY_GROUND);

            // State 0 sends 2 and state 1 sends 1. Other states send no byte, which makes the
            // packet identical to the parameterless overload's.
            if (state == 0)
            {
                txPackage.WriteByte(2);
            }
            else if (state == 1)
            {
                txPackage.WriteByte(1);
            }

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            delay = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // Bare fixed-frequency command with no selector; reads a 32-bit value at offset 0.
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_FIXED_FREQ);
            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            frequency = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_FIXED_FREQ);

            // State 0 sends 6, state 1 sends 4 and anything else sends 0. GetMaxFrequency
            // (selector 2) and GetMinFrequency (selector 3) use the same command, so the selector
            // alone decides which frequency the 32-bit reply holds.
            if (state == 0)
            {
                txPackage.WriteByte(6);
            }
            else if (state == 1)
            {
                txPackage.WriteByte(4);
            }
            else
            {
                txPackage.WriteByte(0);
            }

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            frequency = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_FIXED_FREQ);

            // Selector 2 on the fixed-frequency command; the 32-bit reply at offset 0 is returned
            // in frequency.
            txPackage.WriteByte(2);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            frequency = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.AEB_FIXED_FREQ);

            // Selector 3 on the fixed-frequency command; read the same way as GetMaxFrequency.
            txPackage.WriteByte(3);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            frequency = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        #endregion

        #region Overlay

        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // Allocated before the call, so a failed call still yields a 4-byte array of zeros
            // rather than null.
            processStatus = new byte[4];

            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.GetProcessStatusFlags);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            // The first four reply bytes are copied raw, without interpretation. The reply must
            // carry at least four bytes for Array.Copy to succeed.
            Array.Copy(txPackage.ReceivedData, processStatus, 4);

            return retval;
        }

        /// <summary>
        /// Selector 0 on the fan-speed command. The reply holds four 16-bit values packed at
        /// offsets 0, 2, 4 and 6, and GetFanSpeedsRPM reads the same layout with selector 2. On
        /// failure the ref outputs keep the caller's values.
        /// </summary>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.GetFanSpeeds);

            txPackage.WriteByte(0);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }
            fan1 = BitConverter.ToUInt16(txPackage.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(txPackage.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(txPackage.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(txPackage.ReceivedData, 6);

            return retval;
        }

        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.GetFanSpeeds);

            // Selector 2 picks the RPM form; parsing is identical to GetFanSpeedsTachCounts.
            txPackage.WriteByte(2);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }
            fan1 = BitConverter.ToUInt16(txPackage.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(txPackage.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(txPackage.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(txPackage.ReceivedData, 6);

            return retval;
        }

        public virtual int GetExternalFeedback(ref ushort value)
        {
            // No selector is sent; the value is the 16-bit number at offset 0.
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.GetExternalReadback);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            value = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.GetGeneratorPowerLimit);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            limit = BitConverter.ToUInt16(txPackage.ReceivedData, 0);
            // Caches the limit in MaxPower, so this getter also refreshes that property. A failed
            // call returns earlier and leaves both limit and MaxPower unchanged.
            MaxPower = limit;
            return retval;
        }

        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.GetReflectedPowerLimit);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            limit = BitConverter.ToUInt16(txPackage.ReceivedData, 0);
            // Caches the limit in ReflectedPowerLimit, but only on a successful read.
            ReflectedPowerLimit = limit;
            return retval;
        }

        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.GetExternalReadbackLimit);

            // Selector 0 returns the user limit without caching it. Selector 1 on the same
            // command, in GetMaxExternalFeedbackValue, returns the maximum and caches it.
            txPackage.WriteByte(0);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            limit = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.GetExternalReadbackLimit);

            txPackage.WriteByte(1);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            value = BitConverter.ToUInt16(txPackage.ReceivedData, 0);
            // Stored in MaxExternalLimit only after a successful read.
            MaxExternalLimit = value;

            return retval;
        }

        #endregion

        #region Pulsing and Extended Commands
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.PULSE_SETTINGS);

            // The pulse-settings getters send their selector as a 16-bit value through WriteShort
            // rather than a byte; selector 1 here.
            txPackage.WriteShort(1);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 0);
            // Cached in PulseMasterSlaveMode only on success; on failure mode is 0 and the
            // property is left untouched.
            PulseMasterSlaveMode = mode;
            return retval;
        }

        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.PULSE_SETTINGS);

            // Selector 2; the 16-bit result at offset 0 is returned in onOff, and is 0 when the
            // status is non-zero.
            txPackage.WriteShort(2);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            onOff = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.PULSE_SETTINGS);

            // Selector 4 returns a 32-bit delay at offset 0; delay is a ref parameter, so a failed
            // call leaves the caller's value.
            txPackage.WriteShort(4);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            delay = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.PULSE_SETTINGS);

            // Selector 5; the mode is the 16-bit value at offset 0.
            txPackage.WriteShort(5);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.PULSE_SETTINGS);

            // Selector 6; the mode is the 16-bit value at offset 0.
            txPackage.WriteShort(6);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetPulseEnabled(out bool enabled)  // bool
        {
            enabled = false;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.PULSE_SETTINGS);

            // Selector 7.
            txPackage.WriteShort(7);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            // BitConverter.ToBoolean looks only at the first reply byte: any non-zero value gives
            // true and 0 gives false.
            enabled = BitConverter.ToBoolean(txPackage.ReceivedData, 0);

            return retval;
        }

        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.PULSE_SETTINGS);

            // Selector 8.
            txPackage.WriteShort(8);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(txPackage.ReceivedData, 0);
            // Cached in PulseArcMode only after a successful read.
            PulseArcMode = mode;

            return retval;
        }

        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData txPackage = new AEBusCmdData((byte)Command.PULSE_SETTINGS);

            // Selector 9 returns a 32-bit time at offset 0; on failure the caller's time value is
            // kept.
            txPackage.WriteShort(9);

            int retval = Comm.Execute(txPackage, true);

            if (retval != 0)
            {
                return retval;
            }

            time = BitConverter.ToUInt32(txPackage.ReceivedData, 0);

            return retval;
        }

        #endregion

    }
}
