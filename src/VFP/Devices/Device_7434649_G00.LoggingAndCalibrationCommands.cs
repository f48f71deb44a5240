/*
 * Turns device settings into bus commands. Each public method creates one
 * AECommLibrary.AEBusCmdData for a fixed command code, sets a SubCommand where the code is
 * multiplexed, appends its payload fields in a fixed order and passes the packet to Comm.Execute
 * with true. The int from that call comes back to the caller unchanged. The sequence of Write
 * calls is the wire layout, so reordering, adding or dropping a write shifts every later field. A
 * few methods check their input or convert a value first and return -1 without sending anything.
 * The WriteEEPROM overload that takes a signature address chains a data write, an address
 * calculation, a read-back, a SignTab call and a signature write, and stops at the first nonzero
 * result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.NetworkInformation;

namespace VFP.Devices
{
    internal partial class Device_7434649_G00 : AEDevice, 
                VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, 
                VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, 
                VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias,
                VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus,
                VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings,
                VFP.Forms.Main.IBasicViewStandard,  VFP.Forms.Configuration.Frequency.IFrequencyBasic, 
                VFP.Forms.Configuration.Frequency.ITuningParameters, VFP.Forms.Configuration.Frequency.IGammaThreshold, 
                VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStep, 
                VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Pulsing.IPulsingMode, 
                VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
                VFP.Forms.Configuration.Pulsing.ISlaveMaxOnTime, VFP.Forms.Configuration.Limits.IPowerLimits,

                VFP.Forms.Configuration.SetpointRamping.ISetPointRamping, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, 
                VFP.Forms.Configuration.Network.INetwork,
                VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.Recipe.IRecipe,
                VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.Watchdog.IWatchdog,
                VFP.Forms.Configuration.PIN.IPINReadOnly,

                VFP.Forms.Configuration.CEX.ICexControl,  VFP.Forms.AutoRun.IAutoRun, VFP.Forms.Technical.PIN.IPINEdit, 
                VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.LEDPanel.ILEDPanel, 
                VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperation, 
                VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSection12CHADCControl,
                VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IMeasurementOnboardADC,
                VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.Fan.IFanSpeed, 
                VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
                VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData,
                VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
                VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
                VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,

                VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.RTC.IRealTimeClock,
                VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, 
                VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, 
                VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, 
                VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.SweepLog.ISweepLog, 
                VFP.Forms.TuningLog.ITuningLog, VFP.Forms.ResetStatistics.IResetStatistics,
                VFP.Forms.EasyButton.IEasyButton
    {
        #region IRealTimeClock
        // Sends the clock as seven WriteByte calls under BUS_WRSR, in the order seconds, minutes,
        // hours, day of week, day, month, year, so the device tells the fields apart only by
        // position. No field is range-checked here. A Time with an out-of-range field is sent as
        // given, and the outcome is whatever Comm.Execute returns.
        public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)

        {

            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRSR);
            aBus_in.WriteByte(Time.Seconds);
            aBus_in.WriteByte(Time.Minutes);
            aBus_in.WriteByte(Time.Hours);
            aBus_in.WriteByte(Time.DayOfWeek);
            aBus_in.WriteByte(Time.Day);
            aBus_in.WriteByte(Time.Month);
            aBus_in.WriteByte(Time.Year);

            return Comm.Execute(aBus_in, true);
        }
        #endregion


        #region INetwork
        // Every network setter in this region uses BUS_WRSRE and differs only in its first byte,
        // which selects the parameter. This method uses 0, the gateway 1, the subnet mask 2, DHCP
        // 5, the domain name 200, the DNS address 202 and the DNS configuration 203. Every byte of
        // the address array is appended with no length check, so a four-byte IPv4 array produces
        // four data bytes and any other length changes the packet size.
        public virtual int SetIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRSRE);
            aBus_in.WriteByte(0);
            aBus_in.WriteByteArray(address);
            return Comm.Execute(aBus_in, true);
        }
        /// <summary>
        /// Configures the default gateway address
        /// </summary>
        /// <param name="address">IP Address set to write</param>
        /// <returns>return code</returns>
        public virtual int SetDefaultGateway(byte[] address)
        {
            // Same layout as SetIPAddress with selector 1. The array is appended in the order the
            // caller built it, with no byte swapping or length check.
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRSRE);
            aBus_in.WriteByte(1);
            aBus_in.WriteByteArray(address);
            return Comm.Execute(aBus_in, true);
        }
        /// <summary>
        /// Configures the Subnet Mask IP address
        /// </summary>
        /// <param name="address">IP Address set to write</param>
        /// <returns>return code</returns>
        public virtual int SetSubnetMask(byte[] address)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRSRE);
            aBus_in.WriteByte(2);
            aBus_in.WriteByteArray(address);
            return Comm.Execute(aBus_in, true);
        }
        /// <summary>
        /// Enable/Disable the DHCP function
        /// </summary>
        /// <param name="enabled">true=enable false=disable</param>
        /// <returns>return code</returns>
        public virtual int SetDHCPEnable(bool enabled)
        {
            // Selector 5, then the flag through WriteBool, so true and false are encoded the way
            // AEBusCmdData encodes booleans rather than as an explicit 1 or 0 here.
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRSRE);
            aBus_in.WriteByte(5);
            aBus_in.WriteBool(enabled);
            return Comm.Execute(aBus_in, true);
        }
        /// <summary>
        /// Sets the domain name variable to the specified value
        /// </summary>
        /// <param name="name">Domain Name String (<=32 chars in length)</param>
        /// <returns>return code</returns>
        public virtual int SetDomainName(string name)
        {
            // Selector 200, then the string through WriteString. The 32-character limit in the
            // summary is not enforced here, so a longer name is handed to WriteString as is.
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRSRE);
            aBus_in.WriteByte(200);
            aBus_in.WriteString(name);
            return Comm.Execute(aBus_in, true);
        }
        /// <summary>
        /// Sets the DNS IP address to the specified value
        /// </summary>
        /// <param name="address">DNS IP Address byte array</param>
        /// <returns>return code</returns>
        public virtual int SetDNSIPAddress(byte[] address)
        {
            // Selector 202 with the DNS address bytes in array order. This is the same shape as
            // SetIPAddress, only the selector differs.
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRSRE);
            aBus_in.WriteByte(202);
            aBus_in.WriteByteArray(address);
            return Comm.Execute(aBus_in, true);
        }
        /// <summary>
        /// Sets the dns configuration to the specified value
        /// </summary>
        /// <param name="config">Configuration Bit Map </param>
        /// <returns>return code</returns>
        public virtual int SetDNSConfiguration(ushort config)
        {
            // Selector 203 followed by one 16-bit value. The bit map passes through untouched, so
            // 0x0003 reaches the device with bits 0 and 1 set.
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRSRE);
            aBus_in.WriteByte(203);
            aBus_in.WriteUShort(config);
            return Comm.Execute(aBus_in, true);
        }
        #endregion

        #region IUserCardSetpointInput
        // BUS_WRDAC carries device, channel and a 16-bit DAC value in that order. Any ushort from
        // 0 to 65535 is sent as given, with no clamping.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDAC);
            aBus_in.WriteByte(device);
            aBus_in.WriteByte(channel);
            aBus_in.WriteUShort(value);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IOutputLatchData
        // Both latch writers use BUS_WRLATCH with a leading target byte: 0 for the user card
        // output latch and 1 for the LED panel latch. The data byte follows with its bits
        // unchanged, so 0x81 sets only bits 0 and 7.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRLATCH);
            aBus_in.WriteByte(0);
            aBus_in.WriteByte(data);
            return Comm.Execute(aBus_in, true);
        }

        // Identical to SetUserCardOutputLatchData except for target byte 1.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRLATCH);
            aBus_in.WriteByte(1);
            aBus_in.WriteByte(data);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IResetStatistics
        // BUS_WRDIAG is multiplexed by SubCommand. Sub-command 1 here sends only a zero 16-bit
        // field, so the call carries no caller data.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 1;
            aBus_in.WriteUShort(0);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region ISerialBusMemoryAccess
        // The sub-command 2 payload is a zero ushort, a zero uint, the 32-bit address, the 16-bit
        // offset, a zero ushort, the 16-bit value and a final zero ushort. The spare zeros are
        // positional padding. Removing one moves address, offset and value into the wrong slots.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 2;
            aBus_in.WriteUShort(0);     // spare byte
            aBus_in.WriteUInt(0);       // spare integer
            aBus_in.WriteUInt(address);
            aBus_in.WriteUShort(offset);
            aBus_in.WriteUShort(0);     // spare value 1
            aBus_in.WriteUShort(value);
            aBus_in.WriteUShort(0);     // spare value 2
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IADCGainOffsetAdjust
        // The gain/offset setters in this region differ only in sub-command: 5 for the setpoint
        // input, 6 forward power, 7 reflected power, 8 delivered power and 10 DC bias input. Each
        // sends destination, signed gain, then signed offset, so a negative correction such as -12
        // travels as a two's complement short.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 5;    
            aBus_in.WriteUShort(destination); 
            aBus_in.WriteShort(gain);         
            aBus_in.WriteShort(offset);       
            return Comm.Execute(aBus_in, true);
        }

        // Sub-command 6, with the same destination, gain, offset layout as the setpoint input
        // setter.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 6;
            aBus_in.WriteUShort(destination);
            aBus_in.WriteShort(gain);
            aBus_in.WriteShort(offset);
            return Comm.Execute(aBus_in, true);
        }

        // Sub-command 7, the same three-field layout. Gain and offset are both signed, so negative
        // values are allowed.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 7;
            aBus_in.WriteUShort(destination);
            aBus_in.WriteShort(gain);
            aBus_in.WriteShort(offset);
            return Comm.Execute(aBus_in, true);
        }

        // Sub-command 8, same layout again. Only the sub-command number distinguishes these
        // setters on the wire.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 8;
            aBus_in.WriteUShort(destination);
            aBus_in.WriteShort(gain);
            aBus_in.WriteShort(offset);
            return Comm.Execute(aBus_in, true);
        }

        // Sub-command 10. Sub-command 9 is not used by any setter in this region, so the numbers
        // are not consecutive.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 10;
            aBus_in.WriteUShort(destination);
            aBus_in.WriteShort(gain);
            aBus_in.WriteShort(offset);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region ITuningLog
        // Sub-command 11 starts with an action code: 1 sets the trigger mode, 2 starts and 3 stops
        // logging. Setting the mode sends three ushorts, the last a zero filler, and the mode
        // value is not checked here.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 11;
            aBus_in.WriteUShort(1);     // Set the tuning log trigger mode
            aBus_in.WriteUShort(mode);
            aBus_in.WriteUShort(0);     // zero filler
            return Comm.Execute(aBus_in, true);
        }
        
        // Action 2 with the mode forwarded unchanged, so values other than the 2 and 3 named in
        // the comments also reach the device. The third field is always zero here, so continuous
        // logging is started with a zero delay.
        public virtual int StartTuneLogging(ushort mode)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 11;
            aBus_in.WriteUShort(2);     // Start tuning log
            aBus_in.WriteUShort(mode);  // for single shot mode write 2, for continuous mode write 3
            aBus_in.WriteUShort(0);     // for continuous mode second parameter is the logging delay 
            return Comm.Execute(aBus_in, true);
        }
       
        // Action 3 is followed by a single zero uint as filler instead of the mode and parameter
        // fields used by the other two actions.
        public virtual int StopTuneLogging()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 11;
            aBus_in.WriteUShort(3);     // Stop tuning log
            aBus_in.WriteUInt(0);       // zero filler
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IFanSpeed
        // The value written is the inverse of the flag: enabled=true sends 0 and enabled=false
        // sends 1. The selection is a bit mask per the comment on its write, so 3 addresses both
        // fans and 0 addresses neither. The same on/off value applies to every selected fan.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 14;  //Set the fan speed mode to fan-on-demand mode
            aBus_in.WriteUShort(fanSelection);   // bit 0 is board fan, bit 1 is power supply fan
            if (enabled == true)
            {
                aBus_in.WriteUShort(0);
            }
            else
            {
                aBus_in.WriteUShort(1);
            }
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region ILogging
        // The sub-command 21 methods each send a log selector byte (0 internal, 1 communication),
        // an action byte and a 32-bit value, in that order. The enable setters use action 0 and
        // turn the flag into value 1 or 0.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 21;
            aBus_in.WriteByte(0);        // for internal logging 
            aBus_in.WriteByte(0);        // write configuration data
            if (enabled == true)
            {
                aBus_in.WriteUInt(1);     // write enable of event logging mode to 1
            }
            else
            {
                aBus_in.WriteUInt(0);     // write enable of event logging mode to 0
            }
            return Comm.Execute(aBus_in, true);
        }

        // Identical to SetInternalLoggingEnabled except for log selector 1. The two logs are
        // switched independently, so enabling both takes two calls.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 21;
            aBus_in.WriteByte(1);        // for communication logging 
            aBus_in.WriteByte(0);        // write configuration data
            if (enabled == true)
            {
                aBus_in.WriteUInt(1);     // write enable of event logging mode to 1
            }
            else
            {
                aBus_in.WriteUInt(0);     // write enable of event logging mode to 0
            }
             return Comm.Execute(aBus_in, true);
        }

        // The four reset methods share action 1 and differ in selector and value. Value 0 targets
        // the RAM copy and value 1 the NVSRAM copy, so clearing a log in both places takes two
        // calls.
        public virtual int ResetInternalLogDataRAM()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 21;
            aBus_in.WriteByte(0);        // for internal logging 
            aBus_in.WriteByte(1);        // write reset data 
            aBus_in.WriteUInt(0); ;        // reset the data
            return Comm.Execute(aBus_in, true);
        }

        // Selector 1 with action 1 and value 0: the communication-log counterpart of
        // ResetInternalLogDataRAM.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 21;
            aBus_in.WriteByte(1);        // for communication logging 
            aBus_in.WriteByte(1);        // write reset data 
            aBus_in.WriteUInt(0); ;        // reset the data
            return Comm.Execute(aBus_in, true);
        }

        // Same selector and action as ResetInternalLogDataRAM; only the trailing value changes
        // from 0 to 1.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 21;
            aBus_in.WriteByte(0);        // for internal logging 
            aBus_in.WriteByte(1);        // write reset data 
            aBus_in.WriteUInt(1); ;        // reset the internal log data in nvsram
            return Comm.Execute(aBus_in, true);
        }

        // Selector 1, action 1, value 1: the NVSRAM reset for the communication log.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 21;
            aBus_in.WriteByte(1);        // for communication logging 
            aBus_in.WriteByte(1);        // write reset data 
            aBus_in.WriteUInt(1); ;        // reset the communication log data in nvsram
            return Comm.Execute(aBus_in, true);
        }

        // Restore uses action 2 with a fixed value of 1. The method takes no caller input, so
        // every call sends the same packet.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 21;
            aBus_in.WriteByte(0);        // for internal logging 
            aBus_in.WriteByte(2);        // restore command
            aBus_in.WriteUInt(1); ;        // restore the internal logging configuration settings
            return Comm.Execute(aBus_in, true);
        }

         // Selector 1, action 2, value 1: the same restore packet for the communication log.
         public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 21;
            aBus_in.WriteByte(1);        // for communication logging 
            aBus_in.WriteByte(2);        // restore command
            aBus_in.WriteUInt(1); ;        // restore the communication logging configuration settings
            return Comm.Execute(aBus_in, true);
        }

         // Action 3 forwards mode unchanged as 32 bits. A value other than the 0 or 1 described in
         // the comment is not rejected here.
         public virtual int SetInternalLoggingMemoryMode(uint mode)
         {
             AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
             aBus_in.SubCommand = 21;
             aBus_in.WriteByte(0);        // for internal logging
             aBus_in.WriteByte(3);        // write memory mode data
             aBus_in.WriteUInt(mode); ;   // Circular mode = 1, Non-Circular mode = 0
             return Comm.Execute(aBus_in, true);
         }

         // Same as SetInternalLoggingMemoryMode but with selector 1. The two logs keep separate
         // memory modes.
         public virtual int SetCommunicationLoggingMemoryMode(uint mode)
         {
             AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
             aBus_in.SubCommand = 21;
             aBus_in.WriteByte(1);        // for communication logging 
             aBus_in.WriteByte(3);        // write memory mode data
             aBus_in.WriteUInt(mode); ;   // Circular mode = 1, Non-Circular mode = 0
             return Comm.Execute(aBus_in, true);
         }

         // Action 4 forwards mode unchanged. The internal and communication variants differ only
         // in the selector byte.
         public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
         {
             AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
             aBus_in.SubCommand = 21;
             aBus_in.WriteByte(0);        // for internal logging 
             aBus_in.WriteByte(4);        // write memory buffer mode data
             aBus_in.WriteUInt(mode); ;   // RAM mode = 0, NVSRAM mode = 1 
             return Comm.Execute(aBus_in, true);
         }

         // Selector 1 with action 4. The mode is passed through without checking it is 0 or 1.
         public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
         {
             AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
             aBus_in.SubCommand = 21;
             aBus_in.WriteByte(1);        // for communication logging 
             aBus_in.WriteByte(4);        // write memory buffer mode data
             aBus_in.WriteUInt(mode); ;   // RAM mode = 0, NVSRAM mode = 1 
             return Comm.Execute(aBus_in, true);
         }

         // Action 5 sends the mask as one 32-bit value. For example, 0x00000005 covers process
         // status bits 0 and 2.
         public virtual int SetInternalLoggingProcessStatusMask(uint mask)
         {
             AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
             aBus_in.SubCommand = 21;
             aBus_in.WriteByte(0);        // for internal logging 
             aBus_in.WriteByte(5);        // write the config data
             aBus_in.WriteUInt(mask); ;   // the 32-bit process status mask to initialize the event logging sequence
             return Comm.Execute(aBus_in, true);
         }

        // The guard runs before any packet is built, so commandData longer than 16 bytes returns
        // -1 and nothing is sent. Exactly 16 is accepted. A null array is not checked and throws
        // on the Length read.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            if (commandData.Length > 16)																		//command data cannot exceed 16 bytes
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);	//Command Parameters Address
            aBus_in.SubCommand = 22;																		            //Activity
            aBus_in.WriteByte(eventNumber);                                                                             //Event Number
            aBus_in.WriteBool(enabled);                                                                                 //Enabled
            aBus_in.WriteByte(polarity);                                                                                //Process Status Bit Polarity
            aBus_in.WriteByte(listControl);                                                                             //PS Bit List Control
            aBus_in.WriteByte(timeBase);                                                                                //Log Time Base
            aBus_in.WriteByte(preTriggerEvents);                                                                        //Activity Tags
            aBus_in.WriteByte(postTriggerEvents);                                                                       //Activity Tags
            aBus_in.WriteByte(rfLoggingMode);                                                                           //Event Specific Logging
            aBus_in.WriteByte(commandNumber);                                                                           //Command Number List
            // The length byte comes before the data, and the array is not padded to 16. The packet
            // therefore grows with commandData: three data bytes give a length of 3 followed by
            // those three bytes. The byte cast cannot overflow because the guard caps the length
            // at 16.
            aBus_in.WriteByte((byte)commandData.Length);                                                                //Command Data Length
            aBus_in.WriteByteArray(commandData);                                                                        //Command Data

            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region ICommunicationLogging
        // Sub-command 23 sends an interface selector byte, then 1 or 0 from the flag. This method
        // uses selector 1, the flash-port setter 2 and the Ethernet setter 4, so each interface is
        // switched by its own call.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 23;
            aBus_in.WriteByte(1);											//interface selection pdata[2]
            if (enabled == true)
            {
                aBus_in.WriteByte(1);                                        //write the port enable/disable mode
            }
            else
            {
                aBus_in.WriteByte(0);                                        //write the port enable/disable mode
            }
            return Comm.Execute(aBus_in, true);
        }

        // Selector 2 with the same enable/disable byte encoding as the host-port setter.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 23;
            aBus_in.WriteByte(2);											//interface selection pdata[2]
            if (enabled == true)
            {
                aBus_in.WriteByte(1);                                        //write the port enable/disable mode
            }
            else
            {
                aBus_in.WriteByte(0);                                        //write the port enable/disable mode
            }
            return Comm.Execute(aBus_in, true);
        }

        // Selector 4. The three selectors are the literal values 1, 2 and 4, not consecutive
        // indices.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 23;
            aBus_in.WriteByte(4);											//interface selection pdata[2]
            if (enabled == true)
            {
                aBus_in.WriteByte(1);                                        //write the port enable/disable mode
            }
            else
            {
                aBus_in.WriteByte(0);                                        //write the port enable/disable mode
            }
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region ISweepLog
        // Sub-command 27 begins with a ushort action: 0 freeze, 1 single shot, 2 reset, 3
        // frequency-change trigger. A 32-bit value follows. Freeze sends 1 or 0 from the flag.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 27;     // subCmdParmIndex 1
            aBus_in.WriteUShort(0);      // write zero to the spare data byte
            if (freeze == true)
            {
                aBus_in.WriteUInt(1);     // write freeze state for sweep log to 1
            }
            else
            {
                aBus_in.WriteUInt(0);     // write freeze state for sweep log to 0
            }
            return Comm.Execute(aBus_in, true);
        }
        // Action 1 with 1 or 0 from the flag. Single-shot mode is set independently of the freeze
        // state, so each needs its own call.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 27;     // subCmdParmIndex 1
            aBus_in.WriteUShort(1);      // set the single shot mode
            if (enabled == true)
            {
                aBus_in.WriteUInt(1);     // write single shot state for sweep log to 1
            }
            else
            {
                aBus_in.WriteUInt(0);     // write single shot state for sweep log to 0
            }
            return Comm.Execute(aBus_in, true);
        }

        // Action 2 with a zero value. This is the only sweep-log action here that takes no caller
        // input.
        public virtual int ResetSweepLog()
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 27;     // subCmdIndex
            aBus_in.WriteUShort(2);      // sweep log reset command
            aBus_in.WriteUInt(0);        // write zero to the spare data 
            return Comm.Execute(aBus_in, true);
        }
        // Action 3 with 1 or 0 from the flag, using the same encoding as the other sweep-log
        // setters.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 27;     // subCmdParmIndex 1
            aBus_in.WriteUShort(3);      // frequency change trigger mode
            if (enabled == true)
            {
                aBus_in.WriteUInt(1);     // enable the frequency change trigger mode
            }
            else
            {
                aBus_in.WriteUInt(0);     // disable the frequency change trigger mode
            }
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IPhaseOffsetCalibration
        // Sub-command 29 sends destination, a zero spare ushort and the offset. The spare keeps
        // the offset in the third slot, the same shape SetCEXOutputPhaseCalibrationValue uses.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 29;
            aBus_in.WriteUShort(destination);   // destination
            aBus_in.WriteUShort(0);             // spare
            aBus_in.WriteUShort(offset);        // offset
            return Comm.Execute(aBus_in, true);
        }
        #endregion  

        #region IMeasurementOnboardADC
        // Sub-command 30 sends three ushorts: destination, minimum, then maximum. Nothing here
        // checks that the minimum is below the maximum.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 30;
            aBus_in.WriteUShort(Destination);
            aBus_in.WriteUShort(MinFrequency);
            aBus_in.WriteUShort(MaxFrequency);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IThermistorResistanceCorrection        
        // Sub-command 32 sends destination, the thermistor selector and a signed correction, so a
        // negative correction such as -40 is sent as a two's complement short.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 32;
            aBus_in.WriteUShort(Destination);
            aBus_in.WriteUShort(Thermistor);
            aBus_in.WriteShort(ResistanceCorrection);
            return Comm.Execute(aBus_in, true);
        }
        // Sub-command 33 converts the float to a scaled 32-bit integer before sending, so the
        // device receives an integer, not a float.
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 33;
            aBus_in.WriteUShort(Destination);

            //Correct for fixed point mapping
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / (Single)Math.Pow(2, 8);               //(2^8) denominator
            // The divide by 256 and multiply by 65536 give a net scale of 256: 1.5 becomes 384 and
            // -0.25 becomes -64. Convert.ToInt32 rounds to the nearest integer with ties to even.
            // It throws OverflowException for results outside the int range, which here means
            // inputs beyond about plus or minus 8,388,608. No catch is present, so the exception
            // reaches the caller.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (65536);                              //Fixed point data has 16 fractional bits

            aBus_in.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(aBus_in, true);
        }
        #endregion

        #region IDCSection12CHADCControl
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            Byte[] b;

            try
            {
                // Conversion happens before the packet is built. Any exception from
                // FixedPointToByteArray is caught and turned into -1, so a rejected value sends
                // nothing. The 14 and 2 arguments are passed exactly as written.
                b = VFP.Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 34;
            aBus_in.WriteUShort(Destination);
            // Only the first two bytes of the converted array are sent, in array order, followed
            // by a zero ushort. The indexing sits outside the try, so a result shorter than two
            // bytes would throw instead of returning -1.
            aBus_in.WriteByte(b[0]);
            aBus_in.WriteByte(b[1]);
            aBus_in.WriteUShort(0); //Zero fill
            return Comm.Execute(aBus_in, true);
        }

        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            Byte[] b;

            try
            {
                // Uses the same conversion arguments and the same -1 fallback as
                // SetDCVoltageOffset. Only the sub-command, 35, differs on the wire.
                b = VFP.Tools.ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 35;
            aBus_in.WriteUShort(Destination);
            // Same two-byte selection from the converted array, and the same zero fill to keep the
            // field width.
            aBus_in.WriteByte(b[0]);
            aBus_in.WriteByte(b[1]);
            aBus_in.WriteUShort(0); //Zero fill
            return Comm.Execute(aBus_in, true);
        }
        #endregion

        #region IOutputAmplitudeScaleFactor
        // Sub-command 50 sends destination and scale factor back to back, with no spare between
        // them, unlike the phase calibration setters.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 50;
            aBus_in.WriteUShort(destination);
            aBus_in.WriteUShort(scaleFactor);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IOutputPhaseCalibrationValue
        // Sub-command 51 uses the destination, zero spare, value layout. The spare keeps the value
        // in the third slot.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 51;
            aBus_in.WriteUShort(destination);
            aBus_in.WriteUShort(0);             // spare
            aBus_in.WriteUShort(value);        // calibration value
            return Comm.Execute(aBus_in, true);
        }
        #endregion 
        #region IAnalogCalibration
        // Sub-command 249 sends a single 16-bit mode, and the mode value is not checked here.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDIAG);
            aBus_in.SubCommand = 249;
            aBus_in.WriteUShort(mode);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IPINEdit
        // The check counts characters and requires exactly 31, otherwise -1. A null pin throws on
        // Length. The bytes come from Encoding.Default, whose code page depends on the runtime.
        // They are written through the WriteEEPROM overload without a signature address, with
        // writeCalibrated false, so no digital signature is refreshed by this call.
        public override int SetPINNumber(string pin)
        {
            if (pin.Length != 31)
                return -1;

            return WriteEEPROM((byte)AECommLibrary.eDATAMODULE_ID.ADDR_INFO_BLOCK, (byte)AECommLibrary.eEEP_SEC_BLOCK.INFO_BLOCK, (byte)AECommLibrary.eEEP_INFO_ADDR.EEP_INFO_PIN_NUMBER, false, System.Text.Encoding.Default.GetBytes(pin));
        }
        #endregion

        #region IEEPROM
        // The data field is fixed at 248 bytes: the caller's bytes come first and WriteZeroFiller
        // pads the rest. A 31-byte PIN is therefore followed by 217 zero bytes, and the
        // block-select fields always land at the same offset. Longer data returns -1 before any
        // packet is built. An empty array is sent with length 0 and 248 zero bytes.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WREEP);  //Command Parameters Address.
            aBus_in.WriteByte(address);				//EEPROM Address.
            aBus_in.WriteByte((byte)data.Length);	//EEPROM Length.
            aBus_in.WriteByteArray(data);			//EEPROM Data.
            aBus_in.WriteZeroFiller(248 - data.Length);	//zero filled field
            aBus_in.WriteByte(moduleID);			//EEPROM Block Select.
            aBus_in.WriteByte(blockOffset);			//EEPROM Block Select.
            aBus_in.WriteBool(writeCalibrated);		//EEPROM Enable Calibrated Mode.
            // The access-mode byte is the constant 3 and the subfield offset 0 in every EEPROM
            // write in this class, the signature write included.
            aBus_in.WriteByte(3);			//EEPROM Access Mode.
            aBus_in.WriteByte(0);			//EEPROM Subfield Offset.

            int nRetVal = Comm.Execute(aBus_in, true);

            return nRetVal;
        }

        // Writes the data exactly like the other overload, then refreshes a 16-byte digital
        // signature in the same block. Each step returns the first nonzero result. A failure after
        // the first write therefore leaves the new data on the device without an updated
        // signature.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248)														//data cannot exceed 248 bytes
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WREEP);	//Command Parameters Address.
            aBus_in.WriteByte(address);				//EEPROM Address.
            aBus_in.WriteByte((byte)data.Length);	//EEPROM Length.
            aBus_in.WriteByteArray(data);			//EEPROM Data.
            aBus_in.WriteZeroFiller(248 - data.Length);	//zero filled field
            aBus_in.WriteByte(moduleID);			//EEPROM Block Select.
            aBus_in.WriteByte(blockOffset);			//EEPROM Block Select.
            aBus_in.WriteBool(writeCalibrated);		//EEPROM Enable Calibrated Mode.
            aBus_in.WriteByte(3);			//EEPROM Access Mode.
            aBus_in.WriteByte(0);			//EEPROM Subfield Offset.

            int nRetVal = Comm.Execute(aBus_in, true);
            if (nRetVal != 0)
            {
                return nRetVal;
            }

            // BUS_ADREEP is sent with the byte 3. The first six bytes of its ReceivedData are kept
            // as the block revision passed to SignTab. A response shorter than six bytes would
            // make Array.Copy throw.
            aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_ADREEP);	//EEPROM Address Calculation.
            aBus_in.WriteByte(3);					//Total Number of EEP Blocks.

            nRetVal = Comm.Execute(aBus_in, true);
            if (nRetVal != 0)
            {
                return nRetVal;
            }

            byte[] blockRevision = new byte[6];
            Array.Copy(aBus_in.ReceivedData, blockRevision, 6);

            // The block is read back after the data write, so the signature input is what the
            // device returns for the block rather than the caller's array. The read uses the same
            // module and block offset as the write.
            aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_RDEEP); ;     //EEPROM Read.
            aBus_in.WriteByte(moduleID);			//EEPROM Block Select.
            aBus_in.WriteByte(blockOffset);			//EEPROM Block Select.
            aBus_in.WriteByte(3);					//EEPROM Total Number of EEP Blocks.

            nRetVal = Comm.Execute(aBus_in, true);
            if (nRetVal != 0)
            {
                return nRetVal;
            }

            // SignTab receives the read-back buffer, the signature address, the six revision bytes
            // and the constant 4. A nonzero result ends the sequence before the signature write.
            nRetVal = VFP.Lib.AEUtility.SignTab(aBus_in.ReceivedData, digitalSignatureAddr, blockRevision, 4);

            if (nRetVal != 0)
            {
                return nRetVal;
            }

            byte[] digitalSignature = new byte[16];
            // The 16 signature bytes are copied from ReceivedData starting at
            // digitalSignatureAddr, after SignTab returns 0. For example, an address of 100 copies
            // bytes 100 to 115. An address closer than 16 bytes to the end of the buffer makes
            // Array.Copy throw.
            Array.Copy(aBus_in.ReceivedData, (int)digitalSignatureAddr, digitalSignature, 0, 16);

            aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WREEP);    //Command Parameters Address.
            aBus_in.WriteByte(digitalSignatureAddr); 		//EEPROM Address.
            aBus_in.WriteByte(16);							//EEPROM Length.
            aBus_in.WriteByteArray(digitalSignature);		//EEPROM Data.
            aBus_in.WriteZeroFiller(248 - 16);             //EEPROM Data. zero filled field
            //This is the info section
            aBus_in.WriteByte(moduleID);					//EEPROM Block Select.
            aBus_in.WriteByte(blockOffset);     			//EEPROM Block Select.
            // The calibrated-mode byte is written as 0 here whatever writeCalibrated was for the
            // data write. The 16 signature bytes are padded to 248 like any other EEPROM write.
            aBus_in.WriteByte(0);							//EEPROM Enable Calibrated Mode.
            aBus_in.WriteByte(3);					//EEPROM Access Mode.
            aBus_in.WriteByte(0);							//EEPROM Subfield Offset.

            nRetVal = Comm.Execute(aBus_in, true);

            return nRetVal;
        }
        #endregion 

        #region ILoopControlMode
        // BUS_WRLMODE carries the mode as a single byte with no SubCommand.
        public virtual int SetLoopControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRLMODE);
            aBus_in.WriteByte(mode);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IPulsingParameters
        // The frequency is sent as a 32-bit unsigned value with no scaling or range check, so the
        // caller's number reaches the device unchanged.
        public virtual int SetPulseFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRMODFREQ);
            aBus_in.WriteUInt(freq);   
            return Comm.Execute(aBus_in, true);
        }

        // BUS_WRDUTYC carries the duty cycle as one 16-bit value, unscaled and unchecked.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRDUTYC);
            aBus_in.WriteUShort(dutyCycle);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IMeasurementCorrectionFactors
        // Sends destination and matrix, then eight signed 16-bit coefficients: first the real K11,
        // K12, K21, K22, then the reactive ones in the same order. Every coefficient is a short,
        // so swapping two arguments compiles and silently swaps matrix elements on the device.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRMSRP);
            aBus_in.WriteByte(destination);
            aBus_in.WriteByte(matrix);
            aBus_in.WriteShort(realK11);
            aBus_in.WriteShort(realK12);
            aBus_in.WriteShort(realK21);
            aBus_in.WriteShort(realK22);
            aBus_in.WriteShort(reacK11);
            aBus_in.WriteShort(reacK12);
            aBus_in.WriteShort(reacK21);
            aBus_in.WriteShort(reacK22);
            return Comm.Execute(aBus_in, true);
        }
        #endregion

        #region IFrequencyStep
        // BUS_WRFTS is multiplexed by SubCommand. The setters from here on use 1, 2, 3, 4, 6, 7,
        // 8, 15, 16, 17, 20 and 21, each followed by one value. Minimum and maximum are separate
        // calls, so nothing here keeps the minimum at or below the maximum.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 1;
            aBus_in.WriteUInt(min);    
            return Comm.Execute(aBus_in, true);
        }

        // Sub-command 2 sends the 32-bit maximum on its own. Changing both limits takes two calls,
        // each returning its own code.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 2;
            aBus_in.WriteUInt(max);
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IFrequencyStepGain
        // Sub-command 3 sends the step-up gain as one unchecked 16-bit value.
        public virtual int SetStepUpGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 3;
            aBus_in.WriteUShort(gain);
            return Comm.Execute(aBus_in, true);
        }

        // Sub-command 4 sends the step-down gain in the same one-value form as the step-up gain.
        public virtual int SetStepDownGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 4;
            aBus_in.WriteUShort(gain);         
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IGammaThreshold
        // The high and low thresholds are separate calls (sub-commands 6 and 7). Nothing here
        // keeps the low value below the high one, so the caller controls both the values and the
        // call order.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 6;
            aBus_in.WriteUShort(threshold);
            return Comm.Execute(aBus_in, true);
        }

        // Sub-command 7 with the low threshold as one 16-bit value.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 7;
            aBus_in.WriteUShort(threshold);          
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region ITuningParameters
        // Sub-command 8 sends the count unchecked, so 0 and 65535 are both passed through.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 8;
            aBus_in.WriteUShort(count);         
            return Comm.Execute(aBus_in, true);
        }
        #endregion 

        #region IIgnitionMode
        // Sub-command 15 sends the ignition mode as a single unchecked ushort.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 15;
            aBus_in.WriteUShort(mode); 
            return Comm.Execute(aBus_in, true);
        }
        #endregion

        #region ICOnfiguraionTuner
        // Sub-command 16 sends the lock mode with the same one-ushort layout.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 16;
            aBus_in.WriteUShort(LockMode);
            return Comm.Execute(aBus_in, true);
        }
        #endregion

        #region IScanConfiguration
        // Sub-command 17 is the only BUS_WRFTS setter here apart from the step limits that sends a
        // 32-bit value.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 17;
            aBus_in.WriteUInt(stepSize);
            return Comm.Execute(aBus_in, true);
        }
        #endregion

        #region ICEXControl
        // Sub-command 20 sends the output mode as one ushort, passed through without validation.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 20;
            aBus_in.WriteUShort(OutputMode); 
            return Comm.Execute(aBus_in, true);
        }
        #endregion

        #region IGammaThresholdMode
        // Sub-command 21 sends the threshold mode as one unchecked 16-bit value. It is the highest
        // BUS_WRFTS sub-command used in this class.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aBus_in = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.Command.BUS_WRFTS);
            aBus_in.SubCommand = 21;
            aBus_in.WriteUShort(mode); 
            return Comm.Execute(aBus_in, true);
        }
        #endregion 
    }
}
