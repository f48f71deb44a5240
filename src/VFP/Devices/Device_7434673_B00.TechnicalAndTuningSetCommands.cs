/*
 * Sends the write, reset and logging commands of Device_7434673_B00 to the device, one method per
 * setting, and returns the status from Comm.Execute. Each method builds a fresh
 * AECommLibrary.AEBusCmdData for one AEProtocol command type. Where the command type is shared, it
 * also sets a subcommand. It then appends the fields in a fixed order and executes the command. No
 * method here stores state of its own. A few methods check payload sizes first and return -1
 * without sending anything. The signing WriteEEPROM overload, used by SetPINNumber, chains a data
 * write, a digest calculation, a signature read and a signature write, and stops at the first
 * nonzero status.
 */
namespace VFP.Devices
{
    partial class Device_7434673_B00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParameters, VFP.Forms.Configuration.Frequency.IGammaThreshold, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing, VFP.Forms.Configuration.Pulsing.ISlaveMaxOnTime, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRamping, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSection12CHADCControl, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IMeasurementOnboardADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.EasyButton.IEasyButton
    {
        #region Networking Interface

        // All seven network setters share the SetNetworkData command. A one-byte NetworkFieldType
        // selects which setting the rest of the payload fills, so each call carries exactly one
        // field. The address bytes go out as the caller supplied them, with no length check here.
        public virtual int SetIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetNetworkData);
            cmd.WriteByte((byte)AEProtocol.NetworkFieldType.IPAddress);
            cmd.WriteByteArray(address);

