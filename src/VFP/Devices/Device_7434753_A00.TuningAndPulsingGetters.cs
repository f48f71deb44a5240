using System; 
using System.Text; 
using System.Threading; 
using AECommLibrary; 
using VFP.Forms.Technical.DCSection; 

namespace VFP.Devices 
{
 partial class Device_7434753_A00
    {


        #region Methods

        #region Methods:Commands

        #region Methods:Commands:Write

        #region Methods:Commands:Write:ByteCommands

        #region Methods:Commands:Write:ByteCommands:0x00

        #region Methods:Commands:Write:ByteCommands:0x00:0x0000

        #region Methods:Commands:Write:ByteCommands:0x00:0x0000:0x0000

        #region Methods:Commands:Write:ByteCommands:0x00:0x0000:0x0000:0x0000

        #region Methods:Commands:Write:ByteCommands:0x00:0x0000:0x0000:0x0000:0x0000


        //0x76 Sets the Fixed Frequency Ramp Time.

        public virtual int SetFixedFrequencyRampTime(UInt16 time)
        {
            AEBusCmdData message = new AEBusCmdData(0x76);
            // The subcommand chooses which setting command 0x76 changes. A 16-bit 1 is written
            // ahead of the 16-bit ramp time, so the value always follows that leading word.
            message.SubCommand = 93;
            message.WriteShort(1);
            message.WriteUShort(time);
            return(Comm.Execute(message, true));
        }
        #endregion


        #endregion

        #endregion




        #region Methods:Commands:Write:ByteCommands:0x00:0x0000:0x0001:0x0000

        #region Methods:Commands:Write:ByteCommands:0x00:0x0000:0x0001:0x0000:0x0001


        #endregion


        #region Methods:Commands:Write:ByteCommands:0x00:0x0000:0x0001:0x0000:0x0003


        //0x76 Sets the Frequency Tuning Mask Time.

        public virtual int SetFrequencyTuningMaskTime(UInt16 maskTime)
        {
            AEBusCmdData message = new AEBusCmdData(0x76);
            // Same framing as the ramp time: the subcommand is followed by a 16-bit 1 and then the
            // 16-bit mask time.
            message.SubCommand = 94;
            message.WriteShort(1);
            message.WriteUShort(maskTime);
            return(Comm.Execute(message, true));
        }
        #endregion


        #region Methods:Commands:Write:ByteCommands:0x00:0x0000:0x0001:0x0000:0x0005


        #endregion


        #region Methods:Commands:Write:ByteCommands:0x00:0x0000:0x0001:0x0000:0x0006


        #endregion
        #endregion

        #endregion

        #endregion


        #region Methods:Commands:Write:ByteCommands:0x01

        #region Methods:Commands:Write:ByteCommands:0x01:0x0002



        //0x76 Sets the RF Bias DAC manual mode.
        public virtual int SetRFBiasDACManualMode(UInt16 mode)
        {
            AEBusCmdData message = new AEBusCmdData(0x76);
            // Here the 16-bit mode follows the subcommand directly, with no leading word.
            message.SubCommand = 300;
            message.WriteUShort(mode);
            return(Comm.Execute(message, true));
        }


        //0x76 Sets the RF Bias DAC manual offset.
        public virtual int SetRFBiasDACOffset(UInt16 offset)
        {
            AEBusCmdData message = new AEBusCmdData(0x76);
            // The 16-bit offset follows the subcommand directly, with no leading word.
            message.SubCommand = 301;
            message.WriteUShort(offset);
            return(Comm.Execute(message, true));
        }
        #endregion

        #endregion

        #endregion


        #region Methods:Commands:Write:ByteCommands:0x02



        #endregion

        #endregion


        #region Methods:Commands:Write:ByteCommands:0x0A



        //0x77 Clears all active faults.
        public virtual int ClearFaults()
        {
            // No payload is sent; the command byte alone clears the faults.
            AEBusCmdData message = new AEBusCmdData(0x77);
            return(Comm.Execute(message, true));
        }
        #endregion


