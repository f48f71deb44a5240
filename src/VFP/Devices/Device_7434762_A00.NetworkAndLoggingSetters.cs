/*
 * Builds and sends write-style requests to this device for its serial port, real-time clock,
 * network settings, DAC, fault masking, output latches, internal and communication logs, sweep and
 * tune logs, communication interfaces and calibration values. Each method creates an AEBusCmdData
 * with a command number, writes its arguments in a fixed order and passes it to Comm.Execute. None
 * of these methods reads or stores class state other than Comm. Many requests share command 0x47
 * or 0x57 and differ only in a leading selector in the payload or in the SubCommand value, so the
 * order of the writes is what tells the requests apart.
 */
namespace VFP.Devices
{
    using VFP.Forms.Configuration.RTC;
    using AECommLibrary;

    internal partial class Device_7434762_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThresholdFast, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.Pulsing.IDriveStateDetermination, VFP.Forms.Configuration.Pulsing.ISplitCW, VFP.Forms.Configuration.Pulsing.ISetpointStateSyncing, VFP.Forms.Configuration.Pulsing.IAdjustedDriveStart, VFP.Forms.Configuration.Pulsing.IHoldFrequencyState1, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, VFP.Forms.Configuration.General.IStateControlMethodOverride, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Statistics.IStatisticsDisplayPulseSync, VFP.Forms.Statistics.IStatisticsPulseSyncAveragingMaxTime, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        // Sends command 0x45 with a payload of a leading 0x01 byte followed by address, rate and
        // serial interface, one byte each and in that order.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x45);
            cmd.WriteByte(0x01);
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);
            // The int from Comm.Execute is returned unchanged, here and in every method below.
            // SetInternalLoggingEvent is the one path that can return -1 without calling it.
            return Comm.Execute(cmd, true);
        }
        // Writes the seven clock fields to command 0x46 one byte each, from seconds up to year.
        // The fields are distinguished only by position, so reordering these writes would put
        // values in the wrong fields.
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x46);
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetIPAddress(byte[] address)
        {
            // Command 0x47 payloads start with a one-byte selector that picks the network setting
            // to update. SetIPAddress uses 0, SetDefaultGateway uses 1 and SetSubnetMask uses 2,
            // each followed by the raw address bytes.
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0);
            // The array is appended as given, with no length prefix or check, so the payload
            // length is whatever the caller passes, for example four bytes for an IPv4 address.
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(1);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(2);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0x05);
            // After selector 0x05 the value is a bool written with WriteBool, not raw bytes as in
            // the address setters.
            cmd.WriteBool(enabled);
            return Comm.Execute(cmd, true);
        }
        // Sends selector 0x38 followed by three fixed bytes: 0x05, 0x01 and 0. No argument changes
        // the payload, so every call sends the same request.
        public virtual int SetConfigMode()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0x38);
            cmd.WriteByte(0x05);
            cmd.WriteByte(0x01);
            cmd.WriteByte(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // Selector 200 is written in decimal. It equals 0xC8, just below the 0xCA and 0xCB
            // selectors used by the two DNS setters below.
            cmd.WriteByte(200);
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
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0xCB);
            // The DNS configuration is a ushort written after the 0xCB selector, unlike the
            // byte-array address setters.
            cmd.WriteUShort(config);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            // Command 0x50 takes device and channel bytes that pick the DAC output, followed by
            // the ushort value to apply.
            AEBusCmdData cmd = new AEBusCmdData(0x50);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x52);
            // The masked flag is written before the fault code, which is the reverse of the
            // parameter order. Swapping these two writes would change the payload.
            cmd.WriteBool(masked);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            // Command 0x53 uses its first byte to pick the latch: 0 here for the user card, 1 in
            // SetLEDPanelOutputLatchState. The second byte carries the latch data.
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetPerformanceMonitorStatistics()
        {
            // From here to the end of the file every method uses command 0x57, and the operation
            // is chosen through the SubCommand property rather than a payload byte.
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x01;
            // A single zero ushort is the whole payload for this reset.
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x02;
            // The fields go out as state, a zero uint, address, offset, a zero ushort, value and a
            // final zero ushort. Each zero holds a fixed position, so removing one would shift
            // every field written after it.
            cmd.WriteUShort(state);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // SubCommands 0x05, 0x06, 0x07, 0x08 and 0x0A share one layout: a ushort destination
            // followed by signed gain and offset shorts, so either value may be negative.
            cmd.SubCommand = 0x05;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x06;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x07;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x08;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0A;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // SubCommand 0x0B starts with an action word: 1 sets the mode, 2 starts logging with a
            // mode, and 3 stops. For actions 1 and 2, the mode follows and a zero ushort ends the
            // payload.
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x01);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x02);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x03);
            // Stopping needs no mode, so a single zero uint fills the place where the other two
            // actions write the mode and the trailing zero.
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x0E;
            cmd.WriteUShort(fanSelection);
            // The flag is inverted in the payload: enabling the selected fans sends 0 and
            // disabling them sends 1.
            if(enabled)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(0x01);
            }
            return Comm.Execute(cmd, true);
        }
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // SubCommand 0x15 payloads are two bytes followed by a uint. The first byte is 0 in
            // the internal-log methods and 1 in the communication-log methods. The second byte
            // picks the action: 0 enable, 1 reset, 2 restore defaults, 3 memory mode, 4 buffer
            // mode, 5 process status mask. The uint carries the value.
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            if(enabled)
            {
                // Enabled maps to uint 1 and disabled to uint 0, filling the uint slot that every
                // 0x15 payload ends with, rather than sending a WriteBool byte.
                cmd.WriteUInt(0x01);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            // Identical to SetInternalLoggingEnabled except that the first byte is 1, the value
            // the communication-log methods use.
            cmd.WriteByte(0x01);
            cmd.WriteByte(0);
            if(enabled)
            {
                cmd.WriteUInt(0x01);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);
            cmd.WriteByte(0x01);
            // The RAM and NVSRAM resets send the same two bytes and differ only in this uint: 0 in
            // the RAM variants, 1 in the NVSRAM variants.
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x01);
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0x01);
            return Comm.Execute(cmd, true);
        }
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);
            cmd.WriteByte(0x02);
            // Restoring defaults always carries a fixed 1 in the value slot, and no argument
            // changes it.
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
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);
            cmd.WriteByte(0x03);
            // The mode is passed through without range checks, so any uint is sent after action
            // byte 3.
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);
            cmd.WriteByte(0x05);
            // The mask goes out unchanged as the uint value after action byte 5.
            cmd.WriteUInt(mask);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // Rejects more than 16 command bytes by returning -1 before anything is built or sent,
            // so no request is issued. A null commandData throws at the Length access instead.
            if(commandData.Length > 16)
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x16;
            // The event configuration bytes follow parameter order, with enabled written as a
            // bool.
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            // The length byte comes before the data. The cast cannot truncate because the check
            // above caps the length at 16; for example, 3 command bytes send 0x03 followed by
            // those 3 bytes.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            // SubCommand 0x17 selects the interface with its first byte: 0x01 here, 0x02 for the
            // flash port and 0x04 for the Ethernet port. The second byte is 1 to enable and 0 to
            // disable.
            cmd.WriteByte(0x01);
            if(enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x02);
            if(enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x04);
            if(enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // The ushort drive status is the entire payload and is sent without range checks.
            cmd.SubCommand = 0x19;
            cmd.WriteUShort(RFDriveStatus);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            // SubCommand 0x1B starts with an action ushort: 0 freeze, 1 single-shot mode, 2 reset,
            // 3 frequency-change trigger. A uint of 1 or 0 follows as the on/off value.
            cmd.WriteUShort(0);
            if(freeze)
            {
                cmd.WriteUInt(0x01);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return Comm.Execute(cmd, true);
        }

        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x01);
            if(enabled)
            {
                cmd.WriteUInt(0x01);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x02);
            // Reset has no value, but a zero uint still fills the slot so the payload keeps the
            // same shape as the other 0x1B actions.
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x03);
            if(enabled)
            {
                cmd.WriteUInt(0x01);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return Comm.Execute(cmd, true);
        }

        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1D;
            cmd.WriteUShort(destination);
            // A zero ushort sits between destination and offset and is needed to keep the offset
            // in its position.
            cmd.WriteUShort(0);
            cmd.WriteUShort(offset);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1E;
            // Destination goes out unchanged. SetRFBiasDAC2CalValues uses the same SubCommand 0x1E
            // but rewrites its destination before sending.
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(MinFrequency);
            cmd.WriteUShort(MaxFrequency);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x1E;
            // Destination 0 becomes 2 and any other value becomes 3, so this method only reaches
            // destination codes 2 and 3. For example, Destination 1 writes 3, then the minimum and
            // maximum frequencies.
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
            return Comm.Execute(cmd, true);
        }


        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x20;
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(Thermistor);
            // The correction is a signed short written after the ushort destination and thermistor
            // index, so negative adjustments are sent as given.
            cmd.WriteShort(ResistanceCorrection);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x21;
            cmd.WriteUShort(Destination);
            // Dividing by 2^8 and then multiplying by 65536 scales the value by 256 overall. For
            // example, 1.5 becomes 1.5 / 256 * 65536 = 384.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / ((float)System.Math.Pow(2, 8));
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * 65536;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour, so 0.001 scales to 0.256 and is sent as 0. Inputs beyond about ±8388608
            // push the product past the Int32 range and throw OverflowException before anything is
            // sent.
            cmd.WriteInt(System.Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(cmd, true);
        }
    }

}
