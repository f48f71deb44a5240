/*
 * Sends control and configuration commands to the generator over the AE bus. Each method builds an
 * AECommLibrary.AEBusCmdData with a CommandTypes code, appends payload fields in a fixed order,
 * calls Comm.Execute with true, and returns its integer status unchanged; a status of zero is
 * treated as success. Many settings share one command code and are told apart by a leading
 * sub-command byte or word, so the order of the Write calls defines the wire layout. Overloads
 * taking an int state put a selector in front of the payload, chosen by comparing against STATE_0
 * and STATE_1, and the selector codes differ from command to command. A few setters copy the sent
 * value into a class property, but only after a zero status, so those properties keep the last
 * value the device accepted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Devices
{
    internal partial class Device_7434699_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        #region Standard Commands

        #region Misc.
        // Reads one page of the gamma real-part capture by passing selector 0x04 to
        // GetFastDAQData. The data and maxPage arguments are passed by reference, so
        // GetFastDAQData fills the caller's variables in place, and its status is returned
        // unchanged.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(0x04, page, ref data, ref maxPage);
        }

        // Same path as the real-part read, but with selector 0x05. Keep the two selectors
        // distinct, or both methods will read the same capture.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(0x05, page, ref data, ref maxPage);
        }

        public virtual int GetGammaMagnitudeFastDAQ(ushort page, ref List<object> dataList, ref ushort maxPage)
        {
            return 0;
        }
        #endregion

        #region Logging
        // Returns the backing list itself, not a copy. A caller that adds or removes entries
        // changes the list that every other reader of this property sees.
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get { return loggingEvents; }
        }
        #endregion

        // Stop sends only the command code with no payload. No on/off state is cached here, so the
        // returned status is the only record of whether the command was accepted.
        public virtual int Off()
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDI_SIG_GEN_STOP);
            return Comm.Execute(aebuscmddata, true);
        }

        // Start mirrors Off: the command code alone, no payload, and no cached state.
        public virtual int On()
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDI_SIG_GEN_START);
            return Comm.Execute(aebuscmddata, true);
        }

        // The single mode byte is the whole payload. RegulationMode is updated only when Execute
        // returns zero, so a failed send leaves the cached mode at the last value the device
        // accepted.
        public virtual int SetRegulationMode(byte mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_REGMODE_CNTL);
            aebuscmddata.WriteByte(mode);
            int ret = Comm.Execute(aebuscmddata, true);
            if (ret == 0)
            {
                RegulationMode = mode;
            }
            return ret;
        }

        // A selector byte comes before the mode: STATE_0 writes 0x02, STATE_1 writes 0x01, and any
        // other value writes 0x00. Caching splits differently from the selector: only STATE_0
        // updates State0RegulationMode, while both STATE_1 and the 0x00 case update
        // RegulationMode. For example, STATE_1 with mode 3 sends 0x01 then 0x03, and a zero status
        // sets RegulationMode to 3.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_REGMODE_CNTL);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else if (state == STATE_1)
            {
                aebuscmddata.WriteByte(0x01);
            }
            else
            {
                aebuscmddata.WriteByte(0x00);
            }
            aebuscmddata.WriteByte(mode);

            int ret = Comm.Execute(aebuscmddata, true);
            if (ret == 0)
            {
                if (state == STATE_0)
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

        // The 16-bit limit is the entire payload. MaxPower is cached only on a zero status, so a
        // rejected limit leaves the previous value in place.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_MAX_POWER_LIMIT_USR);
            aebuscmddata.WriteUShort(limit);
            int ret = Comm.Execute(aebuscmddata, true);
            if (ret == 0)
            {
                MaxPower = limit;
            }
            return ret;
        }

        // Follows the same pattern as SetUserPowerLimit, except that ReflectedPowerLimit is the
        // property updated on success.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_MAX_REFLECTED_POWER_LIMIT_USR);
            aebuscmddata.WriteUShort(limit);
            int ret = Comm.Execute(aebuscmddata, true);
            if (ret == 0)
            {
                ReflectedPowerLimit = limit;
            }
            return ret;
        }

        // Unlike the two limit setters above, this one updates no property on success. Anything
        // that reads a cached value stays unchanged after this call.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_USER_EXT_FB_LIMIT);
            aebuscmddata.WriteUShort(limit);
            return Comm.Execute(aebuscmddata, true);
        }

        // Asks the user to confirm first. Declining returns 0, the same code a successful reset
        // returns, so the return value cannot tell the two cases apart.
        public virtual int RestoreFactoryDefaults()
        {
            if (VFP.Forms.AEMessageBox.Show("Restore Factory Defaults?", VFP.Forms.MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return 0;
            }
            // The soft-reset payload is a single zero short.
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_USER_COMMAND_SOFT_RESET);
            aebuscmddata.WriteShort(0);
            int ret = Comm.Execute(aebuscmddata, true);
            // OnResetting runs only after a zero status and before the success message box, so its
            // effects are in place before the user sees the confirmation.
            if (ret == 0)
            {
                OnResetting();
                VFP.Forms.AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, MessageBoxIcon.None);
            }
            return ret;
        }

        // This overload sends a bare 16-bit setpoint with no selector byte.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCG_SETPOINT_SETTING);
            aebuscmddata.WriteUShort(setpoint);
            return Comm.Execute(aebuscmddata, true);
        }

        // The selector byte is 0x03 for STATE_0, 0x02 for STATE_1 and 0x01 otherwise, followed by
        // a 32-bit setpoint. These codes differ from the ones SetRegulationMode uses for the same
        // states. For example, STATE_0 with 500 sends 0x03 and then 500 as a uint.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCG_SETPOINT_SETTING);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x03);
            }
            else if (state == STATE_1)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else
            {
                aebuscmddata.WriteByte(0x01);
            }
            aebuscmddata.WriteUInt(setpoint);
            return Comm.Execute(aebuscmddata, true);
        }

        // The trailing zero byte after the value is part of the payload and must stay.
        // MaxExternalLimit is cached only on a zero status.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_USER_EXT_FB_MAX_EXT);
            aebuscmddata.WriteUShort(value);
            aebuscmddata.WriteByte(0);
            int ret = Comm.Execute(aebuscmddata, true);
            if (ret == 0)
            {
                MaxExternalLimit = value;
            }
            return ret;
        }

        // The single mode byte is sent and nothing is cached.
        public virtual int SetControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_CONTROL_MODE);
            aebuscmddata.WriteByte(mode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Every recipe edit shares FUCOT_RECIPE_EDIT_RECL and sends four header bytes before an
        // int value: recipe number, scope, step index and field. Recipe-level fields use scope
        // 0x00 with step 0x00. Field 0x00 here carries the step count.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteInt(NumSteps);
            return Comm.Execute(aebuscmddata, true);
        }

        // This is the recipe-level header again (scope 0x00, step 0x00), with field 0x01 carrying
        // the iteration count.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);

            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteInt(iterations);
            return Comm.Execute(aebuscmddata, true);
        }

        // Step-level edits use scope 0x01 and the caller's step index, and the last header byte
        // picks the field. The setters below use 0x00 for type, 0x01 for duration, 0x02 for
        // setpoint, 0x03 for ramp mode, 0x04 for ramp rate, 0x05 for frequency mode and 0x06 for
        // frequency. For example, recipe 2, step 4, type 1 sends 0x02, 0x01, 0x04, 0x00 and then
        // int 1.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);

            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteInt(stepType);
            return Comm.Execute(aebuscmddata, true);
        }

        // Step-level field 0x01 carries the duration.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);

            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteInt(duration);
            return Comm.Execute(aebuscmddata, true);
        }

        // Step-level field 0x02 carries the setpoint, with scope 0x01 and so no state distinction.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);

            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x02);
            aebuscmddata.WriteInt(setpoint);
            return Comm.Execute(aebuscmddata, true);
        }

        // The stateful overloads reuse the scope byte as a state selector: STATE_0 writes 0x02 and
        // every other state writes 0x01. A call with STATE_1 therefore sends the same bytes as the
        // overload without a state. The ramp mode, ramp rate, frequency mode and frequency
        // overloads below follow the same rule.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else
            {
                aebuscmddata.WriteByte(0x01);
            }
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x02);
            aebuscmddata.WriteInt(setpoint);
            return Comm.Execute(aebuscmddata, true);
        }

        // Step-level field 0x03 carries the ramp mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x03);
            aebuscmddata.WriteInt(rampMode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Scope byte 0x02 for STATE_0, 0x01 otherwise, followed by field 0x03.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else
            {
                aebuscmddata.WriteByte(0x01);
            }
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x03);
            aebuscmddata.WriteInt(rampMode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Step-level field 0x04 carries the ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x04);
            aebuscmddata.WriteInt(rampRate);
            return Comm.Execute(aebuscmddata, true);
        }

        // The same state-to-scope mapping as the setpoint overload, with field 0x04.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else
            {
                aebuscmddata.WriteByte(0x01);
            }
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x04);
            aebuscmddata.WriteInt(rampRate);
            return Comm.Execute(aebuscmddata, true);
        }

        // 0x1 is the same value as 0x01, so this is the ordinary step-level scope with field 0x05.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x1);
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x05);
            aebuscmddata.WriteInt(freqMode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Scope 0x02 for STATE_0, 0x01 otherwise, with field 0x05.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else
            {
                aebuscmddata.WriteByte(0x01);
            }
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x05);
            aebuscmddata.WriteInt(freqMode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Step-level field 0x06 carries the frequency.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x06);
            aebuscmddata.WriteInt(frequency);
            return Comm.Execute(aebuscmddata, true);
        }

        // Scope 0x02 for STATE_0, 0x01 otherwise, with field 0x06.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RECIPE_EDIT_RECL);
            aebuscmddata.WriteByte(recipe);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else
            {
                aebuscmddata.WriteByte(0x01);
            }
            aebuscmddata.WriteByte(step);
            aebuscmddata.WriteByte(0x06);
            aebuscmddata.WriteInt(frequency);
            return Comm.Execute(aebuscmddata, true);
        }

        // Pulse hardware settings share FUDC_PULSE_HW_CNTL_SET_GET and start with a 16-bit
        // sub-command word. Sub-commands with 16-bit values write the value and then a zero word;
        // those with 32-bit values write the uint with no trailing word. This one is 0x0001, and
        // PulseMasterSlaveMode is cached only on a zero status.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteShort(0x0001);
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteShort(0x0000);

            int ret = Comm.Execute(aebuscmddata, true);
            if (ret == 0)
            {
                PulseMasterSlaveMode = mode;
            }
            return ret;
        }

        // Sub-command 0x0002 with a 16-bit value and a zero word; nothing is cached.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteShort(0x0002);
            aebuscmddata.WriteUShort(onOff);
            aebuscmddata.WriteShort(0x0000);
            return Comm.Execute(aebuscmddata, true);
        }

        // Sub-command 0x0004 takes a 32-bit delay, so no zero word follows.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteShort(0x0004);
            aebuscmddata.WriteUInt(delay);
            return Comm.Execute(aebuscmddata, true);
        }

        // Sub-command 0x0005 with a 16-bit mode and a zero word.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteShort(0x0005);
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteShort(0x0000);
            return Comm.Execute(aebuscmddata, true);
        }

        // Sub-command 0x0006 with a 16-bit mode and a zero word.
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteUShort(0x0006);
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteShort(0x0000);
            return Comm.Execute(aebuscmddata, true);
        }
        // Convert.ToUInt16 maps true to 1 and false to 0, so the value word under sub-command
        // 0x0007 is 0x0001 or 0x0000.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteUShort(0x0007);
            aebuscmddata.WriteUShort(Convert.ToUInt16(enabled));
            aebuscmddata.WriteShort(0x0000);
            return Comm.Execute(aebuscmddata, true);
        }

        // Sub-command 0x0008. PulseArcMode is cached only after a zero status.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteShort(0x0008);
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteShort(0x0000);

            int ret = Comm.Execute(aebuscmddata, true);
            if (ret == 0)
            {
                PulseArcMode = mode;
            }
            return ret;
        }

        // Sub-command 0x0009 takes a 32-bit time with no trailing word.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteShort(0x0009);
            aebuscmddata.WriteUInt(time);
            return Comm.Execute(aebuscmddata, true);
        }

        // STATE_0 uses sub-command 0x0013, and any other state falls back to 0x0009. A non-STATE_0
        // call is therefore identical on the wire to the single-argument overload.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            if (state == STATE_0)
            {
                aebuscmddata.WriteShort(0x0013);
            }
            else
            {
                aebuscmddata.WriteShort(0x0009);
            }
            aebuscmddata.WriteUInt(time);
            return Comm.Execute(aebuscmddata, true);
        }

        // Sub-command 0x000A with a 16-bit mode and a zero word.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteUShort(0x000A);
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteUShort(0x0000);
            return Comm.Execute(aebuscmddata, true);
        }

        // Sub-command 0x000B takes a 32-bit duty cycle with no trailing word.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteUShort(0x000B);
            aebuscmddata.WriteUInt(cycle);
            return Comm.Execute(aebuscmddata, true);
        }

        // STATE_0 selects sub-command 0x000D and every other state selects 0x000C; a 32-bit delay
        // follows with no zero word.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        { 
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            if (state == STATE_0)
            {
                aebuscmddata.WriteUShort(0x000D);
            }
            else
            {
                aebuscmddata.WriteUShort(0x000C);
            }
            aebuscmddata.WriteUInt(delay);
            return Comm.Execute(aebuscmddata, true);
        }

        // Sub-command 0x0012 with a 16-bit timeout and a zero word.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUDC_PULSE_HW_CNTL_SET_GET);
            aebuscmddata.WriteUShort(0x0012);
            aebuscmddata.WriteUShort(timeout);
            aebuscmddata.WriteUShort(0x0000);
            return Comm.Execute(aebuscmddata, true);
        }

        // The payload is just the 16-bit recipe number, with no sub-command.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_SET_ACTIVE_RECIPE);
            aebuscmddata.WriteUShort(ActiveRecipe);

            return Comm.Execute(aebuscmddata, true);
        }

        // Three 16-bit words in the order mode, up, down, with no leading selector word.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RAMP_PARAMETER_SET_GET);
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteUShort(up);
            aebuscmddata.WriteUShort(down);

            return Comm.Execute(aebuscmddata, true);
        }

        // The selector word is 0x0001 for STATE_1 and 0x0004 for STATE_0. For any other state no
        // selector is written, and the payload starts directly with mode, matching the overload
        // above. For example, STATE_0 with mode 1, up 10 and down 20 sends the words 0x0004, 1,
        // 10, 20.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RAMP_PARAMETER_SET_GET);
            if (state == STATE_1)
            {
                aebuscmddata.WriteUShort(0x0001);
            }
            else if (state == STATE_0)
            {
                aebuscmddata.WriteUShort(0x0004);
            }
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteUShort(up);
            aebuscmddata.WriteUShort(down);

            return Comm.Execute(aebuscmddata, true);

        }

        // Uses the same command code as the ramp parameters, with selector 0x0002. The two zero
        // words fill the up and down positions, so the payload stays four 16-bit words long.
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RAMP_PARAMETER_SET_GET);
            aebuscmddata.WriteUShort(0x0002);
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteUShort(0x0000);
            aebuscmddata.WriteUShort(0x0000);

            return Comm.Execute(aebuscmddata, true);
        }

        // Selector byte 0x00 followed by the 16-bit phase offset.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_CEX_PARAMETERS_SET_GET);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteUShort(PhaseOffset);
            return Comm.Execute(aebuscmddata, true);
        }

        // Arc management settings share FUCOT_ARCMGMT_CNTL_SETGET and send a selector byte
        // followed by a 16-bit value. This one uses 0x00, and each method below has its own
        // selector from 0x01 up to 0x0F.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteUShort(time);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x01.
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x01);
            aebuscmddata.WriteUShort(time);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x02.
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x02);
            aebuscmddata.WriteUShort(time);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x03; the attempt count goes out as a 16-bit value.
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x03);
            aebuscmddata.WriteUShort(attempts);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x04.
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x04);
            aebuscmddata.WriteUShort(mode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x05.
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x05);
            aebuscmddata.WriteUShort(mode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x06; the caller's state is sent as the 16-bit value.
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x06);
            aebuscmddata.WriteUShort(state);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x07.
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x07);
            aebuscmddata.WriteUShort(mode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x08.
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x08);
            aebuscmddata.WriteUShort(window);
            return Comm.Execute(aebuscmddata, true);
        }

        // The reset is a write to selector 0x09 with a zero value, not a separate command code.
        // The value slot must still be sent to keep the payload layout.
        public virtual int ResetCumulativeArcEvents()
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x09);
            aebuscmddata.WriteUShort(0x00);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x0A.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x0A);
            aebuscmddata.WriteUShort(mode);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x0B.
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x0B);
            aebuscmddata.WriteUShort(threshold);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x0C.
        public virtual int SetArcReflectedThresholdDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x0C);
            aebuscmddata.WriteUShort(delay);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x0E.
        public virtual int SetArcLowReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x0E);
            aebuscmddata.WriteUShort(threshold);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector 0x0F.
        public virtual int SetArcLowReflectedThresholdDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_ARCMGMT_CNTL_SETGET);
            aebuscmddata.WriteByte(0x0F);
            aebuscmddata.WriteUShort(delay);
            return Comm.Execute(aebuscmddata, true);
        }

        // The field order is a 32-bit time, then mode, state1Gamma and state0Gamma as 16-bit
        // words. State 1's gamma goes before state 0's, so swapping the two arguments applies each
        // threshold to the other state.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_TUNING_TIMEOUT_VALUE_SET_GET);
            aebuscmddata.WriteUInt(time);
            aebuscmddata.WriteUShort(mode);
            aebuscmddata.WriteUShort(state1Gamma);
            aebuscmddata.WriteUShort(state0Gamma);
            return Comm.Execute(aebuscmddata, true);
        }

        // Selector byte 0x00 followed by the 16-bit timer value.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCD_WATCHDOG_CONFIG_GET_SET);
            aebuscmddata.WriteByte(0x00);
            aebuscmddata.WriteUShort(timer);
            return Comm.Execute(aebuscmddata, true);
        }

        // Has its own command code and a single 16-bit value, with no selector.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.SET_AEBUS_TIMEOUT);
            aebuscmddata.WriteUShort(time);
            return Comm.Execute(aebuscmddata, true);
        }

        // A bare 32-bit frequency. The minimum and maximum are sent by separate calls, and nothing
        // here checks that the minimum stays below the maximum.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_MIN_TUNE_FREQ_SET_GET);
            aebuscmddata.WriteUInt(freq);
            return Comm.Execute(aebuscmddata, true);
        }

        // A bare 32-bit frequency, the counterpart of SetMinimumTuningFrequency.
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_MAX_TUNE_FREQ_SET_GET);
            aebuscmddata.WriteUInt(freq);
            return Comm.Execute(aebuscmddata, true);
        }

        // This overload sends the 32-bit frequency with no selector byte.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_TUNE_START_FREQ_SET);
            aebuscmddata.WriteUInt(frequency);
            return Comm.Execute(aebuscmddata, true);
        }

        // The selector byte is 0x02 for STATE_0, 0x01 for STATE_1 and 0x00 otherwise, followed by
        // the 32-bit frequency.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_TUNE_START_FREQ_SET);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else if (state == STATE_1)
            {
                aebuscmddata.WriteByte(0x01);
            }
            else
            {
                aebuscmddata.WriteByte(0x00);
            }
            aebuscmddata.WriteUInt(freq);
            return Comm.Execute(aebuscmddata, true);
        }

        // The single mode byte is the whole payload.
        public virtual int SetFrequencyMode(byte mode)
        { 
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_FREQ_MODE_SET_GET);
            aebuscmddata.WriteByte(mode);
            return Comm.Execute(aebuscmddata, true);
        }

        // STATE_0 writes 0x02 and STATE_1 writes 0x01. Any other state writes no selector, so the
        // payload shrinks to the mode byte alone, the same as the single-argument overload.
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_FREQ_MODE_SET_GET);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else if (state == STATE_1)
            {
                aebuscmddata.WriteByte(0x01);
            }
            aebuscmddata.WriteByte(mode);
            return Comm.Execute(aebuscmddata, true);
        }

        // A bare 32-bit threshold with no selector.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RETUNE_THRESHOLD_SET_GET);
            aebuscmddata.WriteUInt(threshold);
            return Comm.Execute(aebuscmddata, true);
        }

        // The selector is 0x02 for STATE_0 and 0x01 for STATE_1, but 0x03 for any other state,
        // where SetTuningStartFrequency uses 0x00. Each command's selector table must be kept
        // separately rather than shared.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AECommLibrary.AEBusCmdData aebuscmddata = new AECommLibrary.AEBusCmdData((byte)CommandTypes.FUCOT_RETUNE_THRESHOLD_SET_GET);
            if (state == STATE_0)
            {
                aebuscmddata.WriteByte(0x02);
            }
            else if (state == STATE_1)
            {
                aebuscmddata.WriteByte(0x01);
            }
            else
            {
                aebuscmddata.WriteByte(0x03);
            }
            aebuscmddata.WriteUInt(threshold);
            return Comm.Execute(aebuscmddata, true);
        }

        #endregion
    }
}