        #region Methods:Commands:Write:ByteCommands:0x0E



        public virtual int ResetStatistics(UInt16 index)
        {
            // The 16-bit index is the only payload and selects which statistics are reset.
            AEBusCmdData message = new AEBusCmdData(0x7E);
            message.WriteUShort(index);
            return(Comm.Execute(message, true));
        }
        #endregion

        #endregion

        #region Methods:Commands:Write:BlockCommands
        #endregion
        #endregion


        #region Methods:Commands:Read

        #region Methods:Commands:Read:ByteCommands


        //0x82 0x03 MessageDataLength MessageData Retrieves the ColdFire bootloader firmware version number string.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData message = new AEBusCmdData(0x82);
            message.WriteByte(3);
            int ret;
            ret = Comm.Execute(message, true);
            // Any nonzero result from Execute is passed straight back to the caller before
            // ReceivedData is touched. A ref argument therefore keeps whatever value the caller
            // passed in.
            if(ret != 0)
            {
                return(ret);
            }
            // Encoding.Default is the system ANSI code page on .NET Framework, so non-ASCII bytes
            // decode differently from one machine to another. Only ReceivedDataLength bytes are
            // decoded, and Trim strips leading and trailing whitespace padding.
            firmwareNum = Encoding.Default.GetString(message.ReceivedData, 0, message.ReceivedDataLength).Trim();
            return(ret);
        }


