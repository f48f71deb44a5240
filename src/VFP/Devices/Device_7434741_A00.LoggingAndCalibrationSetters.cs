/*
 * Builds and sends device write commands for logging, calibration, diagnostics and
 * configuration-memory text commands. Every method except WriteEEPROM creates a command 0x57
 * frame, sets a sub-command byte, appends fields in a fixed order and returns the int from
 * Comm.Execute; WriteEEPROM uses command 0x5a without a sub-command. Several sub-commands are
 * shared by many methods that differ only in a leading selector field, so that selector decides
 * which log, port, fault list or action the rest of the payload applies to. The methods keep no
 * state between calls. Only the methods whose input fails a length check or a fixed-point
 * conversion return -1 without sending anything.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    
    
    internal partial class Device_7434741_A00 : VFP.Devices.AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.Recipe.IRecipeOperation, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton {
        
        // Sends sub-command 8 with the destination, then a signed gain, then a signed offset. The
        // gain parameter type limits it to -32768..32767. SetUserCardDCBiasInputGainOffset uses
        // sub-command 10 and sends its gain unsigned, which allows 0..65535.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(8));
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return this.Comm.Execute(data, true);
        }
        
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, ushort gain, short offset) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(10));
            data.WriteUShort(destination);
            // The gain is written unsigned here, unlike the delivered-power gain, so a value above
            // 32767 reaches the device unchanged.
            data.WriteUShort(gain);
            data.WriteShort(offset);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 11 starts with an action selector: 1 sets the mode, 2 starts logging with a
        // mode, and 3 stops. Actions 1 and 2 send the mode followed by a trailing zero field.
        public virtual int SetTuningLogMode(ushort mode) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(11));
            data.WriteUShort(1);
            data.WriteUShort(mode);
            // The trailing zero is sent on every call, and callers cannot set this field.
            data.WriteUShort(0);
            return this.Comm.Execute(data, true);
        }

        // Builds the same frame as SetTuningLogMode except that the selector is 2, so the mode
        // travels with the start request rather than in a separate call.
        public virtual int StartTuneLogging(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(11));
            data.WriteUShort(2);
            data.WriteUShort(mode);
            data.WriteUShort(0);
            return this.Comm.Execute(data, true);
        }

        public virtual int StopTuneLogging()
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(11));
            // Selector 3 stops logging and carries no mode.
            data.WriteUShort(3);
            // A single zero uint stands in for the mode and the trailing ushort that the other two
            // actions send.
            data.WriteUInt(0);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 14 sends the fan selection and then an inverted flag. Passing true sends 0
        // and passing false sends 1, so the value on the wire is the opposite of the boolean.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(14));
            data.WriteUShort(fanSelection);
            if (enabled) {
                data.WriteUShort(0);
            }
            else {
                data.WriteUShort(1);
            }
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 21 is shared by every logging method that follows. The first byte picks the
        // log (0 for internal, 1 for communication), the second byte picks the action, and a uint
        // argument comes last. Action 0 toggles logging, with the flag sent as 1 or 0 in the uint.
        public virtual int SetInternalLoggingEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(0);
            data.WriteByte(0);
            if (enabled) {
                data.WriteUInt(1);
            }
            else {
                data.WriteUInt(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        // Identical to SetInternalLoggingEnabled except that the log selector byte is 1.
        public virtual int SetCommunicationLoggingEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(1);
            data.WriteByte(0);
            if (enabled) {
                data.WriteUInt(1);
            }
            else {
                data.WriteUInt(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        // Action 1 clears a log. The trailing uint is 0 in the methods named for RAM and 1 in
        // those named for NVSRAM, so the four reset methods differ only in the selector byte and
        // this value.
        public virtual int ResetInternalLogDataRAM() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(0);
            data.WriteByte(1);
            data.WriteUInt(0);
            return this.Comm.Execute(data, true);
        }
        
        // Communication-log counterpart of ResetInternalLogDataRAM: log selector 1, action 1,
        // final value 0.
        public virtual int ResetCommunicationLogDataRAM() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(1);
            data.WriteByte(1);
            data.WriteUInt(0);
            return this.Comm.Execute(data, true);
        }
        
        // Uses the same log and action bytes as ResetInternalLogDataRAM; only the final uint
        // changes from 0 to 1.
        public virtual int ResetInternalLogDataNVSRAM() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(0);
            data.WriteByte(1);
            data.WriteUInt(1);
            return this.Comm.Execute(data, true);
        }
        
        public virtual int ResetCommunicationLogDataNVSRAM() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(1);
            data.WriteByte(1);
            data.WriteUInt(1);
            return this.Comm.Execute(data, true);
        }
        
        // Action 2 sends a fixed uint of 1, and callers cannot change it.
        public virtual int RestoreInternalLoggingDefaultConfiguration() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(0);
            data.WriteByte(2);
            data.WriteUInt(1);
            return this.Comm.Execute(data, true);
        }
        
        // Communication-log counterpart of RestoreInternalLoggingDefaultConfiguration; only the
        // selector byte differs.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(1);
            data.WriteByte(2);
            data.WriteUInt(1);
            return this.Comm.Execute(data, true);
        }
        
        // Action 3 forwards the caller's mode unchanged as the uint, with no range check made
        // before sending.
        public virtual int SetInternalLoggingMemoryMode(uint mode) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(0);
            data.WriteByte(3);
            data.WriteUInt(mode);
            return this.Comm.Execute(data, true);
        }
        
        // Same as SetInternalLoggingMemoryMode with the log selector set to 1.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(1);
            data.WriteByte(3);
            data.WriteUInt(mode);
            return this.Comm.Execute(data, true);
        }
        
        // Action 4 also forwards the mode as the uint. The memory-mode setters and the buffer-mode
        // setters differ only in this action byte, 3 versus 4.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(0);
            data.WriteByte(4);
            data.WriteUInt(mode);
            return this.Comm.Execute(data, true);
        }
        
        // Communication-log counterpart; only the first byte changes to 1.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(1);
            data.WriteByte(4);
            data.WriteUInt(mode);
            return this.Comm.Execute(data, true);
        }
        
        // In this file, action 5 is sent only for the internal log (selector 0). The full 32-bit
        // mask is passed through as given.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(21));
            data.WriteByte(0);
            data.WriteByte(5);
            data.WriteUInt(mask);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 22 configures one logging event. The scalar settings are written in
        // parameter order, followed by a length byte and then the command bytes themselves.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData) {
            // Command data is capped at 16 bytes; longer input returns -1 and nothing is sent. For
            // example, 20 bytes is rejected, while 16 bytes sends a length of 16 followed by those
            // bytes. A null array throws here because Length is read first.
            if ((commandData.Length > 16)) {
                return -1;
            }
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(22));
            data.WriteByte(eventNumber);
            data.WriteBool(enabled);
            data.WriteByte(polarity);
            data.WriteByte(listControl);
            data.WriteByte(timeBase);
            data.WriteByte(preTriggerEvents);
            data.WriteByte(postTriggerEvents);
            data.WriteByte(rfLoggingMode);
            data.WriteByte(commandNumber);
            // Because of the 16-byte cap, this cast to byte cannot wrap. An empty array sends a
            // length of 0 and no data bytes.
            data.WriteByte(((byte)(commandData.Length)));
            data.WriteByteArray(commandData);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 23 picks an interface with its first byte (1, 2 and 4 in these three
        // methods) and follows it with a byte of 1 to enable or 0 to disable.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(23));
            data.WriteByte(1);
            if (enabled) {
                data.WriteByte(1);
            }
            else {
                data.WriteByte(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        // Same frame as the host-port method, with interface selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(23));
            data.WriteByte(2);
            if (enabled) {
                data.WriteByte(1);
            }
            else {
                data.WriteByte(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(23));
            // The selector here is 4, not 3; the three interface selectors used in this file are
            // 1, 2 and 4.
            data.WriteByte(4);
            if (enabled) {
                data.WriteByte(1);
            }
            else {
                data.WriteByte(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 25 carries the caller's value unchanged as its only ushort field.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(25));
            data.WriteUShort(RFDriveStatus);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 27 uses a ushort selector (0 freeze, 1 single shot, 2 reset, 3
        // frequency-change trigger, 4 PSYNC input trigger), followed by a uint that is 1 or 0 from
        // the boolean.
        public virtual int SetSweepLogFreeze(bool freeze) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(27));
            data.WriteUShort(0);
            if (freeze) {
                data.WriteUInt(1);
            }
            else {
                data.WriteUInt(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        // Selector 1, with the flag sent in the same uint form as the freeze setting.
        public virtual int SetSweepLogSingleShotMode(bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(27));
            data.WriteUShort(1);
            if (enabled) {
                data.WriteUInt(1);
            }
            else {
                data.WriteUInt(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        public virtual int ResetSweepLog() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(27));
            // Reset still sends the uint field, as zero, so its frame has the same layout as the
            // toggle actions.
            data.WriteUShort(2);
            data.WriteUInt(0);
            return this.Comm.Execute(data, true);
        }
        
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(27));
            // Selector 3 enables or disables triggering on frequency changes.
            data.WriteUShort(3);
            if (enabled) {
                data.WriteUInt(1);
            }
            else {
                data.WriteUInt(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(27));
            // Selector 4 is the last sweep-log action in this file.
            data.WriteUShort(4);
            if (enabled) {
                data.WriteUInt(1);
            }
            else {
                data.WriteUInt(0);
            }
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 29 sends the destination, a fixed zero field, then the offset.
        // SetCEXOutputPhaseCalibrationValue uses the same three-field layout under sub-command 51.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(29));
            data.WriteUShort(destination);
            data.WriteUShort(0);
            data.WriteUShort(offset);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 30 forwards the destination unchanged, followed by the minimum and maximum
        // values.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(30));
            data.WriteUShort(Destination);
            data.WriteUShort(MinFrequency);
            data.WriteUShort(MaxFrequency);
            return this.Comm.Execute(data, true);
        }
        
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(30));
            // Destination 0 maps to selector 2, and any other value maps to 3; for example, both 1
            // and 7 send 3. Because SetRFBiasDACCalValues forwards its destination raw, calling it
            // with 2 or 3 produces the same frame as this method.
            if ((Destination == 0)) {
                data.WriteUShort(2);
            }
            else {
                data.WriteUShort(3);
            }
            data.WriteUShort(MinFrequency);
            data.WriteUShort(MaxFrequency);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 32 sends the destination, the thermistor index and a signed correction, so
        // negative corrections can be sent.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(32));
            data.WriteUShort(Destination);
            data.WriteUShort(Thermistor);
            data.WriteShort(ResistanceCorrection);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 33 sends the destination and the delta temperature as a scaled 32-bit
        // integer.
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(33));
            data.WriteUShort(Destination);
            // Dividing by 2^8 and then multiplying by 65536 gives a net scale of 256. For example,
            // 1.5 becomes 1.5 / 256 = 0.005859375, then × 65536 = 384, which is sent as an int.
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even value. It
            // throws OverflowException rather than returning -1 when the scaled value falls
            // outside the Int32 range, which happens for inputs beyond about ±8.4 million.
            ThermistorDeltaTemperature = (ThermistorDeltaTemperature / ((float)(System.Math.Pow(2, 8))));
            ThermistorDeltaTemperature = (ThermistorDeltaTemperature * 65536);
            data.WriteInt(System.Convert.ToInt32(ThermistorDeltaTemperature));
            return this.Comm.Execute(data, true);
        }
        
        // Converts the offset with ByteTools.FixedPointToByteArray using arguments 14 and 2. Any
        // exception from that conversion is turned into -1, and nothing is sent.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset) {
            byte[] VoltageBytes;
            try {
                VoltageBytes = VFP.Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch {
                return -1;
            }
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(34));
            data.WriteUShort(Destination);
            // Only the first two bytes of the converted array are copied, in the order the
            // converter returns them. A zero ushort follows them.
            data.WriteByte(VoltageBytes[0]);
            data.WriteByte(VoltageBytes[1]);
            data.WriteUShort(0);
            return this.Comm.Execute(data, true);
        }
        
        // Uses the same conversion arguments, error handling and layout as SetDCVoltageOffset, but
        // under sub-command 35 instead of 34.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset) {
            byte[] CurrentBytes;
            try {
                CurrentBytes = VFP.Tools.ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch {
                return -1;
            }
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(35));
            data.WriteUShort(Destination);
            data.WriteByte(CurrentBytes[0]);
            data.WriteByte(CurrentBytes[1]);
            data.WriteUShort(0);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 39 sends the FPGA selection, the register offset and the value in that
        // order, with no range checking here.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(39));
            data.WriteUShort(fpgaSelection);
            data.WriteUShort(offset);
            data.WriteUShort(value);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 48 has a single zero ushort as its whole payload.
        public virtual int ClearNonVolatileFaults() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(48));
            data.WriteUShort(0);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 49 starts with 0 for faults; SetWarningState sends 1. The latch state is
        // written before the code, which is the reverse of the parameter order, so reordering
        // these writes to match the signature would change what the device reads.
        public virtual int SetFaultState(ushort code, ushort latchState) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(49));
            data.WriteUShort(0);
            data.WriteUShort(latchState);
            data.WriteUShort(code);
            return this.Comm.Execute(data, true);
        }
        
        // Same layout as SetFaultState, with the leading list selector set to 1.
        public virtual int SetWarningState(ushort code, ushort latchState) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(49));
            data.WriteUShort(1);
            data.WriteUShort(latchState);
            data.WriteUShort(code);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 50 sends only the destination and the scale factor. Unlike sub-commands 29
        // and 51, it has no zero field between them.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(50));
            data.WriteUShort(destination);
            data.WriteUShort(scaleFactor);
            return this.Comm.Execute(data, true);
        }
        
        // Same three-field shape as SetCEXPhaseOffsetCalibration, with the zero field in the
        // middle, but under sub-command 51.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(51));
            data.WriteUShort(destination);
            data.WriteUShort(0);
            data.WriteUShort(value);
            return this.Comm.Execute(data, true);
        }
        
        // The payload is identical to ClearNonVolatileFaults; only the sub-command differs, 69
        // versus 48.
        public virtual int ClearDCLatchedFaultLog() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(69));
            data.WriteUShort(0);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 78 sends a ushort channel and then a ushort value. This method fixes the
        // first field at 0, so it produces the same frame as SetFastDAQDebugChannelVariable with
        // channel 0.
        public virtual int SetFastDAQDebugMode(ushort mode) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(78));
            data.WriteUShort(0);
            data.WriteUShort(mode);
            return this.Comm.Execute(data, true);
        }
        
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(78));
            data.WriteUShort(channel);
            data.WriteUShort(variableSelect);
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 99 carries a newline-terminated text command; this method sends "M0". The
        // address-pointer, erase, program and verify methods use the same sub-command with
        // different text.
        public virtual int SetMuxSelect() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(99));
            data.WriteString("M0\n");
            return this.Comm.Execute(data, true);
        }
        
        public virtual int ResetConfigAddressPointer() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(99));
            // Sends the single letter "R" followed by the newline terminator.
            data.WriteString("R\n");
            return this.Comm.Execute(data, true);
        }
        
        // EraseConfig1 and EraseConfig2 differ only in the second letter of the text, C versus D.
        public virtual int EraseConfig1() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(99));
            data.WriteString("EC\n");
            return this.Comm.Execute(data, true);
        }
        
        public virtual int EraseConfig2() {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(99));
            data.WriteString("ED\n");
            return this.Comm.Execute(data, true);
        }
        
        // Builds "P", then the record, then a newline, from three separate writes. The record text
        // is sent as given, so a newline supplied by the caller would be sent in addition to the
        // one appended here.
        public virtual int ProgramHexRecord(string hexString) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(99));
            data.WriteString("P");
            data.WriteString(hexString);
            data.WriteString("\n");
            return this.Comm.Execute(data, true);
        }
        
        // Uses the same framing as ProgramHexRecord with "V" as the prefix, so one record string
        // can be passed unchanged to both methods.
        public virtual int VerifyHexRecord(string hexString) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(99));
            data.WriteString("V");
            data.WriteString(hexString);
            data.WriteString("\n");
            return this.Comm.Execute(data, true);
        }
        
        // Sub-command 249 carries the mode value as its only field.
        public virtual int SetCalibrationMode(ushort mode) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(249));
            data.WriteUShort(mode);
            return this.Comm.Execute(data, true);
        }
        
        // Uses command 0x5a with no sub-command, and always reserves a 248-byte data area in the
        // frame.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data) {
            // More than 248 bytes returns -1 before any frame is built. Exactly 248 bytes is
            // allowed and makes the filler length zero. A null array throws when Length is read.
            if ((data.Length > 248)) {
                return -1;
            }
            AECommLibrary.AEBusCmdData commData = new AECommLibrary.AEBusCmdData(0x5a);
            commData.WriteByte(address);
            // The length byte marks how much of the padded area holds real data. With the 248-byte
            // cap, this cast to byte never wraps.
            commData.WriteByte(((byte)(data.Length)));
            commData.WriteByteArray(data);
            // Padding keeps the fields after the data area at a fixed offset regardless of data
            // length; for example, 10 data bytes get 238 filler bytes.
            commData.WriteZeroFiller((248 - data.Length));
            // The module ID, block offset and calibrated flag follow the data area, then the
            // constants 3 and 0, which callers cannot change.
            commData.WriteByte(moduleID);
            commData.WriteByte(blockOffset);
            commData.WriteBool(writeCalibrated);
            commData.WriteByte(3);
            commData.WriteByte(0);
            int ret = this.Comm.Execute(commData, true);
            return ret;
        }
    }
}
