/*
 * Builds and sends device write commands: each method creates a fresh AEBusCmdData with a command
 * number, appends a fixed sequence of selector and value fields, and returns the status from
 * Comm.Execute. Many methods share one command number and differ only in what follows it. Commands
 * 0x24, 0x47 and 0x53 put a selector byte at the start of the payload. The 0x57 family picks its
 * operation through the SubCommand property, and often adds a second selector inside the payload.
 * Reset and Unlock do more than send a frame: Reset asks for confirmation first, and each raises
 * OnResetting or OnUnlocked only after a status of zero. No method here reads or changes any field
 * other than Comm, so no call depends on an earlier one within this file.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;

namespace VFP.Devices
{
    internal partial class Device_7436007_A00 : AEDevice,
        Forms.ResetStatistics.IResetStatistics,

        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.ISetpoint,

        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IExternalReadbackBias,

        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFaultsWarnings,

        Forms.Main.IBasicViewStandard,

        Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParameters,
        Forms.Configuration.Frequency.IGammaThreshold,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.ISweepAutoFrequency,
        Forms.Configuration.Frequency.ISweepParameters,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,

        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingRamp,

        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRamping,

        Forms.Configuration.AutoStability.IAutoStabilityExtended,
        Forms.Configuration.AutoStability.IAutoStability,

        Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.ControlLoopGain.IControlLoopGain,

        Forms.Configuration.General.ISetpointChangeMaskTime,

        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,

        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,

        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,

        Forms.AutoRun.IAutoRun,

        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed,
        Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.LEDPanel.ILEDPanel,

        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        Forms.Technical.ControlLoop.IDACSlider,

        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2,
        Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IRFCBoardADCControl,

        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,

        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,

        Forms.Technical.DMA.IRegisterEditor32Bit,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.DMA.IZynqRegisterSection,

        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        Forms.Technical.Thermistor.IAirFlowCFM,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,

        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,

        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeFinalOutput,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.RTC.IRealTimeClock,

        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.ConfigFileEditor.IConfigFile,

        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        Forms.Statistics.IStatisticsSamplePulseMask,
        Forms.Statistics.IStatisticsSampleParams,

        Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChart,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.SweepLog.ISweepLog,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton

    {

        // Reset Statistics
        #region Reset Statistics Commands

        #region IResetStatistics implementation

        #endregion

        #endregion

        // Configuration - Arc Management
        #region Configuration - Arc Management Commands

        #region IArcConfiguration implementation

        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            // Command 0x24 carries several arc settings. The first payload byte picks which one,
            // 0x07 here, and the 16-bit mode follows. The setters below use the same command with
            // selectors 0x08 to 0x0B. Changing a selector byte therefore sends the value to a
            // different setting, not to a new command.
            AEBusCmdData CmdData = new AEBusCmdData(0x24);
            CmdData.WriteByte(0x07);
            CmdData.WriteUShort(mode);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IArcConfigurationReflectedPowerThreshold implementation

        // Selector 0x08 of command 0x24. The window is written unchanged, so any ushort from 0 to
        // 65535 is sent as given.
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x24);
            CmdData.WriteByte(0x08);
            CmdData.WriteUShort(window);
            return Comm.Execute(CmdData, true);
        }

        // Selector 0x09 still appends a 16-bit zero even though the method takes no value. This
        // keeps the same selector-plus-ushort layout that every other 0x24 setter in this file
        // uses.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x24);
            CmdData.WriteByte(0x09);
            CmdData.WriteUShort(0x0000);
            return Comm.Execute(CmdData, true);
        }

        // Selector 0x0A of command 0x24, followed by the 16-bit mode exactly as passed.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x24);
            CmdData.WriteByte(0x0A);
            CmdData.WriteUShort(mode);
            return Comm.Execute(CmdData, true);
        }

        // Unlike the 0x24 setters, command 0x20 has no selector byte. The payload is only the
        // 32-bit timeout.
        public virtual int SetTuningTimeoutValue(uint timeout)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x20);
            CmdData.WriteUInt(timeout);
            return Comm.Execute(CmdData, true);
        }

        // Selector 0x0B of command 0x24, followed by the 16-bit threshold with no range check
        // here.
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x24);
            CmdData.WriteByte(0x0B);
            CmdData.WriteUShort(threshold);
            return Comm.Execute(CmdData, true);
        }

        // Command 0x27 starts its payload with a 0x00 byte before the 16-bit timer. That byte must
        // stay in front of the timer, or the timer would move to the position the selector
        // occupies.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x27);
            CmdData.WriteByte(0x00);
            CmdData.WriteUShort(timer);
            return Comm.Execute(CmdData, true);
        }

        // Command 0x28 takes the 16-bit time as its whole payload, with no selector byte.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x28);
            CmdData.WriteUShort(time);
            return Comm.Execute(CmdData, true);
        }

        // The minimum and maximum tuning frequencies go out through separate commands, 0x2C and
        // 0x2D, each carrying one 32-bit value. Nothing in this method compares the minimum with
        // the value sent by SetMaximumTuningFrequency.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x2C);
            CmdData.WriteUInt(freq);
            return Comm.Execute(CmdData, true);
        }

        // Command 0x2D, 32-bit frequency only, sent independently of the minimum set through 0x2C.
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x2D);
            CmdData.WriteUInt(freq);
            return Comm.Execute(CmdData, true);
        }

        // Command 0x2E with the 32-bit start frequency as its only data.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x2E);
            CmdData.WriteUInt(frequency);
            return Comm.Execute(CmdData, true);
        }

        // Command 0x30 takes a single byte. Mode is the whole payload and is not range-checked
        // here.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x30);
            CmdData.WriteByte(mode);
            return Comm.Execute(CmdData, true);
        }

        // Command 0x3A with a 32-bit threshold, written as passed.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3A);
            CmdData.WriteUInt(threshold);
            return Comm.Execute(CmdData, true);
        }

        // Command 0x3C with the 32-bit time value as its only field.
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3C);
            CmdData.WriteUInt(time);
            return Comm.Execute(CmdData, true);
        }

        // Command 0x3D with the 32-bit frequency as its only field.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3D);
            CmdData.WriteUInt(frequency);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #endregion

        public virtual int Reset()
        {
            // Only an explicit Yes goes on to send the reset command. Any other dialog result
            // cancels the reset.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return 0;

            // Command 0x42 with the single fixed byte 0xAA as payload. It is sent only after the
            // dialog above returns Yes.
            var CmdData = new AEBusCmdData(0x42);
            CmdData.WriteByte(0xAA);
            var Status = Comm.Execute(CmdData, true);
            // OnResetting is raised only for a zero status; a non-zero status is returned without
            // it. The cancel path above also returns 0, but it never sends anything or raises the
            // event. Callers therefore cannot tell a cancelled reset from a successful one by the
            // return value alone.
            if (Status == 0)
            {
                OnResetting();
            }

            return Status;
        }


        // Input Controls
        #region Input Control Commands

        #region IPowerOnOff implementation

        #endregion

        #region IControlMode implementation

        #endregion

        #region IRegulationMode implementation

        #endregion

        #region ISetpoint implementation

        #endregion

        #endregion


        // EEPROM Commands

        #region EEPROM Commands

        #endregion


        // PIN
        #region PIN Commands

        #region IPINReadOnly implementation

        #endregion

        #region IPINEdit implementation

        #endregion

        #region IExtendedPINReadOnly implementation

        #endregion

        #region IExtendedPINEdit implementation

        #endregion

        #endregion


        // Serial Port
        #region Serial Port Commands

        public override int Unlock()
        {
            // The mask is fixed at 4 and handed unchanged to UnlockAdvanced, so callers of Unlock
            // cannot choose a different mask.
            var unlockMask = 4;

            var Status = UnlockAdvanced(unlockMask);

            // OnUnlocked follows only a zero status from UnlockAdvanced. Any other status is
            // returned with no event raised.
            if (Status == 0)
            {
                OnUnlocked();
            }

            return Status;
        }

        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            // Command 0x45 payload is four bytes: a fixed 0x01, then address, rate and
            // serialInterface, in that order.
            AEBusCmdData CmdData = new AEBusCmdData(0x45);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(address);
            CmdData.WriteByte(rate);
            CmdData.WriteByte(serialInterface);
            return Comm.Execute(CmdData, true);
        }

        #endregion


        // Ethernet
        #region Ethernet Configuration

        #region IRealTimeClock implementation

        public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
        {
            // The seven time fields are written one byte each in a fixed order: seconds, minutes,
            // hours, day of week, day, month, year. Reordering any of these lines changes which
            // value the device reads in each position.
            AEBusCmdData CmdData = new AEBusCmdData(0x46);
            CmdData.WriteByte(Time.Seconds);
            CmdData.WriteByte(Time.Minutes);
            CmdData.WriteByte(Time.Hours);
            CmdData.WriteByte(Time.DayOfWeek);
            CmdData.WriteByte(Time.Day);
            CmdData.WriteByte(Time.Month);
            CmdData.WriteByte(Time.Year);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetIPAddress(byte[] address)
        {
            // Command 0x47 groups network settings. The first byte selects the setting, 0x00 here,
            // and the address bytes follow exactly as given. The array length is not checked here,
            // so the caller supplies the number of bytes the device expects.
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0x00);
            CmdData.WriteByteArray(address);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetDefaultGateway(byte[] address)
        {
            // Selector 0x01 of command 0x47, with the same selector-then-bytes layout as
            // SetIPAddress.
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0x01);
            CmdData.WriteByteArray(address);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetSubnetMask(byte[] address)
        {
            // Selector 0x02 of command 0x47, followed by the mask bytes as given.
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0x02);
            CmdData.WriteByteArray(address);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetDHCPEnable(bool enabled)
        {
            // Selector 0x05 of command 0x47, followed by the flag in whatever form WriteBool
            // encodes it.
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0x05);
            CmdData.WriteBool(enabled);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetConfigMode()
        {
            // Selector 0x38 followed by three fixed bytes. The method takes no arguments, so every
            // call sends the same four-byte payload.
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0x38);
            CmdData.WriteByte(0x05);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x00);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetDomainName(string name)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            // Selector 0xC8 of command 0x47, followed by the name as WriteString encodes it.
            CmdData.WriteByte(0xC8);

            CmdData.WriteString(name);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetDNSIPAddress(byte[] address)
        {
            // Selector 0xCA of command 0x47, followed by the address bytes with no length check
            // here.
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0xCA);
            CmdData.WriteByteArray(address);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetDNSConfiguration(ushort config)
        {
            // Selector 0xCB of command 0x47, followed by the 16-bit configuration value.
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0xCB);
            CmdData.WriteUShort(config);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #endregion


        // Technical Mode
        #region Technical Mode

        #region UserCard Base Settings

        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            // Command 0x50 has no selector byte. Its payload is device, channel and the 16-bit
            // value, in that order.
            AEBusCmdData CmdData = new AEBusCmdData(0x50);
            CmdData.WriteByte(device);
            CmdData.WriteByte(channel);
            CmdData.WriteUShort(value);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            // The flag is written before the fault code, which is the reverse of the parameter
            // order. Swapping these two writes would change the layout the device receives.
            AEBusCmdData CmdData = new AEBusCmdData(0x52);
            CmdData.WriteBool(masked);
            CmdData.WriteUShort(code);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetUserCardOutputLatchData(byte data)
        {
            // Command 0x53 picks the latch with its first byte: 0x00 here, 0x01 in
            // SetLEDPanelOutputLatchState. One data byte follows.
            AEBusCmdData CmdData = new AEBusCmdData(0x53);
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(data);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            // Selector 0x01 of command 0x53, followed by the single latch byte.
            AEBusCmdData CmdData = new AEBusCmdData(0x53);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(data);
            return Comm.Execute(CmdData, true);
        }

        #region IUserCardBase Base

        #endregion

        #endregion

        #region Technical Commands

        #region IPerformanceMonitorStatistics

        #endregion

        #region IFanOperation4

        #endregion

        #region IFanSpeed

        #endregion

        #region IFanSmokeDetector2

        #endregion

        #region ILEDPanel

        #endregion

        public virtual int ResetPerformanceMonitorStatistics()
        {
            // The 0x57 family selects its operation through the SubCommand property instead of a
            // leading payload byte. Sub-command 0x0001 sends a 16-bit zero as its only data.
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0001;
            CmdData.WriteUShort(0x0000);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetMemoryAddressValue(uint address, ushort offset, uint value)
        {
            // The payload is 18 bytes: a 16-bit zero, a 32-bit zero, the 32-bit address, the
            // 16-bit offset, another 16-bit zero, then the 32-bit value. The zero fields hold
            // fixed positions. Removing any of them would shift address, offset and value to other
            // places in the frame.
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0002;
            CmdData.WriteUShort(0);
            CmdData.WriteUInt(0);
            CmdData.WriteUInt(address);
            CmdData.WriteUShort(offset);
            CmdData.WriteUShort(0);
            CmdData.WriteUInt(value);
            return Comm.Execute(CmdData, true);
        }

        #region IDCVoltageOffsetCalibration

        #endregion

        #region IDCCurrentOffsetCalibration

        #endregion

        #region IMotherboardOnboardADC

        #endregion

        #region IUserCardADC

        #endregion

        #region IDCSectionADC2

        #endregion

        #region IDCSectionADC1

        #endregion

        #region IRFCBoardADCControl

        #endregion

        #region IPhaseOffsetCalibration

        #endregion

        #region IOutputAmplitudeScaleFactor

        #endregion

        #region IOutputPhaseCalibrationValue

        #endregion

        #region IIMDControl

        #endregion

        #region IUserCardSetpointInput

        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            // The five user card gain/offset setters share this layout: destination, signed gain,
            // signed offset. They differ only in SubCommand: 0x0005 here, 0x000A for DC bias
            // input, 0x0006 forward power, 0x0007 reflected power and 0x0008 delivered power. Gain
            // and offset are each limited to -32768 to 32767 by their type.
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0005;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IUserCardDCBiasInput

        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            // Same destination, gain, offset layout as the setpoint input setter, under
            // sub-command 0x000A.
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x000A;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IForwardPowerDAC

        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            // Sub-command 0x0006, with the shared destination, gain, offset layout.
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0006;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IReflectedPowerDAC

        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            // Sub-command 0x0007, with the shared destination, gain, offset layout.
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0007;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IDeliveredPowerDAC

        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            // Sub-command 0x0008, with the shared destination, gain, offset layout.
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0008;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IUserReadbackFilterConfig

        #endregion

        #region IExternalReadbackBias

        #endregion

        #region ILoopOperationRFBiasSecondary

        #endregion

        #region ILoopOperationRFBiasDrive

        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            // Sub-command 0x001E takes destination, minimum and maximum as three ushorts. Here the
            // destination is passed through as given.
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x001E;
            CmdData.WriteUShort(Destination);
            CmdData.WriteUShort(MinFrequency);
            CmdData.WriteUShort(MaxFrequency);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x001E;

            // This method reuses sub-command 0x001E but rewrites the destination. A value of 0
            // becomes 2, and every other value, for example 1 or 7, becomes 3. It can therefore
            // reach only destinations 2 and 3, while SetRFBiasDACCalValues sends whatever it is
            // given.
            if (Destination == 0)
            {
                CmdData.WriteUShort(2);
            }
            else
            {
                CmdData.WriteUShort(3);
            }

            CmdData.WriteUShort(MinFrequency);
            CmdData.WriteUShort(MaxFrequency);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IDACSlider

        #endregion

        #region IUserCardLowScale

        #endregion

        #region IMeasurementData

        #endregion

        #region IMeasurementCorrectionFactors

        #endregion

        #region IRegisterEditor32Bit

        #endregion

        #region IMaskedFaultsNVSetState

        #endregion

        #region IMaskedFaultsNV

        #endregion

        #region IDCSectionFPGA

        #endregion

        #region IZynqRegisterSection

        #endregion

        #region IThermistorDCRFColdplateHeatedAmbientDualInverter

        #endregion

        #region IThermistorDCRFColdplateHeatedAmbient

        #endregion

        #region IAirFlowCFM

        #endregion

        #region IThermistorDeltaTemperature

        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0021;
            CmdData.WriteUShort(Destination);
            // The two steps together multiply by 65536 / 256 = 256, making a signed fixed-point
            // value with eight fractional bits. For example, 1.5 becomes 1.5 / 256 = 0.005859375,
            // then times 65536 = 384. Both factors are powers of two, so these float steps add no
            // rounding of their own.
            ThermistorDeltaTemperature /= (float)Math.Pow(2, 8);
            ThermistorDeltaTemperature *= 65536f;
            // Convert.ToInt32 rounds to the nearest integer, with exact halves going to the even
            // neighbour. For example, 0.002 scales to 0.512 and sends 1. It throws
            // OverflowException for NaN or for inputs beyond about ±8,388,608, before anything is
            // sent.
            CmdData.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IThermistorResistanceCorrection

        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            // Sub-command 0x0020: destination, thermistor index, then the signed correction, each
            // 16 bits.
            CmdData.SubCommand = 0x0020;
            CmdData.WriteUShort(Destination);
            CmdData.WriteUShort(Thermistor);
            CmdData.WriteShort(ResistanceCorrection);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #endregion

        #endregion


        // Logging
        #region Logging Commands

        #region ILogging

        #endregion

        #region IInternalLogging

        #endregion

        #region ILoggingEvent

        #endregion

        #region ICommunicationLogging

        #endregion

        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            // Sub-command 0x000B. The first ushort picks the operation: 1 here, 2 in
            // StartTuneLogging and 3 in StopTuneLogging. The mode follows, and a 16-bit zero
            // completes a six-byte payload.
            CmdData.SubCommand = 0x000B;
            CmdData.WriteUShort(0x0001);
            CmdData.WriteUShort(mode);
            CmdData.WriteUShort(0);
            return Comm.Execute(CmdData, true);
        }

        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x000B;
            // Operation 2 of sub-command 0x000B, with the same mode and zero-pad layout as
            // SetTuningLogMode.
            CmdData.WriteUShort(0x0002);
            CmdData.WriteUShort(mode);
            CmdData.WriteUShort(0);
            return Comm.Execute(CmdData, true);
        }

        public virtual int StopTuneLogging()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x000B;
            CmdData.WriteUShort(0x0003);
            // Stop takes no mode, so a single 32-bit zero fills the four bytes that mode and
            // padding occupy in the other two calls. All three payloads stay six bytes long.
            CmdData.WriteUInt(0);
            return Comm.Execute(CmdData, true);
        }

        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x000E;
            CmdData.WriteUShort(fanSelection);
            // The sent value is inverted: true writes 0 and false writes 1. Swapping the branches
            // would turn the selected fans off when the caller asks to enable them.
            if (enabled)
            {
                CmdData.WriteUShort(0);
            }
            else
            {
                CmdData.WriteUShort(1);
            }
            return Comm.Execute(CmdData, true);
        }

        #region ISmithChart

        #endregion

        #region IMonitor

        #endregion

        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            // Sub-command 0x0015 is shared by every logging setter below. The first byte picks the
            // log: 0x00 for internal, 0x01 for communication. The second byte picks the operation:
            // 0x00 enable, 0x01 reset, 0x02 restore defaults, 0x03 memory mode, 0x04 buffer mode,
            // 0x05 process status mask. A 32-bit argument ends every payload.
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x00);

            // true becomes a 32-bit 1 and false a 32-bit 0.
            if (enabled)
            {
                CmdData.WriteUInt(1);
            }
            else
            {
                CmdData.WriteUInt(0);
            }

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            // Same operation as SetInternalLoggingEnabled, but with log byte 0x01 instead of 0x00.
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x00);

            if (enabled)
            {
                CmdData.WriteUInt(1);
            }
            else
            {
                CmdData.WriteUInt(0);
            }

            return Comm.Execute(CmdData, true);
        }

        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x00);
            // Operation byte 0x01 is a reset. The trailing 32-bit value picks the memory: 0 in the
            // two RAM resets, 1 in the two NVSRAM resets below.
            CmdData.WriteByte(0x01);
            CmdData.WriteUInt(0);

            return Comm.Execute(CmdData, true);
        }

        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x01);
            CmdData.WriteUInt(0);

            return Comm.Execute(CmdData, true);
        }

        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x01);
            // Same log and operation bytes as ResetInternalLogDataRAM. Only the trailing 1 instead
            // of 0 tells the two apart.
            CmdData.WriteUInt(1);

            return Comm.Execute(CmdData, true);
        }

        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x01);
            // Log byte 0x01, operation byte 0x01, trailing 1, the NVSRAM counterpart of
            // ResetCommunicationLogDataRAM.
            CmdData.WriteUInt(1);

            return Comm.Execute(CmdData, true);
        }

        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x02);
            // Operation 0x02 always sends 1 as its argument; no caller value is involved.
            CmdData.WriteUInt(1);

            return Comm.Execute(CmdData, true);
        }

        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x02);
            CmdData.WriteUInt(1);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x03);
            // Operation 0x03 forwards the caller's 32-bit mode without checking it.
            CmdData.WriteUInt(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x01);
            // Log byte 0x01 with operation 0x03, the communication counterpart of
            // SetInternalLoggingMemoryMode.
            CmdData.WriteByte(0x03);
            CmdData.WriteUInt(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x00);
            // Operation 0x04 forwards the 32-bit buffer mode as given.
            CmdData.WriteByte(0x04);
            CmdData.WriteUInt(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x01);
            // Log byte 0x01 with operation 0x04, the communication counterpart of
            // SetInternalLoggingMemoryBufferMode.
            CmdData.WriteByte(0x04);
            CmdData.WriteUInt(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0015;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x05);
            // Operation 0x05 is sent only for the internal log here, and the mask goes out
            // unchanged.
            CmdData.WriteUInt(mask);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetInternalLoggingEvent(
            byte eventNumber,
            bool enabled,
            byte polarity,
            byte listControl,
            byte timeBase,
            byte preTriggerEvents,
            byte postTriggerEvents,
            byte rfLoggingMode,
            byte commandNumber,
            byte[] commandData // max 16 bytes
        )
        {
            // An array longer than 16 bytes returns -1 before any command is built, so that -1
            // comes from this method and not from the device. A null array throws
            // NullReferenceException at this Length check.
            if (commandData.Length > 16)
            {
                return -1;
            }

            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0016;
            // The nine scalar fields are written in parameter order, one byte each, except
            // enabled, which WriteBool encodes.
            CmdData.WriteByte(eventNumber);
            CmdData.WriteBool(enabled);
            CmdData.WriteByte(polarity);
            CmdData.WriteByte(listControl);
            CmdData.WriteByte(timeBase);
            CmdData.WriteByte(preTriggerEvents);
            CmdData.WriteByte(postTriggerEvents);
            CmdData.WriteByte(rfLoggingMode);
            CmdData.WriteByte(commandNumber);
            // The byte count comes before the data so the receiver knows how many bytes follow.
            // The cast to byte cannot lose anything because the check above caps the length at 16.
            // An empty array sends a count of 0.
            CmdData.WriteByte((byte)commandData.Length);
            CmdData.WriteByteArray(commandData);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0017;
            // Sub-command 0x0017 takes a port selector byte: 0x01 here, 0x02 in the flash port
            // setter and 0x04 in the Ethernet port setter. It is followed by 0x01 for enabled or
            // 0x00 for disabled.
            CmdData.WriteByte(0x01);

            if (enabled)
            {
                CmdData.WriteByte(0x01);
            }
            else
            {
                CmdData.WriteByte(0x00);
            }

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0017;
            // Port selector 0x02, followed by the same one-byte enable flag.
            CmdData.WriteByte(0x02);

            if (enabled)
            {
                CmdData.WriteByte(0x01);
            }
            else
            {
                CmdData.WriteByte(0x00);
            }

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0017;
            // Port selector 0x04, followed by the same one-byte enable flag.
            CmdData.WriteByte(0x04);

            if (enabled)
            {
                CmdData.WriteByte(0x01);
            }
            else
            {
                CmdData.WriteByte(0x00);
            }

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x0019;
            // Sub-command 0x0019, with the status value as its sole 16-bit field.
            CmdData.WriteUShort(RFDriveStatus);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x001B;
            // Sub-command 0x001B uses a 16-bit selector: 0 freeze, 1 single-shot, 2 reset, 3
            // frequency-change trigger. A 32-bit flag follows, 1 for true and 0 for false.
            CmdData.WriteUShort(0x0000);

            if (freeze)
            {
                CmdData.WriteUInt(1);
            }
            else
            {
                CmdData.WriteUInt(0);
            }

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x001B;
            // Selector 1 of sub-command 0x001B, with the same 1/0 flag encoding as
            // SetSweepLogFreeze.
            CmdData.WriteUShort(0x0001);

            if (enabled)
            {
                CmdData.WriteUInt(1);
            }
            else
            {
                CmdData.WriteUInt(0);
            }

            return Comm.Execute(CmdData, true);
        }

        public virtual int ResetSweepLog()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x001B;
            CmdData.WriteUShort(0x0002);

            // Reset takes no flag, so a 32-bit zero keeps the payload the same six bytes as the
            // other sweep log setters.
            CmdData.WriteUInt(0);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x001B;
            // Selector 3 of sub-command 0x001B; true sends 1 and false sends 0.
            CmdData.WriteUShort(0x0003);

            if (enabled)
            {
                CmdData.WriteUInt(1);
            }
            else
            {
                CmdData.WriteUInt(0);
            }

            return Comm.Execute(CmdData, true);
        }

        #region ISweepLog 

        #endregion

        #endregion


        // Configuration - Network
        #region Configuration Network Commands

        #region INetwork implementation

        #endregion

        #endregion


        // Canned Expressions
        #region Canned Expressions Commands

        #region ICexControl implementation

        #endregion

        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 0x001D;
            CmdData.WriteUShort(destination);
            // Sub-command 0x001D: destination, a fixed 16-bit zero, then the offset. The zero
            // keeps the offset in the third position of the payload.
            CmdData.WriteUShort(0x0000);
            CmdData.WriteUShort(offset);
            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IEasyButtonConfigFile

        #endregion

        #region IEasyButton

        #endregion

        // Reflected Power
        #region Configuration - Reflected Power Commands

        #region IReflectedPowerTimer

        #endregion

        #endregion


        // Watchdog
        #region Configuration - Watchdog Commands

        #region IWatchdog

        #endregion

        #endregion


        // Tuning
        #region Tuning Commands

        #region ISweepAutoFrequency

        #endregion

        #region ITuningParameters

        #endregion

        #region IGammaThreshold

        #endregion

        #region IIgnitionMode

        #endregion

        #region IFrequencyBasicAndRampTime

        #endregion

        #region IFrequencyBasic

        #endregion

        #region IFrequencySkip

        #endregion

        #region IFrequencyStep

        #endregion

        #region IFrequencyStepGain

        #endregion

        #region IFrequencyTuningMode

        #endregion

        #region IFrequencyTuningMaskTime

        #endregion

        #region IFastIgnitionTuning

        #endregion

        #region IFastIgnition

        #endregion

        #endregion


        // Control Loop Gain
        #region Configuration - Control Loop Gain Commands

        #region IControlLoopGain

        #endregion

        #endregion


        // Pulsing
        #region Pulsing Commands

        #region IPulsingMode

        #endregion

        #region IPulsingParameters

        #endregion

        #region ISyncDelaySinglePulsing

        #endregion

        #region ISlaveSinglePulsing

        #endregion

        #region IPulsingOutput

        #endregion

        #region IPulseWarningErrorThreshold

        #endregion

        #region IPulseWarningFaultStatus

        #endregion

        #region IMeasuredPulsingParameters

        #endregion

        #region IPulsingCapabilities

        #endregion

        #region IPulseMeasurementDelays

        #endregion

        #region IPulsingRamp

        #endregion

        #endregion


        // Setpoint Ramping
        #region Setpoint Ramping Commands

        #region ISetPointRamping

        #endregion

        #region IRampingMemoryMode

        #endregion

        #endregion


        // Output Overlimit
        #region Output Overlimit Commands

        #region IPowerLimitsCorrectionCoeff

        #endregion

        #region IPowerLimits

        #endregion

        #endregion


        // Auto Stability
        #region Autostability

        #region IAutoStability

        #endregion

        #region IAutoStabilityExtended

        #endregion

        #endregion

        #region Blue Box




        #endregion


        // Statistics
        #region Statistics Commands

        #region IStatisticsDisplay 

        #endregion

        #region IStatisticsSamplePulseMaskAcquisitionPercentMode

        #endregion

        #region IStatisticsSamplePulseMaskAcquisition

        #endregion

        #region IStatisticsSamplePulseMask

        #endregion

        #region IStatisticsSampleParams

        #endregion

        #endregion


        // Recipe
        #region Recipe Commands

        #region IRecipe 

        #endregion

        #region IEditRecipeFinalOutput

        #endregion

        #region IEditRecipe

        #endregion

        #endregion


        // AutoRun
        #region AutoRun Commands

        #region IAutoRun

        #endregion

        #endregion


        // Configuration UserCard
        #region Configuration UserCard Commands

        #region IUserReadbackFilterConfig 

        #endregion


        #region IUserCardLowScale implementation

        #endregion

        #endregion

        // Configuration Real Time Clock
        #region Configuration Real Time Clock Commands

        #endregion
    }
}
