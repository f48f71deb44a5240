/*
 * Builds and sends the generator's write commands over the bus. Each method creates an
 * AEBusCmdData with a command number, appends a selector and payload in a fixed order, and returns
 * the int from Comm.Execute(cmd, true). Several numbers (0x15, 0x1A, 0x1F, 0x24, 0x47) carry many
 * settings and differ only in a leading selector value. Overloads that take a state argument turn
 * it into a different selector, and for most of them state 1 yields the same frame as the plain
 * overload. A zero result is taken as success where it updates PulseMasterSlaveMode or
 * PulseArcMode, or where it raises OnResetting or OnUnlocked.
 */
namespace VFP.Devices
{
	using AECommLibrary;
	using System;
	using System.Windows.Forms;
	using VFP.Forms;
	using VFP.Forms.AutoRun;
	using VFP.Forms.Configuration;
	using VFP.Forms.Configuration.ArcManagement;
	using VFP.Forms.Configuration.AutoStability;
	using VFP.Forms.Configuration.CEX;
	using VFP.Forms.Configuration.ControlLoopGain;
	using VFP.Forms.Configuration.DualPulsing;
	using VFP.Forms.Configuration.Frequency;
	using VFP.Forms.Configuration.IMD;
	using VFP.Forms.Configuration.Limits;
	using VFP.Forms.Configuration.Network;
	using VFP.Forms.Configuration.PIN;
	using VFP.Forms.Configuration.Pulsing;
	using VFP.Forms.Configuration.Recipe;
	using VFP.Forms.Configuration.ReflectedPower;
	using VFP.Forms.Configuration.RTC;
	using VFP.Forms.Configuration.SerialPort;
	using VFP.Forms.Configuration.SetpointRamping;
	using VFP.Forms.Configuration.UserCard;
	using VFP.Forms.Configuration.Watchdog;
	using VFP.Forms.DataLogging;
	using VFP.Forms.EasyButton;
	using VFP.Forms.EEPROM;
	using VFP.Forms.FastDAQ;
	using VFP.Forms.Logging;
	using VFP.Forms.Main;
	using VFP.Forms.Main.Info;
	using VFP.Forms.Main.Input;
	using VFP.Forms.Main.Readout;
	using VFP.Forms.Monitor;
	using VFP.Forms.ResetStatistics;
	using VFP.Forms.SmithChart;
	using VFP.Forms.Statistics;
	using VFP.Forms.SweepLog;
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
	using VFP.Forms.TuningLog;
	
	// 7434729_A00
	internal partial class Device_7434729_A00 : AEDevice,
		// Generator Control
		IPowerOnOff,
		IControlMode,
		IRegulationModeMultiLevelPulsing,
		IRegulationMode,
		ISetpointDualLevelPulsing,
		ISetpoint,
		// Status
		IPowerReadoutSingleDualPulsing,
		IFrequencyReadoutSingleDualPulsing,
		IExternalReadbackBias,
		IUnitInfo,
		IFenneRo,
		IProcessStatus,
		IGeneratorReadings,
		IFaultsWarnings,
		// Views
		IBasicViewDualPulsing,
		IBasicViewStandard,
		// Configuration
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic,
		ITuningParametersDualLevelPulsing,
		IGammaThresholdModeMultiLevelPulsing,
		IGammaThresholdMultiLevelPulsing,
		IIgnitionMode,
		IFrequencyStepMultiLevelPulsing,
		IFrequencyStep,
		IFrequencyStepGain,
		ISweepAutoFrequency,
		IFrequencySkip,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing,
		IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
		IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
		IConfigurableIgnitionMultiLevelPulsing,
		ITuningDelayEvent,
		IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning,
		IFastIgnition,
		IModelBasedMultiLevelPulsing,
		IModelBasedMultiLevelPulsingAE,
		// Pulsing
		IPulsingMode,
        IPulsingParametersSimultaneousSend,
		IPulsingParameters,
		ISyncDelayDualPulsing,
		ISlaveDualPulsing,
		IPulsingOutput,
		IPulseMeasurementDelays,
		ISweepParametersMultiLevelPulsing,
		IPulsingRamp,
		IPulsingCapabilities,
		IPulseWarningFaultStatus,
		IMeasuredPulsingParameters,
		IPulseWarningErrorThreshold,
		IPowerEdgeRampingDualPulsing,
		IFrequencyEdgeRampingDualPulsing,
		// Power Limits
		IPowerLimitsCorrectionCoeff,
		IPowerLimits,
		// Setpoint Ramping
		ISetPointRampingMultiLevelPulsing,
		IRampingMemoryMode,
		// Arc Management
		IArcConfigurationReflectedPowerThreshold,
		IArcConfiguration,
		IArcStatus,
		// Serial
		ISerialPort,
		// User Card
		IUserReadbackFilterConfig,
		IUserCardLowScale,
		IUserCardConfiguration,
		// CEX Control
		ICexControl,
		// Network
		INetwork,
		// Recipe
		IRecipe,
		IEditRecipeDualPulsingFinalOutput,
		IEditRecipeDualPulsing,
		IEditRecipe,
		// RTC
		IRealTimeClock,
		// Reflected Power update
		IReflectedPowerTimer,
		// Auto Stability
		IAutoStabilityExtended,
		IAutoStability,
		// Dual Pulsing
		IDualPulsingParamConsolidated,
		// Watchdog
		IWatchdog,
		// IMD
		IIMDControl,
		// PIN
		IPINReadOnly,