           return Comm.Execute(cmd, true);
        }

        // Same layout as SetIPAddress, with the GatewayAddress selector. Only the selector byte
        // differs between the address setters.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetNetworkData);
            cmd.WriteByte((byte)AEProtocol.NetworkFieldType.GatewayAddress);
            cmd.WriteByteArray(address);

            return Comm.Execute(cmd, true);
        }

        // Uses the SubnetAddress selector, and the mask bytes follow it unchanged in the order of
        // the array.
        public virtual int SetSubnetMask(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetNetworkData);
            cmd.WriteByte((byte)AEProtocol.NetworkFieldType.SubnetAddress);
            cmd.WriteByteArray(address);

            return Comm.Execute(cmd, true);
        }

        // The flag is written with WriteBool after the DHCPEnable selector, so its encoding is
        // left to AEBusCmdData rather than to a fixed width chosen here.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetNetworkData);
            cmd.WriteByte((byte)AEProtocol.NetworkFieldType.DHCPEnable);
            cmd.WriteBool(enabled);

            return Comm.Execute(cmd, true);
        }

        // The domain name is appended with WriteString after the DomainName selector. How the
        // string is encoded and terminated is left to AEBusCmdData, and an empty string is passed
        // on without a check.
        public virtual int SetDomainName(string name)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetNetworkData);
            cmd.WriteByte((byte)AEProtocol.NetworkFieldType.DomainName);
            cmd.WriteString(name);
            
            return Comm.Execute(cmd, true);
        }

        // Sends one DNS server address under the DNSAddress selector, and only one address is
        // carried per call.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetNetworkData);
            cmd.WriteByte((byte)AEProtocol.NetworkFieldType.DNSAddress);
            cmd.WriteByteArray(address);

            return Comm.Execute(cmd, true);
        }

        // The DNS configuration goes out as a 16-bit word after the DNSConfig selector and is
        // passed through without any range check.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetNetworkData);
            cmd.WriteByte((byte)AEProtocol.NetworkFieldType.DNSConfig);
            cmd.WriteUShort(config);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region DAC Access
        
        // Writes a raw 16-bit value to one DAC output. The payload is a device byte, a channel
        // byte and then the value, 4 bytes in all. No range limit is applied, so 65535 goes out
        // unchanged.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetDACState);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region User Card

        // Writes the user card output latch in one command. The OutputLatchControlType selector
        // picks the latch, and the data byte is sent as the full value, since the payload has no
        // bit mask.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetOutputLatchState);
            cmd.WriteByte((byte)AEProtocol.OutputLatchControlType.UserCardOutput);
            cmd.WriteByte(data);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region LED Panel

        // Shares SetOutputLatchState with SetUserCardOutputLatchData, and only the selector
        // differs (FrontPanelLED here). Both latches are reached through the same two-byte
        // payload.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetOutputLatchState);
            cmd.WriteByte((byte)AEProtocol.OutputLatchControlType.FrontPanelLED);
            cmd.WriteByte(data);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Performance Monitor

        // Uses the Calibration command, which many methods below share. The SubCommand picks the
        // feature, and the first payload word (ResetMonitor here) picks the action within it. The
        // reset carries no further arguments.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.PerformanceMonitorCommand;
            cmd.WriteUShort((ushort)AEProtocol.PerformanceMonitorCommandType.ResetMonitor);

            return Comm.Execute(cmd, true);
        }

        // Writes one 16-bit value to device memory through the MemoryWriteCommand subcommand. The
        // payload is a fixed 18 bytes: a zero word, a zero 32-bit field, the 32-bit address, the
        // 16-bit offset, a zero word, the value and a closing zero word.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.MemoryWriteCommand;
            // The zero fields hold their positions in the layout. Dropping or reordering any of
            // these writes shifts the address, offset and value to other places in the payload.
            cmd.WriteUShort(0);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region User Card Calibration

        // The five user card calibration setters share one shape: a 16-bit destination, then a
        // signed 16-bit gain and offset, 6 bytes after the subcommand. Only the
        // CalibrationSubCommand tells them apart.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.UserCardInputCalibration;
            cmd.WriteUShort(destination);
            // Gain and offset are short, so negative corrections are accepted and passed on as
            // written.
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            
            return Comm.Execute(cmd, true);
        }

        // Forward power calibration, sent with the same 6-byte payload under
        // UserCardOutputCalibration.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.UserCardOutputCalibration;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        // Reflected power calibration, in the same destination, gain, offset order as the forward
        // power setter above.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.UserCardReflectedPowerCalibration;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        // Delivered power calibration, sent under UserCardDeliveredPowerCalibration with the same
        // 6-byte payload.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.UserCardDeliveredPowerCalibration;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        // DC bias input calibration. As with the other user card setters, gain and offset may be
        // anything from -32768 to 32767, with no further limit here.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.UserCardDCBiasInputCalibration;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Tune Log

        // The tuning log commands put a 16-bit action code after the TuningLog subcommand, with 1,
        // 2 and 3 for the three actions in this region. Each payload is 6 bytes long, and a zero
        // word pads the end where no other value is needed.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.TuningLog;        //TuningLogCommand
            cmd.WriteUShort(1);         //SetMode
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);         //Padding

            return Comm.Execute(cmd, true);
        }

        // Carries a mode word in the same position as SetTuningLogMode, so both commands share one
        // layout and differ only in the action code.
        public virtual int StartTuneLogging(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.TuningLog;       //TuningLogCommand
            cmd.WriteUShort(2);         //InitLogging
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);         //Padding

            return Comm.Execute(cmd, true);
        }

        public virtual int StopTuneLogging()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.TuningLog;       //TuningLogCommand
            cmd.WriteUShort(3);         //StopLogging
            // The single 32-bit zero takes the place of the mode word and the padding. This keeps
            // the stop payload at the same 6 bytes as the other two actions.
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Fan Speed 4

        // Sets the control mode of the selected fans. The fanSelection word is passed through
        // unchanged, and the flag picks between only two modes.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.FanControl;       
            cmd.WriteUShort(fanSelection);
            
            // True sends AutoMode and false sends Disabled, so no other FanControlMode value can
            // be reached through this method.
            if (enabled)
                cmd.WriteUShort((ushort)AEProtocol.FanControlMode.AutoMode); 
            else
                cmd.WriteUShort((ushort)AEProtocol.FanControlMode.Disabled); 

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Internal Logging

        // A LoggingFeature payload is a LoggingType byte, a LoggingCommandType byte and a 32-bit
        // argument, 6 bytes in all. The type byte switches between the internal and communication
        // logs, so most internal setters below have a communication twin that differs only in that
        // byte.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.InternalLogging);                                                 //00h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.Enable);                                                   //00h
            
            // The flag becomes a full 32-bit 1 or 0, so the enable payload keeps the same width as
            // the other LoggingFeature commands.
            if(enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            
            return Comm.Execute(cmd, true);
        }

        // Communication log twin of SetInternalLoggingEnabled; only the LoggingType byte differs.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.CommunicationLogging);                                            //01h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.Enable);                                                   //00h

            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }
        
        // The only difference from ResetInternalLogDataNVSRAM is the 32-bit argument: 0 here, 1
        // there. Both send the ResetDataRam command code.
        public virtual int ResetInternalLogDataRAM()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.InternalLogging);                                                 //00h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.ResetDataRam);                                             //01h
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        // Same as ResetInternalLogDataRAM, but for the communication log, with an argument of 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.CommunicationLogging);                                            //01h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.ResetDataRam);                                             //01h
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        // Uses the ResetDataRam command code, not a separate one. The argument 1 is what separates
        // this call from the RAM reset.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.InternalLogging);                                                 //00h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.ResetDataRam);                                             //01h
            cmd.WriteUInt(1);

            return Comm.Execute(cmd, true);
        }

        // Communication log counterpart of ResetInternalLogDataNVSRAM, also sending 1 as the
        // argument.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.CommunicationLogging);                                            //01h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.ResetDataRam);                                             //01h
            cmd.WriteUInt(1);

            return Comm.Execute(cmd, true);
        }

        // Restoring defaults sends a fixed argument of 1, so the caller cannot pass a value.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.InternalLogging);                                                 //00h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.RestoreDefaultConfig);                                     //02h
            cmd.WriteUInt(1);

            return Comm.Execute(cmd, true);
        }

        // Communication log counterpart of the restore above, with the same fixed argument of 1.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.CommunicationLogging);                                            //01h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.RestoreDefaultConfig);                                     //02h
            cmd.WriteUInt(1);

            return Comm.Execute(cmd, true);
        }

        // The mode value goes out unchanged in the 32-bit argument slot. Which values the device
        // accepts is not checked here.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.InternalLogging);                                                 //00h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.SetMemoryMode);                                            //03h
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }
        
        // Communication log counterpart of SetInternalLoggingMemoryMode; the mode is passed
        // through in the same 32-bit slot.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.CommunicationLogging);                                            //01h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.SetMemoryMode);                                            //03h
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // Buffer mode uses SetMemoryBufferMode, a separate code from SetMemoryMode, with the same
        // 6-byte layout.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.InternalLogging);                                                 //00h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.SetMemoryBufferMode);                                      //04h
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // Communication log counterpart of SetInternalLoggingMemoryBufferMode.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.CommunicationLogging);                                            //01h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.SetMemoryBufferMode);                                      //04h
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // The mask is sent whole as the 32-bit argument. This class has no communication log
        // version of this setter.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingFeature;                                      //15h
            cmd.WriteByte((byte)AEProtocol.LoggingType.InternalLogging);                                                 //00h
            cmd.WriteByte((byte)AEProtocol.LoggingCommandType.SetProcessStatusMask);                                     //05h
            cmd.WriteUInt(mask);

            return Comm.Execute(cmd, true);
        }

        // Configures one logging event through the LoggingEvent subcommand: nine single settings,
        // then a length byte, then the command bytes themselves. A commandData longer than 16
        // bytes returns -1 before anything is built or sent, and a null array throws on the Length
        // check.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // For example, a 16-byte array passes and a 17-byte one returns -1. An empty array
            // passes and sends a length of 0 with no data bytes.
            if (commandData.Length > 16)
                return -1;
            
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingEvent;                                        //16h
            
            cmd.WriteByte(eventNumber);                                                                                 //Event Number
            cmd.WriteBool(enabled);                                                                                     //Event Enabled
            cmd.WriteByte(polarity);                                                                                    //Event Polarity
            cmd.WriteByte(listControl);                                                                                 //List Control
            cmd.WriteByte(timeBase);                                                                                    //Time Base
            cmd.WriteByte(preTriggerEvents);                                                                            //Pre-trigger Events
            cmd.WriteByte(postTriggerEvents);                                                                           //Post-trigger Events
            cmd.WriteByte(rfLoggingMode);                                                                               //RF Logging Mode
            cmd.WriteByte(commandNumber);                                                                               //Command Number
            // The length byte is taken from the array, so it matches the bytes that follow. The
            // 16-byte check above also keeps the cast to byte from truncating.
            cmd.WriteByte((byte)commandData.Length);                                                                    //Command Data Length
            cmd.WriteByteArray(commandData);                                                                            //Command Data

            return Comm.Execute(cmd, true);
        }

        // Switches logging for one communication interface. The first byte selects the port and
        // the second is 1 or 0. The three interface setters differ only in that selector byte.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingCommInterface;                                //17h
            cmd.WriteByte(1);
            
            if(enabled)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);

            return Comm.Execute(cmd, true);
        }

        // Same two-byte payload as the host port setter, with selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingCommInterface;                                //17h
            cmd.WriteByte(2);

            if (enabled)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);

            return Comm.Execute(cmd, true);
        }

        // Same two-byte payload, with selector 4 and the same 1 or 0 flag.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.LoggingCommInterface;                                //17h
            cmd.WriteByte(4);

            if (enabled)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Sweep Log

        // Sweep log commands send a 16-bit SweepLogCommandType followed by a 32-bit argument, 6
        // bytes in all. For the switches, the argument is 1 or 0.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.SweepLogCommand;                                     //1Bh
            cmd.WriteUShort((ushort)AEProtocol.SweepLogCommandType.Freeze);                                              //00h

            if (freeze)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        // Same layout as SetSweepLogFreeze, with the SingleShotMode code.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.SweepLogCommand;                                     //1Bh
            cmd.WriteUShort((ushort)AEProtocol.SweepLogCommandType.SingleShotMode);                                      //01h
            
            if(enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        // Reset takes no argument, but a zero 32-bit word is still written so the payload keeps
        // the 6-byte sweep log layout.
        public virtual int ResetSweepLog()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.SweepLogCommand;                                     //1Bh
            cmd.WriteUShort((ushort)AEProtocol.SweepLogCommandType.Reset);                                              //02h
            cmd.WriteUInt(0);
            
            return Comm.Execute(cmd, true);
        }

        // Uses the FrequencyChangeMode code; true sends 1 and false sends 0.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);       //0x57
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.SweepLogCommand;                                     //1Bh
            cmd.WriteUShort((ushort)AEProtocol.SweepLogCommandType.FrequencyChangeMode);                                 //03h

            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region CEX Calibration

        // Sends a CEX phase offset as a 16-bit destination, a zero word and then the offset, 6
        // bytes in all.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.CEXPhaseCalibration;
            cmd.WriteUShort(destination);
            // The zero word sits between destination and offset. SetCEXOutputPhaseCalibrationValue
            // uses the same three-word shape, while SetCEXOutputAmplitudeScaleFactor has no such
            // gap, so the layouts are not interchangeable.
            cmd.WriteUShort((ushort)0);
            cmd.WriteUShort(offset);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Thermistor Calibration

        // Sends a destination, a thermistor index and a signed resistance correction, each 16
        // bits. The correction may be negative, and the index is not range-checked here.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.ThermistorCalibration;
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(Thermistor);
            cmd.WriteShort(ResistanceCorrection);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region CEX Scale Factor or Phase Offsets

        // Only two words are sent, destination and then scale factor, with no zero word between
        // them.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.CEXOutputAmplitudeCalibration;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(scaleFactor);

            return Comm.Execute(cmd, true);
        }

        // Same three-word layout as SetCEXPhaseOffsetCalibration, but under
        // CEXOutputPhaseCalibration.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.CEXOutputPhaseCalibration;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region UI Specific

        //Function called to set the specified UI Calbration Mode.
        public virtual int SetCalibrationMode(ushort mode)
        {
            // The mode word is the whole payload after the CalibrationMode subcommand, and no
            // check limits it to known modes.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.Calibration);
            cmd.SubCommand = (byte)AEProtocol.CalibrationSubCommand.CalibrationMode;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // Accepts only a PIN of exactly 31 characters and returns -1 for any other length; a null
        // pin throws on the Length check. The PIN goes through the signing WriteEEPROM overload,
        // so a fully successful call also rewrites the 16 signature bytes.
        public override int SetPINNumber(string pin)
        {
            if (pin.Length != 31)
                return -1;

            // Targets the Common module at block offset 0 and address PINIndicator, with the
            // calibrated flag false. Signature address 24 serves both as the offset into the
            // signature reply and as the EEPROM address the signature is written to. With
            // single-byte characters, 31 characters become 31 bytes, which the write pads with 217
            // zero bytes to 248.
            return WriteEEPROM((byte)AEEEPROM.ModuleID.Common, 0, (byte)AEEEPROM.AddressMap.PINIndicator, false, (byte)24, System.Text.Encoding.Default.GetBytes(pin));
        }

        #endregion

        #region EEPROM

        //This writes to the EEPROM and does not verify if the resulting data is valid in RAM
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Builds one EEPROM write of up to 248 data bytes. Longer data returns -1 without
            // sending anything, and a null array throws. The payload always has the same size: an
            // address byte, a length byte, the data padded to 248 bytes, then five metadata bytes.
            if (data.Length > 248)
                return -1;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.WriteEEPROM);
            
            //Write EEPROM IO Data Required
            cmdData.WriteByte(address);
            // The length byte records the real data length, for example 10 for a 10-byte array,
            // while the filler below makes up the rest of the data area.
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            // Subtracting the data length from 248 keeps the data area at exactly 248 bytes. For
            // example, 10 data bytes get 238 zeros, and 248 data bytes get none.
            cmdData.WriteZeroFiller(248 - data.Length);

            //Write EEPROM Meta Data Required
            cmdData.WriteByte(moduleID);
            // The metadata block is module ID, block offset, the calibrated flag, then the
            // constant bytes 3 and 0. Every EEPROM write in this file sends those two constants
            // unchanged.
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte(3);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            return result;
        }

        // Writes data like the other overload, then stores the module signature. It asks the
        // device to calculate the VFPCfgData digest, reads the module signature back, checks it
        // with AEUtility.SignTab and writes 16 signature bytes at digitalSignatureAddr. Each step
        // returns the first nonzero status at once, so a failure after the data write leaves the
        // new data written without the signature write.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // Same 248-byte limit as the plain overload; -1 here means nothing was sent.
            if (data.Length > 248)
                return -1;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.WriteEEPROM);

            //Write EEPROM IO Data Required
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);

            //Write EEPROM Meta Data Required
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte(3);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);
            // The signature steps run only after the data write reports 0, so a failed data write
            // never reaches the digest or signature commands.
            if(result != 0)
                return result;

            //Calculate Config Data Digital Signature
            cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.CalculateEEPROMMd5Digest);
            // The digest is always calculated for VFPCfgData, whatever moduleID was written above.
            cmdData.WriteByte((byte)AEEEPROM.ModuleID.VFPCfgData);
            result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            //Get Module Data Digital Signature
            byte[] addressTab = new byte[6];
            // Keeps the first 6 bytes of the digest reply for SignTab. The reply must hold at
            // least 6 bytes, or Array.Copy throws an ArgumentException.
            System.Array.Copy(cmdData.ReceivedData, addressTab, 6);

            // The signature request names the written module and block, plus the same VFPCfgData
            // ID used in the digest request.
            cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.GetEEPROMModuleDigitalSignature);
            cmdData.WriteByte(moduleID);
    	    cmdData.WriteByte(blockOffset);
    	    cmdData.WriteByte((byte)AEEEPROM.ModuleID.VFPCfgData);
            result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

    	    // SignTab receives the signature reply, the signature offset, the 6 saved digest bytes
    	    // and 4. A nonzero result stops the method before the signature is stored.
    	    result = VFP.Lib.AEUtility.SignTab(cmdData.ReceivedData, digitalSignatureAddr, addressTab, 4);         //Fast check to verify digital signature
            if(result != 0)
                return result;

            //Write Digital Signature
    	    byte[] writeData = new byte[16];
            // Copies the 16 bytes starting at digitalSignatureAddr out of the signature reply;
            // with 24, that is bytes 24 to 39. The reply must reach that far, or Array.Copy
            // throws.
            System.Array.Copy(cmdData.ReceivedData, digitalSignatureAddr, writeData, 0, 16);
            
            // The signature is stored with a second EEPROM write in the same 248-byte layout. It
            // sends address digitalSignatureAddr, length 16 and 232 zero filler bytes, then the
            // module, the block offset, 0 in the calibrated slot, 3 and 0. The status of this
            // write is what the method returns.
            cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.WriteEEPROM); 
    	    cmdData.WriteByte(digitalSignatureAddr);
    	    cmdData.WriteByte(16);
    	    cmdData.WriteByteArray(writeData);
    	    cmdData.WriteZeroFiller(248 - 16);
    	    cmdData.WriteByte(moduleID);
    	    cmdData.WriteByte(blockOffset);
    	    cmdData.WriteByte(0);
    	    cmdData.WriteByte(3);
    	    cmdData.WriteByte(0);
            result = Comm.Execute(cmdData, true);

            return result;
        }

        #endregion

        #region Loop Control Mode

        // Loop control mode is a single byte, passed through unchanged.
        public virtual int SetLoopControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetLoopControlMode);
            cmdData.WriteByte(mode);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Pulsing Frequency

        // The pulse frequency is sent as one 32-bit value with no range check here, so 0 goes out
        // as well.
        public virtual int SetPulseFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetPulsingPulseFrequency);
            cmdData.WriteUInt(freq);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Pulse Duty Cycle

        // The duty cycle is a 16-bit value with no range check, so values up to 65535 go out
        // unchanged.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetPulsingDutyCycle);
            cmdData.WriteUShort(dutyCycle);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Measurement Calibration

        // Sends two 2x2 correction matrices for one destination and matrix number: four real
        // terms, then four reactive terms, each in K11, K12, K21, K22 order. The payload is two
        // selector bytes plus eight signed 16-bit terms, 18 bytes in all.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetCorrectionFactors);
            cmdData.WriteByte(destination);
            cmdData.WriteByte(matrix);
            cmdData.WriteShort(realK11);
            cmdData.WriteShort(realK12);
            cmdData.WriteShort(realK21);
            cmdData.WriteShort(realK22);
            cmdData.WriteShort(reacK11);
            cmdData.WriteShort(reacK12);
            cmdData.WriteShort(reacK21);
            cmdData.WriteShort(reacK22);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Frequency Step Range Minimum

        // Each frequency configuration setter below uses SetRfFrequencyConfig, with a
        // FrequencyConfigSubCommand selecting the setting and one value after it. The value's
        // width follows the parameter type: uint parameters go out as 32 bits and ushort ones as
        // 16, so changing a parameter type changes the payload.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqTuningMin;
            cmd.WriteUInt(min);
            
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Frequency Step Range Maximum

        // The maximum is not compared with the minimum here. Each bound is sent in its own
        // command, and this class imposes no order between the two calls.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqTuningMax;
            cmd.WriteUInt(max);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Step Up Gain

        // The step-up gain is a 16-bit value sent under FreqTuningStepUp, separate from the
        // step-down gain below.
        public virtual int SetStepUpGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqTuningStepUp;
            cmd.WriteUShort(gain);
            
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Step Down Gain

        // The step-down gain uses its own FreqTuningStepDown subcommand with the same 16-bit width
        // as the step-up gain.
        public virtual int SetStepDownGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqTuningStepDown;
            cmd.WriteUShort(gain);
            
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Gamma Threshold High

        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqTuningGammaThreshold;
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Gamma Threshold Low

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqTuningGammaThreshold;
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Max Tuning Count

        // The maximum tuning count is passed through as a 16-bit word, and 0 is not rejected here.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqTuningMaxTuningCount;
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Ignition Mode

        // The ignition mode passes through as a 16-bit word with no check against known modes.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqIgnitionMode;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region CEX Lock Mode

        // The lock method is sent under CEXLockMethod as a 16-bit word, unchanged.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.CEXLockMethod;
            cmd.WriteUShort(LockMode);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Scan Step Size

        // Unlike most frequency settings here, the scan step size is 32 bits wide.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.FreqTuningScanStepSize;
            cmd.WriteUInt(stepSize);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region CEX Output Mode

        // The CEX output mode is a 16-bit word sent under CEXOutputMode.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.CEXOutputMode;
            cmd.WriteUShort(OutputMode);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Gamma Threshold Mode

        // Sends only the gamma threshold mode; the threshold values themselves go through the
        // gamma threshold setters above.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.GammaThresholdMode;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Tuning Step Time

        // The tuning step time is a 16-bit word with no range check here.
        public virtual int SetTuningStepTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.TuningStepTime;
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Tuning Gain Delay

        // The gain delay uses TuningStepGainDelay, and its 16-bit value is passed through
        // unchanged.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.TuningStepGainDelay;
            cmd.WriteUShort(delay);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Output Phase Offset

        // The phase offset is an unsigned 16-bit value, unlike the signed calibration offsets
        // elsewhere in this class.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.SetRfFrequencyConfig);
            cmd.SubCommand = (byte)AEProtocol.FrequencyConfigSubCommand.OutputPhaseOffset;
            cmd.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Clear Faults

        // ClearFaults carries no payload; only the command type is sent.
        public virtual int ClearFaults()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.ClearFaults);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Reset Statistics

        // The index picks which statistics are reset and is sent as a 16-bit word.
        public virtual int ResetStatistics(ushort index)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.ResetStatistics);
            cmdData.WriteUShort(index);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Cold Fire Boot Loader Firmware

        // Reads a firmware number string, and the three getters differ only in the FirmwareSelect
        // byte. On a nonzero status, firmwareNum keeps the caller's value, so it is only
        // meaningful after a return of 0.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.GetFirmwareNumber);
            cmd.WriteByte((byte)AEProtocol.FirmwareSelect.ColdfireBootLoader);

            int result = Comm.Execute(cmd, true);

            if (result != 0)
                return result;

            // Decodes the reply's first ReceivedDataLength bytes with the platform default
            // encoding and trims surrounding whitespace.
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return result;
        }

        // Same as the boot loader getter, but selects StrongArmApp; the reply is decoded the same
        // way.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.GetFirmwareNumber);
            cmd.WriteByte((byte)AEProtocol.FirmwareSelect.StrongArmApp);

            int result = Comm.Execute(cmd, true);

            if (result != 0)
                return result;

            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return result;
        }

        // Selects StrongArmBootLoader. As with the other two getters, firmwareNum is set only
        // after a status of 0.
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(AEProtocol.CommandType.GetFirmwareNumber);
            cmd.WriteByte((byte)AEProtocol.FirmwareSelect.StrongArmBootLoader);

            int result = Comm.Execute(cmd, true);

            if (result != 0)
                return result;

            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return result;
        }


        #endregion
    }
}
