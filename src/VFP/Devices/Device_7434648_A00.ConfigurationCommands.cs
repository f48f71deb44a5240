/*
 * Builds and sends write-type commands to the generator for network, DAC, latch, calibration,
 * logging, EEPROM, pulsing, frequency-tuning, fault and statistics settings, plus three
 * firmware-number queries, as part of the partial device class whose declaration lists the form
 * interfaces it serves. Each method creates an AEBusCmdData for one command number, picks the
 * operation through SubCommand or a leading selector written into the payload, appends its fields
 * in a fixed order, and passes the packet to Comm.Execute, whose integer status it returns. Where
 * the code checks that status, 0 counts as success. A few methods return -1 before sending
 * anything when an input is too long. The methods share no state beyond Comm and need no call
 * order, except the signed EEPROM write, which chains four exchanges and stops at the first
 * non-zero status.
 */
using System;
using VFP.Lib;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using System.Xml.Serialization;

namespace VFP.Devices
{
    partial class Device_7434648_A00 : AEDevice
        , VFP.Forms.Main.Input.IPowerOnOff
        , VFP.Forms.Main.Input.IControlMode
        , VFP.Forms.Main.Input.IRegulationMode
        , VFP.Forms.Main.Input.ISetpoint
        , VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing
        , VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing
        , VFP.Forms.Main.Readout.IExternalReadbackBias
        , VFP.Forms.Main.Info.IUnitInfo
        , VFP.Forms.Main.Info.IFenneRo
        , VFP.Forms.Main.Info.IProcessStatus
        , VFP.Forms.Main.Info.IGeneratorReadings
        , VFP.Forms.Main.Info.IFaultsWarnings
        , VFP.Forms.Main.IBasicViewStandard
        , VFP.Forms.Configuration.Frequency.IFrequencyBasic
        , VFP.Forms.Configuration.Frequency.ITuningParameters
        , VFP.Forms.Configuration.Frequency.IGammaThreshold
        , VFP.Forms.Configuration.Frequency.IIgnitionMode
        , VFP.Forms.Configuration.Frequency.IFrequencyStep
        , VFP.Forms.Configuration.Frequency.IFrequencyStepGain
        , VFP.Forms.Configuration.Pulsing.IPulsingMode
        , VFP.Forms.Configuration.Pulsing.IPulsingParameters
        , VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing
        , VFP.Forms.Configuration.Pulsing.ISlaveMaxOnTime
        , VFP.Forms.Configuration.Limits.IPowerLimits
        , VFP.Forms.Configuration.SetpointRamping.ISetPointRamping
        , VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode
        , VFP.Forms.Configuration.ArcManagement.IArcConfiguration
        , VFP.Forms.Configuration.ArcManagement.IArcStatus
        , VFP.Forms.Configuration.Network.INetwork
        , VFP.Forms.Configuration.Recipe.IRecipe
        , VFP.Forms.Configuration.IEditRecipe
        , VFP.Forms.Configuration.Watchdog.IWatchdog
        , VFP.Forms.Configuration.PIN.IPINReadOnly
        , VFP.Forms.Configuration.CEX.ICexControl
        , VFP.Forms.AutoRun.IAutoRun
        , VFP.Forms.Technical.PIN.IPINEdit
        , VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
        , VFP.Forms.Technical.LEDPanel.ILEDPanel
        , VFP.Forms.Technical.CEX.IPhaseOffsetCalibration
        , VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor
        , VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue
        , VFP.Forms.Technical.ControlLoop.ILoopOperation
        , VFP.Forms.Technical.ControlLoop.IDACSlider
        , VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
        , VFP.Forms.Technical.SPIBusADCData.IUserCardADC
        , VFP.Forms.Technical.SPIBusADCData.IDCSection12CHADCControl
        , VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1
        , VFP.Forms.Technical.SPIBusADCData.IMeasurementOnboardADC
        , VFP.Forms.Technical.Measurement.IMeasurementData
        , VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors
        , VFP.Forms.Technical.DMA.IRegisterEditor
        , VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand
        , VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor
        , VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection
        , VFP.Forms.Technical.UserCard.IOutputLatchData
        , VFP.Forms.Technical.UserCard.IInputLatchData
        , VFP.Forms.Technical.UserCard.IUserCardSetpointInput
        , VFP.Forms.Technical.UserCard.IUserCardDCBiasInput
        , VFP.Forms.Technical.UserCard.IForwardPowerDAC
        , VFP.Forms.Technical.UserCard.IReflectedPowerDAC
        , VFP.Forms.Technical.UserCard.IDeliveredPowerDAC
        , VFP.Forms.Configuration.SerialPort.ISerialPort
        , VFP.Forms.Configuration.RTC.IRealTimeClock
        , VFP.Forms.EEPROM.IEEPROMDigitalSignature
        , VFP.Forms.EEPROM.IEEPROM
        , VFP.Forms.Logging.ILogging
        , VFP.Forms.SmithChart.ISmithChart
        , VFP.Forms.Monitor.IMonitor
        , VFP.Forms.DataLogging.IDataLogging
        , VFP.Forms.DataLogging.IInternalLogging
        , VFP.Forms.DataLogging.ILoggingEvent
        , VFP.Forms.DataLogging.ICommunicationLogging
        , VFP.Forms.SweepLog.ISweepLog
        , VFP.Forms.TuningLog.ITuningLog
        , VFP.Forms.ResetStatistics.IResetStatistics
        , VFP.Forms.EasyButton.IEasyButton
    {
        #region Configuration

        #region COMFunctions
        // Command 0x47 groups the network settings. The first payload byte picks the setting (0x00
        // here, 0x01 gateway, 0x02 subnet mask, 0x05 DHCP, 0xC8 domain name, 0xCA DNS address,
        // 0xCB DNS configuration), and the value follows it. Address bytes are sent as given, with
        // no length check in these methods.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0x00);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0x01);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0x02);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }
        // The DHCP flag goes through WriteBool right after selector 0x05.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0x05);
            cmd.WriteBool(enabled);
            return Comm.Execute(cmd, true);
        }
        // The name is handed to WriteString with no length check in this method.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0xC8);
            cmd.WriteString(name);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0xCA);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }
        // Unlike the byte-array settings, the DNS configuration is sent as one 16-bit value after
        // selector 0xCB.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0xCB);
            cmd.WriteUShort(config);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region DAC Registers
        // Command 0x50 sends the device byte, the channel byte, then the 16-bit value. The value
        // is not range-checked here, so anything from 0 to 65535 reaches the device.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x50);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Latch Registers
        // Command 0x53 writes one latch byte. Leading byte 0x00 targets the user card output
        // latch, and 0x01 (next method) the LED panel latch.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            cmd.WriteByte(0x00);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            cmd.WriteByte(0x01);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Calibration
        // Command 0x57 carries the calibration and diagnostics family, selected through SubCommand
        // rather than a payload byte. Subcommand 0x01 sends only a zero reserved word.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x01;
            cmd.WriteUShort(0x00);     // Reserved
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Writes a 16 bit value to the ColdFire map at the specified address plus an optional offset
        /// </summary>
        /// <param name="address">32 bit unsigned value representing the starting address</param>
        /// <param name="offset">Optional 16 bit offset value added to the sttarting address</param>
        /// <param name="value">The 16 bit value to write to the address</param>
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            // The 18-byte payload is position-only: reserved word, reserved 32-bit field, address,
            // offset, reserved word, value, reserved word. Nothing in it is tagged, so moving or
            // dropping a reserved field shifts every later field.
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x02;
            cmd.WriteUShort(0x00);     // Reserved
            cmd.WriteUInt(0x00);      // Reserved
            cmd.WriteUInt(address);   // Address
            cmd.WriteUShort(offset);  // Offset
            cmd.WriteUShort(0x0);      // Reserved
            cmd.WriteUShort(value);   // Value
            cmd.WriteUShort(0x0);      // Reserved
            return Comm.Execute(cmd, true);
        }
        // Subcommands 0x05, 0x06, 0x07, 0x08 and 0x0A share one layout: a 16-bit destination, then
        // a signed 16-bit gain and offset. A negative offset such as -1 therefore goes out with
        // the bit pattern 0xFFFF.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x05;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        // Same layout as the setpoint input, under subcommand 0x06.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x06;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        // Same layout, under subcommand 0x07.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x07;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        // Same layout, under subcommand 0x08.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x08;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        // Same layout, under subcommand 0x0A; 0x09 is not used by this group.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0A;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x0B takes an action word (0x0001 set mode, 0x0002 start, 0x0003 stop), then
        // the mode word and a trailing zero word.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x0001);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }
        // Start reuses the SetTuningLogMode frame with action 0x0002, so the mode travels with the
        // start request.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x0002);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }
        // Stop has no mode. A 32-bit zero fills the place of the mode word and the trailing word,
        // so the payload stays six bytes like the other 0x0B actions.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x0003);
            cmd.WriteUInt(0x0000);
            return Comm.Execute(cmd, true);
        }
        // The state word is the inverse of the flag: enabled sends 0x0000 and disabled sends
        // 0x0001. fanSelection is passed through unchanged.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0E;
            cmd.WriteUShort(fanSelection);
            if (enabled)
                cmd.WriteUShort(0x0000);
            else
                cmd.WriteUShort(0x0001);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x15 frames are two selector bytes plus a 32-bit argument. The first byte
        // picks the log (0x00 internal, 0x01 communication). The second picks the action (0x00
        // enable, 0x01 reset, 0x02 restore defaults, 0x03 memory mode, 0x04 buffer mode, 0x05
        // process status mask).
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            if (enabled)
                cmd.WriteUInt(0x01);
            else
                cmd.WriteUInt(0x00);
            return Comm.Execute(cmd, true);
        }
        // Same as the internal variant but with log byte 0x01; enabled maps to argument 1,
        // disabled to 0.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x00);
            if (enabled)
                cmd.WriteUInt(0x01);
            else
                cmd.WriteUInt(0x00);
            return Comm.Execute(cmd, true);
        }
        // Reset action 0x01 with argument 0 is the RAM reset. The NVSRAM methods below send
        // argument 1 with the same selectors.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x00);
            return Comm.Execute(cmd, true);
        }
        // Communication counterpart of the RAM reset: log byte 0x01, action 0x01, argument 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x00);
            return Comm.Execute(cmd, true);
        }
        // Identical to ResetInternalLogDataRAM except for argument 1.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x01);
            return Comm.Execute(cmd, true);
        }
        // Identical to ResetCommunicationLogDataRAM except for argument 1.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x01);
            return Comm.Execute(cmd, true);
        }
        // Restore-defaults action 0x02 is sent with argument 1. The communication variant differs
        // only in its first byte.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x02);
            cmd.WriteUInt(0x01);
            return Comm.Execute(cmd, true);
        }
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x02);
            cmd.WriteUInt(0x01);
            return Comm.Execute(cmd, true);
        }
        // The mode is forwarded unchecked as the 32-bit argument of action 0x03. The buffer mode
        // methods below use action 0x04 the same way.
        public virtual int SetInternalLoggingMemoryMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationLoggingMemoryMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetInternalLoggingMemoryBufferMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationLoggingMemoryBufferMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        // In this file the process status mask (action 0x05) exists only for the internal log. The
        // mask is sent as its full 32-bit value.
        public virtual int SetInternalLoggingProcessStatusMask(UInt32 mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x05);
            cmd.WriteUInt(mask);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x16 configures one logging event: nine one-byte fields (the enabled flag via
        // WriteBool), then a length byte and the command data. The data is not padded, so the
        // frame length varies; 3 bytes of command data give a length byte of 3 followed by those 3
        // bytes.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // This check runs before anything is sent, and -1 is a local code rather than a device
            // status. A null commandData throws NullReferenceException here.
            if (commandData.Length > 16)
                return -1; // Error, event command data length must be at most 16 bytes

            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x16;
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            // The cast cannot lose bits, because the check above caps the length at 16.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x17 takes an interface byte and an on/off byte of 1 or 0. The methods below
        // use 0x01 for the host port, 0x02 for the flash port and 0x04 for the Ethernet port.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x01);
            if (enabled)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x00);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x02);
            if (enabled)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x00);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x04);
            if (enabled)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x00);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x1B takes an action word (0x0000 freeze, 0x0001 single shot, 0x0002 reset,
        // 0x0003 frequency change trigger), then a 32-bit flag: 1 for true, 0 for false.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x0000);
            if (freeze)
                cmd.WriteUInt(0x00000001);
            else
                cmd.WriteUInt(0x00000000);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x0001);
            if (enabled)
                cmd.WriteUInt(0x00000001);
            else
                cmd.WriteUInt(0x00000000);
            return Comm.Execute(cmd, true);
        }
        // Reset has no option, so the flag field is sent as zero.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x0002);
            cmd.WriteUInt(0x00000000);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x0003);
            if (enabled)
                cmd.WriteUInt(0x00000001);
            else
                cmd.WriteUInt(0x00000000);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x1D puts a zero reserved word between destination and offset. Without it,
        // the offset would land in the reserved position.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1D;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0x0000);  //Reserved
            cmd.WriteUShort(offset);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x20 sends the destination and thermistor index as unsigned words and the
        // correction as a signed word, so negative corrections can be sent.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x20;
            cmd.WriteUShort((ushort)Destination);
            cmd.WriteUShort((ushort)Thermistor);
            cmd.WriteShort(ResistanceCorrection);
            return Comm.Execute(cmd, true);
        }
        // Unlike subcommands 0x1D and 0x33, this frame has no reserved word: just destination,
        // then scale factor.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x32;    //50
            cmd.WriteUShort(destination);
            cmd.WriteUShort(scaleFactor);
            return Comm.Execute(cmd, true);
        }
        // Uses the same destination, reserved, value layout as the phase offset calibration, under
        // subcommand 0x33.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x33;    //51
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0x00);    // Reserved
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0xF9 carries only the mode word, unchecked.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0xF9;  // 249
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region EEPROM
        // Only a string of exactly 31 (0x1F) characters is accepted; any other length returns -1
        // with nothing sent, and a null pin throws on the Length check. The PIN is encoded with
        // the default encoding and written through WriteEEPROM to module 0x43, block 0, address
        // 0x18, with the calibrated flag false.
        public override int SetPINNumber(string pin)
        {
            if (pin.Length != 0x1F)
                return -1;

            return WriteEEPROM(0x43, 0x00, 0x18, false, System.Text.Encoding.Default.GetBytes(pin));
        }
        // Command 0x5A has a fixed-size data area: the address, a length byte, then the data
        // zero-padded to 248 bytes. The module ID, block offset, calibrated flag and the bytes
        // 0x03 and 0x00 follow. For example, 10 data bytes are followed by 238 zeros, so the
        // trailer always sits at the same position.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Data longer than the 248-byte area returns -1 without sending, and a null array
            // throws here.
            if (data.Length > 248)
                return -1;

            AEBusCmdData cmd = new AEBusCmdData(0x5A);
            cmd.WriteByte(address);
            // The length byte holds at most 248, so the cast is lossless.
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);

            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(0x03);
            cmd.WriteByte(0x00);

            int status = Comm.Execute(cmd, true);
            return status;
        }
        // Does the same 0x5A write as the other overload, then fetches a checksum, sends 0xBE,
        // runs SignTab on that reply and writes back 16 bytes of it. Each exchange must return 0
        // before the next starts, and the first non-zero status is returned as is. A failure after
        // the first write leaves the new data in place without the signature write.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248)
                return -1;

            AEBusCmdData cmd = new AEBusCmdData(0x5A);
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);

            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(0x03);
            cmd.WriteByte(0x00);

            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            // Command 0xCC with byte 0x03 is sent only after the data write succeeds. The first 6
            // bytes of its reply become the checksum handed to SignTab.
            cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x03);
            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            byte[] checksum = new byte[6];
            // This copy must happen before cmd is reassigned below, or the 0xCC reply would no
            // longer be reachable.
            Array.Copy(cmd.ReceivedData, checksum, 6);

            // Command 0xBE is sent with the same module ID and block offset plus 0x03. Its reply
            // buffer is what SignTab works on and what the signature is taken from.
            cmd = new AEBusCmdData(0xBE);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(0x03);
            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            // SignTab gets the 0xBE reply buffer, the signature position, the 6-byte checksum and
            // the value 4. Any non-zero result is returned, and the signature write is skipped.
            status = VFP.Lib.AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, checksum, 4);
            if (status != 0x00)
                return status;
         
            // The signature is the 16 bytes at digitalSignatureAddr in the reply buffer, as they
            // stand after SignTab. Array.Copy throws if that range runs past the buffer's end.
            byte[] ds = new byte[16];
            Array.Copy(cmd.ReceivedData, digitalSignatureAddr, ds, 0, 0x10);

            // The signature goes back through 0x5A at digitalSignatureAddr with length 0x10. Its
            // 16 bytes plus 232 zeros fill the same 248-byte data area as a normal write.
            cmd = new AEBusCmdData(0x5A);
            cmd.WriteByte(digitalSignatureAddr);
            cmd.WriteByte(0x10);
            cmd.WriteByteArray(ds);
            cmd.WriteZeroFiller(232);

            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            // The calibrated slot is written as a plain 0 byte, so the signature frame is sent
            // uncalibrated whatever writeCalibrated was for the data write.
            cmd.WriteByte(0);
            cmd.WriteByte(0x03);
            cmd.WriteByte(0x00);

            status = Comm.Execute(cmd, true);
            return status;
        }
        #endregion

        #region Generator
        // Command 0x5C takes the loop control mode as a single unchecked byte.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5C);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }
        // The pulse frequency goes out as a 32-bit value on command 0x5D, and the duty cycle as a
        // 16-bit value on 0x60. Neither is range-checked here.
        public virtual int SetPulseFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5D);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseDutyCycle(UInt16 dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x60);
            cmd.WriteUShort(dutyCycle);
            return Comm.Execute(cmd, true);
        }
        // Command 0x62 sends the destination and matrix bytes, then eight signed coefficients: the
        // four real terms K11, K12, K21, K22, then the four reactive terms in the same order.
        // Swapping arguments changes which matrix cell gets which value.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {

            AEBusCmdData cmd = new AEBusCmdData(0x62);
            cmd.WriteByte(destination);
            cmd.WriteByte(matrix);
            cmd.WriteShort(realK11);
            cmd.WriteShort(realK12);
            cmd.WriteShort(realK21);
            cmd.WriteShort(realK22);
            cmd.WriteShort(reacK11);
            cmd.WriteShort(reacK12);
            cmd.WriteShort(reacK21);
            cmd.WriteShort(reacK22);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Frequency
        // Command 0x76 holds the frequency and tuning settings, selected by SubCommand. Step
        // minimum, step maximum and scan step size are 32-bit values; the others are 16-bit.
        public virtual int SetFrequencyStepMinimum(UInt32 min)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x01;
            cmd.WriteUInt(min);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFrequencyStepMaximum(UInt32 max)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x02;
            cmd.WriteUInt(max);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetStepUpGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x03;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetStepDownGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x04;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd, true);
        }
        // The high and low gamma thresholds are separate subcommands (0x06 and 0x07). Nothing here
        // checks that high is above low.
        public virtual int SetGammaThresholdHigh(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x06;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetGammaThresholdLow(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x07;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x08 sends the maximum tuning count as an unchecked 16-bit value.
        public virtual int SetMaxTuningCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x08;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        // The ignition mode, like the lock, output and gamma threshold modes below, is sent as a
        // raw 16-bit code with no validation here.
        public virtual int SetIgnitionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x0F;    // 15
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCexLockMode(UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x10;    //16
            cmd.WriteUShort(LockMode);
            return Comm.Execute(cmd, true);
        }
        // Scan step size is the only 32-bit value among the later 0x76 subcommands.
        public virtual int SetScanStepSize(UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x11;    //17
            cmd.WriteUInt(stepSize);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x14;    //20
            cmd.WriteUShort(OutputMode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetGammaThresholdMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x15;    //21
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Step time (0x16) and gain delay (0x17) are independent 16-bit settings; either can be
        // sent alone.
        public virtual int SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x16;    //22
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x17;    //23
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        // Subcommand 0x2C takes the phase offset as an unsigned word.
        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x2C;    //44
            cmd.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Faults
        // Command 0x77 carries no payload; the status from Comm.Execute is the only result.
        public virtual int ClearFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x77);
            return Comm.Execute(cmd, true);
        }
        #endregion


        #region Statistics
        // Command 0x7E sends the statistics index as an unchecked 16-bit word.
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x7E);
            cmd.WriteUShort(index);
            
            return Comm.Execute(cmd, true);      
        }
        #endregion

        #region System
        // Command 0x82 with selector byte 0x03 queries a firmware number; the next two methods use
        // 0x04 and 0x05. On a non-zero status, firmwareNum keeps whatever the caller passed in. On
        // success, ReceivedDataLength bytes of the reply are decoded with the default encoding and
        // trimmed of surrounding whitespace.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x03);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0x00, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        // Same query and decoding as above, with selector 0x04.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x04);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0x00, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        // Same query and decoding as above, with selector 0x05.
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x05);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0x00, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        #endregion

        #endregion
    }
}