		// Technical
		IPINEdit,
		IPerformanceMonitorStatistics,
		IFanOperation4,
		IFanSpeed4SingleCommand,
		IFanSmokeDetector2,
		ILEDPanel,
		IACLine3Phase,
		IDCVoltageOffsetCalibration,
		IDCCurrentOffsetCalibration,
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue,
		ILoopOperationRFBiasDrive,
		IDACSlider,
		IMotherboardOnboardADC,
		IUserCardADC,
		IDCSectionADC2,
		IDCSectionADC1,
		IRFCBoardADCControl,
		IMeasurementData,
		IMeasurementCorrectionFactors,
		IMaskedFaultsNVSetState,
		IMaskedFaultsNV,
		IRegisterEditorDualPulsing,
		IDCSectionFPGA,
		IControlLoopGain,
		IThermistorDCRFColdplateHeatedAmbient,
		IAirFlowCFM,
		IThermistorDeltaTemperature,
		IThermistorResistanceCorrection,
		IUserCardBase,
		IOutputLatchData,
		IInputLatchData,
		IUserCardSetpointInput,
		IUserCardDCBiasInput,
		IForwardPowerDAC,
		IReflectedPowerDAC,
		IDeliveredPowerDAC,
		IEEPROMDigitalSignature,
		IEEPROM,
		
		// Generator Logging
		ILogging,
		
		// Smith Chart
		ISmithChart,
		
		// Customer Internal Data Logging
		ICustomerInternalDataLogging,
		
		// Statistics
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,

		// Monitor
		IMonitor,
		
		// Data Logging
		IDataLogging,
		IInternalLoggingWithStatus,
		IInternalLogging,
		ILoggingEvent,
		ICommunicationLogging,
		
		// Sweep Log
		ISweepLogWithPSync,
		ISweepLog,
		
		// Tuning Log
		ITuningLog,
		
		// Fast DAQ
		IFastDAQ,
		
		// Reset Statistics
		IResetStatistics,
		
		// Auto Run
		IAutoRun,
		
