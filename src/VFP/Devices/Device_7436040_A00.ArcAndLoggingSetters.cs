using System;
using AECommLibrary;
using VFP.Forms;
using System.Windows.Forms;

namespace VFP.Devices
{
    partial class Device_7436040_A00 : AEDevice
    {
        /// <summary>
        /// Sets the number of arc trips within a user configurable timeframe for an arc trip fault
        /// </summary>
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            // Each arc setting shares the ARC_CONFIGURATION command. The leading byte selects the
            // parameter (3 through 11 in this file), and a ushort value follows.
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(3);
            data.WriteUShort(attempts);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Determines the arc reflected power threshold detection mode
        /// </summary>  
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(4);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Determines the arc external input detection mode
        /// </summary>
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(5);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Determines the arc RF power latch state
        /// </summary>
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(6);
            data.WriteUShort(state);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Controls the way RF output is disabled by the arc management system
        /// </summary>
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(7);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the width of the dead band window used by the arcing management system for momentarily disabling arc detection after returning from control loop mode
        /// </summary>
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(8);
            data.WriteUShort(window);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Resets the cumulative arc event counter
        /// </summary>
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(9);
            // The counter reset still sends a ushort value, fixed at 0, to keep the payload the
            // same length as the other arc settings.
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the gamma detection mode
        /// </summary>
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(10);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the arc detection threshold for change in reflected power (dP/dt)
        /// </summary>
        /// <param name="threshold">Arc reflected power threshold.</param>
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ARC_CONFIGURATION);
            data.WriteByte(11);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the amount of time the microprocessor will go without communication with the host before initiating a fail-safe shutdown
        /// </summary>
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.WATCHDOG_TIMER);
            // Selector byte 0 comes before the timer value. SetAEBusTimeOut sends its value with
            // no selector.
            data.WriteByte(0);
            data.WriteUShort(timer);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the amount of time the microprocessor will go without communication with the host before initiating a fail-safe shutdown
        /// </summary>
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_BUS_TIME_OUT);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the minimum tuning frequency
        /// </summary>
        /// <param name="state">Pulse state setpoint (0-4) for controlling which state’s parameter to change.
        /// State 0 is the single pulse mode or multiple state pulse mode low state setpoint.
        /// States 1-4 are the multiple state pulse mode pulse state setpoints.</param>
        /// <param name="freq">Minimum frequency in 0.1 Hz increments.</param>
        public virtual int SetMinimumTuningFrequency(int state, uint freq)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.MINIMUM_TUNING_FREQUENCY);
            // State is cast from int to ushort without a range check, so a negative or oversized
            // state wraps around silently. The setpoint is followed by a reserved ushort of 0 and
            // then the 32-bit frequency in 0.1 Hz steps. For example, 13.56 MHz is sent as
            // 135600000.
            data.WriteUShort((ushort)state); //State Setpoint
            data.WriteUShort(0); //Reserved
            data.WriteUInt(freq); //Frequency (Hz)
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the maximum tuning frequency
        /// </summary>
        /// <param name="state">Pulse state setpoint (0-4) for controlling which state’s parameter to change.
        /// State 0 is the single pulse mode or multiple state pulse mode low state setpoint.
        /// States 1-4 are the multiple state pulse mode pulse state setpoints.</param>
        /// <param name="freq">Maximum frequency in 0.1 Hz increments.</param>
        public virtual int SetMaximumTuningFrequency(int state, uint freq)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.MAXIMUM_TUNING_FREQUENCY);
            // This uses the same layout as the minimum frequency command: a ushort state, a
            // reserved 0, and a uint frequency in 0.1 Hz steps.
            data.WriteUShort((ushort)state); //State Setpoint
            data.WriteUShort(0); //Reserved
            data.WriteUInt(freq); //Frequency (Hz)
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the tuning start frequency
        /// </summary>
        /// <param name="state">Pulse state setpoint (0-4) for controlling which state’s parameter to change.
        /// State 0 is the single pulse mode or multiple state pulse mode low state setpoint.
        /// States 1-4 are the multiple state pulse mode pulse state setpoints.</param>
        /// <param name="freq">Frequency in 0.1 Hz increments.</param>
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.TUNING_START_FREQUENCY);
            // This uses the same layout as the min/max commands: a ushort state, a reserved 0, and
            // a uint frequency in 0.1 Hz steps.
            data.WriteUShort((ushort)state); //State Setpoint
            data.WriteUShort(0); //Reserved
            data.WriteUInt(freq); //Frequency (Hz)
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Determines if RF frequency starts at the last used output frequency or restarts at the tuning start frequency
        /// </summary>
        /// <param name="state">Pulse state setpoint (0-4) for controlling which state’s parameter to change.
        /// State 0 is the single pulse mode or multiple state pulse mode low state setpoint.
        /// States 1-4 are the multiple state pulse mode pulse state setpoints.</param>
        /// <param name="mode">0 = The output frequency starts at the tuning start frequency and tunes to final impedance.
        /// 1 = The output starts at the last used output frequency or the RF Source Frequency Control Adjust and tunes to initial impedance.
        /// 3 = DDS always outputs tuning start frequency</param>
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.FREQUENCY_TUNING_MODE);
            data.WriteUShort((ushort)state); //State Setpoint
            data.WriteUShort(0); //Reserved
            // The byte mode is widened to a ushort on the wire, so the mode field takes two bytes.
            data.WriteUShort(mode); //Frequency mode
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the fixed RF frequency.
        /// </summary>
        /// <param name="state">Pulse state setpoint (0-4) for controlling which state’s parameter to change.
        /// State 0 is the single pulse mode or multiple state pulse mode low state setpoint.
        /// States 1-4 are the multiple state pulse mode pulse state setpoints.</param>
        /// <param name="frequency">Frequency step.</param>
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.RF_OUTPUT_FREQUENCY_STEP_SIZE);
            // The command code is RF_OUTPUT_FREQUENCY_STEP_SIZE even though the method sets the
            // fixed frequency. Keep this code as it is.
            data.WriteUShort((ushort)state); //State Setpoint
            data.WriteUShort(0); //Reserved
            data.WriteUInt(frequency); //Frequency (MHz)
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Resets the microprocessor
        /// </summary>
        public virtual int Reset()
        {
            // If the user declines the prompt, the method returns 0, the same value as a
            // successful reset. Callers cannot tell a cancelled reset from a completed one by the
            // return value alone.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return 0;

            AEBusCmdData data = new AEBusCmdData((byte)AECommands.RESET);
            // The reset command carries the fixed byte 0xAA as its payload.
            data.WriteByte(0xAA);
            int m_Error = Comm.Execute(data, true);

            // OnResetting is raised only when Execute returned 0, so listeners never hear about a
            // reset the device rejected.
            if (m_Error == 0)
                OnResetting();

           return m_Error;
        }

        /// <summary>
        /// Unlocks all commands related to Advanced users
        /// </summary>
        public override int Unlock()
        {
            // OnUnlocked fires only when the unlock call returns 0. The 4 passed to UnlockAdvanced
            // is kept exactly as written.
            int m_Error = UnlockAdvanced(4);

            if (m_Error == 0)
                OnUnlocked();

            return m_Error;
        }

        /// <summary>
        /// Sets the serial port parameters
        /// </summary>
        /// <param name="address">Radio serial port address.</param>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.SERIAL_COMMUNICATION_CONFIGURATION);
            // The port selector is always 1 (radio serial port). The serialPort argument is never
            // sent.
            data.WriteByte(1); //Radio Serial Port
            data.WriteByte(address);
            data.WriteByte(rate);
            data.WriteByte(serialInterface);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the generator RTC time
        /// </summary>
        /// <param name="Time">A VFP.Forms.Configuration.RTC.RTC data object.</param>
        public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.RTC_TIME_AND_DATE);

            // The field order is seconds through year, one byte each. Year therefore has to fit in
            // a byte, so each field must already be within 0-255 before it reaches here.
            data.WriteByte(Time.Seconds); //Seconds
            data.WriteByte(Time.Minutes); //Minutes
            data.WriteByte(Time.Hours); //Hours
            data.WriteByte(Time.DayOfWeek); //Day of week
            data.WriteByte(Time.Day); //Date
            data.WriteByte(Time.Month); //Month
            data.WriteByte(Time.Year); //Year

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the network interface IP address.
        /// </summary>
        /// <param name="address">IP address.</param>
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ETHERNET_NETWORK);
            // Selector 0 sets the IP address. The array bytes are written as given with no length
            // check, so the caller must supply exactly four bytes.
            data.WriteByte(0); //Set IP address
            data.WriteByteArray(address);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the network interface default gateway address.
        /// </summary>
        /// <param name="address">Gateway address.</param>
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ETHERNET_NETWORK);
            data.WriteByte(1); //Set default gateway address
            data.WriteByteArray(address);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the network interface subnet mask.
        /// </summary>
        /// <param name="address">Subnet mask.</param>
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ETHERNET_NETWORK);
            data.WriteByte(2); //Set subnet mask
            data.WriteByteArray(address);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Enables or disables DHCP to allow the DHCP server to automatically assign IP addresses to the virtual generator's network.
        /// </summary>
        /// <param name="enabled">False - EP-8/X configures static IP address for Ethernet protocol.
        /// True - Requests IP address from DHCP server, but will not initiate static IP, default gateway, or subnet mask configuration.</param>
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ETHERNET_NETWORK);
            data.WriteByte(5);
            // Selector 5 followed by a bool sets DHCP.
            data.WriteBool(enabled);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Enables the Configuration mode of the network.
        /// </summary>
        public virtual int SetConfigMode()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ETHERNET_NETWORK);
            // This frame has a different shape from the other network selectors: sub command 0x38,
            // then set-mode 0x05, then mode 1, then a reserved 0.
            data.WriteByte(0x38); //network sub command
            data.WriteByte(0x05); //set mode
            data.WriteByte(1); //Configuration mode = 1
            data.WriteByte(0); //reserved
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the network domain name.
        /// </summary>
        /// <param name="name">Domain name.</param>
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ETHERNET_NETWORK);
            data.WriteByte(0xC8); //Set domain name.
            // Selector 0xC8 is followed by the string in whatever encoding WriteString uses.
            data.WriteString(name);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the network interface DNS server IP address.
        /// </summary>
        /// <param name="address">DNS server IP address.</param>
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ETHERNET_NETWORK);
            data.WriteByte(0xCA); //Set DNS IP address.
            data.WriteByteArray(address);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the network interface DNS configuration.
        /// </summary>
        /// <param name="config">Indicates whether the DNS information is static or obtained from the DHCP server.</param>
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.ETHERNET_NETWORK);
            data.WriteByte(0xCB); //Set DNS configuration.
            // Selector 0xCB is followed by the ushort configuration value.
            data.WriteUShort(config);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the state of the DAC
        /// </summary>
        /// <param name="device">0x00 CEX Configuration 1, 0x01 CEX Configuration 2, 0x02 RF1 bias, 0x03 RF2 Bias, 0x04 Offset 1, 0x05 Offset 2, 0x06 Amplifier Bias Hi, 0x07 Amplifier Bias Low, 0x08 RTC Time.</param>
        /// <param name="channel">Device specific channel to program.</param>
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.DAC_STATE);
            data.WriteByte(device);
            data.WriteByte(channel);
            data.WriteUShort(value);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets a fault code masked or unmasked
        /// </summary>
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.MASKED_FAULT_CONFIGURATION);
            // The masked flag comes before the fault code in this frame, which is the reverse of
            // the parameter order.
            data.WriteBool(masked);
            data.WriteUShort(code);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the output latch to be controlled on the next Read Input Register command
        /// </summary>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommands.UC_OUTPUT_LED);
            // Target byte 0 addresses the user card and 1 addresses the LED panel. Both share the
            // UC_OUTPUT_LED command.
            command.WriteByte(0); //User Card
            command.WriteByte(data);

            return Comm.Execute(command, true); ;
        }

        /// <summary>
        /// Sets the output latch to be controlled on the next Read Input Register command
        /// </summary>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommands.UC_OUTPUT_LED);
            command.WriteByte(1); //LED Panel
            command.WriteByte(data);

            return Comm.Execute(command, true); ;
        }

        /// <summary>
        /// Resets all performance monitoring statistics including minimum/maximum/average/std deviation.
        /// </summary>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            // On CORTEX_DMA_ADDRESS commands, SubCommand picks the operation and the bytes written
            // afterward are its payload.
            data.SubCommand = 1; //Reset Performance Monitoring History command identifier
            data.WriteUShort(0); //Reserved
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Write a value to a specific 32-bit memory address location.
        /// </summary>
        /// <param name="address">32-bit address to write to.</param>
        /// <param name="offset">meter adjustment value to modify the address to be written. Adjust the 32-bit address up by the offset value for regulation, or down by the offset value for measurement.</param>
        /// <param name="value">32-bit value to write to the address.</param>
        public virtual int SetMemoryAddressValue(uint address, ushort offset, uint value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 2; //Cortex DMA Access command identifier
            // The state setpoint is fixed at 0 in this overload. The other overload sends the
            // caller's state.
            data.WriteUShort(0); //State Set Point

            //4 Byte Address
            data.WriteUInt(0);
            // The address is sent as 8 bytes: a 32-bit 0 followed by the 32-bit address.
            data.WriteUInt(address);

            data.WriteUShort(offset);
            // A reserved ushort of 0 sits between the offset and the value.
            data.WriteUShort(0);
            data.WriteUInt(value);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Write a value to a specific 32-bit memory address location.
        /// </summary>
        /// <param name="state">State to write to.</param>
        /// <param name="address">32-bit address to write to.</param>
        /// <param name="offset">meter adjustment value to modify the address to be written. Adjust the 32-bit address up by the offset value for regulation, or down by the offset value for measurement.</param>
        /// <param name="value">32-bit value to write to the address.</param>
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, uint value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 2; //Cortex DMA Access command identifier
            data.WriteUShort(state); //State Set Point

            //4 Byte Address
            data.WriteUInt(0);
            data.WriteUInt(address);

            data.WriteUShort(offset);
            data.WriteUShort(0);
            data.WriteUInt(value);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the user card setpoint input gain and offset
        /// </summary>
        /// <param name="destination">Channel 1 or 2</param>
        /// <param name="gain">Gain signed number</param>
        /// <param name="offset">Offset signed number</param>
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            // User card calibration subcommands 5, 6, 7, 8 and 10 share one layout: a ushort
            // destination, then the signed gain, then the signed offset.
            data.SubCommand = 5;

            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the user card forward power gain and offset
        /// </summary>
        /// <param name="destination">Channel 1 or 2</param>
        /// <param name="gain">Gain signed number</param>
        /// <param name="offset">Offset signed number</param>
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 6;

            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the user card reflected power gain and offset
        /// </summary>
        /// <param name="destination">Channel 1 or 2</param>
        /// <param name="gain">Gain signed number</param>
        /// <param name="offset">Offset signed number</param>
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 7;

            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the user card delivered power gain and offset
        /// </summary>
        /// <param name="destination">Channel 1 or 2</param>
        /// <param name="gain">Gain signed number</param>
        /// <param name="offset">Offset signed number</param>
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 8;

            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the user card DC bias input gain and offset
        /// </summary>
        /// <param name="destination">Channel 1 or 2</param>
        /// <param name="gain">Gain signed number</param>
        /// <param name="offset">Offset signed number</param>
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 10;

            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Switches the fans either off or on
        /// </summary>
        /// <param name="fanSelection">Fan Selection Val</param>
        /// <param name="enabled">True - Fan On False - Fan Off</param>
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 14;

            data.WriteUShort(fanSelection); //Contained in the Configuration Registers - 2 MSBs

            // The value is inverted: a 0 turns the fan on and a 1 turns it off. Do not pass the
            // bool through directly.
            if (enabled)
                data.WriteUShort(0); //Fan is failsafe--therefore enabling it requires us to write a 0 to it to enable it.
            else
                data.WriteUShort(1); //Disable the Fan

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets internal logging enable/disable
        /// </summary>
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            // On subcommand 21, the first byte selects the log (0 internal, 1 communication), the
            // second selects the operation, and a uint argument follows.
            data.WriteByte(0); //0x00 Internal Logging
            data.WriteByte(0); //0x00 Set Operating Mode

            if (enabled)
                data.WriteUInt(1); //Enabled
            else
                data.WriteUInt(0); //Disabled

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets communication logging enable/disable
        /// </summary>
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte(1); //0x01 Communication Logging
            data.WriteByte(0); //0x00 Set Operating Mode

            if (enabled)
                data.WriteUInt(1); //Enabled
            else
                data.WriteUInt(0); //Disabled

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Resets the internal log data ram
        /// </summary>
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Internal); //0x00 Internal Logging
            data.WriteByte(1); //0x01 Reset Log Data RAM
            // With operation 1, an argument of 0 resets the log data RAM and an argument of 1
            // resets to the NVSRAM configuration. Despite the "Reserved" labels, this argument is
            // the only difference between the two reset commands.
            data.WriteUInt(0); //Reserved

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Resets the communication log data ram
        /// </summary>
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Communication); //0x01 Communication Logging
            data.WriteByte(1); //0x01 Reset Log Data RAM
            data.WriteUInt(0); //Reserved

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Resets Internal Log Data to NVSRAM configuration values.
        /// </summary>
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Internal); //0x00 Internal Logging
            data.WriteByte(1); //0x01 Reset Log Data NVSRAM
            // An argument of 1 here is what separates this NVSRAM reset from the RAM reset, which
            // sends 0.
            data.WriteUInt(1); //Reserved

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Resets Communication Log Data to NVSRAM configuration values.
        /// </summary>
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Communication); //0x01 Communication Logging
            data.WriteByte(1); //0x01 Reset Log Data NVSRAM
            data.WriteUInt(1); //Reserved

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Restores internal logging configuration to default settings
        /// </summary>
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte(0); //0x00 Internal Logging
            data.WriteByte(2); //0x02 Restore Default Configuration
            // Operation 2 restores the default configuration. Its argument is sent as 1.
            data.WriteUInt(1); //Reserved

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Restores communication logging configuration to default settings
        /// </summary>
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte(1); //0x01 Communication Logging
            data.WriteByte(2); //0x02 Restore Default Configuration
            data.WriteUInt(1); //Reserved

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the mode of internal logging when memory is full
        /// </summary>
        /// <param name="mode">0x00 Cyclical Mode - New log events will overwrite old log events when data logging memory is full.
        /// 0x01 Single Shot Mode - Data logging stops when data logging memory is full.</param>
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Internal); //0x00 Internal Logging
            data.WriteByte(3); //0x03 Set Logging Memory Mode
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the mode of communication logging when memory is full
        /// </summary>
        /// <param name="mode">0x00 Cyclical Mode - New log events will overwrite old log events when data logging memory is full.
        /// 0x01 Single Shot Mode - Data logging stops when data logging memory is full. </param>
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Communication); //0x01 Communication Logging
            data.WriteByte(3); //0x03 Set Logging Memory Mode
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets if new information are passed to the RAM buffer if the RAM is full or to get located in the NVSRAM buffer
        /// </summary>
        /// <param name="mode">Buffer memory mode: 0x00 = Buffer new log entries to NVSRAM, 0x01 – Buffer new log entries to Log RAM</param>
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Internal); //0x00 Internal Logging
            data.WriteByte(4); //0x04 Set Buffer Memory Mode
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets Communication Logging Memory RAM buffer Mode.                 
        /// </summary>
        /// <param name="mode">Buffer memory mode: 0x00 = Buffer new log entries to NVSRAM, 0x01 – Buffer new log entries to Log RAM</param>
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Communication); //0x01 Communication Logging
            data.WriteByte(4); //0x04 Set Buffer Memory Mode
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the internal logging process status mask
        /// </summary>
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 21;

            data.WriteByte((byte)LoggingIndex.Internal); //0x00 Internal Logging
            data.WriteByte(5); //0x05 Set Process Status Mask
            data.WriteUInt(mask);  

            return Comm.Execute(data, true);
        }
        
        /// <summary>
        /// Sets an internal logging event
        /// </summary>
        /// <param name="eventNumber">Event record number.</param>
        /// <param name="enabled">False - Disable DMA logging event record, True - Enable DMA logging event record.</param>
        /// <param name="polarity">Indicates the edge polarity of the bias output pin source to be used for the logging event record. 0x00 No edge direction trigger, 0x01 Rising edge trigger, 0x02 Falling edge trigger.</param>
        /// <param name="listControl">If an event has a higher rank than the external event currently generating logs with a priority equal to zero, the current logs will be discarded and the higher ranked event will take precedence and capture logs. Specifies how an event is captured in relation to other events.
        /// 0x00 Disables list control and allows an event record to log through other event records priorities equal to zero (no priority).
        /// 0x01-0x28 Reserved
        /// 0x29 Force single snapshot of data and transition to ‘prediction off’ state.
        /// 0x2A Force single snapshot of data and transition to ‘prediction on’ state.
        /// 0x3F Resets the priority of all logging events to 0 (No Priority).</param>
        /// <param name="timeBase">Register is used to determine the timer base to be used for the “event time stamp” record. Coldfire reads the register field at the start of the bias pulse to determine how to capture event time stamps. 0x00 Log events using the Millisecond timer base. 0x01 Log events using the Microsecond timer base. 0x02 Log events using the Nanosecond timer base — Cortex RF Driver timebase.</param>
        /// <param name="preTriggerEvents">Reserved</param>
        /// <param name="postTriggerEvents">Reserved</param>
        /// <param name="rfLoggingMode">Indicates whether logging only occurs when the source is on, when it is off, or whether it always occurs. This allows the logging event record to either log events during the active portion of a RF source output cycle, log events during the passive portion of a RF source output cycle, or log events regardless of the source state. 0x00 Always log event record, 0x01 Log event record only when bias is ON, 0x02 Log event record only when bias is OFF</param>
        /// <param name="commandNumber">Reserved</param>
        /// <param name="commandData">Reserved</param>
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The payload carries its own length in a single byte, and at most 16 data bytes are
            // accepted. A longer array returns -1 without sending anything. A null array throws
            // here, because Length is read before any other check.
            if (commandData.Length > 16)
                return -1;

            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 22;

            data.WriteByte(eventNumber);
            data.WriteBool(enabled);   
            data.WriteByte(polarity);  
            data.WriteByte(listControl);  
            data.WriteByte(timeBase);  
            data.WriteByte(preTriggerEvents);
            data.WriteByte(postTriggerEvents); 
            data.WriteByte(rfLoggingMode);   
            data.WriteByte(commandNumber);  
            // The length byte must come immediately before the data bytes so the receiver can tell
            // where commandData ends.
            data.WriteByte((byte)commandData.Length);  
            data.WriteByteArray(commandData);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Enables or disables the Coldfire host port communications channels
        /// </summary>
        /// <param name="enabled">Enable/Disable Coldfire host port cation.</param>
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 23; //Enable/Disable Communication Command
            // Subcommand 23 takes a port selector (1 host, 2 flash, 4 ethernet) followed by an
            // enable byte of 1 or 0.
            data.WriteByte(1); //Coldfire Host Port

            if(enabled)
                data.WriteByte(1); //Enable Coldfire Host Port
            else
                data.WriteByte(0); //Disable Coldfire Host Port

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Enables or disables the Coldfire flashport communications channels
        /// </summary>
        /// <param name="enabled">Enable/Disable Coldfire flash port cation.</param>
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 23; //Enable/Disable Communication Command
            data.WriteByte(2); //Coldfire Flash Port

            if (enabled)
                data.WriteByte(1); //Enable Coldfire Flash Port
            else
                data.WriteByte(0); //Disable Coldfire Flash Port

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Enables or disables the Coldfire ethernet communications channels
        /// </summary>
        /// <param name="enabled">Enable/Disable Coldfire ethernet port cation.</param>
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 23; //Enable/Disable Communication Command
            data.WriteByte(4); //Coldfire Ethernet Port

            if (enabled)
                data.WriteByte(1); //Enable Coldfire Ethernet Port
            else
                data.WriteByte(0); //Disable Coldfire Ethernet Port

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Drives the RF Drive Status line either high or low after a communication command sent to the generator (1= HIGH, 0 = LOW)
        /// </summary>
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 25; //RF Drive Status Command
            data.WriteUShort(RFDriveStatus); //RF Drive Status - Undocumented

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Determines whether Sweep Log freezes at frame number 251 (0x00000001) or never freezes (0x00000000)
        /// </summary>
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 27; //Sweep Log Configuration Command

            // Subcommand 27 takes a ushort selector (0 freeze, 1 single shot, 2 reset, 3
            // frequency-change trigger, 4 PSync trigger) followed by a uint value.
            data.WriteUShort(0); //Sweep Log Freeze Command
            if (freeze)
                data.WriteUInt(1); //Enabled
            else
                data.WriteUInt(0); //Disabled

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Determines if Sweep Log continuously records frame information or records once per RF burst
        /// </summary>
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 27; //Sweep Log Configuration Command

            data.WriteUShort(1); //Sweep Log Single Shot Command
            if (enabled)
                data.WriteUInt(1); //Enabled
            else
                data.WriteUInt(0); //Disabled

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Resets Sweep Log Data to default settings
        /// </summary>
        public virtual int ResetSweepLog()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 27; //Sweep Log Configuration Command

            data.WriteUShort(2); //Sweep Log Reset Command
            // Reset has no argument of its own, but the value slot must still be filled with 0 so
            // the frame keeps its length.
            data.WriteUInt(0); //Sweep Log Data - Ignored

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Determines if Sweep Log Data is tagged with frequency change status
        /// </summary>
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 27; //Sweep Log Configuration Command

            data.WriteUShort(3); //Sweep Log Frequency Change Trigger Command
            if (enabled)
                data.WriteUInt(1); //Enabled
            else
                data.WriteUInt(0); //Disabled

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Determines if Sweep Log Data is tagged with edge of setpoint(external PSync up or down edge was detected on FPGA).
        /// </summary>
        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 27; //Sweep Log Configuration Command

            data.WriteUShort(4); //Sweep Log PSync Input Trigger Command
            if (enabled)
                data.WriteUInt(1); //Enabled
            else
                data.WriteUInt(0); //Disabled

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the CEX phase control offset
        /// </summary>
        /// <param name="destination">0x00 - Marker 1; 0x01 - Marker 2</param>
        /// <param name="offset">-60 degree to +60 degree;  Max is 0x400,Min is 0xC00</param>
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 29; //CEX Phase Offset and Amplitude Calibration

            data.WriteUShort(destination); //Configuration
            // The amplitude/offset sub command between destination and offset is fixed at 0.
            data.WriteUShort(0); //Sub Command
            data.WriteUShort(offset); //Configuration Offset

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Manually sets RF Bias DAC voltages
        /// </summary>
        /// <param name="Destination">RF Bias DAC 1 or RF Bias DAC 2</param>
        /// <param name="MinFrequency">Minimum voltage for RF Bias DAC at minimum frequency</param>
        /// <param name="MaxFrequency">Minimum voltage for RF Bias DAC at maximum frequency</param>
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 30; //RF Bias DAC Cal

            // Destination is sent unchanged here. Callers of this method are expected to use
            // selectors 0 or 1, while the secondary DAC method uses 2 and 3.
            data.WriteUShort(Destination); //RF BIAS 0 = 1 and 1 = 2
            data.WriteUShort(MinFrequency);
            data.WriteUShort(MaxFrequency);
            return Comm.Execute(data, true);
        }


        /// <summary>
        /// Manually sets RF Bias DAC 2 voltages
        /// </summary>
        /// <param name="Destination">RF Bias DAC 2 positive or RF Bias DAC 2 negative</param>
        /// <param name="MinFrequency">Minimum voltage for RF Bias DAC at minimum frequency</param>
        /// <param name="MaxFrequency">Minimum voltage for RF Bias DAC at maximum frequency</param>
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 30; //RF Bias DAC Cal

            //RF BIAS 
            if(Destination == 0)
                data.WriteUShort(2); // 0 = Secondary RF Bias negative
            else
                data.WriteUShort(3); // 1 = Secondary RF Bias positive

            data.WriteUShort(MinFrequency);
            data.WriteUShort(MaxFrequency);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets thermistor resistance correction.
        /// </summary>
        /// <param name="Destination">0x00 External User Card, 0x01 Internal Motherboard</param>
        /// <param name="Thermistor">Thermistor 0-3</param>
        /// <param name="ResistanceCorrection">Signed Number For MSB +/- 6 Ohms</param>
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 32;

            data.WriteUShort(Destination);
            // The correction is written as a signed short after the destination and thermistor
            // index.
            data.WriteUShort(Thermistor);
            data.WriteShort(ResistanceCorrection);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets thermistor delta temperature.
        /// </summary>
        /// <param name="Destination">0x00 External User Card, 0x01 Internal Motherboard</param>
        /// <param name="ThermistorDeltaTemperature">Thermistor Delta temperature.</param>
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 33;

            data.WriteUShort(Destination);
            // Dividing by 2^8 and multiplying by 65536 scales the value by 256, so the int sent is
            // the temperature with 8 fraction bits. For example, 1.5 becomes 384 (0x180).
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even value,
            // and it throws OverflowException when the scaled value falls outside the int range.
            ThermistorDeltaTemperature /= (float)Math.Pow(2.0, 8.0);
            ThermistorDeltaTemperature *= 65536;
            data.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));

            return Comm.Execute(data, true);
        }

        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] voltageOffsetBuffer;
            try
            {
                // Any exception from the fixed-point conversion is reported as -1 and nothing is
                // sent. Only the first two bytes of the returned buffer are written to the frame.
                voltageOffsetBuffer = Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            // The two offset bytes go out in the order the conversion returned them. They are
            // followed by a reserved ushort of 0.
            AEBusCmdData data = new AEBusCmdData((byte)AECommands.CORTEX_DMA_ADDRESS);
            data.SubCommand = 34;

            data.WriteUShort(Destination);
            data.WriteByte(voltageOffsetBuffer[0]);
            data.WriteByte(voltageOffsetBuffer[1]);
            data.WriteUShort(0); //Reserved

            return Comm.Execute(data, true);
        }
    }
}
