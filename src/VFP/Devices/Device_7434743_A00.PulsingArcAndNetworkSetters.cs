/*
 * Builds AE Bus command frames that write pulsing, ramping, arc-handling, tuning-frequency,
 * network, clock and service settings to the device, and returns whatever int Comm.Execute reports
 * for each frame. Every setter creates an AEBusCmdData with a command number, writes its fields in
 * a fixed order, and hands the frame to Comm.Execute. Many command numbers are shared by several
 * setters and told apart by a leading selector: a 16-bit parameter code for 0x1A and 0x1F, a byte
 * for 0x24, 0x47 and 0x53, and the SubCommand property for 0x57. Overloads that take an int state
 * put a state code in front of the payload. Only Reset and Unlock do more than send: Reset first
 * asks the user, and both raise an event when the result is 0.
 */
using AECommLibrary;
using System;

namespace VFP.Devices
{
    internal partial class Device_7434743_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpoint, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcConfigurationCustom, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.CEX.ICexControl, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersGammaAvgMask, Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Forms.Configuration.Frequency.IContinuousSweep, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, Forms.Configuration.General.ISetpointChangeMaskTime, Forms.Configuration.General.IUnlockedFaultLatchState, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.SyncTech.ISyncTech, Forms.SmithChart.ISmithChart, Forms.Logging.ILogging, Forms.Monitor.IMonitor, Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.FastDAQ.IFastDAQDebug, Forms.FastDAQ.IFastDAQ, Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit, Forms.Technical.ControlLoop.ILoopOperation, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IMainBoostADC, Forms.Technical.SPIBusADCData.IBuckADC, Forms.Technical.SPIBusADCData.IRFControlADC, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IBoostThermistor, Forms.Technical.Thermistor.IBuckThermistor, Forms.Technical.Thermistor.IRFControlThermistor, Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.DMA.IDCSectionFPGA, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanAirFlow, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageCurrent, Forms.Technical.DCSection.IBuckLEM, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.DCFaultLog.IDCFaultLog, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.ConfigFileEditor.IConfigFile, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton, Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun
    {
        // Sends command 0x1A, parameter 0x000B, followed by the 32-bit duty-cycle value. The value
        // is passed through unchanged, so any scaling or range check must happen in the caller.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x000B); // Parameter
            command.WriteUInt(cycle);

            return Comm.Execute(command, true);
        }

        // Both pulse states share command 0x1A and differ only in the parameter code. State 0
        // selects 0x000D, and every other value selects 0x000C, including 1 and any unexpected
        // number. For example, state 1 with delay 250 sends 0x000C and then 250 as a uint.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);

            if (state == 0) command.WriteUShort(0x000D);
            else command.WriteUShort(0x000C);

            command.WriteUInt(delay);

