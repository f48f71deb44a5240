/*
 * Reads configuration and status values from the generator over the AE bus. Each getter builds an
 * AEBusCmdData for one command number and may append a selector that picks a sub-value or pulsing
 * state. It then runs the request through Comm.Execute and, only when the result is NO_ERROR,
 * decodes fixed offsets of ReceivedData with BitConverter. The integer code from Comm.Execute is
 * passed straight back, so callers must check it before trusting any output: ref outputs keep the
 * caller's value on failure, while out outputs are preset to zero or false. A few getters also
 * copy what they read into class members (MaxPower, ReflectedPowerLimit, MaxExternalLimit,
 * PulseMasterSlaveMode, PulseArcMode), so later code reading those members sees the last
 * successful read. Several commands, such as 0x97, 0xA1 and 0xAC, are shared by methods that
 * differ only in the selector written and the reply offset read.
 */
using System;
using System.Linq;
using System.Text;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.General;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using AECommLibrary;

namespace VFP.Devices
{
	partial class Device_7434771_A00 : AEDevice
		, IPowerOnOff
		, IFrequencyReadoutSingleDualPulsing
		, IPowerReadoutSingleDualPulsing
		, IRegulationModeMultiLevelPulsing
		, IRegulationMode
		, IControlMode
		, ISetpoint
		, ISetpointDualLevelPulsing
		, IExternalReadbackBias
		, IUnitInfo
		, IGeneratorReadings
		, IFenneRo
		, IProcessStatus
		, IFaultsWarnings
		, IBasicViewDualPulsing
		, IBasicViewStandard
		, ISerialPort
		, INetwork
		, IWatchdog
		, IPowerLimitsCorrectionCoeffUserMemoryMode
		, IPowerLimitsCorrectionCoeff
		, IPowerLimits
		, ISetPointRampingMultiLevelPulsing
		, IRampingMemoryConfigurationMode
		, IRampingMemoryMode
		, IRealTimeClock
		, IRecipe
		, IEditRecipeDualPulsing
		, IEditRecipe
		, IPINReadOnly
		, IArcConfiguration
		, IArcStatus
        , ICexControl
		, IIMDControl
		, IPulsingMode
		, IPulsingParametersSimultaneousSend
		, IPulsingParameters
		, ISyncDelayDualPulsing
		, ISlaveDualPulsing
		, IPulsingOutput
		, IPulsingRamp
		, IPulseMeasurementDelays
		, IPulsingCapabilities
		, IMeasuredPulsingParameters
		, IPulseWarningErrorThreshold
		, IPulseWarningFaultStatus
		, IPowerEdgeRampingDualPulsing
		, IFrequencyEdgeRampingDualPulsing
		, IFastIgnitionTuningStepBounds
		, IFastIgnitionTuning
		, IFastIgnition
		, IModelBasedMultiLevelPulsing
		, IModelBasedMultiLevelPulsingAE
		, IFrequencyBasicMemoryAndRampingMultiLevelPulsing
		, IFrequencyBasicAndMemoryModeMultiLevelPulsing
		, IFrequencyBasicMultiLevelPulsing
		, IFrequencyBasic
		, ITuningParametersDualLevelPulsing
		, IGammaThresholdMultiLevelPulsing
		, IIgnitionMode
		, IFrequencyStepMultiLevelPulsing
		, IFrequencyStep
		, IFrequencyStepGain
		, IFrequencyTuningModeVarToFixedSolo
		, IFrequencyTuningMode
		, IFrequencyTuningMaskTimeMultiLevelPulsing
		, ISweepParametersFreqStepDirectionMultiLevelPulsing
		, IFrequencySkip
		, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
		, IConfigurableIgnitionMultiLevelPulsing
		, IUserReadbackFilterConfig
		, IUserCardLowScale
		, IUserCardConfiguration
		, IDualPulsingParamConsolidated
		, ISetpointChangeMaskTime
        , IUnlockedFaultLatchState
		, IDeviceConfig
		, ISyncTech
		, ISmithChart
		, ILogging
		, IMonitor
		, IStatisticsDisplay
		, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
		, IStatisticsParametersDualPulsingAcquisitionPercentMode
		, IFastDAQ
		, IPINEdit
		, ILoopOperation
		, IDACSlider
		, IMotherboardOnboardADC
		, IMainBoostADC
		, IBuckADC
		, IRFControlADC
		, IMeasurementData
		, IMeasurementCorrectionFactors
		, IUserCardBase
		, IInputLatchData
		, IOutputLatchData
		, IUserCardSetpointInput
		, IUserCardDCBiasInput
		, IForwardPowerDAC
		, IReflectedPowerDAC
		, IDeliveredPowerDAC
		, IColdplateWaterThermistor
		, IBoostThermistor
		, IBuckThermistor
		, IRFControlThermistor
		, IRegisterEditor
		, IDCSectionFPGA
		, IMaskedFaultsNVSetState
		, IMaskedFaultsNV
		, IPerformanceMonitorStatistics
		, IFanOperation4
		, IFanSpeed4SingleCommand
		, IFanAirFlow
		, ILEDPanel
		, IACLine3Phase
		, IDCVoltageCurrent
		, IPhaseOffsetCalibration
		, IOutputAmplitudeScaleFactor
		, IOutputPhaseCalibrationValue
		, IDCFaultLog
		, IEEPROMDigitalSignature
		, IEEPROM
		, ITuningLogDualPulsing
		, ITuningLog
		, ISweepLog
		, IResetStatistics
		, IDataLogging
		, IInternalLogging
		, ILoggingEvent
		, ICommunicationLogging
		, IConfigFile
		, IEasyButtonConfigFile
		, IEasyButton
		, IAutoRunDualPulsing
		, IAutoRun
	{
		#region IComCardConfiguration Implementation
		// Sends command 0x82 with the one-byte selector 17 and turns the whole reply,
		// ReceivedDataLength bytes, into a string. On any other return code partNum keeps whatever
		// the caller passed in.
		public virtual int GetComCardConfig1PartNum(ref string partNum)
		{
		AEBusCmdData c = new AEBusCmdData(0x82);
		c.WriteByte(17);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			// Encoding.Default is the platform's default encoding, so the same reply bytes can
			// decode differently between runtimes. Trim removes only whitespace, so non-whitespace
			// padding such as zero bytes stays in the string.
			partNum = Encoding.Default.GetString(c.ReceivedData, 0, c.ReceivedDataLength).Trim();
		}
		return r;
	
		}
		// Same command 0x82 as the method above but with selector 18. The text comes back through
		// the parameter named partNum and is decoded and trimmed the same way.
		public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
		{
		AEBusCmdData c = new AEBusCmdData(0x82);
		c.WriteByte(18);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			partNum = Encoding.Default.GetString(c.ReceivedData, 0, c.ReceivedDataLength).Trim();
		}
		return r;
	
		}
		#endregion

		#region ICexControl Implementation
		// Command 0x84 with the one-byte selector 0. The first two reply bytes become PhaseOffset,
		// which is left unchanged if Execute fails.
		public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
		{
		AEBusCmdData c = new AEBusCmdData(0x84);
		c.WriteByte(0);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			// BitConverter reads in the host's byte order. It throws if ReceivedData has fewer
			// than two bytes from offset 0, so a short reply surfaces as an exception rather than
			// as a return code.
			PhaseOffset = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IFrequencyTuningModeSingleDualPulsing Implementation
		// Command 0x8A with selector 0 returns a single 32-bit value at offset 0. The multi-level
		// variant below uses selector 1 on the same command and reads a longer reply.
		public virtual int GetTuningTimeout(ref uint time)
		{
		//Get Max Tuning time (Tuning Timeout) in milliseconds
		AEBusCmdData c = new AEBusCmdData(0x8A);
		c.WriteByte(0x00);	//Get

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			time = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IFrequencyTuningModeMultiLevelPulsing Implementation
		public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
		{
		//Get Max Tuning time (Tuning Timeout) in milliseconds
		AEBusCmdData c = new AEBusCmdData(0x8A);
		// Selector 1 is what distinguishes this request from GetTuningTimeout, which sends 0 on
		// the same 0x8A command.
		c.WriteByte(0x01);	//Get

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			// The reply is read as a packed record: a uint at bytes 0–3, then three ushorts at
			// 4–5, 6–7 and 8–9. At least ten bytes are needed, and the four outputs are only
			// written together on success.
			time = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 4);
			state1Gamma = (ushort)BitConverter.ToUInt16(c.ReceivedData, 6);
			state0Gamma = (ushort)BitConverter.ToUInt16(c.ReceivedData, 8);
		}
		return r;
	
		}
		#endregion

		#region IWatchdog Implementation
		// Command 0x8B with selector 0; the first two reply bytes give the timer as a ushort.
		public virtual int GetWatchdogTimer(out ushort timer)
		{
		// An out parameter must be assigned on every path. Presetting 0 means a failed Execute
		// yields 0 rather than a stale value, so a zero reading can only be told apart from a
		// failure by the return code.
		timer = 0;
		//Get the watchdog timer in seconds
		AEBusCmdData c = new AEBusCmdData(0x8B);
		c.WriteByte(0x00);	//Get

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			timer = BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}

		// Command 0x8C goes out with no selector bytes at all. The first two reply bytes give the
		// value, and time is 0 if the call fails.
		public virtual int GetAEBusTimeOut(out ushort time)
		{
		time = 0;
		//Get the serial port watchdog timer in seconds
		AEBusCmdData c = new AEBusCmdData(0x8C);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			time = BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IFrequencyLimits Implementation
		// Command 0x90 is sent bare, with no selector. A 32-bit value is read at offset 0, and
		// frequency is left as passed in on failure.
		public virtual int GetMinimumTuningFrequency(ref uint frequency)
		{
		//Get minimum tuning frequency (Hz)
		AEBusCmdData c = new AEBusCmdData(0x90);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}

		// Mirrors the minimum query using command 0x91. A minimum and maximum read back to back
		// come from two separate requests.
		public virtual int GetMaximumTuningFrequency(ref uint frequency)
		{
		//Get maximum tuning frequency (Hz)
		AEBusCmdData c = new AEBusCmdData(0x91);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IStartFrequency Implementation
		// Command 0x92 is sent bare. The overload below adds a state selector to the same command.
		public virtual int GetTuningStartFrequency(ref uint frequency)
		{
		//Get tuning start frequency (Hz)
		AEBusCmdData c = new AEBusCmdData(0x92);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion
		#region IStartFrequencySingleDualPulsing Implementation
		// State 0 sends selector 2 and state 1 sends selector 1. Any other state writes nothing,
		// so the request goes out identical to the parameterless overload above.
		public virtual int GetTuningStartFrequency(int state, ref uint frequency)
		{
		//Get tuning start frequency (Hz)
		AEBusCmdData c = new AEBusCmdData(0x92);
		if(state == 0)
		{
			c.WriteByte(2);
		}
		else if (state == 1)
		{
			c.WriteByte(1);
		}

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IFrequencyModeSingleDualPulsing Implementation
		public virtual int GetFrequencyMode(ref ushort mode)
		{
		//Get the mode of frequency (Auto tune-Man Tune-Fixed)
		AEBusCmdData c = new AEBusCmdData(0x94);
		c.WriteByte(0x00);	//Get

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion
		#region IFrequencyModeMultiLevelPulsing Implementation
		// Unlike the start-frequency overload, unknown states are mapped to selector 0, the same
		// byte the parameterless GetFrequencyMode sends. For example, state 5 returns the same
		// value as GetFrequencyMode(ref mode).
		public virtual int GetFrequencyMode(int state, ref ushort mode)
		{
		//Get the mode of frequency (Auto tune-Man Tune-Fixed)
		AEBusCmdData c = new AEBusCmdData(0x94);
		if(state == 0)
		{
			c.WriteByte(2);
		}
		else if (state == 1)
		{
			c.WriteByte(1);
		}
		else
		{
			c.WriteByte(0);
		}

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region ISetpointRampUpDownRateMultiLevelPulsing Implementation
		// Command 0x97 with no selector returns three ushorts packed at offsets 0, 2 and 4, in the
		// order mode, up, down.
		public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
		{
		// All three outputs are zeroed before the request, so a failed read reports zeros for each
		// of them.
		mode = up = down = 0;
		//Ramp mode Set up [mode:rampUp:rampDown]
		AEBusCmdData c = new AEBusCmdData(0x97);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
			up = (ushort)BitConverter.ToUInt16(c.ReceivedData, 2);
			down = (ushort)BitConverter.ToUInt16(c.ReceivedData, 4);
		}
		return r;
	
		}
		#endregion

		#region ISetpointRampUpDownRateSingleDualPulsing Implementation

		// Here the 0x97 request carries a 16-bit selector, and the reply fields start at offset 2
		// rather than 0. The first two reply bytes are skipped, so at least eight bytes must
		// arrive.
		public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
		{
		mode = up = down = 0;
		//Ramp mode Set up [mode:rampUp:rampDown]
		AEBusCmdData c = new AEBusCmdData(0x97);
		// Only state 0 gets selector 4. Every other value, including negatives and 2 or more,
		// falls to selector 1.
		if(state == 0)
		{
			c.WriteUShort(4);
		}
		else
		{
			c.WriteUShort(1);
		}

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 2);
			up = (ushort)BitConverter.ToUInt16(c.ReceivedData, 4);
			down = (ushort)BitConverter.ToUInt16(c.ReceivedData, 6);
		}
		return r;
	
		}
		#endregion

		#region IRampingMemoryModeSingleDualPulsing Implementation

		// Same 0x97 command with the 16-bit selector 2. The mode is read from offset 2, like the
		// state-specific ramp getter above, so bytes 0–1 of the reply are ignored.
		public virtual int GetRampMemoryMode(out ushort mode)
		{
		mode = 0;
		//Get ramp memory mode
		AEBusCmdData c = new AEBusCmdData(0x97);
		c.WriteUShort(2);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 2);
		}
		return r;
	
		}
		#endregion

		#region SetpointRampingConfigurationModeSingleDualPulsing Implementation
		// Selector 5 on 0x97, again reading the value at offset 2. The 0x97 getters here differ in
		// selector, read offset and number of fields, so a change to the reply layout has to be
		// made in each of them.
		public virtual int GetRampingConfigurationMode(out ushort mode)
		{
		mode = 0;

		//Configuration mode get 
		AEBusCmdData c = new AEBusCmdData(0x97);
		c.WriteUShort(5);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 2);
		}
		return r;
	
		}
		#endregion

		#region IForwardFreqRetuningThresholdSingleDualPulsing Implementation

		// Command 0x9E is sent bare; the 32-bit result is at offset 0, and threshold is unchanged
		// on failure.
		public virtual int GetRetuningThreshold(ref uint threshold)
		{
		//Forward frequency threshold for retuning (Hz)
		AEBusCmdData c = new AEBusCmdData(0x9E);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			threshold = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion
		#region IForwardFreqRetuningThresholdMultiLevelPulsing Implementation

		public virtual int GetRetuningThreshold(int state, ref uint threshold)
		{
		//Forward frequency threshold for retuning (Hz)
		AEBusCmdData c = new AEBusCmdData(0x9E);
		// State 0 maps to selector 2, state 1 to 1, and any other state to 3. Unlike
		// GetFrequencyMode, an unknown state does not alias the parameterless request, which sends
		// no selector.
		if(state == 0)
		{
			c.WriteByte(0x02);
		}
		else if (state == 1)
		{
			c.WriteByte(0x01);
		}
		else
		{
			c.WriteByte(0x03);
		}

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			threshold = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion
		#region ITuneTimeSingleDualPulsing Implementation

		// Command 0x9F is sent bare, and the 32-bit result is read at offset 0.
		public virtual int GetTuneTime(ref uint time)
		{
		//Tune time
		AEBusCmdData c = new AEBusCmdData(0x9F);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			time = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion
		#region ITuneTimeMultiLevelPulsing Implementation

		public virtual int GetTuneTime(int state, ref uint time)
		{
		//Tune time
		AEBusCmdData c = new AEBusCmdData(0x9F);
		// The state is cast straight to a byte with no mapping, unlike the other state getters. In
		// the default unchecked context only the low eight bits survive, so state 256 sends 0 and
		// -1 sends 255.
		c.WriteByte((byte)state);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			time = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region ITuneInitialDelayTimeSingleDualPulsing Implementation

		// Command 0xA0 appears only in this state form. State 0 sends 2 and state 1 sends 1; any
		// other state sends the bare command, and the 32-bit reply at offset 0 is still read.
		public virtual int GetTuneDelay(int state, ref uint delay)
		{
		//Tune initial delay
		AEBusCmdData c = new AEBusCmdData(0xA0);
		if(state == 0)
		{
			c.WriteByte(2);
		}
		else if (state == 1)
		{
			c.WriteByte(1);
		}

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			delay = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IFixedFrequency Implementation
		// Command 0xA1 is sent bare here. The same command number also serves the state-specific
		// fixed frequency and the maximum and minimum tune frequencies below, which are told apart
		// only by the selector byte.
		public virtual int GetFixedFrequency(ref uint frequency)
		{
		//Set/Get fixed frequency (Hz)
		AEBusCmdData c = new AEBusCmdData(0xA1);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion
		#region IFrequencyBasicFixedFreq Implementation
		public virtual int GetFixedFrequency(int state, ref uint frequency)
		{
		//Get fixed frequency (Hz)
		AEBusCmdData c = new AEBusCmdData(0xA1);
		// State 0 maps to 6, state 1 to 4, and anything else to 0. Selectors 2 and 3 on this
		// command belong to GetMaxFrequency and GetMinFrequency, so editing these values can
		// silently turn this into a maximum or minimum query.
		if(state == 0)
		{
			c.WriteByte(6);
		}
		else if (state == 1)
		{
			c.WriteByte(4);
		}
		else
		{
			c.WriteByte(0);
		}

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IMaxTuneFrequency Implementation

		// Command 0xA1 with selector 2; the 32-bit reply at offset 0 becomes frequency only on
		// NO_ERROR.
		public virtual int GetMaxFrequency(ref uint frequency)
        {
		//Get maximum tune frequency
		AEBusCmdData c = new AEBusCmdData(0xA1);
		c.WriteByte(0x02);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
        }
        #endregion

		#region IMinTuneFrequency Implementation

		// Command 0xA1 with selector 3, decoded exactly like the maximum query above.
		public virtual int GetMinFrequency(ref uint frequency)
        {
		//Get minimum tune frequency
		AEBusCmdData c = new AEBusCmdData(0xA1);
		c.WriteByte(0x03);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
        }
        #endregion

		#region IProcessStatus Implementation
		// Command 0xA2 is sent bare, and the status comes back as a raw four-byte block that
		// callers decode themselves.
		public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before the request, so the out array is always non-null and
            // exactly four bytes long, with all bytes zero if Execute fails.
            processStatus = new byte[4];
        //Reads status information from several process modules
        AEBusCmdData c = new AEBusCmdData(0xA2);

        int r = Comm.Execute(c, true);
        if (r == (int)AEComm.ReturnCodes.NO_ERROR)
        {
            // Only the first four reply bytes are copied and any extra bytes are ignored.
            // Array.Copy throws if ReceivedData holds fewer than four bytes.
            Array.Copy(c.ReceivedData, processStatus, 4);
        }
        return r;
        }
        #endregion

		#region IFanReadings Implementation

		// Command 0xA3 with selector 0. Four ushorts at offsets 0, 2, 4 and 6 map to fan1 through
		// fan4 in that order, and all four ref outputs stay unchanged on failure.
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
		//Get the fan speeds in tachometer counts
		AEBusCmdData c = new AEBusCmdData(0xA3);
		c.WriteByte(0x00);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			fan1 = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
			fan2 = (ushort)BitConverter.ToUInt16(c.ReceivedData, 2);
			fan3 = (ushort)BitConverter.ToUInt16(c.ReceivedData, 4);
			fan4 = (ushort)BitConverter.ToUInt16(c.ReceivedData, 6);
		}
		return r;
		}

		// Same 0xA3 command and eight-byte layout as the tach-count getter, but with selector 2.
		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
		//Get fan speeds in terms of revolutions per minute (RPM)
		AEBusCmdData c = new AEBusCmdData(0xA3);
		c.WriteByte(0x02);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			fan1 = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
			fan2 = (ushort)BitConverter.ToUInt16(c.ReceivedData, 2);
			fan3 = (ushort)BitConverter.ToUInt16(c.ReceivedData, 4);
			fan4 = (ushort)BitConverter.ToUInt16(c.ReceivedData, 6);
		}
		return r;
		}
		#endregion

		#region IExternalFeedback Implementation
		// Command 0xA8 is sent bare. This getter only returns the value and updates no class
		// member, unlike the limit getters below.
		public virtual int GetExternalFeedback(ref ushort value)
		{
		AEBusCmdData c = new AEBusCmdData(0xA8);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			value = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
        }
        #endregion

		#region IExternalLimit Implementation
		// Command 0xA9 is sent bare. Besides returning the limit, a successful read overwrites
		// MaxPower.
		public virtual int GetUserPowerLimit(ref ushort limit)
		{
		AEBusCmdData c = new AEBusCmdData(0xA9);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			limit = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
            // Writing MaxPower here keeps it in step with the device whenever the limit is read.
            // On failure MaxPower keeps its previous value.
            MaxPower = limit;
		}
		return r;
	
		}

		// Command 0xAA is sent bare, and a successful read also updates ReflectedPowerLimit.
		public virtual int GetUserReflectedLimit(ref ushort limit)
		{
		AEBusCmdData c = new AEBusCmdData(0xAA);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			limit = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
			ReflectedPowerLimit = limit;
		}
		return r;
	
		}

		// Command 0xAB with selector 0. This getter updates no member, while selector 1 on the
		// same command, in the next method, does update MaxExternalLimit.
		public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
		{
		AEBusCmdData c = new AEBusCmdData(0xAB);
		c.WriteByte(0x00);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			limit = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IMaxExternalValue Implementation
		public virtual int GetMaxExternalFeedbackValue(ref ushort value)
		{
		AEBusCmdData c = new AEBusCmdData(0xAB);
		c.WriteByte(0x01);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			value = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
			// Caching the value means later code reading MaxExternalLimit sees the maximum
			// external feedback from the last successful GetMaxExternalFeedbackValue call.
			MaxExternalLimit = value;
		}
		return r;
	
		}
		#endregion

		#region IPulseMasterSlaveMode Implementation
		// Command 0xAC is shared by every pulsing getter below. Each one writes a 16-bit selector,
		// 1 here, and reads a 16- or 32-bit value at offset 0; on success master/slave mode is
		// also cached in PulseMasterSlaveMode.
		public virtual int GetPulseMasterSlaveMode(out ushort mode)
		{
		mode = 0;
		//Get the mode (master or slave)
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(1);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
			PulseMasterSlaveMode = mode;
		}
		return r;
	
		}
		#endregion
		#region IPulseSyncOut Implementation
		// Selector 2 on 0xAC. The ushort is returned as read, with no conversion to bool, unlike
		// GetPulseEnabled.
		public virtual int GetPulseSyncOutput(out ushort onOff)
		{
		onOff = 0;
		//Set/Get the sync output activation
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(2);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			onOff = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IPulseSyncInDelay Implementation
		// Selector 4 on 0xAC reads a 32-bit delay at offset 0; delay is left unchanged on failure.
		public virtual int GetPulseSyncInputDelay(ref uint delay)
		{
		//Set/Get pulse sync input delay time (micro-seconds)
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(4);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			delay = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IPulsingMemoryMode Implementation
		// Selector 5 on 0xAC; mode is 0 if the request fails.
		public virtual int GetPulseMemoryMode(out ushort mode)
		{
		mode = 0;
		//Get the pulse memory mode
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(5);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
		}
		#endregion

		#region IPulseExplicitEnableMode Implementation
		// Selector 6 on 0xAC; mode is 0 if the request fails.
		public virtual int GetPulseExplicitEnableMode(out ushort mode)
		{
		mode = 0;
		//Get the explicit enable mode
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(6);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
		}
		#endregion

		#region IPulseExplicitEnable Implementation
		public virtual int GetPulseEnabled(out bool enabled)
		{
		enabled = false;
		//Get the enabled mode (Enabled is like a flag that does the effect and it is not saved in memory)
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(7);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			// BitConverter.ToBoolean yields true for any nonzero value in byte 0 and reads only
			// that byte, so a wider reply is judged by its first byte alone.
			enabled = BitConverter.ToBoolean(c.ReceivedData, 0);
		}
		return r;
		}
		#endregion

		#region  IPulsingArcMode Implementation
		// Selector 8 on 0xAC. On success the mode is also cached in PulseArcMode, which otherwise
		// keeps its previous value.
		public virtual int GetPulseArcManagementMode(out ushort mode)
		{
		mode = 0;
		//Get the Pulse Arc Mode
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(8);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
			PulseArcMode = mode;
		}
		return r;
		}
		#endregion

		#region ISlaveOnTimeMultiLevelPulsing Implementation
		// Selector 9 on 0xAC reads a 32-bit time at offset 0.
		public virtual int GetSlaveMaxOnTime(ref uint time)
		{
		//Set/Get the slave on time
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(9);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			time = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion
		#region ISlaveOnTimeSingleDualPulsing Implementation

		public virtual int GetSlaveMaxOnTime(int state, ref uint time)
		{
		//Set/Get the slave on time
		AEBusCmdData c = new AEBusCmdData(0xAC);
		// State 0 sends 0x13 (19), and any other state sends 9, the same selector as the
		// parameterless overload. So GetSlaveMaxOnTime(1, ref t) and GetSlaveMaxOnTime(ref t)
		// issue identical requests.
		if(state == 0)
		{
			c.WriteShort(0x13);
		}
		else
		{
			c.WriteShort(9);
		}

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			time = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IPulseSyncOutMode Implementation
		// Selector 0x0A (10) on 0xAC; mode is 0 if the request fails.
		public virtual int GetPulseSyncOutputMode(out ushort mode)
		{
		mode = 0;
		//Set/Get the mode for sync out
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(0x0A);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			mode = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IPulsingSlaveDutyCycle Implementation
		// Selector 11 on 0xAC reads a 32-bit value at offset 0; cycle is unchanged on failure.
		public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
		{
		//Set/Get the slave duty cycle
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(11);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			cycle = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region ISyncDelayMultiLevelPulsing Implementation
		public virtual int GetPulseSyncDelay(int state, ref uint delay)
		{
		//Set/Get the sync delays
		AEBusCmdData c = new AEBusCmdData(0xAC);
		// State 0 sends 13 and any other state sends 12. Both are written as 16-bit values, so the
		// request has the same size either way.
		if(state == 0)
		{
			c.WriteShort(13);
		}
		else
		{
			c.WriteUShort(12);
		}

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			delay = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IPulsingFrequencyRangeMultiLevelPulsing Implementation
		public virtual int GetMinimumPulsingFrequency(out uint frequency)
		{
		//Set/Get the Minimum Pulsing Frequency
		frequency = 0;
		// Selectors 14 here and 15 in the next method read the pulsing frequency range as 32-bit
		// values at offset 0. Each bound is a separate request and is 0 on failure.
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(14);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		public virtual int GetMaximumPulsingFrequency(out uint frequency)
		{
		//Set/Get the Maximum Pulsing Frequency
		frequency = 0;
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(15);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			frequency = (uint)BitConverter.ToUInt32(c.ReceivedData, 0);
		}
		return r;
	
		}
		#endregion

		#region IPulsingDutyCycleRange Implementation
		public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
		{
		//Set/Get the Minimum Pulsing Duty Cycle
		dutyCycle = 0;
		// Selectors 16 and 17 read the duty-cycle range as two-byte values, while the frequency
		// range above uses four-byte values.
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(16);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			dutyCycle = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}
		public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
		{
		//Set/Get the Maximum Pulsing Duty Cycle
		dutyCycle = 0;
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(17);
		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			dutyCycle = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
	
		}

		#endregion

		#region IPulseSyncInputFaultTimeout Implementation
		// Selector 18 on 0xAC reads a 16-bit timeout at offset 0; timeout is unchanged on failure.
		public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
		{
		//Set/Get the pulse input fault timeout in microseconds
		AEBusCmdData c = new AEBusCmdData(0xAC);
		c.WriteShort(18);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			timeout = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
		}
		#endregion

		#region IPowerDissipation Implementation
		// Command 0xAD is sent bare with no selector. The two-byte result at offset 0 is written
		// to dissipation only on NO_ERROR.
		public virtual int GetPowerDissipation(ref ushort dissipation)
		{
		//Set/Get the power dissipation
		AEBusCmdData c = new AEBusCmdData(0xAD);

		int r = Comm.Execute(c, true);
		if (r == (int)AEComm.ReturnCodes.NO_ERROR)
		{
			dissipation = (ushort)BitConverter.ToUInt16(c.ReceivedData, 0);
		}
		return r;
		}
		#endregion
	}
}
