/*
 * Builds and sends the write, set and reset commands for one generator model over the AE bus. Each
 * method follows one pattern: it creates an AEBusCmdData for a bus address, then either sets
 * SubCommand or writes a leading sub-code byte. It then appends the payload fields in the exact
 * order and width the device expects, and returns the int from Comm.Execute. Throughout, the code
 * treats 0 as success. Outside Comm the methods keep no state, and only the signed WriteEEPROM
 * overload chains several commands, stopping at the first nonzero result.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using System.Windows.Forms;
    using VFP.Forms.AutoRun;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;
    using VFP.Lib;

    internal partial class Device_7434688_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnition,
        IFastIgnitionTuning,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidated,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IBuckADC25,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButton
    {
        // Asks the user for confirmation, then sends a single reset code to the Reset address.
        // When the device accepts it, listeners are told through OnResetting.
        public virtual int Reset()
        {
            if (Forms.AEMessageBox.Show("Reset Microprocesser?", Forms.MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                // A declined prompt returns 0, the same value as a successful reset, and nothing
                // is sent to the device.
                return 0;
            }
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Reset);
            // The whole payload is the ReInitializeRF reset code cast to one byte.
            data.WriteByte((byte)Enumeration.ResetCode.ReInitializeRF);
            int num = Comm.Execute(data, true);
            // OnResetting runs only after Comm.Execute reports 0, so a rejected or failed command
            // raises no resetting notification.
            if (num == 0)
            {
                OnResetting();
            }
            return num;
        }

        // Requests host access through UnlockAdvanced. OnUnlocked fires only when that call
        // returns 0, and any other code is passed back to the caller unchanged.
        public override int Unlock()
        {
            int result = UnlockAdvanced((byte)Enumeration.UnlockMode.HostAccess);

            if (result == 0)
            {
                OnUnlocked();
            }

            return result;
        }
        
        // Payload is the set-configuration code, then address, rate and interface, one byte each,
        // four bytes in all.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.HostCommPortConfiguration);
            // The leading code marks this as a set rather than a readback request, so it must come
            // before the three settings.
            data.WriteByte((byte)Enumeration.SetOrReadbackConfigCode.SetConfigurationCode);
            data.WriteByte(address);
            data.WriteByte(rate);
            data.WriteByte(serialInterface);

            return Comm.Execute(data, true); 
        }

        // Writes the clock as seven single bytes in the order seconds, minutes, hours, day of
        // week, day, month, year. Each RTC field is copied as is, so the values must already be in
        // the form the device accepts.
        public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.RealTimeClockSet);
            data.WriteByte(Time.Seconds);
            data.WriteByte(Time.Minutes);
            data.WriteByte(Time.Hours);
            data.WriteByte(Time.DayOfWeek);
            data.WriteByte(Time.Day);
            data.WriteByte(Time.Month);
            data.WriteByte(Time.Year);

            return Comm.Execute(data, true);
        }

        // The Network-address setters share one command address and select the setting with the
        // first payload byte. The SPI bus commands further down use the SubCommand property for
        // this instead. The address bytes follow as given, so their count and order come from the
        // caller.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Network);
            data.WriteByte((byte)Enumeration.SubcommandIPAddress.IPAddress);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        // Same layout as SetIPAddress; only the first byte differs, naming the gateway.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Network);
            data.WriteByte((byte)Enumeration.SubcommandIPAddress.GatewayAddress);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        // Same layout as SetIPAddress, with the subnet mask sub-code in front.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Network);
            data.WriteByte((byte)Enumeration.SubcommandIPAddress.SubnetMask);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        // The DHCP flag follows the sub-code as one value written through WriteBool.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Network);
            data.WriteByte((byte)Enumeration.SubcommandIPAddress.DHCPEnable);
            data.WriteBool(enabled);
            return Comm.Execute(data, true);
        }

        // Sends the configuration-mode sub-code followed by three Ethernet enum values in a fixed
        // order. All of this goes in one command, so the device receives the start, exit-mode and
        // rebooting values together rather than as separate steps.
        public virtual int SetConfigMode()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Network);
            data.WriteByte((byte)Enumeration.SubcommandIPAddress.ConfigurationMode);
            data.WriteByte((byte)VFP.Lib.Enumeration.Ethernet.ConfigurationStart);
            data.WriteByte((byte)VFP.Lib.Enumeration.Ethernet.ConfigExitMode);
            data.WriteByte((byte)VFP.Lib.Enumeration.Ethernet.Rebooting);
            return Comm.Execute(data, true);
        }

        // The domain name follows the sub-code through WriteString. Unlike SetPINNumber, no zero
        // filler pads it to a fixed length.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Network);
            data.WriteByte((byte)Enumeration.SubcommandIPAddress.DomainName);
            data.WriteString(name);
            return Comm.Execute(data, true);
        }

        // Same layout as SetIPAddress, with the DNS address sub-code in front.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Network);
            data.WriteByte((byte)Enumeration.SubcommandIPAddress.DNSIPAddress);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        // The configuration is a 16-bit value, so the payload is the sub-code byte plus two bytes.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.Network);
            data.WriteByte((byte)Enumeration.SubcommandIPAddress.DNSConfiguration);
            data.WriteUShort(config);
            return Comm.Execute(data, true);
        }
        
        // Payload is the device byte, the channel byte, then the 16-bit DAC value, four bytes in
        // all. This command carries no sub-code.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.DAC);
            data.WriteByte(device);
            data.WriteByte(channel);
            data.WriteUShort(value);
            return Comm.Execute(data, true);
        }

        // The masked flag is written before the fault code, so the payload is one flag byte
        // followed by the 16-bit code. Swapping the two calls would shift the meaning of every
        // byte the device reads.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.FaultMask);
            data.WriteBool(masked);
            data.WriteUShort(code);

            return Comm.Execute(data, true);
        }

        // The first byte picks which output latch the second byte is written to; here it is the
        // user card latch.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData data2 = new AEBusCmdData(Enumeration.AEBusAddress.OutputLatch);
            data2.WriteByte((byte)Enumeration.OutputLatchType.UserCard);
            data2.WriteByte(data);
            return Comm.Execute(data2, true);
        }

        // Same two-byte layout as SetUserCardOutputLatchData, with the LED panel selector in front
        // of the state byte.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData data2 = new AEBusCmdData(Enumeration.AEBusAddress.OutputLatch);
            data2.WriteByte((byte)Enumeration.OutputLatchByte.LEDPanel);
            data2.WriteByte(data);
            return Comm.Execute(data2, true);
        }

        // SPI bus component commands choose the operation through SubCommand rather than a payload
        // byte. This one carries only a 16-bit zero.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandResetPerformanceMonitorStatistics;
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }

        // Payload order is a reserved 16-bit zero, a reserved 32-bit zero, the 32-bit address, the
        // 16-bit offset, a reserved 16-bit zero, then the value. That is 2 + 4 + 4 + 2 + 2 + 4 =
        // 18 bytes.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandSetMemoryValue;
            data.WriteUShort(0); //reserved
            data.WriteUInt(0); //reserved
            data.WriteUInt(address);
            data.WriteUShort(offset);
            data.WriteUShort(0); //reserved

            // value is a ushort but goes out through WriteUInt, so it takes four bytes. For
            // example, 0x1234 is sent as a 32-bit value whose upper 16 bits are zero.
            data.WriteUInt(value);

            return Comm.Execute(data, true);
        }

        // Each user card gain and offset setter sends the same six-byte payload: a 16-bit
        // destination, then signed 16-bit gain and offset. They differ only in the SubCommand that
        // names the input or output being calibrated.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandUserCardSetpointInputGainOffset;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        // Forward power variant of the six-byte destination, gain and offset layout.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandUserCardForwardPowerGainOffset;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        // Reflected power variant of the same six-byte layout.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandUserCardReflectedPowerGainOffset;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }
        
        // Delivered power variant of the same six-byte layout.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandUserCardDeliveredPowerGainOffset;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        // DC bias input variant of the same six-byte layout.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandUserCardDCBiasInputGainOffset;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);

            return Comm.Execute(data, true);
        }

        // Tuning log commands share one SubCommand and pick the action with a leading 16-bit code.
        // The mode and a reserved zero follow, making a six-byte payload.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandTuningLogging;
            data.WriteUShort((ushort)Enumeration.TuningLoggingCode.SetMode);
            data.WriteUShort(mode);
            data.WriteUShort(0); //reserved

            return Comm.Execute(data, true);
        }

        // Same six-byte layout as SetTuningLogMode, with the start code in front of the mode.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandTuningLogging;
            data.WriteUShort((ushort)Enumeration.TuningLoggingCode.StartLoggingData);
            data.WriteUShort(mode);
            data.WriteUShort(0); //reserved

            return Comm.Execute(data, true);
        }

        // The stop code is followed by one reserved 32-bit zero. This keeps the payload at six
        // bytes, like the start and mode commands that use two 16-bit words there.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandTuningLogging;
            data.WriteUShort((ushort)Enumeration.TuningLoggingCode.StopMotherboardFanLogging);
            data.WriteUInt(0); //reserved

            return Comm.Execute(data, true);
        }

        // The second word is inverted relative to the flag: enabled sends 0 and disabled sends 1.
        // It follows the 16-bit fan selection.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandMotherboardFanControl;
            data.WriteUShort(fanSelection);
            if (enabled)
            {
                data.WriteUShort(0);
            }
            else
            {
                data.WriteUShort(1);
            }

            return Comm.Execute(data, true);
        }

        // Logging control commands send a log type byte, a control mode byte and a 32-bit
        // argument, six bytes in all. Here the argument is 1 to enable internal logging and 0 to
        // disable it.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Internal);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.EnableDisable);
            if (enabled)
            {
                data.WriteUInt(1);
            }
            else
            {
                data.WriteUInt(0);
            }

            return Comm.Execute(data, true);
        }
        
        // Same layout as SetInternalLoggingEnabled, but the type byte selects the communication
        // log.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Communication);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.EnableDisable);
            if (enabled)
            {
                data.WriteUInt(1);
            }
            else 
            {
                data.WriteUInt(0);
            }

            return Comm.Execute(data, true);
        }

        // Resetting the RAM data and the NVSRAM data use the same type and ResetData mode. Only
        // the 32-bit argument differs, and it is 0 here for RAM.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Internal);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.ResetData);
            data.WriteUInt(0); //reserved
            return Comm.Execute(data, true);
        }

        // Communication log counterpart of ResetInternalLogDataRAM, also with argument 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Communication);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.ResetData);
            data.WriteUInt(0); //reserved


            return Comm.Execute(data, true);
        }

        // Argument 1 selects the NVSRAM data instead of RAM; otherwise identical to
        // ResetInternalLogDataRAM.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Internal);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.ResetData);
            data.WriteUInt(1);
            return Comm.Execute(data, true);
        }

        // Communication log counterpart of ResetInternalLogDataNVSRAM, with argument 1.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Communication);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.ResetData);
            data.WriteUInt(1);


            return Comm.Execute(data, true);
        }

        // ResetConfig mode with argument 1 asks for the internal log's default configuration.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Internal);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.ResetConfig);
            data.WriteUInt(1);
            return Comm.Execute(data, true);
        }

        // Same as RestoreInternalLoggingDefaultConfiguration, with the type byte selecting the
        // communication log.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Communication);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.ResetConfig);
            data.WriteUInt(1);


            return Comm.Execute(data, true);
        }

        // The caller's 32-bit mode is passed through unchanged as the argument of the MemoryMode
        // control.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Internal);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.MemoryMode);
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
        }

        // Communication log counterpart of SetInternalLoggingMemoryMode.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Communication);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.MemoryMode);
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
        }

        // Same layout with the MemoryBufferMode control; the mode is passed through unchanged.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Internal);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.MemoryBufferMode);
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
        }

        // Communication log counterpart of SetInternalLoggingMemoryBufferMode.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Communication);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.MemoryBufferMode);
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
        }

        // The mask is the 32-bit argument. Of the setters shown, only the internal log has a
        // process status mask setter.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogContrl;
            data.WriteByte((byte)Enumeration.RFLoggingType.Internal);
            data.WriteByte((byte)Enumeration.RFLoggingLogControlMode.ProcessStatusMask);
            data.WriteUInt(mask);

            return Comm.Execute(data, true);
        }

        // Configures one logging event. Nine single-byte settings, with the enabled flag written
        // through WriteBool, come first. A length byte and the command data follow, so a 16-byte
        // array gives 9 + 1 + 16 = 26 payload bytes.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase,
            byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // More than 16 command bytes returns -1 before anything is sent. This also keeps the
            // length byte written below within 0 to 16.
            if (commandData.Length > 16)
            {
                return -1;
            }

            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandRFGenLogEvents;
            data.WriteByte(eventNumber);
            data.WriteBool(enabled);
            data.WriteByte(polarity);
            data.WriteByte(listControl);
            data.WriteByte(timeBase);
            data.WriteByte(preTriggerEvents);
            data.WriteByte(postTriggerEvents);
            data.WriteByte(rfLoggingMode);
            data.WriteByte(commandNumber);
            // The length byte comes right before the data, so the device knows how many of the
            // following bytes belong to the event command. An empty array sends length 0 and no
            // data bytes.
            data.WriteByte((byte)commandData.Length);
            data.WriteByteArray(commandData);

            return Comm.Execute(data, true);
        }

        // Communication interface control sends a port selector byte, then 1 to enable or 0 to
        // disable that port. The three port setters differ only in the selector.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandCommunicationInterfaceControl;
            data.WriteByte((byte)Enumeration.CommIntfControlSubCode.ColdfireHostPort);
            if (enabled)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }

            return Comm.Execute(data, true);
        }

        // Flash port variant of the two-byte selector and state layout.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandCommunicationInterfaceControl;
            data.WriteByte((byte)Enumeration.CommIntfControlSubCode.ColdfireFlashPort);
            if (enabled)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }

            return Comm.Execute(data, true);
        }

        // Ethernet port variant of the two-byte selector and state layout.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandCommunicationInterfaceControl;
            data.WriteByte((byte)Enumeration.CommIntfControlSubCode.EthernetPort);
            if (enabled)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }

            return Comm.Execute(data, true);
        }

        // Sweep log commands send a 16-bit action code followed by a 32-bit value, six bytes each.
        // Here 1 freezes the log and 0 releases it.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandSweepLogging;
            data.WriteUShort((ushort)Enumeration.SweepLoggingSubCommandCode.Freeze);

            if (freeze)
            {
                data.WriteUInt(1); //freeze
            }
            else
            {
                data.WriteUInt(0);  //unfreeze
            }

            return Comm.Execute(data, true);
        }

        // Same layout with the single-shot code; 1 enables the mode and 0 disables it.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandSweepLogging;
            data.WriteUShort((ushort)Enumeration.SweepLoggingSubCommandCode.SingleShot);

            if (enabled)
            {
                data.WriteUInt(1); //enable
            }
            else
            {
                data.WriteUInt(0);  //disable
            }

            return Comm.Execute(data, true);
        }

        // The reset action needs no argument, so a reserved 32-bit zero keeps the six-byte layout.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandSweepLogging;
            data.WriteUShort((ushort)Enumeration.SweepLoggingSubCommandCode.ResetLog);

            data.WriteUInt(0); //reserved

            return Comm.Execute(data, true);
        }

        // Same layout with the frequency trigger code; 1 enables this trigger mode and 0 disables
        // it.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandSweepLogging;
            data.WriteUShort((ushort)Enumeration.SweepLoggingSubCommandCode.SetFrequencyTriggerMode);

            if (enabled)
            {
                data.WriteUInt(1); //enable
            }
            else
            {
                data.WriteUInt(0); //disable
            }

            return Comm.Execute(data, true);
        }

        // Payload is the destination, a reserved 16-bit zero, then the offset, six bytes.
        // SetCEXOutputAmplitudeScaleFactor has no reserved word and sends only four bytes.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandCEXPhaseOffsetCalibration;
            data.WriteUShort(destination);
            data.WriteUShort(0); //reserved
            data.WriteUShort(offset);

            return Comm.Execute(data, true);
        }

        // Three 16-bit words, in order: FPGA selection, register offset, value.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandFPGARegister;
            data.WriteUShort(fpgaSelection);
            data.WriteUShort(offset);
            data.WriteUShort(value);

            return Comm.Execute(data, true);
        }

        // Only a reserved 16-bit zero follows the SubCommand.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandClearNonVolatileFaults;
            data.WriteUShort(0); //reserved

            return Comm.Execute(data, true);
        }

        // Destination, then scale factor: two 16-bit words with no reserved field between them.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandCEXOutputAmplitudeScaleFactor;
            data.WriteUShort(destination);
            data.WriteUShort(scaleFactor);

            return Comm.Execute(data, true);
        }

        // Same six-byte layout as SetCEXPhaseOffsetCalibration: destination, reserved zero, value.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte) SBCA_SubCommand.SBCA_SubCommandCEXOutputPhaseCalibration;
            data.WriteUShort(destination);
            data.WriteUShort(0); //reserved
            data.WriteUShort(value);

            return Comm.Execute(data, true);
        }
        
        // As in ClearNonVolatileFaults, the payload is one reserved 16-bit zero.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandFaultLogClear;
            data.WriteUShort(0); //reserved

            return Comm.Execute(data, true);
        }

        // The mode is the whole payload, one 16-bit word.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SPIBusComponentAccess);
            data.SubCommand = (byte)SBCA_SubCommand.SBCA_SubCommandSetCalibrationMode;
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }

        // The data area is always 248 bytes on the wire: the caller's bytes followed by zero
        // filler. For 10 data bytes the payload is address, length 10, the 10 bytes and 238 zeros.
        // Module, block offset, calibrated flag, write entity and a reserved zero follow, 255
        // bytes in all.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Arrays longer than 248 bytes return -1 with nothing sent, which also keeps the
            // filler count below from going negative.
            if (data.Length > 248) //248 is max payload size
            {
                return -1;
            }

            AEBusCmdData dataTX = new AEBusCmdData(Enumeration.AEBusAddress.EEPROM);
            dataTX.WriteByte(address);
            // The length byte tells the device how many of the 248 data bytes are real; the rest
            // is filler.
            dataTX.WriteByte((byte)data.Length);
            dataTX.WriteByteArray(data);
            dataTX.WriteZeroFiller(248 - data.Length);
            dataTX.WriteByte(moduleID);
            dataTX.WriteByte(blockOffset);
            dataTX.WriteBool(writeCalibrated);
            dataTX.WriteByte((byte)Entity.Write);
            dataTX.WriteByte(0); //reserved

            int result = Comm.Execute(dataTX, true);
            return result;
        }

        // Writes the data exactly like the other overload, then signs the block in four more
        // exchanges. It fetches a transfer key, reads the signature data for the block, signs it
        // locally with SignTab, and writes 16 bytes at digitalSignatureAddr in the same block.
        // Each step returns the first nonzero result at once, so a later failure leaves the data
        // written but no new signature.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248) //248 is max payload size
            {
                return -1;
            }

            AEBusCmdData dataTX = new AEBusCmdData(Enumeration.AEBusAddress.EEPROM);
            dataTX.WriteByte(address);
            dataTX.WriteByte((byte)data.Length);
            dataTX.WriteByteArray(data);
            dataTX.WriteZeroFiller(248 - data.Length);
            dataTX.WriteByte(moduleID);
            dataTX.WriteByte(blockOffset);
            dataTX.WriteBool(writeCalibrated);
            dataTX.WriteByte((byte)Entity.Write);
            dataTX.WriteByte(0); //reserved

            int result = Comm.Execute(dataTX, true);
            // Returning here means none of the signing steps run when the data write failed.
            if (result != 0)
            {
                return result;
            }

            //request the transfer key for the EEPROM digital signature
            dataTX = new AEBusCmdData(Enumeration.AEBusAddress.XMLDataTransferKey);
            // dataTX is replaced by a new command object at each step; the key arrives in this
            // command's ReceivedData.
            dataTX.WriteByte((byte)Enumeration.XMLDataTransferType.EEPROMDigitalSignature);
            result = Comm.Execute(dataTX, true);
            if (result != 0)
            {
                return result;
            }

            // Only the first six bytes of the reply are kept; they are the key passed to SignTab.
            byte[] TX_HASH = new byte[6];
            Array.Copy(dataTX.ReceivedData, TX_HASH, 6);

            //Get the digital signature from RF generator:
            dataTX = new AEBusCmdData(Enumeration.AEBusAddress.EEPROMDigitalSignature);
            // The signature request names the same module and block just written, with the write
            // entity code, so the reply concerns that block.
            dataTX.WriteByte(moduleID);
            dataTX.WriteByte(blockOffset);
            dataTX.WriteByte((byte)Entity.Write);
            result = Comm.Execute(dataTX, true);
            if (result != 0)
            {
                return result;
            }

            // SignTab receives the signature reply, the signature address and the six-byte key. A
            // nonzero result stops before the signature is written.
            result = VFP.Lib.AEUtility.SignTab(dataTX.ReceivedData, digitalSignatureAddr, TX_HASH, 4);
            if (result != 0)
            {
                return result;
            }

            //Everything is good... write the 16 bytes signature to the same block
            byte[] TX_HASH_32 = new byte[16];
            // The 16 bytes are copied from the reply buffer at digitalSignatureAddr after SignTab
            // has run on that buffer.
            Array.Copy(dataTX.ReceivedData, digitalSignatureAddr, TX_HASH_32, 0, 16);

            dataTX = new AEBusCmdData(Enumeration.AEBusAddress.EEPROM);
            dataTX.WriteByte(digitalSignatureAddr);
            // The signature write reuses the EEPROM layout: 16 signature bytes plus 232 zeros fill
            // the same 248-byte data area as the first write.
            dataTX.WriteByte(16);
            dataTX.WriteByteArray(TX_HASH_32);
            dataTX.WriteZeroFiller(232);
            dataTX.WriteByte(moduleID);
            dataTX.WriteByte(blockOffset);
            // A plain 0 is written in the calibrated-flag position here, independent of the
            // caller's writeCalibrated.
            dataTX.WriteByte(0);
            dataTX.WriteByte((byte)Entity.Write);
            dataTX.WriteByte(0); //reserved

            result = Comm.Execute(dataTX, true);
            return result;
        }
        
        // The mode is the single payload byte.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.ControlLoopMode);
            data.WriteByte(mode);

            return Comm.Execute(data, true);
        }

        // The frequency goes out as one 32-bit value with no sub-code. No unit conversion happens
        // here, so callers pass the value in the device's own units.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SetPulsingFrequency);
            data.WriteUInt(freq);

            return Comm.Execute(data, true);
        }

        // The duty cycle is a single 16-bit value, sent without conversion.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.SetPulsingDutyCycle);
            data.WriteUShort(dutyCycle);

            return Comm.Execute(data, true);
        }

        // Payload is the destination and matrix bytes, then four real and four reactive
        // coefficients. Each is a signed 16-bit value in K11, K12, K21, K22 order, for 2 + 8 × 2 =
        // 18 bytes.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22,
            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.MeasurementCorrectionFactors);
            data.WriteByte(destination);
            data.WriteByte(matrix);
            data.WriteShort(realK11);
            data.WriteShort(realK12);
            data.WriteShort(realK21);
            data.WriteShort(realK22);
            data.WriteShort(reacK11);
            data.WriteShort(reacK12);
            data.WriteShort(reacK21);
            data.WriteShort(reacK22);

            return Comm.Execute(data, true);
        }

        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.PIN);
            data.WriteString(PIN);
            // The filler count is 32 minus the PIN's character count, so a 6-character PIN is
            // followed by 26 zero bytes.
            data.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(data, true);
        }
        
        // Frequency step control picks minimum or maximum with a numeric SubCommand, 1 here, and
        // sends the limit as one 32-bit value.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.FrequencyStepControl);
            data.SubCommand = 1;
            data.WriteUInt(min);

            return Comm.Execute(data, true);
        }

        // SubCommand 2 selects the maximum; otherwise this is the same as SetFrequencyStepMinimum.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData data = new AEBusCmdData(Enumeration.AEBusAddress.FrequencyStepControl);
            data.SubCommand = 2;
            data.WriteUInt(max);

            return Comm.Execute(data, true);
        }
    }
}