        //0x82 0x04 MessageDataLength MessageData Retrieves the Application firmware version number string.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData message = new AEBusCmdData(0x82);
            message.WriteByte(4);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Same decoding as the bootloader version read: the system ANSI code page is applied
            // to exactly ReceivedDataLength bytes, and surrounding whitespace is trimmed.
            firmwareNum = Encoding.Default.GetString(message.ReceivedData, 0, message.ReceivedDataLength).Trim();
            return(ret);
        }


        //0x82 0x05 MessageDataLength MessageData Retrieves the Bootloader firmware version number string.
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData message = new AEBusCmdData(0x82);
            message.WriteByte(5);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Same decoding as the other version reads: the system ANSI code page is applied to
            // exactly ReceivedDataLength bytes, and surrounding whitespace is trimmed.
            firmwareNum = Encoding.Default.GetString(message.ReceivedData, 0, message.ReceivedDataLength).Trim();
            return(ret);
        }


        //0x82 0x06 MessageDataLength MessageData Retrieves the FPGA firmware version number string.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData message = new AEBusCmdData(0x82);
            message.WriteByte(6);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Same decoding as the other version reads: the system ANSI code page is applied to
            // exactly ReceivedDataLength bytes, and surrounding whitespace is trimmed.
            firmwareNum = Encoding.Default.GetString(message.ReceivedData, 0, message.ReceivedDataLength).Trim();
            return(ret);
        }


        //0x84 0x00 MessageDataLength MessageData Retrieves the CEx Phase Offset.
        public virtual int GetCexPhaseOffset(ref UInt16 PhaseOffset)
        {
            AEBusCmdData message = new AEBusCmdData(0x84);
            message.WriteByte(0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Read as little-endian on Windows, so the reply bytes 34 12 give 0x1234, which is
            // 4660.
            PhaseOffset = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0x8A MessageDataLength MessageData Retrieves the Tuning Timeout Value.
        public virtual int GetTuningTimeoutValue(ref UInt32 timeout)
        {
            AEBusCmdData message = new AEBusCmdData(0x8A);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Four little-endian bytes are read, so the reply bytes 10 27 00 00 give 10000.
            timeout = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0x8B 0x00 MessageDataLength MessageData Retrieves the Watchdog Timer Setting.
        public virtual int GetWatchdogTimer(out UInt16 timer)
        {
            // An out parameter must be assigned on every path, so it is zeroed first. A failed
            // call then reports 0, not a stale value.
            timer = 0;
            AEBusCmdData message = new AEBusCmdData(0x8B);
            message.WriteByte(0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            timer = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0x8C MessageDataLength MessageData Returns the current AE Bus communications port time-out value.
        public virtual int GetAEBusTimeOut(out UInt16 time)
        {
            // Zeroed first so that the failure path still assigns the out parameter.
            time = 0;
            AEBusCmdData message = new AEBusCmdData(0x8C);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            time = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0x90 MessageDataLength MessageData Returns the default minimum Tune and Fast Ignition Frequency for the unit.
        public virtual int GetMinimumTuningFrequency(ref UInt32 frequency)
        {
            AEBusCmdData message = new AEBusCmdData(0x90);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            frequency = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0x91 MessageDataLength MessageData Returns the default maximum Tune and Fast Ignition Frequency for the unit.
        public virtual int GetMaximumTuningFrequency(ref UInt32 frequency)
        {
            AEBusCmdData message = new AEBusCmdData(0x91);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            frequency = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0x92 MessageDataLength MessageData Returns the TUNE_START frequency.
        public virtual int GetTuningStartFrequency(ref UInt32 frequency)
        {
            AEBusCmdData message = new AEBusCmdData(0x92);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            frequency = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0x94 0x00 MessageDataLength MessageData Returns the frequency mode.
        public virtual int GetFrequencyMode(ref UInt16 mode)
        {
            AEBusCmdData message = new AEBusCmdData(0x94);
            message.WriteByte(0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            mode = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0x97 MessageDataLength MessageData Returns all ramp configuration parameters.
        public virtual int GetRampParameters(out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            // All three out values are zeroed up front, so a failed call returns 0, 0, 0 and
            // nothing partial.
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData message = new AEBusCmdData(0x97);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // The reply holds three consecutive 16-bit words, mode at offset 0, up at offset 2 and
            // down at offset 4, so it must be at least 6 bytes. The bytes 01 00 E8 03 D0 07 give
            // mode 1, up 1000 and down 2000.
            mode = BitConverter.ToUInt16(message.ReceivedData, 0);
            up = BitConverter.ToUInt16(message.ReceivedData, 2);
            down = BitConverter.ToUInt16(message.ReceivedData, 4);
            return(ret);
        }


        //0x97 0x02 MessageDataLength MessageData Returns ramp memory mode.
        public virtual int GetRampMemoryMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData message = new AEBusCmdData(0x97);
            message.WriteUShort(2);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Unlike the other single-value reads, this takes the value from offset 2, which is
            // the second 16-bit word of the reply. The first word is skipped. The request also
            // writes the selector as a 16-bit value rather than a single byte.
            mode = BitConverter.ToUInt16(message.ReceivedData, 2);
            return(ret);
        }


        //0x9E MessageDataLength MessageData Returns the retuning threshold.
        public virtual int GetRetuningThreshold(ref UInt32 threshold)
        {
            AEBusCmdData message = new AEBusCmdData(0x9E);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            threshold = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0x9F MessageDataLength MessageData Returns the Time Tune duration.
        public virtual int GetTuneTime(ref UInt32 time)
        {
            AEBusCmdData message = new AEBusCmdData(0x9F);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            time = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xA0 MessageDataLength MessageData Returns the set Tune Delay.
        public virtual int GetTuneDelay(ref UInt32 delay)
        {
            AEBusCmdData message = new AEBusCmdData(0xA0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            delay = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xA1 MessageDataLength MessageData Returns the current fixed frequency setting.
        public virtual int GetFixedFrequency(ref UInt32 frequency)
        {
            AEBusCmdData message = new AEBusCmdData(0xA1);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            frequency = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xA1 0x02 MessageDataLength MessageData Returns the maximum allowed fixed frequency.
        public virtual int GetMaxFrequency(ref UInt32 frequency)
        {
            AEBusCmdData message = new AEBusCmdData(0xA1);
            message.WriteByte(2);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            frequency = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xA1 0x03 MessageDataLength MessageData Returns the minimum allowed fixed frequency.
        public virtual int GetMinFrequency(ref UInt32 frequency)
        {
            AEBusCmdData message = new AEBusCmdData(0xA1);
            message.WriteByte(3);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            frequency = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xA2 MessageDataLength MessageData Returns the current process status.
        public virtual int GetProcessStatus(out Byte[] processStatus)
        {
            // The array is allocated before the call, so a failed call still hands back four zero
            // bytes rather than null.
            processStatus = new Byte[4];
            AEBusCmdData message = new AEBusCmdData(0xA2);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Exactly four bytes are copied, whatever the reply length, so the reply must carry at
            // least four.
            Array.Copy(message.ReceivedData, processStatus, 4);
            return(ret);
        }


        //0xA3 MessageDataLength MessageData Returns the Fan Speed for the selected fan in units of tachometer counts per second.
        public virtual int GetFanSpeedsTachCounts(byte FanNumber, ref UInt16 FanData)
        {
            AEBusCmdData message = new AEBusCmdData(0xA3);
            // The first byte selects the fan, and the second selects the unit: 0 returns tach
            // counts per second, and 1 (see GetFanSpeedsRPM) returns RPM.
            message.WriteByte(FanNumber);
            message.WriteByte(0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            FanData = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //Returns the given fan's speed in RPM
        public virtual int GetFanSpeedsRPM(byte FanNumber, ref UInt16 FanData)
        {
            AEBusCmdData message = new AEBusCmdData(0xA3);
            message.WriteByte(FanNumber);
            // A unit byte of 1 asks for RPM. The same command with 0 returns tach counts per
            // second.
            message.WriteByte(1);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            FanData = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0xA8 MessageDataLength MessageData Returns the external control voltage value.
        public virtual int GetExternalFeedback(ref UInt16 value)
        {
            AEBusCmdData message = new AEBusCmdData(0xA8);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            value = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //These methods read the current value of the generator's set point limits.


        //0xA9 MessageDataLength MessageData Returns the user power limit.
        public virtual int GetUserPowerLimit(ref UInt16 limit)
        {
            AEBusCmdData message = new AEBusCmdData(0xA9);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            limit = BitConverter.ToUInt16(message.ReceivedData, 0);
            // The limit is also cached in MaxPower. This only happens after a successful read, so
            // a failure leaves the cached value as it was.
            MaxPower = limit;
            return(ret);
        }


        //0xAA MessageDataLength MessageData Returns the user reflected power limit.
        public virtual int GetUserReflectedLimit(ref UInt16 limit)
        {
            AEBusCmdData message = new AEBusCmdData(0xAA);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            limit = BitConverter.ToUInt16(message.ReceivedData, 0);
            // The limit is also cached in ReflectedPowerLimit, and only on success.
            ReflectedPowerLimit = limit;
            return(ret);
        }


        //0xAB 0x00 MessageDataLength MessageData Returns the user external control limit.
        public virtual int GetUserExternalFeedbackLimit(ref UInt16 limit)
        {
            AEBusCmdData message = new AEBusCmdData(0xAB);
            message.WriteByte(0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            limit = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0xAB 0x01 MessageDataLength MessageData Returns the maximum external control voltage.
        public virtual int GetMaxExternalFeedbackValue(ref UInt16 value)
        {
            AEBusCmdData message = new AEBusCmdData(0xAB);
            message.WriteByte(1);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            value = BitConverter.ToUInt16(message.ReceivedData, 0);
            // The value is also cached in MaxExternalLimit, and only on success.
            MaxExternalLimit = value;
            return(ret);
        }


        //These methods read the current value of the generator's parameters.

        #region Methods:Commands:Read:ByteCommands:0xAC


        //0xAC 0x01 MessageDataLength MessageData Returns the pulse master/slave mode.
        public virtual int GetPulseMasterSlaveMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            // The pulse selector is written as a 16-bit value, and the same 0xAC command returns a
            // different pulse setting for each selector.
            message.WriteShort(1);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            mode = BitConverter.ToUInt16(message.ReceivedData, 0);
            // The mode is also cached in PulseMasterSlaveMode, and only on success.
            PulseMasterSlaveMode = mode;
            return(ret);
        }


        //0xAC 0x02 MessageDataLength MessageData Returns the pulse sync output on/off state.
        public virtual int GetPulseSyncOutput(out UInt16 onOff)
        {
            onOff = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(2);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            onOff = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x04 MessageDataLength MessageData Returns the pulse sync input delay value.
        public virtual int GetPulseSyncInputDelay(ref UInt32 delay)
        {
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(4);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            delay = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x05 MessageDataLength MessageData Returns the pulse memory mode.
        public virtual int GetPulseMemoryMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(5);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            mode = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        // 0xAC 0x06 MessageDataLength MessageData Returns the current state of the pulse explicit enable flag.
        public virtual int GetPulseExplicitEnableMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(6);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            mode = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x07 MessageDataLength MessageData Returns the pulse enabled state.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(7);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // BitConverter.ToBoolean looks only at the first byte, and any nonzero value reads as
            // true. A reply of 02 00 therefore reports pulsing as enabled.
            enabled = BitConverter.ToBoolean(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x08 MessageDataLength MessageData Returns the pulse arc management mode.
        public virtual int GetPulseArcManagementMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(8);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            mode = BitConverter.ToUInt16(message.ReceivedData, 0);
            // The mode is also cached in PulseArcMode, and only on success.
            PulseArcMode = mode;
            return(ret);
        }


        //0xAC 0x09 MessageDataLength MessageData Returns the pulse slave maximum on-time.
        public virtual int GetSlaveMaxOnTime(ref UInt32 time)
        {
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(9);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            time = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x0A MessageDataLength MessageData Returns the pulse sync output mode.
        public virtual int GetPulseSyncOutputMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(10);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            mode = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x0B MessageDataLength MessageData Returns the pulse slave duty cycle.
        public virtual int GetPulseSlaveDutyCycle(ref UInt32 cycle)
        {
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(11);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            cycle = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x0E MessageDataLength MessageData Returns the Minimum Pulsing Frequency.
        public virtual int GetMinimumPulsingFrequency(out UInt32 frequency)
        {
            frequency = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(14);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            frequency = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x0F MessageDataLength MessageData Returns the Maximum Pulsing Frequency.
        public virtual int GetMaximumPulsingFrequency(out UInt32 frequency)
        {
            frequency = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(15);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            frequency = BitConverter.ToUInt32(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x10 MessageDataLength MessageData Returns the Minimum Duty Cycle.
        public virtual int GetMinimumDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(16);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            dutyCycle = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x11 MessageDataLength MessageData Returns the Maximum Duty Cycle.
        public virtual int GetMaximumDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(17);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            dutyCycle = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //0xAC 0x12 MessageDataLength MessageData Returns the pulse sync input fault timeout.
        public virtual int GetPulseSyncInputFaultTimeout(ref UInt16 timeout)
        {
            AEBusCmdData message = new AEBusCmdData(0xAC);
            message.WriteShort(18);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            timeout = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //These methods read the current value of the generator's statistics.


        //0xAD MessageDataLength MessageData Returns the power dissipation.
        public virtual int GetPowerDissipation(ref UInt16 dissipation)
        {
            AEBusCmdData message = new AEBusCmdData(0xAD);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            dissipation = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }


        //These methods read the AE Bus Value of the DACs that the generator can write


        #region Methods:Commands:Read:ByteCommands:0xAE


        //0xAE MessageDataLength MessageData Returns the current value of the selected DAC channel.
        public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
        {
            AEBusCmdData message = new AEBusCmdData(0xAE);
            // Device and channel are one byte each, sent in that order.
            message.WriteByte(device);
            message.WriteByte(channel);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            value = BitConverter.ToUInt16(message.ReceivedData, 0);
            return(ret);
        }
        #endregion

        #endregion

        #endregion


        #region Methods:Commands:Read:HexCommands


        #endregion


        #region Methods:Commands:Read:BlockCommands


        #endregion
        #endregion


        #region Methods:Commands:Read:HexCommands

        #region Methods:Commands:Read:HexCommands:0xB4



        //0xB4 0x00 MessageDataLength MessageData Returns the user card discrete input port data.
        public virtual int GetUserCardInputLatchData(ref Byte data)
        {
            AEBusCmdData message = new AEBusCmdData(0xB4);
            message.WriteByte(0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Only the first byte of the reply is used as the input port data.
            data = message.ReceivedData[0];
            return(ret);
        }
        #endregion


        //0xB5 0x00 MessageDataLength MessageData Returns the motherboard onboard ADC SPI data.
        public virtual int GetSPIMotherboardOnboardADCData(ref Byte[] data)
        {
            AEBusCmdData message = new AEBusCmdData(0xB5);
            message.WriteByte(0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // The array is sized from the actual reply length, so an empty reply yields a
            // zero-length array, not null. On failure the caller's array is left untouched.
            data = new Byte[message.ReceivedDataLength];
            Array.Copy(message.ReceivedData, data, data.Length);
            return(ret);
        }


        //0xB5 0x02 MessageDataLength MessageData Returns the user card ADC SPI data.
        public virtual int GetSPIUserCardADCData(ref Byte[] data)
        {
            AEBusCmdData message = new AEBusCmdData(0xB5);
            message.WriteByte(2);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Sized from the reply length, so an empty reply gives a zero-length array.
            data = new Byte[message.ReceivedDataLength];
            Array.Copy(message.ReceivedData, data, data.Length);
            return(ret);
        }


        //0xB5 0x03 MessageDataLength MessageData Returns the CBC#2 ADC SPI data.
        public virtual int GetSPIDCSectionADC2Data(ref Byte[] data)
        {
            AEBusCmdData message = new AEBusCmdData(0xB5);
            message.WriteByte(3);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Sized from the reply length, so an empty reply gives a zero-length array.
            data = new Byte[message.ReceivedDataLength];
            Array.Copy(message.ReceivedData, data, data.Length);
            return(ret);
        }


        //0xB5 0x04 MessageDataLength MessageData Returns the CBC#1 ADC SPI data.
        public virtual int GetSPIDCSectionADC1Data(ref Byte[] data)
        {
            AEBusCmdData message = new AEBusCmdData(0xB5);
            message.WriteByte(4);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Sized from the reply length, so an empty reply gives a zero-length array.
            data = new Byte[message.ReceivedDataLength];
            Array.Copy(message.ReceivedData, data, data.Length);
            return(ret);
        }


        //0xB5 0x05 MessageDataLength MessageData Returns the RFC ADC SPI data.
        public virtual int GetSPIRFCBoardADCData(ref Byte[] data)
        {
            AEBusCmdData message = new AEBusCmdData(0xB5);
            message.WriteByte(5);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // Sized from the reply length, so an empty reply gives a zero-length array.
            data = new Byte[message.ReceivedDataLength];
            Array.Copy(message.ReceivedData, data, data.Length);
            return(ret);
        }


        //0xB6 0x00 MessageDataLength MessageData Returns the uncorrected voltage measurements of reflected power quadrature and in-phase and forward power quadrature and in-phase.
        public virtual int GetUncorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData message = new AEBusCmdData(0xB6);
            message.WriteByte(0);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            reflectedQ = BitConverter.ToInt32(message.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(message.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(message.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(message.ReceivedData, 12);
            return(ret);
        }


        //0xB6 0x01 MessageDataLength MessageData Returns the corrected voltage measurements of reflected power quadrature and in-phase and forward power quadrature and in-phase.
        public virtual int GetCorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData message = new AEBusCmdData(0xB6);
            message.WriteByte(1);
            int ret;
            ret = Comm.Execute(message, true);
            if(ret != 0)
            {
                return(ret);
            }
            // The layout matches the uncorrected reading: four signed 32-bit values at offsets 0,
            // 4, 8 and 12, in the order reflected Q, reflected I, forward Q, forward I. Only the
            // selector byte sent before the call differs, 1 here against 0 there.
            reflectedQ = BitConverter.ToInt32(message.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(message.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(message.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(message.ReceivedData, 12);
            return(ret);
        }
        #endregion
    };
}
