using System;
using System.Linq;
using AECommLibrary;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
    #region Device-specific command definitions

    // allows device specific commands to be added
    internal partial class Device_7434766_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
        VFP.Forms.Configuration.General.IStateControlMethodOverride,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        #region "Recipe Commands"
        /// <summary>
        /// Set the Ramp Rate in a recipe step
        /// </summary>
        /// <param name="recipe">Recipe to set (1-8)</param>
        /// <param name="step">Step to set (1-7)</param>
        /// <param name="state">State of step. 0 = state 0 step, 1 or other = state1 step</param>
        /// <param name="rampRate">Ramp rate in W/S</param>
        /// <returns></returns>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            // Command 21 writes one field of one recipe step. The payload is the recipe byte, a
            // state selector byte, the step byte, a field id byte and a 4-byte int value. This
            // method uses field id 4; the frequency mode and fixed frequency setters below use 5
            // and 6. Keep the bytes in this order.
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            // State 0 maps to selector 2. Every other value maps to selector 1, including negative
            // numbers and values above 1. For example, state = 7 writes to the state 1 step.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            // The ramp rate goes out as a signed 4-byte int, so the callers' W/S value is sent
            // unchanged with no scaling.
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the frequency mode in a recipe step
        /// </summary>
        /// <param name="recipe">Recipe to set (1-8)</param>
        /// <param name="step">Step to set (1-7)</param>
        /// <param name="freqMode">Setting for frequency mode</param>
        /// <returns></returns>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            // This overload has no state argument. It always writes selector 1, the same bytes the
            // four-argument overload sends for any nonzero state.
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the frequency mode in a recipe step
        /// </summary>
        /// <param name="recipe">Recipe to set (1-8)</param>
        /// <param name="step">Step to set (1-7)</param>
        /// <param name="freqMode">Setting for frequency mode</param>
        /// <returns></returns>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            // Same field id 5 as the overload above. Only the selector byte depends on the state:
            // 0 gives 2, anything else gives 1.
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the fixed frequency in a recipe step
        /// </summary>
        /// <param name="recipe">Recipe to set (1-8)</param>
        /// <param name="step">Step to set (1-7)</param>
        /// <param name="frequency">Setting for fixed frequency</param>
        /// <returns></returns>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            // This overload has no state argument and always targets selector 1. Field id 6 marks
            // the fixed frequency.
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the fixed frequency in a recipe step
        /// </summary>
        /// <param name="recipe">Recipe to set (1-8)</param>
        /// <param name="step">Step to set (1-7)</param>
        /// <param name="frequency">Setting for fixed frequency</param>
        /// <returns></returns>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            // This matches the three-argument version when state is nonzero. Only state 0 selects
            // the state 0 step.
            AEBusCmdData cmd = new AEBusCmdData(21);

            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region "Pulsing Commands"
        /// <summary>
        /// Pulsing common command to select between master and slave modes
        /// </summary>
        /// <param name="mode">Pulsing mode</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            // Command 0x1A is the shared pulsing command. A 2-byte subcommand comes first and a
            // value follows. A 2-byte value is followed by a zero short, so the payload is 2 + 2 +
            // 2 = 6 bytes, the same size as a 4-byte value (2 + 4 = 6).
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            // A return code of 0 is treated as success here and in the arc mode setter.
            int ret = Comm.Execute(cmd, true);

            // Update class variable if command was successfully executed
            if (ret == 0)
                this.PulseMasterSlaveMode = mode;

            return ret;
        }

        /// <summary>
        /// Set Pulse Sync Output state
        /// </summary>
        /// <param name="onOff">On/off state. 0 = off, 1 = on</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulse External Sync Input Delay
        /// </summary>
        /// <param name="delay">External Sync Input Delay, in microseconds</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            // Subcommand 4 carries a 4-byte value, so no padding short follows it.
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulse Memory Mode
        /// </summary>
        /// <param name="mode">Memory mode state. 0 = Off, 1 = On</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulse Explicit Enable Mode
        /// </summary>
        /// <param name="mode">Explicit RF Enable State. 0 = Off, 1 = On</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            // WriteUShort and WriteShort both put 2 bytes on the wire, so this subcommand is
            // encoded the same way as the WriteShort ones.
            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulsing Enable State
        /// </summary>
        /// <param name="enabled">Enable state. False = Disable, True = Enable</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteUShort(7);
            // Convert.ToUInt16 turns true into 1 and false into 0, which gives the 1 = enable / 0
            // = disable values.
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulse Arc Management Mode
        /// </summary>
        /// <param name="mode">New Arc Management mode</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteShort(8);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            // The PulseArcMode cache follows the same rule as the master/slave mode: it is updated
            // only when the device reports success.
            int ret = Comm.Execute(cmd, true);

            if (ret == 0)
                this.PulseArcMode = mode;

            return ret;
        }

        /// <summary>
        /// Set Pulsing Maximum On Time
        /// </summary>
        /// <param name="time">New maximum on time, in microseconds</param>
        /// <returns>Return code from command</returns>
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            // This overload always uses subcommand 9, the state 1 subcommand in the state-aware
            // overload below.
            cmd.WriteShort(9);
            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the maximum on time for the pulses, used for dual level pulsing, and takes
        /// into account the level in which the command will send the command to.
        /// </summary>
        /// <param name="state">The level that the value should be sent to. 1 = level 1, 0 = level 0</param>
        /// <param name="time">The time in us, to make the pulses last for</param>
        /// <returns></returns>
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            // This writes no separate state selector. The state is encoded in the subcommand
            // itself: 0x13 for state 0 and 9 for any other value.
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            // The state variable identifies if the command is for state 1 or state 0
            if (state == 0)
                cmd.WriteShort(0x13);   // State 0
            else
                cmd.WriteShort(9);   // State 1

            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulse Sync Output Source
        /// </summary>
        /// <param name="mode">Output Mode. 0 = generator dependent, 1 = fixed</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteUShort(10);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulse Slave Duty Cycle
        /// </summary>
        /// <param name="cycle">Duty cycle, as a percentage between 0 and 100</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteUShort(11);
            // The duty cycle goes out as a 4-byte unsigned value with no padding short. The 0 to
            // 100 range is not checked here, so the device decides what out-of-range values do.
            cmd.WriteUInt(cycle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulse Sync Delay Time
        /// </summary>
        /// <param name="state">State in which to set the delay for</param>
        /// <param name="delay">Time, in microseconds, to delay after sync input edge</param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            // Here too the state is chosen by the subcommand: 13 for state 0, and 12 for state 1
            // or any other value.
            if (state == 0)
                cmd.WriteUShort(13);
            else
                cmd.WriteUShort(12);

            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Pulse Sync Input Fault Timeout
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns>Return code from command</returns>
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            // Subcommand 18 carries a 2-byte timeout, so a zero short pads the payload to 6 bytes.
            cmd.WriteUShort(18);
            cmd.WriteUShort(timeout);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set time delay for Sync Out Zero
        /// </summary>
        /// <param name="delay">Delay time</param>
        /// <returns>Command return code</returns>
        public virtual int SetPulseSyncOutput0Delay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            // Subcommands 20, 21 and 22 set the delays for sync outputs zero, one and two. Each
            // takes a 4-byte delay with no padding.
            cmd.WriteUShort(20);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set time delay for Sync Out One
        /// </summary>
        /// <param name="delay">Delay time</param>
        /// <returns>Command return code</returns>
        public virtual int SetPulseSyncOutput1Delay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteUShort(21);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set time delay for Sync Out Two
        /// </summary>
        /// <param name="delay">Delay time</param>
        /// <returns>Command return code</returns>
        public virtual int SetPulseSyncOutput2Delay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);

            cmd.WriteUShort(22);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region "Setpoint / Setpoint Ramping Commands"

        /// <summary>
        /// Set the active recipe (setpoints)
        /// </summary>
        /// <param name="ActiveRecipe">Recipe to make active. Enter 0 for "recipe 0", or 1 to 8 to activate that recipe.</param>
        /// <returns>Return code for command</returns>
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            // 0 selects "recipe 0" and 1 to 8 select stored recipes. The value is passed through
            // without a range check.
            AEBusCmdData recipecmd = new AEBusCmdData(0x1C);	// write setpoint index command

            recipecmd.WriteUShort(ActiveRecipe);

            // Execute command
            return Comm.Execute(recipecmd, true);
        }


        /// <summary>
        /// Set the ramp parameters for both states 0 and 1, to handle ramp mode, ramp up, and ramp down
        /// </summary>
        /// <param name="mode">Forced or limited mode</param>
        /// <param name="up">Ramp up rate in W/S</param>
        /// <param name="down">Ramp down rate in W/S</param>
        /// <returns>Return code for command</returns>
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            // This overload sends only mode, up and down with no leading selector. It is 6 bytes,
            // while the selector forms below are 8 bytes.
            AEBusCmdData cmd = new AEBusCmdData(0x1F);	// ramp parameters

            cmd.WriteUShort(mode);			// mode
            cmd.WriteUShort(up);			// up
            cmd.WriteUShort(down);			// down
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the ramp parameters for both states 0 and 1, to handle ramp mode, ramp up, and ramp down
        /// </summary>
        /// <param name="mode">Forced or limited mode</param>
        /// <param name="up">Ramp up rate in W/S</param>
        /// <param name="down">Ramp down rate in W/S</param>
        /// <returns>Return code for command</returns>
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            // Command 0x1F with a leading selector. 1 targets state 1 and 4 targets state 0.
            // SetRampMemoryMode uses 2 and SetRampingConfigurationMode uses 5 in the same
            // position.
            AEBusCmdData cmd = new AEBusCmdData(0x1F);	// ramp parameters

            // Determine the state in which the parameters will be sent to
            if (state == 1)
                cmd.WriteUShort(0x01);
            else if (state == 0)
                cmd.WriteUShort(0x04);

            // The mode, up and down order must stay the same as in the overload without a
            // selector.
            cmd.WriteUShort(mode);			// mode
            cmd.WriteUShort(up);			// up
            cmd.WriteUShort(down);			// down
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Ramp memory mode to be enabled or disabled depending on what is sent, where
        /// 0 = disabled, and 1 = enabled.
        /// </summary>
        /// <param name="mode">0 = disabled, 1 = enabled</param>
        /// <returns>Returns the result of the command</returns>
        public virtual int SetRampMemoryMode(ushort mode)
        {
            // The memory mode form keeps the four-short layout. The two trailing zeros fill the
            // places used for the up and down rates.
            AEBusCmdData cmd = new AEBusCmdData(0x1F);	// ramp parameters

            cmd.WriteUShort(0x02);
            cmd.WriteUShort(mode);			// mode
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the ramping configuration mode.
        /// </summary>
        /// <param name="mode">0 = separate state configurations, 1 = state min target mode</param>
        /// <returns></returns>
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1F);	// ramp parameters

            // Selector 5 chooses the ramping configuration mode. The trailing zeros keep the
            // payload at four shorts, as with the memory mode form.
            cmd.WriteUShort(0x05);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region "Site CEX Board Commands"
        // CEX Board commands
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {

            // Command 0x20 starts with a leading byte of 0, followed by the 2-byte phase offset.
            AEBusCmdData cmd = new AEBusCmdData(0x20);	// CEX Phase Offset


            cmd.WriteByte(0);
            cmd.WriteUShort(PhaseOffset);
            return Comm.Execute(cmd, true);

        }
        #endregion

        #region "Arc Handling Commands"
        // Arc Managemennt Commands
        public virtual int SetArcSuppressionTime(ushort time)
        {
            // Command 0x24 is the shared arc command: a 1-byte subcommand followed by a 2-byte
            // value. The setters below differ only in the subcommand byte, from 0 up to 0x14.
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(1);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(2);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(3);
            cmd.WriteUShort(attempts);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(4);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(5);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(6);
            cmd.WriteUShort(state);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(7);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(8);
            cmd.WriteUShort(window);
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            // A reset needs no argument, but the 2-byte value is still sent as 0 so the payload
            // keeps the same three-byte layout.
            cmd.WriteByte(9);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0xa);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0xb);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcReflectedThresholdDelay(ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0xc);
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcLowReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            // The subcommands jump from 0xc to 0xe, so none of these setters uses 0xd.
            cmd.WriteByte(0xe);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcLowReflectedThresholdDelay(ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0xf);
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcSuppressionSetpoint(ushort setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0x10);
            cmd.WriteUShort(setpoint);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcSuppressionDwellTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0x11);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcSuppressionRampTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0x12);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetMaxAllowedArcsBeforeFaulting(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            cmd.WriteByte(0x13);
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        public virtual int ResetMaxAllowedArcsBeforeFaulting()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);

            // Like subcommand 9, this reset sends a 0 value only to fill the fixed layout.
            cmd.WriteByte(0x14);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        #endregion
        #region "Device Specific Commands"
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {

            // Command 0x26 sends one fixed 10-byte payload: a 4-byte time, then mode, the state 1
            // gamma and the state 0 gamma as 2 bytes each. State 1 comes before state 0 on the
            // wire.
            AEBusCmdData cmd = new AEBusCmdData(0x26);


            cmd.WriteUInt(time);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(state1Gamma);
            cmd.WriteUShort(state0Gamma);
            return Comm.Execute(cmd, true);

        }
        #endregion
        #region "Setup Commands"
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x27);

            // The watchdog command starts with a leading byte of 0 before the 2-byte timer, unlike
            // the bus timeout command below, which sends only the value.
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x28);

            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        #endregion
        #region "Frequency Commands"

        #region Pre-Multi Level Pulsing Commands
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            // The minimum and maximum tuning frequencies use separate commands (0x2c and 0x2d),
            // each taking one 4-byte value. Nothing here checks that the minimum is below the
            // maximum.
            AEBusCmdData cmd = new AEBusCmdData(0x2c);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x2d);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set frequency tuning start frequency
        /// </summary>
        /// <param name="frequency">Frequency</param>
        /// <returns></returns>
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x2e);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set frequency tuning start frequency
        /// </summary>
        /// <param name="state">The state to set this value in, state 0 or 1</param>
        /// <param name="freq">The value to set for this state</param>
        /// <returns></returns>
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            // The state form of 0x2E puts a selector byte before the frequency. It has 5 bytes,
            // while the overload without a state has 4.
            AEBusCmdData cmd = new AEBusCmdData(0x2E);

            // We need to handle state 1 or 0, everything else is invalid
            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x00);

            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x30);

            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the frequency mode
        /// </summary>
        /// <param name="state">State to be sent to, 1 or 0</param>
        /// <param name="mode">Frequency mode</param>
        /// <returns></returns>
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            // As with the other state forms, state 0 writes selector 2 and state 1 writes selector
            // 1 before the mode byte.
            AEBusCmdData cmd = new AEBusCmdData(0x30);

            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);

            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3A);

            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the threshold used for retuning for the given state.
        /// </summary>
        /// <param name="state">Indicates state to be sent to. 0 = state 0, 1 = state 1</param>
        /// <param name="threshold">Threshold to set threshold to</param>
        /// <returns></returns>
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3A);

            // Retuning threshold uses selector 3 for a state that is neither 0 nor 1, unlike the
            // tuning start frequency and tune delay, which use 0.
            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x03);

            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set frequency tuning delay time
        /// </summary>
        /// <param name="time">Time, in microseconds</param>
        /// <returns></returns>
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3C);

            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sets the tuning delay time for either state 1 or state 0, depending on the parameter
        /// </summary>
        /// <param name="state">The state to send the command to. 1 = state 1, 0 = state 0</param>
        /// <param name="delay">The time to set the tuning delay to</param>
        /// <returns></returns>
        public virtual int SetTuneDelay(int state, uint delay)
        {
            // State 0 sends selector 2, state 1 sends 1 and any other state sends 0, followed by
            // the 4-byte delay.
            AEBusCmdData cmd = new AEBusCmdData(0x3C);

            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x00);

            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the fixed frequency for the signal to be generated at
        /// </summary>
        /// <param name="frequency">Fixed frequency</param>
        /// <returns></returns>
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3D);

            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the fixed frequency for the signal to be generated at
        /// </summary>
        /// <param name="state">The state to send the command to. 1 = state 1, 0 = state 0</param>
        /// <param name="frequency">Fixed frequency</param>
        /// <returns></returns>
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            // 61 is the same command as 0x3D in the overload without a state. It is written in
            // decimal here, but the command is the same.
            AEBusCmdData cmd = new AEBusCmdData(61);

            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);

            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }
        #endregion


        #endregion
    }
    #endregion
}
