/*
 * Reads settings and measurements from the device over the AE bus. Each method builds an
 * AEBusCmdData request for one command byte, appends any selector bytes or shorts, runs it through
 * Comm.Execute, and on a zero return decodes the reply bytes into its ref or out parameters. A
 * nonzero Execute result is returned unchanged and stops decoding. Ref outputs then keep the
 * caller's values, and out outputs keep the defaults set at entry. Several commands are shared by
 * many methods and told apart only by the selector written after them, notably 0xA1, 0xAC, 0xB5,
 * 0xB6 and 0xBC. A few getters also store what they read in class properties such as MaxPower and
 * PulseArcMode, where other members of this partial class can read them.
 */
using System;

namespace VFP.Devices
{
	internal partial class Device_7434725_A00 : AEDevice,

	VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
	VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint,

	VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias,

	VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings,	VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus,

	VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard,

	VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic,
	VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
	VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
	VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip,
	VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep,
	VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
	VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
	VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
	VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,	   

	VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
	VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
	VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
	VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
	VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost,

	VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, 
	
	VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl,
	VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
	VFP.Forms.Configuration.SerialPort.ISerialPort,	VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, 
	VFP.Forms.Configuration.IEditRecipeDualPulsing,	VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
	VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus,
	
	VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale,
	VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.RTC.IRealTimeClock,
	VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
	VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.SyncTech.ISyncTech,
	VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, 

	VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
	VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2,
	VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCRailVoltage,
	VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, 
	VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
    VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC25,
	VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,	VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, 
	VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, 
	VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor,	VFP.Forms.Technical.Thermistor.IBuckThermistor,
	VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.UserCard.IUserCardBase, 
	VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
	VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC,
	VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
	
	VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile,

	VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

	VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.SmithChart.ISmithChart,

	VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging,
	VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging,

	VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog,
	VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun,
	VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
	{

		// Sends command 0x9F with the state as a single selector byte and returns a 32-bit time
		// decoded from the first four reply bytes.
		public virtual int GetTuneTime(int state, ref uint time)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x9F);

			// The cast to byte keeps only the low eight bits, so a state of 256 goes out as 0 and
			// a state of -1 goes out as 255.
			cmdData.WriteByte((byte)(state));	

			int returnVal = Comm.Execute(cmdData, true);
			// Any nonzero status from Execute is passed back as is, and the ref output is left as
			// the caller passed it, so callers must check the return value before trusting the
			// output.
			if(returnVal != 0)
				return returnVal;

