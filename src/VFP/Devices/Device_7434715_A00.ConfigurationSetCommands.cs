/*
 * Sends configuration-write commands to the device over the AE bus. Most methods build an
 * AECommLibrary.AEBusCmdData for one command number, append payload fields in a fixed order, and
 * return the int status from Comm.Execute(cmd, true). Command 0x57 also sets SubCommand. The only
 * shared state is the Comm connection. Many commands are multiplexed: a leading selector byte or
 * word, or the SubCommand, picks which setting the rest of the payload applies to, so field order
 * matters. Reset asks the user to confirm first, and Reset and Unlock raise OnResetting or
 * OnUnlocked only when the status is 0.
 */
using System;
using System.Windows.Forms;

//Device Specific Commands


namespace VFP.Devices
{
    partial class Device_7434715_A00
    {
        #region Configuration
        #region SetPointRamping

        //0x1A
        public virtual int SetPulseSyncOutput2Delay(uint delay)
        {
            // Command 26 is the decimal form of 0x1A. The payload is a fixed ushort 22 followed by
            // the delay as a uint. The 22 is written every time, so the caller only controls the
            // delay.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(26);

            cmd.WriteUShort(22);

            cmd.WriteUInt(delay);

            // The status from Execute goes straight back to the caller. In this file only Reset
            // and Unlock look at the status before returning it.
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Recipe

        //0x1C
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            // Command 28 (0x1C) carries only the recipe number as one ushort, sent unchanged with
            // no range check here.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(28);

            cmd.WriteUShort(ActiveRecipe);

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region RampSettings & RampingMemoryConfigurationMode & RampingMemoryMode

        /// <summary>
        /// Writes mode, up and down directly with no leading selector word, unlike the other 0x1F
        /// senders below, which put a selector first. Use the overload with state when a selector
        /// is wanted.
        /// </summary>
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1F);

            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// The state is mapped to a leading word: 1 writes 1 and 0 writes 4, then mode, up and down
        /// follow. Any other state writes no leading word, so the frame falls back to the
        /// three-word form above. For example, SetRampParameters(0, 3, 10, 20) sends 4, 3, 10, 20,
        /// while state 7 sends 3, 10, 20.
        /// </summary>
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1F);

            if (state == 1)
                cmd.WriteUShort(1);
            else if (state == 0)
                cmd.WriteUShort(4);

            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetRampMemoryMode(ushort mode)
        {
            // Same 0x1F command with selector 2. The two trailing zero words keep the four-word
            // layout that the ramp-parameter frame uses.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1F);
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0); //Reserved
            cmd.WriteUShort(0); //Reserved

