/*
 * Builds and sends this device's set-type commands. Most public methods create an AEBusCmdData
 * with a command number and append their arguments with Write calls, in the exact order the device
 * payload expects. They then pass it to Comm.Execute and return that status as is. A few setters
 * also copy the sent value into a cached property, such as RegulationMode, MaxPower or
 * PulseArcMode, and only when the status equals COMMUNICATION_STATUS_OK, so the cache holds only
 * values the device accepted. Overloads taking a state argument put a selector ahead of the value
 * to choose the pulsing state. RestoreFactoryDefaults is the only method that asks the user before
 * sending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using AECommLibrary;
using VFP.Forms;
using VFP.Lib;
using VFP.Forms.Main.Input;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
	/// <summary>
	/// This class derives from AEDevice and implements the functionality
	/// for a 7434687B00 device.
	/// </summary>
	internal partial class Device_7434687_B00 : AEDevice,
		IPowerOnOff,
		Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
		Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
		IRegulationModeMultiLevelPulsing,
		IRegulationMode,
		IControlMode,
		ISetpoint,
		ISetpointDualLevelPulsing,
		Forms.Main.Readout.IExternalReadbackBias,
		Forms.Main.Info.IUnitInfo,
		Forms.Main.Info.IGeneratorReadings,
		Forms.Main.Info.IFenneRo,
		Forms.Main.Info.IProcessStatus,
		Forms.Main.Info.IFaultsWarnings,
		Forms.Main.IBasicViewDualPulsing,
		Forms.Main.IBasicViewStandard,
		Forms.Configuration.SerialPort.ISerialPort,
		Forms.Configuration.Network.INetwork,
		Forms.Configuration.Watchdog.IWatchdog,
		Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
		Forms.Configuration.Limits.IPowerLimits,
		Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
		Forms.Configuration.SetpointRamping.IRampingMemoryMode,
		Forms.Configuration.RTC.IRealTimeClock,
		Forms.Configuration.Recipe.IRecipe,
		Forms.Configuration.IEditRecipeDualPulsing,
		Forms.Configuration.IEditRecipe,
		Forms.Configuration.PIN.IPINReadOnly,
		Forms.Configuration.ArcManagement.IArcConfiguration,
		Forms.Configuration.ArcManagement.IArcStatus,
		Forms.Configuration.CEX.ICexControl,
		Forms.Configuration.UserCard.IUserReadbackFilterConfig,
		Forms.Configuration.UserCard.IUserCardLowScale,
		Forms.Configuration.Pulsing.IPulsingMode,
		Forms.Configuration.Pulsing.IPulsingParameters,
		Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
		Forms.Configuration.Pulsing.ISlaveDualPulsing,
		Forms.Configuration.Pulsing.IPulsingOutput,
		Forms.Configuration.Pulsing.IPulseMeasurementDelays,
		Forms.Configuration.Pulsing.IPulsingCapabilities,
		Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
		Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
		Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
		Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
		Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
		Forms.Configuration.Frequency.IFastIgnition,
		Forms.Configuration.Frequency.IFastIgnitionTuning,
		Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasic,
		Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
		Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
		Forms.Configuration.Frequency.IIgnitionMode,
		Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyStep,
		Forms.Configuration.Frequency.IFrequencyStepGain,
		Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
		Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
		Forms.SmithChart.ISmithChart,
		Forms.DataLogging.ICustomerInternalDataLogging,
		Forms.Logging.ILogging,
		Forms.Monitor.IMonitor,
		Forms.Statistics.IStatisticsDisplay,
		Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
		Forms.FastDAQ.IFastDAQ,
		Forms.Technical.PIN.IPINEdit,
		Forms.Technical.ControlLoop.ILoopOperation,
		Forms.Technical.ControlLoop.IDACSlider,
		Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
		Forms.Technical.SPIBusADCData.IMainBoostADC,
		Forms.Technical.SPIBusADCData.IBuckADC,
		Forms.Technical.SPIBusADCData.IRFControlADC,
		Forms.Technical.Measurement.IMeasurementData,
		Forms.Technical.Measurement.IMeasurementCorrectionFactors,
		Forms.Technical.UserCard.IUserCardBase,
		Forms.Technical.UserCard.IInputLatchData,
		Forms.Technical.UserCard.IOutputLatchData,
		Forms.Technical.UserCard.IUserCardSetpointInput,
		Forms.Technical.UserCard.IUserCardDCBiasInput,
		Forms.Technical.UserCard.IForwardPowerDAC,
		Forms.Technical.UserCard.IReflectedPowerDAC,
		Forms.Technical.UserCard.IDeliveredPowerDAC,
		Forms.Technical.Thermistor.IColdplateWaterThermistor,
		Forms.Technical.Thermistor.IBoostThermistor,
		Forms.Technical.Thermistor.IBuckThermistor,
		Forms.Technical.Thermistor.IRFControlThermistor,
		Forms.Technical.DMA.IRegisterEditor,
		Forms.Technical.DMA.IDCSectionFPGA,
		Forms.Technical.MaskedFaults.IMaskedFaultsNV,
		Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
		Forms.Technical.Fan.IFanOperation4,
		Forms.Technical.Fan.IFanSpeed4SingleCommand,
		Forms.Technical.Fan.IFanAirFlow,
		Forms.Technical.LEDPanel.ILEDPanel,
		Forms.Technical.DCSection.IACLine3Phase,
		Forms.Technical.DCSection.IDCVoltageCurrent,
		Forms.Technical.DCSection.IBuckLEM,
		Forms.Technical.CEX.IPhaseOffsetCalibration,
		Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
		Forms.Technical.CEX.IOutputPhaseCalibrationValue,
		Forms.Technical.DCFaultLog.IDCFaultLog,
		Forms.EEPROM.IEEPROMDigitalSignature,
		Forms.EEPROM.IEEPROM,
		Forms.TuningLog.ITuningLogDualPulsing,
		Forms.TuningLog.ITuningLog,
		Forms.SweepLog.ISweepLog,
		Forms.ResetStatistics.IResetStatistics,
		Forms.DataLogging.IDataLogging,
		Forms.DataLogging.IInternalLogging,
		Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.AutoRun.IAutoRunDualPulsing,
		Forms.AutoRun.IAutoRun,
		Forms.EasyButton.IEasyButton
	{

		#region Methods

		#region IFastDAQ Members

		public virtual int GetGammaImaginaryFastDAQ(UInt16 page, ref Byte[] data, ref UInt16 maxPage)
		{
			// Forwards to the shared GetFastDAQData with the high-resolution imaginary gamma
			// channel id cast to a byte. page selects the block to read. data and maxPage are
			// passed by ref so that call can fill them, and its status is returned unchanged.
			return GetFastDAQData((byte)DeviceConst.FASTDAQ_192.GAMMA_IMAGINARY_HIGH_RES, page, ref data, ref maxPage);
		}

		public virtual int GetGammaMagnitudeFastDAQ(UInt16 page, ref List<object> dataList, ref UInt16 maxPage)
		{
			return 0;
		}

		#endregion

		#region IDataLogging Members

		// Returns the loggingEvents field itself rather than a copy, so a caller that adds to or
		// removes from the returned list changes the list this device holds.
		public virtual List<Tuple<string, byte>> LoggingEvents
		{
			get
			{
				return loggingEvents;
			}
		}

		#endregion

		#region IPowerOnOff Members

		virtual public Int32 Off()
		{
			// The command number 1 is a literal here rather than a named constant. The command
			// carries no payload, and no cached state is changed.
			AEBusCmdData cmd = new AEBusCmdData((Byte)1);

			return Comm.Execute(cmd);
		}
		virtual public Int32 On()
		{
			// On mirrors Off: it uses the literal command number 2, sends no payload and returns
			// the raw status from Comm.Execute.
			AEBusCmdData cmd = new AEBusCmdData((Byte)2);

			return Comm.Execute(cmd);
		}
		#endregion
		#region IControlMode Members
		virtual public Int32 SetRegulationMode(byte mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_REGULATION_MODE);
			// The mode is sent as a single byte with no state selector, so it takes the one-byte
			// layout rather than the two-byte layout of the state overload below.
			cmd.WriteByte(mode);
			Int32 retVal = Comm.Execute(cmd);
			// RegulationMode changes only on an OK status. After any failure the cached value
			// keeps its previous mode, so readers never see a mode the device rejected.
			if (retVal == DeviceConst.COMMUNICATION_STATUS_OK)
				RegulationMode = mode;
			return retVal;
		}


		#endregion

		#region IRegulationModeMultiLevelPulsing Members

		virtual public Int32 SetRegulationMode(int state, byte mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_REGULATION_MODE);

			// The payload is a selector byte and then the mode byte. STATE0 and STATE1 map to
			// their MULTI_DUALLEVEL_SELECTION counterparts. Any other state value, including one
			// out of range, falls through to DYNAMICS_STATE.
			if (state == (int)DeviceConst.STATE.STATE0)
				cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE0);
			else if (state == (int)DeviceConst.STATE.STATE1)
				cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE1);
			else
				cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.DYNAMICS_STATE);

			cmd.WriteByte(mode);
			Int32 result = Comm.Execute(cmd);
			if(result == DeviceConst.COMMUNICATION_STATUS_OK)
			{
				// On success only STATE0 writes State0RegulationMode. STATE1 and the dynamics
				// selection both write RegulationMode, so they share that cache with the
				// one-argument SetRegulationMode.
				if ((int)DeviceConst.STATE.STATE0 == state)
				{
					State0RegulationMode = mode;
				}
				else
				{
					RegulationMode = mode;
				}
			}
			return result;
		}

		#endregion

		#region IPowerLimits Members
		virtual public Int32 SetUserPowerLimit(UInt16 limit)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_USER_POWER_LIMIT);
			// The limit goes out as an unsigned 16-bit value, so it ranges from 0 to 65535.
			cmd.WriteUShort(limit);
			Int32 retVal = Comm.Execute(cmd);
			// MaxPower is updated only after an OK status, so a rejected limit leaves the previous
			// maximum in place.
			if (retVal == DeviceConst.COMMUNICATION_STATUS_OK)
				MaxPower = limit;
			return retVal;
		}
		virtual public Int32 SetUserReflectedLimit(UInt16 limit)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_USER_REFLECTED_LIMIT);
			cmd.WriteUShort(limit);
			Int32 retVal = Comm.Execute(cmd);
			// ReflectedPowerLimit follows the same rule as MaxPower above: it is cached only when
			// the device accepts the value.
			if (retVal == DeviceConst.COMMUNICATION_STATUS_OK)
				ReflectedPowerLimit = limit;
			return retVal;
		}
		virtual public Int32 SetUserExternalFeedbackLimit(UInt16 limit)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_USER_EXTERNAL_FEEDBACK_LIMIT);
			cmd.WriteUShort(limit);
			// Unlike the two limits above, no cached property is touched here. The status is
			// simply returned.
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion

		#region IRegister Members
		virtual public int RestoreFactoryDefaults()
		{
			DialogResult ret;
			Int32 retVal;

			// The confirmation dialog runs before anything is sent. Any answer other than Yes
			// returns COMMUNICATION_STATUS_OK and issues no command, so a cancel looks the same as
			// a success to the caller.
			ret = AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo);
			if (ret != DialogResult.Yes)
				return DeviceConst.COMMUNICATION_STATUS_OK;

			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_SAVE_FACTORY);
			// The factory command carries a single 16-bit zero as its payload.
			cmd.WriteShort(0);
			retVal = Comm.Execute(cmd);
			// OnResetting is called before the success dialog is shown, and only after an OK
			// status. A failed restore shows no message and only returns the status.
			if (retVal == DeviceConst.COMMUNICATION_STATUS_OK)
			{
				OnResetting();
				AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK);
			}
			return retVal;
		}
		#endregion
		#region ISetpoint Members
		virtual public Int32 SetSetpoint(UInt16 setpoint)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_SETPOINT);
			// The setpoint is sent as an unsigned 16-bit value with no state selector. Nothing is
			// cached, so readbacks must come from the device.
			cmd.WriteUShort(setpoint);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion
		#region ISetpointDualLevelPulsing Members

        virtual public Int32 SetSetpoint(int state, UInt32 setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_SETPOINT);
            // A selector byte comes before the setpoint: STATE0 sends 3, STATE1 sends 2, and any
            // other value sends 1. Example: STATE1 with setpoint 500 sends the byte 2 and then the
            // four bytes of 500 from WriteUInt.
            if ((int)DeviceConst.STATE.STATE0 == state)
                cmd.WriteByte(3);
            else if ((int)DeviceConst.STATE.STATE1 == state)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            // This overload widens the setpoint to 32 bits, while the one-argument SetSetpoint
            // sends only 16.
            cmd.WriteUInt(setpoint);
            Int32 retVal = Comm.Execute(cmd);
            return retVal;
        }
		#endregion
		#region IExternalFeedback Members
		virtual public Int32 SetMaxExternalFeedbackValue(UInt16 value)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_MAX_EXTERNAL_FEEDBACK_VALUE);
			cmd.WriteUShort(value);
			// A zero scaling byte always follows the value, so this method never sends any other
			// scaling.
			cmd.WriteByte(0);/*Scaling*/
			Int32 retVal = Comm.Execute(cmd);
			// MaxExternalLimit is cached only after an OK status.
			if (retVal == DeviceConst.COMMUNICATION_STATUS_OK)
			{
				MaxExternalLimit = value;
			}
			return retVal;
		}
		#endregion

        #region IControlMode Members

        virtual public Int32 SetControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_CONTROL_MODE);
            // The mode is one byte. Unlike SetRegulationMode, no property is updated on success.
            cmd.WriteByte(mode);

            Int32 retVal = Comm.Execute(cmd);
            return retVal;
 		}
		#endregion

		#region IEditRecipeDualPulsing
		virtual public Int32 SetRecipeNumSteps(Byte recipe, Int32 NumSteps)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			// Every recipe parameter command has the same four-byte header before a 32-bit value:
			// recipe number, section, index and field selector. For general fields the section is
			// RECIPE_PARAMETERS_GENERAL and the index slot is filled with 0.
			cmd.WriteByte(recipe);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_GENERAL);
			cmd.WriteByte(0);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_NUM_STEPS);
			cmd.WriteInt(NumSteps);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeNumIterations(Byte recipe, Int32 iterations)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			// The header matches SetRecipeNumSteps and differs only in the field selector. The
			// iteration count follows as a signed 32-bit value.
			cmd.WriteByte(recipe);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_GENERAL);
			cmd.WriteByte(0);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_NUM_ITERATIONS);
			cmd.WriteInt(iterations);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepType(Byte recipe, Byte step, Int32 stepType)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);
			// Step fields put RECIPE_PARAMETERS_STEP in the section slot and the step number in
			// the index slot. The step type then follows as a 32-bit value.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_STEP);
			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_MODE);
			cmd.WriteInt(stepType);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepDuration(Byte recipe, Byte step, Int32 duration)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);
			// This uses the same step header as SetRecipeStepType, with the duration selector. The
			// duration is a signed 32-bit value, so negative numbers are passed through unchanged.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_STEP);
			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_DURATION);
			cmd.WriteInt(duration);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepSetpoint(Byte recipe, Byte step, Int32 setpoint)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);
			// This is the single-state form. The section slot holds RECIPE_PARAMETERS_STEP, not a
			// state selector.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_STEP);
			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_SETPOINT);
			cmd.WriteInt(setpoint);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepSetpoint(Byte recipe, Byte step, Int32 state, Int32 setpoint)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);

            // In the state overloads the section slot carries a state selector instead of
            // RECIPE_PARAMETERS_STEP. STATE0 maps to MULTI_DUALLEVEL_SELECTION.STATE0, and every
            // other state maps to STATE1, with no dynamics case as in SetRegulationMode.
            if (state == (int)DeviceConst.STATE.STATE0)
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE0);
            else
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE1);

			// The step number still takes the index slot, so the state form keeps the same
			// four-byte header length as the single-state form.
			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_SETPOINT);
			cmd.WriteInt(setpoint);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepRampMode(Byte recipe, Byte step, Int32 rampMode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);
			// This uses the step header with the ramp mode field selector, then the mode as a
			// 32-bit value.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_STEP);
			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_RAMP_MODE);
			cmd.WriteInt(rampMode);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepRampMode(Byte recipe, Byte step, Int32 state, Int32 rampMode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);

            // This has the same state mapping as SetRecipeStepSetpoint: STATE0 selects STATE0, and
            // anything else selects STATE1.
            if (state == (int)DeviceConst.STATE.STATE0)
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE0);
            else
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE1);

			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_RAMP_MODE);
			cmd.WriteInt(rampMode);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepRampRate(Byte recipe, Byte step, Int32 rampRate)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);
			// This uses the step header with the ramp rate field selector, then the rate as a
			// signed 32-bit value.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_STEP);
			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_RAMP_RATE);
			cmd.WriteInt(rampRate);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepRampRate(Byte recipe, Byte step, Int32 state, Int32 rampRate)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);

            // The state selector replaces the section byte. Only STATE0 is told apart, and other
            // states fall to STATE1.
            if (state == (int)DeviceConst.STATE.STATE0)
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE0);
            else
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE1);

			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_RAMP_RATE);
			cmd.WriteInt(rampRate);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepFreqMode(Byte recipe, Byte step, Int32 freqMode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);
			// This uses the step header with the frequency mode selector, then the mode as a
			// 32-bit value.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_STEP);
			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_FREQUENCY_MODE);
			cmd.WriteInt(freqMode);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepFreqMode(Byte recipe, Byte step, Int32 state, Int32 freqMode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);

            // This has the same state mapping as the other recipe state overloads: STATE0 selects
            // STATE0, and anything else selects STATE1.
            if (state == (int)DeviceConst.STATE.STATE0)
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE0);
            else
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE1);

			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_FREQUENCY_MODE);
			cmd.WriteInt(freqMode);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepFrequency(Byte recipe, Byte step, Int32 frequency)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);
			// This uses the step header with the step frequency selector. The frequency is sent as
			// a signed 32-bit value.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_STEP);
			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_FREQUENCY);
			cmd.WriteInt(frequency);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRecipeStepFrequency(Byte recipe, Byte step, Int32 state, Int32 frequency)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RECIPE_PARAMETERS);
			cmd.WriteByte(recipe);

            // The state selector comes in the section slot, ahead of the step number, the
            // frequency selector and the 32-bit frequency.
            if (state == (int)DeviceConst.STATE.STATE0)
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE0);
            else
                cmd.WriteByte((byte)DeviceConst.MULTI_DUALLEVEL_SELECTION.STATE1);

			cmd.WriteByte(step);
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.RECIPE_PARAMETERS_SELECT_STEP_FREQUENCY);
			cmd.WriteInt(frequency);

			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion

		#region IPulsingMode Members
		virtual public Int32 SetPulseMasterSlaveMode(UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			// Pulse parameter commands share one layout: a 16-bit selector that names the
			// parameter, then the value. A 16-bit value is followed by a 16-bit zero, so the value
			// field is four bytes, the same size as the 32-bit values below.
			cmd.WriteShort((Int16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_MASTER_SLAVE_MODE);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0);
			

			Int32 retVal = Comm.Execute(cmd);
			// PulseMasterSlaveMode is cached only on an OK status.
			if (retVal == DeviceConst.COMMUNICATION_STATUS_OK)
			{
				PulseMasterSlaveMode = mode;
			}

			return retVal;
		}

		virtual public Int32 SetPulseSyncOutput(UInt16 onOff)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			cmd.WriteShort((Int16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SYNCH_OUTPUT);
			// The on or off flag takes the low 16 bits, and the trailing zero fills out the
			// four-byte value field.
			cmd.WriteUShort(onOff);
			cmd.WriteShort(0);

			return Comm.Execute(cmd);
		}

		virtual public Int32 SetPulseSyncInputDelay(UInt32 delay)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			cmd.WriteShort((Int16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SYNC_INPUT_DELAY);
			// The 32-bit delay fills the value field by itself, so no trailing zero is written.
			cmd.WriteUInt(delay);

			return Comm.Execute(cmd);
		}

		virtual public Int32 SetPulseMemoryMode(UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			cmd.WriteShort((Int16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_MEMORY_MODE);
			// This uses the same 16-bit value plus 16-bit zero layout as the master/slave mode.
			// Nothing is cached.
			cmd.WriteUShort(mode);
			cmd.WriteShort(0);

			return Comm.Execute(cmd);
		}

        virtual public Int32 SetPulseExplicitEnableMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			// The selector is cast to UInt16 and written with WriteUShort here, where the earlier
			// pulse setters cast it to Int16.
			cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_EXPLICIT_ENABLE);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd);
        }

        virtual public Int32 SetPulseEnabled(Boolean enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_ENABLE_DISABLE);
			// Convert.ToUInt16 turns true into 1 and false into 0, so the value field is 1 or 0
			// followed by the zero word.
			cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);

            return Comm.Execute(cmd);
        }
        
        #endregion

		#region IArcManagement Members
		virtual public Int32 SetPulseArcManagementMode(UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			cmd.WriteShort((Int16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_ARC_MANAGEMENT_MODE);
			// The arc management mode uses the pulse command with the 16-bit value plus zero-word
			// layout.
			cmd.WriteUShort(mode);
			cmd.WriteShort(0);
			Int32 retVal = Comm.Execute(cmd);
			// PulseArcMode is cached only after the device accepts the mode.
			if (retVal == DeviceConst.COMMUNICATION_STATUS_OK)
			{
				PulseArcMode = mode;
			}
			return retVal;
		}
		#endregion
	
		#region ISyncDelayDualPulsing Members

		virtual public Int32 SetSlaveMaxOnTime(UInt32 time)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			// With no state argument, the plain slave max-on-time selector is always used.
			cmd.WriteShort((Int16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SLAVE_MAX_ON_TIME);
			cmd.WriteUInt(time);
			return Comm.Execute(cmd);
		}
        virtual public Int32 SetSlaveMaxOnTime(int state, UInt32 time)
        {
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			// STATE0 has its own selector. STATE1 and any other value use the same selector as the
			// one-argument overload, so a non-STATE0 call behaves like SetSlaveMaxOnTime(time).
			if ((int)DeviceConst.STATE.STATE0 == state)
				cmd.WriteShort((Int16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SLAVE_MAX_ON_TIME_STATE0);
			else
				cmd.WriteShort((Int16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SLAVE_MAX_ON_TIME);
			cmd.WriteUInt(time);
			return Comm.Execute(cmd);
        }

        virtual public Int32 SetPulseSyncOutputMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
            cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SYNC_OUTPUT_MODE);
            cmd.WriteUShort(mode);
            // The trailing zero is written with WriteUShort, but it fills the same slot after the
            // 16-bit mode as in the other 16-bit pulse setters.
            cmd.WriteUShort(0);

            return Comm.Execute(cmd);
        }

        virtual public Int32 SetPulseSlaveDutyCycle(UInt32 cycle)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
            cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SLAVE_DUTY_CYCLE);
            // The 32-bit duty cycle fills the value field with no trailing zero.
            cmd.WriteUInt(cycle);

            return Comm.Execute(cmd);
        }

        virtual public Int32 SetPulseSyncDelay(int state, UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
            // STATE0 uses the STATE0 sync-delay selector, and every other state uses the plain
            // one. The 32-bit delay follows.
            if ((int)DeviceConst.STATE.STATE0 == state)
                cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SYNC_DELAY_STATE0);
            else
                cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SYNC_DELAY);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd);
        }

		virtual public Int32 SetPulseSyncInputFaultTimeout(UInt16 timeout)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_PULSE_PARAMETERS);
			cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.PARAMETERS_SET_PULSE_SYNC_INPUT_FAULT_TIMEOUT);
			// The 16-bit timeout is followed by a zero word to fill out the four-byte value field.
			cmd.WriteUShort(timeout);
			cmd.WriteUShort(0);

			return Comm.Execute(cmd);
		}
		#endregion

		#region IActiveRecipe Members
		virtual public Int32 SetActiveRecipe(UInt16 ActiveRecipe)
		{
			Int32 retVal;

			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_SET_ACTIVE_RECIPE);
			// The recipe number is sent as an unsigned 16-bit value. Nothing is cached locally,
			// and the status is returned as is.
			cmd.WriteUShort(ActiveRecipe);
			retVal = Comm.Execute(cmd);
			return retVal;
		}

		#endregion

        #region IRampingMemoryMode Members
        virtual public Int32 SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RAMP_PARAMETERS);
            // Three 16-bit words are sent in the order mode, up, down, with no selection word in
            // front.
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd);
        }

		virtual public Int32 SetRampParameters(int state, UInt16 mode, UInt16 up, UInt16 down)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RAMP_PARAMETERS);

			// STATE1 and STATE0 each put their own ramp selection word ahead of mode, up and down.
			if (state == (int)DeviceConst.STATE.STATE1)
				cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.RAMP_RATE_SELECTION_STATE1);
			else if (state == (int)DeviceConst.STATE.STATE0)
				cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.RAMP_RATE_SELECTION_STATE0);

			cmd.WriteUShort(mode);
			cmd.WriteUShort(up);
			cmd.WriteUShort(down);

			return Comm.Execute(cmd);
		}

		virtual public Int32 SetRampMemoryMode(UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_RAMP_PARAMETERS);
			// The memory mode reuses the ramp command with its own selection word. The two
			// trailing zero words fill the up and down positions, so the payload keeps the
			// four-word layout of the state overload.
			cmd.WriteUShort((UInt16)CmdSet_AEGenericDevices_v2.RAMP_RATE_SELECTION_RAMP_MEMORY_MODE);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0);
			cmd.WriteUShort(0);

			return Comm.Execute(cmd);
		}
		#endregion

		#region ICEXControl Members
		virtual public Int32 SetCexPhaseOffset(UInt16 PhaseOffset)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_CEX_CONTROL);
			// A sub-command byte selects the CEX phase offset, and the offset follows as 16 bits.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.SET_CEX_PHASE_OFFSET);
			cmd.WriteUShort(PhaseOffset);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion
		#region IArcConfiguration Members
		virtual public Int32 SetArcSuppressionTime(UInt16 time)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// Every arc parameter command uses the same layout: a sub-command byte, then a 16-bit
			// value. Each setter in this group changes only the sub-command.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_ARC_SUPPRESSION_TIME);
			cmd.WriteUShort(time);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcInitialDelayTime(UInt16 time)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// This uses the arc layout with the initial delay sub-command. The 16-bit time follows
			// unchanged.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_ARC_INITIAL_DELAY_TIME);
			cmd.WriteUShort(time);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcSetpointDelayTime(UInt16 time)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// This uses the arc layout with the setpoint delay sub-command.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_ARC_SETPOINT_DELAY_TIME);
			cmd.WriteUShort(time);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcNumberOfAttempts(UInt16 attempts)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// This uses the arc layout with the attempt count as a 16-bit value, from 0 to 65535.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_ARC_NUMBER_OF_ATTEMPTS);
			cmd.WriteUShort(attempts);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcReflectedPowerDetectionMode(UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// This uses the arc layout with the reflected power detection sub-command and the mode
			// word.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_ARC_REFLECTED_POWER_DETECTION_MODE);
			cmd.WriteUShort(mode);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcExternalInputMode(UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// This uses the arc layout with the external input sub-command and the mode word.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_ARC_EXTERNAL_INPUT_MODE);
			cmd.WriteUShort(mode);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcRFPowerLatchState(UInt16 state)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// The latch state is sent as a 16-bit word in the arc layout.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_ARC_RF_POWER_LATCH_STATE);
			cmd.WriteUShort(state);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcOutputSignalControl(UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// This uses the arc layout with the output signal control sub-command and the mode
			// word.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_ARC_OUTPUT_SIGNAL_CONTROL);
			cmd.WriteUShort(mode);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcReflectionCoefficientWindow(UInt16 window)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// This uses the arc layout with the reflection coefficient window sub-command.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_SET_REFLECTION_COEFFICIENT_WINDOW);
			cmd.WriteUShort(window);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 ResetCumulativeArcEvents()
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// The reset has no argument of its own but still sends a zero value word, so its
			// payload matches the arc setters' layout.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_RESET_CUMULATIVE_ARC_EVENTS);
			cmd.WriteUShort(0);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetArcGammaDetectionMode(UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_ARC_PARAMETERS);
			// This uses the arc layout with the gamma detection sub-command and the mode word.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.ARC_PARAMETER_GAMMA_DETECTION_MODE);
			cmd.WriteUShort(mode);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion

		#region ITuningTimeoutInterval Members
		virtual public Int32 SetTuningTimeoutValues(UInt32 time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_TUNING_PARAMETERS);
			// The payload order is time (32-bit), mode, then the STATE1 gamma before the STATE0
			// gamma. Swapping the last two arguments would put each value in the other's slot.
			cmd.WriteUInt(time);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(state1Gamma);
			cmd.WriteUShort(state0Gamma);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion

		#region IWatchdog Members
		virtual public Int32 SetWatchdogTimer(UInt16 timer)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_WATCHDOG_TIMER);
			// A sub-command byte selects the application interval, and the 16-bit timer follows.
			cmd.WriteByte((Byte)CmdSet_AEGenericDevices_v2.WATCHDOG_TIMER_SET_APP_INTERVAL);
			cmd.WriteUShort(timer);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion

		#region INetwork Members

		virtual public Int32 SetAEBusTimeOut(UInt16 time)
		{
			// The literal command number 40 is used instead of a named constant, and the timeout
			// follows as an unsigned 16-bit value.
			AEBusCmdData cmd = new AEBusCmdData((Byte)40);
			cmd.WriteUShort(time);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		#endregion

		#region IFrequencyBasic Members
		virtual public Int32 SetMinimumTuningFrequency(UInt32 freq)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_MIN_TUNING_FREQUENCY);
			// The frequency is sent as an unsigned 32-bit value with no state selector.
			cmd.WriteUInt(freq);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		#endregion

		#region IFrequencyBasicMultiLevelPulsing Members

		virtual public Int32 SetMaximumTuningFrequency(UInt32 freq)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_MAX_TUNING_FREQUENCY);
			// This has the same layout as SetMinimumTuningFrequency: one unsigned 32-bit frequency
			// and no selector.
			cmd.WriteUInt(freq);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		#endregion

		#region ITuningParametersMultiLevelPulsing Members
		virtual public Int32 SetTuningStartFrequency(UInt32 frequency)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_TUNING_START_FREQUENCY);
			// With no state argument the frequency is the whole payload.
			cmd.WriteUInt(frequency);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetTuningStartFrequency(int state, UInt32 freq)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_TUNING_START_FREQUENCY);
			// STATE0 sends selector 2, STATE1 sends 1, and any other value sends 0, then the
			// 32-bit frequency. Example: STATE0 sends the byte 2 and then the four frequency
			// bytes.
			if ((int)DeviceConst.STATE.STATE0 == state)
				cmd.WriteByte(2);
			else if ((int)DeviceConst.STATE.STATE1 == state)
				cmd.WriteByte(1);
			else
				cmd.WriteByte(0);
			cmd.WriteUInt(freq);
			return Comm.Execute(cmd);
		}

		#endregion

		#region IGammaThresholdMultiLevelPulsing Members
		virtual public Int32 SetFrequencyMode(byte mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_FREQUENCY_MODE);
			// The single-state form sends only the mode byte.
			cmd.WriteByte(mode);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetFrequencyMode(Int32 state, byte mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_FREQUENCY_MODE);
			// STATE0 is tagged with selector byte 2 and STATE1 with 1, ahead of the mode byte.
			if ((int)DeviceConst.STATE.STATE0 == state)
				cmd.WriteByte(2);
			else if ((int)DeviceConst.STATE.STATE1 == state)
				cmd.WriteByte(1);
			cmd.WriteByte(mode);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion

		#region IGammaThreshold Members

		virtual public Int32 SetRetuningThreshold(UInt32 threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_GAMMA_THRESHOLD);
			// The threshold is sent as an unsigned 32-bit value with no selector.
			cmd.WriteUInt(threshold);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		virtual public Int32 SetRetuningThreshold(Int32 state, UInt32 threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_GAMMA_THRESHOLD);
			// STATE0 sends 2 and STATE1 sends 1, but the fallback here is 3, not the 0 used by the
			// tuning start frequency and the tune delay.
			if ((int)DeviceConst.STATE.STATE0 == state)
				cmd.WriteByte(2);
			else if ((int)DeviceConst.STATE.STATE1 == state)
				cmd.WriteByte(1);
			else
				cmd.WriteByte(3);
			cmd.WriteUInt(threshold);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}
		#endregion

		#region IFrequencyTimeOut
		virtual public Int32 SetTuneDelay(UInt32 time)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_TUNE_DELAY);
			// The delay is sent as an unsigned 32-bit value with no selector.
			cmd.WriteUInt(time);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetTuneDelay(Int32 state, UInt32 delay)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_TUNE_DELAY);
			// This has the same mapping as SetTuningStartFrequency: STATE0 is 2, STATE1 is 1, and
			// any other value is 0, then the 32-bit delay.
			if ((int)DeviceConst.STATE.STATE0 == state)
				cmd.WriteByte(2);
			else if ((int)DeviceConst.STATE.STATE1 == state)
				cmd.WriteByte(1);
			else
				cmd.WriteByte(0);
			cmd.WriteUInt(delay);
			return Comm.Execute(cmd);
		}
		#endregion

		#region IFrequencyStepMultiLevelPulsing Members

		virtual public Int32 SetFixedFrequency(UInt32 frequency)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_FIXED_FREQUENCY);
			// The frequency is sent as an unsigned 32-bit value with no selector.
			cmd.WriteUInt(frequency);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		virtual public Int32 SetFixedFrequency(Int32 state, UInt32 frequency)
		{
			AEBusCmdData cmd = new AEBusCmdData((Byte)CmdSet_AEGenericDevices_v2.CMD_FIXED_FREQUENCY);
			// STATE0 adds selector byte 2 and STATE1 adds 1 before the 32-bit frequency.
			if ((int)DeviceConst.STATE.STATE0 == state)
				cmd.WriteByte(2);
			else if ((int)DeviceConst.STATE.STATE1 == state)
				cmd.WriteByte(1);
			cmd.WriteUInt(frequency);
			Int32 retVal = Comm.Execute(cmd);
			return retVal;
		}

		#endregion

		#endregion
	}
}
