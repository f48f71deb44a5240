/*
 * Builds and sends the device's configuration set commands. Each public method creates an
 * AEBusCmdData packet for a fixed command number, writes its fields in a fixed order and passes
 * the packet to Comm.Execute, returning the integer status unchanged. Several settings share one
 * command number: the pulsing, arc, ramp and network groups each write a leading selector first to
 * tell their settings apart. Overloads that take a state turn it into a different selector or
 * prefix byte before the value. A few methods keep local state or raise notifications, and they do
 * so only when the status is 0.
 */
using System;
using VFP.Forms;
using VFP.Forms.Configuration.RTC;
using System.Threading;
using System.Windows.Forms;

namespace VFP.Devices
{
	internal partial class Device_7434693_A00 : AEDevice,
		VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint,
		VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode,
		VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias,
		VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings,
		VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard,
		VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
		VFP.Forms.Configuration.Network.INetwork,
		VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic,
		VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
		VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep,
		VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip,
		VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IContinuousSweep,
		VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
		VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
		VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition,
		VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
		VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
		VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
		VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulsingRamp,
		VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
		VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
		VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
		VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
		VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
		VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost,
		VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
		VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
		VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
		VFP.Forms.Configuration.SerialPort.ISerialPort,
		VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, VFP.Forms.Configuration.AutoStability.IAutoStability,
		VFP.Forms.Configuration.Recipe.IRecipe,
		VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
		VFP.Forms.Configuration.IMD.IIMDControl,
		VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
		VFP.Forms.Configuration.ArcManagement.IArcStatus,
		VFP.Forms.Configuration.RTC.IRealTimeClock,
		VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale,
		VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
		VFP.Forms.Configuration.CEX.ICexControl,
		VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
		VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
		VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
		VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
		VFP.Forms.Configuration.SyncTech.ISyncTech,
		VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor,
		VFP.Forms.DataLogging.ICustomerInternalDataLogging,
		VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
		VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ,
		VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit,
		VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider,
		VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
		VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
		VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
		VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
		VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
		VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
		VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
		VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData,
		VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
		VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
		VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4,
		VFP.Forms.Technical.LEDPanel.ILEDPanel,
		VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
		VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
		VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
		VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
		VFP.Forms.ConfigFileEditor.IConfigFile,
		VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog,
		VFP.Forms.ResetStatistics.IResetStatistics,
		VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent,
		VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging,
		VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun,
		VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton{
		// Command 21 payload is recipe, a selector byte of 1, step, a parameter byte of 6 and the
		// 32-bit frequency, in that order. The device reads fields by position, so the write order
		// must not change. This overload always sends selector 1, which gives the same bytes the
		// state overload sends for any nonzero state.
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(21);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(6);
			data.WriteInt(frequency);
			return Comm.Execute(data, true);
		}
		// Same layout as the overload above, but the selector comes from state: 0 sends 2 and
		// every other value sends 1. Example: recipe 3, step 2, state 0 writes the bytes 3, 2, 2,
		// 6 and then the four-byte frequency.
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(21);
			data.WriteByte(recipe);
			if (state == 0) {
				data.WriteByte(2);
			} else {
				data.WriteByte(1);
			}
			data.WriteByte(step);
			data.WriteByte(6);
			data.WriteInt(frequency);
			return Comm.Execute(data, true);
		}
		// Command 26 carries the pulsing settings. Each setter writes a 16-bit selector first and
		// then the value.
		public virtual int SetPulseMasterSlaveMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteShort(1);
			data.WriteUShort(mode);
			// The zero word after the 16-bit mode makes the payload after the selector as long as
			// in the setters that write one 32-bit value, such as SetPulseSyncInputDelay.
			data.WriteShort(0);

			int status = Comm.Execute(data, true);
			// PulseMasterSlaveMode is updated only when Execute returns 0. The cached value
			// therefore keeps the last mode the device accepted, and a failed send leaves it
			// unchanged.
			if (status == 0) PulseMasterSlaveMode = mode;
			return status;
		}
		// Selector 2, followed by the 16-bit on/off value and zero padding. No cached state is
		// touched, unlike SetPulseMasterSlaveMode.
		public virtual int SetPulseSyncOutput(ushort onOff) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteShort(2);
			data.WriteUShort(onOff);
			data.WriteShort(0);

			return Comm.Execute(data, true);
		}
		// Selector 4 takes a full 32-bit delay, so no padding word follows.
		public virtual int SetPulseSyncInputDelay(uint delay) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteShort(4);
			data.WriteUInt(delay);

			return Comm.Execute(data, true);
		}
		// Selector 5, then the value and padding, in the same shape as the other 16-bit pulsing
		// setters.
		public virtual int SetPulseMemoryMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteShort(5);
			data.WriteUShort(mode);
			data.WriteShort(0);

			return Comm.Execute(data, true);
		}
		public virtual int SetPulseExplicitEnableMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			// Selector 6 is written with WriteUShort rather than WriteShort. For a small positive
			// constant both give the same 16-bit pattern.
			data.WriteUShort(6);
			data.WriteUShort(mode);
			data.WriteShort(0);

			return Comm.Execute(data, true);
		}
		public virtual int SetPulseEnabled(bool enabled) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteUShort(7);
			// Convert.ToUInt16 maps true to 1 and false to 0. That value is sent under selector 7
			// with zero padding.
			data.WriteUShort(Convert.ToUInt16(enabled));
			data.WriteShort(0);

			return Comm.Execute(data, true);
		}
		public virtual int SetPulseArcManagementMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteShort(8);
			data.WriteUShort(mode);
			data.WriteShort(0);

			int status = Comm.Execute(data, true);
			// PulseArcMode mirrors the device only after a 0 status, like PulseMasterSlaveMode
			// above.
			if (status == 0) PulseArcMode = mode;
			return status;
		}
		// Selector 9 with a 32-bit time. This is the same packet the state overload sends for any
		// nonzero state.
		public virtual int SetSlaveMaxOnTime(uint time) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteShort(9);
			data.WriteUInt(time);

			return Comm.Execute(data, true);
		}
        // state 0 picks selector 19 and any other value picks selector 9. SetSlaveMaxOnTime(1, t)
        // therefore sends the same bytes as SetSlaveMaxOnTime(t).
        public virtual int SetSlaveMaxOnTime(int state, uint time) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
            if (state == 0) {
                data.WriteShort(19);
            }
            else {
                data.WriteShort(9);
            }
			
            data.WriteUInt(time);

            return Comm.Execute(data, true);
        }
		// Selector 10, then the mode and a padding word, all written with WriteUShort.
		public virtual int SetPulseSyncOutputMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteUShort(10);
			data.WriteUShort(mode);
			data.WriteUShort(0);

			return Comm.Execute(data, true);
		}
		// Selector 11 with a 32-bit duty cycle value, so no padding word follows.
		public virtual int SetPulseSlaveDutyCycle(uint cycle) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteUShort(11);
			data.WriteUInt(cycle);

            return Comm.Execute(data, true);
		}
		// state 0 sends selector 13 and any other state sends selector 12, followed by the 32-bit
		// delay in both cases.
		public virtual int SetPulseSyncDelay(int state, uint delay) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
            if (state == 0) 
            {
                data.WriteUShort(13);
            }
            else 
            {
                data.WriteUShort(12);
            }

			data.WriteUInt(delay);

			return Comm.Execute(data, true);
		}
		// Selector 18, then the 16-bit timeout and zero padding.
		public virtual int SetPulseSyncInputFaultTimeout(ushort timeout) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteUShort(18);
			data.WriteUShort(timeout);
			data.WriteUShort(0);

            return Comm.Execute(data, true);
		}
		// Selectors 20, 21 and 22 address three separate sync output delays with the same 32-bit
		// layout. Only the selector differs between these three methods.
		public virtual int SetPulseSyncOutput0Delay(uint delay) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteUShort(20);
			data.WriteUInt(delay);

            return Comm.Execute(data, true);
		}
		public virtual int SetPulseSyncOutput1Delay(uint delay) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteUShort(21);
			data.WriteUInt(delay);

            return Comm.Execute(data, true);
		}
		public virtual int SetPulseSyncOutput2Delay(uint delay) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(26);
			data.WriteUShort(22);
			data.WriteUInt(delay);

            return Comm.Execute(data, true);
		}
		// Command 28 carries only the 16-bit recipe number, with no selector.
		public virtual int SetActiveRecipe(ushort ActiveRecipe) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(28);

			data.WriteUShort(ActiveRecipe);

			return Comm.Execute(data, true);
		}
		// This command 31 payload is three 16-bit values with no separate selector. Its first word
		// is mode itself, in the position where the other command 31 setters put their selector.
		public virtual int SetRampParameters(ushort mode, ushort up, ushort down) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(31);
			data.WriteUShort(mode);
			data.WriteUShort(up);
			data.WriteUShort(down);

			return Comm.Execute(data, true);
		}
        // state 1 writes 1 and state 0 writes 4 before mode, up and down. Any other state writes
        // nothing there, so the packet then matches the three-argument overload.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(31);

            if (state == 1) {
                data.WriteUShort(1);
            }
            else if (state == 0) {
                data.WriteUShort(4);
            }

            data.WriteUShort(mode);
            data.WriteUShort(up);
            data.WriteUShort(down);

            return Comm.Execute(data, true);
        }
		// Selector 2 and the mode, padded with two zero words. This gives the payload the same
		// four-word size as SetRampParameters with a state.
		public virtual int SetRampMemoryMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(31);
			data.WriteUShort(2);
			data.WriteUShort(mode);
			data.WriteUShort(0);
			data.WriteUShort(0);

			return Comm.Execute(data, true);
		}
		// Selector 5 with the same four-word shape: selector, mode and two zero words.
		public virtual int SetRampingConfigurationMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(31);
			data.WriteUShort(5);
			data.WriteUShort(mode);
			data.WriteUShort(0);
			data.WriteUShort(0);

			return Comm.Execute(data, true);
		}
		// Command 32 uses a byte selector, 0 here, followed by the 16-bit offset.
		public virtual int SetCexPhaseOffset(ushort PhaseOffset) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(32);

			data.WriteByte(0);//phase
			data.WriteUShort(PhaseOffset);

			return Comm.Execute(data, true);
		}
		// Command 36 groups the arc settings: a one-byte selector followed by one 16-bit value.
		// Each arc setter below differs only in its selector byte and in what it passes as the
		// value.
		public virtual int SetArcSuppressionTime(ushort time) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(0);
			data.WriteUShort(time);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcInitialDelayTime(ushort time) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(1);
			data.WriteUShort(time);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcSetpointDelayTime(ushort time) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(2);
			data.WriteUShort(time);

			return Comm.Execute(data, true);
		}
		// Selector 3. The attempt count is sent exactly as given, with no range check in this
		// method.
		public virtual int SetArcNumberOfAttempts(ushort attempts) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(3);
			data.WriteUShort(attempts);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcReflectedPowerDetectionMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(4);
			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcExternalInputMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(5);
			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcRFPowerLatchState(ushort state) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(6);
			data.WriteUShort(state);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcOutputSignalControl(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(7);
			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcReflectionCoefficientWindow(ushort window) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(8);
			data.WriteUShort(window);

			return Comm.Execute(data, true);
		}
		// Selector 9 with a zero value. The method takes no argument, but it still writes the
		// value word so the payload keeps the selector-plus-word shape of the group.
		public virtual int ResetCumulativeArcEvents() {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(9);
			data.WriteUShort(0);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcGammaDetectionMode(ushort mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(10);
			data.WriteUShort(mode);

			return Comm.Execute(data, true);
		}
		// Selectors 11 and 12 set the reflected power threshold and its delay. Selectors 14 and 15
		// further down set the low threshold and its delay with the same layout.
		public virtual int SetArcReflectedPowerThreshold(ushort threshold) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(11);
			data.WriteUShort(threshold);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcReflectedThresholdDelay(ushort delay) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(12);
			data.WriteUShort(delay);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcLowReflectedPowerThreshold(ushort threshold) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(14);
			data.WriteUShort(threshold);

			return Comm.Execute(data, true);
		}
		public virtual int SetArcLowReflectedThresholdDelay(ushort delay) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(36);
			data.WriteByte(15);
			data.WriteUShort(delay);

			return Comm.Execute(data, true);
		}
		// Command 38 packs a 32-bit time and three 16-bit words: mode, then the state 1 gamma,
		// then the state 0 gamma. The parameter order matches the write order, so callers must not
		// swap the two gamma arguments.
		public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma,ushort state0Gamma) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(38);
			data.WriteUInt(time);
			data.WriteUShort(mode);
			data.WriteUShort(state1Gamma);
			data.WriteUShort(state0Gamma);

			return Comm.Execute(data, true);
		}
		// Command 39 with byte selector 0, followed by the 16-bit timer.
		public virtual int SetWatchdogTimer(ushort timer) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(39);
			data.WriteByte(0);
			data.WriteUShort(timer);

			return Comm.Execute(data, true);
		}
		// Command 40 sends the 16-bit timeout alone, with no selector.
		public virtual int SetAEBusTimeOut(ushort time) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(40);
			data.WriteUShort(time);

			return Comm.Execute(data, true);
		}
		// Commands 44 and 45 each take one 32-bit frequency with no selector. The two limits are
		// sent separately, and nothing here checks that the minimum is below the maximum.
		public virtual int SetMinimumTuningFrequency(uint freq) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(44);
			data.WriteUInt(freq);

			return Comm.Execute(data, true);

		}
		public virtual int SetMaximumTuningFrequency(uint freq) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(45);
			data.WriteUInt(freq);

			return Comm.Execute(data, true);
		}
		// Command 46 without a state byte. The overload below inserts one before the frequency.
		public virtual int SetTuningStartFrequency(uint frequency) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(46);
			data.WriteUInt(frequency);

			return Comm.Execute(data, true);
		}
        // state 0 sends 2, state 1 sends 1, and any other state sends 0, then the 32-bit
        // frequency. Example: state 5 writes byte 0 followed by the four frequency bytes.
        public virtual int SetTuningStartFrequency(int state, uint freq) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(46);

            if (state == 0) {
                data.WriteByte(2);
            }
            else if (state == 1) {
                data.WriteByte(1);
            }
            else {
                data.WriteByte(0);
            }

            data.WriteUInt(freq);

            return Comm.Execute(data, true);
        }
		// Command 48 carries a single mode byte.
		public virtual int SetFrequencyMode(byte mode) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(48);
			data.WriteByte(mode);

			return Comm.Execute(data, true);
		}
        // state 0 sends 2 and state 1 sends 1 before the mode. Other states add no prefix byte,
        // which gives the single-byte packet of the overload above.
        public virtual int SetFrequencyMode(int state, byte mode) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(48);
            if (state == 0) {
                data.WriteByte(2);
            }
            else if (state == 1) {
                data.WriteByte(1);
            }
            data.WriteByte(mode);

            return Comm.Execute(data, true);
        }
		// Command 58 with a 32-bit threshold and no prefix.
		public virtual int SetRetuningThreshold(uint threshold) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(58);
			data.WriteUInt(threshold);

			return Comm.Execute(data, true);
		}
        // state 0 sends 2, state 1 sends 1 and every other state sends 3. This is the only state
        // mapping in this group whose fallback is 3 rather than 0 or no byte.
        public virtual int SetRetuningThreshold(int state, uint threshold) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(58);

            if (state == 0) {
                data.WriteByte(2);
            }
            else if (state == 1) {
                data.WriteByte(1);
            }
            else {
                data.WriteByte(3);
            }
            data.WriteUInt(threshold);

            return Comm.Execute(data, true);
        }
		// Command 60 with a 32-bit time and no prefix.
		public virtual int SetTuneDelay(uint time) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(60);
			data.WriteUInt(time);

			return Comm.Execute(data, true);
		}
        // Same mapping as SetTuningStartFrequency: 0 becomes 2, 1 stays 1, and anything else
        // becomes 0. The byte comes before the 32-bit delay.
        public virtual int SetTuneDelay(int state, uint delay) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(60);

            if (state == 0) {
                data.WriteByte(2);
            }
            else if (state == 1) {
                data.WriteByte(1);
            }
            else {
                data.WriteByte(0);
            }

            data.WriteUInt(delay);

            return Comm.Execute(data, true);
        }
		// Command 61 with a 32-bit frequency and no prefix.
		public virtual int SetFixedFrequency(uint frequency) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(61);
			data.WriteUInt(frequency);

			return Comm.Execute(data, true);
		}
        // state 0 becomes 2 and state 1 stays 1. Other states add no prefix byte, so the packet
        // equals the overload above.
        public virtual int SetFixedFrequency(int state, uint frequency) {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(61);
            if (state == 0) {
                data.WriteByte(2);
            }
            else if (state == 1) {
                data.WriteByte(1);
            }
            data.WriteUInt(frequency);

            return Comm.Execute(data, true);
        }
		// The user must confirm in a modal box first. Any answer but Yes returns 0 without
		// sending, so a 0 result alone does not show that a reset was sent.
		public virtual int Reset() {
			if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes) {
				return 0;
			}
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(66);
			data.WriteByte(0xAA);
			int status = Comm.Execute(data, true);
			// OnResetting runs only after the device accepted the command, so listeners are not
			// told of a reset that failed.
			if (status == 0) {
				OnResetting();
			}
			return status;
		}
		// Passes 4 to UnlockAdvanced and raises OnUnlocked only when that call returns 0. A
		// nonzero status is returned without any notification.
		public override int Unlock() {
			int status = UnlockAdvanced(4);
			if (status == 0) {
				OnUnlocked();
			}
			return status;
		}
		// Command 69 writes a fixed 1 first, then the address, rate and interface bytes in that
		// order.
		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(69);
			data.WriteByte(1);
			data.WriteByte(address);
			data.WriteByte(rate);
			data.WriteByte(serialInterface);

			return Comm.Execute(data, true);
		}
		// Command 70 sends seven bytes from Time in order from seconds to year. Each field is
		// written as a single byte.
		public virtual int SetTime(RTC Time) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(70);
			data.WriteByte(Time.Seconds);
			data.WriteByte(Time.Minutes);
			data.WriteByte(Time.Hours);
			data.WriteByte(Time.DayOfWeek);
			data.WriteByte(Time.Day);
			data.WriteByte(Time.Month);
			data.WriteByte(Time.Year);

			return Comm.Execute(data, true);
		}
		// Command 71 holds the network settings: a selector byte, then the value. The address
		// array is written as given, and its length is not checked here.
		public virtual int SetIPAddress(byte[] address) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(71);
			data.WriteByte(0);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}
		public virtual int SetDefaultGateway(byte[] address) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(71);
			data.WriteByte(1);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}
		public virtual int SetSubnetMask(byte[] address) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(71);
			data.WriteByte(2);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}
		// Selector 5 followed by the flag, encoded however WriteBool writes a boolean.
		public virtual int SetDHCPEnable(bool enabled) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(71);
			data.WriteByte(5);
			data.WriteBool(enabled);
			return Comm.Execute(data, true);
		}
		// Unlike the other command 71 setters, this one takes no argument and writes four fixed
		// bytes.
		public virtual int SetConfigMode() {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(71);
			data.WriteByte(0x38);
			data.WriteByte(5);
			data.WriteByte(1);
			data.WriteByte(0);
			return Comm.Execute(data, true);
		}
		// Selector 200, followed by the name as WriteString encodes it.
		public virtual int SetDomainName(string name) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(71);
			data.WriteByte(200);
			data.WriteString(name);
			return Comm.Execute(data, true);
		}
		// Selector 202 with the DNS address array, written as given like the other addresses.
		public virtual int SetDNSIPAddress(byte[] address) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(71);
			data.WriteByte(202);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}
		// Selector 203 with a 16-bit configuration word.
		public virtual int SetDNSConfiguration(ushort config) {
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(71);
			data.WriteByte(203);
			data.WriteUShort(config);
			return Comm.Execute(data, true);
		}
	}
}
