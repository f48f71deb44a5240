/*
 * Defines the Fast DAQ capture channels for this device and implements the first group of AE-bus
 * setters: power on/off, regulation and control mode, limits, setpoints, factory restore, recipe
 * parameters and pulse master/slave mode. SetupFastDAQVariables builds the channel list, scaling
 * the power and frequency axes from MaxPower, MinFrequency and MaxFrequency. Each channel is bound
 * to a getter that reads one numbered device buffer through GetFastDAQData. Every setter builds an
 * AEBusCmdData for one command number, writes its payload in a fixed byte order, and sends it with
 * Comm.Execute. Several setters update a cached property such as MaxPower or RegulationMode only
 * when the call returns 0, so the cache changes only after the device accepts the value.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;
using VFP.Tools;
using Timer = System.Timers.Timer;

namespace VFP.Devices
{
	internal partial class Device_7436016_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, 
			IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, 
			IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, 
			IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
			IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, 
			ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, 
			IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, 
			IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, 
			IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, 
			IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
			IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, 
			ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsingAE, 
			IModelBasedMultiLevelPulsing, 
			IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, 
			IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, 
			IPulsingCapabilities, IPulseWarningFaultStatus, 
			IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, 
			IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, 
			IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, 
			IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, 
			IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, 
			IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, 
			IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, 
			ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, 
			IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, 
			IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics,
			IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase,
			IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration,
			IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary,
			ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2,
			IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
			IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitDLP, IZynqRegisterSection,
			IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner,
			IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
			IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain,
			IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
			IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay,
			IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor,
			IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging,
			ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog,
			IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, 
			IConfigFile, IEasyButton, IEasyButtonConfigFile
	{
		
		
		// Clears and rebuilds FastDAQVariables on every call, so the axis scales follow the
		// current MaxPower and frequency range. i becomes the first scope level (0 to 19) whose
		// value times 10 reaches 1.2 × MaxPower, which gives the power trace 20% headroom. If no
		// level qualifies, the loop runs to the end and i is 20.
		protected override void SetupFastDAQVariables()
		{
			FastDAQVariables.Clear();
			int i;
			for (i = 0; i < 20; i++)
			{
				if (ScopeTools.ScopeLevelToValue(i) * 10 >= MaxPower*1.2)
				{
					break;
				}
			}
			// Integer division turns the device frequency range into the kHz units of the
			// Frequency channel, dropping any remainder.
			uint freqDelta = (MaxFrequency - MinFrequency)/1000;
			// Starts the frequency axis half a span below the minimum so the band sits in the
			// middle of the plot. For example, MinFrequency 400000 and MaxFrequency 440000 give
			// freqDelta 40 and freqMin 400 - 20 = 380.
			uint freqMin = MinFrequency/1000 - freqDelta/2;
			int j;
			// j is the first scope level whose value times 10 covers twice the frequency span. It
			// is 20 if none does.
			for (j = 0; j < 20; j++)
			{
				if (ScopeTools.ScopeLevelToValue(j) * 10 >= freqDelta * 2)
				{
					break;
				}
			}
			
			//Normal user Fast DAQ variables
			if(Features.HALO)
			{
				FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, 
					typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
				FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, 
					typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
			}
			else
			{
				FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, 
					typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 10000));
				FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, 
					typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 10000));
			}
			FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", freqMin, j, GetFrequencyFastDAQ, typeof(uint), 
				Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
			// In AE mode the Gamma Real channel uses the debug variable type, which takes extra
			// constructor arguments. Other modes use the plain FastDAQVariable.
			FastDAQVariables.Add(AppStatus.VFP_MODE == VFPMode.AE
				? new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ,typeof(float), 
					Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2)
				: new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ,typeof(float), 
					Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));

			// Only AE mode adds the debug channels. The DC Voltage entries reuse
			// GetGammaRealFastDAQ (buffer 4), and the DC Current and RF Drive entries reuse
			// GetGammaImaginaryFastDAQ (buffer 5). They differ from the Gamma entries only in
			// their constructor flags and indices.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, 
					typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
				FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Meas.", "", true, 1, 0, -1, -2, GetGammaRealFastDAQ, 
					typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
				FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Control", "", true, 1, 1, -1, -2, GetGammaRealFastDAQ, 
					typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
				FastDAQVariables.Add(new FastDAQDebugVariable("DC Current", "", true, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, 
					typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
				FastDAQVariables.Add(new FastDAQDebugVariable("RF Drive Control", "", true, 2, 1, -1, -2, GetGammaImaginaryFastDAQ, 
					typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));

			}
			else
			{
				// Outside AE mode the list ends with the plain Gamma Imaginary channel, so those
				// modes show four channels in total.
				FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, 
					typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
			}
		}

		

		// Reads device buffer 1 for the requested page through GetFastDAQData, which also reports
		// the last page through maxPage. On success with HALO, each 4-byte word is read as a uint
		// in tenths of a watt and overwritten in place with a float. For example, raw 12345
		// becomes 1234.5f. The loop expects data.Length to be a multiple of 4, because
		// BitConverter.ToUInt32 needs four bytes at each offset.
		public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			int ret = GetFastDAQData(1, page, ref data, ref maxPage);
			if(ret == 0 && Features.HALO)
			{
				for (int i = 0; i < data.Length; i+=4)
				{
					Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i)/10), 0, data, i, 4);
				}
			}
			return ret;
		}
		// Same read and in-place tenths-to-float conversion as GetForwardPowerFastDAQ, but from
		// device buffer 2.
		public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			int ret = GetFastDAQData(2, page, ref data, ref maxPage);
			if (ret == 0 && Features.HALO)
			{
				for (int i = 0; i < data.Length; i += 4)
				{
					Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
				}
			}
			return ret;
		}
		// Returns the buffer 3 words as delivered, with no conversion, matching the uint type
		// declared for the Frequency channel.
		public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(3, page, ref data, ref maxPage);
		}
		// Reads device buffer 4 unchanged. The Gamma Real channel and the AE-mode DC Voltage debug
		// channels all use this getter.
		public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(4, page, ref data, ref maxPage);
		}
		// Reads device buffer 5 unchanged. The Gamma Imaginary channel and the AE-mode DC Current
		// and RF Drive debug channels all use this getter.
		public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(5, page, ref data, ref maxPage);
		}

		

		// Returns a fixed 396,000,000 for this device class. It is not read from the device.
		public virtual int DDSClockFrequency
		{
			get
			{
				return 396000000;
			}
		}

		// Command 1 with no payload. The result code from Comm.Execute is returned unchanged, and
		// no local state is touched.
		public virtual int Off()
		{
			AEBusCmdData cmdData = new AEBusCmdData(1);
			return Comm.Execute(cmdData, true);
		}
		// Command 2 with no payload. It is the counterpart of Off and likewise leaves all local
		// state alone.
		public virtual int On()
		{
			AEBusCmdData cmdData = new AEBusCmdData(2);
			return Comm.Execute(cmdData, true);
		}

		// Sends command 3 with a single mode byte. RegulationMode is updated only when the device
		// answers 0, so a rejected mode leaves the cache at its old value.
		public virtual int SetRegulationMode(byte mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(3);
			cmdData.WriteByte(mode);
			int ret = Comm.Execute(cmdData, true);
			if (ret == 0) 
			{
				RegulationMode = mode;
			}
			return ret;
		}
		
		// Multi-level form of command 3: a selector byte comes before the mode. State 0 sends 2,
		// state 1 sends 1, and any other state sends 0.
		public virtual int SetRegulationMode(int state, byte mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(3);
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else if (state == 1)
			{
				cmdData.WriteByte(1);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteByte(mode);
			
			int ret = Comm.Execute(cmdData, true);
			// On success, state 0 updates State0RegulationMode and every other state updates
			// RegulationMode. That includes states that sent selector 0.
			if (ret == 0) 
			{
				if (state == 0)
				{
					State0RegulationMode = mode;
				}
				else
				{
					RegulationMode = mode;
				}
			}

			return ret;
		}

		// On success the limit is cached in MaxPower. The next SetupFastDAQVariables call then
		// uses it to choose the power axis scale.
		public virtual int SetUserPowerLimit(ushort limit)
		{
			AEBusCmdData cmdData = new AEBusCmdData(4);
			cmdData.WriteUShort(limit);
			int ret = Comm.Execute(cmdData, true);
			if (ret == 0) 
			{
				MaxPower = limit;
			}
			return ret;
		}

		public virtual int SetUserReflectedLimit(ushort limit)
		{
			AEBusCmdData cmdData = new AEBusCmdData(5);
			cmdData.WriteUShort(limit);
			int ret = Comm.Execute(cmdData, true);
			if (ret == 0) 
			{
				ReflectedPowerLimit = limit;
			}
			return ret;
		}

		// Sends command 6 with a 16-bit limit. Unlike the other limit setters, it keeps no cached
		// copy.
		public virtual int SetUserExternalFeedbackLimit(ushort limit)
		{
			AEBusCmdData cmdData = new AEBusCmdData(6);
			cmdData.WriteUShort(limit);
			return Comm.Execute(cmdData, true);
		}

		// Command 7 needs the user's choice before sending. Yes writes 1 and No writes 0 as the
		// first payload byte. Cancel, or closing the dialog, returns 0 without contacting the
		// device, so callers see the same code as a successful restore.
		public virtual int RestoreFactoryDefaults()
		{
			AEBusCmdData cmdData = new AEBusCmdData(7);

			DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
			if (result == DialogResult.Yes)
			{
				cmdData.WriteByte(1);
			}
			else if (result == DialogResult.No)
			{
				cmdData.WriteByte(0);
			}
			else
			{
				return 0;
			}
			// Second payload byte, always 0.
			cmdData.WriteByte(0);

			int ret = Comm.Execute(cmdData, true);
			if (ret == 0)
			{
				OnResetting();
				AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
			}
			return ret;
		}

		// Single-level setpoint: command 8 with a 16-bit value and no selector. Nothing is cached.
		public virtual int SetSetpoint(ushort setpoint)
		{
			AEBusCmdData cmdData = new AEBusCmdData(8);
			cmdData.WriteUShort(setpoint);
			return Comm.Execute(cmdData, true);
		}

		// Multi-level setpoint on the same command 8. State 0 sends selector 3, state 1 sends 2,
		// and any other state sends 1. The value is sent as 32 bits.
		public virtual int SetSetpoint(int state, uint setpoint)
		{
			AEBusCmdData cmdData = new AEBusCmdData(8);
			if (state == 0)
			{
				cmdData.WriteByte(3);
			}
			else if (state == 1)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(1);
			}
			cmdData.WriteUInt(setpoint);
			return Comm.Execute(cmdData, true);
		}

		// Command 9 takes the 16-bit value followed by a zero byte. MaxExternalLimit is cached
		// only on success.
		public virtual int SetMaxExternalFeedbackValue(ushort value)
		{
			AEBusCmdData cmdData = new AEBusCmdData(9);
			cmdData.WriteUShort(value);
			cmdData.WriteByte(0);
			int ret = Comm.Execute(cmdData, true);
			if (ret == 0)
			{
				MaxExternalLimit = value;
			}
			return ret;
		}

		// Sends command 14 with a single mode byte. Nothing is cached locally.
		public virtual int SetControlMode(byte mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(14);
			cmdData.WriteByte(mode);
			return Comm.Execute(cmdData, true);
		}

		// All recipe setters use command 21 with the same layout: recipe byte, level byte, step
		// byte, parameter byte, then a 32-bit value. Recipe-wide parameters use level 0 with step
		// 0. Here parameter 0 sets the number of steps.
		public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			cmdData.WriteInt(NumSteps);
			return Comm.Execute(cmdData, true);
		}

		// Recipe-wide parameter 1 carries the iteration count.
		public virtual int SetRecipeNumIterations(byte recipe, int iterations)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			cmdData.WriteByte(1);
			cmdData.WriteInt(iterations);
			return Comm.Execute(cmdData, true);
		}

		// Recipe-wide parameter 2 carries the final output state.
		public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			cmdData.WriteByte(2);
			cmdData.WriteInt(outputState);
			return Comm.Execute(cmdData, true);
		}

		// Recipe-wide parameter 3 with a fixed value of 1 asks the device to reset this recipe's
		// parameters.
		public virtual int SetRecipeParamsToDefault(byte recipe)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			cmdData.WriteByte(3);
			cmdData.WriteInt(1);
			return Comm.Execute(cmdData, true);
		}

		// Step-level parameters use level byte 1 followed by the step number. The parameter byte
		// values are: 0 type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode,
		// 6 frequency, 9 pulse frequency, 10 duty cycle.
		public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(0);
			cmdData.WriteInt(stepType);
			return Comm.Execute(cmdData, true);
		}

		public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(1);
			cmdData.WriteInt(duration);
			return Comm.Execute(cmdData, true);
		}
		
		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(2);
			cmdData.WriteInt(setpoint);
			return Comm.Execute(cmdData, true);
		}
		// State overloads change only the level byte: state 0 sends 2 and any other state sends 1.
		// A non-zero state therefore sends the same bytes as the overload without a state.
		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(1);
			}
			cmdData.WriteByte(step);
			cmdData.WriteByte(2);
			cmdData.WriteInt(setpoint);
			return Comm.Execute(cmdData, true);
		}
		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(3);
			cmdData.WriteInt(rampMode);
			return Comm.Execute(cmdData, true);
		}
		// Same state-to-level mapping as the setpoint overload, with parameter byte 3.
		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(1);
			}
			cmdData.WriteByte(step);
			cmdData.WriteByte(3);
			cmdData.WriteInt(rampMode);
			return Comm.Execute(cmdData, true);
		}
		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(4);
			cmdData.WriteInt(rampRate);
			return Comm.Execute(cmdData, true);
		}
		// Same state-to-level mapping, with parameter byte 4.
		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(1);
			}
			cmdData.WriteByte(step);
			cmdData.WriteByte(4);
			cmdData.WriteInt(rampRate);
			return Comm.Execute(cmdData, true);
		}
		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(5);
			cmdData.WriteInt(freqMode);
			return Comm.Execute(cmdData, true);
		}
		// Same state-to-level mapping, with parameter byte 5.
		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(1);
			}
			cmdData.WriteByte(step);
			cmdData.WriteByte(5);
			cmdData.WriteInt(freqMode);
			return Comm.Execute(cmdData, true);
		}
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(6);
			cmdData.WriteInt(frequency);
			return Comm.Execute(cmdData, true);
		}
		// Same state-to-level mapping, with parameter byte 6.
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(1);
			}
			cmdData.WriteByte(step);
			cmdData.WriteByte(6);
			cmdData.WriteInt(frequency);
			return Comm.Execute(cmdData, true);
		}
		// Step parameter 9. There is no state overload, so it always uses level byte 1.
		public virtual int SetRecipeStepPulseFrequency(byte recipe, byte step, int frequency)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(9);
			cmdData.WriteInt(frequency);
			return Comm.Execute(cmdData, true);
		}
		// Step parameter 10. Like pulse frequency, it always uses level byte 1.
		public virtual int SetRecipeStepPulseDutyCycle(byte recipe, byte step, int dutyCycle)
		{
			AEBusCmdData cmdData = new AEBusCmdData(21);
			cmdData.WriteByte(recipe);
			cmdData.WriteByte(1);
			cmdData.WriteByte(step);
			cmdData.WriteByte(10);
			cmdData.WriteInt(dutyCycle);
			return Comm.Execute(cmdData, true);
		}

		// Command 26 sends a 16-bit 1, then the mode, then a 16-bit 0. PulseMasterSlaveMode is
		// cached only when the device returns 0.
		public virtual int SetPulseMasterSlaveMode(ushort mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(26);
			cmdData.WriteShort(1);
			cmdData.WriteUShort(mode);
			cmdData.WriteShort(0);
			int ret = Comm.Execute(cmdData, true);
			if (ret == 0) 
			{
				PulseMasterSlaveMode = mode;
			}
			return ret;
		}
	}
}
