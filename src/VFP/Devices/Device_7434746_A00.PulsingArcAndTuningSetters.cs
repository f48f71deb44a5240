/*
 * Builds device setting commands and sends them over the bus. Each method creates an AEBusCmdData
 * with a command number and writes the payload fields in a fixed order. It then returns the int
 * result of Comm.Execute, which callers treat as success when it is 0. Several command numbers are
 * shared by many methods, which tell their requests apart by a leading selector value: 26 for
 * pulse settings, 31 for ramping and 36 for arc settings. Overloads that take an int state turn it
 * into a selector written before the value. Only a few methods act on the result: they update a
 * cached property or raise a notification, and only when the result is 0.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.AutoRun;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;

namespace VFP.Devices
{
internal partial class Device_7434746_A00 : AEDevice,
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
    VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
    VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
    VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
    VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
    VFP.Forms.Technical.Thermistor.IAirFlowCFM,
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
        // Payload order is recipe byte, then a state selector byte, then step byte, then the fixed
        // byte 6, then the frequency as an int. State 0 sends selector 2 and any other state sends
        // 1. For example, recipe 3, step 0, state 1 writes 3, 1, 0, 6 and then the frequency. The
        // device reads the fields by position, so changing their order changes their meaning.
        public virtual int SetRecipeStepFrequency(Byte recipe, Byte step, int state, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }
        // Command 26 with selector 1, the mode, and a trailing zero word. PulseMasterSlaveMode is
        // updated only when Execute returns 0, so a rejected or failed send leaves the cached mode
        // at the last accepted value.
        public virtual int SetPulseMasterSlaveMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            int rslt = Comm.Execute(cmd, true);
            if (rslt == 0) PulseMasterSlaveMode = mode;
            return rslt;
        }
        // Command 26 with selector 2, followed by the on/off word and a zero word. Unlike the
        // master/slave setter, nothing is cached here, so the caller must re-read the device to
        // learn the current state.
        public virtual int SetPulseSyncOutput(UInt16 onOff)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 4 of command 26 is followed directly by the 32-bit delay, with no trailing zero
        // word as in the 16-bit pulse setters.
        public virtual int SetPulseSyncInputDelay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        // Selector 5 of command 26, then the memory mode word and a zero word.
        public virtual int SetPulseMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 6 of command 26, then the mode word and a zero word.
        public virtual int SetPulseExplicitEnableMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 7 of command 26. Convert.ToUInt16 turns true into 1 and false into 0, so the
        // device receives 1 or 0 followed by a zero word.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(7);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 8 of command 26, then the mode and a zero word. PulseArcMode is cached only
        // when Execute returns 0, in the same way as PulseMasterSlaveMode above.
        public virtual int SetPulseArcManagementMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(8);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            int rslt = Comm.Execute(cmd, true);
            if (rslt == 0) PulseArcMode = mode;
            return rslt;
        }
        // Selector 9 of command 26 followed by the 32-bit time. This gives the same bytes as the
        // state overload below called with any nonzero state.
        public virtual int SetSlaveMaxOnTime(UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(9);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }
        // State 0 sends selector 19 and every other state value sends selector 9, so only state 0
        // reaches the second setting. The 32-bit time follows the selector either way.
        public virtual int SetSlaveMaxOnTime(int state, UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            if (state == 0)
                cmd.WriteShort(19);
            else
                cmd.WriteShort(9);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }
        // Selector 10 of command 26, then the mode word and a zero word.
        public virtual int SetPulseSyncOutputMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(10);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 11 of command 26 followed by the duty cycle as a 32-bit value.
        public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(11);
            cmd.WriteUInt(cycle);
            return Comm.Execute(cmd, true);
        }
        // State 0 picks selector 13 and any other state picks selector 12, then the 32-bit delay
        // follows. For example, state 1 with delay 500 sends 12 and then 500.
        public virtual int SetPulseSyncDelay(int state, UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            if (state == 0)
                cmd.WriteUShort(13);
            else
                cmd.WriteUShort(12);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        // Selector 18 of command 26, then the 16-bit timeout and a zero word.
        public virtual int SetPulseSyncInputFaultTimeout(UInt16 timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(18);
            cmd.WriteUShort(timeout);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // The three output-delay setters use consecutive selectors 20, 21 and 22 of command 26 for
        // outputs 0, 1 and 2. Each writes a 32-bit delay after its selector.
        public virtual int SetPulseSyncOutput0Delay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(20);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseSyncOutput1Delay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(21);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseSyncOutput2Delay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(22);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        // Command 28 carries only the 16-bit recipe number, with no selector.
        public virtual int SetActiveRecipe(UInt16 ActiveRecipe)
        {
            AEBusCmdData cmd = new AEBusCmdData(28);
            cmd.WriteUShort(ActiveRecipe);
            return Comm.Execute(cmd, true);
        }
        // Command 31 without a selector: the first word is the mode itself, followed by the up and
        // down values.
        public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
        {
            AEBusCmdData cmd = new AEBusCmdData(31);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);
            return Comm.Execute(cmd, true);
        }
        // State 1 sends selector 1 and state 0 sends selector 4 ahead of mode, up and down. For
        // example, state 0, mode 2, up 100, down 50 writes 4, 2, 100, 50.
        public virtual int SetRampParameters(int state, UInt16 mode, UInt16 up, UInt16 down)
        {
            AEBusCmdData cmd = new AEBusCmdData(31);
            if (state == 1) cmd.WriteUShort(1);
            else if (state == 0) cmd.WriteUShort(4);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);
            return Comm.Execute(cmd, true);
        }
        // Selector 2 of command 31 with the mode and two zero words, so the payload has the same
        // four-word shape as the ramp parameter setter.
        public virtual int SetRampMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(31);
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 5 of command 31, then the mode and two zero words, in the same four-word
        // layout.
        public virtual int SetRampingConfigurationMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(31);
            cmd.WriteUShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Command 32 sends a leading byte and then the 16-bit phase offset.
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(32);
            cmd.WriteByte(0);		// reserved element
            cmd.WriteUShort(PhaseOffset);
            return Comm.Execute(cmd, true);
        }
        // Command 36 is shared by all arc setters in this file. Each one writes a one-byte
        // selector and then one 16-bit value, and the selector alone decides which arc setting the
        // value changes. This one uses selector 0.
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(0);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // Selector 1 of command 36, followed by the 16-bit time.
        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(1);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // Selector 2 of command 36, followed by the 16-bit time.
        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(2);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // Selector 3 of command 36, followed by the attempt count.
        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(3);
            cmd.WriteUShort(attempts);
            return Comm.Execute(cmd, true);
        }
        // Selector 4 of command 36, followed by the mode word.
        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(4);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Selector 5 of command 36, followed by the mode word.
        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(5);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Selector 6 of command 36, followed by the latch state word.
        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(6);
            cmd.WriteUShort(state);
            return Comm.Execute(cmd, true);
        }
        // Selector 7 of command 36, followed by the mode word.
        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(7);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Selector 8 of command 36, followed by the window value.
        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(8);
            cmd.WriteUShort(window);
            return Comm.Execute(cmd, true);
        }
        // Selector 9 of command 36. The 16-bit slot is filled with 0 so the payload keeps the same
        // size as the arc setters.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(9);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Selector 10 of command 36, followed by the mode word.
        public virtual int SetArcGammaDetectionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(10);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        // Selector 11 of command 36, followed by the threshold.
        public virtual int SetArcReflectedPowerThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(11);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        // Selector 12 of command 36, followed by the delay.
        public virtual int SetArcReflectedThresholdDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(12);
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        // Selector 14 of command 36 is the low-threshold counterpart of selector 11.
        public virtual int SetArcLowReflectedPowerThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(14);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        // Selector 15 of command 36 is the low-threshold delay, the counterpart of selector 12.
        public virtual int SetArcLowReflectedThresholdDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(15);
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        // Selector 16 of command 36, followed by the setpoint.
        public virtual int SetArcSuppressionSetpoint(UInt16 setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(16);
            cmd.WriteUShort(setpoint);
            return Comm.Execute(cmd, true);
        }
        // Selector 17 of command 36, followed by the dwell time.
        public virtual int SetArcSuppressionDwellTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(17);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // Selector 18 of command 36, followed by the ramp time.
        public virtual int SetArcSuppressionRampTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(18);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // Selector 19 of command 36, followed by the count.
        public virtual int SetMaxAllowedArcsBeforeFaulting(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(19);
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        // Selector 20 of command 36 with a zero value word, in the same fixed layout as the other
        // arc commands.
        public virtual int ResetMaxAllowedArcsBeforeFaulting()
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(20);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }
        // Command 38 writes all four values in one send: the 32-bit time, the mode, then the state
        // 1 gamma before the state 0 gamma. Callers must pass the two gammas in this order.
        public virtual int SetTuningTimeoutValues(UInt32 time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
        {
            AEBusCmdData cmd = new AEBusCmdData(38);
            cmd.WriteUInt(time);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(state1Gamma);
            cmd.WriteUShort(state0Gamma);
            return Comm.Execute(cmd, true);
        }
        // Command 39 writes a leading zero byte before the 16-bit timer.
        public virtual int SetWatchdogTimer(UInt16 timer)
        {
            AEBusCmdData cmd = new AEBusCmdData(39);
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);
            return Comm.Execute(cmd, true);
        }
        // Command 40 carries only the 16-bit timeout, with no selector.
        public virtual int SetAEBusTimeOut(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(40);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        // The minimum and maximum tuning frequencies are separate commands, 44 and 45, each
        // carrying a single 32-bit value. They are sent one at a time.
        public virtual int SetMinimumTuningFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(44);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetMaximumTuningFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(45);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }
        // Command 46 without a selector sends the 32-bit frequency directly.
        public virtual int SetTuningStartFrequency(UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(46);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }
        // Selector byte: state 0 maps to 2, state 1 maps to 1, and any other state maps to 0. For
        // example, state 1 with 13560000 writes 1 and then 13560000.
        public virtual int SetTuningStartFrequency(int state, UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(46);
            if (state == 0) cmd.WriteByte(2);
            else if (state == 1) cmd.WriteByte(1);
            else cmd.WriteByte(0);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }
        // Command 48 carries a single mode byte, with no selector.
        public virtual int SetFrequencyMode(Byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(48);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }
        // State 0 maps to selector 2 and state 1 maps to selector 1, written ahead of the mode
        // byte.
        public virtual int SetFrequencyMode(int state, Byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(48);
            if (state == 0) cmd.WriteByte(2);
            else if (state == 1) cmd.WriteByte(1);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }
        // Command 58 without a selector sends the 32-bit threshold directly.
        public virtual int SetRetuningThreshold(UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(58);
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd, true);
        }
        // State 0 maps to selector 2, state 1 to 1, and any other state to 3, so three targets are
        // reachable through this overload.
        public virtual int SetRetuningThreshold(int state, UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(58);
            if (state == 0) cmd.WriteByte(2);
            else if (state == 1) cmd.WriteByte(1);
            else cmd.WriteByte(3);
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd, true);
        }
        // Command 60 without a selector sends the 32-bit time directly.
        public virtual int SetTuneDelay(UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(60);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }
        // Same state mapping as the tuning start frequency overload: 0 maps to 2, 1 maps to 1, and
        // any other state maps to 0. The selector is followed by the 32-bit delay.
        public virtual int SetTuneDelay(int state, UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(60);
            if (state == 0) cmd.WriteByte(2);
            else if (state == 1) cmd.WriteByte(1);
            else cmd.WriteByte(0);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        // Command 61 without a selector sends the 32-bit frequency directly.
        public virtual int SetFixedFrequency(UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(61);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }
        // State 0 maps to selector 2 and state 1 maps to selector 1, ahead of the 32-bit
        // frequency.
        public virtual int SetFixedFrequency(int state, UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(61);
            if (state == 0) cmd.WriteByte(2);
            else if (state == 1) cmd.WriteByte(1);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }
        // The user must confirm with Yes before anything is sent. Any other answer returns 0
        // without a send, so a declined reset returns the same code as a successful one.
        // OnResetting runs only when Execute returns 0.
        public virtual int Reset()
        {
            if (AEMessageBox.Show("Reset Microprocesser?",
                MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes) return 0;
            AEBusCmdData cmd = new AEBusCmdData(0x42);
            cmd.WriteByte(0xAA);
            int rslt = Comm.Execute(cmd, true);
            if (rslt == 0) OnResetting();
            return rslt;
        }
        // Delegates to UnlockAdvanced with the argument 4 and raises OnUnlocked only when the
        // result is 0. A failed unlock therefore sends no notification.
        public override int Unlock()
        {
            int rslt = UnlockAdvanced(4);
            if(rslt == 0) OnUnlocked();
            return rslt;
        }
        // Command 0x45 writes a fixed byte 1 first, then the address, rate and interface bytes in
        // that order.
        public virtual int SetSerialPortParameters(Byte serialPort, Byte address,
            Byte rate, Byte serialInterface)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x45);
            cmd.WriteByte(1);
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);
            return Comm.Execute(cmd, true);
        }
        // Command 0x46 sends seven bytes from the smallest unit to the largest: seconds, minutes,
        // hours, day of week, day, month, year. Time is dereferenced for every field, so it must
        // not be null, and each field goes out as a single byte.
        public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
        {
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
        // Command 0x47 writes a zero byte and then the address bytes as given. The array length is
        // not checked here, so the caller sets how many address bytes are sent.
        public virtual int SetIPAddress(Byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }
    }
}