			// BitConverter reads four bytes in the host's byte order starting at offset 0, so the
			// reply must hold at least four bytes.
			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Sends 0xA0 with no selector, which is the same request GetTuneDelay(state) sends for any
		// state other than 0 or 1.
		public virtual int GetTuneDelay(ref uint delay)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetTuneDelay(int state, ref uint delay)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA0);

			// State 0 maps to selector 2 and state 1 to selector 1; any other state writes
			// nothing, so the request matches the parameterless overload exactly.
			if(state == 0)
				cmdData.WriteByte(2);
			else if(state == 1)
				cmdData.WriteByte(1);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Sends 0xA1 with no selector byte, whereas GetFixedFrequency(state) always writes one.
		public virtual int GetFixedFrequency(ref uint frequency)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA1);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetFixedFrequency(int state, ref uint frequency)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA1);

			// State 0 selects 6, state 1 selects 4 and every other state selects 0, so unlike
			// GetTuneDelay(state) a selector byte is always present here.
			if(state == 0)
				cmdData.WriteByte(6);
			else if(state == 1)
				cmdData.WriteByte(4);
			else
				cmdData.WriteByte(0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Shares command 0xA1 with the fixed-frequency reads; selector 2 here and selector 3 in
		// GetMinFrequency decide which 32-bit value comes back.
		public virtual int GetMaxFrequency(ref uint frequency)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA1);

			cmdData.WriteByte(2);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Same request shape as GetMaxFrequency, differing only in selector 3.
		public virtual int GetMinFrequency(ref uint frequency)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA1);

			cmdData.WriteByte(3);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// The four-byte result is allocated before the request, so after a failed Execute the
		// caller receives a zero-filled array rather than null.
		public virtual int GetProcessStatus(out Byte[] processStatus)
		{
			processStatus = new Byte[4];

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA2);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// Copies exactly four bytes, so the reply must hold at least four; Array.Copy throws
			// ArgumentException on a shorter one instead of returning a status.
			Array.Copy(cmdData.ReceivedData, processStatus, 4);

			return returnVal;
		}

		// Command 0xA3 with selector 0 returns four 16-bit values packed back to back.
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA3);

			cmdData.WriteByte(0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// Offsets 0, 2, 4 and 6 fill fan 1 to fan 4 in order, so the reply needs at least
			// eight bytes.
			fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 6);

			return returnVal;
		}

		// Identical request and reply layout to GetFanSpeedsTachCounts except for selector 2.
		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA3);

			cmdData.WriteByte(2);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 6);

			return returnVal;
		}

		// Command 0xA8 takes no selector and returns one 16-bit value.
		public virtual int GetExternalFeedback(ref ushort value)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA8);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetUserPowerLimit(ref ushort limit)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA9);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			// MaxPower is updated only after a successful read; on failure it keeps its earlier
			// value, as does the caller's limit.
			MaxPower = limit;

			return returnVal;
		}

		public virtual int GetUserReflectedLimit(ref ushort limit)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAA);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			// Caches the value in ReflectedPowerLimit, so other members see the last limit read
			// from the device.
			ReflectedPowerLimit = limit;

			return returnVal;
		}

		// Command 0xAB with selector 0 returns this limit, which is not cached; selector 1 in
		// GetMaxExternalFeedbackValue returns a value that is cached in MaxExternalLimit.
		public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAB);

			cmdData.WriteByte(0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetMaxExternalFeedbackValue(ref ushort value)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAB);

			cmdData.WriteByte(1);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			MaxExternalLimit = value;

			return returnVal;
		}

		// Starts the 0xAC family, where each method writes a 16-bit sub-command ID after the
		// command byte (0x0001 here) and decodes the reply as 16 or 32 bits depending on the
		// value.
		public virtual int GetPulseMasterSlaveMode(out ushort mode)
		{
			// An out parameter must be assigned before any return, so it is zeroed first; a failed
			// read therefore yields mode 0, which callers can tell from a real 0 only by the
			// status.
			mode = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0001);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			// Stores the mode in PulseMasterSlaveMode after a successful read only.
			PulseMasterSlaveMode = mode;

			return returnVal;
		}

		public virtual int GetPulseSyncOutput(out ushort onOff)
		{
			onOff = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0002);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// Sub-command 0x0002 returns a 16-bit on/off value that, unlike the master/slave mode,
			// is not cached.
			onOff = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Unlike the out-based getters around it, this uses a ref parameter, so a failed read
		// leaves the caller's earlier delay in place; sub-command 0x0004 returns 32 bits.
		public virtual int GetPulseSyncInputDelay(ref uint delay)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0004);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetPulseMemoryMode(out ushort mode)
		{
			mode = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0005);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// Sub-command 0x0005 returns a 16-bit mode; GetPulseExplicitEnableMode below uses
			// 0x0006 with the same layout.
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetPulseExplicitEnableMode(out ushort mode)
		{
			mode = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0006);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetPulseEnabled(out bool enabled)
		{
			enabled = false;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0007);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// ToBoolean reads only the first reply byte: 0 gives false and any other value gives
			// true.
			enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetPulseArcManagementMode(out ushort mode)
		{
			mode = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0008);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			// Caches the arc management mode in PulseArcMode after a successful read.
			PulseArcMode = mode;

			return returnVal;
		}

		public virtual int GetSlaveMaxOnTime(ref uint time)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0009);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetSlaveMaxOnTime(int state, ref uint time)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			// State 0 selects sub-command 0x0013; every other state falls back to 0x0009, the same
			// request as the parameterless overload.
			if(state == 0)
				cmdData.WriteShort(0x0013);
			else
				cmdData.WriteShort(0x0009);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetPulseSyncOutputMode(out ushort mode)
		{
			mode = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x000A);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// Sub-command 0x000A returns a 16-bit mode that is not cached.
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Sub-command 0x000B returns a 32-bit duty cycle into a ref parameter, while the minimum
		// and maximum duty-cycle reads below return 16-bit out values.
		public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x000B);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			cycle = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetPulseSyncDelay(int state, ref uint delay)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			// State 0 selects sub-command 0x000D and any other state selects 0x000C; both replies
			// decode as 32 bits.
			if(state == 0)
				cmdData.WriteShort(0x000D);
			else
				cmdData.WriteUShort(0x000C);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Minimum and maximum pulsing frequency use sub-commands 0x000E and 0x000F and return
		// 32-bit values, while the duty-cycle bounds at 0x0010 and 0x0011 return 16-bit values.
		public virtual int GetMinimumPulsingFrequency(out uint frequency)
		{
			frequency = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x000E);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetMaximumPulsingFrequency(out uint frequency)
		{
			frequency = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x000F);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0010);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;

			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0011);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Sub-command 0x0012 returns a 16-bit timeout into a ref parameter, so a failed read
		// leaves the caller's value unchanged.
		public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);

			cmdData.WriteShort(0x0012);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			timeout = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Command 0xAD takes no selector and returns one 16-bit value.
		public virtual int GetPowerDissipation(ref ushort dissipation)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAD);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			dissipation = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetDACState(byte device, byte channel, ref ushort value)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAE);

			// The request carries the device byte first and the channel byte second, so swapping
			// the arguments swaps their positions on the wire.
			cmdData.WriteByte(device);
			cmdData.WriteByte(channel);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return returnVal;
		}

		// Command 0xB4 with selector 0 returns the latch state, taken directly from the first
		// reply byte with no conversion.
		public virtual int GetUserCardInputLatchData(ref byte data)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB4);

			cmdData.WriteByte(0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			data = cmdData.ReceivedData[0];

			return returnVal;
		}

		// Command 0xB5 chooses an ADC source with its selector byte: 0 here, then 1, 2, 3 and 5 in
		// the methods that follow, all decoded the same way.
		public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB5);

			cmdData.WriteByte(0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// A new array sized to the reply length replaces the caller's reference, so an array
			// passed in is never written to, and after a failed Execute the caller keeps its
			// original reference.
			data = new byte[cmdData.ReceivedDataLength];

			Array.Copy(cmdData.ReceivedData, data, data.Length);

			return returnVal;
		}

		public virtual int GetSPIMainBoostADCData(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB5);

			cmdData.WriteByte(1);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			data = new byte[cmdData.ReceivedDataLength];

			Array.Copy(cmdData.ReceivedData, data, data.Length);

			return returnVal;
		}

		public virtual int GetSPIUserCardADCData(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB5);

			cmdData.WriteByte(2);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			data = new byte[cmdData.ReceivedDataLength];

			Array.Copy(cmdData.ReceivedData, data, data.Length);

			return returnVal;
		}

		public virtual int GetSPIBuckADCData(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB5);

			cmdData.WriteByte(3);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			data = new byte[cmdData.ReceivedDataLength];

			Array.Copy(cmdData.ReceivedData, data, data.Length);

			return returnVal;
		}

		public virtual int GetSPIBuckADC25Data(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB5);

			cmdData.WriteByte(5);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			data = new byte[cmdData.ReceivedDataLength];

			Array.Copy(cmdData.ReceivedData, data, data.Length);

			return returnVal;
		}

		// Command 0xB6 returns four signed 32-bit values; selector 0 gives uncorrected voltage
		// data, 1 corrected voltage data and 2 corrected power data, all in the same layout.
		public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB6);

			cmdData.WriteByte(0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

			return returnVal;
		}

		public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB6);

			cmdData.WriteByte(1);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

			return returnVal;
		}

		public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB6);

			cmdData.WriteByte(2);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

			return returnVal;
		}

		// Command 0xB7 with selector 0 returns the user card output latch byte; selector 1 in
		// GetLEDPanelOutputLatchState reads the LED panel latch through the same command.
		public virtual int GetUserCardOutputLatchData(ref byte data)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB7);

			cmdData.WriteByte(0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			data = cmdData.ReceivedData[0];

			return returnVal;
		}

		public virtual int GetLEDPanelOutputLatchState(ref byte data)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xB7);

			cmdData.WriteByte(1);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			data = cmdData.ReceivedData[0];

			return returnVal;
		}

		// Command 0xBC takes a four-byte request made of the recipe number, two zero bytes and
		// then a field selector, where 0 asks for the step count, 1 for the iteration count and 2
		// for the final output state.
		public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xBC);

			cmdData.WriteByte(recipe);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// The reply is read as a signed 32-bit integer from offset 0.
			steps = BitConverter.ToInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xBC);

			cmdData.WriteByte(recipe);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			// Selector 1 in the fourth byte asks for the iteration count; the rest of the request
			// matches GetRecipeNumSteps.
			cmdData.WriteByte(1);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			iterations = BitConverter.ToInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}

		public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xBC);

			cmdData.WriteByte(recipe);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			cmdData.WriteByte(2);

			int returnVal = Comm.Execute(cmdData, true);
			if(returnVal != 0)
				return returnVal;

			// Same reply layout as the step count read; only the final selector byte of the
			// request differs.
			outputState = BitConverter.ToInt32(cmdData.ReceivedData, 0);

			return returnVal;
		}
	}
}
