using AECommLibrary;
using System;
using VFP.Forms.Communication;

namespace VFP.Devices
{
    /// <summary>
    /// Handler for an embedded ALTEVEL DC/RF unit embedded
    /// with a Juno firmware module
    /// </summary>
    internal partial class Device_7436007_A00 : AEDevice
    {
        #region Writes

        /// <summary>
        /// Sets the. statistics pulse mask percent. 
        /// </summary>
        /// <param name="percent">The percent. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetStatisticsPulseMaskPercent( ushort percent)
        {
            // The first word, 3, selects which statistics setting this subcommand changes; the
            // other statistics writes send 1 or 2 in the same place. The value follows as a second
            // word.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x49;
            comm.WriteUShort(3);
            comm.WriteUShort(percent);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. statistics sample rate. 
        /// </summary>
        /// <param name="rate">The rate. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetStatisticsSampleRate( ushort rate )
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4A;
            comm.WriteUShort(1);
            comm.WriteUShort(rate);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. statistics sample count. 
        /// </summary>
        /// <param name="count">The count. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            // Subcommand 0x4B is shared with SetStatisticsPulsingSampleCount. Selector word 1
            // picks the plain sample count.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4B;
            comm.WriteUShort(1);
            comm.WriteUShort(count);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. statistics pulsing sample count. 
        /// </summary>
        /// <param name="count">The count. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            // This uses the same subcommand 0x4B as SetStatisticsSampleCount. Only the leading
            // selector word (2 here, 1 there) tells the unit which count to change, so the two
            // must stay distinct.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4B;
            comm.WriteUShort(2);
            comm.WriteUShort(count);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. fast ignition start delay. 
        /// </summary>
        /// <param name="delay">The delay. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetFastIgnitionStartDelay(UInt32 delay)
        {
            // Subcommand 0x4C carries three fast-ignition settings, picked by the leading word: 1
            // is start delay, 2 is max tuning count, 3 is step time. The value follows as a 32-bit
            // word rather than 16-bit.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4C;
            comm.WriteUShort(1);
            comm.WriteUInt(delay);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. fast ignition max tuning count. 
        /// </summary>
        /// <param name="count">The count. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            // Selector 2 under subcommand 0x4C picks the max tuning count. The value is written as
            // a 32-bit word.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4C;
            comm.WriteUShort(2);
            comm.WriteUInt(count);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. fast ignition tuning step time. 
        /// </summary>
        /// <param name="time">The time. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
        {
            // Selector 3 under subcommand 0x4C picks the tuning step time. The value is written as
            // a 32-bit word.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4C;
            comm.WriteUShort(3);
            comm.WriteUInt(time);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. pulsing measurement delays. 
        /// </summary>
        /// <param name="minimum">The minimum. </param>
        /// <param name="maximum">The maximum. </param>
        /// <param name="inflection">The inflection. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetPulsingMeasurementDelays( ushort minimum, ushort maximum, ushort inflection )
        {
            // The three words go out in a fixed order with no selector: minimum, maximum, then
            // inflection. Swapping the arguments changes which delay the unit sets.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4D;
            comm.WriteUShort(minimum);
            comm.WriteUShort(maximum);
            comm.WriteUShort(inflection);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. frequency step direction. 
        /// </summary>
        /// <param name="dir">The dir. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetFrequencyStepDirection(ushort dir)
        {
            // Only one word is sent, with no selector in front of it.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4E;
            comm.WriteUShort(dir);
            return Comm.Execute(comm, true);
        }


        /// <summary>
        /// Sets the control loop gain.
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        public virtual int SetControlLoopGain(ushort gain)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x4F;
            comm.WriteUShort(gain);

            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. gamma average mask mode. 
        /// </summary>
        /// <param name="mode">The mode. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetGammaAverageMaskMode( ushort mode )
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x51;
            comm.WriteUShort(mode);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. sweep skip frequency range. 
        /// </summary>
        /// <param name="minimum">The minimum. </param>
        /// <param name="maximum">The maximum. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetSweepSkipFrequencyRange( uint minimum, uint maximum )
        {
            // The leading word 1 is a selector, followed by minimum then maximum as 32-bit words.
            // That makes the payload 2 + 4 + 4 = 10 bytes.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x53;
            comm.WriteUShort(1);
            comm.WriteUInt(minimum);
            comm.WriteUInt(maximum);
            return Comm.Execute(comm, true);
        }
        /// <summary>
        /// Sets the. statistics acquisition mode. 
        /// </summary>
        /// <param name="mode">The mode. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x56;
            comm.WriteUShort(mode);
            return Comm.Execute(comm, true);
        }
        /// <summary>
        /// Sets the. fixed frequency ramp time. 
        /// </summary>
        /// <param name="time">The time. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetFixedFrequencyRampTime(ushort time)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x5D;
            // The selector goes out through WriteShort while the value uses WriteUShort. For the
            // value 1 both write the same bits.
            comm.WriteShort(1);
            comm.WriteUShort(time);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. frequency tuning mask time. 
        /// </summary>
        /// <param name="maskTime">The mask time. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetFrequencyTuningMaskTime(ushort maskTime)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x5E;
            // As in SetFixedFrequencyRampTime, a selector word of 1 comes before the value.
            comm.WriteShort(1);
            comm.WriteUShort(maskTime);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. setpoint change mask time. 
        /// </summary>
        /// <param name="time">The time. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x75;
            // A selector word of 1 comes before the time under subcommand 0x75.
            comm.WriteUShort(1);
            comm.WriteUShort(time);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. pulsing ramp time. 
        /// </summary>
        /// <param name="time">The time. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetPulsingRampTime( ushort time )
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x7E;
            // Only one word is sent, with no selector in front of it.
            comm.WriteUShort(time);
            return Comm.Execute( comm, true );
        }

        /// <summary>
        /// Sets the. RFBias d a c manual mode. 
        /// </summary>
        /// <param name="mode">The mode. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetRFBiasDACManualMode( ushort mode )
        {
            // This subcommand value is larger than one byte, unlike the other writes here.
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x12C;
            comm.WriteUShort(mode);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Sets the. RFBias d a c offset. 
        /// </summary>
        /// <param name="offset">The offset. </param>
        /// <returns>
        /// An int. 
        /// </returns>
        public virtual int SetRFBiasDACOffset( UInt16 offset )
        {
            AEBusCmdData comm = new AEBusCmdData((byte)118);
            comm.SubCommand = 0x12D;
            comm.WriteUShort(offset);
            return Comm.Execute(comm, true);
        }
        /// <summary>
        /// Writes the ALTEVEL Bus command to clear all faults
        /// </summary>
        /// <returns></returns>
        public virtual int ClearFaults()
        {
            // The command byte comes from PacketCommands rather than the shared command 118. No
            // payload is sent.
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ClearFaults);
            return Comm.Execute(comm, true);
        }

        /// <summary>
        /// Resets the statistics.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData comm = new AEBusCmdData( (byte)PacketCommands.ResetStatistics );
            // The index is the whole payload and selects which statistics are reset.
            comm.WriteUShort(index);
            return Comm.Execute(comm, true);
        }


        #endregion // End of Writes

        #region Reads

        /// <summary>
        /// Gets the bootloader firmware number.
        /// </summary>
        /// <param name="firmwareNum">The firmware number.</param>
        /// <returns></returns>
        public virtual int GetBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Subcommand byte 3 selects the bootloader firmware. GetEtherCATFirmwareNumber sends 4
            // under the same command.
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ReadFirmwareNumber);
            comm.WriteByte(3); //Subcommand Ctrl
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            // The reply is decoded with the system's ANSI code page, and only ReceivedDataLength
            // bytes are used. Trim strips only leading and trailing whitespace. On failure,
            // firmwareNum keeps whatever the caller passed in.
            firmwareNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return ret;
        }

