/*
 * Sends configuration and control writes to the device over the bus. Each method builds an
 * AEBusCmdData whose constructor byte picks the command, appends the payload fields in the exact
 * order that command expects, and passes it to Comm.Execute, returning that status unchanged. A
 * status of zero is treated as success, and only then do some setters copy the sent value into a
 * cached property such as RegulationMode, MaxPower or PulseArcMode; likewise Reset and
 * RestoreFactoryDefaults call OnResetting and Unlock calls OnUnlocked only on zero. Many methods
 * share one command number and differ only in a leading sub-command, level or state selector, so
 * one command carries several payload layouts. Reset and RestoreFactoryDefaults first ask for
 * confirmation in a message box and send nothing unless the user answers Yes.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Main;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.DualPulsing;

namespace VFP.Devices
{
    partial class Device_7434666_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode,
        ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing,
        IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays,
        IPulsingCapabilities, IMeasuredPulsingParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated,
        ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsPulsingSampleTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature,
        IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        // Returns the very list held in loggingEvents, not a copy, so a caller that adds or
        // removes entries changes what every later reader of this property sees. Each entry pairs
        // a string with a byte.
        public virtual List<Tuple<string, byte>> LoggingEvents { get { return loggingEvents; } }

        // Sends command 1 with an empty payload and returns the status as is. No property is
        // updated here, whatever the result.
        public virtual int Off()
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)1);
            return Comm.Execute(commandData, true);
        }
        // Same shape as Off; the two differ only in the command byte, and neither caches anything.
        public virtual int On()
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)2);
            return Comm.Execute(commandData, true);
        }

        // Single-level form: the payload is only the mode byte. RegulationMode is assigned only
        // when Execute returns 0, so after a failed send the cached property still holds the
        // previous mode. Example: SetRegulationMode(6) sends [6], and on status 0 RegulationMode
        // becomes 6.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)3);
            commandData.WriteByte(mode);
            int ret = Comm.Execute(commandData, true);
            if (ret == 0)
                RegulationMode = mode;
            return ret;
        }

        public virtual int SetRegulationMode(int state, byte mode)
        {
            // state = 0 (State0), 1 (State1)
            AEBusCmdData commandData = new AEBusCmdData((byte)3);
            // The state-aware form of command 3 puts a selector byte before the mode. The mapping
            // is state 0 → 2, state 1 → 1 and any other value → 0, so the selector values run
            // opposite to the state numbers. Example: SetRegulationMode(1, 6) sends [1, 6] and
            // SetRegulationMode(0, 6) sends [2, 6].
            if (state == 0)
                commandData.WriteByte(2); // state 0
            else if (state == 1)
                commandData.WriteByte(1); // state 1
            else
                commandData.WriteByte(0); // off time
            commandData.WriteByte(mode);
            int ret = Comm.Execute(commandData, true);
            if (ret == 0)
            {
                // Only state 0 has its own cached property. State 1 and every other state write
                // RegulationMode, the same property the single-level overload sets. Example: a
                // zero status after SetRegulationMode(0, 6) sets State0RegulationMode to 6 and
                // leaves RegulationMode as it was.
                if (state == 0)
                {
                    State0RegulationMode = mode;
                }
                else
                    RegulationMode = mode;
            }
            return ret;
        }
        // The payload is the limit as a ushort. MaxPower mirrors it only after status 0, so code
        // that reads MaxPower sees the new limit only once the device has accepted it.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)4);
            commandData.WriteUShort(limit);
            int ret = Comm.Execute(commandData, true);
            if (ret == 0)
            {
                MaxPower = limit;
            }
            return ret;
        }
        // Same pattern as SetUserPowerLimit with command 5. On status 0 the value is copied into
        // ReflectedPowerLimit.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)5);
            commandData.WriteUShort(limit);
            int ret = Comm.Execute(commandData, true);
            if (ret == 0)
            {
                ReflectedPowerLimit = limit;
            }
            return ret;
        }
        // Command 6 with a ushort limit. Unlike the power and reflected limits above, no cached
        // property is updated on success; the status is returned directly.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)6);
            commandData.WriteUShort(limit);
            return Comm.Execute(commandData, true);
        }
        public virtual int RestoreFactoryDefaults()
        {
            // Any answer other than Yes returns 0 without sending anything, so by the return value
            // alone a caller cannot tell a declined prompt from a successful restore.
            if (VFP.Forms.AEMessageBox.Show("Restore Factory Defaults?", VFP.Forms.MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return 0;

            AEBusCmdData commandData = new AEBusCmdData((byte)7);
            // This method only ever sends mode 0 as a 2-byte field. The other values listed in the
            // comment cannot be reached through this method.
            commandData.WriteShort(0); // mode, 0 = factory restore, 1 = saved in eeprom, 2 = powerup (RAM), 3 = save to eeprom
            int ret = Comm.Execute(commandData, true);
            if (ret == 0)
            {
                // OnResetting is called before the success message is shown. On a nonzero status
                // neither OnResetting nor the message runs, and the status is returned to the
                // caller.
                OnResetting(); // delayed reset...
                VFP.Forms.AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, MessageBoxIcon.None);
            }
            return ret;
        }
        // Single-level setpoint: a ushort value with no selector byte. No cached property is
        // touched, so any local copy of the setpoint is left as it was.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)8);
            commandData.WriteUShort(setpoint);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetSetpoint(int state, uint setpoint) // State: 0 or 1
        {
            // Same command 8, but with a selector byte and a wider uint value. The mapping is
            // state 0 → 3, state 1 → 2 and any other value → 1. This differs from
            // SetRegulationMode's 2/1/0, so the two selector tables cannot be shared. Example:
            // SetSetpoint(0, 1500) sends selector 3 followed by 1500 as a uint.
            AEBusCmdData commandData = new AEBusCmdData((byte)8);
            if (state == 0)
                commandData.WriteByte(3); // state 0
            else if (state == 1)
                commandData.WriteByte(2); // state 1
            else
                commandData.WriteByte(1); // off time
            commandData.WriteUInt(setpoint);
            return Comm.Execute(commandData, true);
        }
        // The value goes first, then a type byte fixed at 0, so only the type 0 limit can be set
        // through this method. MaxExternalLimit is updated only on status 0.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)9);
            commandData.WriteUShort(value);
            commandData.WriteByte(0); // type = 0 (V), 1 (I)
            int ret = Comm.Execute(commandData, true);
            if (ret == 0)
            {
                MaxExternalLimit = value;
            }
            return ret;
        }
        public virtual int SetControlMode(byte mode)
        {
            // Command 14 with a single mode byte. Nothing is cached, so a mode change is not
            // reflected in any property here.
            AEBusCmdData commandData = new AEBusCmdData((byte)14);
            commandData.WriteByte(mode);
            return Comm.Execute(commandData, true);
        }

        //ae bus command for recipe mode (pre regulation based mode)
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps) // RECIPE mode
        {
            // Every recipe write uses command 21 with four header bytes (recipe, level, step,
            // param) followed by the value as an int. Level 0 addresses settings for the whole
            // recipe, so step is sent as 0, and param 0 selects the step count. Example:
            // SetRecipeNumSteps(2, 5) sends 2, 0, 0, 0 and then 5.
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(0); // level
            commandData.WriteByte(0); // step
            commandData.WriteByte(0); // param: 0 = numSteps, 1 = iterations, 2 = setpoint, 3 = rampMode, 4 = rampRate, 5 = frequencyMode, 6 = frequency (not used)
            commandData.WriteInt(NumSteps);
            return Comm.Execute(commandData, true);
        }
        // Same header as SetRecipeNumSteps with param 1, so the int is the iteration count for the
        // whole recipe rather than for one step.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(0); // level
            commandData.WriteByte(0); // step
            commandData.WriteByte(1); // param: 0 = numSteps, 1 = iterations, 2 = setpoint, 3 = rampMode, 4 = rampRate, 5 = frequencyMode, 6 = frequency (not used)
            commandData.WriteInt(iterations);
            return Comm.Execute(commandData, true);
        }
        // Level 1 addresses a single step, so the step byte counts from here on. At this level
        // param 0 is the step type, not the step count it means at level 0, so param numbers must
        // always be read together with the level.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(1); // level
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(0); // param: 0 = stepType, 1 = duration
            commandData.WriteInt(stepType);
            return Comm.Execute(commandData, true);
        }
        // At level 1, param 1 carries the step duration. At level 0 the same param number means
        // iterations, which is why the level byte must not be changed on its own.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(1); // level
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(1); // param: 0 = stepType, 1 = duration (seconds)
            commandData.WriteInt(duration);
            return Comm.Execute(commandData, true);
        }

        // Level is fixed at 1, so this overload cannot reach the state 0 level. The four-argument
        // overload is needed for that.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(1); // level
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(2); // param: 2 = setpoint (setpoint value) in x10, 1 = off, 2 = state 0
            commandData.WriteInt(setpoint);
            return Comm.Execute(commandData, true);
        }

        // Picks the level from state: 0 → level 2 and any other value → level 1, so state 1 sends
        // exactly the same bytes as the three-argument overload. Example: SetRecipeStepSetpoint(1,
        // 3, 0, 500) sends 1, 2, 3, 2 and then 500.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            if (state == 0)
                commandData.WriteByte(2); // level, 2 = state0
            else
                commandData.WriteByte(1); // level, 1 = normal
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(2); // param: 2 = setpoint (setpoint value) in x10, 1 = off time, 2 = state 0
            commandData.WriteInt(setpoint);
            return Comm.Execute(commandData, true);
        }
        // Level-1 only: param 3 holds the step's ramp mode. The overload below adds the state 0
        // level.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(1); // level
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(3); // param: 3 = rampMode, 4 = rampRate, 5 = frequencyMode, 6 = frequency
            commandData.WriteInt(rampMode);
            return Comm.Execute(commandData, true);
        }
        // Same level mapping as the state-aware setpoint overload (0 → 2, else → 1), with param 3
        // in place of 2.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            if (state == 0)
                commandData.WriteByte(2); // level, 2 = state0
            else
                commandData.WriteByte(1); // level, 1 = normal
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(3); // param: 3 = rampMode, 4 = rampRate, 5 = frequencyMode, 6 = frequency
            commandData.WriteInt(rampMode);
            return Comm.Execute(commandData, true);
        }
        // Param 4 carries the ramp rate for the step at level 1.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(1); // level
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(4); // param: 3 = rampMode, 4 = rampRate, 5 = frequencyMode, 6 = frequency
            commandData.WriteInt(rampRate);
            return Comm.Execute(commandData, true);
        }
        // Uses the same state-to-level mapping. Example: SetRecipeStepRampRate(3, 4, 0, 250) sends
        // 3, 2, 4, 4 and then 250; with state 1 the second byte would be 1.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            if (state == 0)
                commandData.WriteByte(2); // level, 2 = state0
            else
                commandData.WriteByte(1); // level, 1 = normal
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(4); // param: 3 = rampMode, 4 = rampRate, 5 = frequencyMode, 6 = frequency
            commandData.WriteInt(rampRate);
            return Comm.Execute(commandData, true);
        }

        // Param 5 selects the step's frequency mode at level 1. Only the param byte and the value
        // differ from the ramp-mode write.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(1); // level
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(5); // param: 0 = startStepNum, 1 = startRampMode, 2 = startFreqMode, 3 = numSteps, 4 = rampMode, 5 = frequencyMode, 6 = frequency
            commandData.WriteInt(freqMode);
            return Comm.Execute(commandData, true);
        }
        // Same state-to-level mapping as the other four-argument recipe overloads, with param 5.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            if (state == 0)
                commandData.WriteByte(2); // level, 2 = state0
            else
                commandData.WriteByte(1); // level, 1 = normal
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(5); // param: 0 = startStepNum, 1 = startRampMode, 2 = startFreqMode, 3 = numSteps, 4 = rampMode, 5 = frequencyMode, 6 = frequency
            commandData.WriteInt(freqMode);
            return Comm.Execute(commandData, true);
        }
        // Param 6 carries the step frequency as an int at level 1.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            commandData.WriteByte(1); // level
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(6); // param: 0 = startStepNum, 1 = startRampMode, 2 = startFreqMode, 3 = numSteps, 4 = rampMode, 5 = frequencyMode, 6 = frequency
            commandData.WriteInt(frequency);
            return Comm.Execute(commandData, true);
        }

        // Same mapping as above (state 0 → level 2, else level 1) with param 6, so every step
        // field has a state 0 variant built the same way.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)21);
            commandData.WriteByte(recipe);
            if (state == 0)
                commandData.WriteByte(2); // level, 2 = state0
            else
                commandData.WriteByte(1); // level, 1 = normal
            commandData.WriteByte(step); // 0-255
            commandData.WriteByte(6); // param: 0 = startStepNum, 1 = startRampMode, 2 = startFreqMode, 3 = numSteps, 4 = rampMode, 5 = frequencyMode, 6 = frequency
            commandData.WriteInt(frequency);
            return Comm.Execute(commandData, true);
        }

        // Command 26 bundles many pulsing settings. A 2-byte sub-mode comes first and decides what
        // the following fields mean. Here sub-mode 1 is followed by the mode and a zero pad.
        // PulseMasterSlaveMode is cached only after status 0.
        public virtual int SetPulseMasterSlaveMode(ushort mode) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteShort(1); // mode 1 = master/slave config
            commandData.WriteUShort(mode); // 0 = off (normal), 1 = master/external, 2 = slave
            commandData.WriteShort(0); // unused
            int ret = Comm.Execute(commandData, true);
            if (ret == 0)
                PulseMasterSlaveMode = mode;
            return ret;
        }

        // Sub-mode 2 with the on/off word and a zero pad. Nothing is cached, so a later read of
        // this setting must come from the device.
        public virtual int SetPulseSyncOutput(ushort onOff) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteShort(2); // mode 2 = external sync output
            commandData.WriteUShort(onOff); // 0 = off, 1 = on
            commandData.WriteShort(0); // unused
            return Comm.Execute(commandData, true);
        }

        // Sub-mode 4 carries a uint instead of a ushort plus pad, so the 4-byte value takes the
        // space the other sub-modes split between value and pad.
        public virtual int SetPulseSyncInputDelay(uint delay) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteShort(4); // mode 4 = sync input delay
            commandData.WriteUInt(delay); // ms
            return Comm.Execute(commandData, true);
        }

        // Sub-mode 5 follows the value-plus-pad layout; the mode is passed through without checks.
        public virtual int SetPulseMemoryMode(ushort mode) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteShort(5); // mode 5 = pulse memory mode
            commandData.WriteUShort(mode);
            commandData.WriteShort(0); // unused
            return Comm.Execute(commandData, true);
        }

        // Sub-mode 6, value-plus-pad layout. The sub-mode is written with WriteUShort rather than
        // WriteShort, which gives the same 2-byte width.
        public virtual int SetPulseExplicitEnableMode(ushort mode) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteUShort(6); // mode 6 = enable pulse mode
            commandData.WriteUShort(mode); // 0 = CommEn/TTL
            commandData.WriteShort(0); // unused
            return Comm.Execute(commandData, true);
        }

        // Convert.ToUInt16 maps true to 1 and false to 0, so the bool becomes the ushort the
        // payload needs.
        public virtual int SetPulseEnabled(bool enabled) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteUShort(7); // mode 7 = enable pulsing manual
            commandData.WriteUShort(Convert.ToUInt16(enabled)); // 0 = disable, 1 = enable
            commandData.WriteShort(0); // unused
            return Comm.Execute(commandData, true);
        }
        // Sub-mode 8 followed by the mode and a pad. PulseArcMode is assigned only on status 0, in
        // the same way as PulseMasterSlaveMode.
        public virtual int SetPulseArcManagementMode(ushort mode) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteShort(8); // mode 8 = pulse arc management mode
            commandData.WriteUShort(mode);
            commandData.WriteShort(0); // unused
            int ret = Comm.Execute(commandData, true);
            if (ret == 0)
                PulseArcMode = mode;
            return ret;
        }
        // The one-argument form always uses sub-mode 9, so it only ever reaches the non-state-0
        // slave timer.
        public virtual int SetSlaveMaxOnTime(uint time) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteShort(9); // mode 9 = slave max on time, 19 = slave2 max on time
            commandData.WriteUInt(time); // in ms
            return Comm.Execute(commandData, true);
        }

        // State 0 selects sub-mode 19 and any other value selects 9, so state 1 sends the same
        // bytes as the one-argument overload. The time is sent as a uint with no pad.
        public virtual int SetSlaveMaxOnTime(int state, uint time) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            if (state == 0)
                commandData.WriteShort(19); // mode 19 = slave2 max on time
            else
                commandData.WriteShort(9); // mode 9 = slave max on time
            commandData.WriteUInt(time); // in ms
            return Comm.Execute(commandData, true);
        }

        // Sub-mode 10 with the mode and a zero pad, all written as ushorts.
        public virtual int SetPulseSyncOutputMode(ushort mode) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteUShort(10); // mode 10 = non-standard sync output mode
            commandData.WriteUShort(mode);
            commandData.WriteUShort(0); // unused
            return Comm.Execute(commandData, true);
        }

        // Sub-mode 11 followed directly by a uint, using the same 4-byte value layout as the sync
        // input delay.
        public virtual int SetPulseSlaveDutyCycle(uint cycle) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteUShort(11); // mode 11 = slave duty cycle, type (0 = endPulse, 1 = beginPulse)
            commandData.WriteUInt(cycle);
            return Comm.Execute(commandData, true);
        }

        // State 0 selects sub-mode 13 and any other value selects 12. Example:
        // SetPulseSyncDelay(0, 200) sends 13 followed by 200 as a uint.
        public virtual int SetPulseSyncDelay(int state, uint delay) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            if (state == 0)
                commandData.WriteUShort(13); // mode 13 = slave2 sync delay
            else
                commandData.WriteUShort(12); // mode 12 = slave sync delay
            commandData.WriteUInt(delay);
            return Comm.Execute(commandData, true);
        }

        // Sub-mode 18 with the timeout and a zero pad.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)26);
            commandData.WriteUShort(18); // mode 18 = sync input fault timeout
            commandData.WriteUShort(timeout); // in us
            commandData.WriteUShort(0); // unused
            return Comm.Execute(commandData, true);
        }

        // Command 28 with the recipe number as a ushort. The number is passed through without
        // range checks, so range checking is left to the device's status.
        public virtual int SetActiveRecipe(ushort ActiveRecipe) // RECIPE mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)28);
            commandData.WriteUShort(ActiveRecipe); // 1-12
            return Comm.Execute(commandData, true);
        }
        // Command 31 with three ushorts in order: mode, up time, down time. The status is returned
        // with no caching.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down) //use this for non-pulsed regulation mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)31);
            commandData.WriteUShort(mode); //0 = Off (Disabled), 1 = Up, 2 = Down, 3 = Up/Down
            commandData.WriteUShort(up); //in ms
            commandData.WriteUShort(down); //in ms
            int ret = Comm.Execute(commandData, true);
            return ret;
        }
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down) //use for state0/state1 mode
        {
            // Adds a leading selector word, 1 for state 1 and 4 for state 0, which gives four
            // ushorts. In SetRampMemoryMode the same first-word position holds sub-command 2, so
            // within command 31 the first word tells these layouts apart.
            AEBusCmdData commandData = new AEBusCmdData((byte)31);
            if (state == 1)
                commandData.WriteUShort(1); //state1
            else if (state == 0)
                commandData.WriteUShort(4); //state0
            commandData.WriteUShort(mode); //0 = Off (Disabled), 1 = Up, 2 = Down, 3 = Up/Down
            commandData.WriteUShort(up); //in us
            commandData.WriteUShort(down); //in us
            int ret = Comm.Execute(commandData, true);
            return ret;
        }
        // Sub-command 2, then the mode, then two zero pads: four ushorts, the same length as the
        // state-aware ramp write.
        public virtual int SetRampMemoryMode(ushort mode) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)31);
            commandData.WriteUShort(2); //Ramp Sub Command
            commandData.WriteUShort(mode); //0 = Ramp State Mode (RAM), 1 = Load/Resume (Stored State), 2 = Load/Delay (Stored State), 3 = Load/Delay 2 (Stored R/D2)
            commandData.WriteUShort(0); //unused
            commandData.WriteUShort(0); //unused
            return Comm.Execute(commandData, true);
        }

        // Command 32 with a byte sub-command (0 for phase offset) followed by the offset as a
        // ushort.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset) // All modes
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)32);
            commandData.WriteByte(0); //CEXConfiguationCommands 0 = set phase offset
            commandData.WriteUShort(PhaseOffset); //Phase Offset in degrees
            return Comm.Execute(commandData, true);
        }
        // Every arc setting uses command 36 with a one-byte arc command id followed by one ushort.
        // Only the id and the value change between these methods, so a new arc setting needs only
        // a new id.
        public virtual int SetArcSuppressionTime(ushort time) // All modes, suppression normal timer in ms
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(0); //arc command id = 0
            commandData.WriteUShort(time); //in ms 
            return Comm.Execute(commandData, true);
        }
        public virtual int SetArcInitialDelayTime(ushort time) // PULSED mode not used in this mode, initial delay
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(1); //arc command id = 1
            commandData.WriteUShort(time); //in us
            return Comm.Execute(commandData, true);
        }
        public virtual int SetArcSetpointDelayTime(ushort time) // PULSED mode not used in this mode, setoint change delay
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(2); //arc command id = 2
            commandData.WriteUShort(time); //in us
            return Comm.Execute(commandData, true);
        }
        // Id 3 carries a count rather than a time, but it is still sent as a ushort in the same
        // slot.
        public virtual int SetArcNumberOfAttempts(ushort attempts) // PULSED mode not used in this mode, attempts for initial detection
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(3); //arc command id = 3
            commandData.WriteUShort(attempts);
            return Comm.Execute(commandData, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(ushort mode) // PULSED mode not used in this mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(4); //arc command id = 4
            commandData.WriteUShort(mode);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetArcExternalInputMode(ushort mode) // All modes
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(5); //arc command id = 5
            commandData.WriteUShort(mode);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetArcRFPowerLatchState(ushort state) //PULSED mode not used in this mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(6); //arc command id = 6
            commandData.WriteUShort(state);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetArcOutputSignalControl(ushort mode) // All modes
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(7); //arc command id = 7
            commandData.WriteUShort(mode);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetArcReflectionCoefficientWindow(ushort window) // PULSED mode not used in this mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(8); //arc command id = 8
            commandData.WriteUShort(window); //in ms
            return Comm.Execute(commandData, true);
        }
        // The ushort slot is still sent, filled with 0, so the reset keeps the same layout as the
        // other arc commands.
        public virtual int ResetCumulativeArcEvents() // All modes
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(9); //arc command id = 9
            commandData.WriteUShort(0);
            return Comm.Execute(commandData, true);
        }
        // Id 10 with the mode as a ushort; nothing is cached.
        public virtual int SetArcGammaDetectionMode(ushort mode) // All modes
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)36);
            commandData.WriteByte(10);  //arc command id = 10
            commandData.WriteUShort(mode);
            return Comm.Execute(commandData, true);
        }
        // Payload order is time (uint), mode, then the state 1 gamma before the state 0 gamma. The
        // argument order matches the wire order, so swapping the two gamma arguments at a call
        // site swaps which state each threshold applies to.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma) // All modes, tuning timeout (ms), mode Off = 0, OnWithFault = 1, OnNoFault = 2, GammaScalingFactor = 1000, Warning threshold
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)38);
            commandData.WriteUInt(time); //in ms
            commandData.WriteUShort(mode); //tuning fault destination
            commandData.WriteUShort(state1Gamma);
            commandData.WriteUShort(state0Gamma);
            return Comm.Execute(commandData, true);
        }

        public virtual int SetWatchdogTimer(ushort timer) // All modes
        {
            // Command 39 with sub-command byte 0 followed by the timer as a ushort.
            AEBusCmdData commandData = new AEBusCmdData((byte)39);
            commandData.WriteByte(0); //setTimer command id = 0
            commandData.WriteUShort(timer); //in ms
            return Comm.Execute(commandData, true);
        }

        public virtual int SetAEBusTimeOut(ushort time) // All modes
        {
            // Command 40 takes the raw ushort with no sub-command byte, unlike the watchdog
            // command.
            AEBusCmdData commandData = new AEBusCmdData((byte)40);
            commandData.WriteUShort(time);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetMinimumTuningFrequency(uint freq) // All modes
        {
            // Commands 44 and 45 each take a single uint frequency; minimum and maximum are
            // separate sends with no ordering check between them.
            AEBusCmdData commandData = new AEBusCmdData((byte)44);
            commandData.WriteUInt(freq);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetMaximumTuningFrequency(uint freq) // All modes
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)45);
            commandData.WriteUInt(freq);
            return Comm.Execute(commandData, true);
        }
        //Sets tuning start frequency for normal mode or state 0 or state 1
        public virtual int SetTuningStartFrequency(uint frequency) // All modes tuning start freq
        {
            // Plain form: no selector byte, only the uint frequency.
            AEBusCmdData commandData = new AEBusCmdData((byte)46);
            commandData.WriteUInt(frequency);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetTuningStartFrequency(int state, uint freq) // PULSED mode
        {
            // Selector byte before the uint: state 0 → 2, state 1 → 1, any other value → 0.
            // Example: SetTuningStartFrequency(0, 1000) sends 2 followed by 1000.
            AEBusCmdData commandData = new AEBusCmdData((byte)46);
            if (state == 0)
                commandData.WriteByte(2); // state
            else if (state == 1)
                commandData.WriteByte(1); // state
            else
                commandData.WriteByte(0); // state
            commandData.WriteUInt(freq);
            return Comm.Execute(commandData, true);
        }

        public virtual int SetFrequencyMode(byte mode) // All modes
        {
            // Command 48 with only the mode byte.
            AEBusCmdData commandData = new AEBusCmdData((byte)48);
            commandData.WriteByte(mode); //Var to Fixed = 0, Fixed to Var = 1, Fixed = 2, Frequency Hop = 3
            return Comm.Execute(commandData, true);
        }
        public virtual int SetFrequencyMode(int state, byte mode) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)48);
            // State 0 sends selector 2 and state 1 sends selector 1 before the mode byte, the same
            // values the other state-aware tuning commands use.
            if (state == 0)
                commandData.WriteByte(2); // state
            else if (state == 1)
                commandData.WriteByte(1); // state
            commandData.WriteByte(mode);//Var to Fixed = 0, Fixed to Var = 1, Fixed = 2, Frequency Hop = 3
            return Comm.Execute(commandData, true);
        }

        //Sets retuning threshold mode
        public virtual int SetRetuningThreshold(uint threshold) // All modes, normal Gamma "retuning threshold"
        {
            // Plain form sends only the uint threshold, with no selector.
            AEBusCmdData commandData = new AEBusCmdData((byte)58);
            commandData.WriteUInt(threshold);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetRetuningThreshold(int state, uint threshold) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)58);
            // State 0 → 2 and state 1 → 1, while any other state sends 3. That fallback differs
            // from the 0 used by the tune delay and start frequency commands.
            if (state == 0)
                commandData.WriteByte(2); // state
            else if (state == 1)
                commandData.WriteByte(1); // state
            else
                commandData.WriteByte(3);
            commandData.WriteUInt(threshold);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetTuneDelay(uint time) // All modes, normal tune delay
        {
            // Command 60 with a single uint and no selector.
            AEBusCmdData commandData = new AEBusCmdData((byte)60);
            commandData.WriteUInt(time);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetTuneDelay(int state, uint delay) // PULSED mode
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)60);
            // Same 2/1/0 mapping as SetTuningStartFrequency: state 0 → 2, state 1 → 1, else 0,
            // followed by the uint delay.
            if (state == 0)
                commandData.WriteByte(2); // state
            else if (state == 1)
                commandData.WriteByte(1); // state
            else
                commandData.WriteByte(0);
            commandData.WriteUInt(delay);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetFixedFrequency(uint frequency) // All modes
        {
            // Command 61 with a single uint frequency.
            AEBusCmdData commandData = new AEBusCmdData((byte)61);
            commandData.WriteUInt(frequency);
            return Comm.Execute(commandData, true);
        }
        public virtual int SetFixedFrequency(int state, uint frequency) // PULSED mode 
        {
            AEBusCmdData commandData = new AEBusCmdData((byte)61);
            // State 0 → selector 2 and state 1 → selector 1, written ahead of the uint frequency.
            if (state == 0)
                commandData.WriteByte(2); // state
            else if (state == 1)
                commandData.WriteByte(1); // state
            commandData.WriteUInt(frequency);
            return Comm.Execute(commandData, true);
        }

        public virtual int Reset()
        {
            // Anything other than an explicit Yes answer cancels, and it returns 0 just like
            // success. Only Yes goes on to send the reset.
            if (VFP.Forms.AEMessageBox.Show("Reset Microprocesser?", VFP.Forms.MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return 0;

            AEBusCmdData commandData = new AEBusCmdData((byte)66);
            // The payload is a single fixed byte; callers cannot vary it.
            commandData.WriteByte(0xAA);
            int ret = Comm.Execute(commandData, true);
            // OnResetting runs only on status 0. A failed send skips it and returns the status,
            // and unlike RestoreFactoryDefaults no success message is shown.
            if (ret == 0)
            {
                OnResetting(); // delayed reset...
            }
            return ret;
        }

        public override int Unlock()
        {
            // Uses UnlockAdvanced(4) instead of building a command here. OnUnlocked is called only
            // when that returns 0, so it is never called after a failed attempt.
            int ret = UnlockAdvanced(4);
            if (ret == 0)
            {
                OnUnlocked();
            }
            return ret;
        }
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            // Command 69 with control word 1, then the address, rate and interface bytes in that
            // order. All four are single bytes.
            AEBusCmdData commandData = new AEBusCmdData((byte)69);
            commandData.WriteByte(1); //serial port control word = 1
            commandData.WriteByte(address); //serial address
            commandData.WriteByte(rate); //serial rate
            commandData.WriteByte(serialInterface); //serial interface
            return Comm.Execute(commandData, true);
        }
    }
}
