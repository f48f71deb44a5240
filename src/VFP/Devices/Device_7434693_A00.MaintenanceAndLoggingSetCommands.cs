/*
 * Builds and sends this device's set-type bus commands for maintenance, calibration, logging and
 * text-based config loading. Every method creates one AEBusCmdData with a command number (80, 82,
 * 83 or 87), sets a sub-command for the 87 family, and appends its fields through the Write calls,
 * in the order of the payload layout. It then passes the command to Comm.Execute with true and
 * returns that int unchanged. Many sub-commands are shared by several methods that differ only in
 * a leading selector field, so that selector value decides which function is addressed. Only two
 * conditions return without sending: event data over 16 bytes, and a failed fixed-point
 * conversion; both return -1.
 */
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434693_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.Thermistor.IAmbientControlThermistor, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        // Command 80 has no sub-command and carries a device byte, a channel byte and a 16-bit
        // value; no range check is done on any of the three here.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(80);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return this.Comm.Execute(cmd, true);
        }

        // Command 82 writes the masked flag before the fault code, the reverse of the code-last
        // order used by SetFaultState and SetWarningState, so the field order must not be copied
        // between these methods.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData cmd = new AEBusCmdData(82);
            cmd.WriteBool(masked);
            cmd.WriteUShort(code);
            return this.Comm.Execute(cmd, true);
        }

        // Command 83 carries a selector byte and then the data byte. Selector 0 addresses the user
        // card output latch and selector 1 the LED panel, and the data byte is sent as given.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(83);
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return this.Comm.Execute(cmd, true);
        }

        // Same command 83 as the user-card latch, differing only in the leading selector byte 1.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(83);
            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 1 of command 87 takes no argument; its whole payload is a single zero
        // ushort.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 1;
            cmd.WriteUShort(0);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 2 interleaves zero fields with the arguments: state, a zero uint, the 32-bit
        // address, offset, a zero ushort, value and a trailing zero ushort. The zeros hold each
        // argument at its fixed position, so adding or dropping one shifts every field after it.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 2;
            cmd.WriteUShort(state);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            cmd.WriteUShort(0);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-commands 5, 6, 7, 8 and 10 share this layout: a ushort destination followed by a
        // signed gain and a signed offset. Only the sub-command number tells which user-card path
        // is adjusted. Because gain and offset are short, values from -32768 to 32767 are accepted
        // and negatives are sent as written.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 5;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return this.Comm.Execute(cmd, true);
        }

        // Same destination, gain, offset layout as the setpoint-input method, on sub-command 6.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 6;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return this.Comm.Execute(cmd, true);
        }

        // Same layout again, on sub-command 7.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 7;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return this.Comm.Execute(cmd, true);
        }

        // Same layout again, on sub-command 8.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 8;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return this.Comm.Execute(cmd, true);
        }

        // Same layout again, on sub-command 10.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 10;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 11 serves all three tuning-log methods. Its first ushort selects the action
        // (1 set mode, 2 start, 3 stop), and here it is followed by the mode and a zero ushort.
        // Setting the mode and starting with a mode build identical payloads apart from this
        // selector.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 11;
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return this.Comm.Execute(cmd, true);
        }

        // Action 2 of sub-command 11; the mode travels in the same slot as in SetTuningLogMode.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 11;
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return this.Comm.Execute(cmd, true);
        }

        // Action 3 takes no mode. A zero uint follows the selector where the other actions write
        // the mode and a zero ushort, so every field after the selector is zero.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 11;
            cmd.WriteUShort(3);
            cmd.WriteUInt(0);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 14 sends the fan selection and then a ushort that encodes enabled as 0 and
        // disabled as 1. This is the reverse of the 1-for-true encoding used by the logging and
        // sweep-log methods: SetFansEnabled(sel, true) writes sel and then 0.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 14;
            cmd.WriteUShort(fanSelection);
            if (enabled)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 21 is shared by every logging-configuration method below. Its payload is a
        // log-selector byte (0x00 internal log, 0x01 communication log), an action byte and a uint
        // argument. The action byte is 0x00 enable, 0x01 reset, 0x02 restore defaults, 0x03 memory
        // mode, 0x04 buffer mode or 0x05 process-status mask. Here action 0x00 carries 1 to enable
        // and 0 to disable.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            if (enabled)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }
            return this.Comm.Execute(cmd, true);
        }

        // Identical to the internal-log enable except for selector byte 0x01.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x00);
            if (enabled)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }
            return this.Comm.Execute(cmd, true);
        }

        // Action 0x01 resets log data, and the uint picks the memory: 0 for the RAM variants and 1
        // for the NVSRAM variants. This method and ResetInternalLogDataNVSRAM therefore differ
        // only in that last field.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x00000000);
            return this.Comm.Execute(cmd, true);
        }

        // Communication-log reset of RAM: bytes 0x01 and 0x01, then argument 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x00000000);
            return this.Comm.Execute(cmd, true);
        }

        // Same selector and action as ResetInternalLogDataRAM, with argument 1.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x00000001);
            return this.Comm.Execute(cmd, true);
        }

        // Communication-log counterpart of the NVSRAM reset: bytes 0x01 and 0x01, then argument 1.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x00000001);
            return this.Comm.Execute(cmd, true);
        }

        // Action 0x02 restores the default configuration and always sends argument 1; this method
        // produces no other argument value.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x02);
            cmd.WriteUInt(0x00000001);
            return this.Comm.Execute(cmd, true);
        }

        // Communication-log counterpart of the restore, with bytes 0x01 and 0x02.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x02);
            cmd.WriteUInt(0x00000001);
            return this.Comm.Execute(cmd, true);
        }

        // Action 0x03 passes the caller's mode straight into the uint field without validation, so
        // any 32-bit value is sent.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);
            return this.Comm.Execute(cmd, true);
        }

        // Communication-log counterpart of the memory mode, selector 0x01 and action 0x03.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);
            return this.Comm.Execute(cmd, true);
        }

        // Action 0x04 sends the buffer mode unchecked in the uint field.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);
            return this.Comm.Execute(cmd, true);
        }

        // Communication-log counterpart of the buffer mode, selector 0x01 and action 0x04.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);
            return this.Comm.Execute(cmd, true);
        }

        // Action 0x05 appears only with the internal-log selector in this class; the mask is sent
        // as the full 32-bit argument.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x05);
            cmd.WriteUInt(mask);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 22 configures one logging event. Eight one-byte settings come first, then a
        // length byte, then the command data itself. A 4-byte commandData sends length 4 followed
        // by those 4 bytes, while a 17-byte array returns -1 and sends nothing. A null array
        // throws at the Length check.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The check runs before the command object is built, so oversized data causes no bus
            // traffic. It also keeps the later byte cast of the length exact, since 16 fits in a
            // byte.
            if (commandData.Length > 16)
            {
                return -1;
            }
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 22;
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            // An explicit length goes ahead of the data because the data part can be anywhere from
            // 0 to 16 bytes.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 23 sends a port-selector byte, then 1 to enable or 0 to disable. The
        // selector is 0x01 for the host port, 0x02 for the flash port and 0x04 for Ethernet.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 23;
            cmd.WriteByte(0x01);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return this.Comm.Execute(cmd, true);
        }

        // Port selector 0x02, with the same enable byte encoding as the host-port method.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 23;
            cmd.WriteByte(0x02);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return this.Comm.Execute(cmd, true);
        }

        // Port selector 0x04, with the same enable byte encoding.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 23;
            cmd.WriteByte(0x04);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 25 sends the caller's value as one ushort, with no mapping or check.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 25;
            cmd.WriteUShort(RFDriveStatus);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 27 covers the sweep-log methods. A ushort action (0 freeze, 1 single-shot
        // mode, 2 reset, 3 frequency-change trigger) is followed by a uint that is 1 for true and
        // 0 for false.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 27;
            cmd.WriteUShort(0);
            if (freeze)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return this.Comm.Execute(cmd, true);
        }

        // Action 1, with the same 1/0 uint encoding of the flag.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 27;
            cmd.WriteUShort(1);
            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return this.Comm.Execute(cmd, true);
        }

        // The reset has no flag, so its uint is always 0.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 27;
            cmd.WriteUShort(2);
            cmd.WriteUInt(0);
            return this.Comm.Execute(cmd, true);
        }

        // Action 3, with the flag encoded as 1 or 0 like the other sweep-log setters.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 27;
            cmd.WriteUShort(3);
            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 29 puts a zero ushort between destination and offset, the same shape as
        // sub-command 51 below.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 29;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);
            cmd.WriteUShort(offset);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 30 sends the destination unmapped, so the caller chooses it directly.
        // SetRFBiasDAC2CalValues uses the same sub-command but maps its destination to 2 or 3.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 30;
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(MinFrequency);
            cmd.WriteUShort(MaxFrequency);
            return Comm.Execute(cmd, true);
        }

        // Destination 0 is sent as 2 and every other value as 3, so Destination 1 and Destination
        // 7 both arrive as 3. Min and max frequency follow in that order, as in
        // SetRFBiasDACCalValues.
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 30;
            if (Destination == 0)
            {
                cmd.WriteUShort(2);
            }
            else
            {
                cmd.WriteUShort(3);
            }
            cmd.WriteUShort(MinFrequency);
            cmd.WriteUShort(MaxFrequency);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 34 converts the float offset with Tools.ByteTools.FixedPointToByteArray,
        // using arguments 14 and 2. It sends the destination, then the first two bytes of the
        // result, then a zero ushort.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] bytes;
            try
            {
                // Any exception from the conversion is caught and becomes -1 before a command is
                // built, so nothing is sent for a value the converter rejects.
                bytes = Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 34;
            cmd.WriteUShort(Destination);
            // Only bytes[0] and bytes[1] are read, and they are written one at a time instead of
            // through WriteUShort, so they keep the order the converter returns them in.
            cmd.WriteByte(bytes[0]);
            cmd.WriteByte(bytes[1]);
            cmd.WriteUShort(0);
            return this.Comm.Execute(cmd, true);
        }

        // Current-offset counterpart on sub-command 35, with the same conversion, the same -1 on
        // failure and the same layout.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] bytes;
            try
            {
                bytes = Tools.ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 35;
            cmd.WriteUShort(Destination);
            cmd.WriteByte(bytes[0]);
            cmd.WriteByte(bytes[1]);
            cmd.WriteUShort(0);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 48 takes no argument; its payload is a single zero ushort.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 48;
            cmd.WriteUShort(0x00);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 49 sends a type selector (0 fault, 1 warning), then the latch state, then
        // the code. SetWarningState differs only in the selector.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 49;
            cmd.WriteUShort(0x00);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);
            return this.Comm.Execute(cmd, true);
        }

        // Warning counterpart of SetFaultState, with selector 1 and the same latch-state-then-code
        // order.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 49;
            cmd.WriteUShort(0x01);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 50 has no padding field: the destination is followed directly by the scale
        // factor.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 50;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(scaleFactor);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 51 uses the same destination, zero, value shape as
        // SetCEXPhaseOffsetCalibration.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 51;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 78 takes a channel field and then a value. This method fixes the channel at
        // 0, so SetFastDAQDebugChannelVariable called with channel 0 builds the same payload as
        // this call with mode equal to variableSelect.
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 78;
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return this.Comm.Execute(cmd, true);
        }

        // The channel and variable selections are sent unchecked, in that order.
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 78;
            cmd.WriteUShort(channel);
            cmd.WriteUShort(variableSelect);
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 99 carries newline-terminated text lines instead of binary fields; this
        // method sends the fixed line "M0\n".
        public virtual int SetMuxSelect()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 99;
            cmd.WriteString("M0\n");
            return this.Comm.Execute(cmd, true);
        }

        // Sends the fixed line "R\n". Nothing in this class ties it to the erase, program and
        // verify calls, so any sequencing among them is left to the caller.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 99;
            cmd.WriteString("R\n");
            return this.Comm.Execute(cmd, true);
        }

        // Sends the fixed line "EC\n" and takes no argument.
        public virtual int EraseConfig1()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 99;
            cmd.WriteString("EC\n");
            return this.Comm.Execute(cmd, true);
        }

        // The record text is written between a "P" prefix and a newline with no check of its
        // content or length. A caller passing "xyz" sends exactly "Pxyz\n".
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 99;
            cmd.WriteString("P");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");
            return this.Comm.Execute(cmd, true);
        }

        // Same framing as ProgramHexRecord but with a "V" prefix, so program and verify can be fed
        // the same record string.
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 99;
            cmd.WriteString("V");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");
            return this.Comm.Execute(cmd, true);
        }

        // Sub-command 249 sends the mode unchanged as one ushort.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 249;
            cmd.WriteUShort(mode);
            return this.Comm.Execute(cmd, true);
        }
    }
}
