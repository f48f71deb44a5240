/*
 * Builds write commands for the connected generator and sends them. Each public method creates an
 * AEBusCmdData for one command group. Where the group needs one, it adds a subcommand selector,
 * then appends the value fields in a fixed order and passes the packet to Comm.Execute, returning
 * the status to the caller unchanged. The arc, recipe, watchdog, user card and Ethernet methods
 * mark the parameter with a leading selector byte, while the group-242 pulsing setters write their
 * subcommand as a 16-bit field. Overloads that take an int state map a pulse level onto a selector
 * value placed before the payload. Only the arc management mode setter caches a value locally, and
 * Reset and Unlock run follow-up handlers after a successful status.
 */
using System;
using System.Windows.Forms;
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
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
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
	partial class Device_7434763_A00 :	AEDevice,
							IPowerOnOff,
							IFrequencyReadoutSingleDualPulsing,
							IPowerReadoutSingleDualPulsing,
							IRegulationModeMultiLevelPulsing,
							IRegulationMode,
							IControlMode,
							ISetpoint,
							ISetpointDualLevelPulsing,
							IExternalReadbackBias,
							IUnitInfo,
							IGeneratorReadings,
							IFenneRo,
							IProcessStatus,
							IFaultsWarnings,
							IBasicViewStandard,
							IBasicViewDualPulsing,
							ISerialPort,
							INetwork,
							IWatchdog,
							IPowerLimitsCorrectionCoeffUserMemoryMode,
							IPowerLimitsCorrectionCoeff,
							IPowerLimits,
							ISetPointRampingMultiLevelPulsing,
							IRampingMemoryMode,
							IRealTimeClock,
							IRecipeOperation,
							IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
							IEditRecipeDualPulsingFinalOutputFreqDuty,
							IEditRecipeDualPulsingFinalOutput,
							IEditRecipeDualPulsing,
							IEditRecipe,
							IPINReadOnly,
							IExtendedPINReadOnly,
							IArcConfiguration,
							IArcConfigurationCustom,
							IArcStatus,
							ICexControl,
							IPulsingMode,
							IPulsingParametersTenthsSimultaneousSend,
							ISyncDelayDualPulsing,
							ISlaveDualPulsing,
							IPulsingOutput,
							IPulsingRamp,
							IPulseMeasurementDelays,
							IPulsingCapabilities,
							IMeasuredPulsingParametersOutputDelaysFormat2,
							IMeasuredPulsingParameters,
							IPulseWarningErrorThreshold,
							IPulseWarningFaultStatus,
							IPowerEdgeRampingDualPulsingOffState,
							IFrequencyEdgeRampingDualPulsing,
							IFastIgnitionTuningStepBounds,
							IFastIgnitionTuning,
							IFastIgnition,
							IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
							IFrequencyBasicAndMemoryModeMultiLevelPulsing,
							IFrequencyBasicMultiLevelPulsing,
							IFrequencyBasic,
							ITuningParametersDualLevelDecoupledMinMaxPulsing,
							IGammaThresholdModeMultiLevelPulsing,
							IGammaThresholdMultiLevelPulsing,
							IFrequencySkip,
							IIgnitionMode,
							IFrequencyStepMultiLevelPulsing,
							IFrequencyStep,
							IFrequencyStepGain,
							IFrequencyTuningModeVarToFixedSolo,
							IFrequencyTuningMode,
							IFrequencyTuningMaskTimeMultiLevelPulsing,
							ISweepParametersMultiLevelPulsing,
							IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
							IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
							IConfigurableIgnitionMultiLevelPulsing,
							IFrequencyTuningMaxTimeMLP,
							IModelBasedMultiLevelPulsingSecondState,
							IModelBasedMultiLevelPulsing,
							IModelBasedMultiLevelPulsingAE,
							ITuningDelayEvent,
							IUserReadbackFilterConfig,
							IUserCardLowScale,
							IDualPulsingParamConsolidated,
							ISetpointChangeMaskTime,
							IUnlockedFaultLatchState,
							IIMDControl,
							IDeviceConfig,
							ISyncTech,
							ISmithChart,
							ILogging,
							IMonitor,
							IStatisticsDisplay,
							IStatisticsParametersDualPulsingAcquisitionPercentMode,
							IFastDAQThresholdTriggersDebug,
							IFastDAQThresholdTriggers,
							IFastDAQ,
							IPINEdit,
							IExtendedPINEdit,
							ITemporaryPINEdit,
							IExtendedTemporaryPINEdit,
							ILoopOperation,
							IDACSlider,
							IMotherboardOnboardADC,
							IMainBoostADC,
							IBuckADC,
							IRFControlADC,
							IMeasurementData,
							IMeasurementCorrectionFactors,
							IUserCardBase,
							IInputLatchData,
							IOutputLatchData,
							IUserCardSetpointInputUnsignedGain,
							IUserCardDCBiasInputUnsignedGain,
							IForwardPowerDAC,
							IReflectedPowerDAC,
							IDeliveredPowerDAC,
							IColdplateWaterThermistor,
							IBoostThermistor,
							IBuckThermistor,
							IRFControlThermistor,
							IRegisterEditorDualPulsing,
							IDCSectionFPGA,
							IMaskedFaultsNVSetState,
							IMaskedFaultsNV,
							IPerformanceMonitorStatistics,
							IFanOperation4,
							IFanSpeed4SingleCommand,
							IFanSmokeDetector2,
							ILEDPanel,
							IACLine3Phase,
							IDCVoltageCurrent,
							IBuckLEM,
							IPhaseOffsetCalibration,
							IOutputAmplitudeScaleFactor,
							IOutputPhaseCalibrationValue,
							IDCFaultLog,
							IEEPROMDigitalSignature,
							IEEPROM,
							ITuningLogDualPulsing,
							ITuningLog,
							ISweepLog,
							IResetStatistics,
							IDataLogging,
							IInternalLogging,
							ILoggingEvent,
							ICommunicationLogging,
							IConfigFile,
							IEasyButtonConfigFile,
							IEasyButton,
							IAutoRunDualPulsing,
							IAutoRun
	{
		public virtual int SetPulseArcManagementMode(ushort mode)
		{
			// Group 242 carries several pulsing and slave settings, and the 16-bit subcommand
			// written next picks which one the device applies, so it has to come before the value
			// fields.
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.EXTENDED_RAMPING_AND_ON_OFF_SPECIAL_COMMANDS);
			data.WriteShort((short)AECommands.CommandGroup242_SubCommands.PULSING_ARC_MANAGEMENT_MODE);
			data.WriteUShort(mode);
			// The mode is followed by a zero 16-bit field, the same mode-then-zero shape that
			// SetPulseSyncOutputMode and SetPulseSyncInputFaultTimeout use in this group.
			data.WriteShort(0);

			// Execute returns the command's status code, and the code here treats 0 as success.
			int ret = Comm.Execute(data, true);

			if(ret == 0)
			{
				// PulseArcMode is updated only after a zero status, so a rejected or failed write
				// leaves the cached value at the last mode that was accepted. For example, if mode
				// 2 is refused, the property keeps whatever it held before.
				PulseArcMode = mode;
			}
				
			return ret;
		}



		public virtual int SetSlaveMaxOnTime(uint time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.EXTENDED_RAMPING_AND_ON_OFF_SPECIAL_COMMANDS);
			data.WriteShort((short)AECommands.CommandGroup242_SubCommands.SLAVE_MAX_ON_TIME);
			// Unlike the mode setters in this group, the value here is a 32-bit unsigned field
			// with no trailing zero word.
			data.WriteUInt(time);
			
			return Comm.Execute(data, true);
		}

		public virtual int SetSlaveMaxOnTime(int state, uint time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.EXTENDED_RAMPING_AND_ON_OFF_SPECIAL_COMMANDS);
			// State 0 selects SLAVE_OFF_STATE_MAX_ON_TIME. Any other value, negative ones
			// included, falls through to SLAVE_MAX_ON_TIME, the same subcommand the
			// single-argument overload sends.
			if (state == 0) data.WriteShort((short)AECommands.CommandGroup242_SubCommands.SLAVE_OFF_STATE_MAX_ON_TIME);
			else data.WriteShort((short)AECommands.CommandGroup242_SubCommands.SLAVE_MAX_ON_TIME);
			data.WriteUInt(time);

			return Comm.Execute(data, true);
		}

		public virtual int SetPulseSyncOutputMode(ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.EXTENDED_RAMPING_AND_ON_OFF_SPECIAL_COMMANDS);
			// Here the subcommand is cast to an unsigned 16-bit value rather than the signed short
			// the two methods above use.
			data.WriteUShort((ushort)AECommands.CommandGroup242_SubCommands.PULSE_SYNC_OUTPUT_MODE);
			data.WriteUShort(mode);
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}

		public virtual int SetPulseSlaveDutyCycle(uint cycle) 
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.EXTENDED_RAMPING_AND_ON_OFF_SPECIAL_COMMANDS);
			// The duty cycle goes out as a 32-bit field, and no zero word follows it.
			data.WriteUShort((ushort)AECommands.CommandGroup242_SubCommands.SLAVE_PULSING_DUTY_CYCLE);
			data.WriteUInt(cycle);
			return Comm.Execute(data, true);
		}

		public virtual int SetPulseSyncDelay(int state, uint delay)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.EXTENDED_RAMPING_AND_ON_OFF_SPECIAL_COMMANDS);
			// State 0 selects SLAVES_OFF_STATE_DELAY, and every other state selects
			// PULSE_SYNC_TO_SLAVES_DELAY, so callers passing 1 or 2 both reach the second
			// subcommand.
			if (state == 0) data.WriteUShort((ushort)AECommands.CommandGroup242_SubCommands.SLAVES_OFF_STATE_DELAY);
			else data.WriteUShort((ushort)AECommands.CommandGroup242_SubCommands.PULSE_SYNC_TO_SLAVES_DELAY);
			data.WriteUInt(delay);
			return Comm.Execute(data, true);
		}

		public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.EXTENDED_RAMPING_AND_ON_OFF_SPECIAL_COMMANDS);
			data.WriteUShort((ushort)AECommands.CommandGroup242_SubCommands.INPUT_SYNC_FAULT_TIMEOUT);
			data.WriteUShort(timeout);
			// The timeout is padded with a zero word, matching the layout of the pulse sync output
			// mode command.
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}

		public virtual int SetActiveRecipe(ushort ActiveRecipe)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Remote_Recipe_Activation_Commands);
			// Selector byte 0 in the recipe group carries the active recipe number;
			// SetRecipeOperationStatus uses selector 1 in the same group.
			data.WriteByte(0);
			data.WriteUShort(ActiveRecipe);
			
			return Comm.Execute(data, true);    // returns the ISA reply
		}


		public virtual int SetRecipeOperationStatus(bool active)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Remote_Recipe_Activation_Commands);
			data.WriteByte(1);
            // The flag travels as a 16-bit value, 1 for active and 0 otherwise, not as the bool
            // field that SetDHCPEnable writes.
            data.WriteUShort(active ? (ushort)1 : (ushort)0);
			
			return Comm.Execute(data, true);
		}

		public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Setpoint_Ramping);
			// Mode, up and down go out as three consecutive 16-bit fields with no subcommand word
			// ahead of them, so the first field after the command byte is the mode.
			data.WriteUShort(mode);
			data.WriteUShort(up);
			data.WriteUShort(down);
			return Comm.Execute(data, true);
		}

		public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Setpoint_Ramping);
			// State 1 prefixes HighLevelRampUpDown and state 0 prefixes LowLevelRampUpDown. For
			// any other state no subcommand word is written, and the packet is identical to the
			// one the three-argument overload builds.
			if (state == 1) data.WriteUShort((ushort)AECommands.RampingSubCommand.HighLevelRampUpDown);
			else if (state == 0) data.WriteUShort((ushort)AECommands.RampingSubCommand.LowLevelRampUpDown);
			data.WriteUShort(mode);
			data.WriteUShort(up);
			data.WriteUShort(down);
			return Comm.Execute(data, true);
		}

		public virtual int SetRampMemoryMode(ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Setpoint_Ramping);
			// Memory mode reuses the four-word ramp layout: the subcommand, the mode, then two
			// zero words in the positions that hold up and down in the ramp rate commands.
			data.WriteUShort((ushort)AECommands.RampingSubCommand.Ramping_Memory_Mode);
			data.WriteUShort(mode);
			data.WriteUShort(0);
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}

		public virtual int SetRampingConfigurationMode(ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Setpoint_Ramping);
			// Same four-word shape as SetRampMemoryMode, differing only in the subcommand value.
			data.WriteUShort((ushort)AECommands.RampingSubCommand.Ramping_Configuration_Mode);
			data.WriteUShort(mode);
			data.WriteUShort(0);
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}     

		public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.CEX_Phase_Offset_Command);
            // The CEX phase offset follows a zero selector byte, the same byte-then-16-bit layout
            // that the recipe and arc commands use.
            data.WriteByte(0);
            data.WriteUShort(PhaseOffset);

            return Comm.Execute(data, true);    // returns the ISA reply
        }


		public virtual int SetArcSuppressionTime(ushort time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			// Every arc setter in this group sends one selector byte naming the parameter,
			// followed by one 16-bit value. The selectors run from 0 here to 18 in
			// SetArcSuppressionRampTime, and each method's byte alone decides which arc parameter
			// receives the value.
			data.WriteByte(0); 
			data.WriteUShort(time);
			return Comm.Execute(data, true);   
		}

		public virtual int SetArcInitialDelayTime(ushort time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(1); 
			data.WriteUShort(time);
			return Comm.Execute(data, true);   
		}

		public virtual int SetArcSetpointDelayTime(ushort time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(2); 
			data.WriteUShort(time);
			return Comm.Execute(data, true);   
		}

		public virtual int SetArcNumberOfAttempts(ushort attempts)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(3); 
			data.WriteUShort(attempts);
			return Comm.Execute(data, true);   
		}

		public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(4); 
			data.WriteUShort(mode);
			return Comm.Execute(data, true);   
		}

		public virtual int SetArcExternalInputMode(ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(5); 
			data.WriteUShort(mode);
			return Comm.Execute(data, true);   
		}

		public virtual int SetArcRFPowerLatchState(ushort state)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(6); 
			data.WriteUShort(state);
			return Comm.Execute(data, true);   
		}
		
		public virtual int SetArcOutputSignalControl(ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(7); 
			data.WriteUShort(mode);
			return Comm.Execute(data, true);   
		}

		public virtual int SetArcReflectionCoefficientWindow(ushort window)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(8); 
			data.WriteUShort(window);
			return Comm.Execute(data, true);   
		}

		public virtual int ResetCumulativeArcEvents()
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);	
			data.WriteByte(9); 
			// The reset has no value to carry, but a zero 16-bit field is still written, so the
			// packet keeps the selector-plus-word layout of the other arc commands.
			data.WriteUShort(0);
			return Comm.Execute(data, true);   
		}		
		
		public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);
            data.WriteByte(10);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);
            data.WriteByte(11);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcReflectedThresholdDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);
            data.WriteByte(12);
            data.WriteUShort(delay);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcLowReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);
            data.WriteByte(14);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcLowReflectedThresholdDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);
            data.WriteByte(15);
            data.WriteUShort(delay);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcSuppressionSetpoint(ushort setpoint)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);
            data.WriteByte(16);
            data.WriteUShort(setpoint);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcSuppressionDwellTime(ushort time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);
            data.WriteByte(17);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcSuppressionRampTime(ushort time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Arc_Configuration_Commands);
            data.WriteByte(18);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }       


		public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Frequency_Tuning_Timeout_Commands);
			// The fields go in this order: the 32-bit time, the mode, then state1Gamma before
			// state0Gamma, so callers must pass the two gamma values in that order to reach the
			// intended levels.
			data.WriteUInt(time);
			data.WriteUShort(mode);
			data.WriteUShort(state1Gamma);
			data.WriteUShort(state0Gamma);
			return Comm.Execute(data, true);
		}

		public virtual int SetWatchdogTimer(ushort timer)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Watchdog_and_AEBus_Communications_Configuration_Commands);
			// Selector byte 0 in the watchdog group carries the timer value as a 16-bit field.
			data.WriteByte(0);
			data.WriteUShort(timer);
			return Comm.Execute(data, true);
		}

		public virtual int SetAEBusTimeOut(ushort time)
		{
		    // This command is built from a raw group number instead of an AECommands member, and
		    // it carries only the 16-bit timeout with no selector byte.
		    AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)40);
			data.WriteUShort(time);
			return Comm.Execute(data, true);
		}

		public virtual int SetMinimumTuningFrequency(int state, uint freq)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)44);
			 // The level selector is chosen inline: state 1 gives byte 1, state 0 gives byte 2,
			 // and any other state gives byte 0. For example, SetMinimumTuningFrequency(0, f)
			 // sends selector 2 followed by the 32-bit frequency f.
			 data.WriteByte((state == 1) ? (byte)1 : ((state == 0) ? (byte)2 : (byte)0));
			 data.WriteUInt(freq);
			 return Comm.Execute(data, true);
		 }
  
		 public virtual int SetMaximumTuningFrequency(int state, uint freq)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)45);
			 // Uses the same selector mapping and layout as SetMinimumTuningFrequency, sent under
			 // group number 45 instead of 44.
			 data.WriteByte((state == 1) ? (byte)1 : ((state == 0) ? (byte)2 : (byte)0));
			 data.WriteUInt(freq);
			 return Comm.Execute(data, true);
		 }

		 public virtual int SetTuningStartFrequency(uint frequency)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Frequency_Tuning_Start_Frequency);
			 // In the single-level form the 32-bit frequency follows the command byte directly,
			 // with no selector.
			 data.WriteUInt(frequency);
			 return Comm.Execute(data, true);
		 }

		 public virtual int SetTuningStartFrequency(int state, uint freq)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Frequency_Tuning_Start_Frequency);
			 // This is the same mapping as the tuning frequency limits, written as an if chain: 0
			 // goes to selector 2, 1 to selector 1, and anything else to 0.
			 if (state == 0) data.WriteByte(2);
			 else if (state == 1) data.WriteByte(1);
			 else data.WriteByte(0);
			 data.WriteUInt(freq);
			 return Comm.Execute(data, true);
		 }

		 public virtual int SetFrequencyMode(byte mode)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Frequency_Mode_selector);
			 data.WriteByte(mode);
			 return Comm.Execute(data, true);
		 }

		 public virtual int SetFrequencyMode(int state, byte mode)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Frequency_Mode_selector);
			 // The two checks are independent ifs. For a state other than 0 or 1 neither one
			 // writes, so only the mode byte is sent, matching the single-argument overload.
			 if (state == 0) data.WriteByte(2);
			 if (state == 1) data.WriteByte(1);
			 data.WriteByte(mode);
			 return Comm.Execute(data, true);
		 }

		 public virtual int SetRetuningThreshold(uint threshold)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Retuning_Thresholds);
			 data.WriteUInt(threshold);
			 return Comm.Execute(data, true);
		 }

		 public virtual int SetRetuningThreshold(int state, uint threshold)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Retuning_Thresholds);
			 // This group falls back differently: states other than 0 and 1 send selector 3 rather
			 // than 0.
			 if(state == 0) data.WriteByte(2);
			 else if (state == 1) data.WriteByte(1);
			 else data.WriteByte(3);
			 data.WriteUInt(threshold);
			 return Comm.Execute(data, true);
		 }

		 public virtual int SetTuneDelay(uint time)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Tune_Delay_Command);
			 // The single-level tune delay sends only the 32-bit time after the command byte.
			 data.WriteUInt(time);
			 return Comm.Execute(data, true);
		 }

		 public virtual int SetTuneDelay(int state, uint delay)
		 {
			 AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Tune_Delay_Command);
			 // Uses the same level mapping as SetTuningStartFrequency: 0 to selector 2, 1 to
			 // selector 1, and any other state to selector 0.
			 if(state == 0) data.WriteByte(2);
			 else if( state == 1) data.WriteByte(1);
			 else data.WriteByte(0);
			 data.WriteUInt(delay);
			 return Comm.Execute(data, true);
		 }

		/// <summary>
		  /// Writes the fixed frequency command with the provided frequency.
		  /// </summary>
		  /// <param name="frequency"></param>
		  /// <returns></returns>
		  public virtual int SetFixedFrequency(uint frequency)
		   {
		     AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Fixed_Frequency_Command);
		     data.WriteUInt(frequency);
		     return Comm.Execute(data, true);
		   }

		  public virtual int SetFixedFrequency(int state, uint frequency)
		   {
		     AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Fixed_Frequency_Command);
		     // There is no else branch, so a state other than 0 or 1 sends only the 32-bit
		     // frequency, the same packet SetFixedFrequency(frequency) builds.
		     if (state == 0) data.WriteByte(2);
		     else if (state == 1) data.WriteByte(1);
		     data.WriteUInt(frequency);
		     return Comm.Execute(data, true);
		   }

		public virtual int Reset()
          {
              // The command goes out only after the user confirms. Any answer other than Yes
              // returns 0 without contacting the device, which is the same value a successfully
              // sent reset returns.
              DialogResult resp = AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None);
              if (resp != DialogResult.Yes)
              {
                  return 0;
              }

              AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Power_MOSFET_Switch_Commands);
              data.WriteByte(0xAA);
              
              int isaStatus = Comm.Execute(data, true);
              if (isaStatus == 0)
              {
                  // OnResetting runs only when the device accepted the command with status 0, so
                  // no reset notification follows a refused or failed send.
                  OnResetting();
              }

              return isaStatus;
          }

		public override int Unlock()
		{
			// The unlock exchange itself happens in UnlockAdvanced. This override adds only the
			// OnUnlocked notification, raised when the result equals ISAResponseCodes.OK, and
			// returns any other status unchanged.
			int status = UnlockAdvanced(4);
			if (status == (int)ISAResponseCodes.OK)
			{
				OnUnlocked();
			}
			return status;
		}

		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Serial_Port_Configuration_Command);
			// The first payload byte is always the constant 1. The address, rate and interface
			// values follow, one byte each, in that order.
			data.WriteByte(1);
			data.WriteByte(address);
			data.WriteByte(rate);
			data.WriteByte(serialInterface);
			return Comm.Execute(data, true);
		}

		public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.RTC_Configuration_Command);
			// The clock fields go from seconds up to year, one byte each, so every RTC component,
			// the year included, is sent as a single byte value.
			data.WriteByte(Time.Seconds);
			data.WriteByte(Time.Minutes);
			data.WriteByte(Time.Hours);
			data.WriteByte(Time.DayOfWeek);
			data.WriteByte(Time.Day);
			data.WriteByte(Time.Month);
			data.WriteByte(Time.Year);
			return Comm.Execute(data, true);
		}

		public virtual int SetIPAddress(byte[] address)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Ethernet_Configuration_Commands);
			// The Ethernet settings share one group and differ by the leading selector byte. The
			// address array is appended as given, so its length and byte order are whatever the
			// caller supplies.
			data.WriteByte(0);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}

		public virtual int SetDefaultGateway(byte[] address)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Ethernet_Configuration_Commands);
			// The gateway uses selector 1 and the subnet mask below uses selector 2, each followed
			// by the raw address bytes.
			data.WriteByte(1);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}

		public virtual int SetSubnetMask(byte[] address)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Ethernet_Configuration_Commands);
			data.WriteByte(2);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}

		public virtual int SetDHCPEnable(bool enabled)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Ethernet_Configuration_Commands);
			// DHCP uses selector 5 and writes a bool field in place of an address array.
			data.WriteByte(5);
			data.WriteBool(enabled);
			return Comm.Execute(data, true);
		}

		public virtual int SetConfigMode()
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Ethernet_Configuration_Commands);
			// This method takes no arguments: the whole payload is a fixed four-byte sequence
			// written after the command byte.
			data.WriteByte(56);
			data.WriteByte(5);
			data.WriteByte(1);
			data.WriteByte(0);
			return Comm.Execute(data, true);
		}

		public virtual int SetDomainName(string name)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Ethernet_Configuration_Commands);
			// Selectors 0xC8, 0xCA and 0xCB carry the domain name, the DNS server address and the
			// DNS configuration. The name goes through WriteString, so its encoding and
			// termination are decided by that writer.
			data.WriteByte(0xC8);
			data.WriteString(name);
			return Comm.Execute(data, true);
		}

		public virtual int SetDNSIPAddress(byte[] address)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Ethernet_Configuration_Commands);
			data.WriteByte(0xCA);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}

		public virtual int SetDNSConfiguration(ushort config)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Ethernet_Configuration_Commands);
			data.WriteByte(0xCB);
			data.WriteUShort(config);
			return Comm.Execute(data, true);
		}

		public virtual int SetDACState(byte device, byte channel, ushort value)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Subcomands_for_SPI_Bus_DAC_Driver);
			// The device and channel bytes address the DAC output ahead of the 16-bit value.
			data.WriteByte(device);
			data.WriteByte(channel);
			data.WriteUShort(value);
			return Comm.Execute(data, true);
		}

		public virtual int SetFaultMasked(ushort code, bool masked)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.MaskedFaultsCommands);
			// The mask flag is written before the fault code, the reverse of the value-last order
			// used elsewhere, so the two fields must keep this order.
			data.WriteBool(masked);
			data.WriteUShort(code);
			return Comm.Execute(data, true);
		}

		public virtual int SetUserCardOutputLatchData(byte data)
		{
			AECommLibrary.AEBusCmdData reqData = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.User_Card_Digital_Card_Output_Latch_Register_Commands);
			// Selector 0 writes the user card output latch; SetLEDPanelOutputLatchState sends
			// selector 1 in the same group.
			reqData.WriteByte(0);
			reqData.WriteByte(data);
			return Comm.Execute(reqData, true);
		}

		public virtual int SetLEDPanelOutputLatchState(byte data)
		{
			AECommLibrary.AEBusCmdData reqData = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.User_Card_Digital_Card_Output_Latch_Register_Commands);
			reqData.WriteByte(1);
			reqData.WriteByte(data);
			return Comm.Execute(reqData, true);
		}

		public virtual int ResetPerformanceMonitorStatistics()
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Performance_Monitor_Register_Setting_Commands);
			// Group 251 methods set the subcommand through the SubCommand property instead of
			// writing it into the payload, so the payload holds only the value fields.
			data.SubCommand = (byte)AECommands.CommandGroup251_SubCommands.PerformanceMonitorStatisticsReset;
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}

		public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Performance_Monitor_Register_Setting_Commands);
			data.SubCommand = (byte)AECommands.CommandGroup251_SubCommands.MemAddressSubCommand;
			// The layout is state, a zero 32-bit word, the 32-bit address, the offset, a zero
			// word, the value and a final zero word. Removing any of the zero fields would shift
			// every field after it.
			data.WriteUShort(state);
			data.WriteUInt(0u);
			data.WriteUInt(address);
			data.WriteUShort(offset);
			data.WriteUShort(0);
			data.WriteUShort(value);
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}

		public virtual int SetUserCardSetpointInputGainOffset(ushort destination, ushort gain, short offset)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Performance_Monitor_Register_Setting_Commands);
			data.SubCommand = (byte)AECommands.CommandGroup251_SubCommands.UserSPGainOffsetSubCommand;
			data.WriteUShort(destination);
			// Here the gain is unsigned and the offset signed, unlike the forward and reflected
			// power versions below, where both are signed shorts.
			data.WriteUShort(gain);
			data.WriteShort(offset);
			return Comm.Execute(data, true);
		}

		public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Performance_Monitor_Register_Setting_Commands);
			// The forward and reflected power calibrations share this destination, gain, offset
			// layout and differ only in their subcommand.
			data.SubCommand = (byte)AECommands.CommandGroup251_SubCommands.UserForwardPowerGainOffsetSubCommand;
			data.WriteUShort(destination);
			data.WriteShort(gain);
			data.WriteShort(offset);
			return Comm.Execute(data, true);
		}

		public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)AECommands.CommandGroup.Performance_Monitor_Register_Setting_Commands);
			data.SubCommand = (byte)AECommands.CommandGroup251_SubCommands.UserReflectedPowerGainOffsetSubCommand;
			data.WriteUShort(destination);
			data.WriteShort(gain);
			data.WriteShort(offset);
			return Comm.Execute(data, true);
		}



	}
}