            return Comm.Execute(cmd, true);
        }

        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            // Selector 5 on 0x1F, again padded with two reserved zero words so the mode sits in
            // the second position.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1F);
            cmd.WriteUShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0); //Reserved
            cmd.WriteUShort(0); //Reserved

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region CEXControl

        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            // A fixed leading byte 0 comes before the ushort offset, and the offset is passed
            // through unvalidated.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x20);

            cmd.WriteByte(0);
            cmd.WriteUShort(PhaseOffset);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region ArcManagement
        /// <summary>
        /// Command 0x24 holds the arc settings. Each method writes a one-byte parameter number and
        /// then a ushort value, so the parameter byte alone decides which arc setting the value
        /// changes. This method uses parameter 0.
        /// </summary>
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(0); //Param number
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(1); //Param number
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(2); //Param number
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(3); //Param number
            cmd.WriteUShort(attempts);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(4); //Param number
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(5); //Param number
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(6); //Param number
            cmd.WriteUShort(state);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(7); //Param number
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(8); //Param number
            cmd.WriteUShort(window);
            return Comm.Execute(cmd, true);
        }

        public virtual int ResetCumulativeArcEvents()
        {
            // The reset is sent as parameter 9 in the same byte-plus-ushort frame as the setters,
            // with 0 filling the value slot.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(9);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(10);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(11);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcReflectedThresholdDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(12);
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcLowReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            // Parameters 11 and 12 cover the reflected threshold and its delay, and 14 and 15
            // their low-threshold counterparts. No method in this file writes parameter 13.
            cmd.WriteByte(14);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcLowReflectedThresholdDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x24);
            cmd.WriteByte(15);
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region SetTuning
        //0x26
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            // Command 0x26 packs all four settings into one frame: the timeout as a uint, then
            // mode, state1Gamma and state0Gamma as ushorts, in that order. All four are sent
            // together even when the caller means to change only one.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x26);

            cmd.WriteUInt(time);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(state1Gamma);
            cmd.WriteUShort(state0Gamma);

            return Comm.Execute(cmd, true);
        }

        //0x27
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x27);

            // A fixed byte 0 comes before the timer value, the same byte-then-ushort shape used by
            // 0x20 and 0x24.
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);

            return Comm.Execute(cmd, true);
        }

        //0x28
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x28);

            // Command 0x28 carries only the timeout ushort.
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region FrequencySweepRepost
        /// <summary>
        /// The tuning range is set through two separate commands, 0x2C for the minimum and 0x2D for
        /// the maximum, each carrying one uint. This code does not check the two against each
        /// other.
        /// </summary>
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x2C);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x2D);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends the frequency alone on 0x2E. The overload below adds a state byte in front of it.
        /// </summary>
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x2E);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            // The state becomes a prefix byte before the frequency: 0 writes 2, 1 writes 1, and
            // any other value writes 0. For example, SetTuningStartFrequency(0, 1000) sends 2 then
            // 1000, and state 9 sends 0 then 1000.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x2E);
            if (state == 0)
                cmd.WriteByte(2);
            else if (state == 1)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetFrequencyMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x30);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x30);
            // Unlike the 0x2E overload there is no else branch. A state other than 0 or 1 writes
            // no prefix, so only the mode byte goes out and the frame equals that of
            // SetFrequencyMode(mode).
            if (state == 0)
                cmd.WriteByte(2);
            else if (state == 1)
                cmd.WriteByte(1);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRetuningThreshold(uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x3A);
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x3A);
            // Here the fallback for any other state is 3 rather than 0. So SetRetuningThreshold(5,
            // 100) sends 3 then 100, while state 0 sends 2 then 100.
            if (state == 0)
                cmd.WriteByte(2);
            else if (state == 1)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(3);
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuneDelay(uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x3C);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuneDelay(int state, uint delay)
        {
            // Same mapping as the 0x2E overload: 0 writes 2, 1 writes 1 and any other state writes
            // 0, followed by the delay as a uint.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x3C);
            if (state == 0)
                cmd.WriteByte(2);
            else if (state == 1)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetFixedFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x3D);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            // As with 0x30, a state other than 0 or 1 adds no prefix byte, leaving just the
            // frequency uint.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x3D);
            if (state == 0)
                cmd.WriteByte(2);
            else if (state == 1)
                cmd.WriteByte(1);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }

        #endregion
        #endregion

        #region Main

        //0x42
        public virtual int Reset()
        {
            // The command is built and sent only when the user answers Yes. Any other answer
            // returns 0 without contacting the device. That is the same value which, after a real
            // send, triggers OnResetting, so callers cannot tell a cancel from a reset by the
            // status alone.
            if (Forms.AEMessageBox.Show("Reset Microprocesser?", Forms.MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x42);

            cmd.WriteByte(0xAA); //Unlock

            int Status = Comm.Execute(cmd, true);

            // OnResetting runs only after Execute returns 0, so listeners hear nothing on a
            // nonzero status.
            if (Status == 0)
                OnResetting();

            return Status;
        }
        #endregion

        #region Unlock
        //0x44
        public override int Unlock()
        {
            // Delegates to UnlockAdvanced with argument 4 instead of building a frame here.
            // OnUnlocked fires only on a zero status.
            int Status = UnlockAdvanced(4);

            if (Status == 0)
                OnUnlocked();

            return Status;
        }
        #endregion

        #region SerialPort
        //0x45
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x45);

            // The first byte is always 0x1, followed by address, rate and serialInterface in that
            // order.
            cmd.WriteByte(0x1);
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region RealTimeClock
        //0x46
        public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x46);

            // The seven time fields are written one byte each in the order seconds, minutes,
            // hours, day of week, day, month, year. The frame has no field tags, so position alone
            // identifies each value and the order must not change.
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Network
        //0x47
        public virtual int SetIPAddress(byte[] address)
        {
            // Command 0x47 is shared by the network settings, and the first byte selects the
            // setting: 0x00 IP address, 0x01 gateway, 0x02 subnet mask, 0x05 DHCP, 0xC8 domain
            // name, 0xCA DNS address, 0xCB DNS configuration. The address array is written as
            // given, with no length check here.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x47);

            cmd.WriteByte(0x00);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        //0x47
        public virtual int SetDefaultGateway(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x47);

            cmd.WriteByte(0x01);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        //0x47
        public virtual int SetSubnetMask(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x47);

            cmd.WriteByte(0x02);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        //0x47
        public virtual int SetDHCPEnable(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x47);

            // Selector 0x05 carries a bool instead of an address array.
            cmd.WriteByte(0x05); //param
            cmd.WriteBool(enabled);
            return Comm.Execute(cmd, true);
        }

        //0x47
        public virtual int SetConfigMode()
        {
            // This frame does not follow the selector-then-value shape of the other 0x47 senders.
            // It takes no arguments and always writes the same four bytes.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x47);

            cmd.WriteByte(0x38); //Magic number from data ops
            cmd.WriteByte(0x05); //param
            cmd.WriteByte(0x01); //param
            cmd.WriteByte(0x00);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetDomainName(string name)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x47);

            // Selector 0xC8 carries a string, and how it is encoded and delimited is left to
            // WriteString.
            cmd.WriteByte(0xC8); //param
            cmd.WriteString(name);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetDNSIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x47);

            cmd.WriteByte(0xCA);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetDNSConfiguration(ushort config)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x47);

            // Selector 0xCB is the only network setting here that is written as a ushort.
            cmd.WriteByte(0xCB);
            cmd.WriteUShort(config);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region DACControl
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            // Device and channel pick the DAC output, then the ushort value is sent as given, with
            // no scaling or range check here.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x50);

            cmd.WriteByte(device); //device
            cmd.WriteByte(channel); //Channel
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region MaskedFaults

        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x52);
            // The masked flag is written before the fault code, the reverse of the parameter
            // order, so the frame starts with the bool.
            cmd.WriteBool(masked);
            cmd.WriteUShort(code);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region UserCardControl
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x53);
            // Command 0x53 is multiplexed as well. Selector byte 0 addresses the user card latch
            // here, while SetLEDPanelOutputLatchState uses selector 1 on the same command.
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region LEDPanel
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x53);

            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region PerformanceMonitor
        public virtual int ResetPerformanceMonitorStatistics()
        {
            // Command 0x57 uses SubCommand rather than a payload byte to pick the operation.
            // Subcommand 1 resets the performance statistics, and the ushort 0 is its only
            // payload.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);

            cmd.SubCommand = 1;

            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region DMA

        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            // Subcommand 2 writes a memory location. The layout is state, a reserved uint, the
            // address, the offset, a reserved ushort, the value and a trailing zero ushort. The
            // reserved zeros must stay so that the later fields keep their positions.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 2;

            cmd.WriteUShort(state);
            cmd.WriteUInt(0); //Reserved
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0); //Reserved
            cmd.WriteUShort(value);
            cmd.WriteUShort(0); //Non-Mapped Address

            return Comm.Execute(cmd, true);
        }



        #endregion

        #region Faults/Warnings

        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            // Subcommands 5, 6, 7, 8 and 10 share one layout: a ushort destination followed by a
            // signed gain and a signed offset, so negative values can be sent. These five methods
            // differ only in SubCommand.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 5;
            cmd.WriteUShort(destination); //State
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 6;
            cmd.WriteUShort(destination); //State
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 7;
            cmd.WriteUShort(destination); //State
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 8;
            cmd.WriteUShort(destination); //State
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 10;
            cmd.WriteUShort(destination); //State
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region TuningLog

        public virtual int SetTuningLogMode(ushort mode)
        {
            // Subcommand 0x0B starts with an action word: 1 sets the log mode, 2 starts logging
            // with the given mode, and 3 stops.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode); //State
            cmd.WriteUShort(0); //Reserved

            return Comm.Execute(cmd, true);
        }

        public virtual int StartTuneLogging(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(2); //Start TuneLogging
            cmd.WriteUShort(mode); //State
            cmd.WriteUShort(0); //Reserved

            return Comm.Execute(cmd, true);
        }

        public virtual int StopTuneLogging()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(3); //Stop TuneLogging
            // Stop sends a single reserved uint after the action word, in place of the mode word
            // and reserved word used by the other two actions.
            cmd.WriteUInt(0); //Reserved
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Fans
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x0E;
            // The word after fanSelection is the inverse of enabled: true writes 0 and false
            // writes 1. So SetFansEnabled(3, true) sends 3 then 0.
            cmd.WriteUShort(fanSelection);

            if (enabled)
                cmd.WriteUShort(0);
            else
                cmd.WriteUShort(1);

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region DataLogging
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            // Subcommand 0x15 frames are a target byte (0 internal, 1 communication), an action
            // byte (0 configure, 1 reset RAM) and a uint value. Enabling writes 1 and disabling
            // writes 0.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0); //Internal
            cmd.WriteByte(0); //Configure
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            // Identical to the internal variant except for target byte 1.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(1); //Communication
            cmd.WriteByte(0); //Configure
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        public virtual int ResetInternalLogDataRAM()
        {
            // The reset uses action byte 1, and the zero uint only fills the value slot of the
            // frame.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0); //Internal
            cmd.WriteByte(1); //Reset RAM data
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        public virtual int ResetCommunicationLogDataRAM()
        {
            // Communication-log counterpart of the reset above, differing only in target byte 1.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(1); //communication
            cmd.WriteByte(1); //Reset RAM data
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }
        #endregion
    }
}