        /// <summary>
        /// Gets the ether CAT firmware number.
        /// </summary>
        /// <param name="firmwareNum">The firmware number.</param>
        /// <returns></returns>
        public virtual int GetEtherCATFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ReadFirmwareNumber);
            // Subcommand byte 4 selects the EtherCAT firmware under the same read command as the
            // bootloader.
            comm.WriteByte(4); //Subcommand Ctrl
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            firmwareNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return ret;
        }

        /// <summary>
        /// Gets the config file 1 part number.
        /// </summary>
        /// <param name="partNum"></param>
        /// <returns></returns>
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ReadConfigFileInfo);
            // Config-info subcommands 15 through 18 pick config file 1, config file 2, EtherCAT
            // config 1 and EtherCAT config 2, in that order.
            comm.WriteByte(15); //Subcommand Ctrl
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            // The reply is decoded as ANSI text and trimmed. On failure the ref argument is left
            // untouched.
            partNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return ret;
        }

        /// <summary>
        /// Gets the config file 2 part number.
        /// </summary>
        /// <param name="partNum"></param>
        /// <returns></returns>
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ReadConfigFileInfo);
            comm.WriteByte(16); //Subcommand Ctrl
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            partNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return ret;
        }
        /// <summary>
        /// Gets the EtherCAT config 1 part number.
        /// </summary>
        /// <param name="partNum"></param>
        /// <returns></returns>
        public virtual int GetEtherCATConfig1PartNum(ref string partNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ReadConfigFileInfo);
            comm.WriteByte(17); //Subcommand Ctrl
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            partNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return ret;
        }

        /// <summary>
        /// Gets the EtherCAT config 2 part number.
        /// </summary>
        /// <param name="partNum"></param>
        /// <returns></returns>
        public virtual int GetEtherCATConfig2PartNum(ref string partNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ReadConfigFileInfo);
            comm.WriteByte(18); //Subcommand Ctrl
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            partNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return ret;
        }


        /// <summary>
        /// Gets the CEX phase offset.
        /// </summary>
        /// <param name="PhaseOffset"></param>
        /// <returns></returns>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.CexPhaseOffset);

            // The single zero subcommand byte asks for a read of the phase offset.
            comm.WriteByte(0);          // Subcommand Control
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            // BitConverter uses the host byte order, which is little-endian on Windows x86/x64. So
            // reply bytes 0x34,0x12 give 0x1234.
            PhaseOffset = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the tuning timeout value.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <returns></returns>
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.GetTuningTimeout);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            timeout = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the watchdog timer.
        /// </summary>
        /// <param name="timer">The timer.</param>
        /// <returns></returns>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out value is zeroed first, so a failed read yields 0 instead of a stale value.
            timer = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.WatchdogTimerSettings);
            // Subcommand byte 0 asks for a read of the current timer value.
            comm.WriteByte(0);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
            {
                return ret;
            }

            timer = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the time-out value of ALTEVEL Bus Command Incomplete
        /// </summary>
        /// <param name="time">The time-out value.</param>
        /// <returns></returns>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            // No subcommand byte is sent. The reply's first two bytes are the time-out.
            time = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.AEBusCmdIncompleteTimeout);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
            {
                return ret;
            }

            time = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the minimum tuning frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.GetMinimumTuningFrequency);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            // The first four reply bytes are read as a little-endian 32-bit value. A reply shorter
            // than four bytes makes BitConverter throw.
            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the maximum tuning frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.GetMaximumTuningFrequency);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the tuning start frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.GetTuningStartFrequency);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the frequency mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.FrequencyMode);
            // Subcommand byte 0 asks for a read of the frequency mode.
            comm.WriteByte(0);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the ramp parameters.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="up">The up.</param>
        /// <param name="down">The down.</param>
        /// <returns></returns>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // All three outputs are zeroed so that a failed read reports 0 for each.
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.SetpointRampMode);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
            {
                return ret;
            }

            // The reply holds three consecutive 16-bit words at offsets 0, 2 and 4: mode, ramp up,
            // ramp down. This needs at least six bytes.
            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);
            up = BitConverter.ToUInt16(comm.ReceivedData, 2);
            down = BitConverter.ToUInt16(comm.ReceivedData, 4);

            return ret;
        }

        /// <summary>
        /// Gets the ramp memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.SetpointRampMode);
            // This sends a 16-bit selector, where several other reads here send a single byte.
            comm.WriteUShort(2);    //Subcommand for reading the memory mode

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
            {
                return ret;
            }

            // The memory mode is taken from the second word (offset 2), not the first. The word at
            // offset 0 is not used.
            mode = BitConverter.ToUInt16(comm.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Gets the retuning threshold.
        /// </summary>
        /// <param name="threshold">The threshold.</param>
        /// <returns></returns>
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.RetuningThreshold);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            threshold = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the tune time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData comm = new AEBusCmdData( (byte)PacketCommands.TuningTime);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            time = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the tune delay.
        /// </summary>
        /// <param name="delay">The delay.</param>
        /// <returns></returns>
        public virtual int GetTuneDelay(ref uint delay)
        {
            AEBusCmdData comm = new AEBusCmdData( (byte)PacketCommands.TuningDelay);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            delay = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the fixed frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // With no subcommand byte, this reads the fixed frequency itself. Bytes 2 and 3 under
            // the same command pick the maximum and minimum.
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.FixedFrequency);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the maximum frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.FixedFrequency);
            // Subcommand 2 under the fixed-frequency command returns the maximum frequency.
            comm.WriteByte(2);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the minimum frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.FixedFrequency);
            // Subcommand 3 under the fixed-frequency command returns the minimum frequency.
            comm.WriteByte(3);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the process status.
        /// </summary>
        /// <param name="processStatus">The process status.</param>
        /// <returns></returns>
        public virtual int GetProcessStatus(out Byte[] processStatus)
        {
            // A fresh four-byte array is always handed back. On failure it stays all zero.
            processStatus = new Byte[4];

            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ProcessStatus);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            // Only the first four status bytes are copied. ReceivedData must hold at least four,
            // or Array.Copy throws.
            Array.Copy(comm.ReceivedData, processStatus, 4);
            return ret;
        }

        /// <summary>
        /// Gets the fan speeds tach counts.
        /// </summary>
        /// <param name="FanNumber">The fan number.</param>
        /// <param name="FanData">The fan data.</param>
        /// <returns></returns>
        public virtual int GetFanSpeedsTachCounts(Byte FanNumber, ref ushort FanData)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.FanInfo);
            // The fan number comes first, then a mode byte: 0 asks for tach counts, 1 for RPM.
            // Swapping the two bytes would address the wrong fan.
            comm.WriteByte(FanNumber);
            comm.WriteByte(0);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            FanData = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the fan speeds r p m.
        /// </summary>
        /// <param name="FanNumber">The fan number.</param>
        /// <param name="FanData">The fan data.</param>
        /// <returns></returns>
        public virtual int GetFanSpeedsRPM(Byte FanNumber, ref ushort FanData)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.FanInfo);
            comm.WriteByte(FanNumber);
            // Mode byte 1 asks for RPM instead of tach counts for the same fan.
            comm.WriteByte(1);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            FanData = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the external feedback.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>

        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.ExternalFeedback);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            value = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the user power limit.
        /// </summary>
        /// <param name="limit"></param>
        /// <returns></returns>
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.UserPowerLimit);
            int ret = Comm.Execute(comm, true);
            // The single-line early return keeps limit and MaxPower unchanged on failure.
            if( ret != (int)CommReturns.RETURN_OK ) return ret;

            limit = BitConverter.ToUInt16(comm.ReceivedData, 0);
            // A successful read also updates the device's MaxPower. A failed read leaves MaxPower
            // alone.
            MaxPower = limit;

            return ret;
        }

        /// <summary>
        /// Gets the user reflected power limit.
        /// </summary>
        /// <param name="limit"></param>
        /// <returns></returns>
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.UserReflectedLimit);
            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK) return ret;

            limit = BitConverter.ToUInt16(comm.ReceivedData, 0);
            // A successful read also updates ReflectedPowerLimit.
            ReflectedPowerLimit = limit;

            return ret;
        }

        /// <summary>
        /// Gets the user external feedback limit.
        /// </summary>
        /// <param name="limit">The limit.</param>
        /// <returns></returns>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.UserExternalFeedbackLimit);
            // Byte 0 selects the user limit. Byte 1 under the same command returns the maximum
            // external feedback value.
            comm.WriteByte(0);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            limit = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the maximum external feedback value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.UserExternalFeedbackLimit);
            comm.WriteByte(1);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            value = BitConverter.ToUInt16(comm.ReceivedData, 0);
            // The maximum is also kept in MaxExternalLimit, but only when the read succeeds.
            MaxExternalLimit = value;
            return ret;
        }

        /// <summary>
        /// Gets the pulse master/slave mode.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            // PulseMasterSlave subcommands are sent as 16-bit words. The ones used here are 1, 2,
            // 4 to 11, and 14 to 16, each selecting a different pulsing parameter.
            comm.WriteShort(1);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);
            // The mode is also stored in PulseMasterSlaveMode, but only on success.
            PulseMasterSlaveMode = mode;
            return ret;
        }

        /// <summary>
        /// Gets the pulse sync output state.
        /// </summary>
        /// <param name="onOff"></param>
        /// <returns></returns>
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            comm.WriteShort(2);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            onOff = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }

        

        /// <summary>
        /// Gets the pulse synchronize input delay.
        /// </summary>
        /// <param name="delay">The delay.</param>
        /// <returns></returns>
        public virtual int GetPulseSyncInputDelay(ref UInt32 delay)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            // Subcommand 4 returns a 32-bit delay, read from the first four reply bytes.
            comm.WriteShort(4);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            delay = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the pulse memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            comm.WriteShort(5);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the pulse explicit enable mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            comm.WriteShort(6);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets whether pulsing is enabled.
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            comm.WriteShort(7);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            // Only the first reply byte is tested: any nonzero value means enabled.
            enabled = BitConverter.ToBoolean(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the pulse arc management mode.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            comm.WriteShort(8);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);
            // The mode is also stored in PulseArcMode, but only on success.
            PulseArcMode = mode;
            return ret;
        }

        /// <summary>
        /// Gets the slave maximum on time.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            // Subcommand 9 returns a 32-bit time. On failure the ref argument is left unchanged.
            comm.WriteShort(9);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            time = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the pulse sync output mode.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            comm.WriteShort(10);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the pulse slave duty cycle.
        /// </summary>
        /// <param name="cycle"></param>
        /// <returns></returns>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            // Subcommand 11 returns the duty cycle as a 32-bit value.
            comm.WriteShort(11);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            cycle = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the minimum pulsing frequency.
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            // Subcommands 14 and 15 return the minimum and maximum pulsing frequency as 32-bit
            // values.
            comm.WriteShort(14);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the maximum pulsing frequency.
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            comm.WriteShort(15);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the minimum duty cycle.
        /// </summary>
        /// <param name="dutyCycle"></param>
        /// <returns></returns>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)PacketCommands.PulseMasterSlave);
            // Subcommand 16 returns the minimum duty cycle as a 16-bit value, unlike the 32-bit
            // slave duty cycle.
            comm.WriteShort(16);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)CommReturns.RETURN_OK)
                return ret;

            dutyCycle = BitConverter.ToUInt16(comm.ReceivedData, 0);
            return ret;
        }

        #endregion // End of Reads
    }
}