		// Easy Button
		IEasyButton
	{
		#region Generator Control

		/// <summary>
		/// AE_PROF_Set_Recipe_Final_Output_State, 0x15
		/// </summary>
		public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
		{
			// Same layout as the step setters below: recipe, a group byte, a step byte, a field
			// byte, then the int value. Here the group byte is 0, the step byte is 0 and the field
			// byte is 2, so this addresses the recipe as a whole rather than one step.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			cmd.WriteByte(2);
			cmd.WriteInt(outputState);

			return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Type, 0x15
		/// </summary>
		public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
		{
			// Step frames are recipe, group byte 1, step, field byte, value. Field bytes in this
			// group: 0 type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode, 6
			// frequency. Example: SetRecipeStepType(3, 5, 2) writes 3, 1, 5, 0, then 2.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(0);
			cmd.WriteInt(stepType);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Duration, 0x15
		/// </summary>
		public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
		{
			// Field byte 1 selects duration; SetRecipeStepDuration(3, 5, 100) sends 3, 1, 5, 1,
			// 100.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(1);
			cmd.WriteInt(duration);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Setpoint, 0x15
		/// </summary>
		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
		{
			// Field byte 2 is shared with the state overload below, which differs only in the
			// group byte.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(2);
			cmd.WriteInt(setpoint);

			return Comm.Execute(cmd, true);
		}

		// The state argument only chooses the group byte: 0 writes 2, and any other value writes
		// 1. Example: (2, 4, 0, 500) sends 2, 2, 4, 2, 500, while (2, 4, 1, 500) or (2, 4, 7, 500)
		// sends 2, 1, 4, 2, 500, the same as the three-argument overload.
		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint) 
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			if (state == 0)
            {
				cmd.WriteByte(2);
            }
			else
            {
				cmd.WriteByte(1);
            }
			cmd.WriteByte(step);
			cmd.WriteByte(2);
			cmd.WriteInt(setpoint);

			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_Recipe_Step_RampMode, 0x15
		/// </summary>
		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
		{
			// Field byte 3 selects the ramp mode for the step.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(3);
			cmd.WriteInt(rampMode); 

			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_Recipe_Step_RampMode, 0x15
		/// </summary>
		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
		{
			// State 0 sends group byte 2; every other state sends 1, matching the three-argument
			// overload. The field byte stays 3.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			if (state == 0)
            {
				cmd.WriteByte(2);
            }
			else
            {
				cmd.WriteByte(1);
            }
			
			cmd.WriteByte(step);
			cmd.WriteByte(3);
			cmd.WriteInt(rampMode);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Ramp_Rate, 0x15
		/// </summary>
		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
		{
			// Field byte 4 selects the ramp rate.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(4);
			cmd.WriteInt(rampRate);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Ramp_Rate, 0x15
		/// </summary>
		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
		{
			// Same state rule as the other step overloads: 0 gives group byte 2, anything else
			// gives 1.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			if (state == 0)
            {
				cmd.WriteByte(2);
            }
			else
            {
				cmd.WriteByte(1);
            }
			cmd.WriteByte(step);
			cmd.WriteByte(4);
			cmd.WriteInt(rampRate);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Freq_Mode, 0x15
		/// </summary>
		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
		{
			// Field byte 5 selects the frequency mode.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(5);
			cmd.WriteInt(freqMode);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Freq_Mode, 0x15
		/// </summary>
		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
		{
			// Group byte 2 for state 0, otherwise 1, then step, field byte 5 and the value.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			if (state == 0)
            {
				cmd.WriteByte(2);
            }
			else
            {
				cmd.WriteByte(1);
            }
			cmd.WriteByte(step);
			cmd.WriteByte(5);
			cmd.WriteInt(freqMode);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Frequency, 0x15
		/// </summary>
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
		{
			// Field byte 6 selects the step frequency.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(6);
			cmd.WriteInt(frequency);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Recipe_Step_Frequency, 0x15
		/// </summary>
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
		{
			// State 0 gives group byte 2; any other state gives group byte 1, the same frame as
			// the three-argument overload.
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			if (state == 0)
            {
				cmd.WriteByte(2);
            }
			else
            {
				cmd.WriteByte(1);
            }
			cmd.WriteByte(step);
			cmd.WriteByte(6);
			cmd.WriteInt(frequency);

			return Comm.Execute(cmd, true);
		}
		
		#endregion

		#region Pulsing

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseMasterSlaveMode(ushort mode)
		{
			// 0x1A frames start with a 16-bit selector. Selectors that carry a ushort value (here
			// 0x01) are followed by a trailing zero word. Selectors that carry a UInt32 (0x04,
			// 0x09, 0x0B, 0x0C, 0x0D, 0x13) write the value with no trailing word.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x01);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);

			int results = Comm.Execute(cmd, true);

			// The cached PulseMasterSlaveMode changes only on a zero result, so after a failed
			// send it still holds the previous mode.
			if (results == 0)
			{
				PulseMasterSlaveMode = mode;
			}

			return results;
		}

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseSyncOutput(ushort onOff)
		{
			// Selector 0x02 with the on/off word and a zero trailing word. Nothing is cached.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x02);
			cmd.WriteUShort(onOff);
			cmd.WriteShort(0x00);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseSyncInputDelay(UInt32 delay)
		{
			// Selector 0x04 carries a 32-bit delay, so no trailing zero word follows.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x04);
			cmd.WriteUInt(delay);

			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseMemoryMode(ushort mode)
		{
			// Selector 0x05, then the mode word and a zero word.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x05);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);

			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseExplicitEnableMode(ushort mode)
		{
			// Selector 0x06 follows the same layout: mode word, then a zero word.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteUShort(0x06);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);

			return Comm.Execute(cmd, true);
		}

        // Selector 0x07. Convert.ToUInt16 turns true into 1 and false into 0, so the value word is
        // always one of those two.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x07);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0x00);

            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseArcManagementMode(ushort mode)
		{
			// Selector 0x08, then the mode word and a zero word.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x08);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);
  
			int results = Comm.Execute(cmd, true);

			// Like the master/slave setter, PulseArcMode is updated only after a zero result.
			if (results == 0)
			{
				PulseArcMode = mode;
			}

			return results;
		}

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetSlaveMaxOnTime(UInt32 time)
		{
			// Selector 0x09 with a 32-bit time and no trailing word.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x09);
			cmd.WriteUInt(time);

			return Comm.Execute(cmd, true);
		}
		
		// State 0 sends selector 0x13; any other state sends 0x09, which is the same frame the
		// single-argument overload builds.
		public virtual int SetSlaveMaxOnTime(int state, UInt32 time)
		{

			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			if (state == 0)
            {
				cmd.WriteShort(0x13);
            }
			else
            {
				cmd.WriteShort(0x09);
            }
			cmd.WriteUInt(time);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseSyncOutputMode(ushort mode)
		{
			// Selector 0x0A. The mode is padded with a zero word, like the other ushort-valued
			// 0x1A selectors.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteUShort(0x0A);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0x0000);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
		{
			// Selector 0x0B carries a 32-bit duty cycle, so there is no padding.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteUShort(0x0B);
			cmd.WriteUInt(cycle);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseSyncDelay(int state, UInt32 delay)
		{
			// State 0 writes selector 0x0D and any other state writes 0x0C. The 32-bit delay
			// follows with no padding, and this method has no stateless overload.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			if (state == 0)
            {
				cmd.WriteUShort(0x0D);
            }
			else
            {
				cmd.WriteUShort(0x0C);
            }
			cmd.WriteUInt(delay);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Pulse_Mode, 0x1A
		/// </summary>
		public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
		{
			// Selector 0x12 with a 16-bit timeout and a zero trailing word.
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteUShort(0x12);
			cmd.WriteUShort(timeout);
			cmd.WriteUShort(0x00);

			return Comm.Execute(cmd, true);
		}

		#endregion


		#region Recipe
		
		/// <summary>
		/// AE_PROF_Set_Active_Recipe, 0x1C
		/// </summary>
		public virtual int SetActiveRecipe(ushort ActiveRecipe)
		{
			// The whole payload is the single recipe number word, with no selector.
			AEBusCmdData cmd = new AEBusCmdData(0x1C);
			cmd.WriteUShort(ActiveRecipe);

			return Comm.Execute(cmd, true);		
		}

		#endregion
		#region Setpoint Ramping

		/// <summary>
		/// AE_PROF_Set_RampMode_Parameters, 0x1F = AE_BUS_SET_SETPOINT_RAMP = 31 = 0x1F
		/// </summary>
		public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
		{
			// This stateless form writes just three words (mode, up, down), with no leading
			// selector word.
			AEBusCmdData cmd = new AEBusCmdData(0x1F);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(up);
			cmd.WriteUShort(down);

			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_RampMode_Parameters, 0x1F
		/// </summary>
		public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
		{
			// State 1 prefixes 0x0001 and state 0 prefixes 0x0004. Any other state writes no
			// prefix, which leaves the same three-word frame as the overload above.
			AEBusCmdData cmd = new AEBusCmdData(0x1F);
			if (state == 1)
			{
				cmd.WriteUShort(0x0001);
			}
			else if (state == 0)
            {
				cmd.WriteUShort(0x0004);
            }
			cmd.WriteUShort(mode);
			cmd.WriteUShort(up);
			cmd.WriteUShort(down);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_RampMode_Parameters, 0x1F = AE_BUS_SET_SETPOINT_RAMP = 31 = 0x1F
		/// </summary>
		public virtual int SetRampMemoryMode(ushort mode)
		{
			// Prefix word 0x0002, then the mode, then two zero words. This fills the four-word
			// layout of the state overload, with zero in both rate positions.
			AEBusCmdData cmd = new AEBusCmdData(0x1F);
			cmd.WriteUShort(0x0002);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0x0000);
			cmd.WriteUShort(0x0000);

			return Comm.Execute(cmd, true);
		}
		#endregion

		#region CEX Control

		/// <summary>
		/// AE_PROF_Set_Phase_Offset_Values, 0x20 = AE_BUS_SET_CEX_PHASE_OFFSET = 32 = 0x20
		/// </summary>
		public virtual int SetCexPhaseOffset(ushort PhaseOffset)
		{
			// Selector byte 0x00, then the phase offset word.
			AEBusCmdData cmd = new AEBusCmdData(0x20);
			cmd.WriteByte(0x00);
			cmd.WriteUShort(PhaseOffset);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region Arc Management

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcSuppressionTime(ushort time)
		{
			// 0x24 frames are one selector byte followed by one ushort. Selectors 0x00 through
			// 0x0B each address a different arc setting, and this one uses 0x00.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x00);
			cmd.WriteUShort(time);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcInitialDelayTime(ushort time)
		{
			// Selector 0x01 sets the initial delay time.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x01);
			cmd.WriteUShort(time);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcSetpointDelayTime(ushort time)
		{
			// Selector 0x02 sets the setpoint delay time.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x02);
			cmd.WriteUShort(time);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcNumberOfAttempts(ushort attempts)
		{
			// Selector 0x03 carries the number of attempts as an unchecked ushort.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x03);
			cmd.WriteUShort(attempts);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
		{
			// Selector 0x04 sets the reflected power detection mode.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x04);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcExternalInputMode(ushort mode)
		{
			// Selector 0x05 sets the external input mode.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x05);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcRFPowerLatchState(ushort state)
		{
			// Selector 0x06 sets the RF power latch state.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x06);
			cmd.WriteUShort(state);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcOutputSignalControl(ushort mode)
		{
			// Selector 0x07 sets the output signal control mode.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x07);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcReflectionCoefficientWindow(ushort window)
		{
			// Selector 0x08 sets the reflection coefficient window.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x08);
			cmd.WriteUShort(window);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int ResetCumulativeArcEvents()
		{
			// Selector 0x09 with a fixed zero value word. The command takes no argument, yet it
			// still fills the value position to keep the selector-plus-word layout.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x09);
			cmd.WriteUShort(0x0000);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcGammaDetectionMode(ushort mode)
		{
			// Selector 0x0A sets the gamma detection mode.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x0A);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Arc_Management, 0x24 = AE_BUS_SET_ARC_MANAGEMENT_CONFIGURATION = 36 = 0x24
		/// </summary>
		public virtual int SetArcReflectedPowerThreshold(ushort threshold)
		{
			// Selector 0x0B sets the reflected power threshold.
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x0B);
			cmd.WriteUShort(threshold);

			return Comm.Execute(cmd, true);
		}

		#endregion
		#region Frequency

		/// <summary>
		/// AE_PROF_Set_Tuning_Timeout, 0x26 = AE_BUS_SET_TUNING_TIMEOUT = 38 = 0x26
		/// </summary>
		public virtual int SetTuningTimeoutValues(UInt32 time, ushort mode, ushort state1Gamma, ushort state0Gamma)
		{
			// The order is fixed: 32-bit time, then mode, then the state-1 gamma word, then the
			// state-0 gamma word. Swapping the two gamma arguments would swap the states on the
			// device.
			AEBusCmdData cmd = new AEBusCmdData(0x26);
			cmd.WriteUInt(time);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(state1Gamma);
			cmd.WriteUShort(state0Gamma);

			return Comm.Execute(cmd, true);
		}
		#endregion

		#region Watchdog

		public virtual int SetWatchdogTimer(ushort timer)
		{
			// Selector byte 0x00, then the timer word, the same selector-then-value shape as the
			// 0x20 and 0x24 commands.
			AEBusCmdData cmd = new AEBusCmdData(0x27);
			cmd.WriteByte(0x00);
			cmd.WriteUShort(timer);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region FPGA

		/// <summary>
		/// AE_PROF_Set_AE_Bus_Timeout, 0x28 = AE_BUS_COMM_FAILSAFE_TIMEOUT = 40 = 0x28
		/// </summary>
		public virtual int SetAEBusTimeOut(ushort time)
		{
			// The payload is only the timeout word.
			AEBusCmdData cmd = new AEBusCmdData(0x28);
			cmd.WriteUShort(time);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region Frequency

		/// <summary>
		/// AE_PROF_Set_Tuning_Minimum_Frequency, 0x2C = AE_BUS_SET_TUNING_MIN_FREQ = 44 = 0x2C
		/// </summary>
		public virtual int SetMinimumTuningFrequency(uint freq)
		{
			// 0x2C and 0x2D each carry one 32-bit frequency and no selector.
			AEBusCmdData cmd = new AEBusCmdData(0x2C);
			cmd.WriteUInt(freq);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Tuning_Maximum_Frequency, 0x2D = AE_BUS_SET_TUNING_MAX_FREQ = 45 = 0x2D
		/// </summary>
		public virtual int SetMaximumTuningFrequency(uint freq)
		{
			// Maximum tuning frequency, written the same way as the minimum.
			AEBusCmdData cmd = new AEBusCmdData(0x2D);
			cmd.WriteUInt(freq);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Tuning_Start_Freq, 0x2E = AE_BUS_SET_TUNING_START_FREQ = 46 = 0x2E
		/// </summary>
		public virtual int SetTuningStartFrequency(UInt32 frequency)
		{
			// The stateless form writes only the frequency, with no selector byte.
			AEBusCmdData cmd = new AEBusCmdData(0x2E);
			cmd.WriteUInt(frequency);

			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_Tuning_Start_Freq, 0x2E = AE_BUS_SET_TUNING_START_FREQ = 46 = 0x2E
		/// </summary>
		public virtual int SetTuningStartFrequency(int state, uint freq) {
			// State 0 gives selector byte 0x02, state 1 gives 0x01, and any other state gives
			// 0x00. Unlike SetFrequencyMode, this method always writes a selector byte before the
			// frequency.
			AEBusCmdData cmd = new AEBusCmdData(0x2E);
			if (state == 0)
            {
				cmd.WriteByte(0x02);
            }
			else if (state == 1)
            {
				cmd.WriteByte(0x01);
            }
			else 
            {
				cmd.WriteByte(0x00);
            }
			cmd.WriteUInt(freq);
			
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Frequency_Mode, 0x30 = AE_BUS_SET_FREQUENCY_MODE = 48 = 0x30
		/// </summary>
		public virtual int SetFrequencyMode(byte mode)
		{
			// The payload is the single mode byte.
			AEBusCmdData cmd = new AEBusCmdData(0x30);
			cmd.WriteByte(mode);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Frequency_Mode, 0x30 = AE_BUS_SET_FREQUENCY_MODE = 48 = 0x30
		/// </summary>
		public virtual int SetFrequencyMode(int state, byte mode)
		{
			// State 0 prefixes 0x02 and state 1 prefixes 0x01. Other states write no prefix, so
			// only the mode byte is sent, as in the stateless overload.
			AEBusCmdData cmd = new AEBusCmdData(0x30);
			if (state == 0)
			{
				cmd.WriteByte(0x02);
			}
			else if (state == 1)
			{
				cmd.WriteByte(0x01);
			}
			cmd.WriteByte(mode);

			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_Refined_Threshold, 0x3A = AE_BUS_SET_INITIAL_TUNING_TIME = 58 = 0x3A
		/// </summary>
		public virtual int SetRetuningThreshold(int state, uint threshold)
		{
			// State 0 gives 0x02, state 1 gives 0x01, and every other value gives 0x03. The
			// stateless overload below sends no selector byte at all.
			AEBusCmdData cmd = new AEBusCmdData(0x3A);
			if (state == 0)
            {
				cmd.WriteByte(0x02);
            }
			else if (state == 1)
            {
				cmd.WriteByte(0x01);
            }
			else 
            {
				cmd.WriteByte(0x03);
            }
			cmd.WriteUInt(threshold);
			
			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_Refined_Threshold, 0x3A = AE_BUS_SET_INITIAL_TUNING_TIME = 58 = 0x3A
		/// </summary>
		public virtual int SetRetuningThreshold(uint threshold)
		{
			// Only the threshold is written, with no leading selector byte.
			AEBusCmdData cmd = new AEBusCmdData(0x3A);
			cmd.WriteUInt(threshold);
			
			return Comm.Execute(cmd, true);
		}
		

		/// <summary>
		/// AE_PROF_Set_Tune_Delay, 0x3C = AE_BUS_SET_TUNE_DELAY = 60 = 0x3C
		/// </summary>
		public virtual int SetTuneDelay(UInt32 time)
		{
			// The stateless form sends just the 32-bit time.
			AEBusCmdData cmd = new AEBusCmdData(0x3C);
			cmd.WriteUInt(time);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Tune_Delay, 0x3C = AE_BUS_SET_TUNE_DELAY = 60 = 0x3C
		/// </summary>
		public virtual int SetTuneDelay(int state, uint delay) 
		{
			// The selector byte follows the SetTuningStartFrequency rule: 0 gives 0x02, 1 gives
			// 0x01, anything else gives 0x00. The delay follows.
			AEBusCmdData cmd = new AEBusCmdData(0x3C);
			if (state == 0)
            {
				cmd.WriteByte(0x02);
            }
			else if (state == 1)
            {
				cmd.WriteByte(0x01);
            }
			else 
            {
				cmd.WriteByte(0x00);
            }
			
			cmd.WriteUInt(delay);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// AE_PROF_Set_Fixed_Frequency, 0x3D = AE_BUS_SET_FIXED_FREQUENCY = 61 = 0x3D
		/// </summary>
		public virtual int SetFixedFrequency(UInt32 frequency)
		{
			// A single 32-bit frequency with no selector.
			AEBusCmdData cmd = new AEBusCmdData(0x3D);
			cmd.WriteUInt(frequency);

			return Comm.Execute(cmd, true);
		}
		
		/// <summary>
		/// AE_PROF_Set_Fixed_Frequency, 0x3D = AE_BUS_SET_FIXED_FREQUENCY = 61 = 0x3D
		/// </summary>
		public virtual int SetFixedFrequency(int state, uint frequency) 
		{
			// State 0 gives 0x02 and state 1 gives 0x01. Other states add no byte, leaving the
			// frequency alone as in the stateless overload.
			AEBusCmdData cmd = new AEBusCmdData(0x3D);
			if (state == 0)
            {
				cmd.WriteByte(0x02);
            }
			else if (state == 1)
            {
				cmd.WriteByte(0x01);
            }
			
			cmd.WriteUInt(frequency);

			return Comm.Execute(cmd, true);
		}
		
		#endregion

		#region Software Reset, Unlock

		/// <summary>
		/// AE_PROF_Set_Reset, 0x42
		/// </summary>
		public virtual int Reset()
		{
			// Answering No returns 0, the same value as a successful send, so a caller cannot tell
			// a cancel from a reset. Any answer but Yes stops the send.
			if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
			{
				return 0;
			}

			// The payload is the single byte 0xAA, sent only after the user confirms.
			AEBusCmdData cmd = new AEBusCmdData(0x42);
			cmd.WriteByte(0xAA);

			int results = Comm.Execute(cmd, true);

			// OnResetting is raised only on a zero result. A failed send returns its code without
			// raising the event.
			if (results == 0)
			{
				OnResetting();
			}

			return results;
		}

		// Unlocking goes through UnlockAdvanced with level 4. OnUnlocked fires only on a zero
		// result, and any other result is passed back unchanged.
		public override int Unlock()
		{
			// Unlock button works with Full value
			int results = UnlockAdvanced(4);
			if (results == 0)
			{
				OnUnlocked();
			}
			return results;
		}

		#endregion

		#region Configuration

		#region Serial Port

		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
		{
			// The frame is a fixed 0x01 byte followed by address, rate and interface, in that
			// order.
			AEBusCmdData cmd = new AEBusCmdData(0x45);
			cmd.WriteByte(0x01);
			cmd.WriteByte(address);
			cmd.WriteByte(rate);
			cmd.WriteByte(serialInterface);

			return Comm.Execute(cmd, true);
		}
		
		#endregion

		#region RTC

		public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
		{
			// Seven bytes go out in a fixed order: seconds, minutes, hours, day of week, day,
			// month, year. Day of week sits between hours and day, so reordering these writes
			// would shift every later field.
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

		#endregion
		
		#region Network

		public virtual int SetIPAddress(byte[] address) 
		{
			// 0x47 frames are a selector byte then the value: 0x00 IP address, 0x01 gateway, 0x02
			// subnet mask, 0x05 DHCP flag, 0xC8 domain name. The address array is written exactly
			// as passed, with no length check here.
			AEBusCmdData cmd = new AEBusCmdData(0x47);
			cmd.WriteByte(0x00);
			cmd.WriteByteArray(address);

			return Comm.Execute(cmd, true);
		}
		
		public virtual int SetDefaultGateway(byte[] address) 
		{
			// Selector 0x01, then the gateway bytes as given by the caller.
			AEBusCmdData cmd = new AEBusCmdData(0x47);
			cmd.WriteByte(0x01);
			cmd.WriteByteArray(address);

			return Comm.Execute(cmd, true);
		}
		
		public virtual int SetSubnetMask(byte[] address) 
		{
			// Selector 0x02, then the subnet mask bytes as given.
			AEBusCmdData cmd = new AEBusCmdData(0x47);
			cmd.WriteByte(0x02);
			cmd.WriteByteArray(address);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetDHCPEnable(bool enabled) {
			// Selector 0x05, then the flag written through WriteBool.
			AEBusCmdData cmd = new AEBusCmdData(0x47);
			cmd.WriteByte(0x05);
			cmd.WriteBool(enabled);

			return Comm.Execute(cmd, true);
		}
		
		public virtual int SetDomainName(string name) 
		{
			// Selector 0xC8, then the name through WriteString. How the text is encoded is left to
			// AEBusCmdData.
			AEBusCmdData cmd = new AEBusCmdData(0x47);
			cmd.WriteByte(0xC8);
			cmd.WriteString(name);

			return Comm.Execute(cmd, true);
		}
		
		#endregion

		#endregion
	}
}
