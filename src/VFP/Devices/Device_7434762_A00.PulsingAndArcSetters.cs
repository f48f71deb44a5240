/*
 * Builds and sends write commands to the device for recipe steps, pulse timing, setpoint ramping,
 * arc handling, tuning frequencies and timeouts, along with a confirmed reset and an unlock. Each
 * setter creates an AEBusCmdData with a command number. Where one command carries several
 * parameters, the setter then appends a selector byte or word, and after that it appends the
 * value. The setter returns the integer from Comm.Execute without changing it. Overloads that take
 * a state argument turn that state into a selector, so one command number serves several pulse
 * states. Only two setters keep state: they copy an accepted value into PulseMasterSlaveMode or
 * PulseArcMode, and only when the result is 0.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using xml=System.Xml;
using comp=System.ComponentModel;
using VFP.Properties;
using VFP.Forms;
namespace VFP.Devices//Device_7434762_A00
{
    internal partial class Device_7434762_A00  : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Input.ISetpoint, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.Network.INetwork, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Forms.Configuration.Frequency.IContinuousSweep, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThresholdFast, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IPSyncExpectedParameters, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IPulseModulation, Forms.Configuration.Pulsing.IPulseBoost, Forms.Configuration.Pulsing.IDriveStateDetermination, Forms.Configuration.Pulsing.ISplitCW, Forms.Configuration.Pulsing.ISetpointStateSyncing, Forms.Configuration.Pulsing.IAdjustedDriveStart, Forms.Configuration.Pulsing.IHoldFrequencyState1, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, Forms.Configuration.AutoStability.IAutoStability, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsingFinalOutput, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, Forms.Configuration.ArcManagement.IArcConfigurationCustom, Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.ReflectedPower.IReflectedPowerTimer, Forms.Configuration.CEX.ICexControl, Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.General.IUnlockedFaultLatchState, Forms.Configuration.General.ISetpointConfigDualPulsingControl, Forms.Configuration.General.IStateControlMethodOverride, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, Forms.Configuration.SyncTech.ISyncTech, Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Monitor.IMonitor, Forms.DataLogging.ICustomerInternalDataLogging, Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.Statistics.IStatisticsDisplayPulseSync, Forms.Statistics.IStatisticsPulseSyncAveragingMaxTime, Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ, Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit, Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC, Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.Thermistor.IThermistorResistanceCorrection, Forms.Technical.Thermistor.IThermistorDeltaTemperature, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, Forms.Technical.Thermistor.IAirFlowCFM, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanOperation4, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.ConfigFileEditor.IConfigFile, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics, Forms.DataLogging.IInternalLoggingWithStatus, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.DataLogging.IDataLogging, Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton
    {
        #region AEDevice Implementation

        #region AEDevice Bus Commands

        /// <summary>
        /// Command to Write Recipe Step Frequency
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            // Command 0x15 carries, in order: a recipe byte, a state selector byte, a step byte, a
            // constant 0x06 byte, and then the frequency as a 32-bit integer. For example, recipe
            // 2 and step 3 give the bytes 02 01 03 06, followed by the frequency.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x15);

            CustomCommand.WriteByte(recipe);
            // The fixed selector 0x01 is the byte the four-argument overload sends for any nonzero
            // state. So this call writes the same payload as SetRecipeStepFrequency(recipe, step,
            // 1, frequency).
            CustomCommand.WriteByte(0x01);
            CustomCommand.WriteByte(step);
            CustomCommand.WriteByte(0x06);
            CustomCommand.WriteInt(frequency);

            // The Comm.Execute result comes back unchanged and nothing is cached, so a failed
            // write leaves no trace in this object.
            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Write Recipe Step Frequency
        /// </summary>
        /// <param name="recipe"></param>
        /// <param name="step"></param>
        /// <param name="state"></param>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            // The layout is the same as the three-argument overload except for the second byte,
            // which is chosen from the state. For example, recipe 2, step 3 and state 0 send 02 02
            // 03 06 followed by the frequency.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x15);

            CustomCommand.WriteByte(recipe);
            // Only state 0 selects 0x02. Every other value, including negative numbers, falls to
            // 0x01.
            if (state == 0)
            {
                CustomCommand.WriteByte(0x02);
            }
            else
            {
                CustomCommand.WriteByte(0x01);
            }

            CustomCommand.WriteByte(step);
            CustomCommand.WriteByte(0x06);
            // The frequency is written here as a signed int, while the tuning-frequency setters
            // further down take uint.
            CustomCommand.WriteInt(frequency);

            return Comm.Execute(CustomCommand, true);
        }

        // Sets the pulse master/slave mode with command 0x1a and selector word 0x0001. On success
        // it also updates the cached PulseMasterSlaveMode.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            // Command 0x1a groups the pulse settings. Its first word is a selector. The selector
            // is followed either by a 16-bit value and a zero word, or by one 32-bit value.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);

            CustomCommand.WriteShort(0x0001);
            CustomCommand.WriteUShort(mode);
            // This trailing zero word pads the 16-bit mode to the width of the 32-bit values that
            // other 0x1a selectors send in the same place.
            CustomCommand.WriteShort(0x0000);

            int Result = Comm.Execute(CustomCommand, true);

            // The cache changes only when the device result is 0. After a failed write,
            // PulseMasterSlaveMode still holds the last accepted mode, not the requested one.
            if (Result == 0)
            {
                PulseMasterSlaveMode = mode;
            }

            return Result;
        }

        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);

            // Selector 0x0002, followed by the on/off word and a zero pad word.
            CustomCommand.WriteShort(0x0002);
            CustomCommand.WriteUShort(onOff);
            CustomCommand.WriteShort(0x0000);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);

            // Selector 0x0004 takes a 32-bit delay. The delay fills the value and pad positions,
            // so no zero word follows it.
            CustomCommand.WriteShort(0x0004);
            CustomCommand.WriteUInt(delay);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);

            // Selector 0x0005, followed by the mode word and a zero pad word. Unlike the
            // master/slave and arc modes, nothing is cached here.
            CustomCommand.WriteShort(0x0005);
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteShort(0x0000);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);

            // Selector 0x0006, followed by the mode word and a zero pad word.
            CustomCommand.WriteUShort(0x0006);
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteShort(0x0000);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);

            CustomCommand.WriteUShort(0x0007);
            // Convert.ToUInt16 turns true into 1 and false into 0, so the enable flag goes out as
            // a 16-bit 1 or 0.
            CustomCommand.WriteUShort(Convert.ToUInt16(enabled));
            CustomCommand.WriteShort(0x0000);

            return Comm.Execute(CustomCommand, true);
        }

        // Sets the pulse arc management mode with selector 0x0008. On success it mirrors the value
        // into PulseArcMode.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);

            CustomCommand.WriteShort(0x0008);
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteShort(0x0000);

            // The result decides whether the cache changes. Any nonzero result leaves PulseArcMode
            // as it was.
            int Result = Comm.Execute(CustomCommand, true);

            if (Result == 0)
            {
                PulseArcMode = mode;
            }

            return Result;
        }

        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);

            // Selector 0x0009 with a 32-bit time. This is the selector the state overload sends
            // for every nonzero state.
            CustomCommand.WriteShort(0x0009);
            CustomCommand.WriteUInt(time);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);
            // State 0 selects 0x0013. Any other state selects 0x0009, so a nonzero state gives the
            // same payload as SetSlaveMaxOnTime(time).
            if (state == 0)
            {
                CustomCommand.WriteShort(0x0013);
            }
            else
            {
                CustomCommand.WriteShort(0x0009);
            }

            CustomCommand.WriteUInt(time);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);
            // Selector 0x000A, followed by the mode word and a zero pad word.
            CustomCommand.WriteUShort(0x000A);
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteUShort(0x0000);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);
            // Selector 0x000B with the duty cycle as a 32-bit value and no pad word.
            CustomCommand.WriteUShort(0x000B);
            CustomCommand.WriteUInt(cycle);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);
            // State 0 picks selector 0x000D. Any other state picks 0x000C. Either selector is
            // followed by the 32-bit delay.
            if (state == 0)
            {
                CustomCommand.WriteUShort(0x000D);
            }
            else
            {
                CustomCommand.WriteUShort(0x000C);
            }

            CustomCommand.WriteUInt(delay);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);
            // Selector 0x0012, followed by the timeout word and a zero pad word.
            CustomCommand.WriteUShort(0x0012);
            CustomCommand.WriteUShort(timeout);
            CustomCommand.WriteUShort(0x0000);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseSyncOutput0Delay(uint delay)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);
            // Selector 0x0014 with a 32-bit delay. Outputs 1 and 2 use the next two selectors,
            // 0x0015 and 0x0016, in the same form.
            CustomCommand.WriteUShort(0x0014);
            CustomCommand.WriteUInt(delay);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseSyncOutput1Delay(uint delay)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);
            // Selector 0x0015, with the same 32-bit layout as output 0.
            CustomCommand.WriteUShort(0x0015);
            CustomCommand.WriteUInt(delay);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetPulseSyncOutput2Delay(uint delay)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1a);
            // Selector 0x0016, with the same 32-bit layout as outputs 0 and 1.
            CustomCommand.WriteUShort(0x0016);
            CustomCommand.WriteUInt(delay);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Write Active Recipe
        /// </summary>
        /// <param name="ActiveRecipe"></param>
        /// <returns></returns>
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            // Command 0x1c carries no selector. The payload is just the recipe number as one
            // 16-bit word.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1c);

            CustomCommand.WriteUShort(ActiveRecipe);

            return Comm.Execute(CustomCommand, true);
        }
        /// <summary>
        /// Command to Write Ramping Parameters 
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="up"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            // With no state argument, command 0x1F carries only mode, up and down as three words.
            // The other 0x1F setters put a selector word before these.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1F);
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteUShort(up);
            CustomCommand.WriteUShort(down);
            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1F);
            // State 1 writes selector word 1 and state 0 writes selector word 4. Mode, up and down
            // follow in that order.
            if (state == 1)
            {
                CustomCommand.WriteUShort(1);
            }
            else if (state == 0)
            {
                CustomCommand.WriteUShort(4);
            }
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteUShort(up);
            CustomCommand.WriteUShort(down);
            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1F);
            // Selector word 2 marks the memory-mode form. The two zero words after the mode keep
            // the same four-word shape as the state-selected ramp parameters.
            CustomCommand.WriteUShort(2);
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteUShort(0);
            CustomCommand.WriteUShort(0);
            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x1F);
            // Selector word 5 marks the configuration-mode form, padded with two zero words in the
            // same way.
            CustomCommand.WriteUShort(5);
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteUShort(0);
            CustomCommand.WriteUShort(0);
            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Write CEX Phase Offset
        /// </summary>
        /// <param name="PhaseOffset"></param>
        /// <returns></returns>
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            // Command 0x20 carries a selector byte of 0x00, followed by the phase offset as a
            // 16-bit word.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x20);

            CustomCommand.WriteByte(0x00);
            CustomCommand.WriteUShort(PhaseOffset);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Suppression Time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetArcSuppressionTime(ushort time)
        {
            // Every arc setter below uses command 0x24 in the same form, one selector byte and
            // then one 16-bit value, and differs only in the selector. This one uses selector
            // 0x00.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            CustomCommand.WriteByte(0x00);
            CustomCommand.WriteUShort(time);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Initial Delay Time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x01 carries the initial delay time.
            CustomCommand.WriteByte(0x01);
            CustomCommand.WriteUShort(time);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Setpoint Delay Time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x02 carries the setpoint delay time.
            CustomCommand.WriteByte(0x02);
            CustomCommand.WriteUShort(time);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Number Of Attempts
        /// </summary>
        /// <param name="attempts"></param>
        /// <returns></returns>
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x03 carries the attempt count.
            CustomCommand.WriteByte(0x03);
            CustomCommand.WriteUShort(attempts);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc/Reflected Power Detection Mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x04 carries the reflected power detection mode.
            CustomCommand.WriteByte(0x04);
            CustomCommand.WriteUShort(mode);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc External Input Detection Mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x05 carries the external input mode.
            CustomCommand.WriteByte(0x05);
            CustomCommand.WriteUShort(mode);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc RF Power Latch State
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x06 carries the latch state as a 16-bit value.
            CustomCommand.WriteByte(0x06);
            CustomCommand.WriteUShort(state);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Output Signal Control
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x07 carries the output signal control mode.
            CustomCommand.WriteByte(0x07);
            CustomCommand.WriteUShort(mode);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Reflection Coefficient Window
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x08 carries the reflection coefficient window.
            CustomCommand.WriteByte(0x08);
            CustomCommand.WriteUShort(window);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Reset Cumulative Arc Events
        /// </summary>
        /// <returns></returns>
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x09 takes no input. The zero word fills the value position so the payload
            // keeps the shape of the other 0x24 commands.
            CustomCommand.WriteByte(0x09);
            CustomCommand.WriteUShort(0x0000);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Gamma Detection Mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x0A carries the gamma detection mode.
            CustomCommand.WriteByte(0x0A);
            CustomCommand.WriteUShort(mode);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Reflected Power Threshold
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x0B carries the high reflected power threshold. Selectors 0x0E and 0x0F
            // below are the low-threshold counterparts of 0x0B and 0x0C.
            CustomCommand.WriteByte(0x0B);
            CustomCommand.WriteUShort(threshold);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Reflected Threshold Delay
        /// </summary>
        /// <param name="delay"></param>
        /// <returns></returns>
        public virtual int SetArcReflectedThresholdDelay(ushort delay)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x0C carries the delay that goes with the threshold set by selector 0x0B.
            CustomCommand.WriteByte(0x0C);
            CustomCommand.WriteUShort(delay);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Low Reflected Power Threshold
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int SetArcLowReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x0E carries the low reflected power threshold.
            CustomCommand.WriteByte(0x0E);
            CustomCommand.WriteUShort(threshold);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Low Reflected Threshold Delay
        /// </summary>
        /// <param name="delay"></param>
        /// <returns></returns>
        public virtual int SetArcLowReflectedThresholdDelay(ushort delay)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x0F carries the delay for the low threshold.
            CustomCommand.WriteByte(0x0F);
            CustomCommand.WriteUShort(delay);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Suppression Setpoint
        /// </summary>
        /// <param name="setpoint"></param>
        /// <returns></returns>
        public virtual int SetArcSuppressionSetpoint(ushort setpoint)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selectors 0x10, 0x11 and 0x12 carry the suppression setpoint, dwell time and ramp
            // time, each as a separate command.
            CustomCommand.WriteByte(0x10);
            CustomCommand.WriteUShort(setpoint);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Arc Suppression Dwell Time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetArcSuppressionDwellTime(ushort time)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x11 carries the dwell time.
            CustomCommand.WriteByte(0x11);
            CustomCommand.WriteUShort(time);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Arc Suppression Ramp Time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetArcSuppressionRampTime(ushort time)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x12 carries the ramp time.
            CustomCommand.WriteByte(0x12);
            CustomCommand.WriteUShort(time);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Maximum Allowed Arcs Before Faulting
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public virtual int SetMaxAllowedArcsBeforeFaulting(ushort count)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x13 carries the arc count limit. Selector 0x14 in the next method resets
            // it.
            CustomCommand.WriteByte(0x13);
            CustomCommand.WriteUShort(count);

            return Comm.Execute(CustomCommand, true);
        }
        /// <summary>
        /// Command to Set Reset Arcs Before Faulting
        /// </summary>
        /// <returns></returns>
        public virtual int ResetMaxAllowedArcsBeforeFaulting()
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x24);

            // Selector 0x14 takes no input. As with selector 0x09, a zero word fills the value
            // position.
            CustomCommand.WriteByte(0x14);
            CustomCommand.WriteUShort(0);

            return Comm.Execute(CustomCommand, true);
        }
        /// <summary>
        /// Command to Set Tuning Timeout Values
        /// </summary>
        /// <param name="time"></param>
        /// <param name="mode"></param>
        /// <param name="state1Gamma"></param>
        /// <param name="state0Gamma"></param>
        /// <returns></returns>
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            // Command 0x26 packs four values into one payload, in this order: the time as 32 bits,
            // then the mode, the state 1 gamma and the state 0 gamma as 16-bit words. The state 1
            // value comes before the state 0 value.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x26);

            CustomCommand.WriteUInt(time);
            CustomCommand.WriteUShort(mode);
            CustomCommand.WriteUShort(state1Gamma);
            CustomCommand.WriteUShort(state0Gamma);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Watchdog Timer
        /// </summary>
        /// <param name="timer"></param>
        /// <returns></returns>
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x27);

            // Command 0x27 carries a selector byte of 0x00, followed by the timer as a 16-bit
            // word.
            CustomCommand.WriteByte(0x00);
            CustomCommand.WriteUShort(timer);

            return Comm.Execute(CustomCommand, true);
        }
        /// <summary>
        /// Command to Set AE Bus Timeout
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetAEBusTimeOut(ushort time)
        {
            // Command 0x28 carries the timeout as its only word, with no selector.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x28);
            CustomCommand.WriteUShort(time);

            return Comm.Execute(CustomCommand, true);
        }
        /// <summary>
        /// Command to Set Minimum Tuning Frequency
        /// </summary>
        /// <param name="freq"></param>
        /// <returns></returns>
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            // The minimum and maximum tuning frequencies use separate commands, 0x2c and 0x2d.
            // Changing the range takes two calls, and each method sends only its own bound.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x2c);

            CustomCommand.WriteUInt(freq);

            return Comm.Execute(CustomCommand, true);
        }
        /// <summary>
        /// Command to Set Maximum Tuning Frequency
        /// </summary>
        /// <param name="freq"></param>
        /// <returns></returns>
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            // Command 0x2d carries only the 32-bit maximum frequency.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x2d);
            CustomCommand.WriteUInt(freq);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetTuningStartFrequency(uint frequency) //  AE Single State
        {
            // The single-state form of command 0x2e sends only the 32-bit frequency, with no
            // selector byte in front of it.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x2e);

            CustomCommand.WriteUInt(frequency);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetTuningStartFrequency(int state, uint freq) //  AE Multiple States
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x2e);
            // State 0 maps to selector 0x02 and state 1 maps to 0x01. Any other state sends 0x00.
            // For example, state 5 gives byte 00 followed by the frequency.
            if (state == 0)
            {
                CustomCommand.WriteByte(0x02);
            }
            else if (state == 1)
            {
                CustomCommand.WriteByte(0x01);
            }
            else
            {
                CustomCommand.WriteByte(0x00);
            }

            CustomCommand.WriteUInt(freq);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetFrequencyMode(byte mode) // AE Single State
        {
            // The single-state form of command 0x30 is one byte: the mode, with no selector.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x30);

            CustomCommand.WriteByte(mode);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetFrequencyMode(int state, byte mode) // AE Multiple States
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x30);
            // State 0 puts 0x02 before the mode byte and state 1 puts 0x01 before it.
            if (state == 0)
            {
                CustomCommand.WriteByte(0x02);
            }
            else if (state == 1)
            {
                CustomCommand.WriteByte(0x01);
            }

            CustomCommand.WriteByte(mode);

            return Comm.Execute(CustomCommand, true);
        }
        /// <summary>
        /// Command to Set Retuning Threshold
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int SetRetuningThreshold(uint threshold) //  AE Single State
        {
            // The single-state form of command 0x3A sends the threshold as one 32-bit value, with
            // no selector.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x3A);
            CustomCommand.WriteUInt(threshold);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetRetuningThreshold(int state, uint threshold) //  AE Multiple States
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x3A);
            // State 0 maps to 0x02 and state 1 maps to 0x01. Any other state maps to 0x03, unlike
            // the tuning-start and tune-delay setters, which use 0x00 for that case.
            if (state == 0)
            {
                CustomCommand.WriteByte(0x02);
            }
            else if (state == 1)
            {
                CustomCommand.WriteByte(0x01);
            }
            else
            {
                CustomCommand.WriteByte(0x03);
            }

            CustomCommand.WriteUInt(threshold);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetTuneDelay(uint time) //  AE Single State
        {
            // The single-state form of command 0x3C sends only the 32-bit delay time.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x3C);

            CustomCommand.WriteUInt(time);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Tune Delay
        /// </summary>
        /// <param name="state"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        public virtual int SetTuneDelay(int state, uint delay) //  AE Multiple States
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x3C);
            // State 0 maps to 0x02 and state 1 maps to 0x01. Any other state maps to 0x00, the
            // same mapping that SetTuningStartFrequency uses.
            if (state == 0)
            {
                CustomCommand.WriteByte(0x02);
            }
            else if (state == 1)
            {
                CustomCommand.WriteByte(0x01);
            }
            else
            {
                CustomCommand.WriteByte(0x00);
            }

            CustomCommand.WriteUInt(delay);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Set Fixed Frequency
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int SetFixedFrequency(uint frequency) //  AE Single State
        {
            // The single-state form of command 0x3D sends only the 32-bit frequency.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x3D);

            CustomCommand.WriteUInt(frequency);

            return Comm.Execute(CustomCommand, true);
        }

        public virtual int SetFixedFrequency(int state, uint frequency) //  AE Multiple States
        {
            AEBusCmdData CustomCommand = new AEBusCmdData(0x3D);
            // State 0 puts 0x02 before the frequency and state 1 puts 0x01 before it.
            if (state == 0)
            {
                CustomCommand.WriteByte(0x02);
            }
            else if (state == 1)
            {
                CustomCommand.WriteByte(0x01);
            }

            CustomCommand.WriteUInt(frequency);

            return Comm.Execute(CustomCommand, true);
        }

        /// <summary>
        /// Command to Reset Microprocesser
        /// </summary>
        /// <returns></returns>
        public virtual int Reset()
        {
            // The reset is sent only after the user confirms it in a Yes/No box. If the user picks
            // anything other than Yes, nothing is sent and the method returns 0.
            DialogResult Result = Forms.AEMessageBox.Show("Reset Microprocesser?", Forms.MessageButtons.YesNo, MessageBoxIcon.None);
            if (Result != DialogResult.Yes)
            {
                return 0;
            }

            // Command 0x42 carries a single fixed byte and no other data.
            AEBusCmdData CustomCommand = new AEBusCmdData(0x42);
            CustomCommand.WriteByte(0xAA);

            int rc = Comm.Execute(CustomCommand, true);

            // OnResetting runs only after the device accepts the command with result 0. A failed
            // send skips it, and the code returns the result either way.
            if (rc == 0)
            {
                OnResetting();
            }

            return rc;
        }
        #endregion

        #region AE Bus Commands

        /// <summary>
        /// AE Helper function to Unlock
        /// </summary>
        /// <returns></returns>
        public override int Unlock()
        {
            // Unlock hands the work to UnlockAdvanced with argument 4 and passes its result
            // through.
            int rc = UnlockAdvanced(4);

            // OnUnlocked runs only on a 0 result, so a failed unlock raises no unlocked
            // notification.
            if (rc == 0)
            {
                OnUnlocked();
            }

            return rc;
        }
        #endregion

        #endregion
    }
}
