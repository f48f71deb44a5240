/*
 * Turns device settings into AE bus command frames and sends them to the connected unit. Every
 * setter builds an AEBusCmdData for one command system, appends its fields in a fixed order and
 * width, and hands the frame to this.Comm.Execute; the int it returns is passed straight back to
 * the caller. Where the code checks that result, 0 is taken as success: the pulse arc mode cache,
 * Reset and Unlock act only on 0. Many settings come in pairs, a plain form and a form whose int
 * state argument is first mapped to a selector written ahead of the value. The only state written
 * back to the object is PulseArcMode; Reset also asks the user for confirmation.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using global::VFP.Forms;
    using global::VFP.Forms.AutoRun;
    using global::VFP.Forms.Configuration.ArcManagement;
    using global::VFP.Forms.Configuration.ConfigFile;
    using global::VFP.Forms.Configuration.PIN;
    using global::VFP.Forms.Configuration.RTC;
    using global::VFP.Forms.Configuration.SerialPort;
    using global::VFP.Forms.ConfigFileEditor;
    using global::VFP.Forms.DataLogging;
    using global::VFP.Forms.EasyButton;
    using global::VFP.Forms.EEPROM;
    using global::VFP.Forms.FastDAQ;
    using global::VFP.Forms.Logging;
    using global::VFP.Forms.Monitor;
    using global::VFP.Forms.ResetStatistics;
    using global::VFP.Forms.Statistics;
    using global::VFP.Forms.SweepLog;
    using global::VFP.Forms.Technical.Fan;
    using global::VFP.Forms.Technical.LEDPanel;
    using global::VFP.Forms.Technical.Measurement;
    using global::VFP.Forms.Technical.SPIBusADCData;
    using global::VFP.Forms.Technical.UserCard;
    using global::VFP.Forms.TuningLog;
    using System;
    using System.Windows.Forms;
    using MainForm = global::VFP.Forms.Main;
    using Configuration = global::VFP.Forms.Configuration;
    using Technical = global::VFP.Forms.Technical;
    using SmithChart = global::VFP.Forms.SmithChart;

    internal partial class Device_7436016_A00 : AEDevice,
    MainForm.Input.IPowerOnOff,
    MainForm.Input.IControlMode,
    MainForm.Input.IRegulationModeMultiLevelPulsing,
    MainForm.Input.IRegulationMode,
    MainForm.Input.ISetpointDualLevelPulsing,
    MainForm.Input.ISetpoint,
    MainForm.Readout.IPowerReadoutSingleDualPulsing,
    MainForm.Readout.IFrequencyReadoutSingleDualPulsing,
    MainForm.Readout.IExternalReadbackBias,
    MainForm.Info.IUnitInfo,
    MainForm.Info.IFenneRo,
    MainForm.Info.IProcessStatus,
    MainForm.Info.IGeneratorReadings,
    MainForm.Info.IFaultsWarnings,
    MainForm.IBasicViewDualPulsing,
    MainForm.IBasicViewStandard,
    Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
    Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
    Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
    Configuration.Frequency.IFrequencyBasic,
    Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
    Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
    Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
    Configuration.Frequency.IIgnitionMode,
    Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
    Configuration.Frequency.IFrequencyStep,
    Configuration.Frequency.IFrequencyStepGain,
    Configuration.Frequency.ISweepAutoFrequency,
    Configuration.Frequency.IFrequencySkip,
    Configuration.Frequency.IFrequencyTuningMode,
    Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
    Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
    Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
    Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
    Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
    Configuration.Frequency.IFastIgnitionTuningStepBounds,
    Configuration.Frequency.IFastIgnitionTuning,
    Configuration.Frequency.IFastIgnition,
    Configuration.Frequency.ITuningDelayEvent,
    Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState,
    Configuration.Frequency.IModelBasedMultiLevelPulsing,
    Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
    Configuration.Pulsing.IPulsingMode,
    Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
    Configuration.Pulsing.ISyncDelayDualPulsing,
    Configuration.Pulsing.ISlaveDualPulsing,
    Configuration.Pulsing.IPulsingOutput,
    Configuration.Pulsing.IPulsingRamp,
    Configuration.Pulsing.IPulseMeasurementDelays,
    Configuration.Frequency.ISweepParametersMultiLevelPulsing,
    Configuration.Pulsing.IPulsingCapabilities,
    Configuration.Pulsing.IPulseWarningFaultStatus,
    Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
    Configuration.Pulsing.IMeasuredPulsingParameters,
    Configuration.Pulsing.IPulseWarningErrorThreshold,
    Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
    Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
    Configuration.Limits.IPowerLimitsCorrectionCoeff,
    Configuration.Limits.IPowerLimits,
    Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
    Configuration.SetpointRamping.IRampingMemoryMode,
    IArcConfigurationReflectedPowerThreshold,
    IArcConfiguration,
    IArcStatus,
    ISerialPort,
    Configuration.Network.INetwork,
    IDeviceConfig,
    Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
    Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty,
    Configuration.IEditRecipeDualPulsingFinalOutput,
    Configuration.IEditRecipeDualPulsing,
    Configuration.IEditRecipe,
    Configuration.Recipe.IRecipeOperation,
    Configuration.UserCard.IUserReadbackFilterConfig,
    Configuration.UserCard.IUserCardLowScale,
    Configuration.UserCard.IUserCardConfiguration,
    Configuration.CEX.ICexControl,
    IRealTimeClock,
    Configuration.ReflectedPower.IReflectedPowerTimer,
    Configuration.AutoStability.IAutoStabilityExtended,
    Configuration.AutoStability.IAutoStability,
    Configuration.DualPulsing.IDualPulsingParamConsolidated,
    Configuration.Watchdog.IWatchdog,
    Configuration.IMD.IIMDControl,
    Configuration.PIN.IPINReadOnly,
    Technical.PIN.IPINEdit,
    Technical.PIN.ITemporaryPINEdit,
    Technical.PIN.IExtendedTemporaryPINEdit,
    Technical.PIN.IExtendedPINEdit,
    Configuration.PIN.IExtendedPINReadOnly,
    Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
    IFanOperation4,
    IFanSpeed4SingleCommand,
    IFanSmokeDetector2,
    ILEDPanel,
    Technical.DCSection.IACLine3Phase,
    Technical.DCSection.IDCVoltageOffsetCalibration,
    Technical.DCSection.IDCCurrentOffsetCalibration,
    Technical.CEX.IPhaseOffsetCalibration,
    Technical.CEX.IOutputAmplitudeScaleFactor,
    Technical.CEX.IOutputPhaseCalibrationValue,
    Technical.ControlLoop.ILoopOperationRFBiasSecondary,
    Technical.ControlLoop.ILoopOperationRFBiasDrive,
    Technical.ControlLoop.IDACSlider,
    IMotherboardOnboardADC,
    IUserCardADC,
    IDCSectionADC2,
    IDCSectionADC1,
    IRFCBoardADCControl,
    IMeasurementData,
    IMeasurementCorrectionFactors,
    Technical.MaskedFaults.IMaskedFaultsNVSetState,
    Technical.MaskedFaults.IMaskedFaultsNV,
    Technical.DMA.IRegisterEditor32BitDLP,
    Technical.DMA.IZynqRegisterSection,
    Configuration.ControlLoopGain.IControlLoopGainZenteno,
    Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
    Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
    Technical.Thermistor.IAirFlowCFM,
    Technical.Thermistor.IThermistorDeltaTemperature,
    Technical.Thermistor.IThermistorResistanceCorrection,
    IUserCardBase,
    IOutputLatchData,
    IInputLatchData,
    IUserCardSetpointInputUnsignedGain,
    IUserCardDCBiasInputUnsignedGain,
    IForwardPowerDAC,
    IReflectedPowerDAC,
    IDeliveredPowerDAC,
    IEEPROMDigitalSignature,
    IEEPROM,
    ILogging,
    SmithChart.ISmithChart,
    IStatisticsDisplay,
    IStatisticsParametersDualPulsingAcquisitionPercentMode,
    IMonitor,
    IDataLogging,
    IInternalLoggingWithStatus,
    IInternalLogging,
    ILoggingEvent,
    ICommunicationLogging,
    ICustomerInternalDataLogging,
    ISweepLogWithPSync,
    ISweepLog,
    ITuningLogDualPulsing,
    ITuningLog,
    IFastDAQThresholdTriggersDebug,
    IFastDAQThresholdTriggers,
    IFastDAQ,
    IResetStatistics,
    IAutoRun,
    IConfigFile,
    IEasyButtonConfigFile,
    IEasyButton
    {
        #region FenneRoInt

        // The pulse frame is a 16-bit subcommand, the 16-bit value, then a zero word. That pad
        // makes the part after the subcommand four bytes wide, the same width as the UInt32 pulse
        // setters such as SetPulseSyncInputDelay, which send no pad.
        public virtual int SetPulseSyncOutput(UInt16 onOff)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteShort((short)AECommandResponse.AEBusSubCommandPulse.PULSESYNCOUTPUT);
            command.WriteUShort(onOff);
            command.WriteShort(0);
            return this.Comm.Execute(command, true);
        }

        // A UInt32 fills the four-byte value slot on its own, so no zero pad word follows, unlike
        // the 16-bit pulse setters.
        public virtual int SetPulseSyncInputDelay(UInt32 delay)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteShort((short)AECommandResponse.AEBusSubCommandPulse.PULSESYNCINPUTDELAY);
            command.WriteUInt(delay);
            return this.Comm.Execute(command, true);
        }

        // Same layout as SetPulseSyncOutput: subcommand word, mode word, zero pad word.
        public virtual int SetPulseMemoryMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteShort((short)AECommandResponse.AEBusSubCommandPulse.PULSEMEMORYMODE);
            command.WriteUShort(mode);
            command.WriteShort(0);
            return this.Comm.Execute(command, true);
        }

        // The subcommand is narrowed to a byte and then written as an unsigned 16-bit word. It
        // still takes the same two-byte slot as the WriteShort form in the neighbouring pulse
        // setters.
        public virtual int SetPulseExplicitEnableMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteUShort((byte)AECommandResponse.AEBusSubCommandPulse.PULSEEXPLICITENABLEMODE);
            command.WriteUShort(mode);
            command.WriteShort(0);
            return this.Comm.Execute(command, true);
        }

        // Convert.ToUInt16 maps true to 1 and false to 0. That word is followed by the usual zero
        // pad word.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteUShort((byte)AECommandResponse.AEBusSubCommandPulse.PULSEENABLE);
            command.WriteUShort(Convert.ToUInt16(enabled));
            command.WriteShort(0);
            return this.Comm.Execute(command, true);
        }

        // Besides sending the mode, this is the only setter here that records state on the device
        // object.
        public virtual int SetPulseArcManagementMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteShort((short)AECommandResponse.AEBusSubCommandPulse.PULSEARCSUPPRESSIONATTEMPTSMODE);
            command.WriteUShort(mode);
            command.WriteShort(0);
            int result = this.Comm.Execute(command, true);
            // PulseArcMode is updated only when Execute returns 0. After a failed send the
            // property keeps the last accepted mode rather than the rejected one.
            if (result == 0)
            {
                this.PulseArcMode = mode;
            }
            return result;
        }

        // Always uses PULSESLAVEMAXONTIME. This gives the same frame as the two-argument overload
        // called with any nonzero state.
        public virtual int SetSlaveMaxOnTime(UInt32 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteShort((short)AECommandResponse.AEBusSubCommandPulse.PULSESLAVEMAXONTIME);
            command.WriteUInt(time);
            return this.Comm.Execute(command, true);
        }

        public virtual int SetSlaveMaxOnTime(int state, UInt32 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);

            // State 0 selects the off-state subcommand. Every other value, not just 1, falls
            // through to PULSESLAVEMAXONTIME, with the 32-bit time after it and no pad.
            if (state == 0)
            {
                command.WriteShort((short)AECommandResponse.AEBusSubCommandPulse.PULSESLAVEOFFSTATEMAXONTIME);
            }
            else
            {
                command.WriteShort((short)AECommandResponse.AEBusSubCommandPulse.PULSESLAVEMAXONTIME);
            }
            command.WriteUInt(time);
            return this.Comm.Execute(command, true);
        }

        // The pad here is written with WriteUShort rather than WriteShort. A zero is sent either
        // way, so the frame has the same subcommand, mode, pad shape as the other 16-bit pulse
        // setters.
        public virtual int SetPulseSyncOutputMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteUShort((byte)AECommandResponse.AEBusSubCommandPulse.PULSESYNCOUTPUTMODE);
            command.WriteUShort(mode);
            command.WriteUShort(0);
            return this.Comm.Execute(command, true);
        }

        // The duty cycle is a 32-bit value, so it follows the subcommand word with no pad.
        public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteUShort((byte)AECommandResponse.AEBusSubCommandPulse.PULSESLAVEDUTYCYCLE);
            command.WriteUInt(cycle);
            return this.Comm.Execute(command, true);
        }

        public virtual int SetPulseSyncDelay(int state, UInt32 delay)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);

            // The subcommand numbers are literals. State 0 sends 13 and every other state sends
            // 12, so state 2 with delay 500 produces word 12 followed by 500 as a UInt32.
            if (state == 0)
            {
                command.WriteUShort(13);
            } else
            {
                command.WriteUShort(12);
            }
            
            command.WriteUInt(delay);
            return this.Comm.Execute(command, true);
        }

        // Timeout word plus zero pad word, matching the other 16-bit pulse setters.
        public virtual int SetPulseSyncInputFaultTimeout(UInt16 timeout)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PULSE);
            command.WriteUShort((byte)AECommandResponse.AEBusSubCommandPulse.PULSESYNCFAULTTIMEOUT);
            command.WriteUShort(timeout);
            command.WriteUShort(0);
            return this.Comm.Execute(command, true);
        }

        #endregion FenneRoInt

        #region DualPulsingSettingsInt

        // Recipe frames use a single-byte subcommand from RecipeOperationDevice instead of the
        // 16-bit subcommand word of the pulse frames. The recipe index follows as an unsigned
        // word.
        public virtual int SetActiveRecipe(UInt16 ActiveRecipe)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommunication.AEBusCommandSystem.RECIPE);
            command.WriteByte((byte)RecipeOperationDevice.CommandActiveRecipeIndex);
            command.WriteUShort(ActiveRecipe);

            return this.Comm.Execute(command, true);
        }

        // The flag is mapped explicitly to 1 or 0 and sent as a word after the operation-status
        // subcommand byte.
        public virtual int SetRecipeOperationStatus(bool active)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommunication.AEBusCommandSystem.RECIPE);
            command.WriteByte((byte)RecipeOperationDevice.CommandOperationStatus);
            command.WriteUShort(active ? (ushort)1 : (ushort)0);

            return this.Comm.Execute(command, true);
        }

        #endregion DualPulsingSettingsInt

        #region RampMemoryTuneToneSimpleCommands

        // This RAMP frame has no selector, just three unsigned words in the order mode, up, down.
        // The state overload prefixes a selector word to the same three.
        public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
        {
            int result = 0;
            AEBusCmdData ramp;
            ramp = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.RAMP);
            ramp.WriteUShort(mode);
            ramp.WriteUShort(up);
            ramp.WriteUShort(down);
            result = this.Comm.Execute(ramp, true);
            return result;
        }

        public virtual int SetRampParameters(int state, UInt16 mode, UInt16 up, UInt16 down)
        {
            int result = 0;

            AEBusCmdData ramp;
            ramp = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.RAMP);

            // State 1 prefixes word 1 and state 0 prefixes word 4. Any other state writes no
            // selector, so the frame shrinks to the three words of the plain overload.
            if(state == 1)
            {
                ramp.WriteUShort(1);
            } else if(state == 0)
            {
                ramp.WriteUShort(4);
            }

            ramp.WriteUShort(mode);
            ramp.WriteUShort(up);
            ramp.WriteUShort(down);
            result = this.Comm.Execute(ramp, true);
            return result;
        }

        // Selector word 2 comes first, then the mode.
        public virtual int SetRampMemoryMode(UInt16 mode)
        {
            int result = 0;
            AEBusCmdData ramp;
            ramp = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.RAMP);
            ramp.WriteUShort(2);
            ramp.WriteUShort(mode);
            // The two zero words fill the up and down positions. This keeps the four-word shape of
            // the state form of SetRampParameters.
            ramp.WriteUShort(0);
            ramp.WriteUShort(0);
            result = this.Comm.Execute(ramp, true);
            return result;
        }

        #endregion RampMemoryTuneToneSimpleCommands

        #region FenneRoIntCEX

        // CEX frame: one subcommand byte, then the offset as an unsigned word. Nothing here limits
        // the value, so the full 0 to 65535 range goes out unchanged.
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommunication.AEBusCommandSystem.CEX);
            command.WriteByte((byte)AECommunication.AEBusSubCommandCex.CEXPHASEOFFSET);
            command.WriteUShort(PhaseOffset);

            return this.Comm.Execute(command, true);
        }

        #endregion FenneRoIntCEX

        #region ArcCommands

        // Every ARC setter below has this shape: the ARC command system, one subcommand byte, then
        // one unsigned 16-bit value with no pad.
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCSUPPRESSIONPERIOD);
            command.WriteUShort(time);
            return this.Comm.Execute(command, true);
        }

        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.ARC);
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCINITIALDELAYPERIOD);
            command.WriteUShort(time);

            return this.Comm.Execute(command, true);
        }

        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.ARC);
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCSETPOINTDELAYPERIOD);
            command.WriteUShort(time);

            return this.Comm.Execute(command, true);
        }

        // The attempt count is sent as given, including 0. No range is enforced on this side.
        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {

            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.ARC);
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCNUMBEROFATTEMPTS);
            command.WriteUShort(attempts);

            return this.Comm.Execute(command, true);
        }

        // Mode values are opaque here. The subcommand byte alone tells reflected-power detection
        // apart from the gamma detection set by SetArcGammaDetectionMode.
        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCREFLECTEDPOWERDETECTIONMETHOD);
            command.WriteUShort(mode);
            return this.Comm.Execute(command, true);
        }

        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCEXTERNALINPUTMODE);
            command.WriteUShort(mode);
            return this.Comm.Execute(command, true);
        }

        // The latch state is passed through as a raw word with no mapping.
        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCRFPOWERLATCHSTATE);
            command.WriteUShort(state);
            return this.Comm.Execute(command, true);
        }

        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCOUTPUTSIGNALCONTROL);
            command.WriteUShort(mode);
            return this.Comm.Execute(command, true);
        }

        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCREFLECTIONCOEFFICIENTWINDOW);
            command.WriteUShort(window);
            return this.Comm.Execute(command, true);
        }

        // This reset carries no data of its own. A zero word fills the value slot so the frame
        // keeps the byte-plus-word shape of the other ARC setters.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCRESETCUMULATIVEEVENTS);
            command.WriteUShort(0);
            return this.Comm.Execute(command, true);
        }

        public virtual int SetArcGammaDetectionMode(UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCGAMMADETECTIONMETHOD);
            command.WriteUShort(mode);
            return this.Comm.Execute(command, true);
        }

        // Threshold word after the ARCREFLECTEDPOWERTHRESHOLD subcommand, unscaled by this method.
        public virtual int SetArcReflectedPowerThreshold(UInt16 threshold)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.ARC));
            command.WriteByte((byte)AECommunication.AEBusSubCommandArc.ARCREFLECTEDPOWERTHRESHOLD);
            command.WriteUShort(threshold);
            return this.Comm.Execute(command, true);
        }

        #endregion ArcCommands

        #region IgnitionCmd

        // TUNER frame with no subcommand: the 32-bit time, then mode, then the state-1 gamma
        // before the state-0 gamma. Only their position tells the two gammas apart, so swapping
        // the arguments swaps which state each value applies to.
        public virtual int SetTuningTimeoutValues(UInt32 time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommunication.AEBusCommandSystem.TUNER);
            command.WriteUInt(time);
            command.WriteUShort(mode);
            command.WriteUShort(state1Gamma);
            command.WriteUShort(state0Gamma);

            return this.Comm.Execute(command, true);
        }

        #endregion IgnitionCmd

        #region CommCommands

        // Watchdog frame: subcommand byte, then the timer as an unsigned word.
        public virtual int SetWatchdogTimer(UInt16 timer)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.WATCHDOGTIMER));
            command.WriteByte((byte)AECommunication.AEBusSubCommandWatchdogTimer.WATCHDOGTIMER);
            command.WriteUShort(timer);

            return this.Comm.Execute(command, true);
        }

        // SETCOMMSTIMEOUT takes no subcommand; the frame holds only the timeout word.
        public virtual int SetAEBusTimeOut(UInt16 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)(AECommunication.AEBusCommandSystem.SETCOMMSTIMEOUT));
            command.WriteUShort(time);
            return this.Comm.Execute(command, true);
        }

        #endregion CommCommands

        #region FastIgnitionCmd

        #region statetest

        // The command number is the literal 44. The state maps to a selector byte: 1 gives 1, 0
        // gives 2, anything else gives 0. For example, state 0 with freq 1000 sends byte 2, then
        // 1000 as a UInt32.
        public virtual int SetMinimumTuningFrequency(int state, uint freq)
        {
            AEBusCmdData minimumTuningFrequency = new AEBusCmdData((byte)44);
            minimumTuningFrequency.WriteByte(state == 1 ? (byte)1 : state == 0 ? (byte)2 : (byte)0);
            minimumTuningFrequency.WriteUInt(freq);
            return this.Comm.Execute(minimumTuningFrequency, true);
        }

        // Same state mapping as SetMinimumTuningFrequency, sent under the literal command 45.
        public virtual int SetMaximumTuningFrequency(int state, uint freq)
        {
            AEBusCmdData maximumTuningFrequency = new AEBusCmdData((byte)45);
            maximumTuningFrequency.WriteByte(state == 1 ? (byte)1 : state == 0 ? (byte)2 : (byte)0);
            maximumTuningFrequency.WriteUInt(freq);
            return this.Comm.Execute(maximumTuningFrequency, true);
        }

        // Plain form of command 46. The frame is only the 32-bit frequency, one byte shorter than
        // the state overload because no selector is written.
        public virtual int SetTuningStartFrequency(UInt32 frequency)
        {
            AEBusCmdData command = new AEBusCmdData((byte)46);
            command.WriteUInt(frequency);

            return this.Comm.Execute(command, true);
        }

        // Same selector mapping as commands 44 and 45: state 0 gives 2, state 1 gives 1, and any
        // other state gives 0.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData frequency = new AEBusCmdData((byte)46);
            if (state == 0)
            {
                frequency.WriteByte((byte)2);
            }
            else if (state == 1)
            {
                frequency.WriteByte((byte)1);
            }
            else
            {
                frequency.WriteByte((byte)0);
            }
            frequency.WriteUInt(freq);
            return this.Comm.Execute(frequency, true);
        }
        #endregion
        // Command 48 in plain form carries just the mode byte.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)48);
            command.WriteByte((byte)mode);

            return this.Comm.Execute(command, true);
        }

        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)48);
            // State 0 gives selector 2 and state 1 gives 1. Any other state writes no selector, so
            // the frame is identical to the plain SetFrequencyMode.
            if (state == 0)
            {
                command.WriteByte((byte)2);
            }
            else if (state == 1)
            {
                command.WriteByte((byte)1);
            }
            command.WriteByte((byte)mode);
            return this.Comm.Execute(command, true);
        }
        // Command 58 maps state 0 to 2 and state 1 to 1, like the other selectors.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData command = new AEBusCmdData((byte)58);
            if (state == 0)
            {
                command.WriteByte((byte)2);
            }
            else if (state == 1)
            {
                command.WriteByte((byte)1);
            }
            else
            {
                // Here any other state gives selector 3, whereas commands 44, 45, 46 and 60 use 0.
                command.WriteByte((byte)3);
            }
            command.WriteUInt(threshold);
            return this.Comm.Execute(command, true);

        }

        // Plain form of command 58: only the 32-bit threshold, with no selector byte.
        public virtual int SetRetuningThreshold(UInt32 threshold)
        {
            AEBusCmdData command = new AEBusCmdData((byte)58);
            command.WriteUInt(threshold);
            return this.Comm.Execute(command, true);
        }

        // Plain form of command 60: only the 32-bit time.
        public virtual int SetTuneDelay(UInt32 time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)60);
            command.WriteUInt(time);
            return this.Comm.Execute(command, true);
        }

        // Command 60 uses the common mapping: state 0 gives 2, state 1 gives 1, and any other
        // state gives 0. The 32-bit delay follows the selector.
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData command = new AEBusCmdData((byte)60);
            if (state == 0)
            {
                command.WriteByte((byte)2);
            }
            else if (state == 1)
            {
                command.WriteByte((byte)1);
            }
            else
            {
                command.WriteByte((byte)0);
            }
            command.WriteUInt(delay);
            return this.Comm.Execute(command, true);

        }

        // Plain form of command 61: only the 32-bit frequency.
        public virtual int SetFixedFrequency(UInt32 frequency)
        {
            AEBusCmdData command = new AEBusCmdData((byte)61);
            command.WriteUInt(frequency);
           

            return this.Comm.Execute(command, true);
        }

        // Like SetFrequencyMode with a state: 0 gives selector 2 and 1 gives 1. Any other state
        // writes no selector, so the frame equals the plain SetFixedFrequency.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData command = new AEBusCmdData((byte)61);
            if (state == 0)
            {
                command.WriteByte((byte)2);
            }
            else if (state == 1)
            {
                command.WriteByte((byte)1);
            }
            command.WriteUInt(frequency);
            return this.Comm.Execute(command, true);

        }

        #endregion FastIgnitionCmd

        #region BoardCommands

        public virtual int Reset()
        {
            // The user must confirm first. The dialog blocks until answered.
            DialogResult result = AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None);

            // Any answer other than Yes returns 0 without building or sending a frame. The caller
            // therefore sees the same value as after an accepted reset.
            if (result != DialogResult.Yes)
            {
                return 0;
            }
            AEBusCmdData command = new AEBusCmdData((byte)AEBusCommandSystem.RESET);
            // The fixed byte 0xAA is the entire payload.
            command.WriteByte((byte)0xAA);
            int errno = this.Comm.Execute(command, true);

            // OnResetting runs only after the device accepted the command. Nothing is raised for a
            // refused or failed send.
            if (errno == 0)
            {
                this.OnResetting();
            }

            return errno;
        }

        public override int Unlock()
        {
            // Unlocking goes through UnlockAdvanced with the fixed argument 0x04. OnUnlocked fires
            // only on 0, so a failed unlock raises nothing.
            int errno = this.UnlockAdvanced(0x04);

            if (errno == 0)
                OnUnlocked();

            return errno;
        }

        #region SerialPort
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            // Command 69 frame: a leading byte 1, then address, rate and interface, one byte each,
            // in that order.
            AEBusCmdData command = new AEBusCmdData((byte)69);
            command.WriteByte((byte)1);
            command.WriteByte((byte)address);
            command.WriteByte((byte)rate);
            command.WriteByte((byte)serialInterface);

            return this.Comm.Execute(command, true);
        }
       #endregion 

        #region RTC
        public virtual int SetTime(RTC Time)
        {
            // Seven bytes go out, from seconds up to year. Each RTC field is cast to a single
            // byte, so every field takes one byte in the frame.
            AEBusCmdData command = new AEBusCmdData((byte)(AECommandResponse.AEBusCommandSystem.CLOCK));
            command.WriteByte((byte)Time.Seconds);
            command.WriteByte((byte)Time.Minutes);
            command.WriteByte((byte)Time.Hours);
            command.WriteByte((byte)Time.DayOfWeek);
            command.WriteByte((byte)Time.Day);
            command.WriteByte((byte)Time.Month);
            command.WriteByte((byte)Time.Year);

            return this.Comm.Execute(command, true);
        }
        #endregion RTC

        #region Network
        public virtual int SetIPAddress(byte[] address)
        {
            // NETWORK selector byte 0, then the address bytes as given. The array length is not
            // checked here, so the caller decides how many bytes follow.
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.NETWORK);
            command.WriteByte((byte)0);
            command.WriteByteArray(address);
            
            return Comm.Execute(command, true);
        }

        public virtual int SetDefaultGateway(byte[] address)
        {
            // Same shape as SetIPAddress with selector byte 1.
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.NETWORK);
            command.WriteByte((byte)1);
            command.WriteByteArray(address);
            return Comm.Execute(command, true);
        }

        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.NETWORK);
            // Same shape as SetIPAddress with selector byte 2.
            command.WriteByte((byte)2);
            command.WriteByteArray(address);
            return Comm.Execute(command, true);
        }

        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.NETWORK);
            // The DHCPENABLE subcommand byte is followed by the flag, written with WriteBool.
            command.WriteByte((byte)AECommandResponse.AEBusSubCommandNetwork.DHCPENABLE);
            command.WriteBool(enabled);

            return Comm.Execute(command, true);
        }

        public virtual int SetConfigMode()
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.NETWORK);
            // The three literal bytes after the CONFIGMODE subcommand are fixed. The method takes
            // no arguments, so every call sends the same frame.
            command.WriteByte((byte)AECommandResponse.AEBusSubCommandNetwork.CONFIGMODE);
            command.WriteByte((byte)5);
            command.WriteByte((byte)1);
            command.WriteByte((byte)0);

            return Comm.Execute(command, true);
        }

        public virtual int SetDomainName(string name)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.NETWORK);
            command.WriteByte((byte)AECommandResponse.AEBusSubCommandNetwork.DOMAINNAME);
            // How the name is encoded and terminated is left to AEBusCmdData.WriteString; no
            // length limit is applied here.
            command.WriteString(name);

            return Comm.Execute(command, true);

        }

        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.NETWORK);
            // DNS server address bytes follow the subcommand, written as given and unchecked, like
            // SetIPAddress.
            command.WriteByte((byte)AECommandResponse.AEBusSubCommandNetwork.DNSIPADDRESS);
            command.WriteByteArray(address);

            return Comm.Execute(command, true);

        }

        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.NETWORK);
            command.WriteByte((byte)AECommandResponse.AEBusSubCommandNetwork.DNSCONFIGURATION);
            // The DNS configuration goes out as a raw unsigned word after its subcommand.
            command.WriteUShort(config);

            return Comm.Execute(command, true);

        }
        #endregion Network

        #endregion BoardCommands
        #region UserCardCommands
        public virtual int SetDACState(byte device, byte channel, UInt16 value)
        {
            // DAC frame: device byte, channel byte, then the value word. The cast to UInt16 does
            // not change the value.
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.DAC);
            command.WriteByte((byte)device);
            command.WriteByte((byte)channel);
            command.WriteUShort((UInt16)value);
            return Comm.Execute(command, true);
        }

        public virtual int SetFaultMasked(UInt16 code, bool masked)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.MASKEDFAULTS);
            // The masked flag is written before the fault code, the reverse of the parameter
            // order. Reordering these writes would change the frame the device receives.
            command.WriteBool(masked);
            command.WriteUShort(code);

            return Comm.Execute(command, true);
        }

        public virtual int SetUserCardOutputLatchData(byte data)
        {
            // Shares the MODULEOUTPUTLATCH command with SetLEDPanelOutputLatchState. Only the
            // subcommand byte picks the user card latch, and a single data byte follows.
            AEBusCmdData command = new AEBusCmdData((byte)AEBusCommandSystem.MODULEOUTPUTLATCH);
            command.WriteByte((byte)AECommandResponse.AEBusSubCommandModuleOutputLatch.USERCARDOUTPUTLATCH);
            command.WriteByte((byte)data);

            return this.Comm.Execute(command, true);
        }

        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            // Same command as the user card latch; the LEDPANELOUTPUTLATCH subcommand routes the
            // data byte to the LED panel instead.
            AEBusCmdData command = new AEBusCmdData((byte)(AECommandResponse.AEBusCommandSystem.MODULEOUTPUTLATCH));
            command.WriteByte((byte)(AECommandResponse.AEBusSubCommandModuleOutputLatch.LEDPANELOUTPUTLATCH));
            command.WriteByte((byte)data);

            return this.Comm.Execute(command, true);
        }
       #endregion UserCardCommands

        #region PerformanceMonitorCommand

        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData command = new AEBusCmdData((byte)AECommandResponse.AEBusCommandSystem.PERFMON);
            // The subcommand is set through the SubCommand property rather than written into the
            // payload. The only payload written here is a single zero word.
            command.SubCommand = (byte)AECommandResponse.AEBusSubCommandPerfMon.RESETPERFORMANCEMONITORSTATS;
            command.WriteUShort(0);

            return Comm.Execute(command, true);
        }
        #endregion PerformanceMonitorCommand

        #region Technical DMA

        public virtual int SetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, UInt32 value)
        {
            // Memory writes travel on the PERFMON command system under the WRITEPMADDRESS
            // subcommand.
            AEBusCmdData command = new AEBusCmdData((byte)AEBusCommandSystem.PERFMON);
            command.SubCommand = (byte)AEBusSubCommandPerfMon.WRITEPMADDRESS;
            // The payload is state word, reserved zero UInt32, address UInt32, offset word,
            // reserved zero word, then value UInt32. That is 2+4+4+2+2+4 = 18 bytes, and the order
            // must match exactly.
            command.WriteUShort(state);
            command.WriteUInt((uint)0); //Reserved
            command.WriteUInt(address);
            command.WriteUShort(offset);
            command.WriteUShort(0); //Reserved
            command.WriteUInt(value);

            return Comm.Execute(command, true);
        }

        // Builds the same 18-byte frame as the four-argument overload, with the state word fixed
        // at 0.
        public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt32 value)
        {
            AEBusCmdData command = new AEBusCmdData((byte)AEBusCommandSystem.PERFMON);
            command.SubCommand = (byte)AEBusSubCommandPerfMon.WRITEPMADDRESS;
            command.WriteUShort((byte)0);
            command.WriteUInt((uint)0); //Reserved
            command.WriteUInt(address);
            command.WriteUShort(offset);
            command.WriteUShort(0); //Reserved
            command.WriteUInt(value);

            return Comm.Execute(command, true);
        }

        #endregion

        #region UserCardInputGainOffset
        public virtual int SetUserCardSetpointInputGainOffset(UInt16 destination, UInt16 gain, Int16 offset)
        {
            // Setpoint input frame under PERFMON: destination word, unsigned gain word, then
            // signed offset word.
            AEBusCmdData command = new AEBusCmdData((byte)AEBusCommandSystem.PERFMON);
            command.SubCommand = (byte)AEBusSubCommandPerfMon.WRITEUSERCARDINPUTDESCSETPOINTO;
            command.WriteUShort((UInt16)destination);
            command.WriteUShort(gain);
            command.WriteShort(offset);
            return Comm.Execute(command, true);
        }
        public virtual int SetUserCardForwardPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Unlike the setpoint variant, the forward power gain is a signed Int16. Negative
            // gains can therefore be sent, followed by the signed offset.
            AEBusCmdData command = new AEBusCmdData((byte)AEBusCommandSystem.PERFMON);
            command.SubCommand = (byte)AEBusSubCommandPerfMon.WRITEUSERCARDINPUTDESGAINOFFSETFORDESTFWDPOWER;
            command.WriteUShort((UInt16)destination);
            command.WriteShort(gain);
            command.WriteShort(offset);
            return Comm.Execute(command, true);
        }

        #endregion
    }
}
