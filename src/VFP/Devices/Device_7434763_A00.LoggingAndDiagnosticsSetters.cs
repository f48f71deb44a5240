/*
 * Builds and sends the device's write, setup and manufacturing commands. Each method creates an
 * AEBusCmdData for one command byte, which is mostly 0x57 with a SubCommand selector. It appends
 * fields in a fixed order and returns the int result of Comm.Execute(cmd, true) unchanged. The
 * order of the Write calls is the frame layout, so moving one line changes what the device
 * receives. The methods share no state besides Comm. The signed EEPROM write chains four commands
 * and stops at the first nonzero result, and two methods return -1 without sending when their
 * input is too long.
 */
using System;

namespace VFP.Devices {
	partial class Device_7434763_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
		Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Input.IRegulationModeMultiLevelPulsing,
		Forms.Main.Input.IRegulationMode, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpoint,
		Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo,
		Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus,
		Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard,
		Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork,
		Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
		Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits,
		Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryMode,
		Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.Recipe.IRecipeOperation, Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
		Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty, Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
		Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.PIN.IPINReadOnly,
		Forms.Configuration.PIN.IExtendedPINReadOnly, Forms.Configuration.ArcManagement.IArcConfiguration,
		Forms.Configuration.ArcManagement.IArcConfigurationCustom, Forms.Configuration.ArcManagement.IArcStatus,
		Forms.Configuration.CEX.ICexControl, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
		Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing,
		Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseMeasurementDelays,
		Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
		Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
		Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
		Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
		Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition,
		Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic,
		Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing, Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencySkip,
		Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain,
		Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, Forms.Configuration.Frequency.IFrequencyTuningMode,
		Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
		Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Forms.Configuration.Frequency.ITuningDelayEvent,
		Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale,
		Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, Forms.Configuration.General.ISetpointChangeMaskTime,
		Forms.Configuration.General.IUnlockedFaultLatchState, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.ConfigFile.IDeviceConfig,
		Forms.Configuration.SyncTech.ISyncTech, Forms.SmithChart.ISmithChart, Forms.Logging.ILogging, Forms.Monitor.IMonitor,
		Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
		Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ,
		Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit, Forms.Technical.PIN.ITemporaryPINEdit,
		Forms.Technical.PIN.IExtendedTemporaryPINEdit, Forms.Technical.ControlLoop.ILoopOperation, Forms.Technical.ControlLoop.IDACSlider,
		Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
		Forms.Technical.SPIBusADCData.IMainBoostADC, Forms.Technical.SPIBusADCData.IBuckADC, Forms.Technical.SPIBusADCData.IRFControlADC,
		Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors,
		Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IOutputLatchData,
		Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
		Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC,
		Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IBoostThermistor,
		Forms.Technical.Thermistor.IBuckThermistor, Forms.Technical.Thermistor.IRFControlThermistor, Forms.Technical.DMA.IRegisterEditorDualPulsing,
		Forms.Technical.DMA.IDCSectionFPGA, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
		Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4,
		Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanSmokeDetector2, Forms.Technical.LEDPanel.ILEDPanel,
		Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageCurrent, Forms.Technical.DCSection.IBuckLEM,
		Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
		Forms.Technical.DCFaultLog.IDCFaultLog, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM,
		Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog,
		Forms.ResetStatistics.IResetStatistics, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging,
		Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.ConfigFileEditor.IConfigFile,
		Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton, Forms.AutoRun.IAutoRunDualPulsing,
		Forms.AutoRun.IAutoRun {
		//*****User Card*****
		#region User Card
		public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset) {
			// The frame is the destination, then gain and offset, both signed. The DC bias variant
			// below differs in subcommand and in writing gain unsigned.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x08;
			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, ushort gain, short offset) {
			// Same frame as the delivered-power call, except for subcommand 0x0A and an unsigned
			// gain, so the accepted range is 0 to 65535 rather than -32768 to 32767.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x0A;
			cmd.WriteUShort(destination);
			cmd.WriteUShort(gain);
			cmd.WriteShort(offset);
			return Comm.Execute(cmd, true);
		}
		#endregion
		//*****Tuning Log*****
		public virtual int SetTuningLogMode(ushort mode) {
			// Subcommand 0x0B takes an action word first: 1 sets the mode here, 2 starts logging
			// and 3 stops it. The mode and a zero word follow.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x0B;
			cmd.WriteUShort(0x0001);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}
		public virtual int StartTuneLogging(ushort mode) {
			// Same frame as SetTuningLogMode except the action word is 2, so the mode travels with
			// the start request.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x0B;
			cmd.WriteUShort(0x0002);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}
		public virtual int StopTuneLogging() {
			// The stop action carries no mode. A single zero uint follows the action word instead
			// of the mode and zero ushort used by the other two actions.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x0B;
			cmd.WriteUShort(0x0003);
			cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}
		//*****Cooling*****
		public virtual int SetFansEnabled(ushort fanSelection, bool enabled) {
			// The fan selection word comes first, then the state word.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x0E;
			cmd.WriteUShort(fanSelection);
			// The wire value is the inverse of the flag: enabled sends 0 and disabled sends 1.
			if (enabled) {
				cmd.WriteUShort(0);
			}
			else {
				cmd.WriteUShort(1);
			}
			return Comm.Execute(cmd, true);
		}
		//*****Data Logging*****
		//Internal Logging
		public virtual int SetInternalLoggingEnabled(bool enabled) {
			// Subcommand 0x15 frames are a log selector byte, then an action byte, then a uint
			// value. The selector is 0 for the internal log and 1 for the communication log. The
			// action is 0 enable, 1 reset, 2 restore defaults, 3 memory mode, 4 buffer mode and 5
			// process status mask.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			if (enabled) {
				// The bool is sent as a full uint, 1 or 0, so the frame length matches the other
				// 0x15 actions.
				cmd.WriteUInt(1);
			}
			else {
				cmd.WriteUInt(0);
			}
			return Comm.Execute(cmd, true);
		}
		public virtual int SetCommunicationLoggingEnabled(bool enabled) {
			// Same as SetInternalLoggingEnabled with the selector byte switched to 1.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(1);
			cmd.WriteByte(0);
			if (enabled) {
				cmd.WriteUInt(1);
			}
			else {
				cmd.WriteUInt(0);
			}
			return Comm.Execute(cmd, true);
		}
		public virtual int ResetInternalLogDataRAM() {
			// Action 1 is reset. The trailing uint picks the memory: 0 here for RAM, and 1 in the
			// NVSRAM variants below.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(0);
			cmd.WriteByte(1);
			cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}
		public virtual int ResetCommunicationLogDataRAM() {
			// The communication-log counterpart of the RAM reset: selector 1, action 1, value 0.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(1);
			cmd.WriteByte(1);
			cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}
		public virtual int ResetInternalLogDataNVSRAM() {
			// Identical to ResetInternalLogDataRAM except for the trailing value 1.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(0);
			cmd.WriteByte(1);
			cmd.WriteUInt(1);
			return Comm.Execute(cmd, true);
		}
		public virtual int ResetCommunicationLogDataNVSRAM() {
			// Selector 1, action 1, value 1, the communication-log counterpart of the NVSRAM
			// reset.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(1);
			cmd.WriteByte(1);
			cmd.WriteUInt(1);
			return Comm.Execute(cmd, true);
		}
		public virtual int RestoreInternalLoggingDefaultConfiguration() {
			// Action 2 restores defaults. The trailing value is fixed at 1 for both logs.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(0);
			cmd.WriteByte(2);
			cmd.WriteUInt(1);//ALTEVEL Data
			return Comm.Execute(cmd, true);
		}
		public virtual int RestoreCommunicationLoggingDefaultConfiguration() {
			// The communication-log counterpart of the restore above: selector 1, action 2, value
			// 1.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(1);
			cmd.WriteByte(2);
			cmd.WriteUInt(1);//ALTEVEL Data
			return Comm.Execute(cmd, true);
		}
		public virtual int SetInternalLoggingMemoryMode(uint mode) {
			// Action 3. The caller's mode is passed through unchecked as the uint value.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(0);
			cmd.WriteByte(3);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetCommunicationLoggingMemoryMode(uint mode) {
			// Selector 1 with action 3, with the mode passed through unchecked.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(1);
			cmd.WriteByte(3);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetInternalLoggingMemoryBufferMode(uint mode) {
			// Action 4. The caller's mode is sent unchecked, as with the memory mode.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(0);
			cmd.WriteByte(4);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode) {
			// Selector 1 with action 4, with the caller's value sent unchecked.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(1);
			cmd.WriteByte(4);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetInternalLoggingProcessStatusMask(uint mask) {
			// Action 5 exists only for the internal log here. The whole 32-bit mask goes out as
			// given.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x15;
			cmd.WriteByte(0);
			cmd.WriteByte(5);
			cmd.WriteUInt(mask);
			return Comm.Execute(cmd, true);
		}
		//Logging Events
		public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl,
			byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData) {
			// A null commandData throws here on .Length. More than 16 bytes returns -1 and nothing
			// is sent, which also keeps the length byte cast below from truncating.
			if (commandData.Length > 16) return -1;
			// The frame is nine fixed setting bytes, then a length byte, then exactly that many
			// command bytes with no padding. For example, 3 data bytes produce a length byte of 3
			// followed by those 3 bytes.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x16;
			cmd.WriteByte(eventNumber);
			// The enabled flag is written with WriteBool, unlike the log enables above that send a
			// uint.
			cmd.WriteBool(enabled);
			cmd.WriteByte(polarity);
			cmd.WriteByte(listControl);
			cmd.WriteByte(timeBase);
			cmd.WriteByte(preTriggerEvents);
			cmd.WriteByte(postTriggerEvents);
			cmd.WriteByte(rfLoggingMode);
			cmd.WriteByte(commandNumber);
			cmd.WriteByte((byte)commandData.Length);
			cmd.WriteByteArray(commandData);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled) {
			// Subcommand 0x17 is a port selector byte followed by a 0x01 or 0x00 state byte. The
			// three methods differ only in the selector, 0x01, 0x02 or 0x04, and each call changes
			// one port.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x17;
			cmd.WriteByte(0x01);
			if (enabled) cmd.WriteByte(0x01);
			else cmd.WriteByte(0x00);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled) {
			// Selector 0x02 with the same state byte as the host port call.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x17;
			cmd.WriteByte(0x02);
			if (enabled) cmd.WriteByte(0x01);
			else cmd.WriteByte(0x00);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled) {
			// Selector 0x04, again followed by a single state byte.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x17;
			cmd.WriteByte(0x04);
			if (enabled) cmd.WriteByte(0x01);
			else cmd.WriteByte(0x00);
			return Comm.Execute(cmd, true);
		}
		//*****Sweep Log*****
		public virtual int SetSweepLogFreeze(bool freeze) {
			// Subcommand 0x1B is an action word then a uint flag. 0 is freeze, 1 single shot, 2
			// reset and 3 frequency-change trigger.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x1B;
			cmd.WriteUShort(0);
			if (freeze)
				cmd.WriteUInt(1);
			else
				cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetSweepLogSingleShotMode(bool enabled) {
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x1B;
			// Action 1 carries the single-shot flag as 1 or 0.
			cmd.WriteUShort(1);
			if (enabled)
				cmd.WriteUInt(1);
			else
				cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}
		public virtual int ResetSweepLog() {
			// Reset has no argument, so the flag field is filled with a zero uint to keep the
			// frame the same length.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x1B;
			cmd.WriteUShort(2);
			cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled) {
			// Action 3 carries the flag as 1 or 0, the same as freeze and single shot.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x1B;
			cmd.WriteUShort(3);
			if (enabled)
				cmd.WriteUInt(1);
			else
				cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}
		//*****Technical*****
		#region Technical
		//CEX
		public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset) {
			// The zero word sits between the destination and the value.
			// SetCEXOutputPhaseCalibrationValue uses the same three-word layout under subcommand
			// 0x33.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x1D;
			cmd.WriteUShort(destination);
			cmd.WriteUShort(0);
			cmd.WriteUShort(offset);
			return Comm.Execute(cmd, true);
		}

		//DC Section
		public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value) {
			// Three words in order: FPGA selection, register offset, then value. They are written
			// without range checks, so the device receives whatever the caller passes.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x27;
			cmd.WriteUShort(fpgaSelection);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(value);

			return Comm.Execute(cmd, true);
		}

		//Masked Faults

		public virtual int ClearNonVolatileFaults() {
			// This clear takes no caller input. The single zero word is the whole payload.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x30;
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetFaultState(ushort code, ushort latchState) {
			// The first word picks the list, 0 for faults here and 1 for warnings. The frame order
			// is latch state then code, the reverse of the parameter order, so callers must not
			// assume the arguments map positionally to the frame.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x31;
			cmd.WriteUShort(0);
			cmd.WriteUShort(latchState);
			cmd.WriteUShort(code);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetWarningState(ushort code, ushort latchState) {
			// Same frame as SetFaultState with the list word set to 1.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x31;
			cmd.WriteUShort(1);
			cmd.WriteUShort(latchState);
			cmd.WriteUShort(code);
			return Comm.Execute(cmd, true);
		}

		//CEX
		public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor) {
			// Only destination and scale factor are sent, with no zero spacer word, unlike the
			// other CEX setters.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x32;
			cmd.WriteUShort(destination);
			cmd.WriteUShort(scaleFactor);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value) {
			// Same destination, zero word and value layout as the phase offset call, sent under
			// subcommand 0x33.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x33;
			cmd.WriteUShort(destination);
			cmd.WriteUShort(0);
			cmd.WriteUShort(value);
			return Comm.Execute(cmd, true);
		}

		//DC Fault Log
		public virtual int ClearDCLatchedFaultLog() {
			// Like the non-volatile fault clear, the payload is a single zero word.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x45;
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}
		#endregion

		//*****FastDAQ*****
		public virtual int SetFastDAQDebugMode(ushort mode) {
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			// Subcommand 0x4E is a channel word then a value word. This method puts 0 in the
			// channel slot.
			cmd.SubCommand = (byte)0x4E;
			cmd.WriteUShort(0);
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect) {
			// With channel 0, this call sends the same frame as
			// SetFastDAQDebugMode(variableSelect).
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x4E;
			cmd.WriteUShort(channel);
			cmd.WriteUShort(variableSelect);
			return Comm.Execute(cmd, true);
		}

		//*****Manufacturing*****
		public virtual int SetMuxSelect() {
			// Subcommand 0x63 carries newline-terminated ASCII text commands. These four send
			// fixed strings and take no arguments.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x63;
			cmd.WriteString("M0\n");
			return Comm.Execute(cmd, true);
		}
		public virtual int ResetConfigAddressPointer() {
			// Fixed text command "R\n", sent with the same 0x63 framing.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x63;
			cmd.WriteString("R\n");
			return Comm.Execute(cmd, true);
		}
		public virtual int EraseConfig1() {
			// Fixed text "EC\n". The 0x63 frame holds only this string.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x63;
			cmd.WriteString("EC\n");
			return Comm.Execute(cmd, true);
		}
		public virtual int EraseConfig2() {
			// Fixed text "ED\n", which differs from EraseConfig1 in the second letter only.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x63;
			cmd.WriteString("ED\n");
			return Comm.Execute(cmd, true);
		}
		public virtual int ProgramHexRecord(string hexString) {
			// The text is built in three writes. For example, hexString "0102" sends "P0102\n".
			// The record is passed through without checking.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x63;
			cmd.WriteString("P");
			cmd.WriteString(hexString);
			cmd.WriteString("\n");
			return Comm.Execute(cmd, true);
		}
		public virtual int VerifyHexRecord(string hexString) {
			// The same framing as ProgramHexRecord with the leading letter V. For example, "0102"
			// sends "V0102\n".
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0x63;
			cmd.WriteString("V");
			cmd.WriteString(hexString);
			cmd.WriteString("\n");
			return Comm.Execute(cmd, true);
		}
		public virtual int SetCalibrationMode(ushort mode) {
			// A single mode word under subcommand 0xF9, sent as given.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x57);
			cmd.SubCommand = (byte)0xF9;
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}
		#region EEPROM
		public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data) {
			// Data longer than 248 bytes returns -1 before anything is sent. The byte cast of the
			// length below relies on this bound.
			if (data.Length > 248) return -1;

			// Command 0x5A has a fixed-size data slot. It takes address, length, the data, and
			// zero fill up to 248 bytes, then module, block offset, the calibrated flag and the
			// bytes 3 and 0. For example, 10 data bytes get 238 zeros of fill.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x5A);
			cmd.WriteByte(address);
			cmd.WriteByte((byte)data.Length);
			cmd.WriteByteArray(data);
			cmd.WriteZeroFiller(248 - data.Length);
			cmd.WriteByte(moduleID);
			cmd.WriteByte(blockOffset);
			cmd.WriteBool(writeCalibrated);
			cmd.WriteByte(3);
			cmd.WriteByte(00);
			int evalValue = Comm.Execute(cmd, true);
			return evalValue;
		}
		public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated,
			byte digitalSignatureAddr, byte[] data) {
			// The same length limit as the unsigned overload, checked before any of the four
			// commands is sent.
			if (data.Length > 248) return -1;

			// The first step is the same frame as the unsigned overload. Any nonzero result
			// returns at once, so no key is requested and no signature is written.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x5A);
			cmd.WriteByte(address);
			cmd.WriteByte((byte)data.Length);
			cmd.WriteByteArray(data);
			cmd.WriteZeroFiller(248 - data.Length);
			cmd.WriteByte(moduleID);
			cmd.WriteByte(blockOffset);
			cmd.WriteBool(writeCalibrated);
			cmd.WriteByte(3);
			cmd.WriteByte(00);
			int eval = Comm.Execute(cmd, true);
			if (eval != 0) return eval;

			//process for creating the digital signature
			//get the unique KEY from the generator
			AECommLibrary.AEBusCmdData cmd1 = new AECommLibrary.AEBusCmdData((byte)0xCC);
			// Command 0xCC with byte 3 fetches the key. Only the first 6 reply bytes are kept, and
			// a reply shorter than 6 makes Array.Copy throw.
			cmd1.WriteByte(3);
			eval = Comm.Execute(cmd1, true);
			if (eval != 0) return eval;
			byte[] KEY = new byte[6];
			Array.Copy(cmd1.ReceivedData, KEY, 6);

			//read out the loaded fields and compute digital signature
			AECommLibrary.AEBusCmdData cmd2 = new AECommLibrary.AEBusCmdData((byte)0xBE);
			// Reads back the block just written, with the same module and block offset and a
			// selector byte of 3. The signature is computed from this read-back rather than from
			// the caller's data array.
			cmd2.WriteByte(moduleID);
			cmd2.WriteByte(blockOffset);
			cmd2.WriteByte(3);
			eval = Comm.Execute(cmd2, true);
			if (eval != 0) return eval;

			//generate the signature
			eval = VFP.Lib.AEUtility.SignTab(cmd2.ReceivedData, digitalSignatureAddr, KEY, 4);
			if (eval != 0) return eval;

			//copy the digital signature into its new section of memory
			byte[] sig = new byte[16];
			// The 16 bytes at digitalSignatureAddr are taken from the same buffer passed to
			// SignTab. A reply shorter than digitalSignatureAddr plus 16 makes Array.Copy throw.
			Array.Copy(cmd2.ReceivedData, digitalSignatureAddr, sig, 0, 16);

			// Writes the 16 signature bytes back with the same 0x5A framing as the data write. The
			// trailer differs from the first write: a fixed 0 takes the place of writeCalibrated.
			AECommLibrary.AEBusCmdData cmd3 = new AECommLibrary.AEBusCmdData(0x5A);
			cmd3.WriteByte(digitalSignatureAddr);//address (PIN 0x40 To 0xF8)
			cmd3.WriteByte(16);//length (0-248)
			cmd3.WriteByteArray(sig);
			// 16 signature bytes plus 232 zeros fill the 248-byte slot exactly.
			cmd3.WriteZeroFiller(232);	//have to fill the rest of the 248 byte space for the data with zeros
			cmd3.WriteByte(moduleID);//module
			cmd3.WriteByte(blockOffset);//block offset (0 - 31)
			cmd3.WriteByte(00);//reserved
			cmd3.WriteByte(3);//mask
			cmd3.WriteByte(0);
			eval = Comm.Execute(cmd3, true);

			return eval;
		}
		#endregion
		//*****Multi-Level Pulsing*****
		public virtual int SetLoopControlMode(byte mode) {
			// Command 0x5C with one mode byte and no subcommand.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x5C);
			cmd.WriteByte(mode);
			return Comm.Execute(cmd, true);
		}

		//*****Type 7 Command Set*****
		//Command: 0x06 ALTEVEL Set Pulse Output Control
		//Sub-Command: 0x00 - ALTEVEL Set Pulse Frequency
		public virtual int SetPulseFrequency(uint freq) {
			// Command 0x5D without a leading byte sends just the uint. SetPulseFrequencyTenths
			// uses the same command with a 0x01 byte placed before the value.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x5D);
			cmd.WriteUInt(freq);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetPulseFrequencyTenths(uint frequency) {
			// The leading 0x01 byte is the only difference from SetPulseFrequency. The value is
			// written unchanged, with no scaling here.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x5D);
			cmd.WriteByte(0x01);
			cmd.WriteUInt(frequency);
			return Comm.Execute(cmd, true);
		}
		//Command: 0x06 - ALTEVEL Set Pulse Output Control
		//Sub-Command: 0x03 - ALTEVEL Set Pulse Duty Cycle
		public virtual int SetPulseDutyCycle(ushort dutyCycle) {
			// Command 0x60 follows the same pattern as 0x5D: a bare ushort here, and a 0x01 prefix
			// byte in the Tenths variant.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x60);
			cmd.WriteUShort(dutyCycle);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetPulseDutyCycleTenths(ushort dutyCycle) {
			// The 0x01 prefix selects this variant. The duty cycle is written unchanged.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x60);
			cmd.WriteByte(0x01);
			cmd.WriteUShort(dutyCycle);
			return Comm.Execute(cmd, true);
		}
		//Command: 0x08 - ALTEVEL Measurement Correction Factors
		//Sub-Command: 0x00 - ALTEVEL Measurement Correction Factors
		public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12,
			short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22) {
			// Destination and matrix bytes come first. Then all four real coefficients go out in
			// K11, K12, K21, K22 order, followed by the four reactive ones in the same order.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x62);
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
		//Command: 0x09 ALTEVEL User Entered Data Commands
		//Sub-Command: 0X00 PIN
		public override int SetPINNumber(string PIN) {
			// Overrides the base device's PIN setter. The destination word 0x0100 precedes the PIN
			// text, and zero fill pads the field by 32 minus the PIN's character count.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x63);
			cmd.WriteUShort(0x0100);	//Destination Code PIN
			cmd.WriteString(PIN);
			cmd.WriteZeroFiller(32 - PIN.Length);
			return Comm.Execute(cmd, true);
		}
		public override int SetPINNumber(ushort section, string PIN) {
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x63);
			// The section is added to 0x0100, so section 2 sends 0x0102. The ushort cast wraps, so
			// section 0xFF00 gives 0x0000.
			cmd.WriteUShort((ushort)(0x0100 + section));    //pin sections
			cmd.WriteString(PIN);
			cmd.WriteZeroFiller(32 - PIN.Length);
			return Comm.Execute(cmd, true);
		}
		//Command: 0x12 ALTEVEL Set Frequency Step
		//Sub-Command: 0x01: ALTEVEL Frequency Step Parameters Command
		public virtual int SetFrequencyStepMinimum(uint min) {
			// Command 0x76 with subcommand 0x01 and the minimum as one uint, sent without range
			// checks.
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x76);
			cmd.SubCommand = (byte)0x01;
			cmd.WriteUInt(min);
			return Comm.Execute(cmd, true);
		}
	}
}
