/*
 * Builds and sends the device's set commands over the AE bus. Each command method creates an
 * AEBusCmdData with a command code, appends any selector bytes or words, then appends the value.
 * It passes the result to Comm.Execute and returns that status unchanged. A few setters also copy
 * the value into a local property, but only when Execute returns 0, so the copy changes only after
 * the device has accepted it. Overloads with a state argument reuse the command code of the plain
 * form and add a selector chosen from state. Codes 21, 26, 31 and 36 each carry several settings,
 * told apart by sub-codes written before the value.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Threading;
using VFP.Forms;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434688_A00 : AEDevice,
	    VFP.Forms.Main.Input.IPowerOnOff,
	    VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
	    VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
	    VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
		VFP.Forms.Main.Input.IRegulationMode,
	    VFP.Forms.Main.Input.IControlMode,
	    VFP.Forms.Main.Input.ISetpoint,
	    VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
	    VFP.Forms.Main.Readout.IExternalReadbackBias,
		VFP.Forms.Main.Info.IUnitInfo,
	    VFP.Forms.Main.Info.IGeneratorReadings,
	    VFP.Forms.Main.Info.IFenneRo,
	    VFP.Forms.Main.Info.IProcessStatus,
	    VFP.Forms.Main.Info.IFaultsWarnings,
	    VFP.Forms.Main.IBasicViewDualPulsing,
		VFP.Forms.Main.IBasicViewStandard,
		VFP.Forms.Configuration.SerialPort.ISerialPort,
		VFP.Forms.Configuration.Network.INetwork,
		VFP.Forms.Configuration.Watchdog.IWatchdog,
		VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
		VFP.Forms.Configuration.Limits.IPowerLimits,
	    VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
	    VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
	    VFP.Forms.Configuration.RTC.IRealTimeClock,
	    VFP.Forms.Configuration.Recipe.IRecipe,
	    VFP.Forms.Configuration.IEditRecipeDualPulsing,
	    VFP.Forms.Configuration.IEditRecipe,
	    VFP.Forms.Configuration.PIN.IPINReadOnly,
	    VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
	    VFP.Forms.Configuration.ArcManagement.IArcStatus,
	    VFP.Forms.Configuration.CEX.ICexControl,
	    VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
	    VFP.Forms.Configuration.UserCard.IUserCardLowScale,
	    VFP.Forms.Configuration.Pulsing.IPulsingMode,
		VFP.Forms.Configuration.Pulsing.IPulsingParameters,
		VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
		VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
		VFP.Forms.Configuration.Pulsing.IPulsingOutput,
		VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
		VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
		VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
		VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
		VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
		VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
	    VFP.Forms.Configuration.Frequency.IFastIgnition,
	    VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
	    VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
	    VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
	    VFP.Forms.Configuration.Frequency.IFrequencyBasic,
	    VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
	    VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
	    VFP.Forms.Configuration.Frequency.IIgnitionMode,
	    VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
	    VFP.Forms.Configuration.Frequency.IFrequencyStep,
	    VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
	    VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
	    VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
	    VFP.Forms.SmithChart.ISmithChart,
	    VFP.Forms.Logging.ILogging,
	    VFP.Forms.Monitor.IMonitor,
	    VFP.Forms.Statistics.IStatisticsDisplay,
	    VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
	    VFP.Forms.FastDAQ.IFastDAQ,
	    VFP.Forms.Technical.PIN.IPINEdit,
	    VFP.Forms.Technical.ControlLoop.ILoopOperation,
	    VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
		VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC25,
        VFP.Forms.Technical.Measurement.IMeasurementData,
		VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
	    VFP.Forms.Technical.UserCard.IInputLatchData,
	    VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
	    VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
	    VFP.Forms.Technical.UserCard.IForwardPowerDAC,
	    VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
	    VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
	    VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
	    VFP.Forms.Technical.Thermistor.IBoostThermistor,
	    VFP.Forms.Technical.Thermistor.IBuckThermistor,
	    VFP.Forms.Technical.DMA.IRegisterEditor,
	    VFP.Forms.Technical.DMA.IDCSectionFPGA,
	    VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
	    VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
	    VFP.Forms.Technical.Fan.IFanOperation4,
	    VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
	    VFP.Forms.Technical.Fan.IFanAirFlow,
	    VFP.Forms.Technical.LEDPanel.ILEDPanel,
	    VFP.Forms.Technical.DCSection.IACLine3Phase,
	    VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
	    VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
	    VFP.Forms.EEPROM.IEEPROMDigitalSignature,
	    VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
	    VFP.Forms.TuningLog.ITuningLog,
	    VFP.Forms.SweepLog.ISweepLog,
	    VFP.Forms.ResetStatistics.IResetStatistics,
	    VFP.Forms.DataLogging.IDataLogging,
	    VFP.Forms.DataLogging.IInternalLogging,
	    VFP.Forms.DataLogging.ILoggingEvent,
	    VFP.Forms.DataLogging.ICommunicationLogging,
	    VFP.Forms.AutoRun.IAutoRunDualPulsing,
	    VFP.Forms.AutoRun.IAutoRun,
	    VFP.Forms.EasyButton.IEasyButton
    {
    #region Properties

        // Forwards page and both ref arguments to GetFastDAQData with buffer selector 5 and
        // returns its status, so paging and buffer filling follow that shared reader.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData((byte)5, page, ref data, ref maxPage);
        }

        // Reports success without reading anything, so dataList and maxPage come back exactly as
        // the caller passed them.
        public virtual int GetGammaMagnitudeFastDAQ(ushort page, ref List<object> dataList, ref ushort maxPage)
        {
            // Gamma Magnitude data buffer does NOT exist in the Defy
            return 0; 
        }

        // Returns the backing list itself rather than a copy, so any caller that edits it changes
        // the list every other reader sees.
        public virtual List<Tuple<byte, string>> TimeBases { get { return timeBases; } }

        // Like TimeBases, this hands out the shared list instance, so edits by a caller are
        // visible to all later readers.
        public virtual List<Tuple<string, byte>> LoggingEvents { get { return loggingEvents; } }
    #endregion //Properties

    #region Commands

        #region Methods
        // Command 1 is sent with no payload and no local state is touched; the caller gets
        // Execute's status directly.
        public virtual int Off()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)1);
            return Comm.Execute(cmdData, true);
        }

        // Command 2 with an empty payload; like Off, nothing is cached, so any displayed on/off
        // state must come from a later readback.
        public virtual int On()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)2);
            return Comm.Execute(cmdData, true);
        }

        // Single-byte payload; RegulationMode is updated only on a zero status, so a failed send
        // leaves the previous cached mode in place.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)3);
            cmdData.WriteByte(mode);

            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
                this.RegulationMode = mode;

            return ret;
        }

        // Uses the same command code as the single-level form, but prefixes the mode with a level
        // selector. For example, state 1 with mode 6 sends bytes 1, 6.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)3);
            // State 0 maps to selector 2, state 1 to selector 1, and any other value to selector
            // 0.
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(0);

            cmdData.WriteByte(mode);

            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
            {
                // Only state 0 has its own cached copy; a success for any other state, including
                // values beyond 1, overwrites RegulationMode.
                if (state == 0)
                    this.State0RegulationMode = mode;
                else
                    this.RegulationMode = mode;
            }

            return ret;
        }

        // Sends the limit as one ushort and mirrors it into MaxPower on success, so MaxPower holds
        // the last accepted limit rather than a value read back from the device.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)4);
            cmdData.WriteUShort(limit);

            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
                this.MaxPower = limit;

            return ret;
        }

        // Same pattern as SetUserPowerLimit with command 5, caching into ReflectedPowerLimit only
        // after Execute returns 0.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)5);
            cmdData.WriteUShort(limit);

            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
                this.ReflectedPowerLimit = limit;

            return ret;
        }

        // Unlike the other limit setters, this one keeps no local copy, so nothing local changes
        // whatever Execute returns.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)6);
            cmdData.WriteUShort(limit);
            return Comm.Execute(cmdData, true);
        }

        public virtual int RestoreFactoryDefaults()
        {
            // Asks the user first. Declining returns 0 immediately without sending any command,
            // and none of the reset steps below run.
            if (AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                return 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)7);
            // The payload is one short zero after command 7.
            cmdData.WriteShort(0); 
            int ret = Comm.Execute(cmdData, true);

            if (ret == 0)
            {
                // OnResetting and the success message run only after the device accepts the
                // restore. A failure skips both and returns the error code.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK);
            }

            return ret;
        }

        // Plain setpoint is a ushort with no selector, so the whole payload is two bytes of value.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)8);
            cmdData.WriteUShort(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // Prefixes the value with a selector and widens it to a uint. State 0 sends selector 3,
        // state 1 sends 2, and anything else sends 1. For example, state 0 with setpoint 1500
        // sends byte 3 followed by uint 1500.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)8);
            if (state == 0)
                cmdData.WriteByte(3);
            else if (state == 1)
                cmdData.WriteByte(2);
            else
                cmdData.WriteByte(1);
            cmdData.WriteUInt(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // The value is followed by one zero byte. MaxExternalLimit is updated only when Execute
        // returns 0.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)9);
            cmdData.WriteUShort(value);
            cmdData.WriteByte(0);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
                this.MaxExternalLimit = value;

            return ret;
        }

        // Command 14 with one byte of mode; no local state is kept, unlike SetRegulationMode.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)14);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        // Command 21 carries all recipe fields as recipe byte, scope byte, step byte, field byte,
        // then an int value. Scope 0 with step 0 addresses recipe-wide fields, and field 0 here is
        // the step count. Recipe 2 with 5 steps sends 2, 0, 0, 0 then int 5.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteInt(NumSteps);
            return Comm.Execute(cmdData, true);
        }

        // Same recipe-wide layout as SetRecipeNumSteps but with field byte 1, so only the last
        // header byte differs between the two.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);
            cmdData.WriteInt(iterations);
            return Comm.Execute(cmdData, true);
        }

        // Per-step fields use scope byte 1 and carry the step index in the third byte. Field 0 is
        // the step type; the methods below use fields 1 to 6 for duration, setpoint, ramp mode,
        // ramp rate, frequency mode and frequency.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0);
            cmdData.WriteInt(stepType);
            return Comm.Execute(cmdData, true);
        }

        // Field byte 1 selects the step duration; the int is sent as given, with no range check
        // here.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(1);
            cmdData.WriteInt(duration);
            return Comm.Execute(cmdData, true);
        }

        // Field byte 2 with scope 1; the state overload below sends the same field byte but can
        // switch the scope byte.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);
            cmdData.WriteInt(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // The scope byte becomes 2 for state 0 and 1 for any other state. Recipe 1, step 3, state
        // 0, setpoint 800 sends 1, 2, 3, 2 then int 800.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(2);
            else
                cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);
            cmdData.WriteInt(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // Field byte 3 in the per-step layout, with scope fixed at 1.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);
            cmdData.WriteInt(rampMode);
            return Comm.Execute(cmdData, true);
        }

        // Same state-to-scope mapping as the setpoint overload: 2 for state 0, otherwise 1. The
        // field byte stays 3.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(2);
            else
                cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);
            cmdData.WriteInt(rampMode);
            return Comm.Execute(cmdData, true);
        }

        // Field byte 4. For example, recipe 3, step 2, rate 500 sends 3, 1, 2, 4 then int 500.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);
            cmdData.WriteInt(rampRate);
            return Comm.Execute(cmdData, true);
        }

        // State 0 switches the scope byte to 2; every other state keeps 1, and field byte 4 is
        // unchanged.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(2);
            else
                cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);
            cmdData.WriteInt(rampRate);
            return Comm.Execute(cmdData, true);
        }

        // Field byte 5 in the per-step layout with scope 1.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);
            cmdData.WriteInt(freqMode);
            return Comm.Execute(cmdData, true);
        }

        // Field 5 with the same scope choice as the other state overloads: 2 for state 0, 1
        // otherwise.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(2);
            else
                cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);
            cmdData.WriteInt(freqMode);
            return Comm.Execute(cmdData, true);
        }

        // Field byte 6, the last per-step field used in this class; the frequency travels as a
        // signed int.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);
            cmdData.WriteInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        // Field 6 with the state-derived scope byte. This keeps the recipe header at four bytes
        // for every recipe command.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)21);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(2);
            else
                cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);
            cmdData.WriteInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        // Command 26 groups pulsing settings behind a short sub-code. A ushort value is followed
        // by a zero short, while uint values such as delays fill the same space on their own. This
        // method uses sub-code 1.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteShort(1);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            // PulseMasterSlaveMode is cached only after the device returns 0; sub-codes sent
            // through the other pulse setters keep no local copy, apart from the arc mode.
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
                this.PulseMasterSlaveMode = mode;

            return ret;
        }

        // Sub-code 2 with a ushort value and a zero pad, the same shape as the master/slave mode
        // setter.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteShort(2);
            cmdData.WriteUShort(onOff);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 4 carries a uint delay with no trailing pad, because the uint already fills the
        // space the value and pad take elsewhere.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteShort(4);
            cmdData.WriteUInt(delay);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 5, ushort mode plus zero short.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteShort(5);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 6 is written through WriteUShort instead of WriteShort, but the payload keeps
        // the sub-code, value, zero-pad shape.
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteUShort(6);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteUShort(7);
            // Convert.ToUInt16 turns true into 1 and false into 0, so the device receives sub-code
            // 7 followed by 1 or 0 and a zero pad.
            cmdData.WriteUShort(Convert.ToUInt16(enabled));
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 8; on success the mode is also stored in PulseArcMode, so the cached arc mode
        // changes only when Execute returns 0.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteShort(8);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0)
                this.PulseArcMode = mode;
            return ret;
        }

        // Sub-code 9 with a uint time; the state overload below reuses 9 for every state except 0.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteShort(9);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            // State 0 sends sub-code 19; every other state sends sub-code 9, the same as the plain
            // overload.
            if (state == 0)
                cmdData.WriteShort(19);
            else
                cmdData.WriteShort(9);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 10 with ushort mode and a zero ushort pad.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteUShort(10);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 11 followed by the duty cycle as a uint, with no pad.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteUShort(11);
            cmdData.WriteUInt(cycle);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            // State 0 sends sub-code 13; any other state sends 12. The delay follows as a uint.
            if (state == 0)
                cmdData.WriteUShort(13);
            else
                cmdData.WriteUShort(12);
            cmdData.WriteUInt(delay);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 18 with a ushort timeout and zero pad.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)26);
            cmdData.WriteUShort(18);
            cmdData.WriteUShort(timeout);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }

        // Command 28 takes the recipe number as a single ushort with no other fields.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)28);
            cmdData.WriteUShort(ActiveRecipe);
            return Comm.Execute(cmdData, true);
        }

        // Command 31 with three ushorts. Here mode is the first word, in the same position as the
        // selector word in the overloads that follow.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)31);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(up);
            cmdData.WriteUShort(down);
            return Comm.Execute(cmdData, true);
        }

        // Prefixes a selector word: 1 for state 1 and 4 for state 0. Mode, up and down follow in
        // that order.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)31);
            if (state == 1)
                cmdData.WriteUShort(1);
            else if (state == 0)
                cmdData.WriteUShort(4);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(up);
            cmdData.WriteUShort(down);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)31);
            // Selector 2 on command 31 addresses the memory mode. The two trailing zero words keep
            // the payload the same length as the ramp-parameter form.
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }
        
        // Command 32 with a leading zero byte before the ushort offset.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)32);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(PhaseOffset);
            return Comm.Execute(cmdData, true);
        }
        
        // Command 36 covers arc settings as one sub-code byte followed by a ushort. Sub-code 0 is
        // used here, and the methods below use 1 to 10.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 1 on the arc command.
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(1);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 2 on the arc command; same byte-plus-ushort layout.
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(2);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 3; the attempt count is sent as a ushort with no range check here.
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(3);
            cmdData.WriteUShort(attempts);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 4, mode as ushort.
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(4);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 5, mode as ushort.
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(5);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        // Sub-code 6 on the arc command; the state value is passed through unchanged.
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(6);
            cmdData.WriteUShort(state);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 7, ushort mode.
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(7);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 8, window as ushort.
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(8);
            cmdData.WriteUShort(window);
            return Comm.Execute(cmdData, true);
        }

        // Reuses the arc command with sub-code 9 and a zero value, so the reset carries no caller
        // data.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(9);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }

        // Sub-code 10, the highest arc sub-code used in this class.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)36);
            cmdData.WriteByte(10);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        
        // Sends a uint time, then three ushorts in order: mode, the state 1 gamma, then the state
        // 0 gamma. Swapping the two gamma arguments would swap them on the device.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)38);
            cmdData.WriteUInt(time);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(state1Gamma);
            cmdData.WriteUShort(state0Gamma);
            return Comm.Execute(cmdData, true);
        }        

        // Command 39 with a leading zero byte before the ushort timer value.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)39);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(timer);
            return Comm.Execute(cmdData, true);
        }

        // Command 40 with just a ushort.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)40);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // Command 44 carries the frequency as a single uint.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)44);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        // Command 45, same single-uint layout as the minimum.
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)45);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        // Plain form of command 46 with no selector byte.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)46);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)46);
            // State 0 sends selector 2, state 1 sends 1, and any other state sends 0, followed by
            // the frequency.
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(0);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        // Command 48 with only a mode byte.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)48);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        // Selector 2 for state 0 and 1 for state 1, placed before the mode byte.
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)48);
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        // Command 58 with a bare uint threshold.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)58);
            cmdData.WriteUInt(threshold);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)58);
            // This mapping differs from the others: state 0 sends 2, state 1 sends 1, and any
            // other value sends 3 instead of 0.
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(3);
            cmdData.WriteUInt(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Command 60, delay as a single uint.
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)60);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)60);
            // State 0 sends 2, state 1 sends 1, and any other state sends 0, followed by the uint
            // delay.
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            else
                cmdData.WriteByte(0);
            cmdData.WriteUInt(delay);
            return Comm.Execute(cmdData, true);
        }

        // Command 61 with a bare uint frequency.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)61);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        // Selector 2 for state 0 and 1 for state 1, then the frequency as a uint.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)61);
            if (state == 0)
                cmdData.WriteByte(2);
            else if (state == 1)
                cmdData.WriteByte(1);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData, true);
        }
        #endregion
    #endregion // Commands
    }
}
