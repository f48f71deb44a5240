/*
 * Builds device set commands and the fast data acquisition (FastDAQ) channel list for this device.
 * Most setters create an AEBusCmdData from one command code, write their parameters in a fixed
 * byte order, and send it with Comm.Execute(data, true). Several of them cache the new value in a
 * device property, but only when the call returns 0. SetupFastDAQVariables registers five
 * channels, each bound to a reader method that fetches a page by channel number 1 to 5 through
 * GetFastDAQData. On HALO units the power and current readers rescale the raw words into floats,
 * and the channel list declares matching types for them. Overloads that take a state argument turn
 * it into a selector value sent ahead of the normal payload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;


namespace VFP.Devices
{
	internal partial class Device_7434730_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
	{

		// Rebuilds the list from scratch, so calling it again after MaxPower, MinFrequency or
		// MaxFrequency change does not leave duplicate channels.
		protected override void SetupFastDAQVariables()
		{
			FastDAQVariables.Clear();

			int powerIndex;
			// Picks the first scope level, from 0 to 19, whose value times 10 reaches twice
			// MaxPower. If no level qualifies, the loop leaves powerIndex at 20. Power and current
			// share this index.
			for(powerIndex = 0; powerIndex < 20; ++powerIndex)
				if((Tools.ScopeTools.ScopeLevelToValue(powerIndex) * 10) >= (MaxPower * 2))
					break;

			int freqIndex;
			// Despite its name, this holds the frequency span divided by 1000 (unsigned integer
			// division), not a minimum. For example, Max 4,000,000 and Min 2,000,000 give 2000.
			uint minFreq = (MaxFrequency - MinFrequency) / 1000;
			// Starts the frequency axis half a span below the scaled minimum. With the numbers
			// above, this is 2000 - 1000 = 1000. The loop below then picks the first level
			// reaching twice the span, just as it does for power.
			uint freqStart = (MinFrequency / 1000) - (minFreq / 2);
			for(freqIndex = 0; freqIndex < 20; ++freqIndex)
				if((Tools.ScopeTools.ScopeLevelToValue(freqIndex) * 10) >= (minFreq * 2))
					break;

			// The declared value types must match what the readers hand back. On HALO the power
			// and current readers convert raw words to float, so those channels are typed float
			// here and uint otherwise. Frequency stays uint in both branches because its reader
			// never converts.
			if(Features.HALO)
			{
				FastDAQVariables.Add(new FastDAQVariable("Delivered Power", "Watts", 0, powerIndex, GetDeliveredPowerFastDAQ, typeof(float), System.Drawing.Color.DarkBlue, AxisSelection.Left,  0, 9, 0, 10000));
				FastDAQVariables.Add(new FastDAQVariable("Current", "Amps", 0, powerIndex, GetCurrentFastDAQ, typeof(float), System.Drawing.Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
				FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", freqStart, freqIndex, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
				// The gamma channels use a fixed start of -1 and index of -2 instead of a computed
				// scale, and are drawn on the right axis.
				FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
				FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
			}
			else
			{
				FastDAQVariables.Add(new FastDAQVariable("Delivered Power", "Watts", 0, powerIndex, GetDeliveredPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
				FastDAQVariables.Add(new FastDAQVariable("Current", "Amps", 0, powerIndex, GetCurrentFastDAQ, typeof(uint), System.Drawing.Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
				FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", freqStart, freqIndex, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
				FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
				FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
			}
		}

		// Reads one page of channel 1. The return value is GetFastDAQData's status code, and the
		// HALO rescale only runs when that code is 0.
		public virtual int GetDeliveredPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			int retVal = GetFastDAQData(1, page, ref data, ref maxPage);

			// Halo's raw value resolution for this variable is 1 tenth of a watt and must be converted to watts.
			if((retVal == 0) && Features.HALO)
			{
				// Treats the buffer as consecutive 4-byte unsigned words and overwrites each in
				// place with the float of its value divided by 10. For example, raw 12345 becomes
				// 1234.5f. The loop assumes the length is a multiple of 4, because a trailing
				// partial group would make BitConverter.ToUInt32 throw.
				for(int i = 0; i < data.Length; i += 4)
					Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i) / 10)), 0, data, i, 4);
			}

			return retVal;
		}

		// Reads channel 2 with the same status handling and in-place HALO rescale as the delivered
		// power reader.
		public virtual int GetCurrentFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			int retVal = GetFastDAQData(2, page, ref data, ref maxPage);

			// Halo's raw value resolution for this variable is 1 tenth of a ampere and must be converted to amperes.
			if((retVal == 0) && Features.HALO)
			{
				for(int i = 0; i < data.Length; i += 4)
					Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i) / 10)), 0, data, i, 4);
			}

			return retVal;
		}

		// Channel 3 is passed through unchanged, which is why the Frequency channel is declared
		// uint on every unit.
		public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(3, page, ref data, ref maxPage);
		}

		// Channels 4 and 5 are passed through unchanged and are declared float in both branches of
		// SetupFastDAQVariables.
		public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(4, page, ref data, ref maxPage);
		}

		public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(5, page, ref data, ref maxPage);
		}


		// Returns the list object itself rather than a copy, so any caller that modifies it
		// changes the device's own list.
		public virtual List<Tuple<byte, string>> TimeBases
		{
			get { return timeBases; }
		}

		// Like TimeBases, this hands out the live list.
		public virtual List<Tuple<string, byte>> LoggingEvents
		{
			get { return loggingEvents; }
		}

		// IPowerOnOff
		public virtual int Off()
		{
			// Sends the command with no payload and returns Comm.Execute's status code directly.
			// Nothing is cached.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_RF_OFF);
			return Comm.Execute(data, true);
		}
		public virtual int On()
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_RF_ON);
			return Comm.Execute(data, true);
		}

		// IRegulationModeMultiLevelPulsing
		public virtual int SetRegulationMode(byte mode)
		{
			// RegulationMode is only updated after a 0 status, so a failed send leaves the cached
			// mode unchanged.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_REGULATION_MODE);
			data.WriteByte(mode);
			int retVal = Comm.Execute(data, true);
			if(retVal == 0)
				RegulationMode = mode;
			return retVal;
		}
		// Maps the caller's state to a selector byte: 0 sends 2, 1 sends 1, and any other value
		// sends 0. The mode byte follows.
		public virtual int SetRegulationMode(int state, byte mode) // State: 0 = State 0, 1 = State 1, 2 = Both States
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_REGULATION_MODE);
			if(state == 0)
				data.WriteByte(2);
			else if(state == 1)
				data.WriteByte(1);
			else
				data.WriteByte(0);
			data.WriteByte(mode);
			int retVal = Comm.Execute(data, true);
			if(retVal == 0)
			{
				// After success, state 0 updates only State0RegulationMode. State 1 and the
				// both-states selector update only RegulationMode, so a both-states change leaves
				// State0RegulationMode holding its old value.
				if(state == 0)
				{
					State0RegulationMode = mode;
					return retVal;
				}
				else
					RegulationMode = mode;
			}
			return retVal;
		}

		// IPowerLimits
		public virtual int SetUserPowerLimit(ushort limit)
		{
			// Caches the limit in MaxPower on success. SetupFastDAQVariables scales the power
			// channels from MaxPower, so the FastDAQ scale follows a new limit only after that
			// method runs again.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_USER_PWR_LIMIT);
			data.WriteUShort(limit);
			int retVal = Comm.Execute(data, true);
			if (retVal == 0)
				MaxPower = limit;
			return retVal;
		}
		public virtual int SetUserReflectedLimit(ushort limit)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_USER_REFL_LIMIT);
			data.WriteUShort(limit);
			int retVal = Comm.Execute(data, true);
			if (retVal == 0)
				ReflectedPowerLimit = limit;
			return retVal;
		}
		public virtual int SetUserExternalFeedbackLimit(ushort limit)
		{
			// Unlike the power and reflected limits, this value is not cached locally.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_USER_EXTERNAL_LIMIT);
			data.WriteUShort(limit);
			return Comm.Execute(data, true);
		}

		public virtual int RestoreFactoryDefaults()
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_RESTORE_FACTORY_DEFAULTS);
			// Asks the user before sending anything. Yes sends 1 and No sends 0 as a 16-bit word.
			// Cancel returns 0 without contacting the device, so callers cannot tell a cancel
			// apart from a successful restore.
			DialogResult answer = AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
			if(answer == DialogResult.Yes)
				data.WriteShort(1);
			else if(answer == DialogResult.No)
				data.WriteShort(0);
			else
				return 0;
			// OnResetting and the success message run only after a 0 status. A failure code is
			// returned without any message.
			int result = Comm.Execute(data, true);
			if(result == 0)
			{
				OnResetting();
				AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
			}
			return result;
		}

		// ISetpoint
		public virtual int SetSetpoint(ushort setpoint)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_POWER_SETPOINT);
			data.WriteUShort(setpoint);
			return Comm.Execute(data, true);
		}
		// Maps state 0 to selector 3, state 1 to 2 and anything else to 1, then sends the setpoint
		// as a 32-bit value. The single-state overload sends a 16-bit value instead.
		public virtual int SetSetpoint(int state, uint setpoint) // State 0/1
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_POWER_SETPOINT);
			if(state == 0)
				data.WriteByte(3);
			else if (state == 1)
				data.WriteByte(2);
			else
				data.WriteByte(1);
			data.WriteUInt(setpoint);
			return Comm.Execute(data, true);
		}

		// IExternalReadbackBias
		public virtual int SetMaxExternalFeedbackValue(ushort value)
		{
			// Sends the 16-bit maximum followed by a zero byte, and caches it in MaxExternalLimit
			// only on success.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_EXTFDBK_CONFIG);
			data.WriteUShort(value);
			data.WriteByte(0);
			int retVal = Comm.Execute(data, true);
			if(retVal == 0)
				MaxExternalLimit = value;
			return retVal;
		}

		// IControlMode Interface
		public virtual int SetControlMode(byte mode)
		{
			// Control mode is sent as one byte and is not cached.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_CONTROL_MODE);
			data.WriteByte(mode);
			return Comm.Execute(data, true);
		}

		// IRecipe
		public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
		{
			// Every recipe setter in this class sends the same layout: recipe number, a group
			// byte, a step byte, a field selector byte, then a 32-bit value. Here the group and
			// step bytes are 0. Field 0 is the step count and field 1 (next method) is the
			// iteration count.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteInt(NumSteps);
			return Comm.Execute(data, true);
		}
		public virtual int SetRecipeNumIterations(byte recipe, int iterations)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(0);
			data.WriteByte(0);
			data.WriteByte(1);
			data.WriteInt(iterations);
			return Comm.Execute(data, true);
		}
		public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
		{
			// Per-step fields use group byte 1 and the step number. The field selectors are 0
			// type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode and 6
			// frequency.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(0);
			data.WriteInt(stepType);
			return Comm.Execute(data, true);
		}
		public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(1);
			data.WriteInt(duration);
			return Comm.Execute(data, true);
		}
		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(2);
			data.WriteInt(setpoint);
			return Comm.Execute(data, true);
		}
		// The state overloads send group byte 2 for state 0 and 1 for any other state. State 1
		// therefore produces exactly the same bytes as the overload without a state.
		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint) // Recipe State 0/1
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			if(state == 0)
				data.WriteByte(2);
			else
				data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(2);
			data.WriteInt(setpoint);
			return Comm.Execute(data, true);
		}
		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(3);
			data.WriteInt(rampMode);
			return Comm.Execute(data, true);
		}
		// Uses the same state-to-group mapping as the setpoint overload, with field selector 3.
		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode) // Recipe State 0/1
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			if(state == 0)
				data.WriteByte(2);
			else
				data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(3);
			data.WriteInt(rampMode);
			return Comm.Execute(data, true);
		}
		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(4);
			data.WriteInt(rampRate);
			return Comm.Execute(data, true);
		}
		// Same state-to-group mapping, with field selector 4.
		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate) // Recipe State 0/1
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			if(state == 0)
				data.WriteByte(2);
			else
				data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(4);
			data.WriteInt(rampRate);
			return Comm.Execute(data, true);
		}
		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(5);
			data.WriteInt(freqMode);
			return Comm.Execute(data, true);
		}
		// Same state-to-group mapping, with field selector 5.
		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode) // Recipe State 0/1
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			if(state == 0)
				data.WriteByte(2);
			else
				data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(5);
			data.WriteInt(freqMode);
			return Comm.Execute(data, true);
		}
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(6);
			data.WriteInt(frequency);
			return Comm.Execute(data, true);
		}
		// Same state-to-group mapping, with field selector 6.
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency) // Recipe State 0/1
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RECIPE);
			data.WriteByte(recipe);
			if(state == 0)
				data.WriteByte(2);
			else
				data.WriteByte(1);
			data.WriteByte(step);
			data.WriteByte(6);
			data.WriteInt(frequency);
			return Comm.Execute(data, true);
		}

		// IPulsingRamp
		public virtual int SetPulseMasterSlaveMode(ushort mode)
		{
			// Every pulse parameter setter sends a 16-bit selector followed by four bytes. A
			// 16-bit value is padded with a zero word, and 32-bit values are sent alone. Selector
			// 1 is used here, and the mode is cached in PulseMasterSlaveMode only on success.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteShort(1);
			data.WriteUShort(mode);
			data.WriteShort(0);
			int retVal = Comm.Execute(data, true);
			if(retVal == 0)
				PulseMasterSlaveMode = mode;
			return retVal;
		}
		public virtual int SetPulseSyncOutput(ushort onOff)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteShort(2);
			data.WriteUShort(onOff);
			data.WriteShort(0);
			return Comm.Execute(data, true);
		}
		// Selector 4 takes a full 32-bit value, so no padding word follows.
		public virtual int SetPulseSyncInputDelay(uint delay)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteShort(4);
			data.WriteUInt(delay);
			return Comm.Execute(data, true);
		}
		public virtual int SetPulseMemoryMode(ushort mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteShort(5);
			data.WriteUShort(mode);
			data.WriteShort(0);
			return Comm.Execute(data, true);
		}
		public virtual int SetPulseExplicitEnableMode(ushort mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteUShort(6);
			data.WriteUShort(mode);
			data.WriteShort(0);
			return Comm.Execute(data, true);
		}
		public virtual int SetPulseEnabled(bool enabled)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteUShort(7);
			// Convert.ToUInt16 turns true into 1 and false into 0. This is sent under selector 7.
			data.WriteUShort(Convert.ToUInt16(enabled));
			data.WriteShort(0);
			return Comm.Execute(data, true);
		}
		public virtual int SetPulseArcManagementMode(ushort mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteShort(8);
			data.WriteUShort(mode);
			data.WriteShort(0);
			// Selector 8. The mode is cached in PulseArcMode only after a 0 status.
			int retVal = Comm.Execute(data, true);
			if(retVal == 0)
				PulseArcMode = mode;
			return retVal;
		}

		// ISlaveDualPulsing
		public virtual int SetSlaveMaxOnTime(uint time)
		{
			// Selector 9 carries a 32-bit time value.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteShort(9);
			data.WriteUInt(time);
			return Comm.Execute(data, true);
		}
		// State 0 uses selector 19, and any other state uses 9, which is identical to the
		// single-argument overload.
		public virtual int SetSlaveMaxOnTime(int state, uint time) // State 0/1
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			if(state == 0)
				data.WriteShort(19);
			else
				data.WriteShort(9);
			data.WriteUInt(time);
			return Comm.Execute(data, true);
		}

		// IPulsingOutput
		public virtual int SetPulseSyncOutputMode(ushort mode)
		{
			// Selector 10 is padded to four bytes the same way as the other 16-bit pulse values.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			data.WriteUShort(10);
			data.WriteUShort(mode);
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}

		// IPulsingRamp
		public virtual int SetPulseSlaveDutyCycle(uint cycle)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			// Selector 11 carries a 32-bit duty cycle with no padding.
			data.WriteUShort(11);
			data.WriteUInt(cycle);
			return Comm.Execute(data, true);
		}

		// IPulsingMode
		public virtual int SetPulseSyncDelay(int state, uint delay)
		{
			// State 0 uses selector 13 and any other state uses 12, followed by the 32-bit delay.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			if(state == 0)
				data.WriteUShort(13);
			else
				data.WriteUShort(12);
			data.WriteUInt(delay);
			return Comm.Execute(data, true);
		}

		// IPulseWarningFaultStatus
		public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_PULSE_PARM);
			// Selector 18 carries a 16-bit timeout padded with a zero word.
			data.WriteUShort(18);
			data.WriteUShort(timeout);
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}

		public virtual int SetActiveRecipe(ushort ActiveRecipe)
		{
			// The recipe number is sent as a 16-bit value and is not cached here.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_ACTIVE_RECIPE);
			data.WriteUShort(ActiveRecipe);
			return Comm.Execute(data, true);
		}

		// ISetPointRampingMultiLevelPulsing
		public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
		{
			// Sends three 16-bit words in the order mode, up, down, with no selector.
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RAMP_PARAM);
			data.WriteUShort(mode);
			data.WriteUShort(up);
			data.WriteUShort(down);
			return Comm.Execute(data, true);
		}
		// State 1 prefixes selector 1 and state 0 prefixes selector 4. Any other state writes no
		// selector, leaving the same three-word payload the three-argument overload sends.
		public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
		{
			AEBusCmdData data = new AEBusCmdData((byte)AECommands.AE_SET_RAMP_PARAM);
			if(state == 1)
				data.WriteUShort(1);
			else if(state == 0)
				data.WriteUShort(4);
			data.WriteUShort(mode);
			data.WriteUShort(up);
			data.WriteUShort(down);
			return Comm.Execute(data, true);
		}
	}
}