            return Comm.Execute(command, true);
        }

        // Parameter 0x0012 carries a 16-bit timeout. A zero word follows it, so the value after
        // the parameter code takes two 16-bit words, the same span as the uint values written by
        // the other 0x1A setters.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x0012); // Parameter
            command.WriteUShort(timeout);
            command.WriteUShort(0);

            return Comm.Execute(command, true);
        }

        // Parameters 0x0014, 0x0015 and 0x0016 are the three pulse-sync output delays, for outputs
        // 0, 1 and 2. Each takes one 32-bit delay, and the three setters differ only in that code.
        public virtual int SetPulseSyncOutput0Delay(uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x0014); // Parameter
            command.WriteUInt(delay);

            return Comm.Execute(command, true);
        }
        // Output 1 of the same sequence. The parameter code must stay 0x0015, between output 0
        // (0x0014) and output 2 (0x0016).
        public virtual int SetPulseSyncOutput1Delay(uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x0015); // Parameter
            command.WriteUInt(delay);

            return Comm.Execute(command, true);
        }

        // Output 2, parameter 0x0016. It has the same frame shape as its two neighbours.
        public virtual int SetPulseSyncOutput2Delay(uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x0016); // Parameter
            command.WriteUInt(delay);

            return Comm.Execute(command, true);
        }
        
        // Parameters 0x0017 to 0x001A are 16-bit PSync input settings. Each is padded with a
        // trailing zero word to the same two-word value span used by the other 0x1A parameters.
        public virtual int SetPSyncInFrequencyMultiplier(ushort multiplier)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x0017); // Parameter
            command.WriteUShort(multiplier);
            command.WriteUShort(0);

            return Comm.Execute(command, true);
        }

        // Parameter 0x0018 takes the global on-time as a 16-bit value. The trailing zero word
        // fills the upper half of the value span.
        public virtual int SetPSyncInGlobalOnTime(ushort dutyCycle)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x0018); // Parameter
            command.WriteUShort(dutyCycle);
            command.WriteUShort(0);

            return Comm.Execute(command, true);
        }

        // Parameter 0x0019 is the multiplier for the global on-time set through 0x0018. Both go
        // through the same padded 16-bit layout.
        public virtual int SetPSyncInGlobalOnTimeMultiplier(ushort multiplier)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x0019); // Parameter
            command.WriteUShort(multiplier);
            command.WriteUShort(0);

            return Comm.Execute(command, true);
        }

        // Parameter 0x001A is the last in this PSync input group. The trailing zero word fills the
        // value span as in the other padded parameters.
        public virtual int SetPSyncInOffStateDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData command = new AEBusCmdData(0x1A);
            command.WriteUShort(0x001A); // Parameter
            command.WriteUShort(dutyCycle);
            command.WriteUShort(0);

            return Comm.Execute(command, true);
        }

        // Command 0x1C carries only the recipe number as one 16-bit word, with no selector. The
        // value is not checked against any recipe count here.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData command = new AEBusCmdData(0x1C);
            command.WriteUShort(ActiveRecipe);
            return Comm.Execute(command, true);
        }

        // Command 0x1F without a selector sends just mode, up and down, in that order. This is the
        // same three-word frame the state overload below produces for an unrecognised state.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData command = new AEBusCmdData(0x1F);
            command.WriteUShort(mode);
            command.WriteUShort(up);
            command.WriteUShort(down);
            return Comm.Execute(command, true);
        }

        // The state picks a selector word ahead of the ramp values: state 1 gives 0x0001 and state
        // 0 gives 0x0004. Any other state writes no selector, so the frame becomes the three-word
        // form of the overload above. For example, state 0 with mode 2, up 10 and down 20 sends
        // 0x0004, 2, 10, 20.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData command = new AEBusCmdData(0x1F);

            if (state == 1) command.WriteUShort(0x0001);
            else if (state == 0) command.WriteUShort(0x0004);

            command.WriteUShort(mode);
            command.WriteUShort(up);
            command.WriteUShort(down);

            return Comm.Execute(command, true);
        }

        // Selector 0x0002 sets the ramp memory mode on command 0x1F. The two zero words fill the
        // up and down positions, so the frame has the same four-word shape as the state-selected
        // ramp overload.
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0x1F);
            command.WriteUShort(0x0002);
            command.WriteUShort(mode);
            command.WriteUShort(0x0000);
            command.WriteUShort(0x0000);
            return Comm.Execute(command, true);
        }

        // Selector 0x0005 sets the ramping configuration mode. It uses the same four-word shape,
        // padded with zeros in the up and down positions.
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0x1F);
            command.WriteUShort(0x0005);
            command.WriteUShort(mode);
            command.WriteUShort(0x0000);
            command.WriteUShort(0x0000);
            return Comm.Execute(command, true);
        }

        // Command 0x20 with selector byte 0x00 carries the CEX phase offset as one 16-bit word.
        // Unlike the 0x1A setters, the selector here is a single byte.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData command = new AEBusCmdData(0x20);
            command.WriteByte(0x00);
            command.WriteUShort(PhaseOffset);
            return Comm.Execute(command, true);
        }

        // The arc setters below all use command 0x24, a one-byte selector and one 16-bit value.
        // Selector 0x00 is the suppression time, and the selector alone decides which arc setting
        // the value lands in.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x00);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        // Selector 0x01 is the initial delay time. It is sent with the same byte-plus-word layout
        // as the other arc settings.
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x01);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        // Selector 0x02 is the setpoint delay time.
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x02);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        // Selector 0x03 carries the attempt count as a plain 16-bit number. No lower or upper
        // bound is applied before sending.
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x03);
            command.WriteUShort(attempts);
            return Comm.Execute(command, true);
        }

        // Selector 0x04 sets the reflected-power detection mode. The mode value is passed through
        // without interpretation.
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x04);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        // Selector 0x05 sets the external input mode.
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x05);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        // Selector 0x06 sets the RF power latch state as a 16-bit word, not a bool.
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x06);
            command.WriteUShort(state);
            return Comm.Execute(command, true);
        }

        // Selector 0x07 sets the output signal control mode.
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x07);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        // Selector 0x08 sets the reflection coefficient window.
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x08);
            command.WriteUShort(window);
            return Comm.Execute(command, true);
        }

        // Selector 0x09 takes no real value. A zero word is still written, so the frame keeps the
        // byte-plus-word layout shared by all the 0x24 setters.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x09);
            command.WriteUShort(0);
            return Comm.Execute(command, true);
        }

        // Selector 0x0A sets the gamma detection mode.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x0A);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        // Selector 0x0B sets the reflected power threshold. Its delay is set separately through
        // 0x0C.
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x0B);
            command.WriteUShort(threshold);
            return Comm.Execute(command, true);
        }

        // Selector 0x0C is the delay paired with the threshold set through 0x0B.
        public virtual int SetArcReflectedThresholdDelay(ushort delay)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x0C);
            command.WriteUShort(delay);
            return Comm.Execute(command, true);
        }

        // Selector 0x0E sets the low reflected power threshold. Its delay is set through 0x0F.
        public virtual int SetArcLowReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x0E);
            command.WriteUShort(threshold);
            return Comm.Execute(command, true);
        }

        // Selector 0x0F is the delay paired with the low threshold set through 0x0E.
        public virtual int SetArcLowReflectedThresholdDelay(ushort delay)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x0F);
            command.WriteUShort(delay);
            return Comm.Execute(command, true);
        }

        // Selectors 0x10 to 0x12 set the suppression setpoint, dwell time and ramp time. Each is a
        // single 16-bit value.
        public virtual int SetArcSuppressionSetpoint(ushort setpoint)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x10);
            command.WriteUShort(setpoint);
            return Comm.Execute(command, true);
        }

        // Selector 0x11 is the dwell time in the suppression group.
        public virtual int SetArcSuppressionDwellTime(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x11);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        // Selector 0x12 is the ramp time in the suppression group, and the last arc selector
        // written in this class.
        public virtual int SetArcSuppressionRampTime(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0x24);
            command.WriteByte(0x12);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        // Command 0x26 packs four fields into one frame: a 32-bit time, then the mode, then the
        // state-1 gamma, then the state-0 gamma. Swapping the two gamma arguments would send each
        // value to the other state, because only their position tells them apart.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AEBusCmdData command = new AEBusCmdData(0x26);
            command.WriteUInt(time);
            command.WriteUShort(mode);
            command.WriteUShort(state1Gamma);
            command.WriteUShort(state0Gamma);
            return Comm.Execute(command, true);
        }

        // Command 0x27 with selector byte 0x00 sends the watchdog timer value as one 16-bit word.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData command = new AEBusCmdData(0x27);
            command.WriteByte(0x00);
            command.WriteUShort(timer);
            return Comm.Execute(command, true);
        }

        // Command 0x28 carries only the timeout word, with no selector.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0x28);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        // Commands 0x2C and 0x2D set the lower and upper tuning frequency bounds. Each sends one
        // 32-bit value, and nothing here checks that the minimum stays below the maximum.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData command = new AEBusCmdData(0x2C);
            command.WriteUInt(freq);
            return Comm.Execute(command, true);
        }

        // This is the upper bound, sent with the same one-uint frame as the lower bound on 0x2C.
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData command = new AEBusCmdData(0x2D);
            command.WriteUInt(freq);
            return Comm.Execute(command, true);
        }

        // Command 0x2E without a state byte sends only the 32-bit start frequency.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData command = new AEBusCmdData(0x2E);
            command.WriteUInt(frequency);
            return Comm.Execute(command, true);
        }

        // Here the state is always turned into a leading byte: 0 gives 0x02, 1 gives 0x01, and any
        // other value gives 0x00. For example, state 0 with 13560000 sends 0x02 followed by that
        // uint.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData command = new AEBusCmdData(0x2E);
            if (state == 0) command.WriteByte(0x02);
            else if (state == 1) command.WriteByte(0x01);
            else command.WriteByte(0x00);

            command.WriteUInt(freq);
            return Comm.Execute(command, true);
        }

        // Command 0x30 sends the frequency mode as a single byte, with no state prefix.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData command = new AEBusCmdData(0x30);
            command.WriteByte(mode);

            return Comm.Execute(command, true);
        }

        // State 0 prefixes 0x02 and state 1 prefixes 0x01. Any other state adds no prefix, so the
        // frame is identical to the single-argument overload above.
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData command = new AEBusCmdData(0x30);

            if (state == 0) command.WriteByte(0x02);
            else if (state == 1) command.WriteByte(0x01);

            command.WriteByte(mode);

            return Comm.Execute(command, true);
        }

        // Command 0x3A without a state sends only the 32-bit retuning threshold.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData command = new AEBusCmdData(0x3A);
            command.WriteUInt(threshold);

            return Comm.Execute(command, true);
        }

        // The state byte maps 0 to 0x02 and 1 to 0x01. Any other value maps to 0x03 here, not 0x00
        // as in SetTuningStartFrequency and SetTuneDelay.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData command = new AEBusCmdData(0x3A);
            if (state == 0) command.WriteByte(0x02);
            else if (state == 1) command.WriteByte(0x01);
            else command.WriteByte(0x03);
            command.WriteUInt(threshold);

            return Comm.Execute(command, true);
        }

        // Command 0x3C without a state sends only the 32-bit tune delay.
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData command = new AEBusCmdData(0x3C);
            command.WriteUInt(time);

            return Comm.Execute(command, true);
        }

        // This uses the same state mapping as SetTuningStartFrequency: 0 gives 0x02, 1 gives 0x01,
        // and anything else gives 0x00, always followed by the 32-bit delay.
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(0x3C);

            if (state == 0) command.WriteByte(0x02);
            else if (state == 1) command.WriteByte(0x01);
            else command.WriteByte(0);

            command.WriteUInt(delay);

            return Comm.Execute(command, true);
        }

        // Command 0x3D without a state sends only the 32-bit fixed frequency.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData command = new AEBusCmdData(0x3D);
            command.WriteUInt(frequency);
            return Comm.Execute(command, true);
        }

        // State 0 prefixes 0x02 and state 1 prefixes 0x01. Any other state sends the bare
        // frequency, the same frame as the overload above.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData command = new AEBusCmdData(0x3D);
            if (state == 0) command.WriteByte(0x02);
            else if (state == 1) command.WriteByte(0x01);
            command.WriteUInt(frequency);
            return Comm.Execute(command, true);
        }

        // The command is sent only after the user answers Yes. Any other answer returns 0 without
        // sending, so a return of 0 can mean either that the user declined or that the reset
        // command returned 0.
        public virtual int Reset()
        {
            if (VFP.Forms.AEMessageBox.Show("Reset Microprocesser?", VFP.Forms.MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
            {
                return 0;
            }

            // Command 0x42 carries the fixed byte 0xAA as its only payload.
            AEBusCmdData command = new AEBusCmdData(0x42);
            command.WriteByte(0xAA);
            int ret = Comm.Execute(command, true);
            // OnResetting is raised only when Execute returns 0. Any other result is returned to
            // the caller without raising the event.
            if (ret == 0)
            {
                this.OnResetting();
            }
            return ret;
        }

        // Unlock passes the fixed level 0x04 to UnlockAdvanced. It raises OnUnlocked only when
        // that call returns 0, and returns the same code either way.
        public override int Unlock()
        {
            int retVal = this.UnlockAdvanced(0x04);
            if (retVal == 0)
            {
                OnUnlocked();
            }
            return retVal;
        }

        // Command 0x45 sends a constant selector byte 0x01, then the address, rate and interface
        // bytes in that order.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData command = new AEBusCmdData(0x45);
            command.WriteByte(0x01);
            command.WriteByte(address);
            command.WriteByte(rate);
            command.WriteByte(serialInterface);

            int retVal = Comm.Execute(command, true);

            return retVal;
        }

        // Command 0x46 sends seven single bytes from the smallest unit up: seconds, minutes,
        // hours, day of week, day, month, year. The device reads the fields by position, so this
        // order must match it.
        public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
        {
            AEBusCmdData command = new AEBusCmdData(0x46);

            command.WriteByte(Time.Seconds);
            command.WriteByte(Time.Minutes);
            command.WriteByte(Time.Hours);
            command.WriteByte(Time.DayOfWeek);
            command.WriteByte(Time.Day);
            command.WriteByte(Time.Month);
            command.WriteByte(Time.Year);

            return Comm.Execute(command, true);
        }

        // The network setters use command 0x47 with a one-byte selector. Selector 0x00 is the IP
        // address, and the array is written as given, with its length not checked here.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData(0x47);

            command.WriteByte(0x00);
            command.WriteByteArray(address);

            return Comm.Execute(command, true);
        }

        // Selector 0x01 is the default gateway, using the same array layout as the IP address.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData(0x47);

            command.WriteByte(0x01);
            command.WriteByteArray(address);

            return Comm.Execute(command, true);
        }

        // Selector 0x02 is the subnet mask.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData(0x47);

            command.WriteByte(0x02);
            command.WriteByteArray(address);

            return Comm.Execute(command, true);
        }

        // Selector 0x05 carries the DHCP flag, written through WriteBool.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData(0x47);

            command.WriteByte(0x05);
            command.WriteBool(enabled);

            return Comm.Execute(command, true);
        }

        // This takes no arguments and sends selector 0x38 followed by the fixed bytes 0x05, 0x01
        // and 0x00.
        public virtual int SetConfigMode()
        {
            AEBusCmdData command = new AEBusCmdData(0x47);

            command.WriteByte(0x38);
            command.WriteByte(0x05);
            command.WriteByte(0x01);
            command.WriteByte(0x00);

            return Comm.Execute(command, true);
        }

        // Selector 0xC8 is followed by the name, in whatever string encoding WriteString uses.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData command = new AEBusCmdData(0x47);

            command.WriteByte(0xC8);
            command.WriteString(name);

            return Comm.Execute(command, true);
        }

        // Selector 0xCA is the DNS server address, written as a raw byte array.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData(0x47);

            command.WriteByte(0xCA);
            command.WriteByteArray(address);

            return Comm.Execute(command, true);
        }

        // Selector 0xCB carries the DNS configuration as one 16-bit word.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData command = new AEBusCmdData(0x47);

            command.WriteByte(0xCB);
            command.WriteUShort(config);

            return Comm.Execute(command, true);
        }

        // Command 0x50 addresses a DAC by device byte and channel byte, then sends the 16-bit
        // value.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData command = new AEBusCmdData(0x50);

            command.WriteByte(device);
            command.WriteByte(channel);
            command.WriteUShort(value);

            return Comm.Execute(command, true);
        }

        // The masked flag goes first and the fault code second, the reverse of the argument order.
        // Both fields must stay in this order for the device to read them correctly.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData command = new AEBusCmdData(0x52);
            command.WriteBool(masked);
            command.WriteUShort(code);

            return Comm.Execute(command, true);
        }

        // Command 0x53 selector 0x00 writes the user card output latch byte. Selector 0x01, used
        // below, writes the LED panel latch instead.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData command = new AEBusCmdData(0x53);
            command.WriteByte(0x00);
            command.WriteByte(data);

            return Comm.Execute(command, true);
        }

        // Selector 0x01 on command 0x53 targets the LED panel latch.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData command = new AEBusCmdData(0x53);
            command.WriteByte(0x01);
            command.WriteByte(data);

            return Comm.Execute(command, true);
        }

        // Command 0x57 chooses its operation through the SubCommand property rather than a payload
        // byte. Sub-command 0x01 resets the statistics and still sends a zero word.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData command = new AEBusCmdData(0x57);
            command.SubCommand = 0x01;
            command.WriteUShort(0x0000);
            return Comm.Execute(command, true);
        }

        // Sub-command 0x02 has a fixed layout: state word, a zero uint, the 32-bit address, the
        // offset word, a zero word, the value word, and a final zero word. For example, state 1,
        // address 0x100, offset 2 and value 7 sends 1, 0, 0x100, 2, 0, 7, 0.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData command = new AEBusCmdData(0x57);
            command.SubCommand = 0x02;
            command.WriteUShort(state);
            command.WriteUInt(0);
            command.WriteUInt(address);
            command.WriteUShort(offset);
            command.WriteUShort(0);
            command.WriteUShort(value);
            command.WriteUShort(0);
            return Comm.Execute(command, true);
        }

        // Sub-command 0x05 sends the destination word, then signed gain and signed offset.
        // Negative values therefore go out as two's-complement words.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData command = new AEBusCmdData(0x57);
            command.SubCommand = 0x05;
            command.WriteUShort(destination);
            command.WriteShort(gain);
            command.WriteShort(offset);

            return Comm.Execute(command, true);
        }

        // Sub-command 0x06 uses the same destination, gain and offset layout as 0x05, but for
        // forward power. Only the sub-command number differs.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData command = new AEBusCmdData(0x57);
            command.SubCommand = 0x06;
            command.WriteUShort(destination);
            command.WriteShort(gain);
            command.WriteShort(offset);

            return Comm.Execute(command, true);
        }
    }
}
