/*
 * Encodes this device's set, write and maintenance commands as bus packets and sends them. Each
 * method creates an AEBusCmdData with a BusCommand code and, for many commands, a SubCommand. It
 * then appends fields in the exact order and width the device reads them, passes the packet to
 * Comm.Execute with true, and returns the int result unchanged. Callers in this file treat zero as
 * success: Reset calls OnResetting only on zero, and the signed EEPROM write stops at the first
 * nonzero step. Two methods return -1 without sending when a payload is too large for its fixed
 * size. Most maintenance methods share the SetMicroprocessorDebug command and differ only in
 * sub-command and leading selector fields.
 */
using AECommLibrary;
using System;
using VFP.Forms;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434687_B00 : AEDevice,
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
                                        VFP.Forms.Configuration.SerialPort.ISerialPort,
                                        VFP.Forms.Configuration.Network.INetwork,
                                        VFP.Forms.Configuration.Watchdog.IWatchdog,
                                        IPowerLimitsCorrectionCoeff,
                                        IPowerLimits,
                                        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                                        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                        IRealTimeClock,
                                        VFP.Forms.Configuration.Recipe.IRecipe,
                                        VFP.Forms.Configuration.IEditRecipeDualPulsing,
                                        VFP.Forms.Configuration.IEditRecipe,
                                        VFP.Forms.Configuration.PIN.IPINReadOnly,
                                        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
                                        VFP.Forms.Configuration.ArcManagement.IArcStatus,
                                        VFP.Forms.Configuration.CEX.ICexControl,
                                        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
                                        VFP.Forms.Configuration.Pulsing.IPulsingMode,
                                        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
                                        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
                                        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                                        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
                                        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                                        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                                        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                                        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                                        VFP.Forms.Configuration.Frequency.IFastIgnition,
                                        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
                                        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IIgnitionMode,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStep,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
                                        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                                        VFP.Forms.SmithChart.ISmithChart,
                                        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
                                        VFP.Forms.Logging.ILogging,
                                        VFP.Forms.Monitor.IMonitor,
                                        VFP.Forms.Statistics.IStatisticsDisplay,
                                        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
                                        VFP.Forms.FastDAQ.IFastDAQ,
                                        VFP.Forms.Technical.PIN.IPINEdit,
                                        VFP.Forms.Technical.ControlLoop.ILoopOperation,
                                        VFP.Forms.Technical.ControlLoop.IDACSlider,
                                        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                                        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
                                        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
                                        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
                                        VFP.Forms.Technical.Measurement.IMeasurementData,
                                        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                                        VFP.Forms.Technical.UserCard.IUserCardBase,
                                        VFP.Forms.Technical.UserCard.IInputLatchData,
                                        VFP.Forms.Technical.UserCard.IOutputLatchData,
                                        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
                                        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
                                        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
                                        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
                                        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
                                        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
                                        VFP.Forms.Technical.Thermistor.IBoostThermistor,
                                        VFP.Forms.Technical.Thermistor.IBuckThermistor,
                                        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
                                        VFP.Forms.Technical.DMA.IRegisterEditor,
                                        VFP.Forms.Technical.DMA.IDCSectionFPGA,
                                        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                                        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                                        VFP.Forms.Technical.Fan.IFanOperation4,
                                        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
                                        VFP.Forms.Technical.Fan.IFanAirFlow,
                                        VFP.Forms.Technical.LEDPanel.ILEDPanel,
                                        VFP.Forms.Technical.DCSection.IACLine3Phase,
                                        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
                                        VFP.Forms.Technical.DCSection.IBuckLEM,
                                        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
                                        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                                        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                                        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
                                        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
                                        VFP.Forms.EEPROM.IEEPROM,
                                        VFP.Forms.TuningLog.ITuningLogDualPulsing,
                                        VFP.Forms.TuningLog.ITuningLog,
                                        VFP.Forms.SweepLog.ISweepLog,
                                        VFP.Forms.ResetStatistics.IResetStatistics,
                                        VFP.Forms.DataLogging.IDataLogging,
                                        VFP.Forms.DataLogging.IInternalLogging,
                                        VFP.Forms.DataLogging.ILoggingEvent,
                                        VFP.Forms.DataLogging.ICommunicationLogging,
                                        VFP.Forms.AutoRun.IAutoRunDualPulsing,
                                        VFP.Forms.AutoRun.IAutoRun,
                                        VFP.Forms.EasyButton.IEasyButton

    {
        #region Feature Reset

        // Shows a confirmation prompt before anything goes on the bus. Any answer other than Yes
        // returns 0 with no command sent, so a return of 0 means either that the user declined or
        // that the device accepted the reset.
        public virtual int Reset()
        {
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) { return 0; }

            // The reset command carries one fixed argument byte, which this method always sends
            // with the same value.
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.Reset);
            BusCmd.WriteByte(170);
            int response = Comm.Execute(BusCmd, true);
            // OnResetting runs only when the device reports success (response 0). After a failed
            // send, no reset handling happens locally and the device's error code is returned.
            if (response == 0) { OnResetting(); }
            return response;
        }

        #endregion

        #region Feature Serial Port

        // The payload is four bytes: a fixed first byte, then address, rate and serial interface.
        // The device reads them by position, so the order cannot change.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetSerialPortParameters);
            BusCmd.WriteByte(1);
            BusCmd.WriteByte(address);
            BusCmd.WriteByte(rate);
            BusCmd.WriteByte(serialInterface);
            return Comm.Execute(BusCmd, true);
        }

        #endregion

        #region Feature Real Time Clock

        // Sends the clock as seven single bytes, from seconds up to year, with day of week between
        // hours and day. The device decodes them by position, so this order must match what it
        // expects.
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetRealTimeClock);
            BusCmd.WriteByte(Time.Seconds);
            BusCmd.WriteByte(Time.Minutes);
            BusCmd.WriteByte(Time.Hours);
            BusCmd.WriteByte(Time.DayOfWeek);
            BusCmd.WriteByte(Time.Day);
            BusCmd.WriteByte(Time.Month);
            BusCmd.WriteByte(Time.Year);
            return Comm.Execute(BusCmd, true);
        }

        #endregion

        #region Feature Network
        // Every network setter sends the same SetNetworkInformation command. A leading
        // NetworkParameter byte tells the device which setting the rest of the payload fills, so
        // that byte must come before the value.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetNetworkInformation);
            BusCmd.WriteByte((byte)NetworkParameter.IPAddress);
            BusCmd.WriteByteArray(address);
            return Comm.Execute(BusCmd, true);
        }
        // Same framing as SetIPAddress, but with the DefaultGateway selector. The address array is
        // appended as the caller passes it.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetNetworkInformation);
            BusCmd.WriteByte((byte)NetworkParameter.DefaultGateway);
            BusCmd.WriteByteArray(address);
            return Comm.Execute(BusCmd, true);
        }
        // Same framing as SetIPAddress, but with the SubnetMask selector. No length or range check
        // is applied to the array before sending.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetNetworkInformation);
            BusCmd.WriteByte((byte)NetworkParameter.SubnetMask);
            BusCmd.WriteByteArray(address);
            return Comm.Execute(BusCmd, true);
        }
        // After the DHCPEnable selector, the flag is encoded by WriteBool rather than as an
        // explicit byte.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetNetworkInformation);
            BusCmd.WriteByte((byte)NetworkParameter.DHCPEnable);
            BusCmd.WriteBool(enabled);
            return Comm.Execute(BusCmd, true);
        }
        // Uses the Dispatch selector followed by three fixed bytes. Because the method takes no
        // arguments, every call sends an identical packet.
        public virtual int SetConfigMode()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetNetworkInformation);
            BusCmd.WriteByte((byte)NetworkParameter.Dispatch);
            BusCmd.WriteByte(5);
            BusCmd.WriteByte(1);
            BusCmd.WriteByte(0);
            return Comm.Execute(BusCmd, true);
        }
        // Writes the name through WriteString right after the Name selector. Unlike SetPINNumber,
        // no zero filler pads it to a fixed width, so the payload length follows the string.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetNetworkInformation);
            BusCmd.WriteByte((byte)NetworkParameter.Name);
            BusCmd.WriteString(name);
            return Comm.Execute(BusCmd, true);
        }

        // DNS server address uses the DNSIP selector and the same array framing as the other
        // address setters.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetNetworkInformation);
            BusCmd.WriteByte((byte)NetworkParameter.DNSIP);
            BusCmd.WriteByteArray(address);
            return Comm.Execute(BusCmd, true);
        }
        // The DNS configuration is one 16-bit word after the Config selector. The value is
        // forwarded without interpretation here.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetNetworkInformation);
            BusCmd.WriteByte((byte)NetworkParameter.Config);
            BusCmd.WriteUShort(config);
            return Comm.Execute(BusCmd, true);
        }
        #endregion

        #region Feature Maintenance
        // device and channel choose the DAC output and the 16-bit value follows. None of the three
        // fields is range-checked before sending.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetDACState);
            BusCmd.WriteByte(device);
            BusCmd.WriteByte(channel);
            BusCmd.WriteUShort(value);
            return Comm.Execute(BusCmd, true);
        }
        // The masked flag is written before the fault code, which is the reverse of the parameter
        // order. Keep the write order if the signature changes.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetFaultMasked);
            BusCmd.WriteBool(masked);
            BusCmd.WriteUShort(code);
            return Comm.Execute(BusCmd, true);
        }
        // This method and SetLEDPanelOutputLatchState share SetOutputLatch. Only their first byte
        // differs (0 here, 1 there), and the data byte follows it.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetOutputLatch);
            BusCmd.WriteByte(0);
            BusCmd.WriteByte(data);
            return Comm.Execute(BusCmd, true);
        }
        // Same two-byte frame as SetUserCardOutputLatchData, with 1 as the leading byte.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetOutputLatch);
            BusCmd.WriteByte(1);
            BusCmd.WriteByte(data);
            return Comm.Execute(BusCmd, true);
        }
        // On SetMicroprocessorDebug, the operation is carried in SubCommand. This reset needs only
        // a single zero word as payload.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.ResetPerformanceMonitorStatistics);
            BusCmd.WriteUShort(0);
            return Comm.Execute(BusCmd, true);
        }

        // The layout is: a zero word, a zero 32-bit field, the 32-bit address, the 16-bit offset,
        // a zero word, then the value widened to 32 bits. The zero fields hold their positions so
        // that address, offset and value land at the byte positions the device reads.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetMemoryAddressValue);
            BusCmd.WriteUShort(0);
            BusCmd.WriteUInt(0);
            BusCmd.WriteUInt(address);
            BusCmd.WriteUShort(offset);
            BusCmd.WriteUShort(0);
            BusCmd.WriteUInt(value);
            return Comm.Execute(BusCmd, true);
        }
        // The five user-card gain/offset setters share this layout: destination word, signed gain
        // word, signed offset word. Only the SubCommand differs between them.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetUserCardSetpointInputGainOffset);
            BusCmd.WriteUShort(destination);
            BusCmd.WriteShort(gain);
            BusCmd.WriteShort(offset);
            return Comm.Execute(BusCmd, true);
        }
        // Same three-word layout as the setpoint input variant. Gain and offset are signed, so
        // negative corrections are sent as two's-complement words.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetUserCardForwardPowerGainOffset);
            BusCmd.WriteUShort(destination);
            BusCmd.WriteShort(gain);
            BusCmd.WriteShort(offset);
            return Comm.Execute(BusCmd, true);
        }
        // Reflected power variant of the shared gain/offset frame. The destination word is passed
        // through unchanged.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetUserCardReflectedPowerGainOffset);
            BusCmd.WriteUShort(destination);
            BusCmd.WriteShort(gain);
            BusCmd.WriteShort(offset);
            return Comm.Execute(BusCmd, true);
        }
        // Delivered power variant of the shared gain/offset frame.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetUserCardDeliveredPowerGainOffset);
            BusCmd.WriteUShort(destination);
            BusCmd.WriteShort(gain);
            BusCmd.WriteShort(offset);
            return Comm.Execute(BusCmd, true);
        }
        // DC bias input variant of the shared gain/offset frame. It is the last of the five, and
        // all of them differ only in SubCommand.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetUserCardDCBiasInputGainOffset);
            BusCmd.WriteUShort(destination);
            BusCmd.WriteShort(gain);
            BusCmd.WriteShort(offset);
            return Comm.Execute(BusCmd, true);
        }
        // Tuning log operations send three 16-bit words: a TuningLogSubCommand, an argument, and a
        // trailing zero. This method selects the tuning destination, with mode as the argument.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.TuningLog);
            BusCmd.WriteUShort((ushort)TuningLogSubCommand.SelectTuningDestination);
            BusCmd.WriteUShort(mode);
            BusCmd.WriteUShort(0);
            return Comm.Execute(BusCmd, true);
        }
        // Same three-word frame as SetTuningLogMode, with the Start operation and mode as its
        // argument.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.TuningLog);
            BusCmd.WriteUShort((ushort)TuningLogSubCommand.Start);
            BusCmd.WriteUShort(mode);
            BusCmd.WriteUShort(0);
            return Comm.Execute(BusCmd, true);
        }
        // Stop takes no argument. A single zero 32-bit field fills the four bytes that the
        // argument and trailing words occupy in Start, so the payload keeps the same six-byte
        // length.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.TuningLog);
            BusCmd.WriteUShort((ushort)TuningLogSubCommand.Stop);
            BusCmd.WriteUInt(0);
            return Comm.Execute(BusCmd, true);
        }
        // fanSelection is written unchanged as the first word, so the caller's value alone decides
        // which fans the command covers.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetFanEnabled);
            BusCmd.WriteUShort(fanSelection);
            BusCmd.WriteUShort((ushort)(enabled ? 0 : 1));
            return Comm.Execute(BusCmd, true);
        }
        // Data logging commands carry two selector bytes and one argument. The first byte is a
        // DataLoggingCommand naming the log, the second is a DebugLogCommand naming the operation,
        // and the argument is a 32-bit value. Here true is sent as 1 and false as 0.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.InternalLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.SetEnable);
            BusCmd.WriteUInt((uint)(enabled ? 1 : 0));
            return Comm.Execute(BusCmd, true);
        }
        // Identical to SetInternalLoggingEnabled except that the first selector targets the
        // communication log.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.CommunicationLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.SetEnable);
            BusCmd.WriteUInt((uint)(enabled ? 1 : 0));
            return Comm.Execute(BusCmd, true);
        }
        // Reset passes a DebugLogResetType as its 32-bit argument. The RAM and NVSRAM methods
        // differ only in that value, and the internal and communication variants differ only in
        // the first selector.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.InternalLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.Reset);
            BusCmd.WriteUInt((uint)DebugLogResetType.RAM);
            return Comm.Execute(BusCmd, true);
        }
        // Communication-log counterpart of ResetInternalLogDataRAM.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.CommunicationLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.Reset);
            BusCmd.WriteUInt((uint)DebugLogResetType.RAM);
            return Comm.Execute(BusCmd, true);
        }
        // Same frame as the RAM reset, but with DebugLogResetType.NVSRAM as the argument.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.InternalLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.Reset);
            BusCmd.WriteUInt((uint)DebugLogResetType.NVSRAM);
            return Comm.Execute(BusCmd, true);
        }
        // Communication-log counterpart of ResetInternalLogDataNVSRAM.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.CommunicationLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.Reset);
            BusCmd.WriteUInt((uint)DebugLogResetType.NVSRAM);
            return Comm.Execute(BusCmd, true);
        }
        // Both restore methods send DefaultRestore with DebugLogRestoreDefaultType.SystemEnabled
        // as the argument. Only the log selector differs.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.InternalLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.DefaultRestore);
            BusCmd.WriteUInt((uint)DebugLogRestoreDefaultType.SystemEnabled);
            return Comm.Execute(BusCmd, true);
        }
        // Communication-log counterpart of RestoreInternalLoggingDefaultConfiguration.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.CommunicationLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.DefaultRestore);
            BusCmd.WriteUInt((uint)DebugLogRestoreDefaultType.SystemEnabled);
            return Comm.Execute(BusCmd, true);
        }
        // mode is forwarded unchanged as the 32-bit argument of SetMemoryMode. It is not checked
        // against any range here, so invalid values are left for the device to reject.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.InternalLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.SetMemoryMode);
            BusCmd.WriteUInt(mode);
            return Comm.Execute(BusCmd, true);
        }
        // Communication-log counterpart of SetInternalLoggingMemoryMode.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.CommunicationLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.SetMemoryMode);
            BusCmd.WriteUInt(mode);
            return Comm.Execute(BusCmd, true);
        }
        // Uses the SetBufferMode operation, with mode forwarded unchanged as the argument.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.InternalLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.SetBufferMode);
            BusCmd.WriteUInt(mode);
            return Comm.Execute(BusCmd, true);
        }
        // Communication-log counterpart of SetInternalLoggingMemoryBufferMode.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.CommunicationLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.SetBufferMode);
            BusCmd.WriteUInt(mode);
            return Comm.Execute(BusCmd, true);
        }
        // Only the internal log has a process-status mask setter in this file. The mask goes out
        // as one unchanged 32-bit argument.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DataLogging);
            BusCmd.WriteByte((byte)DataLoggingCommand.InternalLoggingControl);
            BusCmd.WriteByte((byte)DebugLogCommand.SetProcessMask);
            BusCmd.WriteUInt(mask);
            return Comm.Execute(BusCmd, true);
        }
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // Returns -1 before building anything when commandData exceeds 16 bytes, so nothing
            // reaches the device. A null commandData throws at this Length check.
            if (commandData.Length > 16) { return -1; }
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = 22;
            // Fields go out as: event number, enabled flag, polarity, list control, time base,
            // pre- and post-trigger counts, RF logging mode, command number, then the
            // length-prefixed command data. The device reads them by position.
            BusCmd.WriteByte(eventNumber);
            BusCmd.WriteBool(enabled);
            BusCmd.WriteByte(polarity);
            BusCmd.WriteByte(listControl);
            BusCmd.WriteByte(timeBase);
            BusCmd.WriteByte(preTriggerEvents);
            BusCmd.WriteByte(postTriggerEvents);
            BusCmd.WriteByte(rfLoggingMode);
            BusCmd.WriteByte(commandNumber);
            // The length byte precedes the data so the device knows how many command bytes follow.
            // The 16-byte limit keeps the cast to byte exact. For example, a 3-byte commandData is
            // sent as 3 followed by those three bytes.
            BusCmd.WriteByte((byte)commandData.Length);
            BusCmd.WriteByteArray(commandData);
            return Comm.Execute(BusCmd, true);
        }
        // The three communication-interface methods share this SubCommand. Each writes a port
        // selector byte (1, 2 or 4 in these methods) followed by 1 to enable or 0 to disable.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = 23;
            BusCmd.WriteByte(1);
            if (enabled) { BusCmd.WriteByte(1); }
            else { BusCmd.WriteByte(0); }
            return Comm.Execute(BusCmd, true);
        }
        // Same two-byte frame as the host-port method, with selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = 23;
            BusCmd.WriteByte(2);
            if (enabled) { BusCmd.WriteByte(1); }
            else { BusCmd.WriteByte(0); }
            return Comm.Execute(BusCmd, true);
        }
        // Same two-byte frame as the host-port method, with selector 4.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = 23;
            BusCmd.WriteByte(4);
            if (enabled) { BusCmd.WriteByte(1); }
            else { BusCmd.WriteByte(0); }
            return Comm.Execute(BusCmd, true);
        }

        // Sweep log operations send a SweepLogSubCommand word and a 32-bit argument, with true
        // sent as 1 and false as 0.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SweepLog);
            BusCmd.WriteUShort((ushort)SweepLogSubCommand.SetLogFreezeEnabled);
            BusCmd.WriteUInt(freeze ? (uint)1 : 0);
            return Comm.Execute(BusCmd, true);
        }
        // Single-shot mode uses the same word-plus-argument frame as SetSweepLogFreeze.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SweepLog);
            BusCmd.WriteUShort((ushort)SweepLogSubCommand.SetSingleShotModeEnabled);
            BusCmd.WriteUInt(enabled ? (uint)1 : 0);
            return Comm.Execute(BusCmd, true);
        }
        // Reset takes no argument, so a zero 32-bit value keeps the payload the same length as the
        // other sweep log commands.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SweepLog);
            BusCmd.WriteUShort((ushort)SweepLogSubCommand.Reset);
            BusCmd.WriteUInt(0);
            return Comm.Execute(BusCmd, true);
        }
        // Frequency-change trigger mode uses the shared sweep log frame, with a 1 or 0 argument.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SweepLog);
            BusCmd.WriteUShort((ushort)SweepLogSubCommand.SetFrequencyChangeTriggerModeEnabled);
            BusCmd.WriteUInt(enabled ? (uint)1 : 0);
            return Comm.Execute(BusCmd, true);
        }
        // A zero word sits between destination and offset. SetCEXOutputPhaseCalibrationValue uses
        // the same three-word layout.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetCEXPhaseOffsetCalibration);
            BusCmd.WriteUShort(destination);
            BusCmd.WriteUShort(0);
            BusCmd.WriteUShort(offset);
            return Comm.Execute(BusCmd, true);
        }
        // Sends three words: FPGA selection, register offset and value. None is checked here, so
        // the caller must supply a valid register offset for the selected FPGA.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.DCSectionFPGA);
            BusCmd.WriteUShort(fpgaSelection);
            BusCmd.WriteUShort(offset);
            BusCmd.WriteUShort(value);
            return Comm.Execute(BusCmd, true);
        }
        // Clearing takes only a zero word. ClearDCLatchedFaultLog uses the same shape with its own
        // sub-command.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.ClearStickyFaultsSubMenu);
            BusCmd.WriteUShort(0);
            return Comm.Execute(BusCmd, true);
        }
        // Unlike the two CEX phase setters, no zero word separates destination from scale factor,
        // so this payload is two words long.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetCEXOutputScaleFactor);
            BusCmd.WriteUShort(destination);
            BusCmd.WriteUShort(scaleFactor);
            return Comm.Execute(BusCmd, true);
        }
        // Same destination, zero, value layout as SetCEXPhaseOffsetCalibration.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.SetCEXOutputPhaseCalibrationValues);
            BusCmd.WriteUShort(destination);
            BusCmd.WriteUShort(0);
            BusCmd.WriteUShort(value);
            return Comm.Execute(BusCmd, true);
        }
        // Same single-zero-word frame as ClearNonVolatileFaults, with the DC latched fault log
        // sub-command.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.ClearDCLatchFaultLogSubMenu);
            BusCmd.WriteUShort(0);
            return Comm.Execute(BusCmd, true);
        }
        // The calibration mode is one 16-bit word under the Calibration sub-command, forwarded
        // without checks.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMicroprocessorDebug);
            BusCmd.SubCommand = ((byte)SubCommand.Calibration);
            BusCmd.WriteUShort(mode);
            return Comm.Execute(BusCmd, true);
        }
        #endregion

        #region Feature EEPROM
        // Builds a fixed-size frame: address, length byte, data, then zero filler up to 248 bytes.
        // Module ID, block offset, calibrated flag, the local-write command and a trailing zero
        // follow, so the trailing fields always sit at the same position. For example, 10 data
        // bytes get 238 filler bytes.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Anything over 248 bytes returns -1 without sending. Such data would not fit the
            // frame, and the filler count 248 - Length would go negative.
            if (data.Length > 248) { return -1; }
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.EEPROM);
            BusCmd.WriteByte(address);
            BusCmd.WriteByte((byte)data.Length);
            BusCmd.WriteByteArray(data);
            BusCmd.WriteZeroFiller(248 - data.Length);
            BusCmd.WriteByte(moduleID);
            BusCmd.WriteByte(blockOffset);
            BusCmd.WriteBool(writeCalibrated);
            BusCmd.WriteByte((byte)EEPROM.CommandLocalWrite);
            BusCmd.WriteByte(0);
            return Comm.Execute(BusCmd, true);
        }
        // Performs four exchanges in order: the data write, a key request, a read of the block,
        // and a write of the computed 16-byte signature. The first nonzero response ends the
        // sequence and is returned. A failure after the first exchange therefore leaves the new
        // data written without a matching signature write.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // Uses the same 248-byte limit and frame as the unsigned WriteEEPROM for the first
            // write.
            if (data.Length > 248) { return -1; }
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.EEPROM);
            BusCmd.WriteByte(address);
            BusCmd.WriteByte((byte)data.Length);
            BusCmd.WriteByteArray(data);
            BusCmd.WriteZeroFiller(248 - data.Length);
            BusCmd.WriteByte(moduleID);
            BusCmd.WriteByte(blockOffset);
            BusCmd.WriteBool(writeCalibrated);
            BusCmd.WriteByte((byte)EEPROM.CommandLocalWrite);
            BusCmd.WriteByte(0);
            int response = Comm.Execute(BusCmd, true);
            if (response != 0) { return response; }

            // Requests the signing key with the DigitalSignature dispatch byte. The first six
            // reply bytes are copied as the key, so a shorter reply makes Array.Copy throw.
            BusCmd = new AEBusCmdData((byte)BusCommand.EEPROMKey);
            BusCmd.WriteByte((byte)EEPROMKeyDispatch.DigitalSignature);
            response = Comm.Execute(BusCmd, true);
            if (response != 0) { return response; }
            byte[] key = new byte[6];
            System.Array.Copy(BusCmd.ReceivedData, key, 6);

            // Reads the block back using a numeric command code followed by module ID, block
            // offset and a fixed third byte. The reply in ReceivedData is the buffer that gets
            // signed next.
            BusCmd = new AEBusCmdData(190);
            BusCmd.WriteByte(moduleID);
            BusCmd.WriteByte(blockOffset);
            BusCmd.WriteByte(3);
            response = Comm.Execute(BusCmd, true);
            if (response != 0) { return response; }

            // SignTab works on the read-back buffer using the signature address, the key and the
            // EEPROM data byte offset, and a nonzero result aborts. The 16 bytes at
            // digitalSignatureAddr in that buffer are then copied out as the signature to write.
            response = AEUtility.SignTab(BusCmd.ReceivedData, digitalSignatureAddr, key, (byte)ByteOffset.EEPROMData);
            if (response != 0) { return response; }
            byte[] digitalSignature = new byte[16];
            System.Array.Copy(BusCmd.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);

            // Writes the signature at digitalSignatureAddr in the same padded frame as the data
            // write, so the filler here is 248 - 16 = 232 bytes. A zero occupies the
            // calibrated-flag position.
            BusCmd = new AEBusCmdData((byte)BusCommand.EEPROM);
            BusCmd.WriteByte(digitalSignatureAddr);
            BusCmd.WriteByte(16);
            BusCmd.WriteByteArray(digitalSignature);
            BusCmd.WriteZeroFiller(248 - 16);
            BusCmd.WriteByte(moduleID);
            BusCmd.WriteByte(blockOffset);
            BusCmd.WriteByte(0);
            BusCmd.WriteByte((byte)EEPROM.CommandLocalWrite);
            BusCmd.WriteByte(0);
            response = Comm.Execute(BusCmd, true);
            return response;
        }



        #endregion

        #region Feature Current/Phase Mode
        // The loop control mode is sent as one byte, unchanged and without range checking.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetLoopControlMode);
            BusCmd.WriteByte(mode);
            return Comm.Execute(BusCmd, true);
        }
        #endregion

        #region Feature Frequency Configuration
        // The pulse frequency goes out as one unsigned 32-bit value with no unit conversion here.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetPulseFrequencyHz);
            BusCmd.WriteUInt(freq);
            return Comm.Execute(BusCmd, true);
        }
        // The duty cycle is one 16-bit word, passed through unchanged.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetPulseDutyCycle);
            BusCmd.WriteUShort(dutyCycle);
            return Comm.Execute(BusCmd, true);
        }
        #endregion

        #region Feature Measurement
        // Sends two 2x2 coefficient sets as signed words: all four real terms first, then all four
        // reactive terms, each in K11, K12, K21, K22 order. Destination and matrix selector bytes
        // come before them.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetMeasurementCorrectionFactors);
            BusCmd.WriteByte(destination);
            BusCmd.WriteByte(matrix);
            BusCmd.WriteShort(realK11);
            BusCmd.WriteShort(realK12);
            BusCmd.WriteShort(realK21);
            BusCmd.WriteShort(realK22);
            BusCmd.WriteShort(reacK11);
            BusCmd.WriteShort(reacK12);
            BusCmd.WriteShort(reacK21);
            BusCmd.WriteShort(reacK22);
            return Comm.Execute(BusCmd, true);
        }
        #endregion

        #region Features PIN

        // Pads the PIN field with zeros to a fixed 32-byte width after the string. For example, a
        // 4-character PIN gets 28 filler bytes.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetPIN);
            BusCmd.WriteString(PIN);
            BusCmd.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(BusCmd, true);
        }

        #endregion

        #region Features Frequency Step
        // The frequency step settings share one command and choose the field through SubCommand.
        // Minimum and maximum are 32-bit values, while the step gain is 16-bit.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetFrequencyStep);
            BusCmd.SubCommand = ((byte)FrequencyStepSubCommand.Minimum);
            BusCmd.WriteUInt(min);
            return Comm.Execute(BusCmd, true);
        }
        // Same command as SetFrequencyStepMinimum, with the Maximum sub-command.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetFrequencyStep);
            BusCmd.SubCommand = ((byte)FrequencyStepSubCommand.Maximum);
            BusCmd.WriteUInt(max);
            return Comm.Execute(BusCmd, true);
        }
        // The step gain uses the StepGain sub-command and a 16-bit word, unlike the 32-bit minimum
        // and maximum.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)BusCommand.SetFrequencyStep);
            BusCmd.SubCommand = ((byte)FrequencyStepSubCommand.StepGain);
            BusCmd.WriteUShort(gain);
            return Comm.Execute(BusCmd, true);
        }
        #endregion
    }
}
